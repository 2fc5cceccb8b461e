/*
 * Checks the two name-keyed object tables: adding a key twice, reading or writing a key that is
 * absent, and whether keys and values stay in insertion order after a removal.
 */
using System;
using UnityEngine;
using Xunit;

public class DictionaryTests
{
    public DictionaryTests()
    {
        Engine.Reset();
    }

    [Fact]
    public void GameObjectDictionaryRules()
    {
        GameObject a = new GameObject("a"), b = new GameObject("b"), c = new GameObject("c");
        GameObjectDictionary table = new GameObjectDictionary("a", a);
        table.Add("b", b);
        table.Add("c", c);

        // GameObjectDictionary throws on a duplicate Add, while AddWhithoutException ignores the
        // duplicate and keeps the first object.
        Assert.Throws<Exception>(() => table.Add("a", b));
        table.AddWhithoutException("a", b);
        Assert.Same(a, table["a"]);
        Assert.Null(table["x"]);
        Assert.Throws<Exception>(() => table["x"] = a);

        table.Remove("b");
        Assert.Equal(new[] { "a", "c" }, table.keys);
        Assert.Equal(new[] { a, c }, table.values);
    }

    [Fact]
    public void UnityObjectDictionaryRules()
    {
        GameObject a = new GameObject("a"), b = new GameObject("b"), c = new GameObject("c");
        UnityObjectDictionary table = new UnityObjectDictionary("a", a);
        table.Add("b", b);
        table.Add("c", c);

        // Unlike GameObjectDictionary, a duplicate Add here neither throws nor replaces the stored
        // object.
        table.Add("a", b);
        Assert.Same(a, table.getItem("a"));
        Assert.Null(table["x"]);
        Assert.Throws<Exception>(() => table["x"] = a);

        table.Remove("b");
        Assert.Equal(new[] { "a", "c" }, table.keys);
        Assert.Same(c, table["c"]);
    }
}
