/*
 * Builds and tears down the recorder's native objects at fixed byte offsets, and records one user
 * activity for each window event in the process. ActivityMonitor_Construct hooks the process's
 * window events, and each event calls FireActivity on the monitor. ActivitySlot_Invoke, the slot
 * connected to the monitor's signal, gets a functor that holds the active window and the storage
 * controller. It builds an activity on the stack, fills it from the DTE in
 * ActiveWindow_ReadActivity and writes it through the controller. The destroy functions release
 * their members in the reverse of construction order.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using EnvDTE;
using EnvDTE80;

/// <summary>
/// The construction of the recorder's objects and the slot that stores each activity. Sizes come
/// from the offsets their functions read: ActiveWindow 8 (service provider 0, DTE 4);
/// ActivityMonitor 40 (signal 0 with its implementation pointer at 8, last fire time 24, guard 28,
/// latch 29, event procedure 32, hook 36); StorageController 8 (Storage 4); UserActivity 232
/// (environment id 0, local time in ticks 8, optional solution 16, project 48, document 108,
/// window 200).
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Both the stack buffer in ActivitySlot_Invoke and the zeroing in UserActivity_Construct use
    /// this size, so they always agree.
    /// </summary>
    internal const uint UserActivitySize = 232;

    // WinEvent hook: every event of this process, delivered on the hooking thread.
    const uint EVENT_MIN = 0x00000001;
    /// <summary>
    /// Together with EVENT_MIN this covers event numbers 1 through 0x7FFFFFFF, so no kind of event
    /// is filtered out.
    /// </summary>
    const uint EVENT_MAX = 0x7FFFFFFF;
    /// <summary>
    /// Out-of-context delivery runs the callback in this process, which is why no module handle is
    /// passed to SetWinEventHook.
    /// </summary>
    const uint WINEVENT_OUTOFCONTEXT = 0;

    [DllImport("user32.dll")]
    static extern IntPtr SetWinEventHook(uint eventMin, uint eventMax, IntPtr hmodWinEventProc, WinEvents.EventProcDelegate lpfnWinEventProc, uint idProcess, uint idThread, uint dwFlags);

    [DllImport("user32.dll")]
    static extern bool UnhookWinEvent(IntPtr hWinEventHook);

    internal static unsafe ActiveWindow* ActiveWindow_Construct(ActiveWindow* window, System.IServiceProvider service_provider)
    {
        // The service provider sits at offset 0 and the DTE at 4, and ActiveWindow_Destroy
        // releases them in the reverse order.
        InitServiceProvider((ServiceProviderRoot*)window, service_provider);
        InitDte((DteRoot*)((byte*)window + 4));
        return window;
    }

    internal static unsafe void ActiveWindow_Destroy(ActiveWindow* window)
    {
        FreeDte((DteRoot*)((byte*)window + 4));
        FreeServiceProvider((ServiceProviderRoot*)window);
    }

    internal static unsafe StorageController* StorageController_Construct(StorageController* controller, string file)
    {
        *(int*)controller = 0;
        // The word at offset 0 is cleared before the Storage at offset 4 is constructed.
        Storage_Construct((Storage*)((byte*)controller + 4), file);
        return controller;
    }

    internal static unsafe void StorageController_Destroy(StorageController* controller)
    {
        Storage_Destroy((Storage*)((byte*)controller + 4));
    }

    /// <summary>
    /// Builds the activity signal and hooks the window events of this process, each of which
    /// reaches FireActivity.
    /// </summary>
    internal static unsafe ActivityMonitor* ActivityMonitor_Construct(ActivityMonitor* monitor)
    {
        // Zeroing first means the guard at 28, the latch at 29 and the hook slot at 36 all start
        // at zero.
        memset(monitor, 0, 40);
        Signal_Construct((boost.signals2.VoidSignal*)monitor);
        InitLastFireTime((LastFireTimeRoot*)((byte*)monitor + 24));
        // The address is kept as an int so the closure can rebuild the monitor pointer on each
        // event. Only 32 bits are kept, which matches the 4-byte slots in the layout.
        int self = (int)monitor;
        // Every event argument is ignored, so any event only triggers FireActivity.
        InitEventProc((EventProcRoot*)((byte*)monitor + 32), (hook, event_type, hwnd, id_object, id_child, event_thread, event_time) => FireActivity((ActivityMonitor*)self));
        *(IntPtr*)((byte*)monitor + 36) = SetWinEventHook(EVENT_MIN, EVENT_MAX, IntPtr.Zero, GetEventProc((EventProcRoot*)((byte*)monitor + 32)), (uint)System.Diagnostics.Process.GetCurrentProcess().Id, 0, WINEVENT_OUTOFCONTEXT);
        return monitor;
    }

    internal static unsafe void ActivityMonitor_Destroy(ActivityMonitor* monitor)
    {
        // Unhooking comes first so that no event reaches FireActivity while the event procedure,
        // the fire time and the signal are being freed.
        UnhookWinEvent(*(IntPtr*)((byte*)monitor + 36));
        FreeEventProc((EventProcRoot*)((byte*)monitor + 32));
        FreeLastFireTime((LastFireTimeRoot*)((byte*)monitor + 24));
        ActivitySignal_Destroy((boost.signals2.ActivitySignal*)monitor);
    }

    /// <summary>
    /// The slot the package connects to the monitor's signal: the functor holds the active window
    /// and the storage controller.
    /// </summary>
    internal static unsafe void ActivitySlot_Invoke(void* functor)
    {
        // The functor holds the window pointer at offset 0 and the controller pointer at offset 4.
        ActiveWindow* window = *(ActiveWindow**)functor;
        StorageController* controller = *(StorageController**)((byte*)functor + 4);
        byte* activity = stackalloc byte[(int)UserActivitySize];
        UserActivity_Construct((UserActivity*)activity);
        try
        {
            ActiveWindow_ReadActivity(window, controller, (UserActivity*)activity);
            StorageController_WriteActivity(controller, (UserActivity*)activity);
        }
        finally
        {
            // This runs even if reading or writing throws, so the contents of the optionals are
            // released either way.
            UserActivity_Destroy((UserActivity*)activity);
        }
    }

    static unsafe void UserActivity_Construct(UserActivity* activity)
    {
        // The fields outside the optionals, the environment id at 0 and the ticks at 8, stay zero
        // until ActiveWindow_ReadActivity sets them.
        memset(activity, 0, UserActivitySize);
        SolutionOptionalConstruct((boost.OptionalSolutionInfo*)((byte*)activity + 16));
        ProjectOptionalConstruct((boost.OptionalProjectInfo*)((byte*)activity + 48));
        DocumentOptionalConstruct((boost.OptionalDocumentInfo*)((byte*)activity + 108));
        WindowOptionalConstruct((boost.ni*)((byte*)activity + 200));
    }

    static unsafe void UserActivity_Destroy(UserActivity* activity)
    {
        // The optionals are destroyed in the reverse order of UserActivity_Construct.
        WindowOptionalDestroy((boost.ni*)((byte*)activity + 200));
        DocumentOptionalDestroy((boost.OptionalDocumentInfo*)((byte*)activity + 108));
        ProjectOptionalDestroy((boost.OptionalProjectInfo*)((byte*)activity + 48));
        SolutionOptionalDestroy((boost.OptionalSolutionInfo*)((byte*)activity + 16));
    }

    /// <summary>
    /// Fills the activity from Visual Studio: the environment's id through StorageController_GetEnvironmentId, the time, and the
    /// solution, project, document and window that are open, each only when there is one.
    /// </summary>
    static unsafe void ActiveWindow_ReadActivity(ActiveWindow* window, StorageController* controller, UserActivity* activity)
    {
        EnsureApplicationObject(window);
        DTE2 dte = GetDte((DteRoot*)((byte*)window + 4));
        // One 88-byte scratch buffer is reused for the environment, solution, document and window
        // info. Each use ends with its destroy before the next FromString refills the buffer.
        byte* info = stackalloc byte[88];
        // The environment is identified by the DTE's name and version, joined by a single space.
        RecorderWideString_FromString((std.RecorderWideString*)info, dte.Name + " " + dte.Version);
        try
        {
            *(uint*)activity = StorageController_GetEnvironmentId(controller, (EnvironmentInfo*)info);
        }
        finally
        {
            EnvironmentInfo_Destroy((EnvironmentInfo*)info);
        }
        *(long*)((byte*)activity + 8) = DateTime.Now.Ticks;
        Solution solution = dte.Solution;
        // A solution is recorded only when it has a path. A missing or empty FullName leaves the
        // optional at 16 empty.
        if (solution != null && !string.IsNullOrEmpty(solution.FullName))
        {
            RecorderWideString_FromString((std.RecorderWideString*)info, solution.FullName);
            // The empty optional is destroyed before it is rebuilt from info, and info is then
            // released on its own.
            SolutionOptionalDestroy((boost.OptionalSolutionInfo*)((byte*)activity + 16));
            SolutionOptionalConstruct((boost.OptionalSolutionInfo*)((byte*)activity + 16), (SolutionInfo*)info);
            RecorderSolutionInfo_Destroy((SolutionInfo*)info);
        }
        Document document = dte.ActiveDocument;
        if (document != null)
        {
            RecorderWideString_FromString((std.RecorderWideString*)info, document.FullName);
            // The document info carries its own project optional at offset 28, which starts out
            // empty.
            ProjectOptionalConstruct((boost.OptionalProjectInfo*)(info + 28));
            // A document outside any project leaves both the activity's project optional and the
            // document's project optional empty.
            Project project = document.ProjectItem != null ? document.ProjectItem.ContainingProject : null;
            if (project != null)
            {
                byte* project_info = stackalloc byte[56];
                // The project info holds the name at offset 0 and the unique name at offset 28.
                RecorderWideString_FromString((std.RecorderWideString*)project_info, project.Name);
                RecorderWideString_FromString((std.RecorderWideString*)(project_info + 28), project.UniqueName);
                ProjectOptionalAssign((boost.OptionalProjectInfo*)((byte*)activity + 48), (ProjectInfo*)project_info);
                // The same project info is assigned to both the activity's project slot and the
                // document's embedded one before the temporary is released.
                ProjectOptionalAssign((boost.OptionalProjectInfo*)(info + 28), (ProjectInfo*)project_info);
                RecorderProjectInfo_Destroy((ProjectInfo*)project_info);
            }
            DocumentOptionalAssign((boost.OptionalDocumentInfo*)((byte*)activity + 108), (DocumentInfo*)info);
            RecorderDocumentInfo_Destroy((DocumentInfo*)info);
        }
        Window active = dte.ActiveWindow;
        if (active != null)
        {
            RecorderWideString_FromString((std.RecorderWideString*)info, active.Caption);
            WindowOptionalDestroy((boost.ni*)((byte*)activity + 200));
            WindowOptionalConstruct((boost.ni*)((byte*)activity + 200), (WindowInfo*)info);
            RecorderWindowInfo_Destroy((WindowInfo*)info);
        }
    }

    /// <summary>
    /// Constructs the wide string with the characters of value.
    /// </summary>
    internal static unsafe void RecorderWideString_FromString(std.RecorderWideString* text, string value)
    {
        RecorderWideStringTidy(text, false, 0);
        // Characters are copied only when Grow returns true. Otherwise the text keeps the state
        // that Tidy left it in.
        if (RecorderWideStringGrow(text, (uint)value.Length))
        {
            fixed (char* chars = value)
            {
                // The byte count is the length times two, one UTF-16 unit per char, so a 5-char
                // value moves 10 bytes.
                memmove(RecorderWideStringPtr(text), chars, (uint)value.Length * 2);
            }
            RecorderWideStringEos(text, (uint)value.Length);
        }
    }

    internal static unsafe string RecorderWideString_ToString(std.RecorderWideString* text)
    {
        // The character count is read from offset 20 of the wide string.
        return new string(RecorderWideStringPtr(text), 0, *(int*)((byte*)text + 20));
    }
}
