// The program's data structs: dates, records, the station database and the small containers, laid out
// at the byte offsets the code reads (sizes from the highest offset each is read at).
using System.Runtime.InteropServices;

/// <summary>
/// Explicit layout pins every field to its byte offset, so the 24-byte block can be read and
/// written as raw bytes. The fields fill offsets 0 to 23 with no trailing padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal struct DateTime
{
    /// <summary>
    /// A 2-byte short at 0 leaves bytes 2 and 3 unused, so aHour starts 4-byte aligned at 4.
    /// </summary>
    [FieldOffset(0)] internal short timeOfDay;
    [FieldOffset(4)] internal int aHour;
    [FieldOffset(8)] internal short hours;
    [FieldOffset(10)] internal short minutes;
    [FieldOffset(12)] internal short seconds;
    [FieldOffset(14)] internal short weekday;
    [FieldOffset(16)] internal short month;
    [FieldOffset(18)] internal short day;
    [FieldOffset(20)] internal short year;
    [FieldOffset(22)] internal sbyte dateOnly;
    [FieldOffset(23)] internal sbyte daylightSavings;
}

/// <summary>
/// There are sixteen values, 0 to 15, in four groups of four. Each group starts at a multiple of 4,
/// so LeafWetness3 is 2 × 4 + 2 = 10.
/// </summary>
internal enum WeatherDataID
{
    SoilMoisture1, SoilMoisture2, SoilMoisture3, SoilMoisture4,
    SoilTemp1, SoilTemp2, SoilTemp3, SoilTemp4,
    LeafWetness1, LeafWetness2, LeafWetness3, LeafWetness4,
    LeafTemp1, LeafTemp2, LeafTemp3, LeafTemp4
}

internal struct WeatherDataIDTag { internal int tag; }

