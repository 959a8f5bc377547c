/*
 * Copies, fills, assigns and resets 120-byte format items stored as raw memory, and manages
 * several small vectors kept as three 32-bit words at offsets 0, 4 and 8. The word at offset 4 is
 * the write position and the word at 8 is the limit checked before growing. A format item holds an
 * int at 0, narrow strings at 4 and 32, a format state at 64 (ending in an optional locale at 96),
 * a long at 104 and a bit word at 112. Every copy path copies these fields one at a time, with
 * strings going through NarrowString_Assign and the locale through OptionalLocale_Assign. The
 * construct helpers wrap FormatItem_CopyConstruct in a try/finally that runs the placement delete
 * when construction fails. The session and summary helpers store managed values as 32-bit GCHandle
 * values and copy optional integers flag by flag.
 */
using boost;
using boost.io;
using boost.io.detail;
using boost.detail;
using boost.optional_detail;
using std;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using aa;

internal partial class Module1
{
    /// <summary>
    /// Adjusts the bit word at offset 112 against the flags at offset 84. If bit value 1 is set and
    /// flag 64 is present, bit 1 is cleared. Otherwise bit 2 is cleared, the byte at 80 becomes 48,
    /// and flags 64 and 128 are replaced by 256. For example, word 3 with flags 0 ends as word 1,
    /// fill 48 and flags 256.
    /// </summary>
    internal static unsafe void FormatItem_ComputeStates(format_item_t* a)
    {
        uint num = (uint)(*(int*)((nint)a + 112));
        uint num2;
        if ((num & 1) != 0)
        {
            int num3 = *(int*)((nint)a + 84);
            if ((num3 & 64) != 0)
            {
                *(int*)((nint)a + 112) = (int)num & -2;
            }
            else
            {
                *(int*)((nint)a + 112) = (int)num & -3;
                *(sbyte*)((nint)a + 80) = 48;
                *(int*)((nint)a + 84) = num3 & -193 | 256;
            }
        }
        // The word is read again because the first branch may already have cleared bit value 2. A
        // stale copy would let the second test act on a bit that is no longer set.
        num2 = (uint)(*(int*)((nint)a + 112));
        // Bit value 2 survives only when flag 32 at offset 84 is absent.
        if ((num2 & 2) != 0 && (*(int*)((nint)a + 84) & 32) != 0)
        {
            *(int*)((nint)a + 112) = (int)num2 & -3;
        }
    }

    internal static unsafe void FormatItemAllocator_Destroy(_Wrap_alloc* _Alval, format_item_t* _Pdest)
    {
        FormatItem_Destroy(_Pdest);
    }

    /// <summary>
    /// Resets a format state to width 0, the 64-bit field at offset 8 to 6, the given fill, and
    /// flags 513. FormatItem_Reset writes the same values at offset 64 and must stay in step with this.
    /// </summary>
    internal static unsafe void StreamFormatState_Reset(stream_format_state* a, sbyte fill)
    {
        *(long*)a = 0L;
        *(long*)((nint)a + 8) = 6L;
        *(sbyte*)((nint)a + 16) = fill;
        *(int*)((nint)a + 20) = 513;
        *(int*)((nint)a + 28) = 0;
        *(int*)((nint)a + 24) = 0;
    }

    /// <summary>
    /// Passes a default tag so the call resolves to the four-argument overload, which copies
    /// element by element.
    /// </summary>
    internal static unsafe format_item_t* CopyFormatItems(format_item_t* _First, format_item_t* _Last, format_item_t* _Dest)
    {
        _Nonscalar_ptr_iterator_tag __unnamed003 = default(_Nonscalar_ptr_iterator_tag);
        return CopyFormatItems(_First, _Last, _Dest, __unnamed003);
    }

    internal static unsafe format_item_t* PassThroughFormatItem(format_item_t* _Val)
    {
        return _Val;
    }

    internal static unsafe format_item_t* FormatItemVector_UninitCopy(format_item_vector* a, format_item_t* _First, format_item_t* _Last, format_item_t* _Ptr)
    {
        _Nonscalar_ptr_iterator_tag __unnamed000 = default(_Nonscalar_ptr_iterator_tag);
        // The allocator handed to the uninitialized copy lives 12 bytes into the vector object.
        return UninitializedCopyFormatItems(_First, _Last, _Ptr, (_Wrap_alloc*)((nint)a + 12), 0, __unnamed000);
    }

    internal static unsafe format_item_t* PassThroughFormatItemValue(format_item_t* _Val)
    {
        return _Val;
    }

    internal static unsafe void FillFormatItems(format_item_t* _First, format_item_t* _Last, format_item_t* _Val)
    {
        FillFormatItemsUnchecked(_First, _Last, _Val);
    }

    /// <summary>
    /// Selects the tagged overload in the same way as CopyFormatItems.
    /// </summary>
    internal static unsafe format_item_t* CopyFormatItemsBackward(format_item_t* _First, format_item_t* _Last, format_item_t* _Dest)
    {
        _Nonscalar_ptr_iterator_tag __unnamed003 = default(_Nonscalar_ptr_iterator_tag);
        return CopyFormatItemsBackward(_First, _Last, _Dest, __unnamed003);
    }

    internal static unsafe void UninitFillFormatItems(format_item_t* _First, uint _Count, format_item_t* _Pval, _Wrap_alloc* _Al)
    {
        _Nonscalar_ptr_iterator_tag __unnamed003 = default(_Nonscalar_ptr_iterator_tag);
        UninitializedFillFormatItems(_First, _Count, _Pval, _Al, 0, __unnamed003);
    }

