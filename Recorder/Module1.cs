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
    /// Destroys and frees every node on the facet list. RegisterFacet schedules it at module exit
    /// when the list is first used.
    /// </summary>
    internal static void _Fac_tidy_m()
    {
        std._Fac_node* _Ptr;
        int _Created = 0;
        bool flag;
        flag = false;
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
                // the thread is aborted, and flag records that it did, so the matching ffr call in
                // the outer finally runs only when ffs has run.
                ffs(_Created);
                flag = true;
            }
            // Walks the facet list from the head, emptying it, and leaves azd null when the loop
            // ends so a later registration starts a fresh list.
            while ((azd != null))
            {
                _Ptr = azd;
                // Unlinks the head before destroying it, so the next pointer is read from the node
                // while it is still valid; destroying first would leave nothing to follow.
                azd = *((std._Fac_node**)azd);
                DestroyFacetNode(_Ptr, 1);
            }
        }
        finally
        {
            // ffr is paired with ffs and skipped when ffs never completed, so the two calls stay
            // balanced even if the loop throws.
            if (flag)
            {
                ffr(_Created);
            }
        }
    }

    /// <summary>
    /// Bit 1 of flag decides whether the node's memory is also freed; with the bit clear the node
    /// is only torn down and its address is still returned.
    /// </summary>
    internal static void* DestroyFacetNode(std._Fac_node* _Left, uint flag)
    {
        dgo(_Left);
        if (((flag & 1) != 0))
        {
            delete(((void*)(_Left)));
        }
        return ((void*)(_Left));
    }

    /// <summary>
    /// Pushes a new node for the facet onto the head of the facet list. The module-exit cleanup is
    /// scheduled only when the list is empty, so it is registered at most once per
    /// empty-to-non-empty transition.
    /// </summary>
    internal static void RegisterFacet(std.locale.facet* _Fac)
    {
        if ((azd == null))
        {
            _AtModuleExit_m(((delegate*<void>)(&_Fac_tidy_m)));
        }
        // The node is 8 bytes: the next pointer at offset 0 and the facet pointer at offset 4,
        // matching the reads in _Fac_tidy_m.
        std._Fac_node* _Ptr = ((std._Fac_node*)(@new(8)));
        bool flag;
        flag = false;
        std._Fac_node* _Result;
        try
        {
            if ((_Ptr != null))
            {
                *((std._Fac_node**)_Ptr) = azd;
                *((std.locale.facet**)(((byte*)_Ptr) + 4)) = _Fac;
                _Result = _Ptr;
            }
            else
            {
                _Result = null;
            }
            flag = true;
        }
        finally
        {
            // If filling the node threw before flag was set, the node is freed here so it does not
            // leak; the list head is left unchanged in that case.
            if (!flag)
            {
                delete(((void*)(_Ptr)));
            }
        }
        // When allocation returned null the head becomes null, which drops any nodes that were
        // already linked.
        azd = _Result;
    }

    [SpecialName()]
    internal static std.dy* AssignTag(std.dy* _Op1, std.dy* _Op2)
    {
        return _Op1;
    }

    [DebuggerStepThrough()]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(h.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a metadata method token in this module and turns it into a
    /// callable native entry point.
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
    /// Looks up the DTE2 application object lazily, only once. The DTE handle slot is at offset 4
    /// and the service-provider handle slot is at offset 0 of the window structure. Once set, the
    /// cached object is reused.
    /// </summary>
    internal static void EnsureApplicationObject(ActiveWindow* window)
    {
        if ((GetDte((no*)(((byte*)window) + 4)) == null))
        {
            SetDte((no*)(((byte*)window) + 4), ((DTE2)GetServiceProvider((nn*)window).GetService(typeof(SDTE))));
        }
    }

    internal static boost.nl* ProjectOptionalConstruct(boost.nl* optional)
    {
        ProjectBaseConstruct((boost.optional_detail.np*)optional);
        return optional;
    }

    internal static void ProjectOptionalDestroy(boost.nl* optional)
    {
        ProjectBaseDestroy((boost.optional_detail.np*)optional);
    }

    internal static boost.nl* ProjectOptionalAssign(boost.nl* optional, ProjectInfo* val)
    {
        ProjectBaseAssign((boost.optional_detail.np*)optional, val);
        boost.nl* result = optional;
        return result;
    }

    internal static boost.nm* DocumentOptionalConstruct(boost.nm* optional)
    {
        DocumentBaseConstruct((boost.optional_detail.nq*)optional);
        return optional;
    }

    internal static void DocumentOptionalDestroy(boost.nm* optional)
    {
        DocumentBaseDestroy((boost.optional_detail.nq*)optional);
    }

    internal static boost.nm* DocumentOptionalAssign(boost.nm* optional, DocumentInfo* val)
    {
        DocumentBaseAssign((boost.optional_detail.nq*)optional, val);
        boost.nm* result = optional;
        return result;
    }

    internal static boost.nj* SolutionOptionalConstruct(boost.nj* optional)
    {
        SolutionBaseConstruct((boost.optional_detail.nr*)optional);
        return optional;
    }

    internal static boost.nj* SolutionOptionalConstruct(boost.nj* optional, SolutionInfo* val)
    {
        SolutionBaseConstruct((boost.optional_detail.nr*)optional, val);
        return optional;
    }

    internal static void SolutionOptionalDestroy(boost.nj* optional)
    {
        SolutionBaseDestroy((boost.optional_detail.nr*)optional);
    }

    internal static boost.ni* WindowOptionalConstruct(boost.ni* optional)
    {
        WindowBaseConstruct((boost.optional_detail.ns*)optional);
        return optional;
    }

    internal static boost.ni* WindowOptionalConstruct(boost.ni* optional, WindowInfo* val)
    {
        WindowBaseConstruct((boost.optional_detail.ns*)optional, val);
        return optional;
    }

    internal static void WindowOptionalDestroy(boost.ni* optional)
    {
        WindowBaseDestroy((boost.optional_detail.ns*)optional);
    }

    /// <summary>
    /// Stores a normal GCHandle to the provider in the 4-byte slot. This keeps the provider alive
    /// until FreeServiceProvider is called, and every read goes through that handle. The int cast
    /// assumes handles fit in 32 bits.
    /// </summary>
    internal static nn* InitServiceProvider(nn* slot, System.IServiceProvider t)
    {
        System.IntPtr ptr;
        ptr = (System.IntPtr)GCHandle.Alloc(t);
        *((int*)slot) = (int)ptr;
        return slot;
    }

    [DebuggerStepThrough()]
    internal static void FreeServiceProvider(nn* slot)
    {
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *((int*)slot) = 0;
    }

    internal static System.IServiceProvider GetServiceProvider(nn* slot)
    {
        System.IServiceProvider result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        result = ((System.IServiceProvider)(handle.Target));
        return result;
    }

    [DebuggerStepThrough()]
    internal static no* InitDte(no* slot)
    {
        System.IntPtr ptr;
        ptr = (System.IntPtr)GCHandle.Alloc(null);
        *((int*)slot) = (int)ptr;
        return slot;
    }

    [DebuggerStepThrough()]
    internal static void FreeDte(no* slot)
    {
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *((int*)slot) = 0;
    }

    /// <summary>
    /// Replaces the target of the existing handle rather than allocating a new one, so it needs no
    /// matching free beyond FreeDte.
    /// </summary>
    [DebuggerStepThrough()]
    internal static no* SetDte(no* slot, DTE2 t)
    {
        no* result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        result = slot;
        return result;
    }

    /// <summary>
    /// Returns null until SetDte has stored an application object; EnsureApplicationObject relies
    /// on that null.
    /// </summary>
    internal static DTE2 GetDte(no* slot)
    {
        DTE2 result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        result = ((DTE2)(handle.Target));
        return result;
    }

    internal static DTE2 GetDteConst(no* slot)
    {
        DTE2 result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        result = ((DTE2)(handle.Target));
        return result;
    }

    internal static boost.nk* EnvironmentOptionalConstruct(boost.nk* optional)
    {
        EnvironmentBaseConstruct((boost.optional_detail.nt*)optional);
        return optional;
    }

    internal static boost.nk* EnvironmentOptionalConstruct(boost.nk* optional, EnvironmentInfo* val)
    {
        EnvironmentBaseConstruct((boost.optional_detail.nt*)optional, val);
        return optional;
    }

    internal static void EnvironmentOptionalDestroy(boost.nk* optional)
    {
        EnvironmentBaseDestroy((boost.optional_detail.nt*)optional);
    }

    /// <summary>
    /// In these optional wrappers, byte 0 is the "initialized" flag and the value's storage starts
    /// at offset 4. Construction without a value only clears the flag.
    /// </summary>
    internal static boost.optional_detail.np* ProjectBaseConstruct(boost.optional_detail.np* optional)
    {
        *(((bool*)optional)) = false;
        return optional;
    }

    internal static void ProjectBaseDestroy(boost.optional_detail.np* optional)
    {
        ProjectDestroyIfInitialized(optional);
    }

    /// <summary>
    /// If a value is already present, the existing object is assigned in place. Otherwise diq
    /// constructs one in the empty storage, so assignment never overwrites uninitialised memory as
    /// if it held a live object.
    /// </summary>
    internal static void ProjectBaseAssign(boost.optional_detail.np* optional, ProjectInfo* val)
    {
        if (ProjectIsInitialized(optional))
        {
            boost.mpl.bc tag = default(boost.mpl.bc);
            ProjectAssignValue(optional, val, tag);
        }
        else
        {
            diq(optional, val);
        }
    }

    internal static boost.optional_detail.nq* DocumentBaseConstruct(boost.optional_detail.nq* optional)
    {
        *(((bool*)optional)) = false;
        return optional;
    }

    internal static void DocumentBaseDestroy(boost.optional_detail.nq* optional)
    {
        DocumentDestroyIfInitialized(optional);
    }

    internal static void DocumentBaseAssign(boost.optional_detail.nq* optional, DocumentInfo* val)
    {
        if (DocumentIsInitialized(optional))
        {
            boost.mpl.bc tag = default(boost.mpl.bc);
            DocumentAssignValue(optional, val, tag);
        }
        else
        {
            diu(optional, val);
        }
    }

    internal static boost.optional_detail.nr* SolutionBaseConstruct(boost.optional_detail.nr* optional)
    {
        *(((bool*)optional)) = false;
        return optional;
    }

    /// <summary>
    /// The flag is cleared before dix runs, so if dix does not complete, the optional still reads
    /// as empty and its destructor skips the value.
    /// </summary>
    internal static boost.optional_detail.nr* SolutionBaseConstruct(boost.optional_detail.nr* optional, SolutionInfo* val)
    {
        *(((bool*)optional)) = false;
        dix(optional, val);
        return optional;
    }

    internal static void SolutionBaseDestroy(boost.optional_detail.nr* optional)
    {
        SolutionDestroyIfInitialized(optional);
    }

    internal static boost.optional_detail.ns* WindowBaseConstruct(boost.optional_detail.ns* optional)
    {
        *(((bool*)optional)) = false;
        return optional;
    }

    internal static boost.optional_detail.ns* WindowBaseConstruct(boost.optional_detail.ns* optional, WindowInfo* val)
    {
        *(((bool*)optional)) = false;
        diz(optional, val);
        return optional;
    }

    internal static void WindowBaseDestroy(boost.optional_detail.ns* optional)
    {
        WindowDestroyIfInitialized(optional);
    }

    internal static boost.optional_detail.nt* EnvironmentBaseConstruct(boost.optional_detail.nt* optional)
    {
        *(((bool*)optional)) = false;
        return optional;
    }

    internal static boost.optional_detail.nt* EnvironmentBaseConstruct(boost.optional_detail.nt* optional, EnvironmentInfo* val)
    {
        *(((bool*)optional)) = false;
        djb(optional, val);
        return optional;
    }

    internal static void EnvironmentBaseDestroy(boost.optional_detail.nt* optional)
    {
        EnvironmentDestroyIfInitialized(optional);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ProjectIsInitialized(boost.optional_detail.np* optional)
    {
        bool result = (*(((byte*)optional)) != 0);
        return result;
    }

    internal static void ProjectAssignValue(boost.optional_detail.np* optional, ProjectInfo* val, boost.mpl.bc __unnamed001)
    {
        ProjectInfoAssign(ProjectGetImpl(optional), val);
    }

    /// <summary>
    /// Destruction runs only when the flag is set, so destroying an empty optional, or destroying
    /// twice, is a no-op.
    /// </summary>
    internal static void ProjectDestroyIfInitialized(boost.optional_detail.np* optional)
    {
        if ((*(((byte*)optional)) != 0))
        {
            boost.mpl.bc tag = default(boost.mpl.bc);
            ProjectDestroyImpl(optional, tag);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DocumentIsInitialized(boost.optional_detail.nq* optional)
    {
        bool result = (*(((byte*)optional)) != 0);
        return result;
    }

    internal static void DocumentAssignValue(boost.optional_detail.nq* optional, DocumentInfo* val, boost.mpl.bc __unnamed001)
    {
        DocumentInfoAssign(DocumentGetImpl(optional), val);
    }

    internal static void DocumentDestroyIfInitialized(boost.optional_detail.nq* optional)
    {
        if ((*(((byte*)optional)) != 0))
        {
            boost.mpl.bc tag = default(boost.mpl.bc);
            DocumentDestroyImpl(optional, tag);
        }
    }

    internal static void SolutionDestroyIfInitialized(boost.optional_detail.nr* optional)
    {
        if ((*(((byte*)optional)) != 0))
        {
            boost.mpl.bc tag = default(boost.mpl.bc);
            SolutionDestroyImpl(optional, tag);
        }
    }

    internal static void WindowDestroyIfInitialized(boost.optional_detail.ns* optional)
    {
        if ((*(((byte*)optional)) != 0))
        {
            boost.mpl.bc tag = default(boost.mpl.bc);
            WindowDestroyImpl(optional, tag);
        }
    }

    internal static void EnvironmentDestroyIfInitialized(boost.optional_detail.nt* optional)
    {
        if ((*(((byte*)optional)) != 0))
        {
            boost.mpl.bc tag = default(boost.mpl.bc);
            EnvironmentDestroyImpl(optional, tag);
        }
    }

    /// <summary>
    /// A ProjectInfo holds two std.cj fields, one at offset 0 and one at offset 28, and each is
    /// copied member by member.
    /// </summary>
    internal static ProjectInfo* ProjectInfoAssign(ProjectInfo* _Left, ProjectInfo* _Right)
    {
        feu(((std.cj*)_Left), ((std.cj*)_Right));
        feu(((std.cj*)(((byte*)_Left) + 28)), ((std.cj*)(((byte*)_Right) + 28)));
        ProjectInfo* result = _Left;
        return result;
    }

    /// <summary>
    /// A DocumentInfo holds a std.cj field at offset 0 and an optional project at offset 28. An
    /// empty project on the right empties the left, as ProjectBaseAssign shows.
    /// </summary>
    internal static DocumentInfo* DocumentInfoAssign(DocumentInfo* _Left, DocumentInfo* _Right)
    {
        feu(((std.cj*)_Left), ((std.cj*)_Right));
        ProjectOptionalAssign(((boost.nl*)(((byte*)_Left) + 28)), ((boost.nl*)(((byte*)_Right) + 28)));
        DocumentInfo* result = _Left;
        return result;
    }

    [SpecialName()]
    internal static boost.nl* ProjectOptionalConstruct(boost.nl* optional, boost.nl* rhs)
    {
        ProjectBaseConstruct(((boost.optional_detail.np*)optional), ((boost.optional_detail.np*)rhs));
        return optional;
    }

    internal static boost.nl* ProjectOptionalAssign(boost.nl* optional, boost.nl* rhs)
    {
        ProjectBaseAssign(((boost.optional_detail.np*)optional), ((boost.optional_detail.np*)rhs));
        boost.nl* result = optional;
        return result;
    }

    internal static ProjectInfo* ProjectGetImpl(boost.optional_detail.np* optional)
    {
        ProjectInfo* result;
        boost.mpl.bc tag = default(boost.mpl.bc);
        result = ProjectCastRef(optional, ProjectGetObject(optional), tag);
        return result;
    }

    /// <summary>
    /// The value is destroyed first and the flag cleared afterwards, so the flag never claims a
    /// live object that has already been torn down.
    /// </summary>
    internal static void ProjectDestroyImpl(boost.optional_detail.np* optional, boost.mpl.bc tag)
    {
        dhb(ProjectGetPtrImpl(optional));
        *(((bool*)optional)) = false;
    }

    internal static void* ProjectStorageAddress(boost.optional_detail.nu* storage)
    {
        void* result = ((void*)storage);
        return result;
    }

    [SpecialName()]
    internal static boost.nm* DocumentOptionalConstruct(boost.nm* optional, boost.nm* rhs)
    {
        DocumentBaseConstruct(((boost.optional_detail.nq*)optional), ((boost.optional_detail.nq*)rhs));
        return optional;
    }

    internal static DocumentInfo* DocumentGetImpl(boost.optional_detail.nq* optional)
    {
        DocumentInfo* result;
        boost.mpl.bc tag = default(boost.mpl.bc);
        result = DocumentCastRef(optional, DocumentGetObject(optional), tag);
        return result;
    }

    internal static void DocumentDestroyImpl(boost.optional_detail.nq* optional, boost.mpl.bc tag)
    {
        dgz(DocumentGetPtrImpl(optional));
        *(((bool*)optional)) = false;
    }

    internal static void* DocumentStorageAddress(boost.optional_detail.nv* storage)
    {
        void* result = ((void*)storage);
        return result;
    }

    internal static void SolutionDestroyImpl(boost.optional_detail.nr* optional, boost.mpl.bc tag)
    {
        dhf(SolutionGetPtrImpl(optional));
        *(((bool*)optional)) = false;
    }

    internal static void* SolutionStorageAddress(boost.optional_detail.nw* storage)
    {
        void* result = ((void*)storage);
        return result;
    }

    internal static void WindowDestroyImpl(boost.optional_detail.ns* optional, boost.mpl.bc tag)
    {
        dgx(WindowGetPtrImpl(optional));
        *(((bool*)optional)) = false;
    }

    internal static void* WindowStorageAddress(boost.optional_detail.nx* storage)
    {
        void* result = ((void*)storage);
        return result;
    }

    internal static void EnvironmentDestroyImpl(boost.optional_detail.nt* optional, boost.mpl.bc tag)
    {
        dhi(EnvironmentGetPtrImpl(optional));
        *(((bool*)optional)) = false;
    }

    internal static void* EnvironmentStorageAddress(boost.optional_detail.ny* storage)
    {
        void* result = ((void*)storage);
        return result;
    }

    /// <summary>
    /// This is the copy constructor. The target starts empty, and a value is built only when the
    /// source holds one.
    /// </summary>
    [SpecialName()]
    internal static boost.optional_detail.np* ProjectBaseConstruct(boost.optional_detail.np* optional, boost.optional_detail.np* rhs)
    {
        *(((bool*)optional)) = false;
        if (ProjectIsInitialized(rhs))
        {
            diq(optional, ProjectGetImplConst(rhs));
        }
        return optional;
    }

    /// <summary>
    /// This handles all four cases. Both full: assign in place. Only the target full: destroy it.
    /// Only the source full: construct the value. Both empty: nothing happens.
    /// </summary>
    internal static void ProjectBaseAssign(boost.optional_detail.np* optional, boost.optional_detail.np* rhs)
    {
        if (ProjectIsInitialized(optional))
        {
            if (ProjectIsInitialized(rhs))
            {
                boost.mpl.bc tag = default(boost.mpl.bc);
                ProjectAssignValue(optional, ProjectGetImplConst(rhs), tag);
            }
            else
            {
                ProjectDestroyIfInitialized(optional);
            }
        }
        else
        {
            if (ProjectIsInitialized(rhs))
            {
                diq(optional, ProjectGetImplConst(rhs));
            }
        }
    }

    internal static ProjectInfo* ProjectGetPtrImpl(boost.optional_detail.np* optional)
    {
        ProjectInfo* result;
        boost.mpl.bc tag = default(boost.mpl.bc);
        result = ProjectCastPtr(optional, ProjectGetObject(optional), tag);
        return result;
    }

    internal static ProjectInfo* ProjectGetObject(boost.optional_detail.np* optional)
    {
        ProjectInfo* result = ((ProjectInfo*)(ProjectStorageAddress(((boost.optional_detail.nu*)(((byte*)optional) + 4)))));
        return result;
    }

    internal static ProjectInfo* ProjectCastRef(boost.optional_detail.np* optional, ProjectInfo* p, boost.mpl.bc __unnamed001)
    {
        ProjectInfo* result = p;
        return result;
    }

    [SpecialName()]
    internal static boost.optional_detail.nq* DocumentBaseConstruct(boost.optional_detail.nq* optional, boost.optional_detail.nq* rhs)
    {
        *(((bool*)optional)) = false;
        if (DocumentIsInitialized(rhs))
        {
            diu(optional, DocumentGetImplConst(rhs));
        }
        return optional;
    }

    internal static DocumentInfo* DocumentGetPtrImpl(boost.optional_detail.nq* optional)
    {
        DocumentInfo* result;
        boost.mpl.bc tag = default(boost.mpl.bc);
        result = DocumentCastPtr(optional, DocumentGetObject(optional), tag);
        return result;
    }

    internal static DocumentInfo* DocumentGetObject(boost.optional_detail.nq* optional)
    {
        DocumentInfo* result = ((DocumentInfo*)(DocumentStorageAddress(((boost.optional_detail.nv*)(((byte*)optional) + 4)))));
        return result;
    }

    internal static DocumentInfo* DocumentCastRef(boost.optional_detail.nq* optional, DocumentInfo* p, boost.mpl.bc __unnamed001)
    {
        DocumentInfo* result = p;
        return result;
    }

    internal static SolutionInfo* SolutionGetPtrImpl(boost.optional_detail.nr* optional)
    {
        SolutionInfo* result;
        boost.mpl.bc tag = default(boost.mpl.bc);
        result = SolutionCastPtr(optional, SolutionGetObject(optional), tag);
        return result;
    }

    internal static WindowInfo* WindowGetPtrImpl(boost.optional_detail.ns* optional)
    {
        WindowInfo* result;
        boost.mpl.bc tag = default(boost.mpl.bc);
        result = WindowCastPtr(optional, WindowGetObject(optional), tag);
        return result;
    }

    internal static EnvironmentInfo* EnvironmentGetPtrImpl(boost.optional_detail.nt* optional)
    {
        EnvironmentInfo* result;
        boost.mpl.bc tag = default(boost.mpl.bc);
        result = EnvironmentCastPtr(optional, EnvironmentGetObject(optional), tag);
        return result;
    }

    internal static ProjectInfo* ProjectGetImplConst(boost.optional_detail.np* optional)
    {
        ProjectInfo* result;
        boost.mpl.bc tag = default(boost.mpl.bc);
        result = ProjectCastRefConst(optional, ProjectGetObjectConst(optional), tag);
        return result;
    }

    internal static ProjectInfo* ProjectCastPtr(boost.optional_detail.np* optional, ProjectInfo* p, boost.mpl.bc __unnamed001)
    {
        ProjectInfo* result = p;
        return result;
    }

    internal static DocumentInfo* DocumentGetImplConst(boost.optional_detail.nq* optional)
    {
        DocumentInfo* result;
        boost.mpl.bc tag = default(boost.mpl.bc);
        result = DocumentCastRefConst(optional, DocumentGetObjectConst(optional), tag);
        return result;
    }

    internal static DocumentInfo* DocumentCastPtr(boost.optional_detail.nq* optional, DocumentInfo* p, boost.mpl.bc __unnamed001)
    {
        DocumentInfo* result = p;
        return result;
    }

    internal static SolutionInfo* SolutionGetObject(boost.optional_detail.nr* optional)
    {
        SolutionInfo* result = ((SolutionInfo*)(SolutionStorageAddress(((boost.optional_detail.nw*)(((byte*)optional) + 4)))));
        return result;
    }

    internal static SolutionInfo* SolutionCastPtr(boost.optional_detail.nr* optional, SolutionInfo* p, boost.mpl.bc __unnamed001)
    {
        SolutionInfo* result = p;
        return result;
    }

    internal static WindowInfo* WindowGetObject(boost.optional_detail.ns* optional)
    {
        WindowInfo* result = ((WindowInfo*)(WindowStorageAddress(((boost.optional_detail.nx*)(((byte*)optional) + 4)))));
        return result;
    }

    internal static WindowInfo* WindowCastPtr(boost.optional_detail.ns* optional, WindowInfo* p, boost.mpl.bc __unnamed001)
    {
        WindowInfo* result = p;
        return result;
    }

    internal static EnvironmentInfo* EnvironmentGetObject(boost.optional_detail.nt* optional)
    {
        EnvironmentInfo* result = ((EnvironmentInfo*)(EnvironmentStorageAddress(((boost.optional_detail.ny*)(((byte*)optional) + 4)))));
        return result;
    }

    internal static EnvironmentInfo* EnvironmentCastPtr(boost.optional_detail.nt* optional, EnvironmentInfo* p, boost.mpl.bc __unnamed001)
    {
        EnvironmentInfo* result = p;
        return result;
    }

    internal static ProjectInfo* ProjectGetObjectConst(boost.optional_detail.np* optional)
    {
        ProjectInfo* result = ((ProjectInfo*)(ProjectStorageAddressConst(((boost.optional_detail.nu*)(((byte*)optional) + 4)))));
        return result;
    }

    internal static ProjectInfo* ProjectCastRefConst(boost.optional_detail.np* optional, ProjectInfo* p, boost.mpl.bc __unnamed001)
    {
        ProjectInfo* result = p;
        return result;
    }

    internal static DocumentInfo* DocumentGetObjectConst(boost.optional_detail.nq* optional)
    {
        DocumentInfo* result = ((DocumentInfo*)(DocumentStorageAddressConst(((boost.optional_detail.nv*)(((byte*)optional) + 4)))));
        return result;
    }

    internal static DocumentInfo* DocumentCastRefConst(boost.optional_detail.nq* optional, DocumentInfo* p, boost.mpl.bc __unnamed001)
    {
        DocumentInfo* result = p;
        return result;
    }

    internal static void* ProjectStorageAddressConst(boost.optional_detail.nu* storage)
    {
        void* result = ((void*)storage);
        return result;
    }

    internal static void* DocumentStorageAddressConst(boost.optional_detail.nv* storage)
    {
        void* result = ((void*)storage);
        return result;
    }

    /// <summary>
    /// Compares single UTF-16 code units exactly, with no case or culture folding.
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
        bool result = (equal != 0);
        return result;
    }

    internal static void SignalRelease(boost.signals2.ox* signal)
    {
        dkx((boost.signals2.pa*)signal);
    }

    /// <summary>
    /// Fires the activity signal at most once per second. Byte 28 is a re-entrancy guard, so a call
    /// made while the signal is running returns immediately. Byte 29 latches after any exception,
    /// and once it is set the monitor never fires again.
    /// </summary>
    internal static void FireActivity(ActivityMonitor* monitor)
    {
        System.DateTime now;
        System.Exception exception = null;
        if (((*(((byte*)monitor) + 28) != 0) || (*(((byte*)monitor) + 29) != 0)))
        {
            return;
        }
        *(((bool*)(((byte*)monitor) + 28))) = true;
        try
        {
            now = System.DateTime.Now;
            bool due = true;
            // The last fire time starts as a null handle target, so the very first call is always
            // due.
            if ((GetLastFireTime(((pc*)(((byte*)monitor) + 24))) != null))
            {
                System.TimeSpan span = now - ((System.DateTime)(GetLastFireTime(((pc*)(((byte*)monitor) + 24)))));
                due = span.TotalSeconds >= 1;
            }
            if (due)
            {
                // The timestamp is recorded before the signal is invoked. A handler that throws
                // still starts a new one-second window, although the error latch stops later
                // firing anyway. For example, a call 0.4 s after the last fire is skipped, and one
                // at 1.0 s fires.
                SetLastFireTime(((pc*)(((byte*)monitor) + 24)), ((System.ValueType)(now)));
                InvokeSignal((boost.signals2.pa*)monitor);
            }
        }
        catch (System.Exception exception2)
        {
            // The exception is handed on rather than rethrown, and the guard byte is cleared below
            // in both the success and the error path.
            exception = exception2;
            *(((bool*)(((byte*)monitor) + 29))) = true;
            handle_unhandled_exception(exception);
        }
        *(((bool*)(((byte*)monitor) + 28))) = false;
    }

    internal static void InvokeSignal(boost.signals2.pa* signal)
    {
        dlm(GetSignalImpl((boost.pe*)(((byte*)signal) + 8)));
    }

    [DebuggerStepThrough()]
    internal static pc* InitLastFireTime(pc* slot)
    {
        System.IntPtr ptr;
        ptr = (System.IntPtr)GCHandle.Alloc(null);
        *((int*)slot) = (int)ptr;
        return slot;
    }

    [DebuggerStepThrough()]
    internal static void FreeLastFireTime(pc* slot)
    {
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *((int*)slot) = 0;
    }

    /// <summary>
    /// The DateTime is boxed as a ValueType and stored in the existing handle; InitLastFireTime
    /// must run before this is called.
    /// </summary>
    [DebuggerStepThrough()]
    internal static pc* SetLastFireTime(pc* slot, System.ValueType t)
    {
        pc* result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        result = slot;
        return result;
    }

    internal static System.ValueType GetLastFireTime(pc* slot)
    {
        System.ValueType result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        result = ((System.ValueType)(handle.Target));
        return result;
    }

    /// <summary>
    /// The handle keeps the delegate reachable while native code may still call it, and
    /// FreeEventProc releases it.
    /// </summary>
    internal static pd* InitEventProc(pd* slot, i.EventProcDelegate t)
    {
        System.IntPtr ptr;
        ptr = (System.IntPtr)GCHandle.Alloc(t);
        *((int*)slot) = (int)ptr;
        return slot;
    }

    [DebuggerStepThrough()]
    internal static void FreeEventProc(pd* slot)
    {
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *((int*)slot) = 0;
    }

    internal static i.EventProcDelegate GetEventProc(pd* slot)
    {
        i.EventProcDelegate result;
        System.IntPtr handlePtr = new System.IntPtr(*((int*)slot));
        GCHandle handle = (GCHandle)handlePtr;
        result = ((i.EventProcDelegate)(handle.Target));
        return result;
    }

    /// <summary>
    /// The raw pointer is at offset 0 and the shared count at offset 4. Only the count is released,
    /// and the object goes away when the last owner releases it. The same layout holds for the
    /// other shared pointers here.
    /// </summary>
    internal static void ReleaseSignalImplPtr(boost.pe* pointer)
    {
        eet(((boost.detail.shared_count*)(((byte*)pointer) + 4)));
    }

    internal static void CleanupSignal(boost.signals2.pa* signal)
    {
        dlt(GetSignalImpl((boost.pe*)(((byte*)signal) + 8)));
    }

    internal static boost.signals2.detail.pg* GetSignalImpl(boost.pe* pointer)
    {
        boost.signals2.detail.pg* result = *((boost.signals2.detail.pg**)pointer);
        return result;
    }

    internal static void ReleaseInvocationStatePtr(boost.ph* pointer)
    {
        eet(((boost.detail.shared_count*)(((byte*)pointer) + 4)));
    }

    internal static std.oj.ol* ConnectionListBegin(boost.signals2.detail.pk* list, std.oj.ol* result)
    {
        ListBegin((std.oj*)list, result);
        std.oj.ol* result_1 = result;
        return result_1;
    }

    internal static std.oj.ol* ConnectionListEnd(boost.signals2.detail.pk* list, std.oj.ol* result)
    {
        ListEnd((std.oj*)list, result);
        std.oj.ol* result_1 = result;
        return result_1;
    }

    /// <summary>
    /// Creates an empty shared pointer, with a null object and an empty count.
    /// </summary>
    internal static boost.ph* InvocationStatePtrConstruct(boost.ph* pointer)
    {
        *((int*)pointer) = 0;
        dzu(((boost.detail.shared_count*)(((byte*)pointer) + 4)));
        return pointer;
    }

    internal static boost.signals2.detail.pg.invocation_state* GetInvocationState(boost.ph* pointer)
    {
        boost.signals2.detail.pg.invocation_state* result = *((boost.signals2.detail.pg.invocation_state**)pointer);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInvocationStateUnique(boost.ph* pointer)
    {
        bool result = eeh(((boost.detail.shared_count*)(((byte*)pointer) + 4)));
        return result;
    }

    internal static std.oj.ol* ListIteratorConstruct(std.oj.ol* iterator)
    {
        IteratorConstruct((std.oj.ok*)iterator);
        return iterator;
    }

    internal static boost.signals2.detail.pg.slot_invoker* SlotInvokerConstruct(boost.signals2.detail.pg.slot_invoker* invoker)
    {
        return invoker;
    }

    internal static void SlotResultDestroy(boost.pm* optional)
    {
        OptionalBaseDestroy((boost.optional_detail.pq*)optional);
    }

    internal static boost.signals2.detail.pk* GetConnectionBodies(boost.signals2.detail.pg.invocation_state* state)
    {
        boost.signals2.detail.pk* result = GetConnectionListPointer((boost.pr*)state);
        return result;
    }

    internal static boost.signals2.oy* GetCombiner(boost.signals2.detail.pg.invocation_state* state)
    {
        boost.signals2.oy* result = GetCombinerPointer(((boost.ps*)(((byte*)state) + 8)));
        return result;
    }

    /// <summary>
    /// The janitor stores the cache at offset 0, the signal at offset 4 and the connection list at
    /// offset 8, so it can act on them when it is destroyed.
    /// </summary>
    internal static boost.signals2.detail.pg.invocation_janitor* InvocationJanitorConstruct(boost.signals2.detail.pg.invocation_janitor* janitor, boost.signals2.detail.pi* cache, boost.signals2.detail.pg* sig, boost.signals2.detail.pk* connection_bodies)
    {
        *((boost.signals2.detail.pi**)janitor) = cache;
        *((boost.signals2.detail.pg**)(((byte*)janitor) + 4)) = sig;
        *((boost.signals2.detail.pk**)(((byte*)janitor) + 8)) = connection_bodies;
        return janitor;
    }

    internal static void MembersTypeDestroy(boost.signals2.detail.pj.members_type* members)
    {
        EmptyDestroy((boost.po*)members);
    }

    /// <summary>
    /// Copies the raw pointer and shares ownership through the count, so both pointers must be
    /// released.
    /// </summary>
    [SpecialName()]
    internal static boost.ph* InvocationStatePtrConstruct(boost.ph* pointer, boost.ph* other)
    {
        *((int*)pointer) = *((int*)other);
        dzu(((boost.detail.shared_count*)(((byte*)pointer) + 4)), ((boost.detail.shared_count*)(((byte*)other) + 4)));
        return pointer;
    }

    internal static void ContainerDestroy(std.pn* container)
    {
        dmz((std.oq*)container);
    }

    /// <summary>
    /// The tracked buffer keeps its element count at offset 128, its storage at 124 and its
    /// capacity at 120. The elements are destroyed only when the count is non-zero, and the storage
    /// is released afterwards in every case.
    /// </summary>
    internal static void DestroyTrackedBuffer(boost.signals2.detail.pj* buffer, boost.gq* x)
    {
        if (*((int*)(((byte*)buffer) + 128)) != 0)
        {
            dob(buffer, ((uint)(*((int*)(((byte*)buffer) + 128)))), x);
        }
        doa(buffer, *((int*)(((byte*)buffer) + 124)), ((uint)(*((int*)(((byte*)buffer) + 120)))));
    }

    internal static void EmptyDestroy(boost.po* value)
    {
    }

    internal static std.oj.ol* ListBegin(std.oj* list, std.oj.ol* result)
    {
        // The list's head sentinel is at offset 20. Begin is the sentinel's successor, and end is
        // the sentinel itself, so in an empty list begin equals end.
        dmb(result, *((int*)dog(*((int*)(((byte*)list) + 20)))), list);
        std.oj.ol* result_1 = result;
        return result_1;
    }

    internal static std.oj.ol* ListEnd(std.oj* list, std.oj.ol* result)
    {
        dmb(result, *((int*)(((byte*)list) + 20)), list);
        std.oj.ol* result_1 = result;
        return result_1;
    }

    internal static boost.signals2.detail.ov* ConstructGroupCompare(boost.signals2.detail.ov* compare, std.oz* group_compare)
    {
        return compare;
    }

    /// <summary>
    /// Swaps both the raw pointer and its count, so each pointer keeps its object paired with the
    /// right owner count.
    /// </summary>
    internal static void SwapInvocationStatePtr(boost.ph* pointer, boost.ph* other)
    {
        dto(((boost.signals2.detail.pg.invocation_state**)pointer), ((boost.signals2.detail.pg.invocation_state**)other));
        edz(((boost.detail.shared_count*)(((byte*)pointer) + 4)), ((boost.detail.shared_count*)(((byte*)other) + 4)));
    }

    internal static boost.pp* DereferenceIterator(std.oj.ol* pos)
    {
        boost.pp* result = doo((std.oj.ok*)pos);
        return result;
    }

    internal static std.oj.ol* IncrementIterator(std.oj.ol* pos)
    {
        dop((std.oj.ok*)pos);
        std.oj.ol* result = pos;
        return result;
    }

    /// <summary>
    /// The node pointer at offset 4 starts as null, so a freshly built iterator points at nothing
    /// until it is assigned.
    /// </summary>
    internal static std.oj.ok* IteratorConstruct(std.oj.ok* iterator)
    {
        ListIteratorBaseConstruct((std.pw*)iterator);
        *((int*)(((byte*)iterator) + 4)) = 0;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorsEqual(std.oj.ok* iterator, std.oj.ok* _Right)
    {
        // Iterators from different containers, or iterators with no container, are rejected
        // through the invalid-parameter handler before the node pointers at offset 4 are compared.
        if (!bzp(((std._Iterator_base_aux*)(iterator))) || !bzo(((std._Iterator_base_aux*)(iterator)), ((std._Iterator_base_aux*)(_Right))))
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
        bool result = (equal != 0);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorsNotEqual(std.oj.ok* iterator, std.oj.ok* _Right)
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
        bool result = (notEqual != 0);
        return result;
    }

    internal static boost.pm* SlotResultConstruct(boost.pm* optional)
    {
        doq((boost.optional_detail.pq*)optional);
        return optional;
    }

    internal static void OptionalBaseDestroy(boost.optional_detail.pq* optional)
    {
        dor(optional);
    }

    internal static boost.signals2.detail.pk* GetConnectionListPointer(boost.pr* pointer)
    {
        boost.signals2.detail.pk* result = *((boost.signals2.detail.pk**)pointer);
        return result;
    }

    internal static boost.signals2.oy* GetCombinerPointer(boost.ps* pointer)
    {
        boost.signals2.oy* result = *((boost.signals2.oy**)pointer);
        return result;
    }

    internal static boost.signals2.detail.pt* GetConnectionBody(boost.pp* pointer)
    {
        boost.signals2.detail.pt* result = *((boost.signals2.detail.pt**)pointer);
        return result;
    }

    internal static void DestroyListOuter(std.pu* list)
    {
        DestroyListMiddle((std.qa*)list);
    }

    internal static void DestroyMapOuter(std.pv* map)
    {
        DestroyMapMiddle((std.qb*)map);
    }

    internal static std.pw* ListIteratorBaseConstruct(std.pw* iterator)
    {
        IteratorBaseAuxConstruct((std.qc*)iterator);
        return iterator;
    }

    internal static void ReleaseConnectionListPtr(boost.pr* pointer)
    {
        eet(((boost.detail.shared_count*)(((byte*)pointer) + 4)));
    }

    internal static void ReleaseCombinerPtr(boost.ps* pointer)
    {
        eet(((boost.detail.shared_count*)(((byte*)pointer) + 4)));
    }

    internal static void DestroyPairSecond(std.pz* pair)
    {
        dov(((boost.ql*)(((byte*)pair) + 4)));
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
        bzl(((std._Iterator_base_aux*)(iterator)));
        return iterator;
    }

    internal static void DestroyListInner(std.qe* list)
    {
        doj((std.qj*)list);
    }

    internal static void DestroyMapInner(std.qf* map)
    {
        DestroyMapCore((std.qg*)map);
    }

    internal static void DestroyMapCore(std.qg* map)
    {
        dom((std.qk*)map);
    }
}
