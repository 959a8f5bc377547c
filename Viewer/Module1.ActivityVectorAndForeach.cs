/*
 * Low-level helpers that work on native memory layouts through pointer arithmetic. They cover a
 * growable vector of 40-byte activity records, deques and iterators over 28-byte wide-string
 * records, optional wrappers with a flag byte at +0 and the value at +4, parse-state comparison,
 * and GCHandle slots that let native memory refer to SqlCeConnection and SqlCeCommand objects.
 * Pointers are stored and read back as 32-bit ints, so these layouts assume 4-byte addresses. The
 * vector helpers share one three-word layout (first, last, end) and depend on
 * ActivityIdsVector_Reserve to grow and on UserActivityIds_CopyConstruct to copy. One method
 * writes a version row to a SQL Server Compact database.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using std;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Moves the char pointer held at *_Where by _Off characters; a negative _Off moves it back.
    /// The tag only picks this overload and is not read.
    /// </summary>
    internal static unsafe void AdvanceCharPointer(char** _Where, int _Off, std.random_access_iterator_tag tag)
    {
        *_Where = *_Where + _Off;
    }

    /// <summary>
    /// Reads the first int of each handle as an address and divides the byte gap by 28, the element
    /// size. For example, addresses 1084 and 1000 give 3.
    /// </summary>
    internal static unsafe int ElementDistance(IteratorDifference* self, ConstIteratorHandle* _Right)
    {
        return (*(int*)self - *(int*)_Right) / 28;
    }

    /// <summary>
    /// Returns value as it is; the int argument is not read.
    /// </summary>
    internal static unsafe PointerHandle* PassThroughPointer(PointerHandle* value, int unused)
    {
        return value;
    }

    /// <summary>
    /// Writes the address into the first 4 bytes of the slot as a 32-bit int, then returns the slot
    /// so calls can chain.
    /// </summary>
    internal static unsafe PointerSlot* StorePointer(PointerSlot* self, PointerHandle* value)
    {
        *(int*)self = (int)value;

        return self;
    }

    /// <summary>
    /// Reverses StorePointer by reading the 32-bit int at the start of the slot back as an address.
    /// </summary>
    internal static unsafe PointerHandle* LoadPointer(PointerSlot* self)
    {
        return (PointerHandle*)*(int*)self;
    }

    /// <summary>
    /// Same arithmetic as ElementDistance: a byte difference divided by 28. The result is negative
    /// when self lies before _Right.
    /// </summary>
    internal static unsafe int IteratorDistance(ConstIteratorHandle* self, ConstIteratorHandle* _Right)
    {
        return (*(int*)self - *(int*)_Right) / 28;
    }

    /// <summary>
    /// Treats both facades as ParseState and passes them to AreStatesEqual; the U1 attribute
    /// returns the bool as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ForwardEquals(boost.ParseStateFacade* lhs, boost.ParseStateFacade* rhs)
    {
        return AreStatesEqual((ParseState*)lhs, (ParseState*)rhs);
    }

    /// <summary>
    /// The tag only selects this overload; the equality test is AreStatesEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsWithTag(ParseState* f1, ParseState* f2, boost.mpl.TrueTag tag)
    {
        return AreStatesEqual(f1, f2);
    }

    /// <summary>
    /// A state counts as unset when its word at +0 is zero or its flag byte at +48 is nonzero,
    /// which is the same test IsStateAtEnd uses. Two unset states always compare equal, and a set
    /// state never equals an unset one.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreStatesEqual(ParseState* self, ParseState* Other)
    {
        bool selfUnset = *(int*)self == 0 || *((byte*)self + 48) != 0;
        bool otherUnset = *(int*)Other == 0 || *((byte*)Other + 48) != 0;

        if (!selfUnset)
        {
            // A set state compared with an unset one is unequal at once, so nothing at +32 is
            // read.
            if (otherUnset)
            {
                return false;
            }

            // Both states are set here, so they are equal only if the values at +32 match by WideIteratorRange_Equal
            // and the ints at +40 and +44 match.
            return WideIteratorRange_Equal((ComparableRef*)((byte*)self + 32), (ComparableRef*)((byte*)Other + 32))
                && *(int*)((byte*)self + 40) == *(int*)((byte*)Other + 40)
                && *(int*)((byte*)self + 44) == *(int*)((byte*)Other + 44);
        }

        // Reached only when self is unset, so the result is true exactly when Other is unset too.
        // For example, self with 0 at +0 and Other with flag byte 1 at +48 compare equal.
        return selfUnset == otherUnset;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStateAtEnd(ParseState* self)
    {
        // True when the int at +0 is zero or the byte at +48 is nonzero; AreStatesEqual applies
        // this same rule to each side.
        return *(int*)self == 0 || *((byte*)self + 48) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmptyHandle(boost.algorithm.detail.FindIteratorBase* self)
    {
        // A handle counts as empty when its first word is zero.
        return *(int*)self == 0;
    }

    internal static unsafe void SwapValues(uint* _Left, uint* _Right)
    {
        // Plain swap through a temporary; passing the same pointer twice leaves the value
        // unchanged.
        uint temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ForwardCompare(ComparableRef* l, ComparableRef* r)
    {
        // Forwards both arguments unchanged to WideIteratorRange_Equal.
        return WideIteratorRange_Equal(l, r);
    }

    internal static unsafe std.WideStringValue._Bxty* PassThroughBxty(std.WideStringValue._Bxty* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* PassThroughUint(uint* _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RangesEqual(char* _First1, char* _Last1, char* _First2)
    {
        // Compares the chars in [_First1, _Last1) with the same number of chars starting at
        // _First2. An empty first range returns true without reading _First2.
        if (_First1 != _Last1)
        {
            // distance counts chars, not bytes, because it is a difference of char pointers, so
            // _First1 + distance walks the second range in step with the first.
            long distance = _First2 - _First1;
            // Returns false at the first mismatch, and true once _Last1 is reached with every char
            // matched. Only the first range gives the length, so the second must hold at least as
            // many chars.
            while (*_First1 == *(_First1 + distance))
            {
                _First1++;
                if (_First1 == _Last1)
                {
                    return true;
                }
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// Adds one row holding db_version to the Version table. The connection must already be open,
    /// because the command runs on it directly and nothing here opens or closes it.
    /// </summary>
    internal static void InsertVersionRecord(SqlCeConnection connection, uint db_version)
    {
        SqlCeCommand sqlCeCommand = null;
        try
        {
            sqlCeCommand = new SqlCeCommand("INSERT INTO Version (Version) Values(@version);", connection);
            // The value is bound through a named parameter typed as Int rather than being placed
            // in the SQL text.
            SqlCeParameter sqlCeParameter = new SqlCeParameter("@version", SqlDbType.Int);
            sqlCeParameter.Value = db_version;
            sqlCeCommand.Parameters.Add(sqlCeParameter);
            // If ExecuteNonQuery throws, the exception reaches the caller after the finally block
            // has disposed the command.
            sqlCeCommand.ExecuteNonQuery();
        }
        finally
        {
            // The null check covers a throw from the SqlCeCommand constructor, when nothing was
            // assigned.
            if (sqlCeCommand != null)
            {
                sqlCeCommand.Dispose();
            }
        }
    }

    /// <summary>
    /// These optionals keep their flag in byte 0 and their value from +4, so the payload address is
    /// self + 4 whether or not a value is present. The three helpers below use the same offset for
    /// their own types.
    /// </summary>
    internal static unsafe ProjectInfo* GetProjectInfoPointer(boost.OptionalProjectInfoAlt* self)
    {
        return (ProjectInfo*)((void*)((byte*)self + 4));
    }

    internal static unsafe DocumentInfo* GetDocumentInfoPointer(boost.OptionalDocumentInfoAlt* self)
    {
        return (DocumentInfo*)((void*)((byte*)self + 4));
    }

    internal static unsafe SolutionInfo* GetSolutionInfoPointer(boost.OptionalSolutionInfoAlt* self)
    {
        return (SolutionInfo*)((void*)((byte*)self + 4));
    }

    internal static unsafe WindowInfo* GetWindowInfoPointer(boost.OptionalWindowInfo* self)
    {
        return (WindowInfo*)((void*)((byte*)self + 4));
    }

    /// <summary>
    /// GCHandle.Alloc creates a normal handle that keeps the connection reachable until the handle
    /// is freed; its value goes into the slot's first 4 bytes. Nothing in this method frees it.
    /// </summary>
    internal static unsafe ConnectionHandleSlot* AllocConnectionHandle(ConnectionHandleSlot* self, SqlCeConnection _ptr)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(_ptr);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Reads the slot as a ConnectionHandleRef; both start with the 4-byte handle word that
    /// AllocConnectionHandle and StoreConnectionHandle write.
    /// </summary>
    internal static unsafe SqlCeConnection GetConnectionFromHandle(ConnectionHandleSlot* self)
    {
        return ConnectionHandleRef_Get((ConnectionHandleRef*)self);
    }

    /// <summary>
    /// Same steps as GetConnectionFromHandle.
    /// </summary>
    internal static unsafe SqlCeConnection ReadConnectionHandle(ConnectionHandleSlot* self)
    {
        return ConnectionHandleRef_Get((ConnectionHandleRef*)self);
    }

    /// <summary>
    /// Command counterpart of AllocConnectionHandle, with the same handle lifetime.
    /// </summary>
    internal static unsafe CommandHandleSlot* AllocCommandHandle(CommandHandleSlot* self, SqlCeCommand _ptr)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(_ptr);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Reads the command back through CommandHandleRef_Get, which sees the handle word that
    /// AllocCommandHandle wrote.
    /// </summary>
    internal static unsafe SqlCeCommand GetCommandFromHandle(CommandHandleSlot* self)
    {
        return CommandHandleRef_Get((CommandHandleRef*)self);
    }

    /// <summary>
    /// The probe and the carrier share one address; no bytes are read or changed.
    /// </summary>
    internal static unsafe IteratorCarrier* CastToIterator(boost.foreach_detail_.WideStringsRvalueProbe* self)
    {
        return (IteratorCarrier*)((void*)((byte*)self));
    }

    /// <summary>
    /// UserActivityIdsVector layout: +0 is the first element, +4 is one past the last used element, and +8
    /// is one past the allocated storage. Each element is 40 bytes. All three zero means empty with
    /// no storage.
    /// </summary>
    internal static unsafe UserActivityIdsVector* ResetContainer(UserActivityIdsVector* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        // Zeroing all three words sets the empty state without freeing anything, so on a vector
        // that still owns storage, the pointer to that storage would be lost.
        return self;
    }

    /// <summary>
    /// Move-constructs self from _Right: self ends up with _Right's first, last and end words, and
    /// _Right is left all zero.
    /// </summary>
    internal static unsafe UserActivityIdsVector* MoveContainerFrom(UserActivityIdsVector* self, UserActivityIdsVector* _Right)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        // Self has just been zeroed, so ActivityIdsVector_Tidy frees nothing; self then takes over
        // _Right's three pointers and _Right is left empty.
        if (self != _Right)
        {
            ActivityIdsVector_Tidy(self);
            ContainerBaseSwap((std._Container_base0*)self, (std._Container_base0*)_Right);
            *(int*)self = *(int*)_Right;
            *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
            *(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((byte*)_Right + 4) = 0;
            *(int*)((byte*)_Right + 8) = 0;
        }

        // When self and _Right are the same vector, the transfer is skipped, but the zeroing above
        // has already emptied it.
        return self;
    }

    /// <summary>
    /// Appends a copy of *_Val, growing the storage first when last equals end. The last word moves
    /// forward by 40 only after the copy returns, so a throwing copy leaves the element count
    /// unchanged.
    /// </summary>
    internal static unsafe void EmplaceActivity(UserActivityIdsVector* self, UserActivityIDs* _Val)
    {
        uint last = (uint)*(int*)((byte*)self + 4);
        // The unsigned comparisons test whether _Val points into the used range [first, last). If
        // it does, the element belongs to this vector and a reallocation could move it.
        bool isInside = (uint)_Val < last && (uint)*(int*)self <= (uint)_Val;

        if (isInside)
        {
            // The index is taken before ActivityIdsVector_Reserve can move the storage, then used to find the source
            // again at the new base. For example, _Val at first + 80 gives index 2, and the source
            // becomes newFirst + 80.
            int index = ((int)_Val - *(int*)self) / 40;
            // last was read before any growth, so equality with end means no free slot. For
            // example, first 1000, last 1120 and end 1120 is three full elements, and
            // ActivityIdsVector_Reserve is called.
            if (last == (uint)*(int*)((byte*)self + 8))
            {
                ActivityIdsVector_Reserve(self, 1u);
            }

            UserActivityIDs* source = (UserActivityIDs*)(index * 40 + *(int*)self);
            // The destination is read after the reserve call, so it reflects any new storage.
            UserActivityIDs* destination = (UserActivityIDs*)*(int*)((byte*)self + 4);
            try
            {
                // A null destination skips the copy, but the last word is still advanced below.
                if (destination != null)
                {
                    UserActivityIds_CopyConstruct(destination, source);
                }
            }
            catch
            {
                // After a failed copy, delete is applied to the destination slot and the exception
                // is rethrown before the last word changes.
                delete(destination, destination);
                throw;
            }

            *(int*)((byte*)self + 4) += 40;
        }
        else
        {
            // Here _Val lies outside the vector, so a reallocation cannot move it, and it is
            // copied directly.
            if (last == (uint)*(int*)((byte*)self + 8))
            {
                ActivityIdsVector_Reserve(self, 1u);
            }

            UserActivityIDs* destination = (UserActivityIDs*)*(int*)((byte*)self + 4);
            try
            {
                if (destination != null)
                {
                    UserActivityIds_CopyConstruct(destination, _Val);
                }
            }
            catch
            {
                delete(destination, destination);
                throw;
            }

            *(int*)((byte*)self + 4) += 40;
        }
    }

    /// <summary>
    /// Uses the same +4 payload offset as the Get*InfoPointer helpers above, applied here to the
    /// optional base types.
    /// </summary>
    internal static unsafe ProjectInfo* GetOptionalProjectInfoPointer(boost.optional_detail.OptionalProjectInfoBase* self)
    {
        return (ProjectInfo*)((void*)((byte*)self + 4));
    }

    internal static unsafe DocumentInfo* GetOptionalDocumentInfoPointer(boost.optional_detail.OptionalDocumentInfoBase* self)
    {
        return (DocumentInfo*)((void*)((byte*)self + 4));
    }

    internal static unsafe SolutionInfo* GetOptionalSolutionInfoPointer(boost.optional_detail.OptionalSolutionInfoBase* self)
    {
        return (SolutionInfo*)((void*)((byte*)self + 4));
    }

    internal static unsafe WindowInfo* GetOptionalWindowInfoPointer(boost.optional_detail.OptionalWindowInfoBaseAlt* self)
    {
        return (WindowInfo*)((void*)((byte*)self + 4));
    }

    /// <summary>
    /// Same GCHandle storage as AllocConnectionHandle, written into a ConnectionHandleRef; the
    /// handle stays allocated after return.
    /// </summary>
    internal static unsafe ConnectionHandleRef* StoreConnectionHandle(ConnectionHandleRef* self, SqlCeConnection t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Command version of StoreConnectionHandle.
    /// </summary>
    internal static unsafe CommandHandleRef* StoreCommandHandle(CommandHandleRef* self, SqlCeCommand t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// The carrier holds two iterator words, one at +0 and one at +4; this copies the first into
    /// result.
    /// </summary>
    internal static unsafe ConstIteratorHandle* CopyFirstIterator(IteratorCarrier* self, ConstIteratorHandle* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Copies the carrier's second word, at +4, into result.
    /// </summary>
    internal static unsafe ConstIteratorHandle* CopySecondIterator(IteratorCarrier* self, ConstIteratorHandle* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Move assignment: self's current storage is released through ActivityIdsVector_Tidy, then
    /// self takes _Right's three words and _Right is zeroed. Assigning a vector to itself changes
    /// nothing.
    /// </summary>
    internal static unsafe void MoveAssignContainer(UserActivityIdsVector* self, UserActivityIdsVector* _Right)
    {
        if (self != _Right)
        {
            ActivityIdsVector_Tidy(self);
            ContainerBaseSwap((std._Container_base0*)self, (std._Container_base0*)_Right);
            *(int*)self = *(int*)_Right;
            *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
            *(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((byte*)_Right + 4) = 0;
            *(int*)((byte*)_Right + 8) = 0;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInRange(UserActivityIdsVector* self, UserActivityIDs* _Ptr)
    {
        // Unsigned comparison against [first, last): a pointer equal to last counts as outside,
        // and an empty vector contains nothing.
        return (uint)_Ptr < (uint)*(int*)((byte*)self + 4) && (uint)*(int*)self <= (uint)_Ptr;
    }

    /// <summary>
    /// Has no body, so calling it changes nothing.
    /// </summary>
    internal static unsafe void ActivityIdsVector_OrphanRange(UserActivityIdsVector* self, UserActivityIDs* first, UserActivityIDs* last)
    {
    }

    /// <summary>
    /// Sets first, last and end to zero; the allocator argument is not read.
    /// </summary>
    internal static unsafe std.ActivityIdsVectorValue* ActivityIdsVectorValue_Construct(std.ActivityIdsVectorValue* self, NativeSwapHelperF* _Al)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe NativeSwapHelperF* GetAllocator(NativeSwapHelperF* self)
    {
        return self;
    }

    /// <summary>
    /// Leaves self unchanged and returns it; other is not read.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeSwapHelperF* AssignAllocator(NativeSwapHelperF* self, NativeSwapHelperF* other)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasProjectValue(boost.optional_detail.OptionalProjectInfoBase* self)
    {
        // For boost.optional_detail.OptionalProjectInfoBase, byte 0 is the has-value flag and the payload starts at
        // +4. The other optional helpers here use the same layout.
        return *(byte*)self != 0;
    }

    /// <summary>
    /// Returns the payload address without checking HasProjectValue, so the flag must be tested
    /// first when the value may be absent.
    /// </summary>
    internal static unsafe ProjectInfo* GetProjectInfo(boost.optional_detail.OptionalProjectInfoBase* self)
    {
        return (ProjectInfo*)((void*)((byte*)self + 4));
    }

    /// <summary>
    /// Returns p unchanged; self and the tag are not read.
    /// </summary>
    internal static unsafe ProjectInfo* OptionalProjectInfoBase_CastPtrAlt(boost.optional_detail.OptionalProjectInfoBase* self, ProjectInfo* p, boost.mpl.FalseTag tag)
    {
        return p;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasDocumentValue(boost.optional_detail.OptionalDocumentInfoBase* self)
    {
        return *(byte*)self != 0;
    }

    internal static unsafe DocumentInfo* GetDocumentInfo(boost.optional_detail.OptionalDocumentInfoBase* self)
    {
        return (DocumentInfo*)((void*)((byte*)self + 4));
    }

    internal static unsafe DocumentInfo* OptionalDocumentInfoBase_CastPtrAlt(boost.optional_detail.OptionalDocumentInfoBase* self, DocumentInfo* p, boost.mpl.FalseTag tag)
    {
        return p;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasSolutionValue(boost.optional_detail.OptionalSolutionInfoBase* self)
    {
        return *(byte*)self != 0;
    }

    internal static unsafe SolutionInfo* GetSolutionInfo(boost.optional_detail.OptionalSolutionInfoBase* self)
    {
        return (SolutionInfo*)((void*)((byte*)self + 4));
    }

    internal static unsafe SolutionInfo* OptionalSolutionInfoBase_CastPtrAlt(boost.optional_detail.OptionalSolutionInfoBase* self, SolutionInfo* p, boost.mpl.FalseTag tag)
    {
        return p;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasWindowValue(boost.optional_detail.OptionalWindowInfoBaseAlt* self)
    {
        return *(byte*)self != 0;
    }

    internal static unsafe WindowInfo* GetWindowInfo(boost.optional_detail.OptionalWindowInfoBaseAlt* self)
    {
        return (WindowInfo*)((void*)((byte*)self + 4));
    }

    internal static unsafe WindowInfo* OptionalWindowInfoBase_CastPtrAlt(boost.optional_detail.OptionalWindowInfoBaseAlt* self, WindowInfo* p, boost.mpl.FalseTag tag)
    {
        return p;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDequeEmpty(DequeLayout* self)
    {
        // Empty when the count word at +16 is zero; ConvertDequeToRangeEnd adds this same word to
        // the start offset at +12.
        return *(int*)((byte*)self + 16) == 0;
    }

    internal static unsafe void DeallocatePointers(PointerAllocator* self, ElementRecord** _Ptr, uint count)
    {
        // Frees the block with delete; count is not read.
        delete(_Ptr);
    }

    /// <summary>
    /// Same steps as EmplaceActivity, including finding a source inside the vector again by its
    /// index after growth.
    /// </summary>
    internal static unsafe void AppendActivity(UserActivityIdsVector* self, UserActivityIDs* _Val)
    {
        uint last = (uint)*(int*)((byte*)self + 4);
        bool isInside = (uint)_Val < last && (uint)*(int*)self <= (uint)_Val;

        if (isInside)
        {
            // An index stays valid across a reallocation, while the raw pointer _Val does not.
            int index = ((int)_Val - *(int*)self) / 40;
            if (last == (uint)*(int*)((byte*)self + 8))
            {
                ActivityIdsVector_Reserve(self, 1u);
            }

            UserActivityIDs* source = (UserActivityIDs*)(index * 40 + *(int*)self);
            UserActivityIDs* destination = (UserActivityIDs*)*(int*)((byte*)self + 4);
            try
            {
                if (destination != null)
                {
                    UserActivityIds_CopyConstruct(destination, source);
                }
            }
            catch
            {
                delete(destination, destination);
                throw;
            }

            *(int*)((byte*)self + 4) += 40;
        }
        else
        {
            if (last == (uint)*(int*)((byte*)self + 8))
            {
                ActivityIdsVector_Reserve(self, 1u);
            }

            UserActivityIDs* destination = (UserActivityIDs*)*(int*)((byte*)self + 4);
            try
            {
                if (destination != null)
                {
                    UserActivityIds_CopyConstruct(destination, _Val);
                }
            }
            catch
            {
                delete(destination, destination);
                throw;
            }

            *(int*)((byte*)self + 4) += 40;
        }
    }

    /// <summary>
    /// End minus first, counted in 40-byte elements. For example, first 1000 and end 1200 give 5.
    /// </summary>
    internal static unsafe uint GetCapacityInElements(UserActivityIdsVector* self)
    {
        return (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 40);
    }

    internal static unsafe uint GetUsedElements(UserActivityIdsVector* self)
    {
        // Last minus first, in elements; a zeroed vector gives 0.
        return (uint)((*(int*)((byte*)self + 4) - *(int*)self) / 40);
    }

    internal static unsafe uint GetMaxElementCount(UserActivityIdsVector* self)
    {
        // 107374182 is 4294967295 divided by 40, rounded down: the largest count of 40-byte
        // elements whose total bytes fit in 32 bits.
        return 107374182u;
    }

    internal static unsafe NativeSwapHelperF* PassThroughAllocator(UserActivityIdsVector* self, NativeSwapHelperF* allocator)
    {
        return allocator;
    }

    internal static unsafe uint CalculateGrowth(UserActivityIdsVector* self, uint _Count)
    {
        // Growth adds half the current capacity. For example, capacity 10 gives half 5 and grown
        // 15, so a request of 12 returns 15 and a request of 20 returns 20. Capacity 0 gives 0, so
        // the request itself is returned.
        uint capacity = (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 40);
        uint half = capacity >> 1;
        uint grown;
        // The test is written as a subtraction so it cannot overflow. If capacity plus half would
        // pass 107374182, grown is 0 and _Count is returned below.
        if (107374182u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }

        uint result = grown;
        if (grown < _Count)
        {
            result = _Count;
        }

        return result;
    }

    /// <summary>
    /// Steps the iterator's address forward by one 40-byte element.
    /// </summary>
    internal static unsafe std.ActivityIdsIterator* AdvanceActivityPointer(std.ActivityIdsIterator* self)
    {
        *(int*)self += 40;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualsOi(std.oi* self, std.oi* _Right)
    {
        // Compares only the first word of each iterator.
        return *(int*)self != *(int*)_Right;
    }

    /// <summary>
    /// Each AlignedStorage_AddressAlt overload returns the storage's own address, because the value
    /// sits at its start.
    /// </summary>
    internal static unsafe void* AlignedStorage_AddressAlt(boost.optional_detail.asn* self)
    {
        return self;
    }

    internal static unsafe void* AlignedStorage_AddressAlt(boost.optional_detail.asm* self)
    {
        return self;
    }

    internal static unsafe void* AlignedStorage_AddressAlt(boost.optional_detail.asi* self)
    {
        return self;
    }

    internal static unsafe void* AlignedStorage_AddressAlt(boost.optional_detail.asj* self)
    {
        return self;
    }

    internal static unsafe UserActivityIDs* AllocateActivities(NativeSwapHelperF* self, uint _Count)
    {
        // Passes _Count on with 0 as the second argument; self is not read.
        return AllocateUserActivityIds(_Count, 0);
    }

    internal static unsafe uint MaxAllocatorSize(NativeSwapHelperF* self)
    {
        return 107374182u;
    }

    internal static unsafe uint MaxDequeSize(DequeLayout* self)
    {
        // 153391689 is 4294967295 divided by 28, rounded down, which matches the 28-byte records
        // that ForeachAdvance steps over.
        return 153391689u;
    }

    internal static unsafe ElementRecord** AllocatePointers(PointerAllocator* self, uint _Count)
    {
        return AllocateWideStringDequeMap(_Count, 0);
    }

    /// <summary>
    /// Like the other foreach trait helpers down to ForeachEncodeType, this returns null, so only
    /// its return type carries information to callers.
    /// </summary>
    internal static unsafe boost.WideStringsIsArray* ForeachIsArray(IteratorCarrier* range)
    {
        return null;
    }

    internal static unsafe boost.mpl.WideStringsNotArray* ForeachNotArray(boost.WideStringsIsArray* value)
    {
        return null;
    }

    internal static unsafe boost.mpl.FalseTag* ForeachIsRvalue(IteratorCarrier* range, int unused)
    {
        return null;
    }

    internal static unsafe boost.mpl.WideStringsIsRvalue* ForeachAndRvalue(boost.mpl.WideStringsNotArray* first, boost.mpl.FalseTag* second)
    {
        return null;
    }

    internal static unsafe boost.@foreach.WideStringsIsNoncopyable* ForeachIsNoncopyable(IteratorCarrier** range, boost_foreach_argument_dependent_lookup_hack hack)
    {
        return null;
    }

    internal static unsafe boost.mpl.WideStringsNotNoncopyable* ForeachNotNoncopyable(boost.@foreach.WideStringsIsNoncopyable* value)
    {
        return null;
    }

    internal static unsafe boost.@foreach.WideStringsIsLightweightProxy* ForeachIsLightweightProxy(IteratorCarrier** range, boost_foreach_argument_dependent_lookup_hack hack)
    {
        return null;
    }

    internal static unsafe boost.mpl.WideStringsCopyableProxy* ForeachAndLightweightProxy(boost.mpl.WideStringsNotNoncopyable* first, boost.@foreach.WideStringsIsLightweightProxy* second)
    {
        return null;
    }

    internal static unsafe boost.mpl.WideStringsShouldCopy* ForeachOrShouldCopy(boost.mpl.WideStringsIsRvalue* first, boost.mpl.WideStringsCopyableProxy* second)
    {
        return null;
    }

    /// <summary>
    /// Stores the carrier's own address in the first word; the tag is not read.
    /// </summary>
    internal static unsafe boost.foreach_detail_.WideStringsPointerAutoAny* InitForeachState(boost.foreach_detail_.WideStringsPointerAutoAny* self, IteratorCarrier* t, boost.mpl.FalseTag* tag)
    {
        *(int*)self = (int)t;
        return self;
    }

    internal static unsafe boost.WideStringsIsConst* ForeachIsConst(IteratorCarrier* range)
    {
        return null;
    }

    internal static unsafe boost.foreach_detail_.WideStringsType2Type* ForeachEncodeType(IteratorCarrier* range, boost.mpl.FalseTag* tag)
    {
        return null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ForeachAtEnd(boost.foreach_detail_.auto_any_base* cur, boost.foreach_detail_.auto_any_base* end, boost.foreach_detail_.WideStringsType2Type* tag)
    {
        // The loop has ended when the current and end iterator words hold the same address.
        return *(int*)cur == *(int*)end;
    }

    /// <summary>
    /// Moves to the next 28-byte record.
    /// </summary>
    internal static unsafe void ForeachAdvance(boost.foreach_detail_.auto_any_base* cur, boost.foreach_detail_.WideStringsType2Type* tag)
    {
        *(int*)cur += 28;
    }

    internal static unsafe ElementRecord* ForeachCurrent(boost.foreach_detail_.auto_any_base* cur, boost.foreach_detail_.WideStringsType2Type* tag)
    {
        // The current word is itself the address of the record.
        return (ElementRecord*)*(int*)cur;
    }

    /// <summary>
    /// When the flag at byte 0 is set, only the int at +4 is overwritten. Otherwise the int is
    /// written first and the flag is then set to 1, so the flag never reports a value before the
    /// value is in place.
    /// </summary>
    internal static unsafe boost.OptionalInt* AssignOptionalInt(boost.OptionalInt* self, int* expr)
    {
        int* storage = (int*)((byte*)self + 4);
        if (*(byte*)self != 0)
        {
            *storage = *expr;
        }
        else
        {
            if (storage != null)
            {
                *storage = *expr;
            }

            *(sbyte*)self = 1;
        }

        return self;
    }

    internal static unsafe ElementRecord* CopyRangeToPointer(IteratorCarrier* self, ConstIteratorHandle _First, ConstIteratorHandle _Last, ElementRecord* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
        ConstIteratorHandle last = _Last;
        ConstIteratorHandle first = _First;
        // Copies from first to last into raw storage at _Ptr, using the element allocator found at
        // self + 12.
        return UninitializedCopyWideStrings(first, last, _Ptr, (DequeElementAllocator*)((byte*)self + 12), iteratorTag);
    }

    internal static unsafe UserActivityIdsVector* PassThroughActivityIdsVector(UserActivityIdsVector* _Arg)
    {
        return _Arg;
    }

    internal static unsafe UserActivityIDs* PassThroughActivity(UserActivityIDs* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copy-constructs *_Src into the slot _Pdest; on failure, delete is applied to the slot and
    /// the exception is rethrown. The Alt, Copy, Value and FromValue variants below do the same.
    /// </summary>
    internal static unsafe void ConstructActivityAt(NativeSwapHelperF* _Alval, UserActivityIDs* _Pdest, UserActivityIDs* _Src)
    {
        try
        {
            if (_Pdest != null)
            {
                UserActivityIds_CopyConstruct(_Pdest, _Src);
            }
        }
        catch
        {
            delete(_Pdest, _Pdest);
            throw;
        }
    }

    internal static unsafe void ConstructActivityAtAlt(NativeSwapHelperF* _Alval, UserActivityIDs* _Pdest, UserActivityIDs* _Src)
    {
        try
        {
            if (_Pdest != null)
            {
                UserActivityIds_CopyConstruct(_Pdest, _Src);
            }
        }
        catch
        {
            delete(_Pdest, _Pdest);
            throw;
        }
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal static unsafe void ReleasePointerSlot(PointerAllocator* _Alval, ElementRecord** _Pdest)
    {
    }

    internal static unsafe std.ContainerProxyAllocator* ProxyAllocator_Construct(std.ContainerProxyAllocator* self, DequeElementAllocator* allocator)
    {
        return self;
    }

    /// <summary>
    /// Returns false for any two allocators; neither argument is read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AlwaysFalse(NativeSwapHelperF* _Left, NativeSwapHelperF* _Right)
    {
        return false;
    }

    internal static unsafe UserActivityIDs* PassThroughActivityPointer(UserActivityIDs* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Before copying, the destination is given an empty string state: the int at +20 is set to 7,
    /// the int at +16 to 0, and the first wide char to 0. WideString_Assign then copies from
    /// position 0 with the largest possible count, uint.MaxValue.
    /// </summary>
    internal static unsafe void ConstructRecordAt(DequeElementAllocator* _Alval, ElementRecord* _Pdest, ElementRecord* _Src)
    {
        try
        {
            if (_Pdest != null)
            {
                *(int*)((byte*)_Pdest + 20) = 7;
                *(int*)((byte*)_Pdest + 16) = 0;
                *(short*)_Pdest = 0;
                WideString_Assign(_Pdest, _Src, 0u, uint.MaxValue);
            }
        }
        catch
        {
            delete(_Pdest, _Pdest);
            throw;
        }
    }

    internal static unsafe UserActivityIDs* PassThroughActivityValue(UserActivityIDs* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructActivityCopy(NativeSwapHelperF* _Alval, UserActivityIDs* _Pdest, UserActivityIDs* _Src)
    {
        try
        {
            if (_Pdest != null)
            {
                UserActivityIds_CopyConstruct(_Pdest, _Src);
            }
        }
        catch
        {
            delete(_Pdest, _Pdest);
            throw;
        }
    }

    internal static unsafe UserActivityIDs* UninitCopyActivities(UserActivityIdsVector* self, UserActivityIDs* _First, UserActivityIDs* _Last, UserActivityIDs* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
        // The allocator for the copies is taken from self + 12, and the 0 argument is passed
        // through unchanged.
        return UninitializedCopyActivityIds(_First, _Last, _Ptr, (NativeSwapHelperF*)((byte*)self + 12), 0, iteratorTag);
    }

    internal static unsafe ElementRecord** MoveBytes(ElementRecord** _First, ElementRecord** _Last, ElementRecord** _Dest, PointerAllocator* _Al)
    {
        // Pointer entries are 4 bytes each, so the byte count is the entry count times 4. For
        // example, 3 entries give 12 bytes and a return value of _Dest + 3, one past the last
        // entry written.
        uint byteCount = (uint)((int)(_Last - _First) * 4);
        // memmove copies correctly even when the source and destination ranges overlap.
        void* moved = memmove(_Dest, _First, byteCount);
        return (ElementRecord**)((byte*)moved + byteCount);
    }

    /// <summary>
    /// Does nothing for the pointer range.
    /// </summary>
    internal static unsafe void DestroyPointerRange(ElementRecord** _First, ElementRecord** _Last, PointerAllocator* _Al)
    {
    }

    internal static unsafe UserActivityIDs* CopyActivityRange(UserActivityIDs* _First, UserActivityIDs* _Last, UserActivityIDs* _Dest)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
        // Forwards to AssignActivityIdsRange with a default tag.
        return AssignActivityIdsRange(_First, _Last, _Dest, iteratorTag);
    }

    [SpecialName]
    internal static unsafe boost.assign_detail.WideStringGenericList* StringGenericList_Assign(boost.assign_detail.WideStringGenericList* self, boost.assign_detail.WideStringGenericList* other)
    {
        // The list shares the deque layout, so assigning it is a deque assignment.
        WideStringDeque_Assign((DequeLayout*)self, (DequeLayout*)other);
        return self;
    }

    /// <summary>
    /// Assigns in two parts: the 16-bit field at +0 is copied directly, and the locale at +4 goes
    /// through Locale_Assign.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.algorithm.detail.is_classifiedF* AssignIsClassified(boost.algorithm.detail.is_classifiedF* self, boost.algorithm.detail.is_classifiedF* other)
    {
        *(short*)self = *(short*)other;
        // The locale at offset 4 is assigned through Locale_Assign (locale::operator=).
        Locale_Assign((std.locale*)((byte*)self + 4), (std.locale*)((byte*)other + 4));
        return self;
    }

    /// <summary>
    /// Same empty-state setup and full copy as ConstructRecordAt.
    /// </summary>
    internal static unsafe void ConstructRecordSlot(DequeElementAllocator* self, ElementRecord* _Ptr, ElementRecord* _Val)
    {
        try
        {
            if (_Ptr != null)
            {
                *(int*)((byte*)_Ptr + 20) = 7;
                *(int*)((byte*)_Ptr + 16) = 0;
                *(short*)_Ptr = 0;
                WideString_Assign(_Ptr, _Val, 0u, uint.MaxValue);
            }
        }
        catch
        {
            delete(_Ptr, _Ptr);
            throw;
        }
    }

    internal static unsafe void ReleaseIteratorSlot(PointerAllocator* self, ElementRecord** _Ptr)
    {
    }

    /// <summary>
    /// Copies the pointer held at *t, not the address t itself as InitForeachState does.
    /// </summary>
    internal static unsafe boost.foreach_detail_.WideStringsPointerAutoAny* AssignIteratorPointer(boost.foreach_detail_.WideStringsPointerAutoAny* self, IteratorCarrier** t)
    {
        *(int*)self = *(int*)t;
        return self;
    }

    internal static unsafe void ConstructActivityValue(NativeSwapHelperF* self, UserActivityIDs* _Ptr, UserActivityIDs* _Val)
    {
        try
        {
            if (_Ptr != null)
            {
                UserActivityIds_CopyConstruct(_Ptr, _Val);
            }
        }
        catch
        {
            delete(_Ptr, _Ptr);
            throw;
        }
    }

    internal static unsafe void ConstructActivityFromValue(NativeSwapHelperF* self, UserActivityIDs* _Ptr, UserActivityIDs* _Val)
    {
        try
        {
            if (_Ptr != null)
            {
                UserActivityIds_CopyConstruct(_Ptr, _Val);
            }
        }
        catch
        {
            delete(_Ptr, _Ptr);
            throw;
        }
    }

    /// <summary>
    /// ReleaseStateA and ReleaseStateB have no body.
    /// </summary>
    internal static unsafe void ReleaseStateA(DequeRange* self)
    {
    }

    internal static unsafe void ReleaseStateB(DequeRangeView* self)
    {
    }

    internal static unsafe DequeRange* ConvertDequeToRange(DequeLayout* self, DequeRange* range)
    {
        // The range gets the deque's first word at +0, zero at +4, and the deque's start offset
        // from +12 at +8.
        uint offset = (uint)*(int*)((byte*)self + 12);
        *(int*)((byte*)range + 4) = 0;
        *(int*)range = *(int*)self;
        *(int*)((byte*)range + 8) = (int)offset;
        return range;
    }

    internal static unsafe DequeRangeView* ConvertDequeToRangeB(DequeLayout* self, DequeRangeView* range)
    {
        uint offset = (uint)*(int*)((byte*)self + 12);
        *(int*)((byte*)range + 4) = 0;
        *(int*)range = *(int*)self;
        *(int*)((byte*)range + 8) = (int)offset;
        return range;
    }

    internal static unsafe DequeRangeView* ConvertDequeToRangeEnd(DequeLayout* self, DequeRangeView* range)
    {
        // The end position is the start offset plus the count. For example, offset 5 at +12 and
        // count 3 at +16 give 8, one past the last element.
        uint offset = (uint)(*(int*)((byte*)self + 16) + *(int*)((byte*)self + 12));
        *(int*)((byte*)range + 4) = 0;
        *(int*)range = *(int*)self;
        *(int*)((byte*)range + 8) = (int)offset;
        return range;
    }

    /// <summary>
    /// Builds a range at logical offset _Off; when the deque is null, the first word stays 0.
    /// </summary>
    internal static unsafe DequeRange* InitRange(DequeRange* self, uint _Off, std._Container_base12* _Pdeque)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        if (_Pdeque != null)
        {
            *(int*)self = *(int*)_Pdeque;
        }

        *(int*)((byte*)self + 8) = (int)_Off;
        return self;
    }

    internal static unsafe DequeRangeView* InitRangeB(DequeRangeView* self, uint _Off, std._Container_base12* _Pdeque)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        if (_Pdeque != null)
        {
            *(int*)self = *(int*)_Pdeque;
        }

        *(int*)((byte*)self + 8) = (int)_Off;
        return self;
    }

    /// <summary>
    /// When the deque is null, the head word keeps its old value.
    /// </summary>
    internal static unsafe void AssignDequeHead(DequeRangeView* self, DequeLayout* _Pdeque)
    {
        if (_Pdeque != null)
        {
            *(int*)self = *(int*)_Pdeque;
        }
    }

    internal static unsafe IteratorCarrier* PassThroughIterator(IteratorCarrier* v)
    {
        return v;
    }

    /// <summary>
    /// Reads the auto_any storage as holding a carrier pointer at its start.
    /// </summary>
    internal static unsafe IteratorCarrier** CastToIteratorPointer(boost.foreach_detail_.auto_any_base* self)
    {
        return (IteratorCarrier**)((void*)((byte*)self));
    }

    internal static unsafe IteratorCarrier* PassThroughIteratorValue(IteratorCarrier* t)
    {
        return t;
    }

    /// <summary>
    /// Takes the carrier's first word, at +0.
    /// </summary>
    internal static unsafe IteratorDifference* AssignFirstIterator(IteratorDifference* self, IteratorCarrier* r)
    {
        *(int*)self = *(int*)r;
        return self;
    }

    /// <summary>
    /// Takes the carrier's second word, at +4.
    /// </summary>
    internal static unsafe IteratorDifference* AssignSecondIterator(IteratorDifference* self, IteratorCarrier* r)
    {
        *(int*)self = *(int*)((byte*)r + 4);
        return self;
    }

    internal static unsafe IteratorDifference* CastToIteratorRef(boost.foreach_detail_.auto_any_base* self)
    {
        return (IteratorDifference*)((void*)((byte*)self));
    }

    internal static unsafe int* PassThroughInt(int* v)
    {
        return v;
    }

    /// <summary>
    /// Same flag-then-value steps as AssignOptionalInt, but returns nothing; tag is not read.
    /// </summary>
    internal static unsafe void AssignOptionalTag(boost.optional_detail.np* self, int* expr, int* tag)
    {
        int* storage = (int*)((byte*)self + 4);
        if (*(byte*)self != 0)
        {
            *storage = *expr;
        }
        else
        {
            if (storage != null)
            {
                *storage = *expr;
            }

            *(sbyte*)self = 1;
        }
    }
}
