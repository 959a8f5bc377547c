using System;
using System.Data.SqlServerCe;
using System.Runtime.InteropServices;
using System.Threading;

// The recorder was built with VC9 SP1 (release, _SECURE_SCL): every container starts with its
// _Myownedaux pointer, an _Aux_cont that points back at the container, and checked iterators keep
// that aux pointer at offset 0. A wide string (std.cj) is 28 bytes: allocator at 0, the 8-char
// buffer or heap pointer at 4, size at 20, capacity at 24.
// Virtual calls go through the object's vftable at offset 0, a table of 32-bit function pointers
// in declaration order; a virtual destructor's slot is the deleting destructor (this, flags).
internal partial class Module1
{
    // ---- std::_Iterator_base_aux (VC9 SP1) ----

    internal static unsafe std._Iterator_base_aux* bzl(std._Iterator_base_aux* a)
    {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// _Set_container: the iterator keeps the container's aux object, not the container itself.
    /// </summary>
    internal static unsafe void bzm(std._Iterator_base_aux* a, std._Container_base_aux* _Pcont)
    {
        *(int*)a = *(int*)_Pcont;
    }

    internal static unsafe std._Container_base_aux* bzn(std._Iterator_base_aux* a)
    {
        int aux = *(int*)a;
        return aux != 0 ? *(std._Container_base_aux**)aux : (std._Container_base_aux*)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bzo(std._Iterator_base_aux* a, std._Iterator_base_aux* _Other)
    {
        return *(int*)a == *(int*)_Other;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bzp(std._Iterator_base_aux* a)
    {
        return *(int*)a != 0;
    }

    /// <summary>
    /// ~_Container_base_aux_alloc_real: frees the aux object the constructor allocated. The same
    /// for every container below.
    /// </summary>
    internal static unsafe void erh(std.vq* a)
    {
        delete(*(void**)a);
    }

    internal static unsafe void dmz(std.oq* a)
    {
        delete(*(void**)a);
    }

    internal static unsafe void doj(std.qj* a)
    {
        delete(*(void**)a);
    }

    internal static unsafe void dom(std.qk* a)
    {
        delete(*(void**)a);
    }

    // ---- locale ----

    /// <summary>
    /// ~_Fac_node: drops the node's reference to its facet and deletes the facet when that was the
    /// last one.
    /// </summary>
    internal static unsafe void dgo(std._Fac_node* a)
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
        ffs(0);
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
            ffr(0);
        }
    }

    /// <summary>
    /// locale::operator= (ezg assigns through it): the old implementation loses its reference,
    /// and the shared one gains one.
    /// </summary>
    internal static unsafe std.locale* fei(std.locale* a, std.locale* _Right)
    {
        if (*(int*)a != *(int*)_Right)
        {
            ReleaseLocaleImp(*(void**)a);
            *(int*)a = *(int*)_Right;
            LocaleFacetRelease(*(std.locale.facet**)a);
        }
        return a;
    }

    /// <summary>
    /// ~exception (MSVC): vftable at 0, message at 4, and at 8 whether the message is owned.
    /// </summary>
    internal static unsafe void ffv(std.exception* a)
    {
        if (*(int*)((nint)a + 8) != 0)
        {
            delete(*(void**)((nint)a + 4));
        }
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
    }

    // ---- wide strings (std.cj) ----

    static unsafe char* CjPtr(std.cj* s)
    {
        return 8 <= *(uint*)((nint)s + 24) ? *(char**)((nint)s + 4) : (char*)((nint)s + 4);
    }

    static unsafe void CjEos(std.cj* s, uint newsize)
    {
        *(uint*)((nint)s + 20) = newsize;
        CjPtr(s)[newsize] = '\0';
    }

    /// <summary>
    /// _Tidy: with built set, frees a heap buffer, keeping its first newsize chars in the inline
    /// buffer.
    /// </summary>
    static unsafe void CjTidy(std.cj* s, bool built, uint newsize)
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
        CjEos(s, newsize);
    }

