/*
 * Static helpers for Module1 in two groups. Most of the unsafe helpers treat a block as three
 * 32-bit words: the start at offset 0, the end of the used part at 4 and the end of capacity at 8.
 * These blocks hold ints, bytes or chars, and the optional slots keep a flag byte at offset 0 and
 * a string at offset 4. Many of these helpers do nothing, or just return their first argument. The
 * WPF helpers build Grid rows and columns, place children, load icons, paste from the clipboard
 * and apply fixed margins, paddings and sizes to controls. Some margin helpers replace the whole
 * Margin, and others add to or subtract from one side of it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using boost;
using boost.detail;
using boost.detail.variant;
using boost.optional_detail;
using std;
using std.tr1;

internal partial class Module1
{
	/// <summary>
	/// If the start word is nonzero, iterators are orphaned through ContainerBase_OrphanAll before
	/// the storage is deleted. All three words are then zeroed, so the block reads as empty even if
	/// it was empty already.
	/// </summary>
	internal static unsafe void ReleaseStorage(MemoryBlock* a)
	{
		if (*(int*)a != 0)
		{
			ContainerBase_OrphanAll((_Container_base0*)a);
			delete((void*)*(int*)a);
		}
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	/// <summary>
	/// Returns a unchanged; nothing is copied from b.
	/// </summary>
	[SpecialName]
	internal static unsafe AllocatorBase* AssignFrom(AllocatorBase* a, AllocatorBase* b) => a;

	/// <summary>
	/// Same release sequence as ReleaseStorage: orphan, delete, then zero the start, used-end and
	/// capacity-end words.
	/// </summary>
	internal static unsafe void ReleaseBuffer(MemoryBlock* a)
	{
		if (*(int*)a != 0)
		{
			ContainerBase_OrphanAll((_Container_base0*)a);
			delete((void*)*(int*)a);
		}
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	internal static unsafe void EmptyHook(EmptyVectorBase* a)
	{
	}

	/// <summary>
	/// Has an empty body; the int elements in the range are left as they are.
	/// </summary>
	internal static unsafe void ResetRange(MemoryBlock* a, int* _First, int* _Last)
	{
	}

	/// <summary>
	/// Frees the whole block at _Ptr; count is not read.
	/// </summary>
	internal static unsafe void FreeBlock(BlockAllocator* a, int* _Ptr, uint count) => delete(_Ptr);

	internal static unsafe void DestroyRange(int* _First, int* _Last, BlockAllocator* _Al)
	{
	}

	/// <summary>
	/// Same release sequence as ReleaseStorage, applied to the separator's three words.
	/// </summary>
	internal static unsafe void ReleaseSeparator(offset_separator* a)
	{
		if (*(int*)a != 0)
		{
			ContainerBase_OrphanAll((_Container_base0*)a);
			delete((void*)*(int*)a);
		}
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	/// <summary>
	/// Sets the three words to zero, which is the empty state the release helpers also leave
	/// behind; _Al is not read.
	/// </summary>
	internal static unsafe EmptyVectorBase* InitEmptyVector(EmptyVectorBase* a, BlockAllocator* _Al)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	[SpecialName]
	internal static unsafe BlockAllocator* CopyFromAllocator(BlockAllocator* a, BlockAllocator* b) => a;

	/// <summary>
	/// Copies the start word, so the iterator points at the first element.
	/// </summary>
	internal static unsafe ElementIterator* BeginIterator(MemoryBlock* a, ElementIterator* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	/// <summary>
	/// Copies the word at offset 4, the end of the used part, not the capacity end at offset 8.
	/// </summary>
	internal static unsafe ElementIterator* EndIterator(MemoryBlock* a, ElementIterator* b)
	{
		*(int*)b = *(int*)((byte*)a + 4);
		return b;
	}

	/// <summary>
	/// Byte distance shifted right by 2 gives ints, e.g. start 0x1000 and used end 0x1010 is 16
	/// bytes, so 4 elements.
	/// </summary>
	internal static unsafe uint ComputeCount(MemoryBlock* a) => (uint)(*(int*)((byte*)a + 4) - *(int*)a >> 2);

	/// <summary>
	/// 1073741823 ints times 4 bytes is 4294967292, which still fits in an unsigned 32-bit byte
	/// count.
	/// </summary>
	internal static unsafe uint MaxSize(MemoryBlock* a) => 1073741823U;

	/// <summary>
	/// Forwards to AllocateInts with a null hint; the allocator argument is not read.
	/// </summary>
	internal static unsafe int* AllocateNodes(BlockAllocator* a, uint _Count) => AllocateInts(_Count, null);

	/// <summary>
	/// Stores only the element pointer; the container argument is not recorded.
	/// </summary>
	internal static unsafe ElementIterator* InitIterator(ElementIterator* a, int* _Parg, _Container_base0* _Pvector)
	{
		*(int**)a = _Parg;
		return a;
	}
	
	internal static unsafe uint MaxAllocatorSize(BlockAllocator* a) => 1073741823U;

	internal static unsafe sp_any_pointer* CopyAnyPointer(sp_any_pointer* a, TypeMarker* b) => a;

	internal static unsafe sp_any_pointer* CopyAnyPointerFromRaw(sp_any_pointer* a, int* b) => a;

	internal static unsafe _Scalar_ptr_iterator_tag MakeScalarTag(int* a, int* b) => default;

	internal static unsafe void DestroyRangeTagged(int* _First, int* _Last, BlockAllocator* _Al, _Scalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// The allocator passed on is read from offset 12 of a, past the three pointer words.
	/// </summary>
	internal static unsafe int* UninitCopyRange(MemoryBlock* a, ElementIterator _First, ElementIterator _Last, int* _Ptr)
	{
		_Nonscalar_ptr_iterator_tag _Unchecked__Tag = default;
		return UninitializedCopyInts(_First, _Last, _Ptr, (BlockAllocator*)((byte*)a + 12), _Unchecked__Tag);
	}

	/// <summary>
	/// Deletes the pointer held at offset 12 of the holder.
	/// </summary>
	internal static unsafe void SpCountedImpl_Dispose(HolderBase* a) => delete((void*)*(int*)((byte*)a + 12));

	/// <summary>
	/// Returns null for every type_info.
	/// </summary>
	internal static unsafe void* GetDeleter(HolderBase* a, type_info* b) => null;

	internal static unsafe void FreePointer(int* x) => delete(x);

	internal static unsafe int* CopyRangeToBuffer(ElementIterator _First, ElementIterator _Last, int* _Dest, BlockAllocator* _Al)
	{
		_Nonscalar_ptr_iterator_tag @checked = default;
		return UninitializedCopyInts(_First, _Last, _Dest, _Al, @checked);
	}

	internal static unsafe _Nonscalar_ptr_iterator_tag MakeNonscalarTag(ElementIterator* a, int** b) => default;

	/// <summary>
	/// Reads the raw element pointer held in the iterator's first word.
	/// </summary>
	internal static unsafe int* CurrentPointer(ElementIterator* a) => *(int**)a;

	/// <summary>
	/// Adds 4 bytes, which is one int element.
	/// </summary>
	internal static unsafe ElementIterator* AdvanceIterator(ElementIterator* a)
	{
		*(int*)a = *(int*)a + 4;
		return a;
	}

	/// <summary>
	/// Compares raw addresses; the result is marshalled as a single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorNotEquals(ElementIterator* a, ElementIterator* _Right) => *(int*)a != *(int*)_Right;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorEquals(ElementIterator* a, ElementIterator* _Right) => *(int*)a == *(int*)_Right;

	internal static unsafe void SkipIterator(ElementIterator* a, ElementIterator* b)
	{
	}

	/// <summary>
	/// A null destination returns as a success without writing. Otherwise one int is copied and the
	/// flag is set, so the delete in finally runs only if the copy did not complete.
	/// </summary>
	internal static unsafe void ConstructElementAt(BlockAllocator* _Alval, int* _Pdest, int* _Src)
	{
		int* is_active = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest == null)
			{
				flag = true;
				return;
			}
			*_Pdest = *_Src;
			flag = true;
			return;
		}
		finally
		{
			if (!flag)
			{
				delete(is_active, _Pdest);
			}
		}
	}

	internal static unsafe void DestroyElementAt(BlockAllocator* _Alval, int* _Pdest)
	{
	}

	/// <summary>
	/// Same guarded copy as ConstructElementAt, writing *_Val into *_Ptr.
	/// </summary>
	internal static unsafe void ConstructValueAt(BlockAllocator* a, int* _Ptr, int* _Val)
	{
		int* is_active = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
				return;
			}
			*_Ptr = *_Val;
			flag = true;
			return;
		}
		finally
		{
			if (!flag)
			{
				delete(is_active, _Ptr);
			}
		}
	}

	internal static unsafe void DestroyValueAt(BlockAllocator* a, int* _Ptr)
	{
	}

	internal static unsafe int* ForwardPointer(int* _Arg) => _Arg;

	/// <summary>
	/// Same guarded copy as ConstructElementAt, without an allocator argument.
	/// </summary>
	internal static unsafe void ConstructPointerValue(int* _Ptr, int* _Val)
	{
		int* is_active = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
				return;
			}
			*_Ptr = *_Val;
			flag = true;
			return;
		}
		finally
		{
			if (!flag)
			{
				delete(is_active, _Ptr);
			}
		}
	}

	internal static unsafe void DestroyPointerValue(int* _Ptr)
	{
	}

	/// <summary>
	/// Clears the first word of a; b is not read.
	/// </summary>
	[SpecialName]
	internal static unsafe VariantSlot* AssignVariantSlot(VariantSlot* a, VariantSlot* b)
	{
		*(int*)a = 0;
		return a;
	}

	[SpecialName]
	internal static unsafe VariantSlotAlt* AssignVariantSlotAlt(VariantSlotAlt* a, VariantSlotAlt* b)
	{
		*(int*)a = 0;
		return a;
	}

	internal static void InitializeModule()
	{
	}

	/// <summary>
	/// Rows are appended, so their indices follow call order: the first call makes row 0, which
	/// add_child can then target.
	/// </summary>
	internal static void add_auto_row_definition(Grid grid)
	{
		RowDefinition rowDefinition = new RowDefinition();
		rowDefinition.Height = GridLength.Auto;
		grid.RowDefinitions.Add(rowDefinition);
	}

	/// <summary>
	/// height is a star weight, not pixels: rows of 1 and 2 split the remaining space 1:2.
	/// </summary>
	internal static void add_star_row_definition(double height, Grid grid)
	{
		RowDefinition rowDefinition = new RowDefinition();
		rowDefinition.Height = new GridLength(height, GridUnitType.Star);
		grid.RowDefinitions.Add(rowDefinition);
	}

	internal static void add_auto_column_definition(Grid grid)
	{
		ColumnDefinition columnDefinition = new ColumnDefinition();
		columnDefinition.Width = GridLength.Auto;
		grid.ColumnDefinitions.Add(columnDefinition);
	}

	internal static void add_star_column_definition(double width, Grid grid)
	{
		ColumnDefinition columnDefinition = new ColumnDefinition();
		columnDefinition.Width = new GridLength(width, GridUnitType.Star);
		grid.ColumnDefinitions.Add(columnDefinition);
	}

	/// <summary>
	/// The child is added to Children first, then its attached Row and Column are set; the uint
	/// indices are cast to int.
	/// </summary>
	internal static void add_child(Grid grid, FrameworkElement child, uint row, uint column)
	{
		grid.Children.Add(child);
		Grid.SetRow(child, (int)row);
		Grid.SetColumn(child, (int)column);
	}

	/// <summary>
	/// make_resource_uri builds the URI from the record, and the bitmap is wrapped in an Image
	/// control for a menu.
	/// </summary>
	internal static unsafe Image load_icon_for_menu(ElementRecord* resource_name) => new Image
	{
		Source = new BitmapImage(make_resource_uri(resource_name))
	};

	/// <summary>
	/// BitmapFrame.Create gives an ImageSource for the window icon, not a control.
	/// </summary>
	internal static unsafe ImageSource load_app_icon(ElementRecord* resource_name) => BitmapFrame.Create(make_resource_uri(resource_name));

	/// <summary>
	/// Any exception from Clipboard.GetText is swallowed, leaving text null and the box untouched.
	/// Each line break char becomes a space, so "a\r\nb" turns into "a  b" with two spaces.
	/// </summary>
	internal static void paste_from_clipboard(TextBox box)
	{
		string text = null;
		try
		{
			text = Clipboard.GetText();
		}
		catch (Exception)
		{
		}
		if (text != null)
		{
			text = text.Replace("\n", " ");
			text = text.Replace("\r", " ");
			box.Text = text;
			// Moves the caret to the end of the pasted text before focusing.
			box.CaretIndex = box.Text.Length;
			box.Focus();
		}
	}

	/// <summary>
	/// Equal MinLines and MaxLines fix the visible height to number_of_lines; longer text scrolls
	/// and wraps.
	/// </summary>
	internal static void setup_read_only_text_box(TextBox text_box, int number_of_lines)
	{
		text_box.IsReadOnly = true;
		text_box.MinLines = number_of_lines;
		text_box.MaxLines = number_of_lines;
		text_box.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
		text_box.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
		text_box.AcceptsReturn = true;
		text_box.TextWrapping = TextWrapping.Wrap;
	}

	internal static void init_text_box(System.Windows.Controls.Primitives.TextBoxBase box)
	{
		box.AcceptsReturn = false;
	}

	internal static void init_dialog(Window dialog)
	{
		dialog.ShowInTaskbar = false;
		dialog.ResizeMode = ResizeMode.CanResizeWithGrip;
	}

	/// <summary>
	/// A 10-unit left and right padding with a minimum of 73 by 21 keeps short captions at a
	/// uniform size.
	/// </summary>
	internal static void init_button(Button button)
	{
		button.Padding = new Thickness(10.0, 0.0, 10.0, 0.0);
		button.MinWidth = 73.0;
		button.MinHeight = 21.0;
		button.VerticalAlignment = VerticalAlignment.Center;
		button.HorizontalAlignment = HorizontalAlignment.Center;
	}

	/// <summary>
	/// Replaces the whole Margin, dropping any margin set earlier.
	/// </summary>
	internal static void init_right_margin(FrameworkElement element)
	{
		element.Margin = new Thickness(0.0, 0.0, 8.0, 0.0);
	}

	internal static void init_left_margin(FrameworkElement element)
	{
		element.Margin = new Thickness(8.0, 0.0, 0.0, 0.0);
	}

	internal static void init_centered_label(Label label)
	{
		label.Margin = new Thickness(0.0, 0.0, 0.0, 0.0);
		label.Padding = new Thickness(0.0, 0.0, 0.0, 0.0);
		label.HorizontalAlignment = HorizontalAlignment.Center;
	}

	internal static void init_grid(Grid grid)
	{
		grid.Margin = new Thickness(11.0, 11.0, 11.0, 11.0);
	}

	internal static void init_tab_grid(Grid grid)
	{
		grid.Margin = new Thickness(7.0, 7.0, 7.0, 7.0);
	}

	internal static void init_check_box(CheckBox check_box)
	{
		check_box.HorizontalAlignment = HorizontalAlignment.Left;
	}

	internal static void init_label_for_control_below(Label label)
	{
		label.Margin = new Thickness(0.0, 0.0, 0.0, 2.0);
		label.Padding = new Thickness(0.0, 0.0, 0.0, 0.0);
	}

	internal static void init_label_for_right_control(Label label)
	{
		label.Margin = new Thickness(0.0, 0.0, 6.0, 0.0);
		label.Padding = new Thickness(0.0, 0.0, 0.0, 0.0);
	}

	internal static void init_top_related_control_margin(FrameworkElement element)
	{
		element.Margin = new Thickness(0.0, 7.0, 0.0, 0.0);
	}

	internal static void init_top_unrelated_control_margin(FrameworkElement element)
	{
		element.Margin = new Thickness(0.0, 11.0, 0.0, 0.0);
	}

	/// <summary>
	/// Unlike the init_ helpers, this adds to the existing Top and keeps the other sides: a margin
	/// of (0,7,0,0) becomes (0,18,0,0), and each further call adds 11 again.
	/// </summary>
	internal static void add_top_unrelated_control_margin(FrameworkElement element)
	{
		Thickness margin = element.Margin;
		Thickness margin2 = element.Margin;
		Thickness margin3 = element.Margin;
		Thickness margin4 = element.Margin;
		element.Margin = new Thickness(margin4.Left, margin3.Top + 11.0, margin2.Right, margin.Bottom);
	}

	/// <summary>
	/// Adds 7 to Top, so (8,0,0,0) becomes (8,7,0,0).
	/// </summary>
	internal static void add_top_related_control_margin(FrameworkElement element)
	{
		Thickness margin = element.Margin;
		Thickness margin2 = element.Margin;
		Thickness margin3 = element.Margin;
		Thickness margin4 = element.Margin;
		element.Margin = new Thickness(margin4.Left, margin3.Top + 7.0, margin2.Right, margin.Bottom);
	}

	/// <summary>
	/// Adds 11 to Bottom and keeps the other three sides.
	/// </summary>
	internal static void add_bottom_unrelated_control_margin(FrameworkElement element)
	{
		Thickness margin = element.Margin;
		Thickness margin2 = element.Margin;
		Thickness margin3 = element.Margin;
		Thickness margin4 = element.Margin;
		element.Margin = new Thickness(margin4.Left, margin3.Top, margin2.Right, margin.Bottom + 11.0);
	}

	internal static void add_bottom_related_control_margin(FrameworkElement element)
	{
		Thickness margin = element.Margin;
		Thickness margin2 = element.Margin;
		Thickness margin3 = element.Margin;
		Thickness margin4 = element.Margin;
		element.Margin = new Thickness(margin4.Left, margin3.Top, margin2.Right, margin.Bottom + 7.0);
	}

	/// <summary>
	/// Adds 5 to Right, so after init_label_for_right_control's 6 the right margin is 11.
	/// </summary>
	internal static void add_right_margin_for_label(FrameworkElement element)
	{
		Thickness margin = element.Margin;
		Thickness margin2 = element.Margin;
		Thickness margin3 = element.Margin;
		Thickness margin4 = element.Margin;
		element.Margin = new Thickness(margin4.Left, margin3.Top, margin2.Right + 5.0, margin.Bottom);
	}

	/// <summary>
	/// Subtracts 4 from Top; starting from 0 the margin goes to -4, pulling the element upward.
	/// </summary>
	internal static void correct_label_top_margin(FrameworkElement element)
	{
		Thickness margin = element.Margin;
		Thickness margin2 = element.Margin;
		Thickness margin3 = element.Margin;
		Thickness margin4 = element.Margin;
		element.Margin = new Thickness(margin4.Left, margin3.Top - 4.0, margin2.Right, margin.Bottom);
	}

	/// <summary>
	/// Subtracts 3 from Top, e.g. 11 from init_top_unrelated_control_margin becomes 8.
	/// </summary>
	internal static void correct_top_margin_to_label(FrameworkElement element)
	{
		Thickness margin = element.Margin;
		Thickness margin2 = element.Margin;
		Thickness margin3 = element.Margin;
		Thickness margin4 = element.Margin;
		element.Margin = new Thickness(margin4.Left, margin3.Top - 3.0, margin2.Right, margin.Bottom);
	}

	internal static void correct_top_margin_to_check_box(FrameworkElement element)
	{
		Thickness margin = element.Margin;
		Thickness margin2 = element.Margin;
		Thickness margin3 = element.Margin;
		Thickness margin4 = element.Margin;
		element.Margin = new Thickness(margin4.Left, margin3.Top - 4.0, margin2.Right, margin.Bottom);
	}

	/// <summary>
	/// Subtracts 2 from Top; like the other corrections it stacks with earlier margin calls.
	/// </summary>
	internal static void correct_top_margin_from_label_to_check_box(FrameworkElement element)
	{
		Thickness margin = element.Margin;
		Thickness margin2 = element.Margin;
		Thickness margin3 = element.Margin;
		Thickness margin4 = element.Margin;
		element.Margin = new Thickness(margin4.Left, margin3.Top - 2.0, margin2.Right, margin.Bottom);
	}

	internal static void init_centered_text_block(TextBlock block)
	{
		block.Margin = new Thickness(0.0, 0.0, 0.0, 0.0);
		block.Padding = new Thickness(0.0, 0.0, 0.0, 0.0);
		block.HorizontalAlignment = HorizontalAlignment.Center;
	}

	/// <summary>
	/// Appends _Ptr: counts chars up to the terminating zero. An empty string gives count 0 and the
	/// loop never runs.
	/// </summary>
	internal static unsafe ElementRecord* WideString_AppendCString(ElementRecord* a, char* _Ptr)
	{
		char* ptr = _Ptr;
		if (*(ushort*)_Ptr != 0)
		{
			do
			{
				ptr++;
			} while (*(ushort*)ptr != 0);
		}
		// Subtracting char pointers already counts chars, not bytes: "ab" stops ptr two chars on,
		// so count is 2.
		uint count = (uint)(ptr - _Ptr);
		return WideString_Append(a, _Ptr, count);
	}

	/// <summary>
	/// Same scan and append as WideString_AppendCString.
	/// </summary>
	internal static unsafe ElementRecord* WideString_AppendCStringAlt(ElementRecord* a, char* _Ptr)
	{
		char* ptr = _Ptr;
		if (*(ushort*)_Ptr != 0)
		{
			do
			{
				ptr++;
			} while (*(ushort*)ptr != 0);
		}
		uint count = (uint)(ptr - _Ptr);
		return WideString_Append(a, _Ptr, count);
	}

	internal static unsafe TrAllocatorBase* PassThroughAllocator(TrAllocatorBase* a) => a;

	[SpecialName]
	internal static unsafe TrAllocatorBase* AssignAllocatorPointer(TrAllocatorBase* a, TrAllocatorBase* b) => a;

	/// <summary>
	/// Returns the address 4 bytes into the sentinel.
	/// </summary>
	internal static unsafe void* GetSentinelPointer(NodeSentinel* a) => (byte*)a + 4;

	internal static unsafe NativeSwapHelperL* PassThroughNodeAllocator(NativeSwapHelperL* a) => a;

	[SpecialName]
	internal static unsafe NativeSwapHelperL* AssignNodeAllocator(NativeSwapHelperL* a, NativeSwapHelperL* b) => a;

	/// <summary>
	/// Forwards to AllocateFunctionImplNodes with a null hint; a is not read.
	/// </summary>
	internal static unsafe NodeSentinel* AllocateTr1Nodes(NativeSwapHelperL* a, uint _Count) => AllocateFunctionImplNodes(_Count, null);

	internal static unsafe NativeSwapHelperL* RebindAllocator(NativeSwapHelperL* a, TrAllocatorBase* b) => a;

	/// <summary>
	/// ExceptionObject need not be an Exception; other objects are wrapped in a new Exception
	/// carrying their ToString text.
	/// </summary>
	internal static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
	{
		Exception ex = e.ExceptionObject as Exception;
		handle_unhandled_exception((ex != null) ? ex : new Exception(e.ExceptionObject.ToString()));
	}

	internal static unsafe void AppController_DestroyStorage(AppController* a) => Storage_Destroy((Storage*)a);

	internal static unsafe void ReleaseByteBuffer(ByteBuffer* a)
	{
		if (*(int*)a != 0)
		{
			ContainerBase_OrphanAll((_Container_base0*)a);
			delete((void*)*(int*)a);
		}
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	internal static unsafe void ResetByteBuffer(ByteBuffer* a)
	{
		if (*(int*)a != 0)
		{
			ContainerBase_OrphanAll((_Container_base0*)a);
			delete((void*)*(int*)a);
		}
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	internal static unsafe void DestroyByteRangeHolder(ByteRangeHolder* a)
	{
	}

	internal static unsafe void ByteBuffer_DestroyRange(ByteBuffer* a, byte* _First, byte* _Last)
	{
	}

	internal static unsafe void FreeByteBlock(ByteAllocator* a, byte* _Ptr, uint count) => delete(_Ptr);

	internal static unsafe void DestroyByteRange(byte* _First, byte* _Last, ByteAllocator* _Al)
	{
	}

	internal static unsafe _Scalar_ptr_iterator_tag MakeByteScalarTag(byte* a, byte* b) => default;

	internal static unsafe void DestroyByteRangeTagged(byte* _First, byte* _Last, ByteAllocator* _Al, _Scalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Flag byte 0 marks the optional as empty; the value area at offset 4 is left unwritten.
	/// </summary>
	internal static unsafe NarrowOptional* InitNarrowOptional(NarrowOptional* a)
	{
		*(sbyte*)a = 0;
		return a;
	}

	/// <summary>
	/// The flag byte at offset 0 is cleared first and set to 1 only after WideString_Assign has copied val. If
	/// the copy throws, the optional still reads as empty. The value lives at offset 4.
	/// </summary>
	internal static unsafe NarrowOptional* InitNarrowOptionalValue(NarrowOptional* a, ElementRecord* val)
	{
		*(sbyte*)a = 0;
		void* ptr = (byte*)a + 4;
		ElementRecord* ptr2 = (ElementRecord*)ptr;
		bool flag = false;
		try
		{
			// Before the copy, the string at offset 4 gets size 0 at +16, the value 7 at +20 and a
			// zero first char. WideString_Assign then copies from position 0 with count
			// uint.MaxValue, which takes the whole of val.
			if (ptr != null)
			{
				*(int*)((byte*)ptr + 20) = 7;
				*(int*)((byte*)ptr + 16) = 0;
				*(ushort*)ptr = 0;
				WideString_Assign((ElementRecord*)ptr, val, 0U, uint.MaxValue);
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

	/// <summary>
	/// Appends one char. When _Val points into this buffer, its index is taken before WideBuffer_Reserve may
	/// reallocate, and the char is read again through the new base. Otherwise the stored pointer
	/// would be left pointing into freed storage.
	/// </summary>
	internal static unsafe void WideBuffer_PushBack(WideBuffer* a, char* _Val)
	{
		uint last = (uint)*(int*)((byte*)a + 4);
		// True when _Val lies in the half-open used range [start, used end), compared as unsigned
		// addresses.
		bool cond = (uint)_Val < last && (uint)*(int*)a <= (uint)_Val;

		char* ptr;
		char* ptr2;
		if (cond)
		{
			// Byte offset halved gives a char index: start 0x2000 and _Val 0x2006 give index 3.
			int index = ((int)_Val - *(int*)a) >> 1;
			// Reserve is called only when the used end has reached the capacity end.
			if ((int)last == *(int*)((byte*)a + 8))
			{
				WideBuffer_Reserve(a, 1U);
			}
			// The source is rebuilt from the index and the current start, which may be a new block
			// after WideBuffer_Reserve.
			char* ptr4 = (char*)(index * 2 + *(int*)a);
			char* ptr5 = (char*)*(int*)((byte*)a + 4);
			bool flag = false;
			try
			{
				if (ptr5 != null)
				{
					*(ushort*)ptr5 = *(ushort*)ptr4;
				}
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					delete(ptr5, ptr5);
				}
			}
			*(int*)((byte*)a + 4) += 2;
			return;
		}
		// For a source outside the buffer, _Val stays valid across Reserve and is read directly.
		if ((int)last == *(int*)((byte*)a + 8))
		{
			WideBuffer_Reserve(a, 1U);
		}
		ptr = (char*)*(int*)((byte*)a + 4);
		ptr2 = ptr;
		bool flag2 = false;
		try
		{
			if (ptr != null)
			{
				*(ushort*)ptr = *(ushort*)_Val;
			}
			flag2 = true;
		}
		finally
		{
			if (!flag2)
			{
				delete(ptr2, ptr);
			}
		}
		*(int*)((byte*)a + 4) += 2;
	}

	/// <summary>
	/// Same release sequence as ReleaseStorage for the char buffer.
	/// </summary>
	internal static unsafe void ReleaseWideBuffer(WideBuffer* a)
	{
		if (*(int*)a != 0)
		{
			ContainerBase_OrphanAll((_Container_base0*)a);
			delete((void*)*(int*)a);
		}
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	/// <summary>
	/// Start plus pos times 2 bytes: pos 3 gives start + 6 bytes; pos is not compared to the size.
	/// </summary>
	internal static unsafe char* ElementPointerAt(WideBuffer* a, uint _Pos) => (char*)((int)(_Pos * 2U) + *(int*)a);

	internal static unsafe WideOptional* InitWideOptional(WideOptional* a)
	{
		*(sbyte*)a = 0;
		return a;
	}

	/// <summary>
	/// Same sequence as InitNarrowOptionalValue: flag cleared, string at offset 4 built from val,
	/// then flag set to 1.
	/// </summary>
	internal static unsafe WideOptional* InitWideOptionalValue(WideOptional* a, ElementRecord* val)
	{
		*(sbyte*)a = 0;
		void* ptr = (byte*)a + 4;
		ElementRecord* ptr2 = (ElementRecord*)ptr;
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				*(int*)((byte*)ptr + 20) = 7;
				*(int*)((byte*)ptr + 16) = 0;
				*(ushort*)ptr = 0;
				WideString_Assign((ElementRecord*)ptr, val, 0U, uint.MaxValue);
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

	/// <summary>
	/// Half-open test: the used end itself counts as outside.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerInRange(WideBuffer* a, char* _Ptr)
	{
		int cond;
		if ((uint)_Ptr < (uint)*(int*)((byte*)a + 4) && (uint)*(int*)a <= (uint)_Ptr)
		{
			cond = 1;
		}
		else
		{
			cond = 0;
		}
		return cond != 0;
	}

	/// <summary>
	/// Same release sequence as ReleaseStorage.
	/// </summary>
	internal static unsafe void ReleaseWideStorage(WideBuffer* a)
	{
		if (*(int*)a != 0)
		{
			ContainerBase_OrphanAll((_Container_base0*)a);
			delete((void*)*(int*)a);
		}
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	internal static unsafe void WideBuffer_OrphanRange(WideBuffer* a, char* b, char* c)
	{
	}

	internal static unsafe void DestroyWideHolder(WideHolder* a)
	{
	}

	/// <summary>
	/// Writes a fresh string at offset 4 and sets the flag to 1 after the copy; unlike
	/// InitWideOptionalValue, the flag is not cleared first.
	/// </summary>
	internal static unsafe void AssignOptionalValue(WideOptional* a, ElementRecord* val)
	{
		void* ptr = (byte*)a + 4;
		ElementRecord* ptr2 = (ElementRecord*)ptr;
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				*(int*)((byte*)ptr + 20) = 7;
				*(int*)((byte*)ptr + 16) = 0;
				*(ushort*)ptr = 0;
				WideString_Assign((ElementRecord*)ptr, val, 0U, uint.MaxValue);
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
	/// Capacity end minus start, halved for 2-byte chars.
	/// </summary>
	internal static unsafe uint GetCapacity(WideBuffer* a) => (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 1);

	/// <summary>
	/// Used end minus start, halved: a 10-byte used span holds 5 chars.
	/// </summary>
	internal static unsafe uint GetSize(WideBuffer* a) => (uint)(*(int*)((byte*)a + 4) - *(int*)a >> 1);

	/// <summary>
	/// 2147483647 chars times 2 bytes is 4294967294, which fits in an unsigned 32-bit byte count.
	/// </summary>
	internal static unsafe uint GetMaxSize(WideBuffer* a) => 2147483647U;

	internal static unsafe void ClearCharRange(WideBuffer* a, char* _First, char* _Last)
	{
	}

	/// <summary>
	/// Grows by half the current capacity: 10 becomes 15, and a request of 20 wins over 15. If
	/// adding the half would pass 2147483647, num3 is 0 and _Count is returned. A capacity of 0
	/// yields 0, so the request decides.
	/// </summary>
	internal static unsafe uint ComputeGrowthCapacity(WideBuffer* a, uint _Count)
	{
		uint num = (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 1);
		uint num2 = num >> 1;
		uint num3 = 2147483647U - num2 < num ? 0U : num2 + num;
		uint num4 = num3;
		if (num3 < _Count)
		{
			num4 = _Count;
		}
		return num4;
	}

	/// <summary>
	/// The buffer is zeroed before WideBuffer_ConstructRange fills it. If the fill throws, the three words still hold a
	/// valid empty state.
	/// </summary>
	internal static unsafe WideBuffer* InitFromRange(WideBuffer* a, CharRangeIterator _First, CharRangeIterator _Last)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		input_iterator_tag _Iter_cat = default;
		WideBuffer_ConstructRange(a, _First, _Last, _Iter_cat);
		return a;
	}

	/// <summary>
	/// Same zero-then-fill sequence as InitFromRange, for the alternate iterator type.
	/// </summary>
	internal static unsafe WideBuffer* InitFromRangeAlt(WideBuffer* a, CharRangeIteratorAlt _First, CharRangeIteratorAlt _Last)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		input_iterator_tag _Iter_cat = default;
		WideBuffer_ConstructRange(a, _First, _Last, _Iter_cat);
		return a;
	}

	internal static unsafe char* PassThroughChar(char* _Val) => _Val;

	internal static unsafe char* PassThroughCharArg(char* _Arg) => _Arg;

	/// <summary>
	/// Same guarded copy as ConstructElementAt for one 2-byte char.
	/// </summary>
	internal static unsafe void ConstructCharAt(CharAllocator* _Alval, char* _Pdest, char* _Src)
	{
		char* is_active = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest == null)
			{
				flag = true;
				return;
			}
			*(ushort*)_Pdest = *(ushort*)_Src;
			flag = true;
			return;
		}
		finally
		{
			if (!flag)
			{
				delete(is_active, _Pdest);
			}
		}
	}

	/// <summary>
	/// The byte count is chars times 2; memmove tolerates overlap. Three chars give 6 bytes, and
	/// the result is _Ptr + 3 chars, one past the last written.
	/// </summary>
	internal static unsafe char* CopyCharRangeToPtr(WideBuffer* a, char* _First, char* _Last, char* _Ptr)
	{
		uint num = (uint)((_Last - _First) * 2);
		return (char*)((byte*)memmove(_Ptr, _First, num) + num);
	}

	internal static unsafe void DestroyCharRange(char* _First, char* _Last, CharAllocator* _Al)
	{
	}

	/// <summary>
	/// Null _Ptr is treated as success; otherwise one char is copied and the flag set.
	/// </summary>
	internal static unsafe void ConstructCharValueAt(CharAllocator* a, char* _Ptr, char* _Val)
	{
		char* is_active = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
				return;
			}
			*(ushort*)_Ptr = *(ushort*)_Val;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(is_active, _Ptr);
			}
		}
	}

	/// <summary>
	/// Zeroes the three words; _Al is not read.
	/// </summary>
	internal static unsafe WideHolder* InitWideHolder(WideHolder* a, CharAllocator* _Al)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	internal static unsafe random_access_iterator_tag* PassThroughRandomTag(random_access_iterator_tag* a, CharRangeIterator* b) => a;

	internal static unsafe random_access_iterator_tag* PassThroughRandomTagAlt(random_access_iterator_tag* a, CharRangeIteratorAlt* b) => a;

	/// <summary>
	/// Same memmove copy as CopyCharRangeToPtr, returning one past the last char written at _Dest.
	/// </summary>
	internal static unsafe char* MoveCharRange(char* _First, char* _Last, char* _Dest, CharAllocator* _Al)
	{
		uint num = (uint)((_Last - _First) * 2);
		return (char*)((byte*)memmove(_Dest, _First, num) + num);
	}

	internal static unsafe _Scalar_ptr_iterator_tag MakeCharScalarTag(char* a, char* b) => default;

	internal static unsafe void DestroyCharRangeTagged(char* _First, char* _Last, CharAllocator* _Al, _Scalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Copies the start word, so the iterator points at the first char.
	/// </summary>
	internal static unsafe WideIterator* WideBuffer_Begin(WideBuffer* a, WideIterator* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	internal static unsafe WideIterator* InitWideIterator(WideIterator* a, char* _Parg, _Container_base0* _Pvector)
	{
		*(char**)a = _Parg;
		return a;
	}

	internal static unsafe WideInsertPosition* InitWideIteratorAlt(WideInsertPosition* a, char* _Parg, _Container_base0* _Pvector)
	{
		*(char**)a = _Parg;
		return a;
	}

	/// <summary>
	/// Forwards with a forward_iterator_tag to WideBuffer_InsertForwardRange, which does the
	/// insert.
	/// </summary>
	internal static unsafe void InsertRange(WideBuffer* a, WideInsertPosition _Where, CharRangeIterator _First, CharRangeIterator _Last)
	{
		forward_iterator_tag _Unchecked__Tag = default;
		WideBuffer_InsertForwardRange(a, _Where, _First, _Last, _Unchecked__Tag);
	}

	internal static unsafe void InsertRangeAlt(WideBuffer* a, WideInsertPosition _Where, CharRangeIteratorAlt _First, CharRangeIteratorAlt _Last)
	{
		forward_iterator_tag _Unchecked__Tag = default;
		WideBuffer_InsertForwardRange(a, _Where, _First, _Last, _Unchecked__Tag);
	}

	/// <summary>
	/// Returns null whatever a holds.
	/// </summary>
	internal static unsafe char* NullCharPointer(char* a) => null;

	/// <summary>
	/// Same memmove copy as MoveCharRange; the allocator, marker and tag are not read.
	/// </summary>
	internal static unsafe char* MoveCharRangeTagged(char* _First, char* _Last, char* _Dest, CharAllocator* allocator, char* valueMarker, _Scalar_ptr_iterator_tag tag)
	{
		uint num = (uint)((_Last - _First) * 2);
		return (char*)((byte*)memmove(_Dest, _First, num) + num);
	}

	/// <summary>
	/// Passes the allocator at offset 12 of a, with a nonscalar tag, to UninitializedCopyWideChars.
	/// </summary>
	internal static unsafe char* CopyRangeWithPointer(WideBuffer* a, CharRangeIterator _First, CharRangeIterator _Last, char* _Ptr)
	{
		_Nonscalar_ptr_iterator_tag @checked = default;
		return UninitializedCopyWideChars(_First, _Last, _Ptr, (CharAllocator*)((byte*)a + 12), @checked);
	}
}
