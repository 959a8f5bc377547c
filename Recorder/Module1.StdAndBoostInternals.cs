using System;
using System.Data.SqlServerCe;
using System.Runtime.InteropServices;
using System.Threading;

// The recorder was built with VC9 SP1 (release, _SECURE_SCL): every container starts with its
// _Myownedaux pointer, an _Aux_cont that points back at the container, and checked iterators keep
// that aux pointer at offset 0. A wide string (std.RecorderWideString) is 28 bytes: allocator at 0, the 8-char
// buffer or heap pointer at 4, size at 20, capacity at 24.
// Virtual calls go through the object's vftable at offset 0, a table of 32-bit function pointers
// in declaration order; a virtual destructor's slot is the deleting destructor (this, flags).
internal partial class Module1
{
    // ---- std::_Iterator_base_aux (VC9 SP1) ----

    internal static unsafe std._Iterator_base_aux* IteratorBaseAux_Construct(std._Iterator_base_aux* a)
    {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// _Set_container: the iterator keeps the container's aux object, not the container itself.
    /// </summary>
    internal static unsafe void IteratorBaseAux_SetContainer(std._Iterator_base_aux* a, std._Container_base_aux* _Pcont)
    {
        *(int*)a = *(int*)_Pcont;
    }

    internal static unsafe std._Container_base_aux* IteratorBaseAux_GetContainer(std._Iterator_base_aux* a)
    {
        int aux = *(int*)a;
        return aux != 0 ? *(std._Container_base_aux**)aux : (std._Container_base_aux*)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorBaseAux_SameContainer(std._Iterator_base_aux* a, std._Iterator_base_aux* _Other)
    {
        return *(int*)a == *(int*)_Other;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorBaseAux_HasContainer(std._Iterator_base_aux* a)
    {
        return *(int*)a != 0;
    }

    /// <summary>
    /// ~_Container_base_aux_alloc_real: frees the aux object the constructor allocated. The same
    /// for every container below.
    /// </summary>
    internal static unsafe void ContainerBaseAuxAlloc_Destroy(std.vq* a)
    {
        delete(*(void**)a);
    }

    internal static unsafe void ContainerBaseAuxAlloc_Destroy(std.oq* a)
    {
        delete(*(void**)a);
    }

    internal static unsafe void ContainerBaseAuxAlloc_Destroy(std.qj* a)
    {
        delete(*(void**)a);
    }

    internal static unsafe void ContainerBaseAuxAlloc_Destroy(std.qk* a)
    {
        delete(*(void**)a);
    }

    // ---- locale ----

    /// <summary>
    /// ~_Fac_node: drops the node's reference to its facet and deletes the facet when that was the
    /// last one.
    /// </summary>
    internal static unsafe void FacNode_Destroy(std._Fac_node* a)
    {
        std.locale.facet* facet = FacetDecref(*(std.locale.facet**)((nint)a + 4));
        if (facet != null)
        {
            ((delegate*<void*, uint, void*>)VirtualSlot(facet, 0))(facet, 1);
        }
    }

    /// <summary>
    /// facet::_Decref: the count at offset 4 is changed under the locale lock; a count of -1 marks
    /// a facet that lives forever.
    /// </summary>
    static unsafe std.locale.facet* FacetDecref(std.locale.facet* facet)
    {
        Lockit_Lock(0);
        try
        {
            uint refs = *(uint*)((nint)facet + 4);
            if (0 < refs && refs < uint.MaxValue)
            {
                *(uint*)((nint)facet + 4) = refs - 1;
            }
            return *(uint*)((nint)facet + 4) == 0 ? facet : null;
        }
        finally
        {
            Lockit_Unlock(0);
        }
    }

    /// <summary>
    /// locale::operator= (IsClassified_CopyConstruct assigns through it): the old implementation loses its reference,
    /// and the shared one gains one.
    /// </summary>
    internal static unsafe std.locale* Locale_Assign(std.locale* a, std.locale* _Right)
    {
        if (*(int*)a != *(int*)_Right)
        {
            ReleaseLocaleImp(*(void**)a);
            *(int*)a = *(int*)_Right;
            LocaleFacetIncref(*(std.locale.facet**)a);
        }
        return a;
    }

    /// <summary>
    /// ~exception (MSVC): vftable at 0, message at 4, and at 8 whether the message is owned.
    /// </summary>
    internal static unsafe void Exception_Destroy(std.exception* a)
    {
        if (*(int*)((nint)a + 8) != 0)
        {
            delete(*(void**)((nint)a + 4));
        }
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
    }

    // ---- wide strings (std.RecorderWideString) ----

    static unsafe char* RecorderWideStringPtr(std.RecorderWideString* s)
    {
        return 8 <= *(uint*)((nint)s + 24) ? *(char**)((nint)s + 4) : (char*)((nint)s + 4);
    }

    static unsafe void RecorderWideStringEos(std.RecorderWideString* s, uint newsize)
    {
        *(uint*)((nint)s + 20) = newsize;
        RecorderWideStringPtr(s)[newsize] = '\0';
    }

    /// <summary>
    /// _Tidy: with built set, frees a heap buffer, keeping its first newsize chars in the inline
    /// buffer.
    /// </summary>
    static unsafe void RecorderWideStringTidy(std.RecorderWideString* s, bool built, uint newsize)
    {
        if (built && 8 <= *(uint*)((nint)s + 24))
        {
            char* ptr = *(char**)((nint)s + 4);
            if (0 < newsize)
            {
                memmove((void*)((nint)s + 4), ptr, newsize * 2);
            }
            delete(ptr);
        }
        *(uint*)((nint)s + 24) = 7;
        RecorderWideStringEos(s, newsize);
    }

    /// <summary>
    /// _Copy: reallocates for newsize chars, rounded up to the allocation mask or grown by half,
    /// keeping the first oldlen chars.
    /// </summary>
    static unsafe void RecorderWideStringCopy(std.RecorderWideString* s, uint newsize, uint oldlen)
    {
        const uint max_size = 0x7FFFFFFE;
        uint myres = *(uint*)((nint)s + 24);
        uint newres = newsize | 7;
        if (max_size < newres)
        {
            newres = newsize;
        }
        else if (newres / 3 < myres / 2 && myres <= max_size - myres / 2)
        {
            newres = myres + myres / 2;
        }
        char* ptr = (char*)AllocateCount(newres + 1, 2);
        if (0 < oldlen)
        {
            memmove(ptr, RecorderWideStringPtr(s), oldlen * 2);
        }
        RecorderWideStringTidy(s, true, 0);
        *(char**)((nint)s + 4) = ptr;
        *(uint*)((nint)s + 24) = newres;
        RecorderWideStringEos(s, oldlen);
    }

    /// <summary>
    /// _Grow: makes room for newsize chars; true when there is something to copy.
    /// </summary>
    static unsafe bool RecorderWideStringGrow(std.RecorderWideString* s, uint newsize)
    {
        if (0x7FFFFFFE < newsize)
        {
            throw new InvalidOperationException("string too long");
        }
        if (*(uint*)((nint)s + 24) < newsize)
        {
            RecorderWideStringCopy(s, newsize, *(uint*)((nint)s + 20));
        }
        else if (newsize == 0)
        {
            RecorderWideStringEos(s, 0);
        }
        return 0 < newsize;
    }

    static unsafe void RecorderWideStringCopyFrom(std.RecorderWideString* s, std.RecorderWideString* _Right)
    {
        uint num = *(uint*)((nint)_Right + 20);
        if (RecorderWideStringGrow(s, num))
        {
            memmove(RecorderWideStringPtr(s), RecorderWideStringPtr(_Right), num * 2);
            RecorderWideStringEos(s, num);
        }
    }

    static unsafe std.RecorderWideString* RecorderWideString_Construct(std.RecorderWideString* s, std.RecorderWideString* _Right)
    {
        RecorderWideStringTidy(s, false, 0);
        RecorderWideStringCopyFrom(s, _Right);
        return s;
    }

    static unsafe void RecorderWideString_Destroy(std.RecorderWideString* s)
    {
        RecorderWideStringTidy(s, true, 0);
    }

    /// <summary>
    /// basic_string::operator=; assigning a string to itself leaves it as it is.
    /// </summary>
    internal static unsafe std.RecorderWideString* RecorderWideString_Assign(std.RecorderWideString* a, std.RecorderWideString* _Right)
    {
        if (a != _Right)
        {
            RecorderWideStringCopyFrom(a, _Right);
        }
        return a;
    }

    // ---- the recorder's information records and their optionals ----
    // ProjectInfo: two wide strings at 0 and 28. DocumentInfo: a wide string at 0 and an
    // optional ProjectInfo at 28. SolutionInfo, WindowInfo and EnvironmentInfo: one wide string
    // each (the full name, the caption, the environment name).

    static unsafe void ProjectInfoConstruct(ProjectInfo* a, ProjectInfo* _Right)
    {
        RecorderWideString_Construct((std.RecorderWideString*)a, (std.RecorderWideString*)_Right);
        RecorderWideString_Construct((std.RecorderWideString*)((nint)a + 28), (std.RecorderWideString*)((nint)_Right + 28));
    }

    static unsafe void DocumentInfoConstruct(DocumentInfo* a, DocumentInfo* _Right)
    {
        RecorderWideString_Construct((std.RecorderWideString*)a, (std.RecorderWideString*)_Right);
        ProjectOptionalConstruct((boost.OptionalProjectInfo*)((nint)a + 28), (boost.OptionalProjectInfo*)((nint)_Right + 28));
    }

    internal static unsafe void RecorderProjectInfo_Destroy(ProjectInfo* a)
    {
        RecorderWideString_Destroy((std.RecorderWideString*)((nint)a + 28));
        RecorderWideString_Destroy((std.RecorderWideString*)a);
    }

    internal static unsafe void RecorderDocumentInfo_Destroy(DocumentInfo* a)
    {
        ProjectOptionalDestroy((boost.OptionalProjectInfo*)((nint)a + 28));
        RecorderWideString_Destroy((std.RecorderWideString*)a);
    }

    internal static unsafe void RecorderSolutionInfo_Destroy(SolutionInfo* a)
    {
        RecorderWideString_Destroy((std.RecorderWideString*)a);
    }

    internal static unsafe void RecorderWindowInfo_Destroy(WindowInfo* a)
    {
        RecorderWideString_Destroy((std.RecorderWideString*)a);
    }

    internal static unsafe void EnvironmentInfo_Destroy(EnvironmentInfo* a)
    {
        RecorderWideString_Destroy((std.RecorderWideString*)a);
    }

    /// <summary>
    /// optional_base::construct: copy-constructs the value in the storage at offset 4, then sets
    /// the flag.
    /// </summary>
    internal static unsafe void ProjectBaseConstructValue(boost.optional_detail.np* a, ProjectInfo* val)
    {
        ProjectInfoConstruct((ProjectInfo*)ProjectStorageAddress((boost.optional_detail.ProjectInfoStorage*)((nint)a + 4)), val);
        *(bool*)a = true;
    }

    internal static unsafe void DocumentBaseConstructValue(boost.optional_detail.nq* a, DocumentInfo* val)
    {
        DocumentInfoConstruct((DocumentInfo*)DocumentStorageAddress((boost.optional_detail.DocumentInfoStorage*)((nint)a + 4)), val);
        *(bool*)a = true;
    }

    internal static unsafe void SolutionBaseConstructValue(boost.optional_detail.nr* a, SolutionInfo* val)
    {
        RecorderWideString_Construct((std.RecorderWideString*)SolutionStorageAddress((boost.optional_detail.SolutionInfoStorage*)((nint)a + 4)), (std.RecorderWideString*)val);
        *(bool*)a = true;
    }

    internal static unsafe void WindowBaseConstructValue(boost.optional_detail.OptionalWindowInfoBase* a, WindowInfo* val)
    {
        RecorderWideString_Construct((std.RecorderWideString*)WindowStorageAddress((boost.optional_detail.WindowInfoStorage*)((nint)a + 4)), (std.RecorderWideString*)val);
        *(bool*)a = true;
    }

    internal static unsafe void EnvironmentBaseConstructValue(boost.optional_detail.OptionalEnvironmentInfoBase* a, EnvironmentInfo* val)
    {
        RecorderWideString_Construct((std.RecorderWideString*)EnvironmentStorageAddress((boost.optional_detail.EnvironmentInfoStorage*)((nint)a + 4)), (std.RecorderWideString*)val);
        *(bool*)a = true;
    }

    internal static unsafe ProjectInfo* ProjectBaseGet(boost.optional_detail.np* a)
    {
        return ProjectGetImpl(a);
    }

    internal static unsafe DocumentInfo* DocumentBaseGet(boost.optional_detail.nq* a)
    {
        return DocumentGetImpl(a);
    }

    internal static unsafe WindowInfo* WindowBaseGet(boost.optional_detail.OptionalWindowInfoBase* a)
    {
        boost.mpl.FalseTagAlt tag = default(boost.mpl.FalseTagAlt);
        return WindowCastRef(a, WindowGetObject(a), tag);
    }

    /// <summary>
    /// get_impl: for a value (not reference) type the cast is the storage address itself.
    /// </summary>
    internal static unsafe SolutionInfo* SolutionBaseGet(boost.optional_detail.nr* a)
    {
        return SolutionGetObject(a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OptionalUIntBaseIsInitialized(boost.optional_detail.OptionalUIntBase* a)
    {
        return *(byte*)a != 0;
    }

    internal static unsafe void OptionalUIntBaseConstructValue(boost.optional_detail.OptionalUIntBase* a, uint* val)
    {
        *(uint*)((nint)a + 4) = *val;
        *(bool*)a = true;
    }

    /// <summary>
    /// optional_base&lt;unsigned&gt;::assign: both full copies the value, only the target full
    /// empties it, only the source full constructs it.
    /// </summary>
    static unsafe void OptionalUIntAssign(boost.optional_detail.OptionalUIntBase* a, boost.optional_detail.OptionalUIntBase* rhs)
    {
        if (OptionalUIntBaseIsInitialized(a))
        {
            if (OptionalUIntBaseIsInitialized(rhs))
            {
                *(uint*)((nint)a + 4) = *(uint*)((nint)rhs + 4);
            }
            else
            {
                *(bool*)a = false;
            }
        }
        else if (OptionalUIntBaseIsInitialized(rhs))
        {
            OptionalUIntBaseConstructValue(a, (uint*)((nint)rhs + 4));
        }
    }

    /// <summary>
    /// UserActivityIDs::operator=: five optional ids of 8 bytes each, assigned member by member.
    /// </summary>
    internal static unsafe UserActivityIDs* UserActivityIDs_Assign(UserActivityIDs* a, UserActivityIDs* _Right)
    {
        for (int offset = 0; offset < 40; offset += 8)
        {
            OptionalUIntAssign((boost.optional_detail.OptionalUIntBase*)((nint)a + offset), (boost.optional_detail.OptionalUIntBase*)((nint)_Right + offset));
        }
        return a;
    }

    /// <summary>
    /// _Destroy_range for UserActivityIDs: destroying each optional id clears its flag.
    /// </summary>
    internal static unsafe void DestroyActivityIdsRange(UserActivityIDs* _First, UserActivityIDs* _Last, std.RecorderActivityIdsAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First = (UserActivityIDs*)((nint)_First + 40))
        {
            for (int offset = 0; offset < 40; offset += 8)
            {
                *(bool*)((nint)_First + offset) = false;
            }
        }
    }

    internal static unsafe UserActivityIDs* ActivityIdsAllocator_Allocate(std.RecorderActivityIdsAllocator* a, uint _Count)
    {
        return (UserActivityIDs*)AllocateCount(_Count, 40);
    }

    internal static void ThrowActivityIdsVectorTooLong()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static void ThrowTrackedObjectVectorTooLong()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    // ---- managed handles ----

    internal static unsafe SqlCeConnection ConnectionHandle_Get(boost.signals2.detail.uf* a)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        return (SqlCeConnection)handle.Target;
    }

    internal static unsafe SqlCeCommand CommandHandle_Get(boost.ug* a)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        return (SqlCeCommand)handle.Target;
    }

    // ---- shared_ptr counts (sp_counted_base: vftable 0, use count 4, weak count 8) ----
    // vftable: 0 deleting destructor, 1 dispose, 2 destroy, 3 get_deleter.

    static unsafe int VirtualSlot(void* obj, int index)
    {
        return *(int*)(*(int*)obj + index * 4);
    }

    static unsafe void VirtualDelete(void* obj)
    {
        ((delegate*<void*, uint, void*>)VirtualSlot(obj, 0))(obj, 1);
    }

    static unsafe void CountedRelease(boost.detail.sp_counted_base* pi)
    {
        if (Interlocked.Decrement(ref *(int*)((nint)pi + 4)) == 0)
        {
            ((delegate*<void*, void>)VirtualSlot(pi, 1))(pi);
            CountedWeakRelease(pi);
        }
    }

    static unsafe void CountedWeakRelease(boost.detail.sp_counted_base* pi)
    {
        if (Interlocked.Decrement(ref *(int*)((nint)pi + 8)) == 0)
        {
            ((delegate*<void*, void>)VirtualSlot(pi, 2))(pi);
        }
    }

    internal static unsafe boost.detail.shared_count* SharedCount_Initialize(boost.detail.shared_count* a)
    {
        return SharedCount_Construct(a);
    }

    internal static unsafe boost.detail.shared_count* SharedCount_Initialize(boost.detail.shared_count* a, boost.detail.shared_count* r)
    {
        *(int*)a = *(int*)r;
        if (*(int*)a != 0)
        {
            Interlocked.Increment(ref *(int*)(*(int*)a + 4));
        }
        return a;
    }

    internal static unsafe void SharedCount_Destroy(boost.detail.shared_count* a)
    {
        boost.detail.sp_counted_base* pi = *(boost.detail.sp_counted_base**)a;
        if (pi != null)
        {
            CountedRelease(pi);
        }
    }

    internal static unsafe void SharedCount_Swap(boost.detail.shared_count* a, boost.detail.shared_count* r)
    {
        int tmp = *(int*)r;
        *(int*)r = *(int*)a;
        *(int*)a = tmp;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SharedCount_Unique(boost.detail.shared_count* a)
    {
        int pi = *(int*)a;
        return (pi != 0 ? *(int*)(pi + 4) : 0) == 1;
    }

    internal static unsafe void CountedBase_Destroy(boost.detail.sp_counted_base* a)
    {
    }

    internal static unsafe void SwapRawInvocationStates(boost.signals2.detail.VoidSignalImplAlt.invocation_state** a, boost.signals2.detail.VoidSignalImplAlt.invocation_state** b)
    {
        boost.signals2.detail.VoidSignalImplAlt.invocation_state* tmp = *a;
        *a = *b;
        *b = tmp;
    }

    internal static unsafe void RecorderScopeGuard_Dismiss(boost.multi_index.detail.scope_guard_impl_base* a)
    {
        ScopeGuard_Dismiss(a);
    }

    // ---- tracked-object variants: which at 0, value at 4 (a negative which holds a heap
    // backup whose pointer is at 4). Alternative 0 is weak_ptr / shared_ptr<void> (pointer, count);
    // alternative 1 the foreign pointer, one impl pointer whose vftable is 0 destructor and then
    // lock, expired, clone (weak) or clone (shared). ----

    static unsafe void* VariantContent(void* v)
    {
        return *(int*)v < 0 ? *(void**)((nint)v + 4) : (void*)((nint)v + 4);
    }

    static unsafe int VariantWhich(void* v)
    {
        return *(int*)v < 0 ? ~*(int*)v : *(int*)v;
    }

    /// <summary>
    /// ~variant&lt;weak_ptr&lt;void&gt;, foreign_void_weak_ptr&gt;.
    /// </summary>
    internal static unsafe void DestroyTrackedVariant(boost.VoidWeakPtrVariantAlt* _Ptr)
    {
        void* content = VariantContent(_Ptr);
        if (content == null)
        {
            return;
        }
        if (VariantWhich(_Ptr) == 0)
        {
            WeakPtr_Destroy((boost.detail.variant.jw*)content);
        }
        else if (*(void**)content != null)
        {
            VirtualDelete(*(void**)content);
        }
        if (*(int*)_Ptr < 0)
        {
            delete(content);
        }
    }

    /// <summary>
    /// Copy-constructs the weak variant at _Ptr from _Val; a backed-up value is copied into the
    /// direct storage.
    /// </summary>
    internal static unsafe void CopyConstructTrackedVariant(boost.VoidWeakPtrVariantAlt* _Ptr, boost.VoidWeakPtrVariantAlt* _Val)
    {
        void* content = VariantContent(_Val);
        if (VariantWhich(_Val) == 0)
        {
            *(int*)((nint)_Ptr + 4) = *(int*)content;
            *(int*)((nint)_Ptr + 8) = *(int*)((nint)content + 4);
            if (*(int*)((nint)_Ptr + 8) != 0)
            {
                Interlocked.Increment(ref *(int*)(*(int*)((nint)_Ptr + 8) + 8));
            }
        }
        else
        {
            void* impl = *(void**)content;
            *(void**)((nint)_Ptr + 4) = ((delegate*<void*, void*>)VirtualSlot(impl, 3))(impl);
        }
        *(int*)_Ptr = VariantWhich(_Val);
    }

    static unsafe void SharedVariantDestroy(void* v)
    {
        void* content = VariantContent(v);
        if (content == null)
        {
            return;
        }
        if (VariantWhich(v) == 0)
        {
            SharedCount_Destroy((boost.detail.shared_count*)((nint)content + 4));
        }
        else if (*(void**)content != null)
        {
            VirtualDelete(*(void**)content);
        }
        if (*(int*)v < 0)
        {
            delete(content);
        }
    }

    // ---- vector of weak variants (std.TrackedObjectVector) ----

    internal static unsafe boost.VoidWeakPtrVariantAlt* TrackedObjectAllocator_Allocate(std.TrackedObjectAllocator* a, uint _Count)
    {
        return (boost.VoidWeakPtrVariantAlt*)AllocateCount(_Count, 12);
    }

    internal static unsafe void TrackedObjectAllocator_Deallocate(std.TrackedObjectAllocator* a, boost.VoidWeakPtrVariantAlt* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe void DestroyTrackedObjectsRange(boost.VoidWeakPtrVariantAlt* _First, boost.VoidWeakPtrVariantAlt* _Last, std.TrackedObjectAllocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        DestroyTrackedObjectsRange(_First, _Last, _Al, tag);
    }

    /// <summary>
    /// unchecked_uninitialized_copy: copy-constructs [first, last) at _Dest; if one copy throws,
    /// the ones already made are destroyed.
    /// </summary>
    internal static unsafe boost.VoidWeakPtrVariantAlt* UninitializedCopyTrackedObjects(std.TrackedObjectIterator _First, std.TrackedObjectIterator _Last, boost.VoidWeakPtrVariantAlt* _Dest, std.TrackedObjectAllocator* _Al)
    {
        boost.VoidWeakPtrVariantAlt* first = TrackedObjectsIterator_Unchecked(&_First);
        boost.VoidWeakPtrVariantAlt* last = TrackedObjectsIterator_Unchecked(&_Last);
        boost.VoidWeakPtrVariantAlt* next = _Dest;
        try
        {
            for (; first != last; _Dest = (boost.VoidWeakPtrVariantAlt*)((nint)_Dest + 12), first = (boost.VoidWeakPtrVariantAlt*)((nint)first + 12))
            {
                TrackedObjectAllocator_Construct(_Al, _Dest, first);
            }
        }
        catch
        {
            for (; next != _Dest; next = (boost.VoidWeakPtrVariantAlt*)((nint)next + 12))
            {
                TrackedObjectAllocator_Destroy(_Al, next);
            }
            throw;
        }
        return _Dest;
    }

    // ---- deque<wstring> (std.WideStringDeque): aux 0, _Almap 8, _Alval 12, map 16, map size 20, first
    // offset 24, size 28; 28-byte elements, one per block ----

    internal static unsafe std.WideStringDeque* StringDeque_CopyConstruct(std.WideStringDeque* a, std.WideStringDeque* _Right)
    {
        int* aux = (int*)@new(4);
        *aux = (int)a;
        *(int**)a = aux;
        *(int*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        *(int*)((nint)a + 24) = 0;
        *(int*)((nint)a + 28) = 0;
        try
        {
            // insert(begin(), _Right.begin(), _Right.end()) into an empty deque appends each
            // element in order.
            uint off = *(uint*)((nint)_Right + 24);
            uint end = off + *(uint*)((nint)_Right + 28);
            for (uint position = off; position != end; position++)
            {
                uint block = position;
                if (*(uint*)((nint)_Right + 20) <= block)
                {
                    block -= *(uint*)((nint)_Right + 20);
                }
                DequePushBack(a, (*(std.RecorderWideString***)((nint)_Right + 16))[block]);
            }
        }
        catch
        {
            DequeTidy(a);
            throw;
        }
        return a;
    }

    static unsafe void DequePushBack(std.WideStringDeque* a, std.RecorderWideString* _Val)
    {
        if (*(uint*)((nint)a + 20) <= *(uint*)((nint)a + 28) + 1)
        {
            DequeGrowmap(a, 1);
        }
        uint block = *(uint*)((nint)a + 24) + *(uint*)((nint)a + 28);
        if (*(uint*)((nint)a + 20) <= block)
        {
            block -= *(uint*)((nint)a + 20);
        }
        std.RecorderWideString** map = *(std.RecorderWideString***)((nint)a + 16);
        if (map[block] == null)
        {
            map[block] = (std.RecorderWideString*)AllocateCount(1, 28);
        }
        RecorderWideString_Construct(map[block], _Val);
        *(uint*)((nint)a + 28) += 1;
    }

    /// <summary>
    /// _Growmap: a bigger map (at least 8 more slots, or half again), the blocks from the first
    /// offset on moved to the same index and the wrapped ones after them.
    /// </summary>
    static unsafe void DequeGrowmap(std.WideStringDeque* a, uint _Count)
    {
        uint maxsize = StringDeque_MaxSize(a);
        uint mapsize = *(uint*)((nint)a + 20);
        if (maxsize - mapsize < _Count)
        {
            throw new InvalidOperationException("deque<T> too long");
        }
        uint inc = mapsize / 2;
        if (inc < 8)
        {
            inc = 8;
        }
        if (_Count < inc && mapsize <= maxsize - inc)
        {
            _Count = inc;
        }
        uint myboff = *(uint*)((nint)a + 24);
        std.yp* almap = (std.yp*)((nint)a + 8);
        std.RecorderWideString** map = *(std.RecorderWideString***)((nint)a + 16);
        std.RecorderWideString** newmap = (std.RecorderWideString**)AllocateCount(mapsize + _Count, 4);
        std.RecorderWideString** myptr = newmap + myboff;
        std.RecorderWideString* zero = null;

        myptr = CopyMapPointers(map + myboff, map + mapsize, myptr, almap);
        if (myboff <= _Count)
        {
            myptr = CopyMapPointers(map, map + myboff, myptr, almap);
            FillMapPointers(myptr, _Count - myboff, &zero, almap);
            FillMapPointers(newmap, myboff, &zero, almap);
        }
        else
        {
            CopyMapPointers(map, map + _Count, myptr, almap);
            myptr = CopyMapPointers(map + _Count, map + myboff, newmap, almap);
            FillMapPointers(myptr, _Count, &zero, almap);
        }

        DestroyMapPointers(map + myboff, map + mapsize, almap);
        if (map != null)
        {
            StringDequeMapAllocator_Deallocate(almap, map, mapsize);
        }
        *(std.RecorderWideString***)((nint)a + 16) = newmap;
        *(uint*)((nint)a + 20) = mapsize + _Count;
    }

    /// <summary>
    /// _Tidy: destroys the elements from the back, then frees the blocks and the map.
    /// </summary>
    static unsafe void DequeTidy(std.WideStringDeque* a)
    {
        while (*(uint*)((nint)a + 28) != 0)
        {
            uint block = *(uint*)((nint)a + 24) + *(uint*)((nint)a + 28) - 1;
            if (*(uint*)((nint)a + 20) <= block)
            {
                block -= *(uint*)((nint)a + 20);
            }
            RecorderWideString_Destroy((*(std.RecorderWideString***)((nint)a + 16))[block]);
            if ((*(uint*)((nint)a + 28) -= 1) == 0)
            {
                *(uint*)((nint)a + 24) = 0;
            }
        }
        std.RecorderWideString** map = *(std.RecorderWideString***)((nint)a + 16);
        for (uint count = *(uint*)((nint)a + 20); 0 < count;)
        {
            count--;
            if (map[count] != null)
            {
                delete(map[count]);
            }
        }
        if (map != null)
        {
            StringDequeMapAllocator_Deallocate((std.yp*)((nint)a + 8), map, *(uint*)((nint)a + 20));
        }
        *(uint*)((nint)a + 20) = 0;
        *(int*)((nint)a + 16) = 0;
    }

    // ---- std::list of connection bodies: head node at 20; a node is next 0, prev 4, value 8 ----

    internal static unsafe int* ConnectionListNode_Next(int _Pnode)
    {
        return (int*)_Pnode;
    }

    internal static unsafe std.ConnectionBodyListAlt.Iterator* ConnectionListIterator_Construct(std.ConnectionBodyListAlt.Iterator* a, int _Pnode, std.ConnectionBodyListAlt* _Plist)
    {
        ListIteratorBaseConstruct((std.ConnectionBodyListAltIteratorBase*)a);
        *(int*)((nint)a + 4) = _Pnode;
        IteratorBaseAux_SetContainer((std._Iterator_base_aux*)a, (std._Container_base_aux*)_Plist);
        return a;
    }

    /// <summary>
    /// operator*: an iterator with no list, or at the head node, goes to the invalid-parameter
    /// handler.
    /// </summary>
    internal static unsafe boost.ConnectionBodyAltPtr* ConnectionListIterator_Dereference(std.ConnectionBodyListAlt.ConstIterator* a)
    {
        if (!IteratorBaseAux_HasContainer((std._Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)a + 4) == *(int*)((nint)IteratorBaseAux_GetContainer((std._Iterator_base_aux*)a) + 20))
        {
            _invalid_parameter_noinfo();
        }
        return (boost.ConnectionBodyAltPtr*)(*(int*)((nint)a + 4) + 8);
    }

    internal static unsafe std.ConnectionBodyListAlt.ConstIterator* ConnectionListIterator_Increment(std.ConnectionBodyListAlt.ConstIterator* a)
    {
        if (!IteratorBaseAux_HasContainer((std._Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)a + 4) == *(int*)((nint)IteratorBaseAux_GetContainer((std._Iterator_base_aux*)a) + 20))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)a + 4) = *ConnectionListNode_Next(*(int*)((nint)a + 4));
        return a;
    }

    // ---- signals2 ----

    internal static unsafe boost.optional_detail.RecorderOptionalVoidResultBase* OptionalSlotResultBase_Construct(boost.optional_detail.RecorderOptionalVoidResultBase* a)
    {
        *(bool*)a = false;
        return a;
    }

    internal static unsafe void OptionalSlotResultBase_Destroy(boost.optional_detail.RecorderOptionalVoidResultBase* a)
    {
        if (*(byte*)a != 0)
        {
            *(bool*)a = false;
        }
    }

    /// <summary>
    /// ~optional&lt;int&gt; (the group key's second half).
    /// </summary>
    internal static unsafe void OptionalInt_Destroy(boost.OptionalSlotGroupAlt* a)
    {
        if (*(byte*)a != 0)
        {
            *(bool*)a = false;
        }
    }

    /// <summary>
    /// auto_buffer::destroy_back_n: destroys the last n tracked pointers, last first.
    /// </summary>
    internal static unsafe void TrackedBuffer_DestroyBackN(boost.signals2.detail.LockedObjectsBuffer* a, uint n, boost.FalseTypeAlt* x)
    {
        byte* buffer = (byte*)(*(int*)((nint)a + 124) + (*(int*)((nint)a + 128) - 1) * 12);
        byte* new_end = buffer - n * 12;
        for (; buffer > new_end; buffer -= 12)
        {
            SharedVariantDestroy(buffer);
        }
    }

    /// <summary>
    /// auto_buffer::deallocate, the viewer's AutoBuffer_Deallocate.
    /// </summary>
    internal static unsafe void TrackedBuffer_Deallocate(boost.signals2.detail.LockedObjectsBuffer* a, int @where, uint capacity_arg)
    {
        AutoBuffer_Deallocate((boost.signals2.detail.uf*)a, (boost.VoidSharedPtrVariant*)@where, capacity_arg);
    }

    // Connection body: vftable 0 (0 destructor, 1 connected, 2 lock, 3 unlock), connected flag 4,
    // blocker weak pointer 8, slot 16: its tracked objects (a vector, first at 16, last at 20)
    // and at 40 its boost::function<void()> (vtable pointer, then the functor buffer).

    static unsafe void ConnectionBodyLock(boost.signals2.detail.ConnectionBodyAlt* body)
    {
        ((delegate*<void*, void>)VirtualSlot(body, 2))(body);
    }

    static unsafe void ConnectionBodyUnlock(boost.signals2.detail.ConnectionBodyAlt* body)
    {
        ((delegate*<void*, void>)VirtualSlot(body, 3))(body);
    }

    /// <summary>
    /// Copies the signal's invocation state pointer under the signal's mutex (at 16). The copy
    /// shares the connection list: Signal_Connect links new bodies into that same list, so a slot
    /// connected during a walk may be reached by it.
    /// </summary>
    internal static unsafe void InvocationStateCopy(void* sig, boost.InvocationStatePtr* state)
    {
        LockMutex((boost.signals2.mutex*)((nint)sig + 16));
        try
        {
            InvocationStatePtrConstruct(state, (boost.InvocationStatePtr*)sig);
        }
        finally
        {
            UnlockMutex((boost.signals2.mutex*)((nint)sig + 16));
        }
    }

    /// <summary>
    /// signal_impl&lt;void ()&gt;::operator(): the recorder's signal has the viewer's layout.
    /// </summary>
    internal static unsafe void SignalImpl_Invoke(boost.signals2.detail.VoidSignalImplAlt* sig) => VoidSignal_Call((int)sig);

    /// <summary>
    /// signal_impl::disconnect_all_slots: marks every body of the current list disconnected,
    /// each under its own lock.
    /// </summary>
    internal static unsafe void SignalImpl_DisconnectAllSlots(boost.signals2.detail.VoidSignalImplAlt* sig)
    {
        boost.InvocationStatePtr local_state;
        InvocationStateCopy(sig, &local_state);
        try
        {
            boost.signals2.detail.ConnectionListAlt* bodies = GetConnectionBodies(GetInvocationState(&local_state));
            std.ConnectionBodyListAlt.Iterator it;
            std.ConnectionBodyListAlt.Iterator end;
            ListIteratorConstruct(&it);
            for (ConnectionListBegin(bodies, &it); IteratorsNotEqual((std.ConnectionBodyListAlt.ConstIterator*)&it, (std.ConnectionBodyListAlt.ConstIterator*)ConnectionListEnd(bodies, &end)); IncrementIterator(&it))
            {
                boost.signals2.detail.ConnectionBodyAlt* body = GetConnectionBody(DereferenceIterator(&it));
                ConnectionBodyLock(body);
                try
                {
                    ConnectionBody_Disconnect((boost.signals2.detail.connection_body_base*)body);
                }
                finally
                {
                    ConnectionBodyUnlock(body);
                }
            }
        }
        finally
        {
            ReleaseInvocationStatePtr(&local_state);
        }
    }

    /// <summary>
    /// ~signal0: disconnects all slots, then releases the implementation pointer at 8.
    /// </summary>
    internal static unsafe void Signal_Destroy(boost.signals2.VoidSignal* a)
    {
        Signal_DisconnectAllSlots(a);
        ReleaseSignalImplPtr((boost.SignalImplPtr*)((nint)a + 8));
    }
}
