using System.Collections;
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Owns the Lua state: makes it, binds every wrap, runs scripts and calls Lua modules by name.
    /// </summary>
    public class LuaBindingManager
    {
        public delegate void InitCompleted();

        private static LuaBindingManager instance;

        /// <summary>
        /// Folders under LuaPath that require and DoFile also search.
        /// </summary>
        public static string[] luaScriptFolder = new string[0];

        /// <summary>
        /// Raised the frame after Create, once the entry script had its chance to set it.
        /// </summary>
        public InitCompleted initCompleted;

        private LuaState lua;
        private MonoBehaviour mono;

        public static LuaBindingManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LuaBindingManager();
                }
                return instance;
            }
        }

        public static string LuaPath
        {
            get { return Application.dataPath + "/lua/"; }
        }

        public bool IsInit { get; private set; }

        public LuaState getLuaState()
        {
            return lua;
        }

        public void set_state(LuaState state)
        {
            lua = state;
        }

        /// <summary>
        /// Makes a fresh state with the script folders on its search path and every wrap bound; IsInit
        /// and initCompleted follow on the next frame of mono (at once without one).
        /// </summary>
        public void Create(MonoBehaviour mono)
        {
            if (Deferred(delegate { Create(mono); }))
            {
                return;
            }
            Close();
            this.mono = mono;
            lua = new LuaState();
            lua.AddSearchPath(LuaPath);
            foreach (string folder in luaScriptFolder)
            {
                lua.AddSearchPath(LuaPath + folder);
            }
            LuaBinder.Bind(lua);
            if (mono != null)
            {
                mono.StartCoroutine(RaiseInitCompleted());
            }
            else
            {
                SetInit();
            }
        }

        private IEnumerator RaiseInitCompleted()
        {
            yield return null;
            SetInit();
        }

        /// <summary>
        /// Called from Lua, the state can't be closed under the running call: the action then runs on the next
        /// frame of mono, once that call has returned.
        /// </summary>
        private bool Deferred(System.Action action)
        {
            if (lua == null || !lua.IsRunning || mono == null)
            {
                return false;
            }
            mono.StartCoroutine(NextFrame(action));
            return true;
        }

        private IEnumerator NextFrame(System.Action action)
        {
            yield return null;
            action();
        }

        private void SetInit()
        {
            IsInit = true;
            if (initCompleted != null)
            {
                initCompleted();
            }
        }

        /// <summary>
        /// Closes the state and starts again from the entry script.
        /// </summary>
        public void reload()
        {
            if (Deferred(reload))
            {
                return;
            }
            Create(mono);
            DoFile("Main.lua");
        }

        public object[] DoFile(string filename)
        {
            return lua.DoFile(filename);
        }

        public object[] DoString(string chunk)
        {
            return lua.DoString(chunk);
        }

        /// <summary>
        /// Calls luaFunc.funcName (the module's global table, required when not loaded yet); a missing
        /// module or function is logged and gives null.
        /// </summary>
        public object[] CallFunction(string luaFunc, string funcName, params object[] args)
        {
            if (lua == null)
            {
                Debug.LogWarning("Lua is not started: " + luaFunc + "." + funcName);
                return null;
            }
            LuaTable module = lua.GetTable(luaFunc);
            if (module == null)
            {
                object loaded;
                try
                {
                    loaded = lua.Require(luaFunc);
                }
                catch (LuaException e)
                {
                    Debug.LogError(e.Message);
                    return null;
                }
                module = loaded as LuaTable ?? lua.GetTable(luaFunc);
                if (module == null)
                {
                    Debug.LogError("Lua module " + luaFunc + " not found");
                    return null;
                }
            }
            LuaFunction func = module[funcName] as LuaFunction;
            module.Dispose();
            if (func == null)
            {
                Debug.LogWarning("Lua function " + luaFunc + "." + funcName + " not found");
                return null;
            }
            try
            {
                return func.Call(args);
            }
            finally
            {
                func.Dispose();
            }
        }

        /// <summary>
        /// Calls the function at a dotted path such as "UIMainMenuGW.OnGetTexture".
        /// </summary>
        public object[] CallFunction(string funcName, params object[] args)
        {
            int dot = funcName.LastIndexOf('.');
            if (dot > 0)
            {
                return CallFunction(funcName.Substring(0, dot), funcName.Substring(dot + 1), args);
            }
            LuaFunction func = lua == null ? null : lua.GetFunction(funcName);
            if (func == null)
            {
                Debug.LogWarning("Lua function " + funcName + " not found");
                return null;
            }
            try
            {
                return func.Call(args);
            }
            finally
            {
                func.Dispose();
            }
        }

        public object GetVariable(string fullPath)
        {
            return lua[fullPath];
        }

        public void LuaGC()
        {
            lua.LuaGC(LuaGCOptions.LUA_GCCOLLECT);
        }

        public void PrintLuaGCCount()
        {
            Debug.Log("Lua memory: " + lua.LuaGC(LuaGCOptions.LUA_GCCOUNT) + " KB");
        }

        /// <summary>
        /// Closes the state; an initCompleted set from Lua goes with it. Called from Lua, on the next frame.
        /// </summary>
        public void Close()
        {
            if (Deferred(Close))
            {
                return;
            }
            if (lua != null)
            {
                lua.Dispose();
                lua = null;
            }
            IsInit = false;
            initCompleted = null;
        }
    }
}
