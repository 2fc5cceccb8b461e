/*
 * Starts the Lua bridge the way the game does: it writes Main.lua and Calc.lua into a temporary
 * lua folder, points Application.dataPath at it, adds a Main component and steps one frame. Each
 * test then drives the shared LuaBindingManager.Instance, either from C# through DoString,
 * GetVariable and CallFunction or from Lua through the bound LuaFramework types. Log messages are
 * gathered so failures that are logged rather than thrown can be asserted. Dispose closes the
 * manager and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 3: the Lua bridge both ways, started the way the game starts it (Main in a scene, Main.lua
/// under Application.dataPath/lua).
/// </summary>
public class LuaBridgeTests : IDisposable
{
    readonly string dir;
    readonly List<string> logs = new List<string>();
    /// <summary>
    /// A singleton shared by every test, which is why Dispose closes it.
    /// </summary>
    readonly LuaBindingManager mgr = LuaBindingManager.Instance;

    public LuaBridgeTests()
    {
        Engine.Reset();
        dir = Path.Combine(Path.GetTempPath(), "luabridge-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "lua"));
        // Main.lua sets a flag as it runs and hooks initCompleted, so the tests can tell the entry
        // script's run apart from the later init callback.
        Write("Main.lua", "mainLoaded = true\nLuaFramework.LuaBindingManager.Instance.initCompleted = function() initDone = true end\n");
        // Calc.Add returns two values, so the tests can check that multiple Lua results come back
        // as an array.
        Write("Calc.lua", "local Calc = {}\nfunction Calc.Add(a, b) return a + b, 'sum' end\nreturn Calc\n");
        // Set before Main is added and stepped, so the entry script is read from the temporary
        // folder.
        Application.dataPath = dir;
        Application.logMessageReceived += OnLog;
        new GameObject("Main").AddComponent<Main>();
        Engine.Step(0.02f);
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        mgr.Close();
        Directory.Delete(dir, true);
    }

    void OnLog(string condition, string stackTrace, LogType type)
    {
        logs.Add(type + ": " + condition);
    }

    void Write(string name, string text)
    {
        File.WriteAllText(Path.Combine(dir, "lua", name), text);
    }

    object Lua(string chunk)
    {
        return mgr.DoString(chunk)[0];
    }

    [Fact]
    public void StartRunsMainAndRaisesInitCompleted()
    {
        // After the constructor's single frame the entry script has run, but initCompleted fires
        // only after one more frame.
        Assert.Equal(true, mgr.GetVariable("mainLoaded"));
        Assert.Null(mgr.GetVariable("initDone"));
        Engine.Step(0.02f);
        Assert.True(mgr.IsInit);
        Assert.Equal(true, mgr.GetVariable("initDone"));
    }

    [Fact]
    public void LuaCallsMethodsAndReadsAndSetsMembersAndStatics()
    {
        // Inside the chunk, DoString's result is a Lua table of exactly two entries. A Lua table
        // assigned to the static string array is converted element by element, and LuaPath reads
        // the same through the type and through the instance.
        Assert.Equal(true, Lua(@"
            local M = LuaFramework.LuaBindingManager
            local mgr = M.Instance
            local r = mgr:DoString('return 1 + 1, ""two""')
            M.luaScriptFolder = {'a', 'b'}
            mgr:LuaGC()
            return r[1] == 2 and r[2] == 'two' and #r == 2 and r[3] == nil
                and #M.luaScriptFolder == 2 and M.luaScriptFolder[2] == 'b'
                and M.LuaPath == mgr.LuaPath and mgr.IsInit == false"));
        Assert.Equal(new[] { "a", "b" }, LuaBindingManager.luaScriptFolder);
        // The static outlives the test, so it is emptied again.
        LuaBindingManager.luaScriptFolder = new string[0];
    }

    [Fact]
    public void EqualityAndToStringFollowTheCSharpObjects()
    {
        GameObject a = new GameObject("a");
        GameObject b = new GameObject("b");
        LuaState state = mgr.getLuaState();
        state["a"] = a;
        state["b"] = b;
        state["a2"] = a;
        // rawequal holds because the same C# object pushed twice gives the same Lua value, and
        // tostring gives the full type name.
        Assert.Equal(true, Lua("return rawequal(a, a2) and a ~= b and tostring(LuaFramework.LuaBindingManager.Instance) == 'LuaFramework.LuaBindingManager'"));
        UnityEngine.Object.DestroyImmediate(a);
        UnityEngine.Object.DestroyImmediate(b);
        state["c"] = a;
        // Unity's == holds in Lua: two destroyed objects are equal, and a destroyed one pushes as nil.
        Assert.Equal(true, Lua("return a == b and c == nil"));
    }

    [Fact]
    public void WrongArgumentsAreLuaErrorsAndTheStateGoesOn()
    {
        // Each pcall tests one failure: a table passed where a string is expected, too few
        // arguments, a Lua error inside a nested DoString, and reading an unknown member. The last
        // DoString shows the state still works.
        object[] r = mgr.DoString(@"
            local mgr = LuaFramework.LuaBindingManager.Instance
            local ok1, e1 = pcall(mgr.DoString, mgr, {})
            local ok2, e2 = pcall(mgr.GetVariable, mgr)
            local ok3, e3 = pcall(mgr.DoString, mgr, 'error(""inner"")')
            local ok4, e4 = pcall(function() return mgr.missing end)
            return ok1 or ok2 or ok3 or ok4, e1, e2, e3, e4, mgr:DoString('return 5')[1]");
        Assert.Equal(false, r[0]);
        Assert.Equal("bad argument #2 to 'DoString' (string expected, got table)", r[1]);
        Assert.Equal("no overload for method 'GetVariable' takes '1' arguments", r[2]);
        Assert.Contains("inner", (string)r[3]);
        Assert.Contains("field or property missing does not exist", (string)r[4]);
        // Lua numbers arrive in C# as double, so 5 compares as 5.0.
        Assert.Equal(5.0, r[5]);
    }

    [Fact]
    public void CallFunctionByModuleAndByPathReturnsResults()
    {
        // Both forms reach the same function, with the module and function named separately or as
        // one dotted path. The extra arguments become the Lua arguments, so 2 + 3 gives 5.0.
        Assert.Equal(new object[] { 5.0, "sum" }, mgr.CallFunction("Calc", "Add", 2, 3));
        Assert.Equal(new object[] { 9.0, "sum" }, mgr.CallFunction("Calc.Add", 4, 5));
        Assert.Equal(7.0, Lua("return LuaFramework.LuaBindingManager.Instance:CallFunction('Calc', 'Add', 3, 4)[1]"));
    }

    [Fact]
    public void MissingModuleOrFunctionIsLoggedNotThrown()
    {
        Assert.Null(mgr.CallFunction("NoSuchModule", "Run"));
        Assert.Null(mgr.CallFunction("Calc.NoSuchFunction"));
        Assert.Contains(logs, l => l.StartsWith("Error: module 'NoSuchModule' not found"));
        Assert.Contains(logs, l => l.StartsWith("Warning: Lua function Calc.NoSuchFunction not found"));
    }

    [Fact]
    public void DoStringAndGetVariableReturnLuaValues()
    {
        object[] r = mgr.DoString("config = {net = {host = 'localhost'}} return 1.5, 'x', true, nil, config");
        // A nil in the middle of the results keeps its slot as null, so later results keep their
        // positions.
        Assert.Equal(new object[] { 1.5, "x", true, null }, new[] { r[0], r[1], r[2], r[3] });
        Assert.IsType<LuaTable>(r[4]);
        Assert.Equal("localhost", mgr.GetVariable("config.net.host"));
        // A dotted path through a missing table gives null rather than an error, but a runtime
        // error in DoString surfaces as LuaException.
        Assert.Null(mgr.GetVariable("config.none.host"));
        Assert.Throws<LuaException>(() => mgr.DoString("return nil + 1"));
    }

    [Fact]
    public void ReloadRunsTheEntryScriptInAFreshState()
    {
        LuaState old = mgr.getLuaState();
        // reload is called from inside a chunk, yet the rest of that chunk still runs, and
        // afterReload can be read before any frame passes.
        mgr.DoString("leftOver = true mainLoaded = false LuaFramework.LuaBindingManager.Instance:reload() afterReload = true");
        Assert.Equal(true, mgr.GetVariable("afterReload"));
        Engine.Step(0.02f);
        // After one frame the manager holds a new LuaState: the old globals are gone and Main.lua
        // has run again.
        Assert.NotSame(old, mgr.getLuaState());
        Assert.Null(mgr.GetVariable("leftOver"));
        Assert.Equal(true, mgr.GetVariable("mainLoaded"));
        Engine.Step(0.02f);
        Engine.Step(0.02f);
        Assert.Equal(true, mgr.GetVariable("initDone"));
    }

    [Fact]
    public void LuaUnityObjectsGetItemIsOneBased()
    {
        LuaUnityObjects objects = new GameObject("objects").AddComponent<LuaUnityObjects>();
        GameObject first = new GameObject("first");
        objects.cachedObject = new UnityEngine.Object[] { first, new GameObject("second") };
        mgr.getLuaState()["objects"] = objects;
        // getItem is one-based: 1 gives the first cached object, and 3, past the two entries,
        // gives nil.
        Assert.Same(first, mgr.DoString("return objects:getItem(1)")[0]);
        Assert.Null(mgr.DoString("return objects:getItem(3)")[0]);
    }
}
