// The host's reach into one part of scene MainLoading once Lua runs.
using LuaFramework;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Expose hands the part's objects to each new Lua state as globals (Lua has no wrap to find them);
/// Play acts the user's and the scene's part once the script the host runs sets the Lua global Flag;
/// from then on Report is printed whenever it changes.
/// </summary>
public abstract class HostPart : MonoBehaviour
{
    LuaState exposedTo;
    bool played;
    string shown;

    protected abstract string Flag { get; }

    protected virtual void Expose(LuaState lua)
    {
    }

    protected abstract void Play();

    protected virtual string Report()
    {
        return null;
    }

    void Update()
    {
        LuaState lua = LuaBindingManager.Instance.getLuaState();
        if (lua == null)
        {
            return;
        }
        if (lua != exposedTo)
        {
            exposedTo = lua;
            played = false;
            Expose(lua);
        }
        if (!played && true.Equals(lua[Flag]))
        {
            played = true;
            Play();
        }
        string now = played ? Report() : null;
        if (now != null && now != shown)
        {
            shown = now;
            Debug.Log(now);
        }
    }
}
