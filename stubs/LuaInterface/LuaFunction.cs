// Stands in for ToLua's LuaFunction and LuaTable: C# handles to a Lua function or table (registry references).
using System;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        protected LuaState state;
        protected int reference;

        protected LuaBaseRef(Lua l, LuaState state, int index)
        {
            this.state = state;
            l.PushCopy(index);
            reference = l.Ref(LuaRegistry.Index);
        }

        internal void Push(Lua l)
        {
            if (IsDisposed)
            {
                throw new LuaException("the Lua value was disposed or its state closed");
            }
            l.RawGetInteger(LuaRegistry.Index, reference);
        }

        bool IsDisposed
        {
            get { return reference == 0 || state.IsClosed; }
        }

        public void Dispose()
        {
            if (!IsDisposed)
            {
                state.L.Unref(LuaRegistry.Index, reference);
            }
            reference = 0;
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        internal LuaFunction(Lua l, LuaState state, int index) : base(l, state, index)
        {
        }

        /// <summary>
        /// Calls the function with args (pushed as ToLua.Push does) and returns its results; a Lua error
        /// throws LuaException.
        /// </summary>
        public object[] Call(params object[] args)
        {
            Lua l = state.L;
            Push(l);
            int top = l.GetTop() - 1;
            int n = args == null ? 0 : args.Length;
            for (int i = 0; i < n; i++)
            {
                ToLua.Push(l, state, args[i]);
            }
            try
            {
                state.Call(n, -1);
            }
            catch
            {
                l.SetTop(top);
                throw;
            }
            object[] results = new object[l.GetTop() - top];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = ToLua.ToObject(l, state, top + 1 + i);
            }
            l.SetTop(top);
            return results;
        }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(Lua l, LuaState state, int index) : base(l, state, index)
        {
        }

        /// <summary>
        /// t[key] as Lua reads it (metamethods included); null when missing or on error.
        /// </summary>
        public object this[string key]
        {
            get
            {
                Lua l = state.L;
                int top = l.GetTop();
                l.RawGetInteger(LuaRegistry.Index, state.HelperGet);
                Push(l);
                l.PushString(key);
                state.Call(2, 1);
                object result = ToLua.ToObject(l, state, -1);
                l.SetTop(top);
                return result;
            }
        }
    }
}
