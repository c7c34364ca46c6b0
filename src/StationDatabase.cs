using System;
using System.IO;
using System.Runtime.InteropServices;

// Opening the station database: one file a month, named YYYY-MM.wlk in the station's folder, each a
// 212-byte header with its day index followed by the day's records (two daily-summary records, then
// the archive records). The month index keeps, for each month, its first and last record number over
// all records, the summary records before and after it, its year and its month.
internal partial class Module1
{
    private const int TotalRecordsOffset = 5112;
    private const int ArchiveRecordSize = 88;
    /// <summary>
    /// CRT open flags: read-write (2) with binary mode (0x8000), so record bytes are not
    /// translated.
    /// </summary>
    private const int ReadWriteBinary = 0x8002;

    private static unsafe string MonthFileName(WeatherDatabase* db, int month, int year)
    {
        var folder = new string((sbyte*)db + PathNameOffset);
        return Path.Combine(folder, string.Format("{0:D4}-{1:D2}.wlk", year, month));
    }

    private static unsafe int OpenMonthFile(string path)
    {
        // The path goes to _open in the ANSI code page, and the copy is freed as soon as _open
        // returns.
        var name = Marshal.StringToHGlobalAnsi(path);
        var fd = _open((sbyte*)name, ReadWriteBinary, 0);
        Marshal.FreeHGlobal(name);
        return fd;
    }

    private static unsafe int OpenMonth(WeatherDatabase* db, int index)
    {
        byte* raw = (byte*)db;
        // A month is reused only when it is current and its handle is above 0; a handle of 0
        // counts as not open.
        if (*(int*)(raw + CurrentMonthOffset) == index && *(int*)(raw + FileHandleOffset) > 0)
        {
            return 0;
        }

        CloseWeatherDatabase(db);
        byte* month = raw + MonthIndexOffset + index * MonthIndexEntrySize;
        var fd = OpenMonthFile(MonthFileName(db, *(short*)(month + MonthNumberField), *(short*)(month + MonthYearField)));
        // A short header read counts as failure, and the handle is closed so it does not leak.
        if (fd < 0 || ReadHeaderBlock((HeaderBlock*)db, fd) != HeaderBlockSize)
        {
            if (fd >= 0)
                close(fd);
            return -1;
        }

        *(int*)(raw + FileHandleOffset) = fd;
        *(int*)(raw + CurrentMonthOffset) = index;
        return 0;
    }

    internal static unsafe int LoadMonthIndex(WeatherDatabase* db)
    {
        byte* raw = (byte*)db;
        var folder = new string((sbyte*)db + PathNameOffset);
        if (!Directory.Exists(folder))
        {
            return -1;
        }

        // The names are zero-padded, so an ordinal sort puts the months in date order, and record
        // numbers then run through the months in that order.
        var files = Directory.GetFiles(folder, "????-??.wlk");
        Array.Sort(files, StringComparer.Ordinal);
        int total = 0, summaries = 0, count = 0;
        var header = stackalloc byte[HeaderBlockSize];
        foreach (var file in files)
        {
            var stem = Path.GetFileNameWithoutExtension(file);
            // The month index holds as many entries as fit between MonthIndexOffset and
            // PathNameOffset. Later files, and names whose year or month don't parse, are skipped.
            if (count == (PathNameOffset - MonthIndexOffset) / MonthIndexEntrySize ||
                !short.TryParse(stem.Substring(0, 4), out var year) || !short.TryParse(stem.Substring(5, 2), out var monthNo))
            {
                continue;
            }

            var fd = OpenMonthFile(file);
            // One file that can't be opened or read aborts the whole load, before MonthCountOffset
            // and the other totals are written.
            if (fd < 0)
            {
                return -1;
            }

            var read = ReadHeaderBlock((HeaderBlock*)header, fd);
            close(fd);
            if (read != HeaderBlockSize)
            {
                return -1;
            }

            int records = 0, days = 0;
            // Only day slots 1 to 31 are counted, and a count of zero or less marks a day without
            // records.
            for (var day = 1; day <= 31; day++)
            {
                short dayRecords = *(short*)(header + DayIndexOffset + day * DayIndexEntrySize);
                if (dayRecords > 0)
                {
                    records += dayRecords;
                    days++;
                }
            }

            byte* month = raw + MonthIndexOffset + count * MonthIndexEntrySize;
            *(int*)month = total;
            *(int*)(month + MonthLastRecordField) = total + records - 1;
            *(short*)(month + MonthHeadersBeforeField) = (short)summaries;
            // Each day with records holds two daily-summary records. For example, 10 summaries
            // before and 15 such days give 40 after.
            summaries += 2 * days;
            *(short*)(month + MonthHeadersAfterField) = (short)summaries;
            *(short*)(month + MonthYearField) = year;
            *(short*)(month + MonthNumberField) = monthNo;
            total += records;
            count++;
        }

        *(int*)(raw + MonthCountOffset) = count;
        *(int*)(raw + TotalRecordsOffset) = total;
        *(int*)(raw + RecordSizeOffset) = ArchiveRecordSize;
        *(int*)(raw + CurrentMonthOffset) = -1;
        *(int*)(raw + FileHandleOffset) = -1;
        return 0;
    }