    /// <summary>
    /// _Copy: reallocates for newsize chars, rounded up to the allocation mask or grown by half,
    /// keeping the first oldlen chars.
    /// </summary>
    static unsafe void CjCopy(std.cj* s, uint newsize, uint oldlen)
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
            memmove(ptr, CjPtr(s), oldlen * 2);
        }
        CjTidy(s, true, 0);
        *(char**)((nint)s + 4) = ptr;
        *(uint*)((nint)s + 24) = newres;
        CjEos(s, oldlen);
    }

    /// <summary>
    /// _Grow: makes room for newsize chars; true when there is something to copy.
    /// </summary>
    static unsafe bool CjGrow(std.cj* s, uint newsize)
    {
        if (0x7FFFFFFE < newsize)
        {
            throw new InvalidOperationException("string too long");
        }
        if (*(uint*)((nint)s + 24) < newsize)
        {
            CjCopy(s, newsize, *(uint*)((nint)s + 20));
        }
        else if (newsize == 0)
        {
            CjEos(s, 0);
        }
        return 0 < newsize;
    }

    static unsafe void CjAssign(std.cj* s, std.cj* _Right)
    {
        uint num = *(uint*)((nint)_Right + 20);
        if (CjGrow(s, num))
        {
            memmove(CjPtr(s), CjPtr(_Right), num * 2);
            CjEos(s, num);
        }
    }

    static unsafe std.cj* CjConstruct(std.cj* s, std.cj* _Right)
    {
        CjTidy(s, false, 0);
        CjAssign(s, _Right);
        return s;
    }

    static unsafe void CjDestroy(std.cj* s)
    {
        CjTidy(s, true, 0);
    }

    /// <summary>
    /// basic_string::operator=; assigning a string to itself leaves it as it is.
    /// </summary>
    internal static unsafe std.cj* feu(std.cj* a, std.cj* _Right)
    {
        if (a != _Right)
        {
            CjAssign(a, _Right);
        }
        return a;
    }

    // ---- the recorder's information records and their optionals ----
    // ProjectInfo: two wide strings at 0 and 28. DocumentInfo: a wide string at 0 and an
    // optional ProjectInfo at 28. SolutionInfo, WindowInfo and EnvironmentInfo: one wide string
    // each (the full name, the caption, the environment name).

    static unsafe void ProjectInfoConstruct(ProjectInfo* a, ProjectInfo* _Right)
    {
        CjConstruct((std.cj*)a, (std.cj*)_Right);
        CjConstruct((std.cj*)((nint)a + 28), (std.cj*)((nint)_Right + 28));
    }

    static unsafe void DocumentInfoConstruct(DocumentInfo* a, DocumentInfo* _Right)
    {
        CjConstruct((std.cj*)a, (std.cj*)_Right);
        ProjectOptionalConstruct((boost.nl*)((nint)a + 28), (boost.nl*)((nint)_Right + 28));
    }

    internal static unsafe void dhb(ProjectInfo* a)
    {
        CjDestroy((std.cj*)((nint)a + 28));
        CjDestroy((std.cj*)a);
    }

    internal static unsafe void dgz(DocumentInfo* a)
    {
        ProjectOptionalDestroy((boost.nl*)((nint)a + 28));
        CjDestroy((std.cj*)a);
    }

    internal static unsafe void dhf(SolutionInfo* a)
    {
        CjDestroy((std.cj*)a);
    }

    internal static unsafe void dgx(WindowInfo* a)
    {
        CjDestroy((std.cj*)a);
    }

    internal static unsafe void dhi(EnvironmentInfo* a)
    {
        CjDestroy((std.cj*)a);
    }

    /// <summary>
    /// optional_base::construct: copy-constructs the value in the storage at offset 4, then sets
    /// the flag.
    /// </summary>
    internal static unsafe void diq(boost.optional_detail.np* a, ProjectInfo* val)
    {
        ProjectInfoConstruct((ProjectInfo*)ProjectStorageAddress((boost.optional_detail.nu*)((nint)a + 4)), val);
        *(bool*)a = true;
    }

    internal static unsafe void diu(boost.optional_detail.nq* a, DocumentInfo* val)
    {
        DocumentInfoConstruct((DocumentInfo*)DocumentStorageAddress((boost.optional_detail.nv*)((nint)a + 4)), val);
        *(bool*)a = true;
    }

    internal static unsafe void dix(boost.optional_detail.nr* a, SolutionInfo* val)
    {
        CjConstruct((std.cj*)SolutionStorageAddress((boost.optional_detail.nw*)((nint)a + 4)), (std.cj*)val);
        *(bool*)a = true;
    }

    internal static unsafe void diz(boost.optional_detail.ns* a, WindowInfo* val)
    {
        CjConstruct((std.cj*)WindowStorageAddress((boost.optional_detail.nx*)((nint)a + 4)), (std.cj*)val);
        *(bool*)a = true;
    }

    internal static unsafe void djb(boost.optional_detail.nt* a, EnvironmentInfo* val)
    {
        CjConstruct((std.cj*)EnvironmentStorageAddress((boost.optional_detail.ny*)((nint)a + 4)), (std.cj*)val);
        *(bool*)a = true;
    }

    internal static unsafe ProjectInfo* fib(boost.optional_detail.np* a)
    {
        return ProjectGetImpl(a);
    }

    internal static unsafe DocumentInfo* fik(boost.optional_detail.nq* a)
    {
        return DocumentGetImpl(a);
    }

    internal static unsafe WindowInfo* fip(boost.optional_detail.ns* a)
    {
        boost.mpl.bc tag = default(boost.mpl.bc);
        return fiq(a, WindowGetObject(a), tag);
    }

    /// <summary>
    /// get_impl: for a value (not reference) type the cast is the storage address itself.
    /// </summary>
    internal static unsafe SolutionInfo* ehc(boost.optional_detail.nr* a)
    {
        return SolutionGetObject(a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ehg(boost.optional_detail.ue* a)
    {
        return *(byte*)a != 0;
    }

    internal static unsafe void ehh(boost.optional_detail.ue* a, uint* val)
    {
        *(uint*)((nint)a + 4) = *val;
        *(bool*)a = true;
    }

    /// <summary>
    /// optional_base&lt;unsigned&gt;::assign: both full copies the value, only the target full
    /// empties it, only the source full constructs it.
    /// </summary>
    static unsafe void OptionalUIntAssign(boost.optional_detail.ue* a, boost.optional_detail.ue* rhs)
    {
        if (ehg(a))
        {
            if (ehg(rhs))
            {
                *(uint*)((nint)a + 4) = *(uint*)((nint)rhs + 4);
            }
            else
            {
                *(bool*)a = false;
            }
        }
        else if (ehg(rhs))
        {
            ehh(a, (uint*)((nint)rhs + 4));
        }
    }

    /// <summary>
    /// UserActivityIDs::operator=: five optional ids of 8 bytes each, assigned member by member.
    /// </summary>
    internal static unsafe UserActivityIDs* far(UserActivityIDs* a, UserActivityIDs* _Right)
    {
        for (int offset = 0; offset < 40; offset += 8)
        {
            OptionalUIntAssign((boost.optional_detail.ue*)((nint)a + offset), (boost.optional_detail.ue*)((nint)_Right + offset));
        }
        return a;
    }

    /// <summary>
    /// _Destroy_range for UserActivityIDs: destroying each optional id clears its flag.
    /// </summary>
    internal static unsafe void eyv(UserActivityIDs* _First, UserActivityIDs* _Last, std.yi* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First = (UserActivityIDs*)((nint)_First + 40))
        {
            for (int offset = 0; offset < 40; offset += 8)
            {
                *(bool*)((nint)_First + offset) = false;
            }
        }
    }

    internal static unsafe UserActivityIDs* exf(std.yi* a, uint _Count)
    {
        return (UserActivityIDs*)AllocateCount(_Count, 40);
    }

    internal static void exc()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static void erk()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    // ---- managed handles ----

    internal static unsafe SqlCeConnection ego(boost.signals2.detail.uf* a)
    {
        System.IntPtr handlePtr = new System.IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)handlePtr;
        return (SqlCeConnection)handle.Target;
    }

    internal static unsafe SqlCeCommand egr(boost.ug* a)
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

    internal static unsafe boost.detail.shared_count* dzu(boost.detail.shared_count* a)
    {
        return fpi(a);
    }

    internal static unsafe boost.detail.shared_count* dzu(boost.detail.shared_count* a, boost.detail.shared_count* r)
    {
        *(int*)a = *(int*)r;
        if (*(int*)a != 0)
        {
            Interlocked.Increment(ref *(int*)(*(int*)a + 4));
        }
        return a;
    }

    internal static unsafe void eet(boost.detail.shared_count* a)
    {
        boost.detail.sp_counted_base* pi = *(boost.detail.sp_counted_base**)a;
        if (pi != null)
        {
            CountedRelease(pi);
        }
    }

    internal static unsafe void edz(boost.detail.shared_count* a, boost.detail.shared_count* r)
    {
        int tmp = *(int*)r;
        *(int*)r = *(int*)a;
        *(int*)a = tmp;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eeh(boost.detail.shared_count* a)
    {
        int pi = *(int*)a;
        return (pi != 0 ? *(int*)(pi + 4) : 0) == 1;
    }

    internal static unsafe void eep(boost.detail.sp_counted_base* a)
    {
    }

    internal static unsafe void dto(boost.signals2.detail.pg.invocation_state** a, boost.signals2.detail.pg.invocation_state** b)
    {
        boost.signals2.detail.pg.invocation_state* tmp = *a;
        *a = *b;
        *b = tmp;
    }

    internal static unsafe void dyt(boost.multi_index.detail.scope_guard_impl_base* a)
    {
        hhk(a);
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
    internal static unsafe void dyk(boost.ng* _Ptr)
    {
        void* content = VariantContent(_Ptr);
        if (content == null)
        {
            return;
        }
        if (VariantWhich(_Ptr) == 0)
        {
            fvt((boost.detail.variant.jw*)content);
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
    internal static unsafe void dyl(boost.ng* _Ptr, boost.ng* _Val)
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
            eet((boost.detail.shared_count*)((nint)content + 4));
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

    // ---- vector of weak variants (std.vl) ----

    internal static unsafe boost.ng* dys(std.qt* a, uint _Count)
    {
        return (boost.ng*)AllocateCount(_Count, 12);
    }

    internal static unsafe void edu(std.qt* a, boost.ng* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe void ers(boost.ng* _First, boost.ng* _Last, std.qt* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        ers(_First, _Last, _Al, tag);
    }

    /// <summary>
    /// unchecked_uninitialized_copy: copy-constructs [first, last) at _Dest; if one copy throws,
    /// the ones already made are destroyed.
    /// </summary>
    internal static unsafe boost.ng* esz(std.ne _First, std.ne _Last, boost.ng* _Dest, std.qt* _Al)
    {
        boost.ng* first = eti(&_First);
        boost.ng* last = eti(&_Last);
        boost.ng* next = _Dest;
        try
        {
            for (; first != last; _Dest = (boost.ng*)((nint)_Dest + 12), first = (boost.ng*)((nint)first + 12))
            {
                eta(_Al, _Dest, first);
            }
        }
        catch
        {
            for (; next != _Dest; next = (boost.ng*)((nint)next + 12))
            {
                etb(_Al, next);
            }
            throw;
        }
        return _Dest;
    }

    // ---- deque<wstring> (std.ye): aux 0, _Almap 8, _Alval 12, map 16, map size 20, first
    // offset 24, size 28; 28-byte elements, one per block ----

    internal static unsafe std.ye* ezh(std.ye* a, std.ye* _Right)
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
                DequePushBack(a, (*(std.cj***)((nint)_Right + 16))[block]);
            }
        }
        catch
        {
            DequeTidy(a);
            throw;
        }
        return a;
    }

    static unsafe void DequePushBack(std.ye* a, std.cj* _Val)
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
        std.cj** map = *(std.cj***)((nint)a + 16);
        if (map[block] == null)
        {
            map[block] = (std.cj*)AllocateCount(1, 28);
        }
        CjConstruct(map[block], _Val);
        *(uint*)((nint)a + 28) += 1;
    }

    /// <summary>
    /// _Growmap: a bigger map (at least 8 more slots, or half again), the blocks from the first
    /// offset on moved to the same index and the wrapped ones after them.
    /// </summary>
    static unsafe void DequeGrowmap(std.ye* a, uint _Count)
    {
        uint maxsize = exr(a);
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
        std.cj** map = *(std.cj***)((nint)a + 16);
        std.cj** newmap = (std.cj**)AllocateCount(mapsize + _Count, 4);
        std.cj** myptr = newmap + myboff;
        std.cj* zero = null;

        myptr = ezb(map + myboff, map + mapsize, myptr, almap);
        if (myboff <= _Count)
        {
            myptr = ezb(map, map + myboff, myptr, almap);
            ezc(myptr, _Count - myboff, &zero, almap);
            ezc(newmap, myboff, &zero, almap);
        }
        else
        {
            ezb(map, map + _Count, myptr, almap);
            myptr = ezb(map + _Count, map + myboff, newmap, almap);
            ezc(myptr, _Count, &zero, almap);
        }

        ezd(map + myboff, map + mapsize, almap);
        if (map != null)
        {
            ewx(almap, map, mapsize);
        }
        *(std.cj***)((nint)a + 16) = newmap;
        *(uint*)((nint)a + 20) = mapsize + _Count;
    }

    /// <summary>
    /// _Tidy: destroys the elements from the back, then frees the blocks and the map.
    /// </summary>
    static unsafe void DequeTidy(std.ye* a)
    {
        while (*(uint*)((nint)a + 28) != 0)
        {
            uint block = *(uint*)((nint)a + 24) + *(uint*)((nint)a + 28) - 1;
            if (*(uint*)((nint)a + 20) <= block)
            {
                block -= *(uint*)((nint)a + 20);
            }
            CjDestroy((*(std.cj***)((nint)a + 16))[block]);
            if ((*(uint*)((nint)a + 28) -= 1) == 0)
            {
                *(uint*)((nint)a + 24) = 0;
            }
        }
        std.cj** map = *(std.cj***)((nint)a + 16);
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
            ewx((std.yp*)((nint)a + 8), map, *(uint*)((nint)a + 20));
        }
        *(uint*)((nint)a + 20) = 0;
        *(int*)((nint)a + 16) = 0;
    }

    // ---- std::list of connection bodies: head node at 20; a node is next 0, prev 4, value 8 ----

    internal static unsafe int* dog(int _Pnode)
    {
        return (int*)_Pnode;
    }

    internal static unsafe std.oj.ol* dmb(std.oj.ol* a, int _Pnode, std.oj* _Plist)
    {
        ListIteratorBaseConstruct((std.pw*)a);
        *(int*)((nint)a + 4) = _Pnode;
        bzm((std._Iterator_base_aux*)a, (std._Container_base_aux*)_Plist);
        return a;
    }

    /// <summary>
    /// operator*: an iterator with no list, or at the head node, goes to the invalid-parameter
    /// handler.
    /// </summary>
    internal static unsafe boost.pp* doo(std.oj.ok* a)
    {
        if (!bzp((std._Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)a + 4) == *(int*)((nint)bzn((std._Iterator_base_aux*)a) + 20))
        {
            _invalid_parameter_noinfo();
        }
        return (boost.pp*)(*(int*)((nint)a + 4) + 8);
    }

    internal static unsafe std.oj.ok* dop(std.oj.ok* a)
    {
        if (!bzp((std._Iterator_base_aux*)a))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)a + 4) == *(int*)((nint)bzn((std._Iterator_base_aux*)a) + 20))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)a + 4) = *dog(*(int*)((nint)a + 4));
        return a;
    }

    // ---- signals2 ----

    internal static unsafe boost.optional_detail.pq* doq(boost.optional_detail.pq* a)
    {
        *(bool*)a = false;
        return a;
    }

    internal static unsafe void dor(boost.optional_detail.pq* a)
    {
        if (*(byte*)a != 0)
        {
            *(bool*)a = false;
        }
    }

    /// <summary>
    /// ~optional&lt;int&gt; (the group key's second half).
    /// </summary>
    internal static unsafe void dov(boost.ql* a)
    {
        if (*(byte*)a != 0)
        {
            *(bool*)a = false;
        }
    }

    /// <summary>
    /// auto_buffer::destroy_back_n: destroys the last n tracked pointers, last first.
    /// </summary>
    internal static unsafe void dob(boost.signals2.detail.pj* a, uint n, boost.gq* x)
    {
        byte* buffer = (byte*)(*(int*)((nint)a + 124) + (*(int*)((nint)a + 128) - 1) * 12);
        byte* new_end = buffer - n * 12;
        for (; buffer > new_end; buffer -= 12)
        {
            SharedVariantDestroy(buffer);
        }
    }

    /// <summary>
    /// auto_buffer::deallocate, the viewer's hca.
    /// </summary>
    internal static unsafe void doa(boost.signals2.detail.pj* a, int @where, uint capacity_arg)
    {
        hca((boost.signals2.detail.uf*)a, (boost.bh*)@where, capacity_arg);
    }

    // Connection body: vftable 0 (0 destructor, 1 connected, 2 lock, 3 unlock), connected flag 4,
    // blocker weak pointer 8, slot 16: its tracked objects (a vector, first at 16, last at 20)
    // and at 40 its boost::function<void()> (vtable pointer, then the functor buffer).

    static unsafe void ConnectionBodyLock(boost.signals2.detail.pt* body)
    {
        ((delegate*<void*, void>)VirtualSlot(body, 2))(body);
    }

    static unsafe void ConnectionBodyUnlock(boost.signals2.detail.pt* body)
    {
        ((delegate*<void*, void>)VirtualSlot(body, 3))(body);
    }

    /// <summary>
    /// Copies the signal's invocation state pointer under the signal's mutex (at 16). The copy
    /// shares the connection list: Signal_Connect links new bodies into that same list, so a slot
    /// connected during a walk may be reached by it.
    /// </summary>
    internal static unsafe void InvocationStateCopy(void* sig, boost.ph* state)
    {
        LockMutex((boost.signals2.mutex*)((nint)sig + 16));
        try
        {
            InvocationStatePtrConstruct(state, (boost.ph*)sig);
        }
        finally
        {
            UnlockMutex((boost.signals2.mutex*)((nint)sig + 16));
        }
    }

    /// <summary>
    /// signal_impl&lt;void ()&gt;::operator(): the recorder's signal has the viewer's layout.
    /// </summary>
    internal static unsafe void dlm(boost.signals2.detail.pg* sig) => hat((int)sig);

    /// <summary>
    /// signal_impl::disconnect_all_slots: marks every body of the current list disconnected,
    /// each under its own lock.
    /// </summary>
    internal static unsafe void dlt(boost.signals2.detail.pg* sig)
    {
        boost.ph local_state;
        InvocationStateCopy(sig, &local_state);
        try
        {
            boost.signals2.detail.pk* bodies = GetConnectionBodies(GetInvocationState(&local_state));
            std.oj.ol it;
            std.oj.ol end;
            ListIteratorConstruct(&it);
            for (ConnectionListBegin(bodies, &it); IteratorsNotEqual((std.oj.ok*)&it, (std.oj.ok*)ConnectionListEnd(bodies, &end)); IncrementIterator(&it))
            {
                boost.signals2.detail.pt* body = GetConnectionBody(DereferenceIterator(&it));
                ConnectionBodyLock(body);
                try
                {
                    hic((boost.signals2.detail.connection_body_base*)body);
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
    internal static unsafe void dkx(boost.signals2.pa* a)
    {
        CleanupSignal(a);
        ReleaseSignalImplPtr((boost.pe*)((nint)a + 8));
    }
}
