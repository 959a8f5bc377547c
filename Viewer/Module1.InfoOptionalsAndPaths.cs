/*
 * Helpers that work on raw native memory at fixed byte offsets. They cover optional wrappers with
 * a one-byte presence flag at offset 0 and the value at offset 4, wide strings with their length
 * at offset 16 and capacity at offset 20, blocks of 28-byte FileName elements, and regex traits,
 * flags and bitmaps. Construct clears an optional's flag. The construct and assign routines copy a
 * value in and set the flag only after the copy returns. Destroy or Reset tear the value down and
 * clear the flag again. Get and GetPtr return the value's address without testing the flag, so
 * callers test it first.
 */
#define DEBUG
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Compares the four OptionalInt fields at byte offsets 0, 8, 16 and 24 in that order; the
	/// &amp;&amp; chain stops at the first pair that differs, so later fields are not read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreWorkItemIdsEqual(WorkItemIDs* a, WorkItemIDs* other)
	{
		return OptionalInt_Equal((boost.OptionalInt*)a, (boost.OptionalInt*)other) && OptionalInt_Equal((boost.OptionalInt*)((byte*)a + 8), (boost.OptionalInt*)((byte*)other + 8)) && OptionalInt_Equal((boost.OptionalInt*)((byte*)a + 16), (boost.OptionalInt*)((byte*)other + 16)) && OptionalInt_Equal((boost.OptionalInt*)((byte*)a + 24), (boost.OptionalInt*)((byte*)other + 24));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreWorkItemIdsNotEqual(WorkItemIDs* a, WorkItemIDs* other)
	{
		// Defined as the negation of AreWorkItemIdsEqual, so the two always give opposite answers
		// for the same pair.
		return !AreWorkItemIdsEqual(a, other);
	}

	/// <summary>
	/// Marks the optional as empty by clearing the flag byte at offset 0; the value slot at offset
	/// 4 is left untouched and must not be read until a value is constructed there.
	/// </summary>
	internal unsafe static boost.OptionalSolutionInfoAlt* OptionalSolutionInfo_Construct(boost.OptionalSolutionInfoAlt* a)
	{
		*(sbyte*)a = 0;
		return a;
	}

	internal unsafe static void OptionalSolutionInfo_Destroy(boost.OptionalSolutionInfoAlt* a)
	{
		// Only a set flag means a SolutionInfo lives at offset 4; clearing the flag afterwards
		// makes a second Destroy call do nothing.
		if (*(sbyte*)a != 0)
		{
			SolutionInfo_Destroy((SolutionInfo*)((byte*)a + 4));
			*(sbyte*)a = 0;
		}
	}

	/// <summary>
	/// Same as the SolutionInfo construct: only the flag byte is cleared.
	/// </summary>
	internal unsafe static boost.OptionalWindowInfo* OptionalWindowInfo_Construct(boost.OptionalWindowInfo* a)
	{
		*(sbyte*)a = 0;
		return a;
	}

	internal unsafe static void OptionalWindowInfo_Destroy(boost.OptionalWindowInfo* a)
	{
		// The WindowInfo at offset 4 is destroyed only when the flag says one is present, and the
		// flag is then cleared so repeated calls are harmless.
		if (*(sbyte*)a != 0)
		{
			WindowInfo_Destroy((WindowInfo*)((byte*)a + 4));
			*(sbyte*)a = 0;
		}
	}

	/// <summary>
	/// Same layout as the non-base optional: flag at offset 0, value at offset 4.
	/// </summary>
	internal unsafe static boost.optional_detail.OptionalSolutionInfoBase* OptionalSolutionInfoBase_Construct(boost.optional_detail.OptionalSolutionInfoBase* a)
	{
		*(sbyte*)a = 0;
		return a;
	}

	internal unsafe static void OptionalSolutionInfoBase_Destroy(boost.optional_detail.OptionalSolutionInfoBase* a)
	{
		// Destroy and Reset for this type share one body: destroy the value if present, then mark
		// the optional empty.
		if (*(sbyte*)a != 0)
		{
			SolutionInfo_Destroy((SolutionInfo*)((byte*)a + 4));
			*(sbyte*)a = 0;
		}
	}

	internal unsafe static boost.optional_detail.OptionalWindowInfoBaseAlt* OptionalWindowInfoBase_Construct(boost.optional_detail.OptionalWindowInfoBaseAlt* a)
	{
		*(sbyte*)a = 0;
		return a;
	}

	internal unsafe static void OptionalWindowInfoBase_Destroy(boost.optional_detail.OptionalWindowInfoBaseAlt* a)
	{
		if (*(sbyte*)a != 0)
		{
			WindowInfo_Destroy((WindowInfo*)((byte*)a + 4));
			*(sbyte*)a = 0;
		}
	}

	/// <summary>
	/// Leaves the optional empty and ready for a later assignment, with the same steps as
	/// OptionalSolutionInfoBase_Destroy.
	/// </summary>
	internal unsafe static void OptionalSolutionInfoBase_Reset(boost.optional_detail.OptionalSolutionInfoBase* a)
	{
		if (*(sbyte*)a != 0)
		{
			SolutionInfo_Destroy((SolutionInfo*)((byte*)a + 4));
			*(sbyte*)a = 0;
		}
	}

	internal unsafe static void OptionalWindowInfoBase_Reset(boost.optional_detail.OptionalWindowInfoBaseAlt* a)
	{
		if (*(sbyte*)a != 0)
		{
			WindowInfo_Destroy((WindowInfo*)((byte*)a + 4));
			*(sbyte*)a = 0;
		}
	}

	/// <summary>
	/// Unlike Destroy and Reset, this does not test the flag, so callers must know a SolutionInfo
	/// is present before calling; the tag argument is unused.
	/// </summary>
	internal unsafe static void OptionalSolutionInfoBase_DestroyValue(boost.optional_detail.OptionalSolutionInfoBase* a, boost.mpl.FalseTag b)
	{
		SolutionInfo_Destroy((SolutionInfo*)((byte*)a + 4));
		*(sbyte*)a = 0;
	}

	/// <summary>
	/// Same unconditional teardown for WindowInfo; the flag must be set on entry.
	/// </summary>
	internal unsafe static void OptionalWindowInfoBase_DestroyValue(boost.optional_detail.OptionalWindowInfoBaseAlt* a, boost.mpl.FalseTag b)
	{
		WindowInfo_Destroy((WindowInfo*)((byte*)a + 4));
		*(sbyte*)a = 0;
	}

	/// <summary>
	/// DocumentInfo counterpart of the guarded destroy: the value is torn down only when the flag
	/// is set, and the flag is cleared afterwards.
	/// </summary>
	internal unsafe static void OptionalDocumentInfo_Destroy(boost.OptionalDocumentInfoAlt* a)
	{
		if (*(sbyte*)a != 0)
		{
			DocumentInfo_Destroy((DocumentInfo*)((byte*)a + 4));
			*(sbyte*)a = 0;
		}
	}

	/// <summary>
	/// Returns the address at offset 4 whatever the flag holds; dereferencing it only makes sense
	/// when the optional holds a value.
	/// </summary>
	internal unsafe static SolutionInfo* OptionalSolutionInfoBase_Get(boost.optional_detail.OptionalSolutionInfoBase* a)
	{
		return (SolutionInfo*)((byte*)a + 4);
	}

	internal unsafe static WindowInfo* OptionalWindowInfoBase_Get(boost.optional_detail.OptionalWindowInfoBaseAlt* a)
	{
		return (WindowInfo*)((byte*)a + 4);
	}

	internal unsafe static void OptionalDocumentInfoBase_Destroy(boost.optional_detail.OptionalDocumentInfoBase* a)
	{
		if (*(sbyte*)a != 0)
		{
			DocumentInfo_Destroy((DocumentInfo*)((byte*)a + 4));
			*(sbyte*)a = 0;
		}
	}

	/// <summary>
	/// Gives the same address as OptionalSolutionInfoBase_Get.
	/// </summary>
	internal unsafe static SolutionInfo* OptionalSolutionInfoBase_GetPtr(boost.optional_detail.OptionalSolutionInfoBase* a)
	{
		return (SolutionInfo*)((byte*)a + 4);
	}

	/// <summary>
	/// Returns p unchanged; the optional pointer and the tag argument are not used.
	/// </summary>
	internal unsafe static SolutionInfo* OptionalSolutionInfoBase_CastPtr(boost.optional_detail.OptionalSolutionInfoBase* a, SolutionInfo* p, boost.mpl.FalseTag __unnamed001)
	{
		return p;
	}

	internal unsafe static WindowInfo* OptionalWindowInfoBase_GetPtr(boost.optional_detail.OptionalWindowInfoBaseAlt* a)
	{
		return (WindowInfo*)((byte*)a + 4);
	}

	internal unsafe static WindowInfo* OptionalWindowInfoBase_CastPtr(boost.optional_detail.OptionalWindowInfoBaseAlt* a, WindowInfo* p, boost.mpl.FalseTag __unnamed001)
	{
		return p;
	}

	internal unsafe static void OptionalDocumentInfoBase_Reset(boost.optional_detail.OptionalDocumentInfoBase* a)
	{
		if (*(sbyte*)a != 0)
		{
			DocumentInfo_Destroy((DocumentInfo*)((byte*)a + 4));
			*(sbyte*)a = 0;
		}
	}

	/// <summary>
	/// The storage starts at the struct's own address, so the pointer is returned as is; the
	/// overloads below do the same.
	/// </summary>
	internal unsafe static void* AlignedStorage_Address(boost.optional_detail.asi* a)
	{
		return a;
	}

	internal unsafe static void* AlignedStorage_Address(boost.optional_detail.asj* a)
	{
		return a;
	}

	/// <summary>
	/// Precondition: a DocumentInfo is present. The flag is cleared only after DocumentInfo_Destroy
	/// returns.
	/// </summary>
	internal unsafe static void OptionalDocumentInfoBase_DestroyValue(boost.optional_detail.OptionalDocumentInfoBase* a, boost.mpl.FalseTag b)
	{
		DocumentInfo_Destroy((DocumentInfo*)((byte*)a + 4));
		*(sbyte*)a = 0;
	}

	/// <summary>
	/// ProjectInfo counterpart of the guarded destroy; a second call on the same optional does
	/// nothing.
	/// </summary>
	internal unsafe static void OptionalProjectInfo_Destroy(boost.OptionalProjectInfoAlt* a)
	{
		if (*(sbyte*)a != 0)
		{
			ProjectInfo_Destroy((ProjectInfo*)((byte*)a + 4));
			*(sbyte*)a = 0;
		}
	}

	internal unsafe static DocumentInfo* OptionalDocumentInfoBase_Get(boost.optional_detail.OptionalDocumentInfoBase* a)
	{
		return (DocumentInfo*)((byte*)a + 4);
	}

	internal unsafe static void OptionalProjectInfoBase_Destroy(boost.optional_detail.OptionalProjectInfoBase* a)
	{
		if (*(sbyte*)a != 0)
		{
			ProjectInfo_Destroy((ProjectInfo*)((byte*)a + 4));
			*(sbyte*)a = 0;
		}
	}

	internal unsafe static DocumentInfo* OptionalDocumentInfoBase_GetPtr(boost.optional_detail.OptionalDocumentInfoBase* a)
	{
		return (DocumentInfo*)((byte*)a + 4);
	}

	internal unsafe static DocumentInfo* OptionalDocumentInfoBase_CastPtr(boost.optional_detail.OptionalDocumentInfoBase* a, DocumentInfo* p, boost.mpl.FalseTag __unnamed001)
	{
		return p;
	}

	internal unsafe static void OptionalProjectInfoBase_Reset(boost.optional_detail.OptionalProjectInfoBase* a)
	{
		if (*(sbyte*)a != 0)
		{
			ProjectInfo_Destroy((ProjectInfo*)((byte*)a + 4));
			*(sbyte*)a = 0;
		}
	}

	internal unsafe static void* AlignedStorage_Address(boost.optional_detail.asm* a)
	{
		return a;
	}

	/// <summary>
	/// Unconditional teardown like the other DestroyValue helpers; the flag must be set on entry.
	/// </summary>
	internal unsafe static void OptionalProjectInfoBase_DestroyValue(boost.optional_detail.OptionalProjectInfoBase* a, boost.mpl.FalseTag b)
	{
		ProjectInfo_Destroy((ProjectInfo*)((byte*)a + 4));
		*(sbyte*)a = 0;
	}

	/// <summary>
	/// Value address at offset 4, returned without testing the flag.
	/// </summary>
	internal unsafe static ProjectInfo* OptionalProjectInfoBase_Get(boost.optional_detail.OptionalProjectInfoBase* a)
	{
		return (ProjectInfo*)((byte*)a + 4);
	}

	internal unsafe static ProjectInfo* OptionalProjectInfoBase_GetPtr(boost.optional_detail.OptionalProjectInfoBase* a)
	{
		return (ProjectInfo*)((byte*)a + 4);
	}

	/// <summary>
	/// Returns p unchanged; the other arguments are ignored.
	/// </summary>
	internal unsafe static ProjectInfo* OptionalProjectInfoBase_CastPtr(boost.optional_detail.OptionalProjectInfoBase* a, ProjectInfo* p, boost.mpl.FalseTag __unnamed001)
	{
		return p;
	}

	internal unsafe static void* AlignedStorage_Address(boost.optional_detail.asn* a)
	{
		return a;
	}

	/// <summary>
	/// Reports an exception that escaped through Debug.Fail, with a second path for the case where
	/// formatting the exception fails.
	/// </summary>
	internal static void handle_unhandled_exception(Exception e)
	{
		String message = null;
		string text = "[Visual Time Spent] Unhandled exception.";
		try
		{
			// e.ToString() runs the exception's own formatting and may throw; if it does, only
			// e.Message is used and the header text is switched to the doubled-failure form.
			message = e.ToString();
		}
		catch (Exception)
		{
			message = e.Message;
			text = "[Visual Time Spent] Double unhandled exception.";
		}
		// Debug.Fail is conditional on DEBUG, which the #define at the top of the file sets, so
		// this call is kept in this file; the header becomes the message and the exception text
		// the detail.
		Debug.Fail(text, message);
	}

	/// <summary>
	/// Stores the session number in the first four bytes, then zeroes the three 32-bit words of the
	/// block at offset 4, the same three words InitVectorVal clears.
	/// </summary>
	internal unsafe static SessionSpans* InitSessionSpans(SessionSpans* a, uint session)
	{
		*(int*)a = (int)session;
		std.rq* ptr = (std.rq*)((byte*)a + 4);
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)((byte*)ptr + 8) = 0;
		return a;
	}

	/// <summary>
	/// Zeroes the 32-bit words at offsets 0, 4 and 8 and returns the same pointer.
	/// </summary>
	internal unsafe static std.rq* InitVectorVal(std.rq* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal unsafe static std.NativeSwapHelperI* GetSwapHelper(std.NativeSwapHelperI* a)
	{
		return a;
	}

	/// <summary>
	/// Bitwise AND: only options present in both sets survive.
	/// </summary>
	internal static std.tr1.regex_constants.syntax_option_type IntersectSyntaxOptions(std.tr1.regex_constants.syntax_option_type _Left, std.tr1.regex_constants.syntax_option_type _Right)
	{
		return _Left & _Right;
	}

	/// <summary>
	/// The same intersection for match flags, done on the uint values.
	/// </summary>
	internal static std.tr1.regex_constants.match_flag_type IntersectMatchFlags(std.tr1.regex_constants.match_flag_type _Left, std.tr1.regex_constants.match_flag_type _Right)
	{
		return (std.tr1.regex_constants.match_flag_type)((uint)_Left & (uint)_Right);
	}

	/// <summary>
	/// Bitwise OR of the two flag sets; flags 1 and 4 give 5.
	/// </summary>
	internal static std.tr1.regex_constants.match_flag_type UnionMatchFlags(std.tr1.regex_constants.match_flag_type _Left, std.tr1.regex_constants.match_flag_type _Right)
	{
		return (std.tr1.regex_constants.match_flag_type)((uint)_Left | (uint)_Right);
	}

	/// <summary>
	/// Returns the value of ch as a digit in the given base, or -1 when ch is not a digit of that
	/// base; the traits pointer is not used.
	/// </summary>
	internal unsafe static int ParseDigit(std.tr1.RegexTraits* a, [MarshalAs(UnmanagedType.U2)] char ch, int @base)
	{
		// Any base other than 8 first accepts '0' to '9' (48 to 57) and returns ch - 48, so '7'
		// gives 7.
		if (@base != 8)
		{
			if (ch >= 48 && ch <= 57)
			{
				return ch - 48;
			}
		}
		else
		{
			// Adding 65488 wraps ch - 48 into an unsigned 16-bit value, so one compare accepts
			// only '0' to '7': for '5' (53) the sum wraps to 5, while '/' (47) wraps to 65535 and
			// fails.
			if ((ushort)(ch + 65488) <= 7u)
			{
				return ch - 48;
			}
			return -1;
		}
		// In base 16, letters are tried only after the decimal digits have failed.
		if (@base == 16)
		{
			// The same wraparound test for 'a' to 'f' (97 to 102); 'a' - 87 gives 10 and 'f' gives
			// 15.
			if ((ushort)(ch + 65439) <= 5u)
			{
				return ch - 87;
			}
			// And for 'A' to 'F' (65 to 70); 'A' - 55 gives 10.
			if ((ushort)(ch + 65471) <= 5u)
			{
				return ch - 55;
			}
		}
		// Reached for bases other than 8 when ch is neither a decimal digit nor, in base 16, a hex
		// letter.
		return -1;
	}

	/// <summary>
	/// Updates *_Left in place and also returns the new value, like an |= operator.
	/// </summary>
	internal unsafe static std.tr1._Node_flags OrNodeFlags(std.tr1._Node_flags* _Left, std.tr1._Node_flags _Right)
	{
		*(int*)_Left = *(int*)_Left | (int)_Right;
		return (std.tr1._Node_flags)(*(int*)_Left);
	}

	/// <summary>
	/// Toggles the bits of _Right in *_Left; applying the same _Right twice restores the original
	/// flags.
	/// </summary>
	internal unsafe static std.tr1._Node_flags XorNodeFlags(std.tr1._Node_flags* _Left, std.tr1._Node_flags _Right)
	{
		*(int*)_Left = *(int*)_Left ^ (int)_Right;
		return (std.tr1._Node_flags)(*(int*)_Left);
	}

	/// <summary>
	/// One bit per character: byte _Ch &gt;&gt; 3, bit _Ch &amp; 7. For _Ch 65 that is byte 8, bit
	/// 1. No range check is made, so _Ch must fall inside the bitmap.
	/// </summary>
	internal unsafe static void SetBitmapBit(std.tr1._Bitmap* a, uint _Ch)
	{
		std.tr1._Bitmap* ptr = (std.tr1._Bitmap*)((byte*)a + (_Ch >> 3));
		*(sbyte*)ptr = (sbyte)(1 << ((int)_Ch & 7) | *(byte*)ptr);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TestBitmapBit(std.tr1._Bitmap* a, uint _Ch)
	{
		// Reads the same byte and bit that SetBitmapBit writes, so _Ch 65 tests bit 1 of byte 8.
		return (1 << ((int)_Ch & 7) & *((byte*)a + (_Ch >> 3))) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsPathEmpty(std.ElementRecord* path)
	{
		// True for an empty string or for one that IsWideStringBlank accepts; the empty test runs
		// first and short-circuits the other.
		return IsWideStringEmpty(path) || IsWideStringBlank(path);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AbsolutePath_IsRootOnly(AbsolutePath* a)
	{
		// The byte at offset 28 is the flag of the optional RelativePath: true when there is none.
		return *(sbyte*)((byte*)a + 28) == 0;
	}

	/// <summary>
	/// A capacity word at offset 20 of 8 or more means offset 0 holds a heap buffer pointer, which
	/// is released. Capacity 7, length 0 and a terminator at offset 0 then restore the empty inline
	/// form.
	/// </summary>
	internal unsafe static void ResetServerName(ServerName* a)
	{
		ServerName* ptr = (ServerName*)((byte*)a + 20);
		if (8u <= *(uint*)ptr)
		{
			delete(*(void**)a);
		}
		*(int*)ptr = 7;
		*(int*)((byte*)a + 16) = 0;
		*(short*)a = 0;
	}

	/// <summary>
	/// Treats the RelativePath as the block FileNameVector_Assign works on, and returns a so calls
	/// can chain.
	/// </summary>
	internal unsafe static RelativePath* AssignRelativePath(RelativePath* a, RelativePath* b)
	{
		FileNameVector_Assign((std.yn*)a, (std.yn*)b);
		return a;
	}

	[SpecialName]
	internal unsafe static RelativePath* CopyRelativePath(RelativePath* a, RelativePath* b)
	{
		// Treats a as raw storage and copy-constructs into it, whereas AssignRelativePath assigns
		// over an existing value.
		FileNameVector_CopyConstruct((std.yn*)a, (std.yn*)b);
		return a;
	}

	/// <summary>
	/// Resets the target to an empty inline string (capacity 7 at offset 20, size 0 at offset 16,
	/// terminator at offset 0) before WideString_Assign copies the whole of b into it.
	/// </summary>
	[SpecialName]
	internal unsafe static FileName* CopyFileName(FileName* a, FileName* b)
	{
		*(int*)((byte*)a + 20) = 7;
		*(int*)((byte*)a + 16) = 0;
		*(short*)a = 0;
		WideString_Assign((std.ElementRecord*)a, (std.ElementRecord*)b, 0u, uint.MaxValue);
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotEqualAbsolutePath(AbsolutePath* a, AbsolutePath* rhs)
	{
		// Defined as the negation of AbsolutePath_Equal.
		return !AbsolutePath_Equal(a, rhs);
	}

	/// <summary>
	/// Copies the first-element pointer at offset 0 of a into the iterator b and returns b.
	/// </summary>
	internal unsafe static std.FileNameIterator* CopyIteratorFirst(std.yn* a, std.FileNameIterator* b)
	{
		(*(IntPtr*)b) = (*(IntPtr*)a);
		return b;
	}

	internal unsafe static uint CountElements(std.yn* a)
	{
		// Divides the byte distance between the pointers at offsets 4 and 0 by the 28-byte element
		// size; 84 bytes gives 3.
		return (uint)((*(int*)((byte*)a + 4) - *(int*)a) / 28);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsRangeEmpty(std.yn* a)
	{
		// Empty exactly when the first-element and end pointers are equal.
		return *(IntPtr*)a == *(IntPtr*)((byte*)a + 4);
	}

	internal unsafe static FileName* ElementAt(std.yn* a, uint _Pos)
	{
		// No bounds check is made; _Pos 2 gives the element 56 bytes past the first.
		return (FileName*)((byte*)(*(FileName**)a) + _Pos * 28u);
	}

	internal unsafe static FileName* FirstElement(std.yn* a)
	{
		// Returns the first-element pointer without checking for emptiness; on an empty block it
		// equals the end pointer.
		return *(FileName**)a;
	}

	/// <summary>
	/// Clears only the flag; the storage at offset 4 is left as raw memory.
	/// </summary>
	internal unsafe static boost.OptionalRelativePath* OptionalRelativePath_Construct(boost.OptionalRelativePath* a)
	{
		*(sbyte*)a = 0;
		return a;
	}

	/// <summary>
	/// The flag is cleared before the copy and set only after FileNameVector_CopyConstruct returns, so if the copy throws
	/// the optional reads as empty.
	/// </summary>
	internal unsafe static boost.OptionalRelativePath* OptionalRelativePath_ConstructFrom(boost.OptionalRelativePath* a, RelativePath* val)
	{
		bool flag = false;
		*(sbyte*)a = 0;
		void* ptr = (byte*)a + 4;
		RelativePath* ptr2 = (RelativePath*)ptr;
		try
		{
			if (ptr != null)
			{
				FileNameVector_CopyConstruct((std.yn*)ptr, (std.yn*)val);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr2, ptr);
			}
		}
		*(sbyte*)a = 1;
		return a;
	}

	[SpecialName]
	internal unsafe static boost.OptionalRelativePath* OptionalRelativePath_CopyConstruct(boost.OptionalRelativePath* a, boost.OptionalRelativePath* rhs)
	{
		*(sbyte*)a = 0;
		// Only a filled source is copied; an empty rhs leaves a empty, since its flag was already
		// cleared above.
		if ((*(sbyte*)rhs) != 0)
		{
			IntPtr ptr = (IntPtr)((byte*)a + 4);
			RelativePath* ptr2 = (RelativePath*)(void*)ptr;
			bool flag = false;
			try
			{
				if (ptr != (IntPtr)0)
				{
					// The copy reads the source value at rhs + 4; the flag in a is set only once
					// this call returns.
					FileNameVector_CopyConstruct((std.yn*)ptr, (std.yn*)((byte*)rhs + 4));
				}
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					delete(ptr2, (void*)ptr);
				}
			}
			*(sbyte*)a = 1;
		}
		return a;
	}

	/// <summary>
	/// Forwards to OptionalRelativePathBase_Assign by casting, since both types keep the flag at 0
	/// and the value at 4.
	/// </summary>
	internal unsafe static boost.OptionalRelativePath* OptionalRelativePath_Assign(boost.OptionalRelativePath* a, RelativePath* val)
	{
		OptionalRelativePathBase_Assign((boost.optional_detail.OptionalRelativePathBase*)a, val);
		return a;
	}

	/// <summary>
	/// Value address at offset 4, returned without testing the flag.
	/// </summary>
	internal unsafe static RelativePath* OptionalRelativePath_Get(boost.OptionalRelativePath* a)
	{
		return (RelativePath*)((byte*)a + 4);
	}

	internal unsafe static RelativePath* OptionalRelativePath_GetPtr(boost.OptionalRelativePath* a)
	{
		return (RelativePath*)((byte*)a + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool OptionalRelativePath_IsEmpty(boost.OptionalRelativePath* a)
	{
		return (*(sbyte*)a) == 0;
	}

	/// <summary>
	/// Zeroes the words at offsets 0 and 4, stores the pointer from LocaleGetClassic at offset 8,
	/// then calls LocaleFacetIncref on the pointer from LocaleGetGlobal.
	/// </summary>
	internal unsafe static std.tr1.RegexTraits* InitRegexTraits(std.tr1.RegexTraits* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = (int)LocaleGetClassic();
		LocaleFacetIncref((std.locale.facet*)LocaleGetGlobal());
		return a;
	}

	/// <summary>
	/// Starts a as an empty inline string, then copies _Count characters of _Right starting at
	/// _Roff; _Al is not used.
	/// </summary>
	internal unsafe static std.ElementRecord* InitFileNameFromRange(std.ElementRecord* a, std.ElementRecord* _Right, uint _Roff, uint _Count, std.CharAllocator* _Al)
	{
		*(int*)((byte*)a + 20) = 7;
		*(int*)((byte*)a + 16) = 0;
		*(short*)a = 0;
		WideString_Assign(a, _Right, _Roff, _Count);
		return a;
	}

	/// <summary>
	/// Uses the same division as CountElements but with the capacity-end pointer at offset 8; 140
	/// bytes of storage gives 5.
	/// </summary>
	internal unsafe static uint FileNameVector_Capacity(std.yn* a)
	{
		return (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 28);
	}

	/// <summary>
	/// Stores the first-element pointer into b.
	/// </summary>
	internal unsafe static std.FileNameConstIterator* FileNameVector_ConstBegin(std.yn* a, std.FileNameConstIterator* b)
	{
		(*(IntPtr*)b) = (*(IntPtr*)a);
		return b;
	}

	/// <summary>
	/// Stores the end pointer from offset 4 into b.
	/// </summary>
	internal unsafe static std.FileNameIterator* CopyIteratorLast(std.yn* a, std.FileNameIterator* b)
	{
		(*(IntPtr*)b) = (*(IntPtr*)((byte*)a + 4));
		return b;
	}

	internal unsafe static std.FileNameConstIterator* FileNameVector_ConstEnd(std.yn* a, std.FileNameConstIterator* b)
	{
		(*(IntPtr*)b) = (*(IntPtr*)((byte*)a + 4));
		return b;
	}

	/// <summary>
	/// Clears all three pointers so the block holds no storage; _Al is ignored.
	/// </summary>
	internal unsafe static std.FileNameVectorValue* InitVectorBase(std.FileNameVectorValue* a, std.yp* _Al)
	{
		*(IntPtr*)a = (IntPtr)0;
		*(IntPtr*)((byte*)a + 4) = (IntPtr)0;
		*(IntPtr*)((byte*)a + 8) = (IntPtr)0;
		return a;
	}

	/// <summary>
	/// Copies nothing and returns a.
	/// </summary>
	[SpecialName]
	internal unsafe static std.yp* AssignAllocator(std.yp* a, std.yp* b)
	{
		return a;
	}

	/// <summary>
	/// Clears only the flag.
	/// </summary>
	internal unsafe static boost.optional_detail.OptionalRelativePathBase* OptionalRelativePathBase_Construct(boost.optional_detail.OptionalRelativePathBase* a)
	{
		*(sbyte*)a = 0;
		return a;
	}

	/// <summary>
	/// The flag is cleared before the copy and set only after FileNameVector_CopyConstruct returns, so if the copy throws
	/// the optional reads as empty.
	/// </summary>
	internal unsafe static boost.optional_detail.OptionalRelativePathBase* OptionalRelativePathBase_ConstructFrom(boost.optional_detail.OptionalRelativePathBase* a, RelativePath* val)
	{
		bool flag = false;
		*(sbyte*)a = 0;
		void* ptr = (byte*)a + 4;
		RelativePath* ptr2 = (RelativePath*)ptr;
		try
		{
			if (ptr != null)
			{
				FileNameVector_CopyConstruct((std.yn*)ptr, (std.yn*)val);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr2, ptr);
			}
		}
		*(sbyte*)a = 1;
		return a;
	}

	[SpecialName]
	internal unsafe static boost.optional_detail.OptionalRelativePathBase* OptionalRelativePathBase_CopyConstruct(boost.optional_detail.OptionalRelativePathBase* a, boost.optional_detail.OptionalRelativePathBase* rhs)
	{
		*(sbyte*)a = 0;
		// An empty source leaves a empty; a filled one is copied from rhs + 4 before the flag is
		// set.
		if ((*(sbyte*)rhs) != 0)
		{
			IntPtr ptr = (IntPtr)((byte*)a + 4);
			RelativePath* ptr2 = (RelativePath*)(void*)ptr;
			bool flag = false;
			try
			{
				if (ptr != (IntPtr)0)
				{
					FileNameVector_CopyConstruct((std.yn*)ptr, (std.yn*)((byte*)rhs + 4));
				}
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					delete(ptr2, (void*)ptr);
				}
			}
			*(sbyte*)a = 1;
		}
		return a;
	}

	internal unsafe static void OptionalRelativePathBase_Assign(boost.optional_detail.OptionalRelativePathBase* a, RelativePath* val)
	{
		// When a value is present it is assigned in place with FileNameVector_Assign. When none is present it is
		// constructed with FileNameVector_CopyConstruct, and the flag is set only after that succeeds.
		if ((*(sbyte*)a) != 0)
		{
			boost.optional_detail.OptionalRelativePathBase* b = (boost.optional_detail.OptionalRelativePathBase*)((byte*)a + 4);
			FileNameVector_Assign((std.yn*)b, (std.yn*)val);
			return;
		}
		// Reached only when a held no value; the storage at a + 4 is constructed from val.
		void* ptr = (byte*)a + 4;
		RelativePath* ptr3 = (RelativePath*)ptr;
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				FileNameVector_CopyConstruct((std.yn*)ptr, (std.yn*)val);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr3, ptr);
			}
		}
		*(sbyte*)a = 1;
	}

	/// <summary>
	/// True when the flag byte is nonzero, the opposite of OptionalRelativePath_IsEmpty.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool OptionalRelativePathBase_IsInitialized(boost.optional_detail.OptionalRelativePathBase* a)
	{
		return (*(sbyte*)a) != 0;
	}

	internal unsafe static RelativePath* OptionalRelativePathBase_GetPtr(boost.optional_detail.OptionalRelativePathBase* a)
	{
		return (RelativePath*)((byte*)a + 4);
	}

	internal unsafe static RelativePath* OptionalRelativePathBase_Get(boost.optional_detail.OptionalRelativePathBase* a)
	{
		return (RelativePath*)((byte*)a + 4);
	}

	/// <summary>
	/// Counts UTF-16 code units before the terminator: "abc" spans 6 bytes, and shifting right by
	/// one gives 3.
	/// </summary>
	internal unsafe static uint CountStringChars(char* _Str)
	{
		if (_Str != null)
		{
			char* ptr = _Str;
			if ((*(short*)(void*)_Str) != 0)
			{
				do
				{
					ptr = (char*)((byte*)ptr + 2);
				}
				while ((*(short*)(void*)ptr) != 0);
			}
			return (uint)(((byte*)ptr - (byte*)_Str) >> 1);
		}
		// A null pointer is reported as a parse error through RegexThrowError; 0 is returned only
		// if that call comes back.
		RegexThrowError(std.tr1.regex_constants.error_type.error_parse);
		return 0u;
	}

	/// <summary>
	/// Same initialization as InitRegexTraits, for the other traits type.
	/// </summary>
	internal unsafe static std.tr1.RegexTraitsAlt* InitRegexLocale(std.tr1.RegexTraitsAlt* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = (int)LocaleGetClassic();
		LocaleFacetIncref((std.locale.facet*)LocaleGetGlobal());
		return a;
	}

	/// <summary>
	/// Stores _Parg as the current element; _Pvector is unused.
	/// </summary>
	internal unsafe static std.FileNameIterator* InitIteratorFromPtr(std.FileNameIterator* a, FileName* _Parg, std._Container_base0* _Pvector)
	{
		*(FileName**)a = _Parg;
		return a;
	}

	internal unsafe static FileName* IteratorCurrent(std.FileNameIterator* a)
	{
		return *(FileName**)a;
	}

	/// <summary>
	/// Moves by _Off elements of 28 bytes each, so _Off 3 advances 84 bytes; a negative _Off moves
	/// back.
	/// </summary>
	internal unsafe static std.FileNameIterator* AdvanceIterator(std.FileNameIterator* a, int _Off)
	{
		*(byte**)a = *(byte**)a + _Off * 28;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsIteratorNotEqual(std.FileNameConstIterator* a, std.FileNameConstIterator* _Right)
	{
		// Compares the stored element pointers.
		return !((*(IntPtr*)a) == (*(IntPtr*)_Right));
	}

	/// <summary>
	/// VectorMaxSize and AllocatorMaxSize return this same constant and ignore their argument.
	/// </summary>
	internal unsafe static uint VectorMaxSize(std.yn* a)
	{
		return 153391689u;
	}

	/// <summary>
	/// The allocator argument is unused; the count goes to AllocateFileNames with 0 as its second
	/// argument.
	/// </summary>
	internal unsafe static FileName* AllocateElements(std.yp* a, uint _Count)
	{
		return AllocateFileNames(_Count, 0u);
	}

	/// <summary>
	/// Does not clear the flag first, so the storage at a + 4 must hold no value on entry; the flag
	/// is set after the copy returns.
	/// </summary>
	internal unsafe static void OptionalRelativePathBase_ConstructValue(boost.optional_detail.OptionalRelativePathBase* a, RelativePath* val)
	{
		bool flag = false;
		void* ptr = (byte*)a + 4;
		RelativePath* ptr2 = (RelativePath*)ptr;
		try
		{
			if (ptr != null)
			{
				FileNameVector_CopyConstruct((std.yn*)ptr, (std.yn*)val);
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr2, ptr);
			}
		}
		*(sbyte*)a = 1;
	}

	/// <summary>
	/// Assigns over the value at offset 4 without testing the flag, so a must already hold a value;
	/// the tag is unused.
	/// </summary>
	internal unsafe static void OptionalRelativePathBase_AssignValue(boost.optional_detail.OptionalRelativePathBase* a, RelativePath* val, boost.mpl.FalseTag __unnamed001)
	{
		FileNameVector_Assign((std.yn*)((byte*)a + 4), (std.yn*)val);
	}

	internal unsafe static RelativePath* OptionalRelativePathBase_GetAlt(boost.optional_detail.OptionalRelativePathBase* a)
	{
		return (RelativePath*)((byte*)a + 4);
	}

	internal unsafe static RelativePath* OptionalRelativePathBase_CastPtr(boost.optional_detail.OptionalRelativePathBase* a, RelativePath* p, boost.mpl.FalseTag __unnamed001)
	{
		return p;
	}

	internal unsafe static RelativePath* OptionalRelativePathBase_CastPtrAlt(boost.optional_detail.OptionalRelativePathBase* a, RelativePath* p, boost.mpl.FalseTag __unnamed001)
	{
		return p;
	}

	/// <summary>
	/// Multiplies by -28, so _Off 2 moves back 56 bytes.
	/// </summary>
	internal unsafe static std.FileNameIterator* RetreatIterator(std.FileNameIterator* a, int _Off)
	{
		*(byte**)a = *(byte**)a + _Off * -28;
		return a;
	}

	/// <summary>
	/// Stores _Parg; _Pvector is unused.
	/// </summary>
	internal unsafe static std.FileNameConstIterator* FileNameConstIterator_Construct(std.FileNameConstIterator* a, FileName* _Parg, std._Container_base0* _Pvector)
	{
		*(FileName**)a = _Parg;
		return a;
	}

	internal unsafe static FileName* FileNameConstIterator_Dereference(std.FileNameConstIterator* a)
	{
		return *(FileName**)a;
	}

	/// <summary>
	/// Same step as AdvanceIterator, for the const iterator.
	/// </summary>
	internal unsafe static std.FileNameConstIterator* FileNameConstIterator_Advance(std.FileNameConstIterator* a, int _Off)
	{
		*(byte**)a = *(byte**)a + _Off * 28;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsIteratorEqual(std.FileNameConstIterator* a, std.FileNameConstIterator* _Right)
	{
		// Equal when both iterators hold the same element pointer.
		return (*(IntPtr*)a) == (*(IntPtr*)_Right);
	}

	internal unsafe static uint AllocatorMaxSize(std.yp* a)
	{
		return 153391689u;
	}

	internal unsafe static RelativePath* OptionalRelativePathBase_GetAlt2(boost.optional_detail.OptionalRelativePathBase* a)
	{
		return (RelativePath*)((byte*)a + 4);
	}

	internal unsafe static void* AlignedStorage_Address(boost.optional_detail.yr* a)
	{
		return a;
	}

	/// <summary>
	/// Leaves both iterators untouched.
	/// </summary>
	internal unsafe static void NoOpIteratorAssign(std.FileNameConstIterator* a, std.FileNameConstIterator* b)
	{
	}

	internal unsafe static RelativePath* OptionalRelativePathBase_CastPtrAlt2(boost.optional_detail.OptionalRelativePathBase* a, RelativePath* p, boost.mpl.FalseTag __unnamed001)
	{
		return p;
	}

	/// <summary>
	/// Finds the length of _Right by scanning to its terminator, so _Right must not be null. It
	/// then compares the whole of _Left, whose length is at offset 16, and is true when the result
	/// is 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsFileNameEqualToString(std.ElementRecord* _Left, char* _Right)
	{
		char* ptr = _Right;
		if ((*(short*)_Right) != 0)
		{
			do
			{
				ptr = (char*)((byte*)ptr + 2);
			}
			while ((*(short*)(void*)ptr) != 0);
		}
		// Pointer subtraction on char* counts characters, not bytes: "ab" gives 2.
		uint count = (uint)(ptr - _Right);
		return WideString_Compare(_Left, 0u, *(uint*)((byte*)_Left + 16), _Right, count) == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsOptionalEqual(boost.OptionalRelativePath* x, boost.OptionalRelativePath* y)
	{
		// Forwards to IsOptionalValueEqual.
		return IsOptionalValueEqual(x, y);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsOptionalLessThan(boost.OptionalRelativePath* x, boost.OptionalRelativePath* y)
	{
		return IsOptionalValueLessThan(x, y);
	}

	/// <summary>
	/// Passes the allocator stored at offset 12 of a, with the range and destination, to
	/// UninitializedCopyFileNames.
	/// </summary>
	internal unsafe static FileName* CopyRangeToFileNames(std.yn* a, std.FileNameConstIterator _First, std.FileNameConstIterator _Last, FileName* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _ = default(std._Nonscalar_ptr_iterator_tag);
		std.FileNameConstIterator result = _Last;
		std.FileNameConstIterator result2 = _First;
		return UninitializedCopyFileNames(result2, result, _Ptr, (std.yp*)((byte*)a + 12), _);
	}

	/// <summary>
	/// Assigns each source element over the matching 28-byte destination slot, so each destination
	/// must already hold a valid string; no reset is done first as in CopyFileName. Returns one
	/// past the last slot written, or _Dest for an empty range.
	/// </summary>
	internal unsafe static FileName* CopyFileNameRange(FileName* _First, FileName* _Last, FileName* _Dest)
	{
		FileName* ptr = _Dest;
		FileName* result = _First;
		if (result != _Last)
		{
			do
			{
				WideString_Assign((std.ElementRecord*)ptr, (std.ElementRecord*)result, 0u, uint.MaxValue);
				ptr = (FileName*)((byte*)ptr + 28);
				result = (FileName*)((byte*)result + 28);
			}
			while (result != _Last);
		}
		return ptr;
	}

	/// <summary>
	/// Uses the allocator at offset 12 of a to move the range into the storage at _Ptr.
	/// </summary>
	internal unsafe static FileName* MoveRangeToFileNames(std.yn* a, FileName* _First, FileName* _Last, FileName* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _ = default(std._Nonscalar_ptr_iterator_tag);
		std._Nonscalar_ptr_iterator_tag fromTag = _;
		return UninitializedMoveFileNames(_First, _Last, _Ptr, (std.yp*)((byte*)a + 12), fromTag);
	}

	/// <summary>
	/// Same loop and result as CopyFileNameRange.
	/// </summary>
	internal unsafe static FileName* CopyFileNameRangeAlt(FileName* _First, FileName* _Last, FileName* _Dest)
	{
		FileName* ptr = _Dest;
		FileName* result = _First;
		if (result != _Last)
		{
			do
			{
				WideString_Assign((std.ElementRecord*)ptr, (std.ElementRecord*)result, 0u, uint.MaxValue);
				ptr = (FileName*)((byte*)ptr + 28);
				result = (FileName*)((byte*)result + 28);
			}
			while (result != _Last);
		}
		return ptr;
	}

	internal unsafe static std.ElementRecord* WideString_Insert(std.ElementRecord* a, uint _Off, std.ElementRecord* _Right)
	{
		// Offset 0 with a count of uint.MaxValue inserts the whole of _Right.
		return WideString_Insert(a, _Off, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static std.ElementRecord* WideString_Insert(std.ElementRecord* a, uint _Off, char* _Ptr)
	{
		char* ptr = _Ptr;
		// Finds the terminator of _Ptr, which must not be null; the character count is passed on
		// to WideString_Insert.
		if ((*(short*)_Ptr) != 0)
		{
			do
			{
				ptr = (char*)((byte*)ptr + 2);
			}
			while ((*(short*)(void*)ptr) != 0);
		}
		uint count = (uint)(ptr - _Ptr);
		return WideString_Insert(a, _Off, _Ptr, count);
	}

	internal unsafe static uint FileNameLength(std.ElementRecord* a)
	{
		// The length word at offset 16, the same one the comparisons pass to WideString_Compare.
		return (uint)(*(int*)((byte*)a + 16));
	}

	/// <summary>
	/// Same terminator scan as IsFileNameEqualToString; true when the comparison is nonzero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsFileNameNotEqualToString(std.ElementRecord* _Left, char* _Right)
	{
		char* ptr = _Right;
		if ((*(short*)_Right) != 0)
		{
			do
			{
				ptr = (char*)((byte*)ptr + 2);
			}
			while ((*(short*)(void*)ptr) != 0);
		}
		uint count = (uint)(ptr - _Right);
		return WideString_Compare(_Left, 0u, *(uint*)((byte*)_Left + 16), _Right, count) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsOptionalValueEqual(boost.OptionalRelativePath* x, boost.OptionalRelativePath* y)
	{
		bool condition;
		// Two empty optionals are equal, an empty one never equals one that holds a value, and two
		// filled optionals are compared with RelativePath_Equal.
		if (((*(sbyte*)x) == 0) == ((*(sbyte*)y) == 0))
		{
			condition = ((*(sbyte*)x) == 0) || RelativePath_Equal((RelativePath*)((byte*)x + 4), (RelativePath*)((byte*)y + 4));
		}
		else
		{
			condition = false;
		}
		return condition;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsOptionalValueLessThan(boost.OptionalRelativePath* x, boost.OptionalRelativePath* y)
	{
		bool condition;
		// An empty optional is less than a filled one, nothing is less than an empty one, and two
		// filled optionals are compared with RelativePath_Less.
		if ((*(sbyte*)y) != 0)
		{
			condition = ((*(sbyte*)x) == 0) || RelativePath_Less((RelativePath*)((byte*)x + 4), (RelativePath*)((byte*)y + 4));
		}
		else
		{
			condition = false;
		}
		return condition;
	}

	/// <summary>
	/// Forwards to UninitializedCopyFileNames with a default tag.
	/// </summary>
	internal unsafe static FileName* CopyRangeWithAllocator(std.FileNameConstIterator _First, std.FileNameConstIterator _Last, FileName* _Dest, std.yp* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _ = default(std._Nonscalar_ptr_iterator_tag);
		return UninitializedCopyFileNames(_First, _Last, _Dest, _Al, _);
	}

	/// <summary>
	/// Same assigning loop as CopyFileNameRange, with the tag ignored; returns the advanced _Dest.
	/// </summary>
	internal unsafe static FileName* CopyFileNameRangeTagged(FileName* _First, FileName* _Last, FileName* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				WideString_Assign((std.ElementRecord*)_Dest, (std.ElementRecord*)_First, 0u, uint.MaxValue);
				_Dest = (FileName*)((byte*)_Dest + 28);
				_First = (FileName*)((byte*)_First + 28);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	/// <summary>
	/// Forwards to UninitializedMoveFileNames with a default tag.
	/// </summary>
	internal unsafe static FileName* MoveRangeWithAllocator(FileName* _First, FileName* _Last, FileName* _Dest, std.yp* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _ = default(std._Nonscalar_ptr_iterator_tag);
		std._Nonscalar_ptr_iterator_tag fromTag = _;
		return UninitializedMoveFileNames(_First, _Last, _Dest, _Al, fromTag);
	}

	/// <summary>
	/// Same loop and result as CopyFileNameRangeTagged.
	/// </summary>
	internal unsafe static FileName* CopyFileNameRangeTaggedAlt(FileName* _First, FileName* _Last, FileName* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				WideString_Assign((std.ElementRecord*)_Dest, (std.ElementRecord*)_First, 0u, uint.MaxValue);
				_Dest = (FileName*)((byte*)_Dest + 28);
				_First = (FileName*)((byte*)_First + 28);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	internal unsafe static FileName* CopyFileNameAssign(FileName* a, FileName* b)
	{
		// Copies the whole of b from offset 0; a must already hold a valid string.
		WideString_Assign((std.ElementRecord*)a, (std.ElementRecord*)b, 0u, uint.MaxValue);
		return a;
	}

	/// <summary>
	/// Returns WideString_Compare's result directly; zero means the strings are equal, as the
	/// equality helpers rely on.
	/// </summary>
	internal unsafe static int CompareFileNameToString(std.ElementRecord* a, char* _Ptr)
	{
		char* ptr = _Ptr;
		if ((*(short*)_Ptr) != 0)
		{
			do
			{
				ptr = (char*)((byte*)ptr + 2);
			}
			while ((*(short*)(void*)ptr) != 0);
		}
		uint count = (uint)(ptr - _Ptr);
		return WideString_Compare(a, 0u, *(uint*)((byte*)a + 16), _Ptr, count);
	}

	/// <summary>
	/// Value address at offset 4, returned without testing the flag.
	/// </summary>
	internal unsafe static RelativePath* GetOptionalValuePtr(boost.OptionalRelativePath* a)
	{
		return (RelativePath*)((byte*)a + 4);
	}

	internal unsafe static std.tr1._Root_node* GetRootNode(std.tr1.BasicRegex* a)
	{
		// Reads the pointer stored at offset 0.
		return *(std.tr1._Root_node**)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsRootNodeNull(std.tr1.BasicRegex* a)
	{
		// True when the pointer at offset 0 is null.
		return (*(IntPtr*)a) == (IntPtr)0;
	}

	internal unsafe static uint CountNodeDepth(std.tr1.atn* a)
	{
		// Adds one to the int at offset 12; a stored 2 gives 3.
		return (uint)(*(int*)((byte*)a + 12) + 1);
	}
}
