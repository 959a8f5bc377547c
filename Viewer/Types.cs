// Native classes of the viewer and the runtime, opaque: their members are reached by byte
// offsets in Module1.

using System.Runtime.InteropServices;

/// <summary>
/// The Size values give the byte count native code expects wherever managed code holds the struct
/// by value, as a local or in stackalloc memory. A wrong size lets native writes run past it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct AboutDialog { }
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct AbsolutePath { }
/// <summary>
/// Types with no Size are empty C# structs of one byte. They serve only as pointer targets and must
/// not be held by value.
/// </summary>
internal struct AllocatorBase { }
internal struct AppController { }
internal struct AutoWaitCursor { }
internal struct BlockAllocator { }
internal struct ByteAllocator { }
internal struct ByteBuffer { }
internal struct ByteRangeHolder { }
internal struct CommandHandleRef { }
internal struct CommandHandleSlot { }
internal struct ComparableRef { }
internal struct ConnectionHandleRef { }
internal struct ConnectionHandleSlot { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ConstIteratorHandle { }
internal struct CredStorage { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct UserActivityIdsVector { }
internal struct DequeElementAllocator { }
internal struct DequeLayout { }
internal struct DequeRange { }
internal struct DequeRangeView { }
internal struct DocumentInfo { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ElementIterator { }
internal struct EmptyVectorBase { }
internal struct FileName { }
internal struct HWND__ { }
internal struct HolderBase { }
internal struct IteratorCarrier { }
internal struct IteratorDifference { }
internal struct Link { }
internal struct MainWindow { }
internal struct MemoryBlock { }
internal struct NarrowOptional { }
internal struct NativeSwapHelperF { }
internal struct NativeSwapHelperL { }
internal struct NodeSentinel { }
internal struct ParseState { }
internal struct PasteButton { }
internal struct PointerAllocator { }
internal struct PointerHandle { }
internal struct PointerSlot { }
internal struct ProjectInfo { }
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct ProtectedRegInfo { }
[StructLayout(LayoutKind.Sequential, Size = 52)]
internal struct RegistrationDialog { }
internal struct RelativePath { }
/// <summary>
/// ReportTests keeps a ReportPeriod as a local and passes its address to ReportPeriod_Construct, so
/// these 8 bytes must cover all that call writes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ReportPeriod { }
internal struct ServerName { }
internal struct SessionSpans { }
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct SessionsManager { }
internal struct Settings { }
internal struct SolutionInfo { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SummaryManager { }
internal struct TrAllocatorBase { }
internal struct TypeMarker { }
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct UserActivityIDs { }
internal struct UserActivitySpan { }
internal struct VariantSlot { }
internal struct VariantSlotAlt { }
internal struct WideBuffer { }
internal struct WideHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct WideInsertPosition { }
internal struct WideIterator { }
internal struct WideOptional { }
internal struct WindowInfo { }
internal struct WorkItemIDs { }
internal struct boost_foreach_argument_dependent_lookup_hack { }
internal struct mo { }
internal struct mw { }
internal struct offset_separator { }
internal struct DispatcherHandle { }
internal struct DelegateHandle { }
internal struct tm { }
internal struct type_info { }
internal struct ClickHandlerHandle { }
internal struct HyperlinkHandle { }
internal struct TextBlockHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct UncheckedCharDequeIterator { }
internal struct OStringStream { }
internal struct Storage { }
internal struct ByteArray { }
internal struct UserActivitySummarySorted
{
    internal struct Project { }
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct UserActivitySummary
{
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct Window { }
}

// The kind of row a SpanNode stands for in the time-spent tree.
internal enum NodeType { Solution, Project, Document, Window }

internal partial class Module1
{
    internal struct WindowHandle { }
    internal struct ButtonHandle { }
    internal struct TextBoxHandle { }
    internal struct DatePickerHandle { }
    internal struct TreeViewHandle { }
    internal struct TimerHandle { }
    /// <summary>
    /// RegistrationTests puts two narrow strings here, the name at offset 0 and the key at offset
    /// 28, which together fill the 56 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    internal struct RegInfo { }
}
