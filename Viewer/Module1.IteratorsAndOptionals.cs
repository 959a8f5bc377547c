/*
 * Provides low-level helpers that work on the raw memory layouts of narrow and wide strings, deque
 * iterators, vectors of file names, optional values, a string stream buffer and Gregorian dates.
 * The strings keep their characters either inline or behind a pointer at offset 0, with the length
 * at offset 16 and the capacity at offset 20, and the capacity decides which storage is live. The
 * optional wrappers hold a flag byte at offset 0 and the value at offset 4; their destroy helpers
 * release the value and clear the flag, so a second call does nothing. Iterators are bare
 * pointers, or a container pointer plus an index, so comparisons and differences read only the
 * pointer or index field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;
using boost.foreach_detail_;

internal partial class Module1
{
    internal static unsafe sbyte* CopyNarrowChars(sbyte* _First, sbyte* _Last, sbyte* _Dest)
    {
        // The byte count is the pointer distance, because each element is one byte; for example,
        // First 0x1000 and Last 0x1005 give 5.
        int count = (int)((nint)_Last - (nint)_First);
        // memmove rather than a plain copy, so the call is still correct when the source and
        // destination ranges overlap.
        memmove(_Dest, _First, (uint)count);
        // Returns one past the last byte written, so the caller can chain further copies; Dest
        // 0x2000 with count 5 returns 0x2005.
        return (sbyte*)(count + (nint)_Dest);
    }

    /// <summary>
    /// Identity helper that returns the character pointer unchanged.
    /// </summary>
    internal static unsafe sbyte* PassThroughNarrowCharPointer(sbyte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns an empty tag value that only selects the scalar-pointer overload of
    /// CopyCharPointersTagged; the two arguments are never read.
    /// </summary>
    internal static unsafe _Scalar_ptr_iterator_tag MakeCharPointerScalarTag(sbyte** a, sbyte** b)
    {
        return default(_Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Copies a range of character pointers as raw bytes, with 4-byte elements; the allocator and
    /// tag parameters are never read.
    /// </summary>
    internal static unsafe sbyte** CopyCharPointersTagged(sbyte** _First, sbyte** _Last, sbyte** _Dest, CharPointerAllocator* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004)
    {
        // Rounds the byte distance down to whole 4-byte elements. A 12-byte range gives 12 >> 2 =
        // 3 pointers, times 4 = 12 bytes.
        uint count = (uint)(((nint)_Last - (nint)_First) >> 2) * 4;
        // Adds the byte count to the destination that memmove returns, which yields the end of the
        // copied range in the destination.
        return (sbyte**)((nint)memmove(_Dest, _First, count) + (int)count);
    }

    /// <summary>
    /// Returns null; only the pointer's type carries meaning, never its value.
    /// </summary>
    internal static unsafe sbyte** ValueType_OfCharPointerIterator(sbyte** a)
    {
        return null;
    }

    /// <summary>
    /// Has an empty body, because character pointers need no per-element cleanup before their
    /// storage is released.
    /// </summary>
    internal static unsafe void DestroyCharPointerRangeTagged(sbyte** _First, sbyte** _Last, CharPointerAllocator* _Al, _Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    /// <summary>
    /// Copies one byte from Val into Ptr when Ptr is not null.
    /// </summary>
    internal static unsafe void ConstructNarrowCharAt(sbyte* _Ptr, sbyte* _Val)
    {
        sbyte* _Ptr2 = _Ptr;
        void* ptr = _Ptr;
        // The success flag is set only after the copy, so the finally block can tell a normal exit
        // from an exception.
        bool success = false;
        try
        {
            // A null target skips the store, and the method still counts as a success.
            if (!(_Ptr == null))
            {
                *_Ptr = *_Val;
            }
            success = true;
        }
        finally
        {
            if (!success)
            {
                // Runs only if the try block threw before success was set, and then releases the
                // target storage.
                delete(_Ptr2, ptr);
            }
        }
    }

    /// <summary>
    /// Stores the raw pointer Right, as a 32-bit value, into the iterator's first field and returns
    /// the same iterator.
    /// </summary>
    internal static unsafe NarrowStringIterator* NarrowStringIterator_Rechecked(NarrowStringIterator* a, sbyte* _Right)
    {
        *(int*)a = (int)_Right;
        return a;
    }

    /// <summary>
    /// Reads the character pointer kept in the iterator's first field, with no range check.
    /// </summary>
    internal static unsafe sbyte* NarrowStringIterator_Unchecked(NarrowStringIterator* a)
    {
        return *(sbyte**)a;
    }

    /// <summary>
    /// Two const deque iterators are unequal when their 32-bit indices at offset 8 differ; the
    /// container field is not compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DequeConstIterator_NotEquals(CharDequeConstIterator* a, CharDequeConstIterator* _Right)
    {
        return *(uint*)((nint)a + 8) == *(uint*)((nint)_Right + 8)
            ? false
            : true;
    }

    /// <summary>
    /// Compares only the index at offset 8, just like DequeConstIterator_NotEquals, so iterators
    /// into different deques with the same index count as equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DequeConstIterator_Equals(CharDequeConstIterator* a, CharDequeConstIterator* _Right)
    {
        return *(uint*)((nint)a + 8) == *(uint*)((nint)_Right + 8);
    }

    /// <summary>
    /// Returns an empty tag that picks the tagged CopyNarrowChars overload; neither argument is
    /// read.
    /// </summary>
    internal static unsafe _Scalar_ptr_iterator_tag MakeNarrowCharScalarTag(sbyte* a, sbyte* b)
    {
        return default(_Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Tagged form of CopyNarrowChars with the same arithmetic: it copies Last - First bytes with
    /// memmove and returns Dest plus that count.
    /// </summary>
    internal static unsafe sbyte* CopyNarrowChars(sbyte* _First, sbyte* _Last, sbyte* _Dest, _Scalar_ptr_iterator_tag __unnamed003)
    {
        int count = (int)((nint)_Last - (nint)_First);
        memmove(_Dest, _First, (uint)count);
        return (sbyte*)(count + (nint)_Dest);
    }

    /// <summary>
    /// For random-access deque iterators this hands off to RotateDequeChars, passing two trailing
    /// zeros; the tag only picks this overload.
    /// </summary>
    internal static unsafe void RotateDequeCharsRandomAccess(UncheckedCharDequeIterator _First, UncheckedCharDequeIterator _Mid, UncheckedCharDequeIterator _Last, random_access_iterator_tag __unnamed003)
    {
        RotateDequeChars(_First, _Mid, _Last, 0, 0);
    }

    /// <summary>
    /// Moves the checked deque iterator by changing its index at offset 8 in unsigned arithmetic. A
    /// negative offset wraps around, so index 5 plus -2 gives 3.
    /// </summary>
    internal static unsafe void AdvanceDequeIterator(CharDequeIterator* _Where, int _Off)
    {
        *(uint*)((nint)_Where + 8) = *(uint*)((nint)_Where + 8) + (uint)_Off;
    }

    /// <summary>
    /// Writes Count copies of the pointer stored at Val into consecutive 4-byte slots starting at
    /// Dest.
    /// </summary>
    internal static unsafe void FillCharPointers(sbyte** _Dest, uint _Count, sbyte** _Val)
    {
        // A count of 0 writes nothing, because the do/while loop would otherwise run once before
        // testing the count.
        if (0u < _Count)
        {
            do
            {
                *_Dest = *_Val;
                _Count = _Count - 1u;
                // Steps 4 bytes to the next slot; three copies starting at 0x100 fill 0x100, 0x104
                // and 0x108.
                _Dest = (sbyte**)((nint)_Dest + 4);
            }
            while (_Count > 0u);
        }
    }

    /// <summary>
    /// Unchecked deque iterators keep their index at offset 4, right after the container pointer at
    /// offset 0; increment adds 1 to that index.
    /// </summary>
    internal static unsafe UncheckedCharDequeIterator* DequeUncheckedIterator_Increment(UncheckedCharDequeIterator* a)
    {
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 1;
        return a;
    }

    /// <summary>
    /// Subtracts 1 from the index at offset 4 with no lower bound check, so index 0 wraps to -1.
    /// </summary>
    internal static unsafe UncheckedCharDequeIterator* DequeUncheckedIterator_Decrement(UncheckedCharDequeIterator* a)
    {
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + -1;
        return a;
    }

    /// <summary>
    /// Inequality looks only at the index at offset 4, not at the container pointer at offset 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DequeUncheckedConstIterator_NotEquals(xu* a, xu* _Right)
    {
        return *(uint*)((nint)a + 4) == *(uint*)((nint)_Right + 4)
            ? false
            : true;
    }

    /// <summary>
    /// Replaces N0 characters at Off with all of Right, by passing position 0 and the maximum count
    /// to the longer overload; the count is meant to be clipped to Right's length.
    /// </summary>
    internal static unsafe NarrowString* NarrowString_Replace(NarrowString* a, uint _Off, uint _N0, NarrowString* _Right)
    {
        return NarrowString_Replace(a, _Off, _N0, _Right, 0u, uint.MaxValue);
    }

    /// <summary>
    /// Builds an unchecked deque iterator from a container pointer (offset 0) and an index (offset
    /// 4), the layout the Increment, Decrement and Difference helpers read.
    /// </summary>
    internal static unsafe UncheckedCharDequeIterator* DequeUncheckedIterator_Construct(UncheckedCharDequeIterator* a, uint _Off, _Container_base12* _Pdeque)
    {
        *(_Container_base12**)a = _Pdeque;
        *(uint*)((nint)a + 4) = _Off;
        return a;
    }

    /// <summary>
    /// Same +1 step on the index at offset 4 as DequeUncheckedIterator_Increment, for the const
    /// variant.
    /// </summary>
    internal static unsafe xu* DequeUncheckedConstIterator_Increment(xu* a)
    {
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 1;
        return a;
    }

    /// <summary>
    /// Same -1 step on the index at offset 4, for the const variant.
    /// </summary>
    internal static unsafe xu* DequeUncheckedConstIterator_Decrement(xu* a)
    {
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + -1;
        return a;
    }

    /// <summary>
    /// Equality on the offset-4 index alone, the inverse of DequeUncheckedConstIterator_NotEquals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DequeUncheckedConstIterator_Equals(xu* a, xu* _Right)
    {
        return *(uint*)((nint)a + 4) == *(uint*)((nint)_Right + 4);
    }

    /// <summary>
    /// Fills the const unchecked iterator with the same two fields as
    /// DequeUncheckedIterator_Construct.
    /// </summary>
    internal static unsafe xu* DequeUncheckedConstIterator_Construct(xu* a, uint _Off, _Container_base12* _Pdeque)
    {
        *(_Container_base12**)a = _Pdeque;
        *(uint*)((nint)a + 4) = _Off;
        return a;
    }

    /// <summary>
    /// Returns null; only the type of the returned pointer is used.
    /// </summary>
    internal static unsafe int* DistanceType_OfDequeUncheckedIterator(UncheckedCharDequeIterator a)
    {
        return null;
    }

    /// <summary>
    /// Returns null; only the type of the returned pointer is used.
    /// </summary>
    internal static unsafe sbyte* ValueType_OfDequeUncheckedIterator(UncheckedCharDequeIterator a)
    {
        return null;
    }

    /// <summary>
    /// Adds the distance Last - First, taken from the indices at offset 8, to the signed counter at
    /// Off rather than overwriting it.
    /// </summary>
    internal static unsafe void AddDequeIteratorDistance(CharDequeIterator* _First, CharDequeIterator* _Last, int* _Off, random_access_iterator_tag __unnamed003)
    {
        uint _First2 = *(uint*)((nint)_First + 8);
        uint that = *(uint*)((nint)_Last + 8);
        // Unsigned subtraction, so a Last before First wraps. For example, 3 - 5 gives 0xFFFFFFFE,
        // which becomes -2 after the cast to int.
        uint count = that - _First2;
        *_Off = (int)((uint)(*_Off) + count);
    }

    /// <summary>
    /// Tagged random-access form of AdvanceDequeIterator; it changes the offset-8 index in the same
    /// way.
    /// </summary>
    internal static unsafe void AdvanceDequeIterator(CharDequeIterator* _Where, int _Off, random_access_iterator_tag __unnamed002)
    {
        *(uint*)((nint)_Where + 8) = *(uint*)((nint)_Where + 8) + (uint)_Off;
    }

    /// <summary>
    /// Difference between a mutable and a const checked iterator, from their offset-8 indices.
    /// </summary>
    internal static unsafe int DequeIterator_Difference(CharDequeIterator* a, CharDequeConstIterator* _Right)
    {
        uint _First = *(uint*)((nint)a + 8);
        uint that = *(uint*)((nint)_Right + 8);
        // The uint result is cast to int, so 2 - 7 wraps and then reads as -5.
        uint result = _First - that;
        return (int)result;
    }

    /// <summary>
    /// Difference of unchecked iterators from their offset-4 indices, with the same wrap-then-cast
    /// rule as DequeIterator_Difference.
    /// </summary>
    internal static unsafe int DequeUncheckedIterator_Difference(UncheckedCharDequeIterator* a, xu* _Right)
    {
        uint _First = *(uint*)((nint)a + 4);
        uint that = *(uint*)((nint)_Right + 4);
        uint result = _First - that;
        return (int)result;
    }

    /// <summary>
    /// Adds Off to the offset-4 index in place and returns the same iterator, so calls can be
    /// chained.
    /// </summary>
    internal static unsafe UncheckedCharDequeIterator* DequeUncheckedIterator_Advance(UncheckedCharDequeIterator* a, int _Off)
    {
        *(uint*)((nint)a + 4) = *(uint*)((nint)a + 4) + (uint)_Off;
        return a;
    }

    /// <summary>
    /// Const unchecked difference, computed the same way from the offset-4 indices.
    /// </summary>
    internal static unsafe int DequeUncheckedConstIterator_Difference(xu* a, xu* _Right)
    {
        uint _First = *(uint*)((nint)a + 4);
        uint that = *(uint*)((nint)_Right + 4);
        uint result = _First - that;
        return (int)result;
    }

    /// <summary>
    /// Const unchecked advance, changing the offset-4 index in place.
    /// </summary>
    internal static unsafe xu* DequeUncheckedConstIterator_Advance(xu* a, int _Off)
    {
        *(uint*)((nint)a + 4) = *(uint*)((nint)a + 4) + (uint)_Off;
        return a;
    }

    /// <summary>
    /// Prefix increment of a checked iterator's index at offset 8.
    /// </summary>
    internal static unsafe CharDequeIterator* DequeIterator_Increment(CharDequeIterator* a)
    {
        *(int*)((nint)a + 8) = *(int*)((nint)a + 8) + 1;
        return a;
    }

    /// <summary>
    /// Prefix increment of a checked const iterator's index at offset 8.
    /// </summary>
    internal static unsafe CharDequeConstIterator* DequeConstIterator_Increment(CharDequeConstIterator* a)
    {
        *(int*)((nint)a + 8) = *(int*)((nint)a + 8) + 1;
        return a;
    }

    /// <summary>
    /// Unsigned-counter form of AddDequeIteratorDistance; it adds the wrapped uint difference
    /// directly to Off.
    /// </summary>
    internal static unsafe void AddDequeIteratorDistance(CharDequeIterator* _First, CharDequeIterator* _Last, uint* _Off, random_access_iterator_tag __unnamed003)
    {
        uint _First2 = *(uint*)((nint)_First + 8);
        uint that = *(uint*)((nint)_Last + 8);
        uint count = that - _First2;
        *_Off = *_Off + count;
    }

    /// <summary>
    /// Has an empty body, because a single char needs no cleanup.
    /// </summary>
    internal static unsafe void DestroyNarrowCharAt(sbyte* a)
    {
    }

    /// <summary>
    /// String iterators hold one 32-bit pointer, so their difference is a character count; pointers
    /// 0x1008 and 0x1003 give 5.
    /// </summary>
    internal static unsafe int NarrowStringConstIterator_Difference(NarrowStringConstIterator* a, NarrowStringConstIterator* _Right)
    {
        return *(int*)a - *(int*)_Right;
    }

    /// <summary>
    /// Zeroes both 32-bit fields of the iterator base, leaving it attached to nothing.
    /// </summary>
    internal static unsafe _Iterator_base12* IteratorBase12_Construct(_Iterator_base12* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Zeroes both 32-bit fields of the container proxy.
    /// </summary>
    internal static unsafe _Container_proxy* ContainerProxy_Construct(_Container_proxy* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Copies the parent's first field into the iterator only when a parent is given; a null parent
    /// leaves the iterator as it was.
    /// </summary>
    internal static unsafe void IteratorBase12_Adopt(_Iterator_base12* a, _Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(int*)a = *(int*)_Parent;
        }
    }

    /// <summary>
    /// Has an empty body; destroying the iterator base needs no work here.
    /// </summary>
    internal static unsafe void IteratorBase12_Destroy(_Iterator_base12* a)
    {
    }

    /// <summary>
    /// Computes the end iterator as the data pointer plus the length at offset 16.
    /// </summary>
    internal static unsafe NarrowStringIterator* NarrowString_End(NarrowString* a, NarrowStringIterator* b)
    {
        sbyte* ptr;
        // A capacity of 16 or more at offset 20 means the characters live on the heap, with the
        // pointer at offset 0; a lower capacity means they sit inline in the first 16 bytes.
        if (16u <= *(uint*)((nint)a + 20))
        {
            ptr = *(sbyte**)a;
        }
        else
        {
            ptr = (sbyte*)a;
        }
        *(int*)b = (int)((nint)(*(uint*)((nint)a + 16)) + (nint)ptr);
        return b;
    }

    /// <summary>
    /// Stores only the character pointer; the container argument is never read.
    /// </summary>
    internal static unsafe NarrowStringConstIterator* NarrowStringConstIterator_Construct(NarrowStringConstIterator* a, sbyte* _Parg, _Container_base0* _Pstring)
    {
        *(sbyte**)a = _Parg;
        return a;
    }

    /// <summary>
    /// Stores only the character pointer; the container argument is never read.
    /// </summary>
    internal static unsafe NarrowStringIterator* NarrowStringIterator_Construct(NarrowStringIterator* a, sbyte* _Parg, _Container_base0* _Pstring)
    {
        *(sbyte**)a = _Parg;
        return a;
    }

    /// <summary>
    /// Begin uses the same inline-or-heap choice as NarrowString_End, but without adding the
    /// length.
    /// </summary>
    internal static unsafe NarrowStringIterator* NarrowString_Begin(NarrowString* a, NarrowStringIterator* b)
    {
        sbyte* ptr;
        if (16u <= *(uint*)((nint)a + 20))
        {
            ptr = *(sbyte**)a;
        }
        else
        {
            ptr = (sbyte*)a;
        }
        *(sbyte**)b = ptr;
        return b;
    }

    /// <summary>
    /// Counts the bytes before the first zero byte; an empty string gives 0, and "abc" gives 3.
    /// </summary>
    internal static unsafe uint NarrowCStringLength(sbyte* s)
    {
        sbyte* ptr = s;
        // Checks the first byte before the loop, so an empty string never moves the pointer past
        // its terminator.
        if (*s != 0)
        {
            do
            {
                ptr++;
            }
            while (*ptr != 0);
        }
        return (uint)(int)((nint)ptr - (nint)s);
    }

    /// <summary>
    /// Returns the pointer stored in the iterator; the caller reads the char through it.
    /// </summary>
    internal static unsafe sbyte* NarrowStringConstIterator_Dereference(NarrowStringConstIterator* a)
    {
        return *(sbyte**)a;
    }

    internal static unsafe sbyte* NarrowStringIterator_Dereference(NarrowStringIterator* a)
    {
        return *(sbyte**)a;
    }

    /// <summary>
    /// Has an empty body; iterators need no compatibility check here.
    /// </summary>
    internal static unsafe void NarrowStringConstIterator_Compat(NarrowStringConstIterator* a, NarrowStringConstIterator* b)
    {
    }

    /// <summary>
    /// Equal when the two stored pointers match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NarrowStringConstIterator_Equals(NarrowStringConstIterator* a, NarrowStringConstIterator* _Right)
    {
        return *(int*)a == *(int*)_Right;
    }

    /// <summary>
    /// Not equal when the two stored pointers differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NarrowStringConstIterator_NotEquals(NarrowStringConstIterator* a, NarrowStringConstIterator* _Right)
    {
        return *(int*)a == *(int*)_Right
            ? false
            : true;
    }

    /// <summary>
    /// Moves the stored pointer forward by one byte.
    /// </summary>
    internal static unsafe NarrowStringConstIterator* NarrowStringConstIterator_Increment(NarrowStringConstIterator* a)
    {
        *(int*)a = *(int*)a + 1;
        return a;
    }

    /// <summary>
    /// Moves the stored pointer forward by one byte.
    /// </summary>
    internal static unsafe NarrowStringIterator* NarrowStringIterator_Increment(NarrowStringIterator* a)
    {
        *(int*)a = *(int*)a + 1;
        return a;
    }

    /// <summary>
    /// Always returns true, whatever the argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool huf(sbyte* a)
    {
        return true;
    }

    /// <summary>
    /// Puts the destination into the empty inline state (capacity 15, length 0, terminator at byte
    /// 0) before assigning, because NarrowString_Assign reads those fields.
    /// </summary>
    [SpecialName]
    internal static unsafe NarrowString* NarrowString_CopyConstruct(NarrowString* a, NarrowString* _Right)
    {
        *(int*)((nint)a + 20) = 15;
        *(int*)((nint)a + 16) = 0;
        *(sbyte*)a = 0;
        // Position 0 with the maximum count copies all of Right.
        NarrowString_Assign(a, _Right, 0u, uint.MaxValue);
        return a;
    }

    /// <summary>
    /// Measures the zero-terminated wide string, then assigns exactly that many chars.
    /// </summary>
    internal static unsafe WideString* WideString_AssignCString(WideString* a, char* _Ptr)
    {
        char* ptr = _Ptr;
        if (*(ushort*)_Ptr != 0)
        {
            do
            {
                ptr++;
            }
            while (*(ushort*)ptr != 0);
        }
        // The byte distance is halved because each char is 2 bytes; 6 bytes give 3 chars.
        uint count = (uint)((nint)ptr - (nint)_Ptr) >> 1;
        return WideString_Assign(a, _Ptr, count);
    }

    /// <summary>
    /// Shrinks through NarrowString_Erase, or grows by appending the missing count of _Ch; for size 5 and new size
    /// 8, three chars are added.
    /// </summary>
    internal static unsafe void NarrowString_Resize(NarrowString* a, uint _Newsize, sbyte _Ch)
    {
        uint _Metasize = *(uint*)((nint)a + 16);
        if (_Newsize <= _Metasize)
        {
            NarrowString_Erase(a, _Newsize, uint.MaxValue);
        }
        else
        {
            NarrowString_Append(a, _Newsize - _Metasize, _Ch);
        }
    }

    /// <summary>
    /// Same as the three-argument NarrowString_Resize, but fills with zero bytes when it grows.
    /// </summary>
    internal static unsafe void NarrowString_Resize(NarrowString* a, uint _Newsize)
    {
        uint _Metasize = *(uint*)((nint)a + 16);
        if (_Newsize <= _Metasize)
        {
            // Erasing from Newsize with the maximum count drops the whole tail; a size equal to
            // the current length erases nothing.
            NarrowString_Erase(a, _Newsize, uint.MaxValue);
        }
        else
        {
            NarrowString_Append(a, _Newsize - _Metasize, 0);
        }
    }

    /// <summary>
    /// Identity helper that returns the wide string pointer unchanged.
    /// </summary>
    internal static unsafe WideString* PassThroughWideString(WideString* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Resets a wide-character name to empty. Capacity 7 at offset 20 means an 8-char inline
    /// buffer, and 8 or more means a heap block at offset 0.
    /// </summary>
    internal static unsafe void FileName_Destroy(FileName* a)
    {
        FileName* ptr = (FileName*)((nint)a + 20);
        if (8u <= *(uint*)ptr)
        {
            // Only heap storage is freed; inline text lives inside the object itself.
            delete(*(sbyte**)a);
        }
        *(int*)ptr = 7;
        *(int*)((nint)a + 16) = 0;
        *(short*)a = 0;
    }

    /// <summary>
    /// Same release-and-reset sequence as FileName_Destroy, with the capacity read as a signed int
    /// and compared unsigned.
    /// </summary>
    internal static unsafe void CredStorage_Destroy(CredStorage* a)
    {
        CredStorage* ptr = (CredStorage*)((nint)a + 20);
        if (8u <= (uint)(*(int*)ptr))
        {
            delete(*(sbyte**)a);
        }
        *(int*)ptr = 7;
        *(int*)((nint)a + 16) = 0;
        *(short*)a = 0;
    }

    /// <summary>
    /// Assigns field by field: two wide strings, at offsets 0 and 28, each copied in full.
    /// </summary>
    internal static unsafe ProtectedRegInfo* ProtectedRegInfo_Assign(ProtectedRegInfo* a, ProtectedRegInfo* b)
    {
        WideString_Assign((WideString*)a, (WideString*)b, 0u, uint.MaxValue);
        WideString_Assign((WideString*)((nint)a + 28), (WideString*)((nint)b + 28), 0u, uint.MaxValue);
        return a;
    }

    /// <summary>
    /// Returns the 32-bit value at offset 88 of the settings block.
    /// </summary>
    internal static unsafe uint hva(Settings* a)
    {
        return *(uint*)((nint)a + 88);
    }

    /// <summary>
    /// True when the byte at offset 92 is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hvb(Settings* a)
    {
        return *(sbyte*)((nint)a + 92) != 0;
    }

    /// <summary>
    /// Runs the relative-path cleanup only when the flag byte at offset 0 shows a held value; the
    /// FalseTag only selects the overload.
    /// </summary>
    internal static unsafe void OptionalRelativePath_Destroy(boost.OptionalRelativePath* a)
    {
        if (*(sbyte*)a != 0)
        {
            boost.mpl.FalseTag _U = default(boost.mpl.FalseTag);
            OptionalRelativePathBase_DestroyImpl((boost.optional_detail.OptionalRelativePathBase*)a, _U);
        }
    }

    /// <summary>
    /// When the optional holds a value, frees any heap buffer of the wide string at offset 4,
    /// resets it to empty inline, and clears the flag.
    /// </summary>
    internal static unsafe void OptionalWideString_Destroy(boost.OptionalWideString* a)
    {
        if (*(sbyte*)a != 0)
        {
            WideString* ptr = (WideString*)((nint)a + 4);
            CredStorage* ptr2 = (CredStorage*)((nint)ptr + 20);
            if (8u <= (uint)(*(int*)ptr2))
            {
                delete(*(sbyte**)ptr);
            }
            *(int*)ptr2 = 7;
            *(int*)((nint)ptr + 16) = 0;
            *(short*)ptr = 0;
            *(sbyte*)a = 0;
        }
    }

    /// <summary>
    /// Returns the address of the value slot without checking the flag; the caller must know the
    /// optional is set.
    /// </summary>
    internal static unsafe WideString* OptionalWideString_Get(boost.OptionalWideString* a)
    {
        return (WideString*)((nint)a + 4);
    }

    /// <summary>
    /// The narrow-string form of OptionalWideString_Destroy: the heap threshold is 16 and the reset
    /// capacity is 15.
    /// </summary>
    internal static unsafe void OptionalNarrowString_Destroy(boost.OptionalNarrowString* a)
    {
        if (*(sbyte*)a != 0)
        {
            NarrowString* ptr = (NarrowString*)((nint)a + 4);
            ByteArray* ptr2 = (ByteArray*)((nint)ptr + 20);
            if (16u <= (uint)(*(int*)ptr2))
            {
                delete(*(sbyte**)ptr);
            }
            *(int*)ptr2 = 15;
            *(int*)((nint)ptr + 16) = 0;
            *(sbyte*)ptr = 0;
            *(sbyte*)a = 0;
        }
    }

    /// <summary>
    /// Returns the value slot at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe NarrowString* OptionalNarrowString_Get(boost.OptionalNarrowString* a)
    {
        return (NarrowString*)((nint)a + 4);
    }

    /// <summary>
    /// Returns the value slot at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe NarrowString* OptionalNarrowString_GetConst(boost.OptionalNarrowString* a)
    {
        return (NarrowString*)((nint)a + 4);
    }

    /// <summary>
    /// True when the flag byte is zero, that is, when the optional holds no string.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OptionalNarrowString_IsEmpty(boost.OptionalNarrowString* a)
    {
        return *(sbyte*)a == 0
            ? true
            : false;
    }

    /// <summary>
    /// Destroys the held relative path only when the flag is set;
    /// OptionalRelativePathBase_DestroyImpl then clears the flag.
    /// </summary>
    internal static unsafe void OptionalRelativePathBase_Destroy(boost.optional_detail.OptionalRelativePathBase* a)
    {
        if (*(sbyte*)a != 0)
        {
            boost.mpl.FalseTag _U = default(boost.mpl.FalseTag);
            OptionalRelativePathBase_DestroyImpl(a, _U);
        }
    }

    /// <summary>
    /// Releases and resets the wide string at offset 4 and clears the flag; an empty optional is
    /// left as it is.
    /// </summary>
    internal static unsafe void OptionalWideStringBase_Destroy(boost.optional_detail.OptionalWideStringBase* a)
    {
        if (*(sbyte*)a != 0)
        {
            CredStorage* ptr = (CredStorage*)((nint)a + 4 + 20);
            if (8u <= (uint)(*(int*)ptr))
            {
                delete(*(sbyte**)((nint)a + 4));
            }
            *(int*)ptr = 7;
            *(int*)((nint)a + 4 + 16) = 0;
            *(short*)((nint)a + 4) = 0;
            *(sbyte*)a = 0;
        }
    }

    /// <summary>
    /// Returns the value slot at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe WideString* OptionalWideStringBase_GetImpl(boost.optional_detail.OptionalWideStringBase* a)
    {
        return (WideString*)((nint)a + 4);
    }

    /// <summary>
    /// Releases and resets the narrow string at offset 4 and clears the flag, when one is held.
    /// </summary>
    internal static unsafe void OptionalNarrowStringBase_Destroy(boost.optional_detail.OptionalNarrowStringBase* a)
    {
        if (*(sbyte*)a != 0)
        {
            ByteArray* ptr = (ByteArray*)((nint)a + 4 + 20);
            if (16u <= (uint)(*(int*)ptr))
            {
                delete(*(sbyte**)((nint)a + 4));
            }
            *(int*)ptr = 15;
            *(int*)((nint)a + 4 + 16) = 0;
            *(sbyte*)((nint)a + 4) = 0;
            *(sbyte*)a = 0;
        }
    }

    /// <summary>
    /// True when the flag byte is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OptionalNarrowStringBase_IsInitialized(boost.optional_detail.OptionalNarrowStringBase* a)
    {
        return *(sbyte*)a == 0
            ? false
            : true;
    }

    /// <summary>
    /// Returns the value slot at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe NarrowString* OptionalNarrowStringBase_GetImpl(boost.optional_detail.OptionalNarrowStringBase* a)
    {
        return (NarrowString*)((nint)a + 4);
    }

    /// <summary>
    /// Returns the value slot at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe NarrowString* OptionalNarrowStringBase_GetObject(boost.optional_detail.OptionalNarrowStringBase* a)
    {
        return (NarrowString*)((nint)a + 4);
    }

    /// <summary>
    /// Same flag-guarded call to OptionalRelativePathBase_DestroyImpl as
    /// OptionalRelativePathBase_Destroy.
    /// </summary>
    internal static unsafe void OptionalRelativePathBase_DestroyIfInitialized(boost.optional_detail.OptionalRelativePathBase* a)
    {
        if (*(sbyte*)a != 0)
        {
            boost.mpl.FalseTag _U = default(boost.mpl.FalseTag);
            OptionalRelativePathBase_DestroyImpl(a, _U);
        }
    }

    /// <summary>
    /// True when the flag byte is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OptionalWideStringBase_IsInitialized(boost.optional_detail.OptionalWideStringBase* a)
    {
        return *(sbyte*)a == 0
            ? false
            : true;
    }

    /// <summary>
    /// Same flag-guarded release as OptionalWideStringBase_Destroy.
    /// </summary>
    internal static unsafe void OptionalWideStringBase_DestroyIfInitialized(boost.optional_detail.OptionalWideStringBase* a)
    {
        if (*(sbyte*)a != 0)
        {
            CredStorage* ptr = (CredStorage*)((nint)a + 4 + 20);
            if (8u <= (uint)(*(int*)ptr))
            {
                delete(*(sbyte**)((nint)a + 4));
            }
            *(int*)ptr = 7;
            *(int*)((nint)a + 4 + 16) = 0;
            *(short*)((nint)a + 4) = 0;
            *(sbyte*)a = 0;
        }
    }

    /// <summary>
    /// Returns the value slot at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe WideString* OptionalWideStringBase_GetObject(boost.optional_detail.OptionalWideStringBase* a)
    {
        return (WideString*)((nint)a + 4);
    }

    /// <summary>
    /// Returns p unchanged; the FalseTag only selects this overload.
    /// </summary>
    internal static unsafe WideString* OptionalWideStringBase_CastRef(boost.optional_detail.OptionalWideStringBase* a, WideString* p, boost.mpl.FalseTag __unnamed001)
    {
        return p;
    }

    /// <summary>
    /// Same flag-guarded release as OptionalNarrowStringBase_Destroy.
    /// </summary>
    internal static unsafe void OptionalNarrowStringBase_DestroyIfInitialized(boost.optional_detail.OptionalNarrowStringBase* a)
    {
        if (*(sbyte*)a != 0)
        {
            ByteArray* ptr = (ByteArray*)((nint)a + 4 + 20);
            if (16u <= (uint)(*(int*)ptr))
            {
                delete(*(sbyte**)((nint)a + 4));
            }
            *(int*)ptr = 15;
            *(int*)((nint)a + 4 + 16) = 0;
            *(sbyte*)((nint)a + 4) = 0;
            *(sbyte*)a = 0;
        }
    }

    /// <summary>
    /// Returns the value slot at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe NarrowString* OptionalNarrowStringBase_GetPtrImpl(boost.optional_detail.OptionalNarrowStringBase* a)
    {
        return (NarrowString*)((nint)a + 4);
    }

    /// <summary>
    /// Returns p unchanged.
    /// </summary>
    internal static unsafe NarrowString* OptionalNarrowStringBase_CastRef(boost.optional_detail.OptionalNarrowStringBase* a, NarrowString* p, boost.mpl.FalseTag __unnamed001)
    {
        return p;
    }

    /// <summary>
    /// Returns p unchanged.
    /// </summary>
    internal static unsafe NarrowString* OptionalNarrowStringBase_CastPtr(boost.optional_detail.OptionalNarrowStringBase* a, NarrowString* p, boost.mpl.FalseTag __unnamed001)
    {
        return p;
    }

    /// <summary>
    /// Destroys the file-name vector at offset 4 without checking the flag, so callers check it
    /// first. The vector keeps its first, last and end pointers at 0, 4 and 8, and its allocator at
    /// 12.
    /// </summary>
    internal static unsafe void OptionalRelativePathBase_DestroyImpl(boost.optional_detail.OptionalRelativePathBase* a, boost.mpl.FalseTag b)
    {
        RelativePath* ptr = (RelativePath*)((nint)a + 4);
        // A null first pointer means no block was ever allocated, so only the reset below runs.
        if (*(int*)ptr != 0)
        {
            // Iterators are orphaned before the elements go, and the elements are destroyed before
            // their block is freed.
            OrphanAllIterators((_Container_base0*)ptr);
            DestroyFileNameRange(*(FileName**)ptr, *(FileName**)((nint)ptr + 4), (yp*)((nint)ptr + 12));
            delete(*(sbyte**)ptr);
        }
        *(int*)ptr = 0;
        *(int*)((nint)ptr + 4) = 0;
        *(int*)((nint)ptr + 8) = 0;
        *(sbyte*)a = 0;
    }

    /// <summary>
    /// Unconditional wide-string release and reset, plus clearing the flag; callers check the flag
    /// first.
    /// </summary>
    internal static unsafe void OptionalWideStringBase_DestroyImpl(boost.optional_detail.OptionalWideStringBase* a, boost.mpl.FalseTag b)
    {
        CredStorage* ptr = (CredStorage*)((nint)a + 4 + 20);
        if (8u <= (uint)(*(int*)ptr))
        {
            delete(*(sbyte**)((nint)a + 4));
        }
        *(int*)ptr = 7;
        *(int*)((nint)a + 4 + 16) = 0;
        *(short*)((nint)a + 4) = 0;
        *(sbyte*)a = 0;
    }

    /// <summary>
    /// Returns the storage address unchanged.
    /// </summary>
    internal static unsafe void* OptionalValueStorage_Address(boost.optional_detail.yl* a)
    {
        return a;
    }

    /// <summary>
    /// Unconditional narrow-string release and reset, plus clearing the flag; callers check the
    /// flag first.
    /// </summary>
    internal static unsafe void OptionalNarrowStringBase_DestroyImpl(boost.optional_detail.OptionalNarrowStringBase* a, boost.mpl.FalseTag b)
    {
        ByteArray* ptr = (ByteArray*)((nint)a + 4 + 20);
        if (16u <= (uint)(*(int*)ptr))
        {
            delete(*(sbyte**)((nint)a + 4));
        }
        *(int*)ptr = 15;
        *(int*)((nint)a + 4 + 16) = 0;
        *(sbyte*)((nint)a + 4) = 0;
        *(sbyte*)a = 0;
    }

    /// <summary>
    /// Returns the storage address unchanged.
    /// </summary>
    internal static unsafe void* OptionalValueStorage_Address(boost.optional_detail.ym* a)
    {
        return a;
    }

    /// <summary>
    /// Frees the file-name elements and their block, then zeroes the first, last and end pointers,
    /// so the path reads as empty afterwards.
    /// </summary>
    internal static unsafe void RelativePath_Destroy(RelativePath* a)
    {
        if (*(nint*)a != 0)
        {
            OrphanAllIterators((_Container_base0*)a);
            DestroyFileNameRange(*(FileName**)a, *(FileName**)((nint)a + 4), (yp*)((nint)a + 12));
            delete(*(sbyte**)a);
        }
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
    }

    /// <summary>
    /// Same teardown as RelativePath_Destroy, for the vector itself.
    /// </summary>
    internal static unsafe void FileNameVector_Tidy(yn* a)
    {
        if (*(nint*)a != 0)
        {
            OrphanAllIterators((_Container_base0*)a);
            DestroyFileNameRange(*(FileName**)a, *(FileName**)((nint)a + 4), (yp*)((nint)a + 12));
            delete(*(sbyte**)a);
        }
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
    }

    /// <summary>
    /// Returns the value slot at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe RelativePath* OptionalRelativePathBase_GetObject(boost.optional_detail.OptionalRelativePathBase* a)
    {
        return (RelativePath*)((nint)a + 4);
    }

    /// <summary>
    /// Returns the value slot at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe WideString* OptionalWideStringBase_GetPtrImpl(boost.optional_detail.OptionalWideStringBase* a)
    {
        return (WideString*)((nint)a + 4);
    }

    /// <summary>
    /// Same teardown as FileNameVector_Tidy.
    /// </summary>
    internal static unsafe void FileNameVector_Destroy(yn* a)
    {
        if (*(nint*)a != 0)
        {
            OrphanAllIterators((_Container_base0*)a);
            DestroyFileNameRange(*(FileName**)a, *(FileName**)((nint)a + 4), (yp*)((nint)a + 12));
            delete(*(sbyte**)a);
        }
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
    }

    /// <summary>
    /// Has an empty body; nothing is owned at this level.
    /// </summary>
    internal static unsafe void FileNameVectorBase_Destroy(FileNameVectorValue* a)
    {
    }

    /// <summary>
    /// Returns the value slot at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe RelativePath* OptionalRelativePathBase_GetImpl(boost.optional_detail.OptionalRelativePathBase* a)
    {
        return (RelativePath*)((nint)a + 4);
    }

    /// <summary>
    /// Returns p unchanged.
    /// </summary>
    internal static unsafe RelativePath* OptionalRelativePathBase_CastRef(boost.optional_detail.OptionalRelativePathBase* a, RelativePath* p, boost.mpl.FalseTag __unnamed001)
    {
        return p;
    }

    /// <summary>
    /// Returns p unchanged.
    /// </summary>
    internal static unsafe WideString* OptionalWideStringBase_CastPtr(boost.optional_detail.OptionalWideStringBase* a, WideString* p, boost.mpl.FalseTag __unnamed001)
    {
        return p;
    }

    /// <summary>
    /// Destroys the elements in [First, Last) with the allocator stored at offset 12; the block
    /// itself is not freed.
    /// </summary>
    internal static unsafe void FileNameVector_DestroyRange(yn* a, FileName* _First, FileName* _Last)
    {
        DestroyFileNameRange(_First, _Last, (yp*)((nint)a + 12));
    }

    /// <summary>
    /// Frees the block; the element count argument is not used.
    /// </summary>
    internal static unsafe void FileNameAllocator_Deallocate(yp* a, FileName* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Returns the storage address unchanged.
    /// </summary>
    internal static unsafe void* OptionalValueStorage_Address(boost.optional_detail.yr* a)
    {
        return a;
    }

    /// <summary>
    /// Resets every FileName in [First, Last) in turn, each 28 bytes long; an empty range does
    /// nothing.
    /// </summary>
    internal static unsafe void DestroyFileNameRange(FileName* _First, FileName* _Last, yp* _Al)
    {
        FileName* ptr = _First;
        if (_First != _Last)
        {
            do
            {
                FileName* ptr2 = (FileName*)((nint)ptr + 20);
                if (8u <= *(uint*)ptr2)
                {
                    delete(*(sbyte**)ptr);
                }
                *(int*)ptr2 = 7;
                *(int*)((nint)ptr + 16) = 0;
                *(short*)ptr = 0;
                // Steps 28 bytes to the next element, so a range of 56 bytes covers two names.
                ptr = (FileName*)((nint)ptr + 28);
            }
            while (ptr != _Last);
        }
    }

    /// <summary>
    /// Wraps the registration data in its serializable form before WriteProtectedRegInfoXml writes it to the file.
    /// </summary>
    internal static unsafe void SaveProtectedRegInfo(AbsolutePath* file, ProtectedRegInfo* data)
    {
        // The wrapper is built from the raw registration data before it is written out.
        SerializableProtectedRegInfo data2 = new SerializableProtectedRegInfo(data);
        WriteProtectedRegInfoXml(file, data2);
    }

    /// <summary>
    /// Returns an empty tag that selects the non-scalar overload of DestroyFileNameRange; neither
    /// argument is read.
    /// </summary>
    internal static unsafe _Nonscalar_ptr_iterator_tag MakeFileNameNonscalarTag(FileName* a, FileName* b)
    {
        return default(_Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Same per-element reset as the untagged DestroyFileNameRange, moving First itself through the
    /// range.
    /// </summary>
    internal static unsafe void DestroyFileNameRange(FileName* _First, FileName* _Last, yp* _Al, _Nonscalar_ptr_iterator_tag __unnamed003)
    {
        if (_First != _Last)
        {
            do
            {
                FileName* ptr = (FileName*)((nint)_First + 20);
                if (8u <= (uint)(*(int*)ptr))
                {
                    delete(*(sbyte**)_First);
                }
                *(int*)ptr = 7;
                *(int*)((nint)_First + 16) = 0;
                *(short*)_First = 0;
                _First = (FileName*)((nint)_First + 28);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Releases any heap buffer of one FileName and leaves it empty inline; the allocator is not
    /// read.
    /// </summary>
    internal static unsafe void FileNameAllocator_Destroy(yp* _Alval, FileName* _Pdest)
    {
        FileName* ptr = (FileName*)((nint)_Pdest + 20);
        if (8u <= (uint)(*(int*)ptr))
        {
            delete(*(sbyte**)_Pdest);
        }
        *(int*)ptr = 7;
        *(int*)((nint)_Pdest + 16) = 0;
        *(short*)_Pdest = 0;
    }

    /// <summary>
    /// Same single-element reset as FileNameAllocator_Destroy.
    /// </summary>
    internal static unsafe void FileNameAllocator_DestroyAt(yp* a, FileName* _Ptr)
    {
        FileName* ptr = (FileName*)((nint)_Ptr + 20);
        if (8u <= (uint)(*(int*)ptr))
        {
            delete(*(sbyte**)_Ptr);
        }
        *(int*)ptr = 7;
        *(int*)((nint)_Ptr + 16) = 0;
        *(short*)_Ptr = 0;
    }

    /// <summary>
    /// Same single-element reset as FileNameAllocator_Destroy, without an allocator parameter.
    /// </summary>
    internal static unsafe void DestroyFileNameAt(FileName* _Ptr)
    {
        FileName* ptr = (FileName*)((nint)_Ptr + 20);
        if (8u <= (uint)(*(int*)ptr))
        {
            delete(*(sbyte**)_Ptr);
        }
        *(int*)ptr = 7;
        *(int*)((nint)_Ptr + 16) = 0;
        *(short*)_Ptr = 0;
    }

    /// <summary>
    /// Resets the name first, then frees the object itself only when bit 0 of b is set; it returns
    /// a in both cases.
    /// </summary>
    internal static unsafe void* FileName_DeletingDestructor(FileName* a, uint b)
    {
        FileName* ptr = (FileName*)((nint)a + 20);
        if (8u <= (uint)(*(int*)ptr))
        {
            delete(*(sbyte**)a);
        }
        *(int*)ptr = 7;
        *(int*)((nint)a + 16) = 0;
        *(short*)a = 0;
        if ((b & 1u) != 0)
        {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// Thin wrapper over the C runtime _localtime64.
    /// </summary>
    internal static unsafe tm* LocalTime64(long* _Time)
    {
        return _localtime64(_Time);
    }

    /// <summary>
    /// Thin wrapper over the C runtime _time64, which also stores the time through the pointer when
    /// it is not null.
    /// </summary>
    internal static unsafe long CurrentTime64(long* _Time)
    {
        return _time64(_Time);
    }

    /// <summary>
    /// Stores the day number that GregorianCalendar_DayNumber works out from the year, month and day.
    /// </summary>
    internal static unsafe boost.date_time.GregorianDateBase* DateBase_Construct(boost.date_time.GregorianDateBase* a, boost.date_time.YearMonthDay* ymd)
    {
        *(int*)a = (int)GregorianCalendar_DayNumber(ymd);
        return a;
    }

    /// <summary>
    /// Same day-number storage as DateBase_Construct, for the date type itself.
    /// </summary>
    internal static unsafe boost.gregorian.date* GregorianDate_Construct(boost.gregorian.date* a, boost.date_time.YearMonthDay* ymd)
    {
        *(int*)a = (int)GregorianCalendar_DayNumber(ymd);
        return a;
    }

    /// <summary>
    /// Compares against a special day value given by DayNumber_NotANumber, and DateBase_IsPosInfinity does the same with DayNumber_PosInfinity.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DateBase_IsNotADate(boost.date_time.GregorianDateBase* a)
    {
        // The date is held as a single int day number at offset 0.
        return *(int*)a == (int)DayNumber_NotANumber();
    }

    /// <summary>
    /// True when the stored day number equals the one DayNumber_PosInfinity returns.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DateBase_IsPosInfinity(boost.date_time.GregorianDateBase* a)
    {
        return *(int*)a == (int)DayNumber_PosInfinity();
    }

    /// <summary>
    /// Converts the stored day number back into year, month and day in b, and returns b.
    /// </summary>
    internal static unsafe boost.date_time.YearMonthDay* DateBase_YearMonthDay(boost.date_time.GregorianDateBase* a, boost.date_time.YearMonthDay* b)
    {
        GregorianCalendar_FromDayNumber(b, *(uint*)a);
        return b;
    }

    /// <summary>
    /// Builds the buffer's state bits from the open mode: mode bit 1 absent gives 4, mode bit 2
    /// absent gives 2, mode bit 8 gives 8 and mode bit 4 gives 16. Mode 3 gives 0, and mode 2 gives
    /// 4.
    /// </summary>
    internal static unsafe int StringBuf_GetState(zc* a, int _Mode)
    {
        int x = 0;
        if ((_Mode & 1) == 0)
        {
            x = 4;
        }
        if ((_Mode & 2) == 0)
        {
            x |= 2;
        }
        if ((_Mode & 8) != 0)
        {
            x |= 8;
        }
        if ((_Mode & 4) != 0)
        {
            x |= 16;
        }
        return x;
    }

    /// <summary>
    /// Puts a character back into the get area, or reports failure with -1.
    /// </summary>
    internal static unsafe int StringBuf_PutBackFail(zc* a, int _Meta)
    {
        // Needs a get pointer past the start of the buffer, and then either end-of-file (-1), a
        // match with the previous char, or state bit 2 clear so that the char may be overwritten.
        if (StreamBuf_Gptr((NarrowStreamBuf*)a) != null && (nuint)(nint)StreamBuf_Gptr((NarrowStreamBuf*)a) > (nuint)(nint)StreamBuf_Eback((NarrowStreamBuf*)a) && (-1 == _Meta || (sbyte)_Meta == *(sbyte*)((nint)StreamBuf_Gptr((NarrowStreamBuf*)a) - 1) || (*(int*)((nint)a + 64) & 2) == 0))
        {
            // Steps back one char, then stores Meta there unless it is -1.
            StreamBuf_Gbump((NarrowStreamBuf*)a, -1);
            if (-1 != _Meta)
            {
                *StreamBuf_Gptr((NarrowStreamBuf*)a) = (sbyte)_Meta;
            }
            // Putting back end-of-file reports 0 rather than -1, so the caller still sees success.
            return _Meta != -1
                ? _Meta
                : 0;
        }
        return -1;
    }

    /// <summary>
    /// Returns the next char without consuming it, or -1 when there is none.
    /// </summary>
    internal static unsafe int StringBuf_Underflow(zc* a)
    {
        if (StreamBuf_Gptr((NarrowStreamBuf*)a) == null)
        {
            return -1;
        }
        // Casting through byte keeps the result in 0..255, so a char of value 0xFF cannot be read
        // as -1.
        if ((nuint)(nint)StreamBuf_Gptr((NarrowStreamBuf*)a) < (nuint)(nint)StreamBuf_Egptr((NarrowStreamBuf*)a))
        {
            return (byte)(*StreamBuf_Gptr((NarrowStreamBuf*)a));
        }
        // With state bit 4 clear and written data past the read point, either at pptr or at the
        // high-water mark at offset 60, the get area is extended to cover that data.
        if ((*(int*)((nint)a + 64) & 4) == 0 && StreamBuf_Pptr((NarrowStreamBuf*)a) != null && ((nuint)(nint)StreamBuf_Pptr((NarrowStreamBuf*)a) > (nuint)(nint)StreamBuf_Gptr((NarrowStreamBuf*)a) || (*(uint*)((nint)a + 60) > (nuint)(nint)StreamBuf_Gptr((NarrowStreamBuf*)a))))
        {
            // Raises the high-water mark to pptr when writing has gone further than it.
            if (*(uint*)((nint)a + 60) < (nuint)(nint)StreamBuf_Pptr((NarrowStreamBuf*)a))
            {
                *(int*)((nint)a + 60) = (int)StreamBuf_Pptr((NarrowStreamBuf*)a);
            }
            // Keeps the start and read position, and moves the get area's end to the high-water
            // mark.
            StreamBuf_Setg((NarrowStreamBuf*)a, StreamBuf_Eback((NarrowStreamBuf*)a), StreamBuf_Gptr((NarrowStreamBuf*)a), (sbyte*)(*(int*)((nint)a + 60)));
            return (byte)(*StreamBuf_Gptr((NarrowStreamBuf*)a));
        }
        return -1;
    }

    /// <summary>
    /// Frees the buffer when state bit 1 marks it as allocated, then clears both areas, the
    /// high-water mark and that bit.
    /// </summary>
    internal static unsafe void StringBuf_Tidy(zc* a)
    {
        if ((*(int*)((nint)a + 64) & 1) != 0)
        {
            if (StreamBuf_Pptr((NarrowStreamBuf*)a) != null)
            {
                StreamBuf_Epptr((NarrowStreamBuf*)a);
            }
            else
            {
                StreamBuf_Egptr((NarrowStreamBuf*)a);
            }
            StreamBuf_Eback((NarrowStreamBuf*)a);
            delete(StreamBuf_Eback((NarrowStreamBuf*)a));
        }
        // The areas are cleared even when no buffer was freed, so later reads and writes find no
        // buffer.
        StreamBuf_Setg((NarrowStreamBuf*)a, null, null, null);
        StreamBuf_Setp((NarrowStreamBuf*)a, null, null);
        *(int*)((nint)a + 60) = 0;
        *(int*)((nint)a + 64) &= -2;
    }

    /// <summary>
    /// The virtual base sits 80 bytes into the object; it is torn down as a stream and then as its
    /// basic_ios part.
    /// </summary>
    internal static unsafe void OStringStream_DestroyVirtualBase(OStringStream* a)
    {
        OStringStream* ptr = (OStringStream*)((nint)a + 80);
        OStringStream_Destroy(ptr);
        BasicIos_Destroy((NarrowBasicIos*)ptr);
    }

    /// <summary>
    /// Returns character code 45, the ASCII hyphen.
    /// </summary>
    internal static sbyte DateFormat_DateSeparator()
    {
        return 45;
    }

    /// <summary>
    /// Months are formatted as short names.
    /// </summary>
    internal static boost.date_time.month_format_spec DateFormat_MonthFormat()
    {
        return boost.date_time.month_format_spec.month_as_short_string;
    }

    /// <summary>
    /// The month number is the 16-bit value at offset 0.
    /// </summary>
    internal static unsafe ushort GregMonth_AsNumber(boost.gregorian.greg_month* a)
    {
        return *(ushort*)a;
    }
}