    internal static unsafe void FormatItemVector_Resize(format_item_vector* a, uint _Count, format_item_t* _Val)
    {
        FormatItemVector_ResizeImpl(a, _Count, _Val);
    }

    internal static unsafe void FormatItemAllocator_DestroyAt(_Wrap_alloc* a, format_item_t* _Ptr)
    {
        FormatItem_Destroy(_Ptr);
    }

    /// <summary>
    /// Compares only the first 32-bit word of each iterator, as unsigned values, so the result is
    /// the order of the stored addresses.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1 )]
    internal static unsafe bool VectorIterator_GreaterOrEqual(vector_iterator* a, vector_iterator* _Right)
    {
        return (byte)(((uint)(*(int*)a) >= (uint)(*(int*)_Right)) ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1 )]
    internal static unsafe bool VectorIterator_Less(vector_iterator* a, vector_iterator* _Right)
    {
        return (byte)(((uint)(*(int*)a) < (uint)(*(int*)_Right)) ? 1 : 0) != 0;
    }

    internal static unsafe void FormatItemVector_Insert(format_item_vector* a, vector_const_iterator _Where, uint _Count, format_item_t* _Val)
    {
        FormatItemVector_InsertN(a, _Where, _Count, _Val);
    }

    /// <summary>
    /// Default item: the first field is -1, offset 104 holds long.MaxValue, the bit word is 0, both
    /// strings are emptied, and the state is set as in StreamFormatState_Reset.
    /// </summary>
    internal static unsafe void FormatItem_Reset(format_item_t* a, sbyte fill)
    {
        *(int*)a = -1;
        *(long*)((nint)a + 104) = long.MaxValue;
        *(int*)((nint)a + 112) = 0;
        // An offset of 0 with a count of 4294967295 (uint.MaxValue) removes the whole string,
        // whatever its length.
        NarrowString_Erase((basic_string*)((nint)a + 4), 0u, 4294967295u);
        NarrowString_Erase((basic_string*)((nint)a + 32), 0u, 4294967295u);
        *(long*)((nint)a + 64) = 0L;
        *(long*)((nint)a + 64 + 8) = 6L;
        *(sbyte*)((nint)a + 64 + 16) = fill;
        *(int*)((nint)a + 64 + 20) = 513;
        *(int*)((nint)a + 64 + 28) = 0;
        *(int*)((nint)a + 64 + 24) = 0;
    }

    [return: MarshalAs(UnmanagedType.U1 )]
    internal static unsafe bool IsDigitChar(ctype* fac, sbyte c)
    {
        return CtypeChar_Is(fac, 4, c);
    }

    internal static unsafe sbyte NarrowChar(ctype* fac, sbyte c, sbyte deflt)
    {
        return CtypeChar_Narrow(fac, c, deflt);
    }

    /// <summary>
    /// Copies [_First, _Last) to _Dest in ascending address order and returns the slot just past
    /// the last one written. An empty range writes nothing and returns _Dest unchanged. The loop
    /// stops only when the source cursor lands exactly on _Last, so the byte distance must be a
    /// multiple of 120. Copying two items returns _Dest + 240.
    /// </summary>
    internal static unsafe format_item_t* CopyFormatItems(format_item_t* _First, format_item_t* _Last, format_item_t* _Dest, _Nonscalar_ptr_iterator_tag __unnamed003)
    {
        if (_First != _Last)
        {
            // Both cursors run 80 bytes ahead of their element start, so the format-state fields
            // sit at small offsets around them. _Dest is advanced on its own so the return value
            // stays aligned to an element.
            format_item_t* target = (format_item_t*)((nint)_Dest + 80);
            format_item_t* ptr = (format_item_t*)((nint)_First + 80);
            do
            {
                *(int*)_Dest = *(int*)((nint)ptr - 80);
                // Offsets -76 and -48 from the cursor are the strings at item offsets 4 and 32. A
                // count of uint.MaxValue takes the whole source string.
                NarrowString_Assign((basic_string*)((nint)target - 76), (basic_string*)((nint)ptr - 76), 0u, 4294967295u);
                NarrowString_Assign((basic_string*)((nint)target - 48), (basic_string*)((nint)ptr - 48), 0u, 4294967295u);
                *(long*)((nint)target - 16) = *(long*)((nint)ptr - 16);
                *(long*)((nint)target - 8) = *(long*)((nint)ptr - 8);
                *(sbyte*)target = *(sbyte*)ptr;
                *(int*)((nint)target + 4) = *(int*)((nint)ptr + 4);
                *(int*)((nint)target + 8) = *(int*)((nint)ptr + 8);
                *(int*)((nint)target + 12) = *(int*)((nint)ptr + 12);
                // Cursor offset +16 is the optional locale at item offset 96. It is copied through
                // OptionalLocale_Assign rather than as raw bytes, unlike the plain fields around
                // it.
                OptionalLocale_Assign((optional_base*)((nint)target + 16), (optional_base*)((nint)ptr + 16));
                *(long*)((nint)target + 24) = *(long*)((nint)ptr + 24);
                *(int*)((nint)target + 32) = *(int*)((nint)ptr + 32);
                // All three cursors step by one 120-byte element together, which keeps target and
                // ptr 80 bytes past the element that _Dest addresses.
                _Dest = (format_item_t*)((nint)_Dest + 120);
                target = (format_item_t*)((nint)target + 120);
                ptr = (format_item_t*)((nint)ptr + 120);
            }
            while ((nint)ptr - 80 != (nint)_Last);
        }
        return _Dest;
    }