    // Make the month holding record recNo (counting every record) current.
    internal static unsafe int SelectMonthOfRecord(WeatherDatabase* db, int recNo)
    {
        byte* raw = (byte*)db;
        for (var index = 0; index < *(int*)(raw + MonthCountOffset); index++)
        {
            byte* month = raw + MonthIndexOffset + index * MonthIndexEntrySize;
            // Month ranges don't overlap, so the first match is the only one.
            if (recNo >= *(int*)month && recNo <= *(int*)(month + MonthLastRecordField))
            {
                return OpenMonth(db, index);
            }
        }

        return -1;
    }

    // Make the month holding archive record recNo (daily-summary records not counted) current.
    internal static unsafe int SelectMonthOfArchiveRecord(WeatherDatabase* db, int recNo)
    {
        byte* raw = (byte*)db;
        for (var index = 0; index < *(int*)(raw + MonthCountOffset); index++)
        {
            byte* month = raw + MonthIndexOffset + index * MonthIndexEntrySize;
            // Summary records are taken out of both ends. For example, first 100 with 10 before
            // and last 149 with 40 after give archive records 90 to 109, the month's 20 archive
            // records.
            if (recNo >= *(int*)month - *(short*)(month + MonthHeadersBeforeField) &&
                recNo <= *(int*)(month + MonthLastRecordField) - *(short*)(month + MonthHeadersAfterField))
            {
                return OpenMonth(db, index);
            }
        }

        return -1;
    }

    // Delete a month's file, then rebuild the month index from the files that are left.
    internal static unsafe int DeleteMonth(WeatherDatabase* db, int month, int year)
    {
        CloseWeatherDatabase(db);
        try
        {
            // File.Delete does not fail on a missing file, so the index is rebuilt anyway. Only an
            // IOException gives -1; other exceptions propagate.
            File.Delete(MonthFileName(db, month, year));
        }
        catch (IOException)
        {
            return -1;
        }

        // The index is rebuilt because deleting a month shifts the record numbers of every month
        // after it.
        InitWeatherDatabase(db);
        return LoadMonthIndex(db) == -1 ? -1 : 0;
    }

    // The record number of a day's first record (its first daily-summary record), with its month made
    // current and, when seek is set, the file placed there; -1 when the month is not in the
    // database, -2 when the day has no records.
    internal static unsafe int SeekRecord(WeatherDatabase* db, int month, int day, int year, bool seek)
    {
        byte* raw = (byte*)db;
        for (var index = 0; index < *(int*)(raw + MonthCountOffset); index++)
        {
            byte* entry = raw + MonthIndexOffset + index * MonthIndexEntrySize;
            if (*(short*)(entry + MonthYearField) != year || *(short*)(entry + MonthNumberField) != month)
            {
                continue;
            }

            // The day is checked only once the month is found, so an out-of-range day gives -1,
            // not -2.
            if (day < 1 || day > 31 || OpenMonth(db, index) == -1)
            {
                return -1;
            }

            if (*(short*)DayEntry(db, day) <= 0)
            {
                return -2;
            }

            var start = *(int*)(DayEntry(db, day) + DayStartRecordField);
            // The day's start record counts from the start of its month. The month's first record
            // is added for the number returned; for example, 100 plus 12 gives 112.
            if (seek && SeekRecord(db, start) == -1)
            {
                return -1;
            }

            return *(int*)entry + start;
        }

        return -1;
    }
}
