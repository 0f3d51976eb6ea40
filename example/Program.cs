/*
 * Sets up one DebugWatch, pushes values to it the way a game script would, and prints the nested
 * category tables the inspector reads through reflection. Values go first to the default " Misc"
 * category, then to "Player", and then to a target object's DebugWatchObject until Target(null). A
 * level load is then simulated and the table's count printed. After that, the attributes on
 * Spawner are read back and CustomIntRange.Inclusive is tried on sample values.
 */
using UnityEngine;
using System.Collections;
using System.Reflection;

/// <summary>
/// Plays the engine's part for the scripts: starts a DebugWatch, pushes to it as a game script would and
/// prints what the inspector shows.
/// </summary>
public static class Program
{
    /// <summary>
    /// Flags, so Grounded | Running is the value 3; the tests expect the enum overload to print
    /// eight hex digits followed by one line per set flag.
    /// </summary>
    [System.Flags]
    enum PlayerState { Grounded = 1, Running = 2, Hurt = 4 }

    /// <summary>
    /// Spawner only carries attributes for PrintAttributes to list; Spawn has no body.
    /// </summary>
    [DisablePrefabInspector("Spawns enemies.")]
    public class Spawner : MonoBehaviour
    {
        [InspectorNote("Timing", "In seconds.")] [InspectorSpace(8)]
        public CustomFloatRange delay = new CustomFloatRange(0.5f, 2);
        [InspectorNote("Waves")] [InspectorSpace]
        public CustomIntRange waves = new CustomIntRange(1, 5);
        [InspectorText("spawner.txt")]
        public string notes = "";

        [InspectorButton("Spawn now")]
        public void Spawn() { }
    }

    static void Main()
    {
        // The engine sends Awake as the component is added, which makes it the shared instance.
        DebugWatch watch = new GameObject().AddComponent<DebugWatch>();

        // No Begin has run yet, so these two land in " Misc", whose name starts with a space.
        DebugWatch.Add("Speed", 3.5f);
        DebugWatch.Add("Score", 1234567);
        DebugWatch.Begin("Player");
        DebugWatch.Add("Grounded", true);
        DebugWatch.Add("State", PlayerState.Grounded | PlayerState.Running);
        DebugWatch.End();

        GameObject enemy = new GameObject();
        // The later GetComponent<DebugWatchObject> call expects the target to carry that component
        // once it has been pushed to.
        DebugWatch.Target(enemy);
        DebugWatch.Add("Name", "Goblin");
        DebugWatch.Add("Position", new Vector3(1, 2.5f, -3));
        DebugWatch.Target(null);

        // The inspector reads the private field.
        Hashtable data = (Hashtable)typeof(DebugWatch).GetField("data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(watch);
        Print("DebugWatch", data);
        Print("Target's DebugWatchObject", enemy.GetComponent<DebugWatchObject>().data);

        // The engine sends this after a level load.
        watch.gameObject.SendMessage("OnLevelWasLoaded", 1);
        System.Console.WriteLine("Categories after level load: " + data.Count);

        System.Console.WriteLine("Spawner's inspector attributes:");
        PrintAttributes(typeof(Spawner));
        // DeclaredOnly leaves out inherited MonoBehaviour members, and members without attributes
        // print nothing, the constructor included.
        foreach (MemberInfo member in typeof(Spawner).GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            PrintAttributes(member);

        Spawner spawner = new GameObject().AddComponent<Spawner>();
        // With waves 1..5, both ends count, so 3 and 5 give True and 9 gives False.
        foreach (int test in new[] { 3, 5, 9 })
            System.Console.WriteLine("waves " + spawner.waves.min + ".." + spawner.waves.max + " Inclusive(" + test + ") = " + spawner.waves.Inclusive(test));
    }

    static void Print(string header, Hashtable data)
    {
        System.Console.WriteLine(header + ":");
        // Hashtable order is not defined, so lines may come out in any order.
        foreach (DictionaryEntry category in data)
            foreach (DictionaryEntry value in (Hashtable)category.Value)
                System.Console.WriteLine("  " + category.Key + " / " + value.Key + " = " + value.Value);
    }

    static void PrintAttributes(MemberInfo member)
    {
        // Each public field of the attribute is printed as name="value"; false skips inherited
        // attributes.
        foreach (object attribute in member.GetCustomAttributes(false))
        {
            string text = "  " + member.Name + ": " + attribute.GetType().Name;
            foreach (FieldInfo field in attribute.GetType().GetFields())
                text += " " + field.Name + "=\"" + field.GetValue(attribute) + "\"";
            System.Console.WriteLine(text);
        }
    }
}
