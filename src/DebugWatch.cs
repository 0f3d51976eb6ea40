using UnityEngine;
using System.Collections;

/// <summary>
/// Collects text values by category for on-screen inspection, either globally on the first instance
/// or on the current Target object. Every static call uses the shared instance and target.
/// </summary>
public class DebugWatch : MonoBehaviour
{
    private static GameObject target;
    private static DebugWatch instance;

    // Data
    Hashtable data = new Hashtable();

    static string defaultCategory = " Misc";

    public static void Add(string category, string name, float value)
    {
        // Every Add overload returns here when no instance exists, because GetCategory reads
        // instance.data without a check.
        if (!instance)
            return;
        // The 'f' is copied as literal text, so 1.23456 shows as "1.235f".
        Push(category, name, string.Format("{0:0.000f}", value));
    }
    public static void Add(string name, float value)
    {
        Add(defaultCategory, name, value);
    }

    public static void Add(string category, string name, int value)
    {
        if (!instance)
            return;
        // Group separators follow the current culture, so 1234567 shows as "1,234,567" in English
        // locales.
        Push(category, name, string.Format("{0:#,0}", value));
    }
    public static void Add(string name, int value)
    {
        Add(defaultCategory, name, value);
    }

    public static void Add(string category, string name, bool value)
    {
        if (!instance)
            return;
        Push(category, name, value.ToString());
    }
    public static void Add(string name, bool value)
    {
        Add(defaultCategory, name, value);
    }

    public static void Add(string category, string name, Vector3 value)
    {
        if (!instance)
            return;
        Push(category, name, value.ToString());
    }
    public static void Add(string name, Vector3 value)
    {
        Add(defaultCategory, name, value);
    }

    public static void Add(string category, string name, string value)
    {
        if (!instance)
            return;
        Push(category, name, value);
    }
    public static void Add(string name, string value)
    {
        Add(defaultCategory, name, value);
    }

    public static void Add(string category, string name, System.Enum value)
    {
        if (!instance)
            return;
        string valueText = System.Enum.Format(value.GetType(), value, "f");  // "f" = flags
        valueText = valueText.Replace(", ", "\n - ");
        // The hex value comes first, then one flag per line. For an int-backed enum with flags A=1
        // and B=2 set, the result is "00000003\n - A\n - B".
        valueText = System.Enum.Format(value.GetType(), value, "x") + "\n - " + valueText;
        Push(category, name, valueText);
    }
    public static void Add(string name, System.Enum value)
    {
        Add(defaultCategory, name, value);
    }

    public static void Begin(string category)
    {
        // This is not a stack. A nested Begin overwrites the category, and End restores " Misc"
        // rather than the outer category.
        defaultCategory = category;
    }
    public static void End()
    {
        defaultCategory = " Misc";
    }

    public static void Target(GameObject newTarget)
    {
        // Stays in effect for every later push. Null, or a destroyed object, sends pushes back to
        // the global data.
        target = newTarget;
    }

    // = = = = = = = = = = = = = = = = = = = =

    /// <summary>
    /// Pushes a key/value pair of text to the DebugWatch view.
    /// </summary>
    /// <param name="category">The display category to organize the key/value pair.</param>
    /// <param name="name">The key name.</param>
    /// <param name="value">The value transposed to text.</param>
    static void Push(string category, string name, string value)
    {
        Hashtable cat = GetCategory(category);
        // Pushing the same name again overwrites the previous value in that category.
        cat[name] = value;
    }


    // Get or create a category
    static Hashtable GetCategory(string category)
    {
        // Get the data for the instance
        Hashtable instanceData = instance.data;

        // If we have a targeted object...
        if (target)
        {
            // Get the watcher component (and create if it doesn't exist)
            DebugWatchObject watchObject = target.GetComponent<DebugWatchObject>();
            if (!watchObject)
                watchObject = target.AddComponent<DebugWatchObject>();

            // Get the data from the targeted object's watcher component
            instanceData = watchObject.data;
        }

        // Return the category data
        // Create if it doesn't exist
        if (instanceData[category] != null)
            return instanceData[category] as Hashtable;
        else
        {
            Hashtable newCategory = new Hashtable();
            instanceData[category] = newCategory;
            return newCategory;
        }
    }

    // = = = = = = = = = = = = = = = = = = = =
    void Awake()
    {
        Init();
    }

    void Init()
    {
        // Only the first DebugWatch becomes the instance. Later ones keep their own data, which
        // Add never fills.
        if (instance)
            return;
        instance = this;
        data = new Hashtable();
    }

    /// <summary>
    /// Clears watched objects on level load.
    /// </summary>
    void OnLevelWasLoaded(int level)
    {
        data.Clear();
    }
    /// <summary>
    /// Clear watched objects if this component isn't used.
    /// </summary>
    void OnDisable()
    {
        data.Clear();
    }
}
