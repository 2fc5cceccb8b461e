// Stand-in for ToLua's NoToLua attribute: marks members the binding generator leaves out.
using System;

namespace LuaInterface
{
    public sealed class NoToLuaAttribute : Attribute
    {
    }
}
