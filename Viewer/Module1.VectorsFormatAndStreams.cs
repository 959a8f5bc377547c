using System;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using aa;
using boost.io;
using boost.io.detail;
using boost.optional_detail;
using std;

internal partial class Module1
{
    // ---- vector<UserActivityIDs> (UserActivityIdsVector), deque<wstring> (DequeLayout),
    // vector<wstring> copies, and the managed handles of the storage code ----

    /// <summary>
    /// _Container_base0::_Swap_all: without debug iterators there is no iterator list to swap.
    /// </summary>
    internal static unsafe void ContainerBaseSwap(_Container_base0* a, _Container_base0* _Right)
    {
    }

    internal static unsafe SqlCeConnection ConnectionHandleRef_Get(ConnectionHandleRef* a)
    {
        IntPtr value = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)value;
        return (SqlCeConnection)handle.Target;
    }

    internal static unsafe SqlCeCommand CommandHandleRef_Get(CommandHandleRef* a)
    {
        IntPtr value = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)value;
        return (SqlCeCommand)handle.Target;
    }

    /// <summary>
    /// vector&lt;UserActivityIDs&gt;::_Tidy: the same vector as TidyActivityIdsList's.
    /// </summary>
    internal static unsafe void ActivityIdsVector_Tidy(UserActivityIdsVector* a) => TidyActivityIdsList((std.ActivityIdsVector*)a);

    /// <summary>
    /// UserActivityIDs copy constructor. Laid out like UserActivitySpan (see SessionStatus in
    /// SessionStatus_Assign) without the end time: a uint at 0, the time's handle at 4 (the copy gets a handle of
    /// its own to the same object) and the WorkItemIDs at 8.
    /// </summary>
    internal static unsafe UserActivityIDs* UserActivityIds_CopyConstruct(UserActivityIDs* a, UserActivityIDs* b)
    {
        *(int*)a = *(int*)b;
        TimeHandle_Construct((GCHandleCookie*)((nint)a + 4), TimeHandle_Get((GCHandleCookie*)((nint)b + 4)));
        for (int i = 8; i < 40; i += 8)
        {
            OptionalUint_Construct((optional_uint*)((nint)a + i), (optional_uint*)((nint)b + i));
        }
        return a;
    }

    /// <summary>
    /// iterator_range == (boost's iterator_range_detail::equal): ranges of the same length whose
    /// wide chars match. Begin at 0, end at 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WideIteratorRange_Equal(ComparableRef* l, ComparableRef* r)
    {
        char* first = *(char**)l;
        char* last = *(char**)((nint)l + 4);
        char* rightFirst = *(char**)r;
        if (last - first != *(char**)((nint)r + 4) - rightFirst)
        {
            return false;
        }
        return RangesEqual(first, last, rightFirst);
    }

    /// <summary>
    /// vector&lt;UserActivityIDs&gt;::_Reserve(_Count): makes room for _Count more elements. When
    /// the capacity is short, reserve moves the elements into a block grown by CalculateGrowth.
    /// </summary>
    internal static unsafe void ActivityIdsVector_Reserve(UserActivityIdsVector* a, uint _Count)
    {
        uint size = GetUsedElements(a);
        if (GetMaxElementCount(a) - _Count < size)
        {
            throw new InvalidOperationException("vector<T> too long");
        }
        if ((size += _Count) <= GetCapacityInElements(a))
        {
            return;
        }
        uint capacity = CalculateGrowth(a, size);
        UserActivityIDs* ptr = AllocateActivities((NativeSwapHelperF*)((nint)a + 12), capacity);
        try
        {
            UninitCopyActivities(a, (UserActivityIDs*)*(int*)a, (UserActivityIDs*)*(int*)((nint)a + 4), ptr);
        }
        catch
        {
            delete(ptr);
            throw;
        }
        uint used = GetUsedElements(a);
        // The old elements are destroyed and their block freed before the new one is taken on.
        ActivityIdsVector_Tidy(a);
        *(int*)((nint)a + 8) = (int)ptr + (int)(capacity * 40u);
        *(int*)((nint)a + 4) = (int)ptr + (int)(used * 40u);
        *(int*)a = (int)ptr;
    }

    /// <summary>
    /// _Copy_impl: assigns [_First, _Last) to _Dest front to back with UserActivityIDs'
    /// operator= (the uint, the time's target, the WorkItemIDs) and returns the end written.
    /// </summary>
    internal static unsafe UserActivityIDs* AssignActivityIdsRange(UserActivityIDs* _First, UserActivityIDs* _Last, UserActivityIDs* _Dest, _Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First = (UserActivityIDs*)((nint)_First + 40), _Dest = (UserActivityIDs*)((nint)_Dest + 40))
        {
            *(int*)_Dest = *(int*)_First;
            TimeHandle_Assign((GCHandleCookie*)((nint)_Dest + 4), (GCHandleCookie*)((nint)_First + 4));
            WorkItemIds_Assign((WorkItemIDs*)((nint)_Dest + 8), (WorkItemIDs*)((nint)_First + 8));
        }
        return _Dest;
    }

    /// <summary>
    /// _Allocate for 40-byte UserActivityIDs: bad_alloc when the byte count would not fit.
    /// </summary>
    internal static unsafe UserActivityIDs* AllocateUserActivityIds(uint _Count, int unused)
    {
        return (UserActivityIDs*)AllocateCount(_Count, 40);
    }

    /// <summary>
    /// _Allocate for the deque's map of 4-byte block pointers.
    /// </summary>
    internal static unsafe ElementRecord** AllocateWideStringDequeMap(uint _Count, int unused)
    {
        return (ElementRecord**)AllocateCount(_Count, 4);
    }

    /// <summary>
    /// deque&lt;wstring&gt;::operator=. The deque keeps its proxy at 0, the block map at 4, the map
    /// size at 8, the offset of its first element at 12 and its count at 16; a block holds one
    /// 28-byte string. The leading elements are assigned, then the surplus is popped from the back
    /// or the rest of _Right pushed there (popped again if a push throws).
    /// </summary>
    internal static unsafe void WideStringDeque_Assign(DequeLayout* a, DequeLayout* _Right)
    {
        if (a == _Right)
        {
            return;
        }
        uint rightSize = *(uint*)((nint)_Right + 16);
        if (rightSize == 0u)
        {
            // clear() is _Tidy: pop every element, free the blocks and the map.
            while (*(uint*)((nint)a + 16) != 0u)
            {
                PopBack(a);
            }
            ElementRecord** map = *(ElementRecord***)((nint)a + 4);
            uint mapsize = *(uint*)((nint)a + 8);
            for (uint i = mapsize; 0u < i;)
            {
                --i;
                if (map[i] != null)
                {
                    delete(map[i]);
                }
            }
            if (map != null)
            {
                DeallocatePointers((PointerAllocator*)((nint)a + 24), map, mapsize);
            }
            *(int*)((nint)a + 8) = 0;
            *(int*)((nint)a + 4) = 0;
            return;
        }
        uint size = *(uint*)((nint)a + 16);
        for (uint i = 0u; i < size && i < rightSize; i++)
        {
            WideString_Assign((WideString*)At(a, i), (WideString*)At(_Right, i), 0u, uint.MaxValue);
        }
        while (rightSize < *(uint*)((nint)a + 16))
        {
            PopBack(a);
        }
        try
        {
            for (uint i = size; i < rightSize; i++)
            {
                PushBack(a, At(_Right, i));
            }
        }
        catch
        {
            while (size < *(uint*)((nint)a + 16))
            {
                PopBack(a);
            }
            throw;
        }

        // Element i sits in block _Myoff + i, counted round the map.
        static ElementRecord* At(DequeLayout* d, uint i)
        {
            uint block = *(uint*)((nint)d + 12) + i;
            if (*(uint*)((nint)d + 8) <= block)
            {
                block -= *(uint*)((nint)d + 8);
            }
            return (*(ElementRecord***)((nint)d + 4))[block];
        }

        static void PopBack(DequeLayout* d)
        {
            uint count = *(uint*)((nint)d + 16);
            if (count != 0u)
            {
                DestroyWideString((WideString*)At(d, count - 1u));
                *(uint*)((nint)d + 16) = --count;
                if (count == 0u)
                {
                    *(int*)((nint)d + 12) = 0;
                }
            }
        }

        static void PushBack(DequeLayout* d, ElementRecord* val)
        {
            // With one string per block, each push needs a map slot beyond the count.
            if (*(uint*)((nint)d + 8) <= *(uint*)((nint)d + 16) + 1u)
            {
                Growmap(d, 1u);
            }
            uint block = *(uint*)((nint)d + 12) + *(uint*)((nint)d + 16);
            if (*(uint*)((nint)d + 8) <= block)
            {
                block -= *(uint*)((nint)d + 8);
            }
            ElementRecord** slot = *(ElementRecord***)((nint)d + 4) + block;
            if (*slot == null)
            {
                *slot = (ElementRecord*)@new(28u);
            }
            ConstructRecordSlot((DequeElementAllocator*)((nint)d + 20), *slot, val);
            *(uint*)((nint)d + 16) += 1u;
        }

        // _Growmap: a map at least 8 and half again larger; the blocks from the first element's
        // keep their index, the ones before it follow them or wrap to the front.
        static void Growmap(DequeLayout* d, uint _Count)
        {
            uint mapsize = *(uint*)((nint)d + 8);
            if (MaxDequeSize(d) - mapsize < _Count)
            {
                throw new InvalidOperationException("deque<T> too long");
            }
            uint inc = mapsize / 2u;
            if (inc < 8u)
            {
                inc = 8u;
            }
            if (_Count < inc && mapsize <= MaxDequeSize(d) - inc)
            {
                _Count = inc;
            }
            uint boff = *(uint*)((nint)d + 12);
            PointerAllocator* almap = (PointerAllocator*)((nint)d + 24);
            ElementRecord** map = *(ElementRecord***)((nint)d + 4);
            ElementRecord** newmap = AllocatePointers(almap, mapsize + _Count);
            ElementRecord** ptr = MoveBytes(map + boff, map + mapsize, newmap + boff, almap);
            if (boff <= _Count)
            {
                ptr = MoveBytes(map, map + boff, ptr, almap);
                for (uint i = 0u; i < _Count - boff; i++)
                {
                    ptr[i] = null;
                }
                for (uint i = 0u; i < boff; i++)
                {
                    newmap[i] = null;
                }
            }
            else
            {
                MoveBytes(map, map + _Count, ptr, almap);
                ptr = MoveBytes(map + _Count, map + boff, newmap, almap);
                for (uint i = 0u; i < _Count; i++)
                {
                    ptr[i] = null;
                }
            }
            DestroyPointerRange(map + boff, map + mapsize, almap);
            if (map != null)
            {
                DeallocatePointers(almap, map, mapsize);
            }
            *(ElementRecord***)((nint)d + 4) = newmap;
            *(uint*)((nint)d + 8) = mapsize + _Count;
        }
    }

    /// <summary>
    /// _Uninit_copy of vector&lt;wstring&gt; const_iterators (28-byte stride) into raw storage; on
    /// a throw the strings built so far are destroyed.
    /// </summary>
    internal static unsafe ElementRecord* UninitializedCopyWideStrings(ConstIteratorHandle _First, ConstIteratorHandle _Last, ElementRecord* _Dest, DequeElementAllocator* _Al, _Nonscalar_ptr_iterator_tag __unnamed004)
    {
        ElementRecord* first = *(ElementRecord**)&_First;
        ElementRecord* last = *(ElementRecord**)&_Last;
        ElementRecord* next = _Dest;
        try
        {
            for (; first != last; first = (ElementRecord*)((nint)first + 28), _Dest = (ElementRecord*)((nint)_Dest + 28))
            {
                ConstructRecordSlot(_Al, _Dest, first);
            }
        }
        catch
        {
            for (; next != _Dest; next = (ElementRecord*)((nint)next + 28))
            {
                DestroyWideString((WideString*)next);
            }
            throw;
        }
        return _Dest;
    }

    /// <summary>
    /// _Uninit_copy of UserActivityIDs into raw storage; on a throw the copies made so far are
    /// destroyed (their time handle freed).
    /// </summary>
    internal static unsafe UserActivityIDs* UninitializedCopyActivityIds(UserActivityIDs* _First, UserActivityIDs* _Last, UserActivityIDs* _Dest, NativeSwapHelperF* _Al, int __unnamed004, _Nonscalar_ptr_iterator_tag __unnamed005)
    {
        UserActivityIDs* next = _Dest;
        try
        {
            for (; _First != _Last; _First = (UserActivityIDs*)((nint)_First + 40), _Dest = (UserActivityIDs*)((nint)_Dest + 40))
            {
                ConstructActivityValue(_Al, _Dest, _First);
            }
        }
        catch
        {
            for (; next != _Dest; next = (UserActivityIDs*)((nint)next + 40))
            {
                FreeHandle((TextBoxHandle*)((nint)next + 4));
            }
            throw;
        }
        return _Dest;
    }

    // ---- boost.format items (120 bytes: argN 0, res_ 4, appendix_ 32, fmtstate_ 64 with its
    // optional locale at 96, truncate_ 104, pad_scheme_ 112) ----

    /// <summary>
    /// optional&lt;locale&gt;::assign(rhs): a held locale is assigned or destroyed, an empty one
    /// copy-constructed from rhs.
    /// </summary>
    internal static unsafe void OptionalLocale_Assign(optional_base* a, optional_base* rhs)
    {
        int* value = (int*)((nint)a + 4);
        int other = *(int*)((nint)rhs + 4);
        if (*(byte*)a != 0)
        {
            if (*(byte*)rhs == 0)
            {
                ReleaseLocaleImp((void*)*value);
                *(sbyte*)a = 0;
            }
            else
            {
                Locale_Assign((locale*)value, (locale*)((nint)rhs + 4));
            }
        }
        else if (*(byte*)rhs != 0)
        {
            *value = other;
            LocaleFacetIncref((locale.facet*)other);
            *(sbyte*)a = 1;
        }
    }

    /// <summary>
    /// ~locale (delete _Ptr-&gt;_Decref()): under the locale lock the implementation's count at 4
    /// drops, never below 0 nor from the largest value, and at 0 the implementation is freed.
    /// </summary>
    static unsafe void ReleaseLocaleImp(void* imp)
    {
        if (imp == null)
        {
            return;
        }
        bool last;
        Lockit_Lock(0);
        try
        {
            uint* refs = (uint*)((nint)imp + 4);
            if (0u < *refs && *refs != uint.MaxValue)
            {
                *refs = *refs - 1u;
            }
            last = *refs == 0u;
        }
        finally
        {
            Lockit_Unlock(0);
        }
        if (last)
        {
            delete(imp);
        }
    }

    /// <summary>
    /// string::reserve(_Newcap): never below the size; a heap buffer asked for less than 16 chars
    /// goes back inline (_Grow's trim), otherwise _Grow reallocates as needed.
    /// </summary>
    internal static unsafe void NarrowString_Reserve(basic_string* a, uint _Newcap)
    {
        NarrowString* s = (NarrowString*)a;
        uint size = *(uint*)((nint)s + 16);
        uint res = *(uint*)((nint)s + 20);
        if (_Newcap < size || res == _Newcap)
        {
            return;
        }
        bool grown;
        if (res < _Newcap || 16u <= _Newcap)
        {
            grown = NarrowStringGrow(s, _Newcap);
        }
        else
        {
            // _Tidy(true, size)
            if (16u <= res)
            {
                sbyte* heap = *(sbyte**)s;
                if (0u < size)
                {
                    memmove(s, heap, size);
                }
                delete(heap);
            }
            *(int*)((nint)s + 20) = 15;
            NarrowStringEos(s, size);
            grown = 0u < _Newcap;
        }
        if (grown)
        {
            NarrowStringEos(s, size);
        }
    }

    internal static unsafe ValueType ValueRoot_GetTarget(ValueRoot* a) => TimeSpentHandle_Get(a);

    /// <summary>
    /// ~format_item: the optional locale, then appendix_, then res_.
    /// </summary>
    internal static unsafe void FormatItem_Destroy(format_item_t* a)
    {
        if (*(byte*)((nint)a + 96) != 0)
        {
            ReleaseLocaleImp((void*)*(int*)((nint)a + 100));
            *(sbyte*)((nint)a + 96) = 0;
        }
        ReleaseString((NarrowString*)((nint)a + 32));
        ReleaseString((NarrowString*)((nint)a + 4));
    }

    /// <summary>
    /// format_item copy constructor, member by member. If appendix_ cannot be copied, res_ is
    /// destroyed again.
    /// </summary>
    internal static unsafe format_item_t* FormatItem_CopyConstruct(format_item_t* a, format_item_t* b)
    {
        *(int*)a = *(int*)b;
        NarrowString_CopyConstruct((NarrowString*)((nint)a + 4), (NarrowString*)((nint)b + 4));
        try
        {
            NarrowString_CopyConstruct((NarrowString*)((nint)a + 32), (NarrowString*)((nint)b + 32));
        }
        catch
        {
            ReleaseString((NarrowString*)((nint)a + 4));
            throw;
        }
        *(long*)((nint)a + 64) = *(long*)((nint)b + 64);
        *(long*)((nint)a + 72) = *(long*)((nint)b + 72);
        *(sbyte*)((nint)a + 80) = *(sbyte*)((nint)b + 80);
        *(int*)((nint)a + 84) = *(int*)((nint)b + 84);
        *(int*)((nint)a + 88) = *(int*)((nint)b + 88);
        *(int*)((nint)a + 92) = *(int*)((nint)b + 92);
        *(sbyte*)((nint)a + 96) = 0;
        if (*(byte*)((nint)b + 96) != 0)
        {
            *(int*)((nint)a + 100) = *(int*)((nint)b + 100);
            LocaleFacetIncref((locale.facet*)*(int*)((nint)a + 100));
            *(sbyte*)((nint)a + 96) = 1;
        }
        *(long*)((nint)a + 104) = *(long*)((nint)b + 104);
        *(int*)((nint)a + 112) = *(int*)((nint)b + 112);
        return a;
    }

    /// <summary>
    /// vector&lt;format_item&gt;::_Insert_n: _Count copies of *_Val before _Where. Without room the
    /// items go to a block half again larger; with room the tail is moved up and the gap filled
    /// from a copy of *_Val, which may itself lie in the vector.
    /// </summary>
    internal static unsafe void FormatItemVector_InsertN(format_item_vector* a, vector_const_iterator _Where, uint _Count, format_item_t* _Val)
    {
        const uint max = 35791394u;
        byte* first = (byte*)*(int*)a;
        byte* last = (byte*)*(int*)((nint)a + 4);
        byte* where = *(byte**)&_Where;
        _Wrap_alloc* al = (_Wrap_alloc*)((nint)a + 12);
        uint size = (uint)((last - first) / 120);
        uint capacity = (uint)((*(int*)((nint)a + 8) - *(int*)a) / 120);
        if (_Count == 0u)
        {
            return;
        }
        if (max - size < _Count)
        {
            throw new InvalidOperationException("vector<T> too long");
        }
        if (capacity < size + _Count)
        {
            capacity = max - capacity / 2u < capacity ? 0u : capacity + capacity / 2u;
            if (capacity < size + _Count)
            {
                capacity = size + _Count;
            }
            byte* newvec = (byte*)@new(capacity * 120u);
            uint whereoff = (uint)((where - first) / 120);
            byte* fill = newvec + whereoff * 120u;
            int ncopied = 0;
            try
            {
                UninitFillFormatItems((format_item_t*)fill, _Count, _Val, al);
                ++ncopied;
                UninitCopyFormatItems((format_item_t*)first, (format_item_t*)where, (format_item_t*)newvec, al);
                ++ncopied;
                UninitCopyFormatItems((format_item_t*)where, (format_item_t*)last, (format_item_t*)(fill + _Count * 120u), al);
            }
            catch
            {
                if (1 < ncopied)
                {
                    DestroyItems(newvec, fill);
                }
                if (0 < ncopied)
                {
                    DestroyItems(fill, fill + _Count * 120u);
                }
                delete(newvec);
                throw;
            }
            if (first != null)
            {
                DestroyItems(first, last);
                delete(first);
            }
            *(int*)((nint)a + 8) = (int)(newvec + capacity * 120u);
            *(int*)((nint)a + 4) = (int)(newvec + (size + _Count) * 120u);
            *(int*)a = (int)newvec;
            return;
        }
        byte* tmpItem = stackalloc byte[120];
        format_item_t* tmp = (format_item_t*)tmpItem;
        FormatItem_CopyConstruct(tmp, _Val);
        try
        {
            uint after = (uint)((last - where) / 120);
            if (after < _Count)
            {
                // The new items spill past the old end.
                UninitCopyFormatItems((format_item_t*)where, (format_item_t*)last, (format_item_t*)(where + _Count * 120u), al);
                try
                {
                    UninitFillFormatItems((format_item_t*)last, _Count - after, tmp, al);
                }
                catch
                {
                    DestroyItems(where + _Count * 120u, last + _Count * 120u);
                    throw;
                }
                *(int*)((nint)a + 4) = (int)(last + _Count * 120u);
                FillFormatItems((format_item_t*)where, (format_item_t*)last, tmp);
            }
            else
            {
                byte* oldend = last;
                *(int*)((nint)a + 4) = (int)UninitCopyFormatItems((format_item_t*)(oldend - _Count * 120u), (format_item_t*)oldend, (format_item_t*)oldend, al);
                CopyFormatItemsBackward((format_item_t*)where, (format_item_t*)(oldend - _Count * 120u), (format_item_t*)oldend);
                FillFormatItems((format_item_t*)where, (format_item_t*)(where + _Count * 120u), tmp);
            }
        }
        finally
        {
            FormatItem_Destroy(tmp);
        }

        static void DestroyItems(byte* from, byte* to)
        {
            for (; from != to; from += 120)
            {
                FormatItem_Destroy((format_item_t*)from);
            }
        }
    }

    /// <summary>
    /// vector&lt;format_item&gt;::resize(_Newsize, *_Val): grows by inserting at the end, shrinks
    /// by destroying the tail.
    /// </summary>
    internal static unsafe void FormatItemVector_ResizeImpl(format_item_vector* a, uint _Newsize, format_item_t* _Val)
    {
        byte* first = (byte*)*(int*)a;
        byte* last = (byte*)*(int*)((nint)a + 4);
        uint size = (uint)((last - first) / 120);
        if (size < _Newsize)
        {
            vector_const_iterator end = default;
            *(byte**)&end = last;
            FormatItemVector_InsertN(a, end, _Newsize - size, _Val);
        }
        else if (_Newsize < size)
        {
            byte* newlast = first + _Newsize * 120u;
            for (byte* p = newlast; p != last; p += 120)
            {
                FormatItem_Destroy((format_item_t*)p);
            }
            *(int*)((nint)a + 4) = (int)newlast;
        }
    }

    /// <summary>
    /// _Copy_backward: assigns back to front, so _Dest may overlap the end of the source.
    /// </summary>
    internal static unsafe format_item_t* CopyFormatItemsBackward(format_item_t* _First, format_item_t* _Last, format_item_t* _Dest, _Nonscalar_ptr_iterator_tag __unnamed003)
    {
        while (_First != _Last)
        {
            _Dest = (format_item_t*)((nint)_Dest - 120);
            _Last = (format_item_t*)((nint)_Last - 120);
            FormatItem_Assign(_Dest, _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// _Uninit_fill_n: _Count copies of *_Pval into raw storage, undone if one throws.
    /// </summary>
    internal static unsafe void UninitializedFillFormatItems(format_item_t* _First, uint _Count, format_item_t* _Pval, _Wrap_alloc* _Al, int __unnamed004, _Nonscalar_ptr_iterator_tag __unnamed005)
    {
        format_item_t* next = _First;
        try
        {
            for (; 0u < _Count; --_Count, _First = (format_item_t*)((nint)_First + 120))
            {
                FormatItemAllocator_Construct(_Al, _First, _Pval);
            }
        }
        catch
        {
            for (; next != _First; next = (format_item_t*)((nint)next + 120))
            {
                FormatItemAllocator_DestroyAt(_Al, next);
            }
            throw;
        }
    }

    /// <summary>
    /// _Uninit_copy of format items into raw storage, undone if a copy throws.
    /// </summary>
    internal static unsafe format_item_t* UninitializedCopyFormatItems(format_item_t* _First, format_item_t* _Last, format_item_t* _Dest, _Wrap_alloc* _Al, int __unnamed004, _Nonscalar_ptr_iterator_tag __unnamed005)
    {
        format_item_t* next = _Dest;
        try
        {
            for (; _First != _Last; _First = (format_item_t*)((nint)_First + 120), _Dest = (format_item_t*)((nint)_Dest + 120))
            {
                FormatItemAllocator_ConstructAt(_Al, _Dest, _First);
            }
        }
        catch
        {
            for (; next != _Dest; next = (format_item_t*)((nint)next + 120))
            {
                FormatItemAllocator_DestroyAt(_Al, next);
            }
            throw;
        }
        return _Dest;
    }

    // ---- shared_ptr<altstringbuf> of oaltstringstream: the buffer at 0, its count block at 4 ----

    /// <summary>
    /// ~shared_ptr: sp_counted_base::release, dispose (slot 1) with the last use and destroy
    /// (slot 2) with the last weak reference.
    /// </summary>
    internal static unsafe void StringBufSharedPtr_Destroy(stringbuf_shared_ptr* a)
    {
        int counted = *(int*)((nint)a + 4);
        if (counted != 0 && Interlocked.Decrement(ref *(int*)(counted + 4)) == 0)
        {
            ((delegate*<void*, void>)(*(void***)counted)[1])((void*)counted);
            if (Interlocked.Decrement(ref *(int*)(counted + 8)) == 0)
            {
                ((delegate*<void*, void>)(*(void***)counted)[2])((void*)counted);
            }
        }
    }

    /// <summary>
    /// shared_ptr(p, No_Op): a 20-byte sp_counted_impl_pd (vtable, use and weak counts of 1, the
    /// pointer at 12, the deleter at 16). If it cannot be allocated the deleter still runs.
    /// </summary>
    internal static unsafe stringbuf_shared_ptr* StringBufSharedPtr_Construct(stringbuf_shared_ptr* a, altstringbuf* x0, oaltstringstream.No_Op x1)
    {
        *(int*)a = (int)x0;
        void* counted;
        try
        {
            counted = @new(20u);
        }
        catch
        {
            NoOpDeleter_Invoke(&x1, &x0);
            throw;
        }
        *(void***)counted = no_op_counted_vtable;
        *(int*)((nint)counted + 4) = 1;
        *(int*)((nint)counted + 8) = 1;
        *(int*)((nint)counted + 12) = (int)x0;
        *(int*)((nint)a + 4) = (int)counted;
        return a;
    }

    /// <summary>
    /// Virtual table of sp_counted_impl_pd&lt;altstringbuf*, No_Op&gt;: deleting destructor,
    /// dispose (the No_Op deleter leaves the buffer to its owner) and destroy.
    /// </summary>
    static readonly unsafe void** no_op_counted_vtable = MakeNoOpCountedVtable();

    static unsafe void** MakeNoOpCountedVtable()
    {
        void** table = (void**)@new(12u);
        table[0] = (delegate*<void*, uint, void*>)&NoOpCountedDelete;
        table[1] = (delegate*<void*, void>)&NoOpCountedDispose;
        table[2] = (delegate*<void*, void>)&NoOpCountedDestroy;
        return table;
    }

    static unsafe void* NoOpCountedDelete(void* self, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    static unsafe void NoOpCountedDispose(void* self)
    {
        NoOpDeleter_Invoke((oaltstringstream.No_Op*)((nint)self + 16), (altstringbuf**)((nint)self + 12));
    }

    static unsafe void NoOpCountedDestroy(void* self)
    {
        delete(self);
    }

    // ---- sessions and summary: UserActivitySpan and SessionStatus are 44 bytes (a uint, two
    // time handles at 4 and 8, WorkItemIDs at 12); a summary Window is 12 (optional window id,
    // time-spent handle at 8) ----

    /// <summary>
    /// UserActivitySpan copy constructor: each time handle of the copy is a new handle to the same
    /// object, and the four optional ids are copied.
    /// </summary>
    internal static unsafe UserActivitySpan* UserActivitySpan_CopyConstruct(UserActivitySpan* a, UserActivitySpan* b)
    {
        *(int*)a = *(int*)b;
        TimeHandle_Construct((GCHandleCookie*)((nint)a + 4), TimeHandle_Get((GCHandleCookie*)((nint)b + 4)));
        TimeHandle_Construct((GCHandleCookie*)((nint)a + 8), TimeHandle_Get((GCHandleCookie*)((nint)b + 8)));
        for (int i = 12; i < 44; i += 8)
        {
            OptionalUint_Construct((optional_uint*)((nint)a + i), (optional_uint*)((nint)b + i));
        }
        return a;
    }

    /// <summary>
    /// _Destroy_range of 44-byte session records: both time handles are freed.
    /// </summary>
    internal static unsafe void DestroySpanRange(int _First, int _Last, session_allocator* _Al, _Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First += 44)
        {
            FreeHandle((TextBoxHandle*)(_First + 4));
            FreeHandle((TextBoxHandle*)(_First + 8));
        }
    }

    /// <summary>
    /// vector&lt;UserActivitySpan&gt;::_Reserve(_Count), as ActivityIdsVector_Reserve for 44-byte spans.
    /// </summary>
    internal static unsafe void SpanVector_Reserve(span_vector* a, uint _Count)
    {
        VectorReserve((int*)a, _Count, 44, &CopySpan, &DestroySpans);
    }

    /// <summary>
    /// Window copy constructor: the optional id, and a new handle to the same time spent.
    /// </summary>
    internal static unsafe UserActivitySummary.Window* SummaryWindow_CopyConstruct(UserActivitySummary.Window* a, UserActivitySummary.Window* b)
    {
        OptionalUint_Construct((optional_uint*)a, (optional_uint*)b);
        TimeSpentHandle_Construct((ValueRoot*)((nint)a + 8), (ValueRoot*)((nint)b + 8));
        return a;
    }

    /// <summary>
    /// vector&lt;Window&gt;::_Reserve(_Count), as ActivityIdsVector_Reserve for 12-byte windows.
    /// </summary>
    internal static unsafe void SummaryWindowVector_Reserve(window_vector* a, uint _Count)
    {
        VectorReserve((int*)a, _Count, 12, &CopyWindow, &DestroyWindows);
    }

    static unsafe void CopySpan(byte* dest, byte* source) => UserActivitySpan_CopyConstruct((UserActivitySpan*)dest, (UserActivitySpan*)source);

    static unsafe void DestroySpans(byte* first, byte* last) => DestroySpanRange((int)first, (int)last, null, default);

    static unsafe void CopyWindow(byte* dest, byte* source) => SummaryWindow_CopyConstruct((UserActivitySummary.Window*)dest, (UserActivitySummary.Window*)source);

    static unsafe void DestroyWindows(byte* first, byte* last)
    {
        for (byte* p = first; p != last; p += 12)
        {
            FreeHandle((TextBoxHandle*)(p + 8));
        }
    }

    /// <summary>
    /// vector::_Reserve for elements of size bytes (begin 0, end 4, capacity end 8): grows by
    /// half, copies the elements over (undoing the copy if it throws), then destroys and frees the
    /// old block.
    /// </summary>
    static unsafe void VectorReserve(int* a, uint _Count, uint element_size, delegate*<byte*, byte*, void> copy, delegate*<byte*, byte*, void> destroy)
    {
        uint max = uint.MaxValue / element_size;
        byte* first = (byte*)a[0];
        byte* last = (byte*)a[1];
        uint size = (uint)((last - first) / element_size);
        uint capacity = (uint)((a[2] - a[0]) / element_size);
        if (max - _Count < size)
        {
            throw new InvalidOperationException("vector<T> too long");
        }
        if ((size += _Count) <= capacity)
        {
            return;
        }
        capacity = max - capacity / 2u < capacity ? 0u : capacity + capacity / 2u;
        if (capacity < size)
        {
            capacity = size;
        }
        byte* ptr = (byte*)@new(capacity * element_size);
        byte* dest = ptr;
        try
        {
            for (byte* p = first; p != last; p += element_size, dest += element_size)
            {
                copy(dest, p);
            }
        }
        catch
        {
            destroy(ptr, dest);
            delete(ptr);
            throw;
        }
        if (first != null)
        {
            destroy(first, last);
            delete(first);
        }
        a[2] = (int)(ptr + capacity * element_size);
        a[1] = (int)dest;
        a[0] = (int)ptr;
    }

    /// <summary>
    /// UserActivitySummary::operator=: its only member is the vector of solutions.
    /// </summary>
    internal static unsafe vector_base* UserActivitySummary_Assign(vector_base* a, vector_base* _Right)
    {
        AssignSummaryNodes((int*)a, (int*)_Right, 0);
        return a;
    }

    /// <summary>
    /// vector::operator= for one level of the summary, solutions 0 to windows 3: existing nodes are
    /// assigned, the surplus destroyed, the rest copy-constructed, in a new block when the capacity
    /// is short. A solution, project or document (28 bytes) takes its children's vector at 12 one
    /// level down; a window is 12 bytes.
    /// </summary>
    static unsafe void AssignSummaryNodes(int* a, int* _Right, int level)
    {
        if (a == _Right)
        {
            return;
        }
        uint element_size = level < 3 ? 28u : 12u;
        byte* first = (byte*)a[0];
        byte* last = (byte*)a[1];
        byte* from = (byte*)_Right[0];
        byte* rightLast = (byte*)_Right[1];
        uint rightSize = (uint)((rightLast - from) / element_size);
        uint size = (uint)((last - first) / element_size);
        if (rightSize <= size)
        {
            byte* p = first;
            for (; from != rightLast; from += element_size, p += element_size)
            {
                Assign(p, from, level);
            }
            Destroy(p, last, level);
            a[1] = (int)p;
            return;
        }
        if (rightSize <= (uint)((a[2] - a[0]) / element_size))
        {
            for (byte* p = first; p != last; p += element_size, from += element_size)
            {
                Assign(p, from, level);
            }
        }
        else
        {
            if (first != null)
            {
                Destroy(first, last, level);
                delete(first);
            }
            // _Buy: the vector is empty until the new block is in place.
            a[0] = 0;
            a[1] = 0;
            a[2] = 0;
            if (uint.MaxValue / element_size < rightSize)
            {
                throw new InvalidOperationException("vector<T> too long");
            }
            first = (byte*)@new(rightSize * element_size);
            a[0] = (int)first;
            a[1] = (int)first;
            a[2] = (int)(first + rightSize * element_size);
        }
        byte* dest = (byte*)a[1];
        byte* next = dest;
        try
        {
            for (; from != rightLast; from += element_size, next += element_size)
            {
                SummaryWindow_CopyConstruct((UserActivitySummary.Window*)next, (UserActivitySummary.Window*)from);
                if (level < 3)
                {
                    UserActivitySummary_Construct((UserActivitySummary*)(next + 12));
                    AssignSummaryNodes((int*)(next + 12), (int*)(from + 12), level + 1);
                }
            }
        }
        catch
        {
            Destroy(dest, next, level);
            throw;
        }
        a[1] = (int)next;

        static void Assign(byte* to, byte* source, int level)
        {
            OptionalUint_Assign((optional_uint*)to, (optional_uint*)source);
            TimeSpentHandle_Assign((ValueRoot*)(to + 8), (ValueRoot*)(source + 8));
            if (level < 3)
            {
                AssignSummaryNodes((int*)(to + 12), (int*)(source + 12), level + 1);
            }
        }

        static void Destroy(byte* from, byte* to, int level)
        {
            switch (level)
            {
                case 0:
                    DestroySolutionNodes((int)from, (int)to, null, default);
                    break;
                case 1:
                    for (; from != to; from += 28)
                    {
                        SummaryProject_Destroy((UserActivitySummarySorted.Project*)from);
                    }
                    break;
                case 2:
                    DestroyDocumentNodes((int)from, (int)to, null, default);
                    break;
                default:
                    DestroyWindowNodes((int)from, (int)to, null, default);
                    break;
            }
        }
    }

    // ---- iostream pieces. A stream reaches its basic_ios through its virtual-base table (vbptr
    // at 0, offset in the second entry). ios_base keeps the state at 8, the exception mask at 12,
    // the flags at 16 and the width at 32; basic_ios the buffer at 56, the tie at 60 and the fill
    // at 64. A stream buffer's put area is behind the pointers at 20 (first), 36 (next) and 52
    // (count left); its virtuals: _Lock 1, _Unlock 2, overflow 3, xsputn 10, sync 14. ----

    /// <summary>
    /// operator&lt;&lt;(ostream&amp;, const char*): the string padded to the width with the fill,
    /// after it when left-adjusted, else before; the width then goes back to 0.
    /// </summary>
    internal static unsafe ostream* Ostream_InsertCString(ostream* os, int _Val)
    {
        sbyte* text = (sbyte*)_Val;
        byte* ios = StreamIos(os);
        int state = 0;
        long count = 0;
        while (text[count] != 0)
        {
            count++;
        }
        long width = *(long*)(ios + 32);
        long pad = width <= 0 || width <= count ? 0 : width - count;
        bool ok = SentryEnter(ios);
        bool unwinding = true;
        try
        {
            if (!ok)
            {
                state |= 4;
            }
            else
            {
                try
                {
                    void* buf = *(void**)(ios + 56);
                    char fill = (char)*(ios + 64);
                    if ((*(int*)(ios + 16) & 448) != 64)
                    {
                        for (; 0 < pad; --pad)
                        {
                            if (!StreamPut(buf, fill, false))
                            {
                                state |= 4;
                                break;
                            }
                        }
                    }
                    if (state == 0 && ((delegate*<void*, sbyte*, long, long>)(*(void***)buf)[10])(buf, text, count) != count)
                    {
                        state |= 4;
                    }
                    if (state == 0)
                    {
                        for (; 0 < pad; --pad)
                        {
                            if (!StreamPut(buf, fill, false))
                            {
                                state |= 4;
                                break;
                            }
                        }
                    }
                    *(long*)(ios + 32) = 0;
                }
                catch
                {
                    if (IosCaught(ios))
                    {
                        throw;
                    }
                }
            }
            IosSetstate(ios, state);
            unwinding = false;
        }
        finally
        {
            SentryLeave(ios, unwinding);
        }
        return os;
    }

    /// <summary>
    /// ostream::operator&lt;&lt;(int), through num_put of the "C" locale.
    /// </summary>
    internal static unsafe ostream* Ostream_InsertInt(ostream* os, int _Val)
    {
        InsertInt(os, _Val, false);
        return os;
    }

    /// <summary>
    /// wostream::operator&lt;&lt;(int): as Ostream_InsertInt, each char widened and the fill a wchar_t.
    /// </summary>
    internal static unsafe wostream* WideOstream_InsertInt(wostream* os, int _Val)
    {
        InsertInt(os, _Val, true);
        return os;
    }

    /// <summary>
    /// basic_streambuf::pbase().
    /// </summary>
    internal static unsafe sbyte* StreamBuf_Pbase(streambuf* a)
    {
        return **(sbyte***)((nint)a + 20);
    }

    /// <summary>
    /// ctype&lt;char&gt;::is(mask, c): the facet's classification table (pointer at 16, after
    /// the facet's vtable and count and the table's locale id and code page).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CtypeChar_Is(ctype* fac, short _Maskval, sbyte _Ch)
    {
        return (*(short*)(*(int*)((nint)fac + 16) + (byte)_Ch * 2) & _Maskval) != 0;
    }

    /// <summary>
    /// ctype&lt;char&gt;::narrow(c, dflt) calls do_narrow, which for char gives c back.
    /// </summary>
    internal static unsafe sbyte CtypeChar_Narrow(ctype* fac, sbyte _Ch, sbyte _Dflt)
    {
        return _Ch;
    }

    /// <summary>
    /// operator&lt;&lt;(int) of either stream: the value printed as sprintf("%ld") with the
    /// stream's showpos, showbase, uppercase and base flags (oct and hex unsigned), then padded
    /// as num_put::_Iput does: before the text, after it (left), or after the sign or 0x
    /// (internal). The width goes back to 0.
    /// </summary>
    static unsafe void InsertInt(void* os, int value, bool wide)
    {
        byte* ios = StreamIos(os);
        int state = 0;
        bool ok = SentryEnter(ios);
        bool unwinding = true;
        try
        {
            if (ok)
            {
                try
                {
                    int flags = *(int*)(ios + 16);
                    int basefield = flags & 3584;
                    string text;
                    int prefix = 0;
                    if (basefield == 1024)
                    {
                        text = Convert.ToString(value, 8);
                        if ((flags & 8) != 0 && value != 0)
                        {
                            text = "0" + text;
                        }
                    }
                    else if (basefield == 2048)
                    {
                        text = ((uint)value).ToString((flags & 4) != 0 ? "X" : "x", CultureInfo.InvariantCulture);
                        if ((flags & 8) != 0 && value != 0)
                        {
                            text = ((flags & 4) != 0 ? "0X" : "0x") + text;
                            prefix = 2;
                        }
                    }
                    else
                    {
                        text = value.ToString(CultureInfo.InvariantCulture);
                        if ((flags & 32) != 0 && value >= 0)
                        {
                            text = "+" + text;
                        }
                        prefix = text[0] == '+' || text[0] == '-' ? 1 : 0;
                    }
                    void* buf = *(void**)(ios + 56);
                    char fill = wide ? *(char*)(ios + 64) : (char)*(ios + 64);
                    long width = *(long*)(ios + 32);
                    long pad = width <= 0 || width <= text.Length ? 0 : width - text.Length;
                    int adjust = flags & 448;
                    int at = adjust == 256 ? prefix : adjust == 64 ? text.Length : 0;
                    // Once a put fails, the rest of the output is dropped.
                    bool failed = false;
                    for (int i = 0; i <= text.Length; i++)
                    {
                        if (i == at)
                        {
                            for (; 0 < pad && !failed; --pad)
                            {
                                failed = !StreamPut(buf, fill, wide);
                            }
                        }
                        if (i < text.Length && !failed)
                        {
                            failed = !StreamPut(buf, text[i], wide);
                        }
                    }
                    *(long*)(ios + 32) = 0;
                    if (failed)
                    {
                        state |= 4;
                    }
                }
                catch
                {
                    if (IosCaught(ios))
                    {
                        throw;
                    }
                }
            }
            IosSetstate(ios, state);
            unwinding = false;
        }
        finally
        {
            SentryLeave(ios, unwinding);
        }
    }

    static unsafe byte* StreamIos(void* os)
    {
        return (byte*)os + *(int*)(*(int*)os + 4);
    }

    /// <summary>
    /// sputc: into the put area while it has room, else through overflow; eof means failure.
    /// </summary>
    static unsafe bool StreamPut(void* buf, char ch, bool wide)
    {
        int* left = *(int**)((nint)buf + 52);
        if (wide)
        {
            char** next = *(char***)((nint)buf + 36);
            if (*next != null && 0 < *left)
            {
                --*left;
                *(*next)++ = ch;
                return true;
            }
            return ((delegate*<void*, ushort, ushort>)(*(void***)buf)[3])(buf, ch) != 65535;
        }
        sbyte** narrowNext = *(sbyte***)((nint)buf + 36);
        if (*narrowNext != null && 0 < *left)
        {
            --*left;
            *(*narrowNext)++ = (sbyte)ch;
            return true;
        }
        return ((delegate*<void*, int, int>)(*(void***)buf)[3])(buf, (byte)ch) != -1;
    }

    /// <summary>
    /// basic_ios::setstate(state): a stream without a buffer is also bad; a state bit the exception
    /// mask holds throws ios_base::failure.
    /// </summary>
    static unsafe void IosSetstate(byte* ios, int state)
    {
        state |= *(int*)(ios + 8);
        if (*(int*)(ios + 56) == 0)
        {
            state |= 4;
        }
        *(int*)(ios + 8) = state & 23;
        int hit = state & 23 & *(int*)(ios + 12);
        if (hit != 0)
        {
            throw new IOException((hit & 4) != 0 ? "ios_base::badbit set" : (hit & 2) != 0 ? "ios_base::failbit set" : "ios_base::eofbit set");
        }
    }

    /// <summary>
    /// The inserters' catch (setstate(badbit, true)): badbit is set, and the exception goes on
    /// only when the mask asks for badbit.
    /// </summary>
    static unsafe bool IosCaught(byte* ios)
    {
        int state = *(int*)(ios + 8) | 4;
        *(int*)(ios + 8) = state & 23;
        return (state & 23 & *(int*)(ios + 12)) != 0;
    }

    /// <summary>
    /// ostream::sentry: locks the buffer and flushes a tied stream; true when the stream is good.
    /// </summary>
    static unsafe bool SentryEnter(byte* ios)
    {
        void* buf = *(void**)(ios + 56);
        if (buf != null)
        {
            ((delegate*<void*, void>)(*(void***)buf)[1])(buf);
        }
        void* tie = *(void**)(ios + 60);
        if (*(int*)(ios + 8) == 0 && tie != null)
        {
            // tie()->flush(): under the tied stream's own sentry, a failed sync sets badbit.
            byte* tieIos = StreamIos(tie);
            if (*(void**)(tieIos + 56) != null)
            {
                bool ok = SentryEnter(tieIos);
                bool unwinding = true;
                try
                {
                    if (ok && ((delegate*<void*, int>)(*(void***)*(void**)(tieIos + 56))[14])(*(void**)(tieIos + 56)) == -1)
                    {
                        IosSetstate(tieIos, 4);
                    }
                    unwinding = false;
                }
                finally
                {
                    SentryLeave(tieIos, unwinding);
                }
            }
        }
        return *(int*)(ios + 8) == 0;
    }

    /// <summary>
    /// ~sentry: unless an exception is on its way, a unitbuf stream is synced (_Osfx, which
    /// swallows its own errors); the buffer is unlocked.
    /// </summary>
    static unsafe void SentryLeave(byte* ios, bool unwinding)
    {
        void* buf = *(void**)(ios + 56);
        if (!unwinding)
        {
            try
            {
                if (*(int*)(ios + 8) == 0 && (*(int*)(ios + 16) & 2) != 0 && ((delegate*<void*, int>)(*(void***)buf)[14])(buf) == -1)
                {
                    IosSetstate(ios, 4);
                }
            }
            catch
            {
            }
        }
        if (buf != null)
        {
            ((delegate*<void*, void>)(*(void***)buf)[2])(buf);
        }
    }
}

partial class NativePointerHandle
{
    /// <summary>
    /// delete m_ptr: ~function (_Tidy) has the callable delete itself through its _Delete_this
    /// (virtual slot 4), freeing its memory too unless it lives inside the function object, then
    /// the function object is freed.
    /// </summary>
    private unsafe void DeleteFunctionObject()
    {
        if (m_ptr == null)
        {
            return;
        }
        std.tr1.VoidFunctionImpl* function = (std.tr1.VoidFunctionImpl*)m_ptr;
        void* impl = (void*)((int*)function)[4];
        if (impl != null)
        {
            ((delegate*<void*, bool, void>)(*(void***)impl)[4])(impl, !Module1.Function_IsLocal(function));
            Module1.Function_SetImpl(function, null);
        }
        Module1.delete(m_ptr);
    }
}