    internal static unsafe format_item_t* UninitCopyFormatItems(format_item_t* _First, format_item_t* _Last, format_item_t* _Dest, _Wrap_alloc* _Al)
    {
        _Nonscalar_ptr_iterator_tag __unnamed003 = default(_Nonscalar_ptr_iterator_tag);
        return UninitializedCopyFormatItems(_First, _Last, _Dest, _Al, 0, __unnamed003);
    }

    internal static unsafe format_item_t* PassThroughFormatItemSource(format_item_t* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Assigns *_Val to every element of [_First, _Last), using the same 120-byte stride and the
    /// same end-of-range rule as CopyFormatItems.
    /// </summary>
    internal static unsafe void FillFormatItemsUnchecked(format_item_t* _First, format_item_t* _Last, format_item_t* _Val)
    {
        if (_First != _Last)
        {
            // The source never moves, so the address of each source field is computed once before
            // the loop. Only the destination cursor advances.
            format_item_t* first = (format_item_t*)((nint)_Val + 4);
            format_item_t* second = (format_item_t*)((nint)_Val + 32);
            stream_format_state* ptr = (stream_format_state*)((nint)_Val + 64);
            stream_format_state* ptr2 = (stream_format_state*)((nint)ptr + 8);
            stream_format_state* ptr3 = (stream_format_state*)((nint)ptr + 16);
            stream_format_state* ptr4 = (stream_format_state*)((nint)ptr + 20);
            stream_format_state* ptr5 = (stream_format_state*)((nint)ptr + 24);
            stream_format_state* ptr6 = (stream_format_state*)((nint)ptr + 28);
            stream_format_state* ptr7 = (stream_format_state*)((nint)ptr + 32);
            format_item_t* ptr8 = (format_item_t*)((nint)_Val + 104);
            format_item_t* ptr9 = (format_item_t*)((nint)_Val + 112);
            // As in CopyFormatItems, the destination cursor sits 80 bytes into the element, and
            // the loop ends when it is 80 bytes past _Last.
            format_item_t* ptr10 = (format_item_t*)((nint)_First + 80);
            do
            {
                *(int*)((nint)ptr10 - 80) = *(int*)_Val;
                NarrowString_Assign((basic_string*)((nint)ptr10 - 76), (basic_string*)first, 0u, 4294967295u);
                NarrowString_Assign((basic_string*)((nint)ptr10 - 48), (basic_string*)second, 0u, 4294967295u);
                *(long*)((nint)ptr10 - 16) = *(long*)ptr;
                *(long*)((nint)ptr10 - 8) = *(long*)ptr2;
                *(sbyte*)ptr10 = *(sbyte*)ptr3;
                *(int*)((nint)ptr10 + 4) = *(int*)ptr4;
                *(int*)((nint)ptr10 + 8) = *(int*)ptr5;
                *(int*)((nint)ptr10 + 12) = *(int*)ptr6;
                // Offset 32 from the source state is its optional locale, which is assigned
                // through OptionalLocale_Assign.
                OptionalLocale_Assign((optional_base*)((nint)ptr10 + 16), (optional_base*)ptr7);
                *(long*)((nint)ptr10 + 24) = *(long*)ptr8;
                *(int*)((nint)ptr10 + 32) = *(int*)ptr9;
                ptr10 = (format_item_t*)((nint)ptr10 + 120);
            }
            while ((nint)ptr10 - 80 != (nint)_Last);
        }
    }

    /// <summary>
    /// Returns null whatever the argument.
    /// </summary>
    internal static unsafe format_item_t* jbo(format_item_t* a)
    {
        return null;
    }

    internal static unsafe void DestroyFormatItem(format_item_t* _Ptr)
    {
        FormatItem_Destroy(_Ptr);
    }

    /// <summary>
    /// Copies every field of b into the existing item a with the same field order as
    /// CopyFormatItems, then returns a so calls can be chained.
    /// </summary>
    internal static unsafe format_item_t* FormatItem_Assign(format_item_t* a, format_item_t* b)
    {
        *(int*)a = *(int*)b;
        NarrowString_Assign((basic_string*)((nint)a + 4), (basic_string*)((nint)b + 4), 0u, 4294967295u);
        NarrowString_Assign((basic_string*)((nint)a + 32), (basic_string*)((nint)b + 32), 0u, 4294967295u);
        stream_format_state* state = (stream_format_state*)((nint)a + 64);
        stream_format_state* state2 = (stream_format_state*)((nint)b + 64);
        *(long*)state = *(long*)state2;
        *(long*)((nint)state + 8) = *(long*)((nint)state2 + 8);
        *(sbyte*)((nint)state + 16) = *(sbyte*)((nint)state2 + 16);
        *(int*)((nint)state + 20) = *(int*)((nint)state2 + 20);
        *(int*)((nint)state + 24) = *(int*)((nint)state2 + 24);
        *(int*)((nint)state + 28) = *(int*)((nint)state2 + 28);
        // State offset 32 is item offset 96, the optional locale.
        OptionalLocale_Assign((optional_base*)((nint)state + 32), (optional_base*)((nint)state2 + 32));
        *(long*)((nint)a + 104) = *(long*)((nint)b + 104);
        *(int*)((nint)a + 112) = *(int*)((nint)b + 112);
        return a;
    }

    /// <summary>
    /// Always runs FormatItem_Destroy. The memory is freed as well only when bit value 1 of b is
    /// set. a is returned in both cases.
    /// </summary>
    internal static unsafe void* FormatItem_DeletingDestructor(format_item_t* a, uint b)
    {
        FormatItem_Destroy(a);
        if ((b & 1) != 0)
        {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// Performs the same copy as the state section of FormatItem_Assign, applied to a standalone
    /// state.
    /// </summary>
    internal static unsafe stream_format_state* StreamFormatState_Assign(stream_format_state* a, stream_format_state* b)
    {
        *(long*)a = *(long*)b;
        *(long*)((nint)a + 8) = *(long*)((nint)b + 8);
        *(sbyte*)((nint)a + 16) = *(sbyte*)((nint)b + 16);
        *(int*)((nint)a + 20) = *(int*)((nint)b + 20);
        *(int*)((nint)a + 24) = *(int*)((nint)b + 24);
        *(int*)((nint)a + 28) = *(int*)((nint)b + 28);
        OptionalLocale_Assign((optional_base*)((nint)a + 32), (optional_base*)((nint)b + 32));
        return a;
    }

    internal static unsafe void StringBufMember_Destroy(stringbuf_member* a)
    {
        StringBufSharedPtr_Destroy((stringbuf_shared_ptr*)a);
    }

    /// <summary>
    /// Distance in bytes between the two pointers returned by StreamBuf_Pptr and StreamBuf_Pbase, truncated to 32 bits.
    /// </summary>
    internal static unsafe uint AltStringBuf_PutCount(altstringbuf* a)
    {
        // The two pointers are subtracted as native integers and then cast through int to uint.
        // For example, pbase at 0x1000 and pptr at 0x1040 give 64.
        return (uint)(int)((nint)StreamBuf_Pptr((streambuf*)a) - (nint)StreamBuf_Pbase((streambuf*)a));
    }

    internal static unsafe altstringbuf* AltStringStream_GetBuffer(oaltstringstream* a)
    {
        // Reads the first 32-bit word of the stream object as the buffer address.
        return (altstringbuf*)(*(int*)a);
    }

    internal static unsafe altstringbuf* StringBufPtr_Get(stringbuf_shared_ptr* a)
    {
        // Reads the first 32-bit word of the shared pointer as the buffer address.
        return (altstringbuf*)(*(int*)a);
    }

    /// <summary>
    /// Writes nothing for this argument type. All output comes from the matching FormatPutLast.
    /// </summary>
    internal static unsafe void FormatPutHead(ostream* a, sbyte** b)
    {
    }

    internal static unsafe void FormatPutLast(ostream* os, sbyte** x)
    {
        // Passes the 32-bit value stored at x, the string address, to Ostream_InsertCString.
        Ostream_InsertCString(os, *(int*)x);
    }

    /// <summary>
    /// Rebuilds res as optional leading fill, then the prefix_space character when it is nonzero,
    /// then size bytes from beg, then optional trailing fill. Padding is added only when w is
    /// positive and larger than size. Otherwise res holds just the prefix and the text.
    /// </summary>
    internal static unsafe void MakePaddedString(basic_string* res, sbyte* beg, uint size, long w, sbyte fill_char, int f, sbyte prefix_space, [MarshalAs(UnmanagedType.U1 )] bool center)
    {
        // res is truncated first, so any earlier content is dropped rather than appended to.
        NarrowString_Resize((NarrowString*)res, 0u);
        long a = 0L;
        long b;
        long c = 0L;
        long d;
        uint num;
        bool padded = false;
        if (w > 0L)
        {
            // The width is truncated to 32 bits before being compared with size.
            num = (uint)w;
            if (num > size)
            {
                padded = true;
                if (prefix_space != 0)
                {
                    d = 1L;
                }
                else
                {
                    d = 0L;
                }
                // b is the fill count left after the text and the prefix character. Because w >
                // size here, b is never negative. For w = 10, size = 3 and a prefix character, b =
                // 6.
                b = w - size - d;
                NarrowString_Reserve(res, num);
                if (center)
                {
                    // With centering the odd fill character goes before the text. For b = 7, a = 3
                    // goes after and c = 4 goes before.
                    a = b / 2;
                    c = b - a;
                }
                else if ((f & 64) != 0)
                {
                    // When bit 64 of f is set and centering is off, all fill goes after the text.
                    a = b;
                }
                else
                {
                    // Otherwise all fill goes before the text.
                    c = b;
                }
                // Leading fill must be appended before the prefix and the text, so that it ends up
                // in front of them.
                if (c != 0)
                {
                    NarrowString_Append(res, (uint)c, fill_char);
                }
            }
        }
        if (!padded)
        {
            int num2;
            if (prefix_space == 0)
            {
                num2 = 0;
            }
            else
            {
                num2 = 1;
            }
            int num3 = num2;
            // In the unpadded case the reservation covers only the text plus one byte for the
            // prefix character when there is one.
            NarrowString_Reserve(res, (uint)num3 + size);
        }
        if (prefix_space != 0)
        {
            NarrowString_Append(res, 1u, prefix_space);
        }
        if (size != 0)
        {
            NarrowString_Append(res, beg, size);
        }
        // a holds the trailing fill count set by the centered or bit-64 branches. It stays 0 when
        // res was not padded.
        if (a != 0)
        {
            NarrowString_Append(res, (uint)a, fill_char);
        }
    }

    internal static unsafe void FormatPutHead(ostream* a, int* b)
    {
    }

    internal static unsafe void FormatPutLast(ostream* os, int* x)
    {
        // Writes the integer value that x points to.
        Ostream_InsertInt(os, *x);
    }

    internal static unsafe format_item_t* PassThroughFormatItemArg(format_item_t* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copy-constructs *_Src in place at _Pdest. A null _Pdest is skipped. If FormatItem_CopyConstruct throws, the
    /// placement form of delete runs for the same address and the exception continues. FormatItemAllocator_ConstructAt, FormatItemAllocator_ConstructCopy,
    /// ConstructFormatItem and FormatItemAllocator_ConstructCopyAt follow the same pattern.
    /// </summary>
    internal static unsafe void FormatItemAllocator_Construct(_Wrap_alloc* _Alval, format_item_t* _Pdest, format_item_t* _Src)
    {
        format_item_t* ptr = _Pdest;
        void* pointer = _Pdest;
        bool flag = false;
        try
        {
            if (_Pdest != null)
            {
                // FormatItem_CopyConstruct runs only for a non-null destination. A null _Pdest
                // still counts as success, so the finally block does nothing.
                FormatItem_CopyConstruct(_Pdest, _Src);
            }
            // flag is set as the last step of the try block, so the finally block sees false only
            // when the copy constructor threw.
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                // Both arguments are the destination address. This is the placement form of
                // delete, which pairs with the construction above.
                delete(ptr, pointer);
            }
        }
    }

    internal static unsafe stringbuf_member* StringBufMember_Construct(stringbuf_member* a, altstringbuf* x0, oaltstringstream.No_Op x1)
    {
        // Builds the shared pointer in place over a, which is then returned.
        StringBufSharedPtr_Construct((stringbuf_shared_ptr*)a, x0, x1);
        return a;
    }

    internal static unsafe void FormatItemAllocator_ConstructAt(_Wrap_alloc* a, format_item_t* _Ptr, format_item_t* _Val)
    {
        format_item_t* ptr = _Ptr;
        void* pointer = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                FormatItem_CopyConstruct(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, pointer);
            }
        }
    }

    internal static unsafe void FormatItemAllocator_ConstructCopy(_Wrap_alloc* _Alval, format_item_t* _Pdest, format_item_t* _Src)
    {
        format_item_t* pointer = _Pdest;
        void* pointer2 = _Pdest;
        bool flag = false;
        try
        {
            if (_Pdest != null)
            {
                FormatItem_CopyConstruct(_Pdest, _Src);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(pointer, pointer2);
            }
        }
    }

    internal static unsafe format_item_t* PassThroughFormatItemRef(format_item_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructFormatItem(format_item_t* _Ptr, format_item_t* _Val)
    {
        format_item_t* ptr = _Ptr;
        void* pointer = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                FormatItem_CopyConstruct(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, pointer);
            }
        }
    }

