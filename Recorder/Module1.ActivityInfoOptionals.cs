/*
 * Keeps the unmanaged state behind activity recording: a global facet list torn down at module
 * exit, flag-guarded optional slots for project, document, solution, window and environment
 * records, GCHandle slots that let raw structures hold managed objects, and a throttled signal
 * raised by FireActivity. Each optional keeps a presence byte at offset 0 and its value from
 * offset 4, and the Construct, Assign and Destroy wrappers funnel into helpers that test, set or
 * clear that byte. A GCHandle slot keeps its handle in its first int, so Init must precede Get or
 * Set, and Free comes last and leaves zero.
 */
#pragma warning disable 1591

using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EnvDTE80;
using Microsoft.VisualStudio.Shell.Interop;

internal unsafe partial class Module1
{
    /// <summary>
    /// Runs at module exit once RegisterFacet has scheduled it, and frees every node of the facet
    /// list between Lockit_Lock and Lockit_Unlock, so the walk and the head update happen while
    /// that lock is held.
    /// </summary>
    internal static void _Fac_tidy_m()
    {
        std._Fac_node* _Ptr;
        // The same _Created value, 0, is passed to both Lockit_Lock and Lockit_Unlock, so both
        // calls name the same lock.
        int _Created = 0;
        bool flag;
        flag = false;
        // PrepareConstrainedRegions marks the following try as a constrained execution region, so
        // the runtime prepares its finally code ahead of time and the unlock is not blocked by a
        // failure to prepare that code late.
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The call sits in an empty try's finally block, so it runs to completion even if
                // the thread is aborted, and flag records that it did, so the matching Lockit_Unlock call in
                // the outer finally runs only when Lockit_Lock has run.
                Lockit_Lock(_Created);
                flag = true;
            }
            // Walks the facet list from the head, emptying it, and leaves _Fac_head null when the loop
            // ends so a later registration starts a fresh list.
            while ((_Fac_head != null))
            {
                _Ptr = _Fac_head;
                // The next pointer is read from offset 0 of the node before DestroyFacetNode runs,
                // because that call frees the node's memory.
                _Fac_head = *((std._Fac_node**)_Fac_head);
                // Passing 1 sets the low bit, so each node is both torn down and freed.
                DestroyFacetNode(_Ptr, 1);
            }
        }
        finally
        {
            // Lockit_Unlock is paired with Lockit_Lock and skipped when Lockit_Lock never completed, so the two calls stay
            // balanced even if the loop throws.
            if (flag)
            {
                Lockit_Unlock(_Created);
            }
        }
    }

    /// <summary>
    /// The low bit of flag decides whether the node's memory is also freed; with the bit clear the node
    /// is only torn down and its address is still returned.
    /// </summary>
    internal static void* DestroyFacetNode(std._Fac_node* _Left, uint flag)
    {
        // Teardown runs before delete, so the node's memory is still valid while its contents are
        // destroyed.
        FacNode_Destroy(_Left);
        if (((flag & 1) != 0))
        {
            delete(_Left);
        }
        return _Left;
    }

    /// <summary>
    /// Pushes the facet onto the front of the global list in an 8-byte node, so the latest
    /// registration becomes the head and teardown runs newest first. Whenever the list is empty,
    /// the call also schedules _Fac_tidy_m to run at module exit, so one scheduling covers every
    /// facet added until the list is emptied again.
    /// </summary>
    internal static void RegisterFacet(std.locale.facet* _Fac)
    {
        if ((_Fac_head == null))
        {
            _AtModuleExit_m(((delegate*<void>)(&_Fac_tidy_m)));
        }
        // The node has two 4-byte fields: the next pointer at offset 0 and the facet pointer at
        // offset 4, matching the read of the next pointer in _Fac_tidy_m.
        std._Fac_node* _Ptr = ((std._Fac_node*)(@new(8)));
        bool flag;
        flag = false;
        std._Fac_node* _Result;
        try
        {
            // Only a non-null node is filled in; the current head becomes its next pointer, so the
            // whole existing list hangs behind the new node.
            if ((_Ptr != null))
            {
                *((std._Fac_node**)_Ptr) = _Fac_head;
                *((std.locale.facet**)(((byte*)_Ptr) + 4)) = _Fac;
                _Result = _Ptr;
            }
            else
            {
                _Result = null;
            }
            // flag is set only after the node is filled in, so the finally frees the node only if
            // one of those steps threw.
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr);
            }
        }
        // The head is replaced only after the try completes, so a throw while filling the node
        // leaves the list as it was.
        _Fac_head = _Result;
    }

    /// <summary>
    /// Returns the left operand and never reads the right, so assigning one of these tag objects
    /// changes nothing.
    /// </summary>
    [SpecialName()]
    internal static std.dy* AssignTag(std.dy* _Op1, std.dy* _Op2)
    {
        return _Op1;
    }

    /// <summary>
    /// Finds this assembly's module through a type defined in it, which gives
    /// ResolveFunctionPointer a module to resolve tokens against.
    /// </summary>
    [DebuggerStepThrough()]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the incoming pointer value as a metadata method token, resolves it to a method handle
    /// in this module and returns that method's native entry point, so the caller gets an address
    /// it can call.
    /// </summary>
    [DebuggerStepThrough()]
    internal static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        System.IntPtr ptr;
        System.RuntimeMethodHandle handle;
        System.ModuleHandle module = GetThisModuleHandle();
        handle = module.ResolveMethodHandle((int)methodToken);
        ptr = handle.GetFunctionPointer();
        return ((delegate*<void*>)(ptr.ToPointer()));
    }

    /// <summary>
    /// Fills the window's DTE slot lazily: the service-provider slot sits at offset 0 of the window
    /// and the DTE slot at offset 4, and SDTE is requested only while the DTE slot reads null.
    /// Repeated calls therefore reuse the first result, and if the service returns null the next
    /// call asks again.
    /// </summary>
    internal static void EnsureApplicationObject(ActiveWindow* window)
    {
        if ((GetDte((DteRoot*)(((byte*)window) + 4)) == null))
        {
            SetDte((DteRoot*)(((byte*)window) + 4), ((DTE2)GetServiceProvider((ServiceProviderRoot*)window).GetService(typeof(SDTE))));
        }
    }

    /// <summary>
    /// Each Construct, Assign and Destroy wrapper for the five optional kinds forwards to its base
    /// helper and returns the same pointer it was given, so calls can be chained while the base
    /// helpers do the flag work.
    /// </summary>
    internal static boost.OptionalProjectInfo* ProjectOptionalConstruct(boost.OptionalProjectInfo* optional)
    {
        ProjectBaseConstruct((boost.optional_detail.np*)optional);
        return optional;
    }

    internal static void ProjectOptionalDestroy(boost.OptionalProjectInfo* optional)
    {
        ProjectBaseDestroy((boost.optional_detail.np*)optional);
    }

    /// <summary>
    /// Copies val into the optional, either constructing a value or assigning over the present one,
    /// as ProjectBaseAssign decides.
    /// </summary>
    internal static boost.OptionalProjectInfo* ProjectOptionalAssign(boost.OptionalProjectInfo* optional, ProjectInfo* val)
    {
        ProjectBaseAssign((boost.optional_detail.np*)optional, val);
        return optional;
    }

    internal static boost.OptionalDocumentInfo* DocumentOptionalConstruct(boost.OptionalDocumentInfo* optional)
    {
        DocumentBaseConstruct((boost.optional_detail.nq*)optional);
        return optional;
    }

    internal static void DocumentOptionalDestroy(boost.OptionalDocumentInfo* optional)
    {
        DocumentBaseDestroy((boost.optional_detail.nq*)optional);
    }

    internal static boost.OptionalDocumentInfo* DocumentOptionalAssign(boost.OptionalDocumentInfo* optional, DocumentInfo* val)
    {
        DocumentBaseAssign((boost.optional_detail.nq*)optional, val);
        return optional;
    }

    internal static boost.OptionalSolutionInfo* SolutionOptionalConstruct(boost.OptionalSolutionInfo* optional)
    {
        SolutionBaseConstruct((boost.optional_detail.nr*)optional);
        return optional;
    }

    internal static boost.OptionalSolutionInfo* SolutionOptionalConstruct(boost.OptionalSolutionInfo* optional, SolutionInfo* val)
    {
        SolutionBaseConstruct((boost.optional_detail.nr*)optional, val);
        return optional;
    }

    internal static void SolutionOptionalDestroy(boost.OptionalSolutionInfo* optional)
    {
        SolutionBaseDestroy((boost.optional_detail.nr*)optional);
    }

    internal static boost.ni* WindowOptionalConstruct(boost.ni* optional)
    {
        WindowBaseConstruct((boost.optional_detail.OptionalWindowInfoBase*)optional);
        return optional;
    }

    internal static boost.ni* WindowOptionalConstruct(boost.ni* optional, WindowInfo* val)
    {
        WindowBaseConstruct((boost.optional_detail.OptionalWindowInfoBase*)optional, val);
        return optional;
    }

    internal static void WindowOptionalDestroy(boost.ni* optional)
    {
        WindowBaseDestroy((boost.optional_detail.OptionalWindowInfoBase*)optional);
    }

    /// <summary>
    /// Allocates a normal, unpinned GCHandle that keeps the provider alive and reachable from
    /// unmanaged memory until FreeServiceProvider frees it; the handle is stored as an int in the
    /// slot's first four bytes.
    /// </summary>
    internal static ServiceProviderRoot* InitServiceProvider(ServiceProviderRoot* slot, System.IServiceProvider t)
    {
        System.IntPtr ptr;
        ptr = (System.IntPtr)GCHandle.Alloc(t);
        *((int*)slot) = (int)ptr;
        return slot;
    }

    [DebuggerStepThrough()]
    internal static void FreeServiceProvider(ServiceProviderRoot* slot)
    {
        // The int in the slot is turned back into the same handle so it can be freed, and the slot
        // is then zeroed so the freed handle's value does not stay behind.
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *((int*)slot) = 0;
    }

    /// <summary>
    /// Reads the provider back through the handle, so the slot must still hold the handle
    /// InitServiceProvider stored.
    /// </summary>
    internal static System.IServiceProvider GetServiceProvider(ServiceProviderRoot* slot)
    {
        System.IServiceProvider result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        result = ((System.IServiceProvider)(handle.Target));
        return result;
    }

    /// <summary>
    /// Allocates a handle with a null target, so GetDte returns null until SetDte stores an object;
    /// EnsureApplicationObject relies on that null to tell that the DTE has not been fetched yet.
    /// </summary>
    [DebuggerStepThrough()]
    internal static DteRoot* InitDte(DteRoot* slot)
    {
        System.IntPtr ptr;
        ptr = (System.IntPtr)GCHandle.Alloc(null);
        *((int*)slot) = (int)ptr;
        return slot;
    }

    [DebuggerStepThrough()]
    internal static void FreeDte(DteRoot* slot)
    {
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *((int*)slot) = 0;
    }

    /// <summary>
    /// Replaces the target of the existing handle instead of allocating a new one, so the int in
    /// the slot stays valid and FreeDte still frees the only handle.
    /// </summary>
    [DebuggerStepThrough()]
    internal static DteRoot* SetDte(DteRoot* slot, DTE2 t)
    {
        DteRoot* result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        result = slot;
        return result;
    }

    /// <summary>
    /// The cast to DTE2 lets null through, so an unset slot yields null rather than throwing.
    /// </summary>
    internal static DTE2 GetDte(DteRoot* slot)
    {
        DTE2 result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        result = ((DTE2)(handle.Target));
        return result;
    }

    /// <summary>
    /// Performs the same read as GetDte, with the same null result for an unset slot.
    /// </summary>
    internal static DTE2 GetDteConst(DteRoot* slot)
    {
        DTE2 result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        result = ((DTE2)(handle.Target));
        return result;
    }

    internal static boost.OptionalEnvironmentInfo* EnvironmentOptionalConstruct(boost.OptionalEnvironmentInfo* optional)
    {
        EnvironmentBaseConstruct((boost.optional_detail.OptionalEnvironmentInfoBase*)optional);
        return optional;
    }

    internal static boost.OptionalEnvironmentInfo* EnvironmentOptionalConstruct(boost.OptionalEnvironmentInfo* optional, EnvironmentInfo* val)
    {
        EnvironmentBaseConstruct((boost.optional_detail.OptionalEnvironmentInfoBase*)optional, val);
        return optional;
    }

    internal static void EnvironmentOptionalDestroy(boost.OptionalEnvironmentInfo* optional)
    {
        EnvironmentBaseDestroy((boost.optional_detail.OptionalEnvironmentInfoBase*)optional);
    }

    /// <summary>
    /// Clearing byte 0 is all that empty construction does; the storage from offset 4 is left
    /// untouched, and the IsInitialized and DestroyIfInitialized helpers test that byte before the
    /// storage is used.
    /// </summary>
    internal static boost.optional_detail.np* ProjectBaseConstruct(boost.optional_detail.np* optional)
    {
        *(((bool*)optional)) = false;
        return optional;
    }

    /// <summary>
    /// Destroying an empty optional does nothing, because ProjectDestroyIfInitialized tests the
    /// flag first.
    /// </summary>
    internal static void ProjectBaseDestroy(boost.optional_detail.np* optional)
    {
        ProjectDestroyIfInitialized(optional);
    }

    /// <summary>
    /// If a value is already present, the existing object is assigned in place. Otherwise ProjectBaseConstructValue
    /// constructs one in the empty storage, so assignment never overwrites uninitialised memory as
    /// if it held a live object.
    /// </summary>
    internal static void ProjectBaseAssign(boost.optional_detail.np* optional, ProjectInfo* val)
    {
        if (ProjectIsInitialized(optional))
        {
            // The tag is a default value that ProjectAssignValue does not read.
            boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
            ProjectAssignValue(optional, val, tag);
        }
        else
        {
            ProjectBaseConstructValue(optional, val);
        }
    }

    /// <summary>
    /// Document optionals use the same layout as project optionals, with the flag at byte 0 and the
    /// value from offset 4, and empty construction again writes only the flag.
    /// </summary>
    internal static boost.optional_detail.nq* DocumentBaseConstruct(boost.optional_detail.nq* optional)
    {
        *(((bool*)optional)) = false;
        return optional;
    }

    internal static void DocumentBaseDestroy(boost.optional_detail.nq* optional)
    {
        DocumentDestroyIfInitialized(optional);
    }

    /// <summary>
    /// Assigns in place when a document is present and otherwise constructs one from val, so
    /// uninitialised storage is never assigned to as a live object.
    /// </summary>
    internal static void DocumentBaseAssign(boost.optional_detail.nq* optional, DocumentInfo* val)
    {
        if (DocumentIsInitialized(optional))
        {
            boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
            DocumentAssignValue(optional, val, tag);
        }
        else
        {
            DocumentBaseConstructValue(optional, val);
        }
    }

    internal static boost.optional_detail.nr* SolutionBaseConstruct(boost.optional_detail.nr* optional)
    {
        *(((bool*)optional)) = false;
        return optional;
    }

    /// <summary>
    /// The flag is cleared before SolutionBaseConstructValue runs, so if SolutionBaseConstructValue does not complete, the optional still reads
    /// as empty and its destructor skips the value.
    /// </summary>
    internal static boost.optional_detail.nr* SolutionBaseConstruct(boost.optional_detail.nr* optional, SolutionInfo* val)
    {
        *(((bool*)optional)) = false;
        SolutionBaseConstructValue(optional, val);
        return optional;
    }

    internal static void SolutionBaseDestroy(boost.optional_detail.nr* optional)
    {
        SolutionDestroyIfInitialized(optional);
    }

    internal static boost.optional_detail.OptionalWindowInfoBase* WindowBaseConstruct(boost.optional_detail.OptionalWindowInfoBase* optional)
    {
        *(((bool*)optional)) = false;
        return optional;
    }

    internal static boost.optional_detail.OptionalWindowInfoBase* WindowBaseConstruct(boost.optional_detail.OptionalWindowInfoBase* optional, WindowInfo* val)
    {
        *(((bool*)optional)) = false;
        WindowBaseConstructValue(optional, val);
        return optional;
    }

    internal static void WindowBaseDestroy(boost.optional_detail.OptionalWindowInfoBase* optional)
    {
        WindowDestroyIfInitialized(optional);
    }

    internal static boost.optional_detail.OptionalEnvironmentInfoBase* EnvironmentBaseConstruct(boost.optional_detail.OptionalEnvironmentInfoBase* optional)
    {
        *(((bool*)optional)) = false;
        return optional;
    }

    internal static boost.optional_detail.OptionalEnvironmentInfoBase* EnvironmentBaseConstruct(boost.optional_detail.OptionalEnvironmentInfoBase* optional, EnvironmentInfo* val)
    {
        *(((bool*)optional)) = false;
        EnvironmentBaseConstructValue(optional, val);
        return optional;
    }

    internal static void EnvironmentBaseDestroy(boost.optional_detail.OptionalEnvironmentInfoBase* optional)
    {
        EnvironmentDestroyIfInitialized(optional);
    }

    /// <summary>
    /// Any nonzero byte counts as present, not only 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ProjectIsInitialized(boost.optional_detail.np* optional)
    {
        return (*(((byte*)optional)) != 0);
    }

    /// <summary>
    /// Assigns over the ProjectInfo already in storage without testing the flag, so callers must
    /// have checked that a value is present.
    /// </summary>
    internal static void ProjectAssignValue(boost.optional_detail.np* optional, ProjectInfo* val, boost.mpl.FalseTagAlt __unnamed001)
    {
        ProjectInfoAssign(ProjectGetImpl(optional), val);
    }

    /// <summary>
    /// Reads the flag byte directly and destroys only when it is set; ProjectDestroyImpl then
    /// clears it, so a second call does nothing.
    /// </summary>
    internal static void ProjectDestroyIfInitialized(boost.optional_detail.np* optional)
    {
        if ((*(((byte*)optional)) != 0))
        {
            boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
            ProjectDestroyImpl(optional, tag);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DocumentIsInitialized(boost.optional_detail.nq* optional)
    {
        return (*(((byte*)optional)) != 0);
    }

    internal static void DocumentAssignValue(boost.optional_detail.nq* optional, DocumentInfo* val, boost.mpl.FalseTagAlt __unnamed001)
    {
        DocumentInfoAssign(DocumentGetImpl(optional), val);
    }

    internal static void DocumentDestroyIfInitialized(boost.optional_detail.nq* optional)
    {
        if ((*(((byte*)optional)) != 0))
        {
            boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
            DocumentDestroyImpl(optional, tag);
        }
    }

    /// <summary>
    /// Uses the same guard as ProjectDestroyIfInitialized: an empty solution optional is left
    /// untouched, and a repeat call after destruction does nothing.
    /// </summary>
    internal static void SolutionDestroyIfInitialized(boost.optional_detail.nr* optional)
    {
        if ((*(((byte*)optional)) != 0))
        {
            boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
            SolutionDestroyImpl(optional, tag);
        }
    }

    internal static void WindowDestroyIfInitialized(boost.optional_detail.OptionalWindowInfoBase* optional)
    {
        if ((*(((byte*)optional)) != 0))
        {
            boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
            WindowDestroyImpl(optional, tag);
        }
    }

    internal static void EnvironmentDestroyIfInitialized(boost.optional_detail.OptionalEnvironmentInfoBase* optional)
    {
        if ((*(((byte*)optional)) != 0))
        {
            boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
            EnvironmentDestroyImpl(optional, tag);
        }
    }

    /// <summary>
    /// A ProjectInfo holds two std.RecorderWideString fields, one at offset 0 and one at offset 28, and each is
    /// copied member by member.
    /// </summary>
    internal static ProjectInfo* ProjectInfoAssign(ProjectInfo* _Left, ProjectInfo* _Right)
    {
        RecorderWideString_Assign(((std.RecorderWideString*)_Left), ((std.RecorderWideString*)_Right));
        RecorderWideString_Assign(((std.RecorderWideString*)(((byte*)_Left) + 28)), ((std.RecorderWideString*)(((byte*)_Right) + 28)));
        return _Left;
    }

    /// <summary>
    /// A DocumentInfo holds a std.RecorderWideString field at offset 0 and an optional project at offset 28. An
    /// empty project on the right empties the left, as ProjectBaseAssign shows.
    /// </summary>
    internal static DocumentInfo* DocumentInfoAssign(DocumentInfo* _Left, DocumentInfo* _Right)
    {
        RecorderWideString_Assign(((std.RecorderWideString*)_Left), ((std.RecorderWideString*)_Right));
        ProjectOptionalAssign(((boost.OptionalProjectInfo*)(((byte*)_Left) + 28)), ((boost.OptionalProjectInfo*)(((byte*)_Right) + 28)));
        return _Left;
    }

    /// <summary>
    /// Copy construction: the new optional starts empty and gets a value only when rhs holds one.
    /// </summary>
    [SpecialName()]
    internal static boost.OptionalProjectInfo* ProjectOptionalConstruct(boost.OptionalProjectInfo* optional, boost.OptionalProjectInfo* rhs)
    {
        ProjectBaseConstruct(((boost.optional_detail.np*)optional), ((boost.optional_detail.np*)rhs));
        return optional;
    }

    /// <summary>
    /// Optional-to-optional assignment, which ProjectBaseAssign resolves through the four
    /// combinations of present and absent.
    /// </summary>
    internal static boost.OptionalProjectInfo* ProjectOptionalAssign(boost.OptionalProjectInfo* optional, boost.OptionalProjectInfo* rhs)
    {
        ProjectBaseAssign(((boost.optional_detail.np*)optional), ((boost.optional_detail.np*)rhs));
        return optional;
    }

    /// <summary>
    /// The address from ProjectGetObject passes through ProjectCastRef unchanged, so the result is
    /// the storage at offset 4, which is a live ProjectInfo only while the flag is set.
    /// </summary>
    internal static ProjectInfo* ProjectGetImpl(boost.optional_detail.np* optional)
    {
        ProjectInfo* result;
        boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
        result = ProjectCastRef(optional, ProjectGetObject(optional), tag);
        return result;
    }

    /// <summary>
    /// The flag is cleared only after RecorderProjectInfo_Destroy returns, so the optional reads as
    /// present until its value has been destroyed.
    /// </summary>
    internal static void ProjectDestroyImpl(boost.optional_detail.np* optional, boost.mpl.FalseTagAlt tag)
    {
        RecorderProjectInfo_Destroy(ProjectGetPtrImpl(optional));
        *(((bool*)optional)) = false;
    }

    /// <summary>
    /// Returns its argument unchanged, because the value begins exactly where the storage does.
    /// </summary>
    internal static void* ProjectStorageAddress(boost.optional_detail.ProjectInfoStorage* storage)
    {
        return storage;
    }

    [SpecialName()]
    internal static boost.OptionalDocumentInfo* DocumentOptionalConstruct(boost.OptionalDocumentInfo* optional, boost.OptionalDocumentInfo* rhs)
    {
        DocumentBaseConstruct(((boost.optional_detail.nq*)optional), ((boost.optional_detail.nq*)rhs));
        return optional;
    }

    internal static DocumentInfo* DocumentGetImpl(boost.optional_detail.nq* optional)
    {
        DocumentInfo* result;
        boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
        result = DocumentCastRef(optional, DocumentGetObject(optional), tag);
        return result;
    }

    internal static void DocumentDestroyImpl(boost.optional_detail.nq* optional, boost.mpl.FalseTagAlt tag)
    {
        RecorderDocumentInfo_Destroy(DocumentGetPtrImpl(optional));
        *(((bool*)optional)) = false;
    }

    internal static void* DocumentStorageAddress(boost.optional_detail.DocumentInfoStorage* storage)
    {
        return storage;
    }

    internal static void SolutionDestroyImpl(boost.optional_detail.nr* optional, boost.mpl.FalseTagAlt tag)
    {
        RecorderSolutionInfo_Destroy(SolutionGetPtrImpl(optional));
        *(((bool*)optional)) = false;
    }

    internal static void* SolutionStorageAddress(boost.optional_detail.SolutionInfoStorage* storage)
    {
        return storage;
    }

    /// <summary>
    /// Follows the same order as ProjectDestroyImpl for window values: destroy first, then clear
    /// the flag.
    /// </summary>
    internal static void WindowDestroyImpl(boost.optional_detail.OptionalWindowInfoBase* optional, boost.mpl.FalseTagAlt tag)
    {
        RecorderWindowInfo_Destroy(WindowGetPtrImpl(optional));
        *(((bool*)optional)) = false;
    }

    internal static void* WindowStorageAddress(boost.optional_detail.WindowInfoStorage* storage)
    {
        return storage;
    }

    internal static void EnvironmentDestroyImpl(boost.optional_detail.OptionalEnvironmentInfoBase* optional, boost.mpl.FalseTagAlt tag)
    {
        EnvironmentInfo_Destroy(EnvironmentGetPtrImpl(optional));
        *(((bool*)optional)) = false;
    }

    internal static void* EnvironmentStorageAddress(boost.optional_detail.EnvironmentInfoStorage* storage)
    {
        return storage;
    }

    /// <summary>
    /// Example: if rhs has byte 0 set, its ProjectInfo at rhs plus 4 is handed to
    /// ProjectBaseConstructValue to build the copy at optional plus 4. If rhs is empty, only the
    /// flag of optional is written and it stays empty.
    /// </summary>
    [SpecialName()]
    internal static boost.optional_detail.np* ProjectBaseConstruct(boost.optional_detail.np* optional, boost.optional_detail.np* rhs)
    {
        *(((bool*)optional)) = false;
        if (ProjectIsInitialized(rhs))
        {
            ProjectBaseConstructValue(optional, ProjectGetImplConst(rhs));
        }
        return optional;
    }

    /// <summary>
    /// Four cases: both present assigns in place, left present and right empty destroys the left,
    /// left empty and right present constructs a copy, and both empty changes nothing.
    /// </summary>
    internal static void ProjectBaseAssign(boost.optional_detail.np* optional, boost.optional_detail.np* rhs)
    {
        if (ProjectIsInitialized(optional))
        {
            if (ProjectIsInitialized(rhs))
            {
                boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
                ProjectAssignValue(optional, ProjectGetImplConst(rhs), tag);
            }
            else
            {
                // Dropping the left value makes the left empty like rhs.
                ProjectDestroyIfInitialized(optional);
            }
        }
        else
        {
            if (ProjectIsInitialized(rhs))
            {
                ProjectBaseConstructValue(optional, ProjectGetImplConst(rhs));
            }
        }
    }

    /// <summary>
    /// Pointer form of ProjectGetImpl; both resolve to the storage address at offset 4.
    /// </summary>
    internal static ProjectInfo* ProjectGetPtrImpl(boost.optional_detail.np* optional)
    {
        ProjectInfo* result;
        boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
        result = ProjectCastPtr(optional, ProjectGetObject(optional), tag);
        return result;
    }

    /// <summary>
    /// The value lives 4 bytes past the flag byte, so every ProjectInfo held in an optional starts
    /// at offset 4.
    /// </summary>
    internal static ProjectInfo* ProjectGetObject(boost.optional_detail.np* optional)
    {
        return ((ProjectInfo*)(ProjectStorageAddress(((boost.optional_detail.ProjectInfoStorage*)(((byte*)optional) + 4)))));
    }

    /// <summary>
    /// Returns p unchanged; neither the optional nor the tag argument is read.
    /// </summary>
    internal static ProjectInfo* ProjectCastRef(boost.optional_detail.np* optional, ProjectInfo* p, boost.mpl.FalseTagAlt __unnamed001)
    {
        return p;
    }

    /// <summary>
    /// Applies the same copy rule as ProjectBaseConstruct with rhs, for documents.
    /// </summary>
    [SpecialName()]
    internal static boost.optional_detail.nq* DocumentBaseConstruct(boost.optional_detail.nq* optional, boost.optional_detail.nq* rhs)
    {
        *(((bool*)optional)) = false;
        if (DocumentIsInitialized(rhs))
        {
            DocumentBaseConstructValue(optional, DocumentGetImplConst(rhs));
        }
        return optional;
    }

    internal static DocumentInfo* DocumentGetPtrImpl(boost.optional_detail.nq* optional)
    {
        DocumentInfo* result;
        boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
        result = DocumentCastPtr(optional, DocumentGetObject(optional), tag);
        return result;
    }

    internal static DocumentInfo* DocumentGetObject(boost.optional_detail.nq* optional)
    {
        return ((DocumentInfo*)(DocumentStorageAddress(((boost.optional_detail.DocumentInfoStorage*)(((byte*)optional) + 4)))));
    }

    internal static DocumentInfo* DocumentCastRef(boost.optional_detail.nq* optional, DocumentInfo* p, boost.mpl.FalseTagAlt __unnamed001)
    {
        return p;
    }

    internal static SolutionInfo* SolutionGetPtrImpl(boost.optional_detail.nr* optional)
    {
        SolutionInfo* result;
        boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
        result = SolutionCastPtr(optional, SolutionGetObject(optional), tag);
        return result;
    }

    internal static WindowInfo* WindowGetPtrImpl(boost.optional_detail.OptionalWindowInfoBase* optional)
    {
        WindowInfo* result;
        boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
        result = WindowCastPtr(optional, WindowGetObject(optional), tag);
        return result;
    }

    internal static EnvironmentInfo* EnvironmentGetPtrImpl(boost.optional_detail.OptionalEnvironmentInfoBase* optional)
    {
        EnvironmentInfo* result;
        boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
        result = EnvironmentCastPtr(optional, EnvironmentGetObject(optional), tag);
        return result;
    }

    /// <summary>
    /// Read-only access to the stored ProjectInfo, used when copying from rhs; it also resolves to
    /// offset 4 and does not test the flag.
    /// </summary>
    internal static ProjectInfo* ProjectGetImplConst(boost.optional_detail.np* optional)
    {
        ProjectInfo* result;
        boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
        result = ProjectCastRefConst(optional, ProjectGetObjectConst(optional), tag);
        return result;
    }

    internal static ProjectInfo* ProjectCastPtr(boost.optional_detail.np* optional, ProjectInfo* p, boost.mpl.FalseTagAlt __unnamed001)
    {
        return p;
    }

    internal static DocumentInfo* DocumentGetImplConst(boost.optional_detail.nq* optional)
    {
        DocumentInfo* result;
        boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
        result = DocumentCastRefConst(optional, DocumentGetObjectConst(optional), tag);
        return result;
    }

    internal static DocumentInfo* DocumentCastPtr(boost.optional_detail.nq* optional, DocumentInfo* p, boost.mpl.FalseTagAlt __unnamed001)
    {
        return p;
    }

    /// <summary>
    /// Solution, window and environment values are also stored at offset 4, after their flag byte.
    /// </summary>
    internal static SolutionInfo* SolutionGetObject(boost.optional_detail.nr* optional)
    {
        return ((SolutionInfo*)(SolutionStorageAddress(((boost.optional_detail.SolutionInfoStorage*)(((byte*)optional) + 4)))));
    }

    internal static SolutionInfo* SolutionCastPtr(boost.optional_detail.nr* optional, SolutionInfo* p, boost.mpl.FalseTagAlt __unnamed001)
    {
        return p;
    }

    internal static WindowInfo* WindowGetObject(boost.optional_detail.OptionalWindowInfoBase* optional)
    {
        return ((WindowInfo*)(WindowStorageAddress(((boost.optional_detail.WindowInfoStorage*)(((byte*)optional) + 4)))));
    }

    internal static WindowInfo* WindowCastPtr(boost.optional_detail.OptionalWindowInfoBase* optional, WindowInfo* p, boost.mpl.FalseTagAlt __unnamed001)
    {
        return p;
    }

    internal static EnvironmentInfo* EnvironmentGetObject(boost.optional_detail.OptionalEnvironmentInfoBase* optional)
    {
        return ((EnvironmentInfo*)(EnvironmentStorageAddress(((boost.optional_detail.EnvironmentInfoStorage*)(((byte*)optional) + 4)))));
    }

    internal static EnvironmentInfo* EnvironmentCastPtr(boost.optional_detail.OptionalEnvironmentInfoBase* optional, EnvironmentInfo* p, boost.mpl.FalseTagAlt __unnamed001)
    {
        return p;
    }

    internal static ProjectInfo* ProjectGetObjectConst(boost.optional_detail.np* optional)
    {
        return ((ProjectInfo*)(ProjectStorageAddressConst(((boost.optional_detail.ProjectInfoStorage*)(((byte*)optional) + 4)))));
    }

    internal static ProjectInfo* ProjectCastRefConst(boost.optional_detail.np* optional, ProjectInfo* p, boost.mpl.FalseTagAlt __unnamed001)
    {
        return p;
    }

    internal static DocumentInfo* DocumentGetObjectConst(boost.optional_detail.nq* optional)
    {
        return ((DocumentInfo*)(DocumentStorageAddressConst(((boost.optional_detail.DocumentInfoStorage*)(((byte*)optional) + 4)))));
    }

    internal static DocumentInfo* DocumentCastRefConst(boost.optional_detail.nq* optional, DocumentInfo* p, boost.mpl.FalseTagAlt __unnamed001)
    {
        return p;
    }

    internal static void* ProjectStorageAddressConst(boost.optional_detail.ProjectInfoStorage* storage)
    {
        return storage;
    }

    internal static void* DocumentStorageAddressConst(boost.optional_detail.DocumentInfoStorage* storage)
    {
        return storage;
    }

    /// <summary>
    /// Compares the two characters as raw 16-bit code units, so 'a' and 'A' differ and no culture
    /// or case rule applies; the comparer argument is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CharsEqual(boost.algorithm.is_equal* comparer, char* Arg1, char* Arg2)
    {
        int equal;
        if ((*(((ushort*)Arg1)) == *(((ushort*)Arg2))))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        return (equal != 0);
    }

    /// <summary>
    /// Tears down the activity signal through the void-signal destructor, treating its memory as a
    /// VoidSignal.
    /// </summary>
    internal static void ActivitySignal_Destroy(boost.signals2.ActivitySignal* signal)
    {
        Signal_Destroy((boost.signals2.VoidSignal*)signal);
    }

    /// <summary>
    /// Raises the monitor's signal at most once per second. Byte 28 is a busy flag that makes
    /// nested calls return at once, and byte 29 is set when a call fails, after which later calls
    /// also return at once. The last fire time is a boxed DateTime in the GCHandle slot at offset
    /// 24, and a null target means the signal has never fired, so the first call fires.
    /// </summary>
    internal static void FireActivity(ActivityMonitor* monitor)
    {
        System.DateTime now;
        System.Exception exception = null;
        // Either flag stops the call before the busy flag is set, so a monitor that is already
        // running or has failed is left as it is.
        if (((*(((byte*)monitor) + 28) != 0) || (*(((byte*)monitor) + 29) != 0)))
        {
            return;
        }
        *(((bool*)(((byte*)monitor) + 28))) = true;
        try
        {
            now = System.DateTime.Now;
            bool due = true;
            // With no stored time, due stays true.
            if ((GetLastFireTime(((LastFireTimeRoot*)(((byte*)monitor) + 24))) != null))
            {
                System.TimeSpan span = now - ((System.DateTime)(GetLastFireTime(((LastFireTimeRoot*)(((byte*)monitor) + 24)))));
                // Example: a last fire 0.8 seconds ago gives a TotalSeconds of 0.8, so nothing
                // fires; at 1.0 seconds or later it fires. A skipped call leaves the stored time
                // unchanged, so the interval is measured from the last actual fire.
                due = span.TotalSeconds >= 1;
            }
            if (due)
            {
                // The time is stored before the signal is invoked, so the call counts as a fire
                // even if a slot throws.
                SetLastFireTime(((LastFireTimeRoot*)(((byte*)monitor) + 24)), now);
                InvokeSignal((boost.signals2.VoidSignal*)monitor);
            }
        }
        catch (System.Exception exception2)
        {
            // A failure sets byte 29, which makes the check at the top reject later calls, and the
            // exception goes to handle_unhandled_exception instead of leaving this method; the
            // busy flag is cleared after the catch whether or not anything failed.
            exception = exception2;
            *(((bool*)(((byte*)monitor) + 29))) = true;
            handle_unhandled_exception(exception);
        }
        *(((bool*)(((byte*)monitor) + 28))) = false;
    }

    /// <summary>
    /// The signal's implementation is the raw pointer held by the shared pointer at offset 8 of the
    /// signal.
    /// </summary>
    internal static void InvokeSignal(boost.signals2.VoidSignal* signal)
    {
        SignalImpl_Invoke(GetSignalImpl((boost.SignalImplPtr*)(((byte*)signal) + 8)));
    }

    /// <summary>
    /// Starts with a null target, so GetLastFireTime reports that no fire has happened yet.
    /// </summary>
    [DebuggerStepThrough()]
    internal static LastFireTimeRoot* InitLastFireTime(LastFireTimeRoot* slot)
    {
        System.IntPtr ptr;
        ptr = (System.IntPtr)GCHandle.Alloc(null);
        *((int*)slot) = (int)ptr;
        return slot;
    }

    [DebuggerStepThrough()]
    internal static void FreeLastFireTime(LastFireTimeRoot* slot)
    {
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *((int*)slot) = 0;
    }

    /// <summary>
    /// The DateTime arrives boxed as a ValueType and the handle keeps that box alive; each call
    /// stores a new box in the same handle.
    /// </summary>
    [DebuggerStepThrough()]
    internal static LastFireTimeRoot* SetLastFireTime(LastFireTimeRoot* slot, System.ValueType t)
    {
        LastFireTimeRoot* result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        result = slot;
        return result;
    }

    /// <summary>
    /// Returns the boxed value or null; FireActivity casts it to DateTime only after checking for
    /// null.
    /// </summary>
    internal static System.ValueType GetLastFireTime(LastFireTimeRoot* slot)
    {
        System.ValueType result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        result = ((System.ValueType)(handle.Target));
        return result;
    }

    /// <summary>
    /// Keeps the event callback delegate reachable through a normal GCHandle, so it is not
    /// collected while the handle exists.
    /// </summary>
    internal static EventProcRoot* InitEventProc(EventProcRoot* slot, WinEvents.EventProcDelegate t)
    {
        System.IntPtr ptr;
        ptr = (System.IntPtr)GCHandle.Alloc(t);
        *((int*)slot) = (int)ptr;
        return slot;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot; from then on the handle no longer keeps the delegate
    /// reachable.
    /// </summary>
    [DebuggerStepThrough()]
    internal static void FreeEventProc(EventProcRoot* slot)
    {
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *((int*)slot) = 0;
    }

    internal static WinEvents.EventProcDelegate GetEventProc(EventProcRoot* slot)
    {
        WinEvents.EventProcDelegate result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        result = ((WinEvents.EventProcDelegate)(handle.Target));
        return result;
    }

    /// <summary>
    /// Each shared pointer here is a raw pointer at offset 0 followed by its shared count at offset
    /// 4; releasing one destroys only the count and leaves the raw pointer as it was.
    /// </summary>
    internal static void ReleaseSignalImplPtr(boost.SignalImplPtr* pointer)
    {
        SharedCount_Destroy(((boost.detail.shared_count*)(((byte*)pointer) + 4)));
    }

    /// <summary>
    /// Reaches the implementation through the same offset-8 pointer that InvokeSignal uses.
    /// </summary>
    internal static void Signal_DisconnectAllSlots(boost.signals2.VoidSignal* signal)
    {
        SignalImpl_DisconnectAllSlots(GetSignalImpl((boost.SignalImplPtr*)(((byte*)signal) + 8)));
    }

    /// <summary>
    /// Reads the raw pointer without changing the shared count.
    /// </summary>
    internal static boost.signals2.detail.VoidSignalImplAlt* GetSignalImpl(boost.SignalImplPtr* pointer)
    {
        return *((boost.signals2.detail.VoidSignalImplAlt**)pointer);
    }

    internal static void ReleaseInvocationStatePtr(boost.InvocationStatePtr* pointer)
    {
        SharedCount_Destroy(((boost.detail.shared_count*)(((byte*)pointer) + 4)));
    }

    internal static std.ConnectionBodyListAlt.Iterator* ConnectionListBegin(boost.signals2.detail.ConnectionListAlt* list, std.ConnectionBodyListAlt.Iterator* result)
    {
        ListBegin((std.ConnectionBodyListAlt*)list, result);
        return result;
    }

    internal static std.ConnectionBodyListAlt.Iterator* ConnectionListEnd(boost.signals2.detail.ConnectionListAlt* list, std.ConnectionBodyListAlt.Iterator* result)
    {
        ListEnd((std.ConnectionBodyListAlt*)list, result);
        return result;
    }

    /// <summary>
    /// Builds an empty invocation-state pointer: a null raw pointer and a freshly initialized
    /// count.
    /// </summary>
    internal static boost.InvocationStatePtr* InvocationStatePtrConstruct(boost.InvocationStatePtr* pointer)
    {
        *((int*)pointer) = 0;
        SharedCount_Initialize(((boost.detail.shared_count*)(((byte*)pointer) + 4)));
        return pointer;
    }

    internal static boost.signals2.detail.VoidSignalImplAlt.invocation_state* GetInvocationState(boost.InvocationStatePtr* pointer)
    {
        return *((boost.signals2.detail.VoidSignalImplAlt.invocation_state**)pointer);
    }

    /// <summary>
    /// Hands the uniqueness question to the count at offset 4; the raw pointer is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInvocationStateUnique(boost.InvocationStatePtr* pointer)
    {
        return SharedCount_Unique(((boost.detail.shared_count*)(((byte*)pointer) + 4)));
    }

    /// <summary>
    /// The Iterator is built in the ConstIterator layout, so both kinds share one constructor.
    /// </summary>
    internal static std.ConnectionBodyListAlt.Iterator* ListIteratorConstruct(std.ConnectionBodyListAlt.Iterator* iterator)
    {
        IteratorConstruct((std.ConnectionBodyListAlt.ConstIterator*)iterator);
        return iterator;
    }

    internal static boost.signals2.detail.VoidSignalImplAlt.slot_invoker* SlotInvokerConstruct(boost.signals2.detail.VoidSignalImplAlt.slot_invoker* invoker)
    {
        return invoker;
    }

    internal static void SlotResultDestroy(boost.RecorderOptionalVoidResult* optional)
    {
        OptionalBaseDestroy((boost.optional_detail.RecorderOptionalVoidResultBase*)optional);
    }

    internal static boost.signals2.detail.ConnectionListAlt* GetConnectionBodies(boost.signals2.detail.VoidSignalImplAlt.invocation_state* state)
    {
        return GetConnectionListPointer((boost.ConnectionListAltPtr*)state);
    }

    /// <summary>
    /// The combiner pointer sits at offset 8 of the invocation state, after the connection-list
    /// shared pointer, whose raw pointer and count fill offsets 0 to 7.
    /// </summary>
    internal static boost.signals2.VoidResultCombinerAlt* GetCombiner(boost.signals2.detail.VoidSignalImplAlt.invocation_state* state)
    {
        return GetCombinerPointer(((boost.VoidResultCombinerAltPtr*)(((byte*)state) + 8)));
    }

    /// <summary>
    /// Stores the cache, signal and connection-list pointers at offsets 0, 4 and 8 so the janitor
    /// can reach all three later; only the pointers are copied.
    /// </summary>
    internal static boost.signals2.detail.VoidSignalImplAlt.invocation_janitor* InvocationJanitorConstruct(boost.signals2.detail.VoidSignalImplAlt.invocation_janitor* janitor, boost.signals2.detail.SlotCallIteratorCache* cache, boost.signals2.detail.VoidSignalImplAlt* sig, boost.signals2.detail.ConnectionListAlt* connection_bodies)
    {
        *((boost.signals2.detail.SlotCallIteratorCache**)janitor) = cache;
        *((boost.signals2.detail.VoidSignalImplAlt**)(((byte*)janitor) + 4)) = sig;
        *((boost.signals2.detail.ConnectionListAlt**)(((byte*)janitor) + 8)) = connection_bodies;
        return janitor;
    }

    /// <summary>
    /// EmptyDestroy has no body, so destroying the members releases nothing.
    /// </summary>
    internal static void MembersTypeDestroy(boost.signals2.detail.LockedObjectsBuffer.members_type* members)
    {
        EmptyDestroy((boost.LockedObjectsStorageAlt*)members);
    }

    /// <summary>
    /// Copy construction shares ownership: the raw pointer is copied and the new count is built
    /// from the other one's count.
    /// </summary>
    [SpecialName()]
    internal static boost.InvocationStatePtr* InvocationStatePtrConstruct(boost.InvocationStatePtr* pointer, boost.InvocationStatePtr* other)
    {
        *((int*)pointer) = *((int*)other);
        SharedCount_Initialize(((boost.detail.shared_count*)(((byte*)pointer) + 4)), ((boost.detail.shared_count*)(((byte*)other) + 4)));
        return pointer;
    }

    internal static void ContainerDestroy(std.pn* container)
    {
        ContainerBaseAuxAlloc_Destroy((std.oq*)container);
    }

    /// <summary>
    /// The int at offset 128 counts the live elements; when it is nonzero they are destroyed from
    /// the back first, and then the block given by the int at offset 124 is released with the size
    /// at offset 120. Example: with 3 at offset 128, TrackedBuffer_DestroyBackN gets 3 before the
    /// deallocation.
    /// </summary>
    internal static void DestroyTrackedBuffer(boost.signals2.detail.LockedObjectsBuffer* buffer, boost.FalseTypeAlt* x)
    {
        if (*((int*)(((byte*)buffer) + 128)) != 0)
        {
            TrackedBuffer_DestroyBackN(buffer, ((uint)(*((int*)(((byte*)buffer) + 128)))), x);
        }
        TrackedBuffer_Deallocate(buffer, *((int*)(((byte*)buffer) + 124)), ((uint)(*((int*)(((byte*)buffer) + 120)))));
    }

    internal static void EmptyDestroy(boost.LockedObjectsStorageAlt* value)
    {
    }

    /// <summary>
    /// The int at offset 20 of the list names a node: begin starts at the node after it and end is
    /// that node itself, so a walk from begin to end covers the nodes that follow it.
    /// </summary>
    internal static std.ConnectionBodyListAlt.Iterator* ListBegin(std.ConnectionBodyListAlt* list, std.ConnectionBodyListAlt.Iterator* result)
    {
        ConnectionListIterator_Construct(result, *ConnectionListNode_Next(*((int*)(((byte*)list) + 20))), list);
        return result;
    }

    internal static std.ConnectionBodyListAlt.Iterator* ListEnd(std.ConnectionBodyListAlt* list, std.ConnectionBodyListAlt.Iterator* result)
    {
        ConnectionListIterator_Construct(result, *((int*)(((byte*)list) + 20)), list);
        return result;
    }

    /// <summary>
    /// The group_compare argument is not read; the comparer is returned as it was.
    /// </summary>
    internal static boost.signals2.detail.GroupKeyLessAlt* ConstructGroupCompare(boost.signals2.detail.GroupKeyLessAlt* compare, std.IntLessAlt* group_compare)
    {
        return compare;
    }

    /// <summary>
    /// Swapping both the raw pointer and the count keeps each pointer paired with the count that
    /// owns it.
    /// </summary>
    internal static void SwapInvocationStatePtr(boost.InvocationStatePtr* pointer, boost.InvocationStatePtr* other)
    {
        SwapRawInvocationStates(((boost.signals2.detail.VoidSignalImplAlt.invocation_state**)pointer), ((boost.signals2.detail.VoidSignalImplAlt.invocation_state**)other));
        SharedCount_Swap(((boost.detail.shared_count*)(((byte*)pointer) + 4)), ((boost.detail.shared_count*)(((byte*)other) + 4)));
    }

    internal static boost.ConnectionBodyAltPtr* DereferenceIterator(std.ConnectionBodyListAlt.Iterator* pos)
    {
        return ConnectionListIterator_Dereference((std.ConnectionBodyListAlt.ConstIterator*)pos);
    }

    internal static std.ConnectionBodyListAlt.Iterator* IncrementIterator(std.ConnectionBodyListAlt.Iterator* pos)
    {
        ConnectionListIterator_Increment((std.ConnectionBodyListAlt.ConstIterator*)pos);
        return pos;
    }

    /// <summary>
    /// The node value at offset 4 starts at zero, so a new iterator points at no node.
    /// </summary>
    internal static std.ConnectionBodyListAlt.ConstIterator* IteratorConstruct(std.ConnectionBodyListAlt.ConstIterator* iterator)
    {
        ListIteratorBaseConstruct((std.ConnectionBodyListAltIteratorBase*)iterator);
        *((int*)(((byte*)iterator) + 4)) = 0;
        return iterator;
    }

    /// <summary>
    /// If the iterator has no container, or the two iterators belong to different containers,
    /// _invalid_parameter_noinfo is called before the comparison; otherwise they are equal when
    /// their node values at offset 4 match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorsEqual(std.ConnectionBodyListAlt.ConstIterator* iterator, std.ConnectionBodyListAlt.ConstIterator* _Right)
    {
        if (!IteratorBaseAux_HasContainer(((std._Iterator_base_aux*)(iterator))) || !IteratorBaseAux_SameContainer(((std._Iterator_base_aux*)(iterator)), ((std._Iterator_base_aux*)(_Right))))
        {
            _invalid_parameter_noinfo();
        }
        int equal;
        if ((*((int*)(((byte*)iterator) + 4)) == *((int*)(((byte*)_Right) + 4))))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        return (equal != 0);
    }

    /// <summary>
    /// Negates IteratorsEqual, so it runs the same container checks first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorsNotEqual(std.ConnectionBodyListAlt.ConstIterator* iterator, std.ConnectionBodyListAlt.ConstIterator* _Right)
    {
        int notEqual;
        if (!IteratorsEqual(iterator, _Right))
        {
            notEqual = 1;
        }
        else
        {
            notEqual = 0;
        }
        return (notEqual != 0);
    }

    internal static boost.RecorderOptionalVoidResult* SlotResultConstruct(boost.RecorderOptionalVoidResult* optional)
    {
        OptionalSlotResultBase_Construct((boost.optional_detail.RecorderOptionalVoidResultBase*)optional);
        return optional;
    }

    internal static void OptionalBaseDestroy(boost.optional_detail.RecorderOptionalVoidResultBase* optional)
    {
        OptionalSlotResultBase_Destroy(optional);
    }

    internal static boost.signals2.detail.ConnectionListAlt* GetConnectionListPointer(boost.ConnectionListAltPtr* pointer)
    {
        return *((boost.signals2.detail.ConnectionListAlt**)pointer);
    }

    internal static boost.signals2.VoidResultCombinerAlt* GetCombinerPointer(boost.VoidResultCombinerAltPtr* pointer)
    {
        return *((boost.signals2.VoidResultCombinerAlt**)pointer);
    }

    internal static boost.signals2.detail.ConnectionBodyAlt* GetConnectionBody(boost.ConnectionBodyAltPtr* pointer)
    {
        return *((boost.signals2.detail.ConnectionBodyAlt**)pointer);
    }

    /// <summary>
    /// The outer, middle and inner wrappers for the list and the map pass the same pointer down
    /// until ContainerBaseAuxAlloc_Destroy runs.
    /// </summary>
    internal static void DestroyListOuter(std.pu* list)
    {
        DestroyListMiddle((std.qa*)list);
    }

    internal static void DestroyMapOuter(std.pv* map)
    {
        DestroyMapMiddle((std.qb*)map);
    }

    internal static std.ConnectionBodyListAltIteratorBase* ListIteratorBaseConstruct(std.ConnectionBodyListAltIteratorBase* iterator)
    {
        IteratorBaseAuxConstruct((std.qc*)iterator);
        return iterator;
    }

    internal static void ReleaseConnectionListPtr(boost.ConnectionListAltPtr* pointer)
    {
        SharedCount_Destroy(((boost.detail.shared_count*)(((byte*)pointer) + 4)));
    }

    internal static void ReleaseCombinerPtr(boost.VoidResultCombinerAltPtr* pointer)
    {
        SharedCount_Destroy(((boost.detail.shared_count*)(((byte*)pointer) + 4)));
    }

    /// <summary>
    /// The second member of the pair lives at offset 4 and is an optional group, destroyed in
    /// place.
    /// </summary>
    internal static void DestroyPairSecond(std.pz* pair)
    {
        OptionalInt_Destroy(((boost.OptionalSlotGroupAlt*)(((byte*)pair) + 4)));
    }

    internal static void DestroyListMiddle(std.qa* list)
    {
        DestroyListInner((std.qe*)list);
    }

    internal static void DestroyMapMiddle(std.qb* map)
    {
        DestroyMapInner((std.qf*)map);
    }

    internal static std.qc* IteratorBaseAuxConstruct(std.qc* iterator)
    {
        IteratorBaseAux_Construct(((std._Iterator_base_aux*)(iterator)));
        return iterator;
    }

    internal static void DestroyListInner(std.qe* list)
    {
        ContainerBaseAuxAlloc_Destroy((std.qj*)list);
    }

    internal static void DestroyMapInner(std.qf* map)
    {
        DestroyMapCore((std.qg*)map);
    }

    internal static void DestroyMapCore(std.qg* map)
    {
        ContainerBaseAuxAlloc_Destroy((std.qk*)map);
    }
}
