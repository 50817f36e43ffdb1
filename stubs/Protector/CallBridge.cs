// Stand-in for the code protector's runtime: the bridge that runs the program's hidden method bodies.
// It runs no hidden body; a hidden function gives the default of its caller's return type.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;

public sealed class CallBridge
{
    static readonly CallBridge instance = new CallBridge();

    public static CallBridge anl()
    {
        return instance;
    }

    public static object ann()
    {
        return null;
    }

    public void pet(object stream, string key, object[] args)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object pjf(object stream, string key, object[] args)
    {
        var caller = new StackFrame(1, false).GetMethod() as MethodInfo;
        var type = caller == null ? typeof(void) : caller.ReturnType;
        return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
    }
}
