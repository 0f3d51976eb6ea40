/*
 * Tests DebugWatch through its static calls and reads its private data table by reflection. xUnit
 * builds a new test-class instance for each test, so the constructor resets the shared state
 * first: it destroys the previous instance, clears the target and category, and adds a fresh
 * DebugWatch. Each test then checks formatting, which instance receives values, category
 * switching, redirection to a target, and clearing on disable or level load.
 */
using UnityEngine;
using System.Collections;
using System.Globalization;
using System.Reflection;
using Xunit;

public class DebugWatchTests
{
    [System.Flags]
    enum Flags { A = 1, B = 2 }

    /// <summary>
    /// Static, so the instance made for one test can still be found and destroyed by the next.
    /// </summary>
    static DebugWatch watch;

    public DebugWatchTests()
    {
        // The implicit bool is false on the first run and false after a test has already destroyed
        // this instance.
        if (watch)
            Object.Destroy(watch.gameObject);
        // The target and category are set through static calls, so a test that stopped partway
        // through could leave them set.
        DebugWatch.Target(null);
        DebugWatch.End();
        watch = new GameObject().AddComponent<DebugWatch>();
    }

    // The inspector reads the private field the same way.
    static Hashtable Data(DebugWatch debugWatch)
    {
        return (Hashtable)typeof(DebugWatch).GetField("data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(debugWatch);
    }

    static Hashtable Category(DebugWatch debugWatch, string category)
    {
        return (Hashtable)Data(debugWatch)[category];
    }

    [Fact]
    public void Add_FormatsEachOverloadUnderItsCategory()
    {
        // Fixes the group and decimal separators. Under en-US, 1.23456f rounds to "1.235f" and
        // 1234567 becomes "1,234,567".
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        DebugWatch.Add("float", 1.23456f);
        DebugWatch.Add("int", 1234567);
        DebugWatch.Add("bool", true);
        DebugWatch.Add("vector", new Vector3(1, 2.5f, -3));
        DebugWatch.Add("Named", "string", "text");
        DebugWatch.Add("enum", Flags.A | Flags.B);
        // Same key again: the later value replaces "True".
        DebugWatch.Add("bool", false);

        Hashtable misc = Category(watch, " Misc");
        Assert.Equal("1.235f", misc["float"]);
        Assert.Equal("1,234,567", misc["int"]);
        Assert.Equal("False", misc["bool"]);
        Assert.Equal("(1.0, 2.5, -3.0)", misc["vector"]);
        Assert.Equal("00000003\n - A\n - B", misc["enum"]);
        Assert.Equal("text", Category(watch, "Named")["string"]);
    }

    [Fact]
    public void Add_GoesOnlyToTheLivingFirstInstance()
    {
        // Only the first living instance receives values; a second one stays empty.
        DebugWatch second = new GameObject().AddComponent<DebugWatch>();
        DebugWatch.Add("name", 1);
        Assert.Empty(Data(second));

        // After destruction nothing refills the old table, since OnDisable cleared it.
        Object.Destroy(watch.gameObject);
        DebugWatch.Add("name", 2);
        Assert.Empty(Data(watch));
    }

    [Fact]
    public void BeginEnd_SetsTheCategoryAndEndRestoresMisc()
    {
        DebugWatch.Begin("Player");
        DebugWatch.Add("hp", 3);
        // Categories don't stack: one End after the inner Begin goes back to " Misc", not
        // "Player".
        DebugWatch.Begin("Inner");
        DebugWatch.End();
        DebugWatch.Add("after", 1);

        Assert.Equal("3", Category(watch, "Player")["hp"]);
        Assert.Equal("1", Category(watch, " Misc")["after"]);
    }

    [Fact]
    public void Target_PushesToItsDebugWatchObjectUntilNullOrDestroyed()
    {
        GameObject target = new GameObject();
        DebugWatch.Target(target);
        DebugWatch.Add("name", "on target");
        Assert.Equal("on target", ((Hashtable)target.GetComponent<DebugWatchObject>().data[" Misc"])["name"]);
        // While a target is set, the shared instance receives nothing.
        Assert.Empty(Data(watch));

        DebugWatch.Target(null);
        DebugWatch.Add("name", "global");
        // A destroyed target counts as null, so values go back to the shared instance.
        Object.Destroy(target);
        DebugWatch.Target(target);
        DebugWatch.Add("other", "global");
        Assert.Equal("global", Category(watch, " Misc")["name"]);
        Assert.Equal("global", Category(watch, " Misc")["other"]);
    }

    [Fact]
    public void OnDisable_ClearsTheData()
    {
        DebugWatch.Add("name", 1);
        // Destroying only the component still runs OnDisable, which the stub sends before removing
        // it.
        Object.Destroy(watch);
        Assert.Empty(Data(watch));
    }

    [Fact]
    public void OnLevelWasLoaded_ClearsTheData()
    {
        DebugWatch.Add("name", 1);
        watch.gameObject.SendMessage("OnLevelWasLoaded", 1);
        Assert.Empty(Data(watch));
    }
}
