using System;
using LuaFramework;
using LuaInterface;

/// <summary>
/// Makes C# delegates that call a Lua function (with self first when a table is given).
/// </summary>
public static class DelegateFactory
{
    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self = null)
    {
        if (t == typeof(LuaBindingManager.InitCompleted))
        {
            LuaBindingManager.InitCompleted d = delegate
            {
                if (self != null)
                {
                    func.Call(self);
                }
                else
                {
                    func.Call();
                }
            };
            return d;
        }
        throw new LuaException("no delegate factory for " + t.FullName);
    }
}
