/*
 * Provides a static Lua registration hook whose body is empty.
 */
using LuaInterface;

public class UnityEngine_Experimental_Director_DirectorPlayerWrap
{
	public UnityEngine_Experimental_Director_DirectorPlayerWrap()
	{
	}

	/// <summary>
	/// Calling this leaves the given LuaState unchanged.
	/// </summary>
	public static void Register(LuaState L)
	{
	}
}
