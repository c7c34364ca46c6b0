// Program types that the code only passes by pointer or reads at offsets nothing here uses.
using System.Runtime.InteropServices;

/// <summary>
/// Each body is empty, so each of these structs has a size of 1 in C#; the code only holds pointers
/// to them and reaches their data by byte offset.
/// </summary>
internal struct AbstractBar { }
internal struct AbstractBulletinPanel { }
internal struct ArchiveBrowser { }
internal struct Browser { }
internal struct BufferContainer { }
internal struct BufferIterator { }
internal struct BufferIteratorBase { }
internal struct BulletinData { }
/// <summary>
/// Size = 672 sets sizeof and pointer steps to 672 bytes, which the empty types do not have.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 672)] internal struct BulletinTextPanel { }
/// <summary>
/// dmz allocates arrays of pointers to this type, 4 bytes per entry.
/// </summary>
internal struct CommandPtrs { }
internal struct CommProtocol { }
internal struct DailySummaryObjectPtrAllocator { }
internal struct DailySummaryObjectPtrConstIterator { }
internal struct DailySummaryObjectPtrIterator { }
internal struct DailySummaryObjectPtrIteratorBase { }
internal struct DailySummaryObjectPtrVector { }
internal struct DataBrowser { }
internal struct DialInternet { }
/// <summary>
/// diq returns a pointer to this value inside a list node.
/// </summary>
internal struct EventClass { }
internal struct EventManagerClass { }
/// <summary>
/// dnb allocates these at 36 bytes each by its own count, since this declaration carries no size.
/// </summary>
internal struct ExpModInfo_Tag { }
internal struct FileBrowser { }
internal struct InternetConfiguration { }
/// <summary>
/// dly reads this value from the list nodes that dlo steps through.
/// </summary>
internal struct ModuleInfo { }
internal struct NoaaMonthBrowser { }
internal struct ProgConfigData { }
internal struct RealTimeManager { }
internal struct RealTimeWindow { }
internal struct SerialPortManager { }
internal struct SerialSession { }
internal struct StationPtrAllocator { }
internal struct StationPtrConstIterator { }
internal struct StationPtrIterator { }
internal struct StationPtrIteratorBase { }
internal struct StationPtrVector { }
internal struct SummaryLabel { }
internal struct WeatherDatabasePtrAllocator { }
internal struct WeatherDatabasePtrConstIterator { }
internal struct WeatherDatabasePtrIterator { }
internal struct WeatherDatabasePtrIteratorBase { }
internal struct WeatherDatabasePtrVector { }
internal struct WeatherDataObjectPtrAllocator { }
internal struct WeatherDataObjectPtrVector { }
internal struct WeatherUndergroundData { }
