// Native classes of the recorder, opaque: their members are reached by byte offsets in Module1.

internal struct ActiveWindow { }
internal struct ActivityMonitor { }
internal struct EnvironmentInfo { }
internal struct StorageController { }
internal struct UserActivity { }
internal struct DteRoot { }
internal struct LastFireTimeRoot { }
internal struct EventProcRoot { }
internal struct ServiceProviderRoot { }
