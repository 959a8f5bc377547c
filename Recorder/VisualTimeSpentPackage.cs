using System;

/// <summary>
/// The recorder as Visual Studio loads it: SetSite hands it Visual Studio's service provider, and
/// it then creates the active window, the storage controller and the activity monitor and
/// connects the monitor's signal to the slot that stores each activity. Close frees them.
/// </summary>
public sealed class VisualTimeSpentPackage
{
    private unsafe ActiveWindow* active_window;
    private unsafe StorageController* storage_controller;
    private unsafe ActivityMonitor* activity_monitor;

    public unsafe void SetSite(IServiceProvider site)
    {
        active_window = Module1.ActiveWindow_Construct((ActiveWindow*)Module1.@new(8), site);
        storage_controller = Module1.StorageController_Construct((StorageController*)Module1.@new(8), Module1.DatabaseFileName());
        activity_monitor = Module1.ActivityMonitor_Construct((ActivityMonitor*)Module1.@new(40));
        Module1.Signal_Connect(activity_monitor, (delegate*<void*, void>)&Module1.ActivitySlot_Invoke, active_window, storage_controller);
    }

    public unsafe void Close()
    {
        Module1.ActivityMonitor_Destroy(activity_monitor);
        Module1.delete(activity_monitor);
        Module1.StorageController_Destroy(storage_controller);
        Module1.delete(storage_controller);
        Module1.ActiveWindow_Destroy(active_window);
        Module1.delete(active_window);
        activity_monitor = null;
        storage_controller = null;
        active_window = null;
    }
}