// An 88-byte archive record; WeatherDataObject and DataRecordObject hold one at +28 behind a
// 4-byte header and the record's DateTime at +4.
[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct DataRecord { }
/// <summary>
/// The 116 bytes add up as the 4-byte header, the 24-byte DateTime at +4 ending at +28, and the
/// 88-byte DataRecord from +28: 4 + 24 + 88 = 116.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct WeatherDataObject { }
/// <summary>
/// Same 116-byte split as WeatherDataObject.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct DataRecordObject { }
[StructLayout(LayoutKind.Sequential, Size = 212)] internal struct HeaderBlock { }
/// <summary>
/// Only sizes are declared for these blocks, and the code reaches their contents by byte offset, so
/// each Size must stay above the highest offset read into it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 5248)] internal struct WeatherDatabase { }
[StructLayout(LayoutKind.Sequential, Size = 1160)] internal struct Station { }
/// <summary>
/// Holds two 260-byte strings: Read copies the folder from +0 into a 520-byte buffer, appends a
/// slash, then appends the name from +260.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 520)] internal struct BinaryFile { }
[StructLayout(LayoutKind.Sequential, Size = 1804)] internal struct FuelDataFile { }
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct ReportRecord { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct FTPProtocol { }
internal struct InternetProtocol { }

// Longs: vtable slot +0, array (an int) +4, grow step +8, allocated size +12, count +16.
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct Longs { }
/// <summary>
/// RainDatabase keeps its modified flag at +24, directly after this 24-byte Pointers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct Pointers { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct RainRecordPtrs { }
// Ints: array +0, grow step +8, count +12, size +16.
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct Ints { }
// DateList: a Longs, then month +24, day +28, year +32.
[StructLayout(LayoutKind.Sequential, Size = 36)] internal struct DateList { }
// RainDatabase: a Pointers of 56-byte RainRecords, modified flag +24, file name +25, open flag +174,
// totals arrays of 13 floats at +176, +228 and +280.
[StructLayout(LayoutKind.Sequential, Size = 332)] internal struct RainDatabase { }
/// <summary>
/// The element size of RainDatabase's Pointers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct RainRecord { }

/// <summary>
/// entryCount and recordSize sit in front of 100 pointer slots, so any index into ptrs must stay
/// within 0 to 99.
/// </summary>
internal unsafe struct Stack
{
    internal int entryCount;
    internal int recordSize;
    internal StackEntries ptrs;
}

internal unsafe struct StackEntries
{
    /// <summary>
    /// Each slot is a long of 8 bytes, so a full 64-bit pointer fits, and the array takes 800
    /// bytes.
    /// </summary>
    fixed long p[100];
    /// <summary>
    /// Indexing a fixed buffer is not bounds-checked, so an i outside 0 to 99 reads or writes past
    /// the array.
    /// </summary>
    internal void* this[int i] { get => (void*)p[i]; set => p[i] = (long)value; }
}

internal unsafe struct Strings { internal int curSize, incCnt, numLines; internal sbyte** ptrs; }

internal enum DataVariableStrings { NAMESTR, TIPSTR, UNITSTR, DATAOUTSTR }
internal enum DataVariableColors { SAMPLECOLOR, HILOWCOLOR, AVGCOLOR, MAXCOLOR }

/// <summary>
/// Each of the four label pointers has its own allocated-byte count beside it, and myDataSets
/// points to a DataSets.
/// </summary>
internal unsafe struct DataVariable
{
    internal int dataIn, dataOut;
    internal sbyte* unitLabel, labelLabel, tipLabel, dataOutLabel;
    internal int unitLabelAllocedBytes, labelLabelAllocedBytes, tipLabelAllocedBytes, dataOutLabelAllocedBytes;
    internal int sampleColor, hiLowColor, avgColor, maxColor;
    internal DataSets* myDataSets;
}

internal unsafe struct DataSet
{
    internal sbyte* title;
    internal DataVariable* variables;
    internal int numVariables, titleLen, currentOffset;
    internal sbyte active;
    internal DataLists* myDataLists;
}

internal unsafe struct DataSets
{
    internal DataSet* sets;
    internal int numSets, currentOffset;
    internal sbyte active;
    internal sbyte* title;
    internal int titleLen;
}

internal unsafe struct DataListElement
{
    internal int setNum, varNum;
    internal bool active;
    internal sbyte* title;
    internal DataListElement* next;
    internal DataSets* myDataSets;
    internal float min, max;
}

// GetDataListCount reads the count at +20.
[StructLayout(LayoutKind.Explicit)]
internal unsafe struct DataList
{
    /// <summary>
    /// The offsets assume 8-byte pointers: title is at 0–7 and head at 8–15, the three ints sit at
    /// 16, 20 and 24, and active is at 28. Padding then brings myDataSets to 32 and next to 40, 48
    /// bytes in all. The count GetDataListCount reads at +20 is numVariables.
    /// </summary>
    [FieldOffset(0)] internal sbyte* title;
    [FieldOffset(8)] internal DataListElement* head;
    [FieldOffset(16)] internal int titleLen;
    [FieldOffset(20)] internal int numVariables;
    [FieldOffset(24)] internal int currentOffset;
    [FieldOffset(28)] internal sbyte active;
    [FieldOffset(32)] internal DataSets* myDataSets;
    [FieldOffset(40)] internal DataList* next;
}

internal unsafe struct DataLists
{
    internal int numLists;
    internal DataList* listHeads;
    internal int currentOffset;
    internal sbyte active;
    internal DataSets* myDataSets;
}

/// <summary>
/// Eighteen values, from TempMax = 0 through THSWMax = 17.
/// </summary>
internal enum DailySummary1TimeValues
{
    TempMax, TempMin, HiIndoorTemp, LoIndoorTemp, WindChillMin, THIndexMax, HeatIndexMax, DewPointMax, DewPointMin,
    WindSpeedMax, RainRateMax, BarMax, BarMin, HumMax, HumMin, InHumMax, InHumMin, THSWMax
}

internal unsafe struct DailySummary1Object
{
    internal sbyte recordSize, flags;
    internal short spanMinutes;
    internal short Tmax, Tmin, TminIn, TmaxTod, TminTod;
    internal short THImax, THImaxTod, THImaxWCTod, THICMax, THIminWC, THICMin;
    internal short HIstch, HIstchTod, THstch, THstchTod;
    internal short DewPMax, DewPMaxTod, DewPMin, DewPMax2, DewPMaxTod2;
    internal short HeatIndexMax, HeatIndexMaxTod, HeatIndexMax2;
    internal short THSWMax, THSWMaxTod;
    internal sbyte THSWMax2, THSWMaxTod2, THImaxWC;
    internal short WindSpdMaxTod, RainRateMaxTod;
    internal fixed byte times[27];
    internal short Reserved1;
}

internal unsafe struct DailySummary2Object
{
    internal sbyte recordSize, subType, flags;
    internal short TOutSumm, TOutMaxTod, TOutHghTod, TOutMinTod, TOutLowTod, TOutRngSumm;
    internal short THImaxTod, THImaxWC, THImaxWCTod, THICmin;
    internal short IndoorSumm, IndoorMinTod, IndoorMaxTod;
    internal short ExTempAvgSumm, ExTempHgh, ExTempHghTod, ExTempLow;
    internal fixed byte Indices[24];
    internal fixed byte HrCntMinMx[15];
    internal fixed byte HrCntHghLow[12];
    internal sbyte Reserved1;
    internal short Reserved2;
}

internal struct DailySummaryObject { internal short avgTOut, ExTempAvgSumm; }

internal unsafe struct HeaderBlock5_1 { internal fixed sbyte all[208]; }
/// <summary>
/// Same 88-byte size as DataRecord, with isArchiveRecord as its first byte.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct WeatherRecord5_1 { internal sbyte isArchiveRecord; }

internal unsafe struct DatabaseConverter
{
    internal int fd, fdBEA, lengthWDATRecord;
    internal fixed sbyte versionNo[8], revisionNo[8];
    internal fixed sbyte iExt[8], oExt[8];
    /// <summary>
    /// 260 bytes each, the same width as BinaryFile's folder and name.
    /// </summary>
    internal fixed sbyte oDir[260], stationDir[260];
}

internal struct PalmDatabaseImporter { internal int fd; }
internal struct DeviceFinder { internal int command; internal uint dwFlags; }
