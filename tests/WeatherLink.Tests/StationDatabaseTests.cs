/*
 * Writes one file per month into a temporary folder, opens it as a weather database and checks
 * record numbering across days and months, day ranges and archive-only numbering. It also writes a
 * record back and deletes a year. Records are numbered through the whole database: each day's two
 * summary records come first, then its archive records, and months follow in file order.
 */
using System.IO;
using Xunit;

// The monthly station database.
public unsafe class StationDatabaseTests
{
    // Write one month's file as the program does: the header through InitHeaderBlock/WriteHeaderBlock, then for each day two
    // daily-summary records and its archive records (InitWeatherDataObject, SetArchiveTime).
    static void WriteMonth(string dir, int year, int month, params (int day, short[] times)[] days)
    {
        var header = (HeaderBlock*)Native.New<byte>(212);
        Module1.InitHeaderBlock(header);
        int start = 0;
        foreach (var (day, times) in days)
        {
            *(short*)((byte*)header + 20 + day * 6) = (short)(times.Length + 2);
            *(int*)((byte*)header + 22 + day * 6) = start;
            start += times.Length + 2;
        }
        var fd = Module1._open(Native.Str(Path.Combine(dir, $"{year:D4}-{month:D2}.wlk")), 0x8301, 0x180);
        Assert.Equal(212, Module1.WriteHeaderBlock(header, fd));
        var wdo = Native.New<WeatherDataObject>();
        foreach (var (day, times) in days)
        {
            var summary = Native.New<byte>(88);
            summary[0] = 2;
            Module1._write(fd, summary, 88);
            summary[0] = 3;
            Module1._write(fd, summary, 88);
            foreach (var time in times)
            {
                Module1.InitWeatherDataObject(wdo);
                Module1.SetArchiveTime(wdo, time);
                *(short*)((byte*)wdo + 34) = (short)(700 + time);
                // The 88-byte record starts at byte 28 of the object; its archive time sits at
                // byte 4, where Time reads it.
                Module1._write(fd, (byte*)wdo + 28, 88);
            }
        }
        Module1.close(fd);
    }

    static short Time(DataRecord* r) => *(short*)((byte*)r + 4);

    [Fact]
    public void OpenReadSeekWriteAndDelete()
    {
        var dir = Path.Combine(Path.GetTempPath(), "wl-db-" + System.Guid.NewGuid().ToString("N").Substring(0, 8));
        Directory.CreateDirectory(dir);
        try
        {
            WriteMonth(dir, 2024, 1, (30, new short[] { 60, 120, 1440 }), (31, new short[] { 30, 90 }));
            WriteMonth(dir, 2024, 2, (1, new short[] { 15, 45 }));
            var db = Native.New<WeatherDatabase>();
            Assert.Equal(0, Module1.OpenWeatherDatabase(db, Native.Str(dir)));
            // Jan 30 has 5 records (0-4), Jan 31 has 4 (5-8) and Feb 1 has 4 (9-12): 13 records in
            // 2 months, of which 3 + 2 + 2 = 7 are archive records.
            Assert.Equal((13, 2), (*(int*)((byte*)db + 5112), *(int*)((byte*)db + 5128)));
            Assert.Equal(7, Module1.WeatherDatabaseGetRecordsSinceLastEntry(db));

            var record = Native.New<DataRecord>();
            var date = Native.New<DateTime>();
            // Record 2 is Jan 30's first archive record, at 60 minutes, so 1:00.
            Assert.Equal(0, Module1.ReadRecord(db, record, 2));
            Assert.Equal((short)60, Time(record));
            Assert.True(Module1.GetRecordDate(db, date));
            Assert.Equal((1, 30, 2024, 1, 0), (date->month, date->day, date->year, date->hours, date->minutes));
            // Without an index, ReadRecord takes the next record.
            Assert.Equal(0, Module1.ReadRecord(db, record));
            Assert.Equal((short)120, Time(record));
            Assert.Equal(0, Module1.ReadRecord(db, record));             // 24:00 is the next day's midnight
            Module1.GetRecordDate(db, date);
            Assert.Equal((31, 0), (date->day, date->timeOfDay));

            Assert.Equal(0, Module1.ReadRecord(db, record, 11));         // the next month's first archive record
            Module1.GetRecordDate(db, date);
            Assert.Equal((2, 1, (short)15), (date->month, date->day, Time(record)));
            // Record 11 is archive record 5, after three archive records on Jan 30 and two on Jan
            // 31.
            Assert.Equal(5, Module1.GetArchiveRecordNumber(db, 11));
            Assert.Equal(0, Module1.ReadArchiveRecord(db, record, 3));          // archive records only: Jan 31's first
            Assert.Equal((short)30, Time(record));
            // 13 is one past the last record.
            Assert.Equal(-1, Module1.ReadRecord(db, record, 13));

            Assert.Equal(4, Module1.GetDayRecordCount(db, 1, 31, 2024));
            int first, last;
            Module1.InitDateTime(date, 1, 31, 2024);
            // The day range is inclusive: 5 to 8 covers Jan 31's 4 records.
            Assert.Equal(0, Module1.GetDayRecordRange(db, date, &first, &last));
            Assert.Equal((5, 8), (first, last));
            // A day with no entry and a month with no file both give a negative count.
            Assert.True(Module1.GetDayRecordCount(db, 1, 15, 2024) < 0);
            Assert.True(Module1.GetDayRecordCount(db, 3, 1, 2024) < 0);

            *(short*)((byte*)record + 6) = 999;
            Assert.Equal(0, Module1.WriteArchiveRecord(db, record, 3));
            // Reading another record first makes the next read go back to the file for record 3.
            Assert.Equal(0, Module1.ReadArchiveRecord(db, record, 4));
            Assert.Equal(0, Module1.ReadArchiveRecord(db, record, 3));
            Assert.Equal((short)999, *(short*)((byte*)record + 6));

            Assert.Equal(0, Module1.CloseWeatherDatabase(db));
            Assert.Equal(0, Module1.DeleteYear(db, 2024));
            Assert.Equal(0, *(int*)((byte*)db + 5128));
            Assert.Empty(Directory.GetFiles(dir));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
