// Stand-in for Visual Studio's side of the recorder. VisualStudioStandIn is the
// System.IServiceProvider that Visual Studio hands the package: it answers SDTE with a DTE2 of
// only the members the recorder calls (Name, Version, Solution.FullName, ActiveDocument.FullName
// with its project's Name and UniqueName, ActiveWindow.Caption), read from the state its caller
// sets. RaiseActivity raises a window event as Windows would, through stubs/user32.c.
// The interface stand-ins are RealProxy transparent proxies.
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.Shell.Interop;

public sealed class VisualStudioStandIn : IServiceProvider
{
    const uint EVENT_OBJECT_FOCUS = 0x8005;

    [DllImport("user32.dll")]
    static extern void RaiseWinEvent(uint eventType, IntPtr hwnd);

    readonly DTE2 dte;

    public VisualStudioStandIn()
    {
        dte = InterfaceStandIn.Create<DTE2>(member =>
        {
            switch (member)
            {
                case "Name": return "Microsoft Visual Studio";
                case "Version": return "17.0";
                case "Solution": return InterfaceStandIn.Create<Solution>(name => SolutionFullName ?? "");
                case "ActiveDocument": return DocumentFullName == null ? null : InterfaceStandIn.Create<Document>(DocumentMember);
                case "ActiveWindow": return WindowCaption == null ? null : InterfaceStandIn.Create<Window>(name => WindowCaption);
                default: throw new NotSupportedException(member);
            }
        });
    }

    public int DteRequests { get; private set; }
    public string SolutionFullName { get; set; }
    public string ProjectName { get; set; }
    public string ProjectUniqueName { get; set; }
    public string DocumentFullName { get; set; }
    public string WindowCaption { get; set; }

    public object GetService(Type service_type)
    {
        if (service_type != typeof(SDTE))
        {
            return null;
        }
        DteRequests++;
        return dte;
    }

    public static void RaiseActivity()
    {
        RaiseWinEvent(EVENT_OBJECT_FOCUS, IntPtr.Zero);
    }

    object DocumentMember(string member)
    {
        if (member == "FullName")
        {
            return DocumentFullName;
        }
        if (ProjectName == null)
        {
            return null;
        }
        Project project = InterfaceStandIn.Create<Project>(name => name == "Name" ? ProjectName : ProjectUniqueName);
        return InterfaceStandIn.Create<ProjectItem>(name => project);
    }
}

/// <summary>
/// Answers every property read of the interface T with what member gives for its name.
/// </summary>
sealed class InterfaceStandIn : RealProxy
{
    readonly Func<string, object> member;

    InterfaceStandIn(Type type, Func<string, object> member) : base(type)
    {
        this.member = member;
    }

    public static T Create<T>(Func<string, object> member)
    {
        return (T)new InterfaceStandIn(typeof(T), member).GetTransparentProxy();
    }

    public override IMessage Invoke(IMessage message)
    {
        IMethodCallMessage call = (IMethodCallMessage)message;
        if (!call.MethodName.StartsWith("get_"))
        {
            throw new NotSupportedException(call.MethodName);
        }
        return new ReturnMessage(member(call.MethodName.Substring(4)), null, 0, call.LogicalCallContext, call);
    }
}