    internal static unsafe void FormatItemAllocator_ConstructCopyAt(_Wrap_alloc* a, format_item_t* _Ptr, format_item_t* _Val)
    {
        format_item_t* pointer = _Ptr;
        void* pointer2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                FormatItem_CopyConstruct(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(pointer, pointer2);
            }
        }
    }

    internal static unsafe format_item_t* PassThroughFormatItemPointer(format_item_t* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes nothing to a and returns it as given.
    /// </summary>
    internal static unsafe sp_any_pointer* AnyPointer_FromStringBufPtr(sp_any_pointer* a, stringbuf_shared_ptr* b)
    {
        return a;
    }

    internal static unsafe sp_any_pointer* AnyPointer_FromAltStringBuf(sp_any_pointer* a, altstringbuf* b)
    {
        return a;
    }

    internal static unsafe void jcy(sp_array_base* a)
    {
    }

    /// <summary>
    /// Returns arg unchanged and releases nothing.
    /// </summary>
    internal static unsafe altstringbuf** NoOpDeleter_Invoke(oaltstringstream.No_Op* a, altstringbuf** arg)
    {
        return arg;
    }

    internal static unsafe complex_control* Format_Modulo(complex_control* a, int* x)
    {
        // Feeds x to the formatter and returns whatever Format_Feed returns.
        return Format_Feed(a, x);
    }

    internal static unsafe void FormatPutHead(wostream* a, int* b)
    {
    }

    internal static unsafe void FormatPutLast(wostream* os, int* x)
    {
        // Writes the integer value that x points to on the wide stream.
        WideOstream_InsertInt(os, *x);
    }

    /// <summary>
    /// Returns d1 only when it is strictly earlier. Equal dates return d2.
    /// </summary>
    internal static DateTime EarlierDate(DateTime d1, DateTime d2)
    {
        DateTime result;
        if (d1 < d2)
        {
            result = d1;
        }
        else
        {
            result = d2;
        }
        return result;
    }

    /// <summary>
    /// Returns d1 only when it is strictly later. Equal dates return d2.
    /// </summary>
    internal static DateTime LaterDate(DateTime d1, DateTime d2)
    {
        DateTime result;
        if (d1 > d2)
        {
            result = d1;
        }
        else
        {
            result = d2;
        }
        return result;
    }

    /// <summary>
    /// Stores the session_spans address in the first word and clears the three-word vector at
    /// offset 4, leaving it empty with no buffer.
    /// </summary>
    internal static unsafe SessionsManager* SessionsManager_Construct(SessionsManager* a, nsession_t* session_spans)
    {
        *(int*)a = (int)session_spans;
        session_vector* num = (session_vector*)((nint)a + 4);
        *(int*)num = 0;
        *(int*)((nint)num + 4) = 0;
        *(int*)((nint)num + 8) = 0;
        return a;
    }

    /// <summary>
    /// Copies the int at offset 0, then moves the targets of the two handles at offsets 4 and 8
    /// into a's own handles. This requires a's handles to be allocated already. Offset 12 is copied
    /// through WorkItemIds_Assign.
    /// </summary>
    internal static unsafe SessionStatus* SessionStatus_Assign(SessionStatus* a, SessionStatus* b)
    {
        *(int*)a = *(int*)b;
        ValueType first = TimeHandle_Get((GCHandleCookie*)((nint)b + 4));
        // The 32-bit value stored in a is turned back into a GCHandle. Only its Target is
        // replaced, so a and b keep separate handles.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((nint)a + 4));
        handle.Target = first;
        ValueType second = TimeHandle_Get((GCHandleCookie*)((nint)b + 8));
        GCHandle handle2 = (GCHandle)new IntPtr(*(int*)((nint)a + 8));
        handle2.Target = second;
        WorkItemIds_Assign((WorkItemIDs*)((nint)a + 12), (WorkItemIDs*)((nint)b + 12));
        return a;
    }

    /// <summary>
    /// Assigns four optional values, at offsets 0, 8, 16 and 24. Each is a flag byte followed by a
    /// 32-bit value at +4. Both set: the value is copied. Only a set: a's flag is cleared. Only b
    /// set: the value is written and then a's flag is set. Both clear: nothing changes.
    /// </summary>
    internal static unsafe WorkItemIDs* WorkItemIds_Assign(WorkItemIDs* a, WorkItemIDs* b)
    {
        if (*(byte*)a != 0)
        {
            if (*(byte*)b != 0)
            {
                *(int*)((nint)a + 4) = *(int*)((nint)b + 4);
            }
            else
            {
                *(sbyte*)a = 0;
            }
        }
        else if (*(byte*)b != 0)
        {
            WorkItemIDs* ptr = (WorkItemIDs*)((nint)a + 4);
            if (ptr != null)
            {
                *(int*)ptr = *(int*)((nint)b + 4);
            }
            *(sbyte*)a = 1;
        }
        // The second optional value uses the same rule, 8 bytes further on.
        optional_uint* ptr2 = (optional_uint*)((nint)a + 8);
        if (*(byte*)ptr2 != 0)
        {
            if (*((byte*)b + 8) != 0)
            {
                *(int*)((nint)ptr2 + 4) = *(int*)((nint)b + 8 + 4);
            }
            else
            {
                *(sbyte*)ptr2 = 0;
            }
        }
        else if (*((byte*)b + 8) != 0)
        {
            optional_uint* ptr3 = (optional_uint*)((nint)ptr2 + 4);
            if (ptr3 != null)
            {
                *(int*)ptr3 = *(int*)((nint)b + 8 + 4);
            }
            *(sbyte*)ptr2 = 1;
        }
        optional_uint* ptr4 = (optional_uint*)((nint)a + 16);
        if (*(byte*)ptr4 != 0)
        {
            if (*((byte*)b + 16) != 0)
            {
                *(int*)((nint)ptr4 + 4) = *(int*)((nint)b + 16 + 4);
            }
            else
            {
                *(sbyte*)ptr4 = 0;
            }
        }
        else if (*((byte*)b + 16) != 0)
        {
            optional_uint* ptr5 = (optional_uint*)((nint)ptr4 + 4);
            if (ptr5 != null)
            {
                *(int*)ptr5 = *(int*)((nint)b + 16 + 4);
            }
            *(sbyte*)ptr4 = 1;
        }
        optional_uint* ptr6 = (optional_uint*)((nint)a + 24);
        if (*(byte*)ptr6 != 0)
        {
            if (*((byte*)b + 24) != 0)
            {
                *(int*)((nint)ptr6 + 4) = *(int*)((nint)b + 24 + 4);
            }
            else
            {
                *(sbyte*)ptr6 = 0;
            }
        }
        else if (*((byte*)b + 24) != 0)
        {
            optional_uint* ptr7 = (optional_uint*)((nint)ptr6 + 4);
            if (ptr7 != null)
            {
                *(int*)ptr7 = *(int*)((nint)b + 24 + 4);
            }
            *(sbyte*)ptr6 = 1;
        }
        return a;
    }

    /// <summary>
    /// Stores the summary address in the first word.
    /// </summary>
    internal static unsafe SummaryManager* SummaryManager_Construct(SummaryManager* a, UserActivitySummary* summary)
    {
        *(int*)a = (int)summary;
        return a;
    }

    /// <summary>
    /// Clears the three words, giving an empty vector.
    /// </summary>
    internal static unsafe UserActivitySummary* UserActivitySummary_Construct(UserActivitySummary* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Frees the vector buffer only when the first word is non-null, after orphaning iterators and
    /// destroying the span elements in [first, last). All three words are then zeroed in every
    /// case, so a second call finds a null first word and frees nothing.
    /// </summary>
    internal static unsafe void SessionsManager_Destroy(SessionsManager* a)
    {
        session_vector* num = (session_vector*)((nint)a + 4);
        if (*(int*)num != 0)
        {
            OrphanAllIterators((_Container_base0*)num);
            _Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
            DestroySpanRange(*(int*)num, *(int*)((nint)num + 4), (session_allocator*)((nint)num + 12), tag);
            delete((void*)*(int*)num);
        }
        *(int*)num = 0;
        *(int*)((nint)num + 4) = 0;
        *(int*)((nint)num + 8) = 0;
    }

    /// <summary>
    /// Does nothing, so the summary pointer stored by SummaryManager_Construct is never freed here.
    /// </summary>
    internal static unsafe void SummaryManager_Destroy(SummaryManager* a)
    {
    }

    [SpecialName]
    internal static unsafe UserActivitySummary* UserActivitySummary_Construct(UserActivitySummary* a, UserActivitySummary* b)
    {
        // The copy is delegated to UserActivitySummary_Assign on the vector part at offset 0.
        UserActivitySummary_Assign((vector_base*)a, (vector_base*)b);
        return a;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe GCHandleCookie* TimeHandle_Construct(GCHandleCookie* a)
    {
        // Allocates a handle with a null target and stores it as a 32-bit value. The assign
        // methods later replace its Target without allocating a new handle.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)value.ToPointer();
        return a;
    }

    internal static unsafe GCHandleCookie* TimeHandle_Construct(GCHandleCookie* a, ValueType t)
    {
        // Allocates a new handle that holds t and stores its value in the first word of a.
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(int*)a = (int)value.ToPointer();
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe GCHandleCookie* TimeHandle_Assign(GCHandleCookie* a, ValueType t)
    {
        IntPtr value = new IntPtr(*(int*)a);
        GCHandle gCHandle = (GCHandle)value;
        // Replaces the target of the existing handle. The stored handle value itself is unchanged.
        gCHandle.Target = t;
        return a;
    }

    internal static unsafe GCHandleCookie* TimeHandle_Assign(GCHandleCookie* a, GCHandleCookie* r)
    {
        // Reads r's target and puts it into a's own handle, so the two handles stay distinct
        // afterwards.
        ValueType target = TimeHandle_Get(r);
        IntPtr value = new IntPtr(*(int*)a);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Target = target;
        return a;
    }

    [SecuritySafeCritical]
    internal static unsafe ValueType TimeHandle_Get(GCHandleCookie* a)
    {
        IntPtr value = new IntPtr(*(int*)a);
        GCHandle gCHandle = (GCHandle)value;
        // The target is cast to ValueType. A handle created with a null target returns null.
        return (ValueType)gCHandle.Target;
    }

    /// <summary>
    /// Only the flag byte is cleared. The value word at offset 4 is left as it was.
    /// </summary>
    internal static unsafe optional_uint* OptionalUint_Construct(optional_uint* a)
    {
        *(sbyte*)a = 0;
        return a;
    }

    [SpecialName]
    internal static unsafe optional_uint* OptionalUint_Construct(optional_uint* a, optional_uint* rhs)
    {
        *(sbyte*)a = 0;
        if (*(byte*)rhs != 0)
        {
            uint* ptr = (uint*)((nint)a + 4);
            if (ptr != null)
            {
                *(int*)ptr = *(int*)((nint)rhs + 4);
            }
            *(sbyte*)a = 1;
        }
        return a;
    }

    /// <summary>
    /// Same assignment rule as WorkItemIds_Assign, for a single optional_uint.
    /// </summary>
    internal static unsafe optional_uint* OptionalUint_Assign(optional_uint* a, optional_uint* rhs)
    {
        if (*(byte*)a != 0)
        {
            if (*(byte*)rhs != 0)
            {
                *(int*)((nint)a + 4) = *(int*)((nint)rhs + 4);
            }
            else
            {
                *(sbyte*)a = 0;
            }
        }
        else if (*(byte*)rhs != 0)
        {
            optional_uint* ptr = (optional_uint*)((nint)a + 4);
            if (ptr != null)
            {
                *(int*)ptr = *(int*)((nint)rhs + 4);
            }
            *(sbyte*)a = 1;
        }
        return a;
    }

    internal static unsafe ValueRoot* TimeSpentHandle_Construct(ValueRoot* a, ValueType t)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(int*)a = (int)value.ToPointer();
        return a;
    }

    [SpecialName]
    internal static unsafe ValueRoot* TimeSpentHandle_Construct(ValueRoot* a, ValueRoot* r)
    {
        IntPtr value = new IntPtr(*(int*)r);
        GCHandle gCHandle = (GCHandle)value;
        // A new handle is allocated for r's current target, so each ValueRoot owns its own handle
        // rather than sharing r's handle.
        IntPtr value2 = (IntPtr)GCHandle.Alloc(gCHandle.Target);
        *(int*)a = (int)value2.ToPointer();
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ValueRoot* TimeSpentHandle_Assign(ValueRoot* a, ValueType t)
    {
        IntPtr value = new IntPtr(*(int*)a);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Target = t;
        return a;
    }

    internal static unsafe ValueRoot* TimeSpentHandle_Assign(ValueRoot* a, ValueRoot* r)
    {
        // The source target is read through ValueRoot_GetTarget and stored into a's existing
        // handle.
        ValueType target = ValueRoot_GetTarget(r);
        IntPtr value = new IntPtr(*(int*)a);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Target = target;
        return a;
    }

    [SecuritySafeCritical]
    internal static unsafe ValueType TimeSpentHandle_Get(ValueRoot* a)
    {
        IntPtr value = new IntPtr(*(int*)a);
        GCHandle gCHandle = (GCHandle)value;
        return (ValueType)gCHandle.Target;
    }

    [return: MarshalAs(UnmanagedType.U1 )]
    internal static unsafe bool SpanVector_IsEmpty(span_vector* a)
    {
        // Empty exactly when the first and last words are equal. A vector zeroed by its
        // constructor counts as empty.
        return (byte)((*(int*)a == *(int*)((nint)a + 4)) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Appends a copy of *_Val to the 44-byte span vector. The word at offset 4 is the write
    /// position, and the word at 8 is the limit that triggers SpanVector_Reserve. The first branch
    /// handles a _Val that lies inside the vector's own [first, last) range.
    /// </summary>
    internal static unsafe void SpanVector_PushBack(span_vector* a, UserActivitySpan* _Val)
    {
        uint num = (uint)(*(int*)((nint)a + 4));
        int num2;
        // Compares the addresses as unsigned values. The test is true only when _Val lies in
        // [first, last).
        if ((nuint)_Val < num && (uint)(*(int*)a) <= (nuint)_Val)
        {
            num2 = 1;
        }
        else
        {
            num2 = 0;
        }
        if ((byte)num2 != 0)
        {
            // Keep the index instead of the address, so the element can be found again after SpanVector_Reserve
            // reallocates.
            nint num3 = ((nint)_Val - *(int*)a) / 44;
            // The capacity test uses num, the last pointer read before the test. It calls
            // SpanVector_Reserve(a, 1) only when last has reached the limit word.
            if ((int)num == *(int*)((nint)a + 8))
            {
                SpanVector_Reserve(a, 1u);
            }
            // The source is located again from the saved index. For example, first = 1000 and _Val
            // = 1088 give index 2. If reserving moves the buffer to 5000, the copy reads from
            // 5088.
            UserActivitySpan* ptr = (UserActivitySpan*)(num3 * 44 + *(int*)a);
            UserActivitySpan* pointer = (UserActivitySpan*)(*(int*)((nint)a + 4));
            UserActivitySpan* ptr2 = pointer;
            bool flag = false;
            try
            {
                if (pointer != null)
                {
                    // The copy is built at the current last slot. last moves on by 44 only after
                    // the try/finally completes.
                    UserActivitySpan_CopyConstruct(pointer, ptr);
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    delete(ptr2, pointer);
                }
            }
            *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 44;
            return;
        }
        // For a source outside the vector no index is needed, so _Val is used directly after the
        // capacity check.
        if ((int)num == *(int*)((nint)a + 8))
        {
            SpanVector_Reserve(a, 1u);
        }
        void* pointer2 = (void*)(*(int*)((nint)a + 4));
        UserActivitySpan* ptr3 = (UserActivitySpan*)pointer2;
        bool flag2 = false;
        try
        {
            if (pointer2 != null)
            {
                UserActivitySpan_CopyConstruct((UserActivitySpan*)pointer2, _Val);
            }
            flag2 = true;
        }
        finally
        {
            if (!flag2)
            {
                delete(ptr3, pointer2);
            }
        }
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 44;
    }

    /// <summary>
    /// Zeroes the three words, giving an empty vector.
    /// </summary>
    internal static unsafe window_vector* WindowVector_Construct(window_vector* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Same as SpanVector_PushBack, for 12-byte Window elements, growing through SummaryWindowVector_Reserve.
    /// </summary>
    internal static unsafe void WindowVector_PushBack(window_vector* a, UserActivitySummary.Window* _Val)
    {
        uint num = (uint)(*(int*)((nint)a + 4));
        int num2;
        if ((nuint)_Val < num && (uint)(*(int*)a) <= (nuint)_Val)
        {
            num2 = 1;
        }
        else
        {
            num2 = 0;
        }
        if ((byte)num2 != 0)
        {
            // Window elements are 12 bytes, so _Val = first + 36 gives index 3. The element is
            // found again at that index after reserving.
            nint num3 = ((nint)_Val - *(int*)a) / 12;
            if ((int)num == *(int*)((nint)a + 8))
            {
                SummaryWindowVector_Reserve(a, 1u);
            }
            UserActivitySummary.Window* ptr = (UserActivitySummary.Window*)(num3 * 12 + *(int*)a);
            UserActivitySummary.Window* pointer = (UserActivitySummary.Window*)(*(int*)((nint)a + 4));
            UserActivitySummary.Window* ptr2 = pointer;
            bool flag = false;
            try
            {
                if (pointer != null)
                {
                    SummaryWindow_CopyConstruct(pointer, ptr);
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    delete(ptr2, pointer);
                }
            }
            *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 12;
            return;
        }
        if ((int)num == *(int*)((nint)a + 8))
        {
            SummaryWindowVector_Reserve(a, 1u);
        }
        void* pointer2 = (void*)(*(int*)((nint)a + 4));
        UserActivitySummary.Window* ptr3 = (UserActivitySummary.Window*)pointer2;
        bool flag2 = false;
        try
        {
            if (pointer2 != null)
            {
                // The copy is built at the current last slot. last then moves on by one 12-byte
                // element.
                SummaryWindow_CopyConstruct((UserActivitySummary.Window*)pointer2, _Val);
            }
            flag2 = true;
        }
        finally
        {
            if (!flag2)
            {
                delete(ptr3, pointer2);
            }
        }
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 12;
    }

    /// <summary>
    /// Zeroes the three words, giving an empty vector.
    /// </summary>
    internal static unsafe day_vector* DayVector_Construct(day_vector* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }
}
