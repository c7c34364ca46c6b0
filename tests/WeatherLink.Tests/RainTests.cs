/*
 * Builds a rain database in a raw 332-byte buffer and adds year records out of order. It checks
 * that the records come back sorted by year, that monthly and yearly statistics leave out missing
 * months, and that values follow rainUnits. It also checks that closing writes the records to the
 * file named in the buffer.
 */
using System.IO;
using Xunit;

// The rain totals database.
public unsafe class RainTests
{
    /// <summary>
    /// A 56-byte record: the year as an int, then twelve monthly floats all set to month; the 4
    /// bytes at 52 hold the yearly total that RecomputeRainTotals fills.
    /// </summary>
    static RainRecord* Year(int year, float month)
    {
        var r = (RainRecord*)Native.New<byte>(56);
        *(int*)r = year;
        for (var m = 0; m < 12; m++)
            ((float*)((byte*)r + 4))[m] = month;
        return r;
    }

    [Fact]
    public void YearsSortTotalAndSave()
    {
        var file = Path.GetTempFileName();
        try
        {
            var db = (RainDatabase*)Native.New<byte>(332);
            var name = Native.Str(file);
            // The file name goes at byte 25, and CloseRainDatabase writes to that file only while
            // byte 174 is nonzero; with it zero, close returns -1.
            Module1.strcpy((sbyte*)db + 25, name);
            *((sbyte*)db + 174) = 1;
            Module1.AddRainRecord(db, Year(2022, 1f));
            Module1.AddRainRecord(db, Year(2020, 2f));
            var missing = Year(2021, 3f);
            ((float*)((byte*)missing + 4))[1] = -1f;
            Module1.AddRainRecord(db, missing);
            Assert.Equal(3, Module1.GetRainRecordCount(db));
            // Added as 2022, 2020, 2021, the records are kept in year order.
            Assert.Equal((2020, 2021, 2022), (Module1.GetRainRecordYear(db, 0), Module1.GetRainRecordYear(db, 1), Module1.GetRainRecordYear(db, 2)));
            Assert.Equal(1, Module1.FindRainYear(db, 2021));
            Assert.Equal(-1, Module1.FindRainYear(db, 1999));

            Assert.Equal(-1f, Module1.GetMonthRain(db, 1, 1));
            // A missing month (-1) and an index past the last record both read as -1.
            Assert.Equal(-1f, Module1.GetMonthRain(db, 3, 0));
            Module1.rainUnits = 1;
            // With rainUnits 1, 2 inches read as 50.8 (times 25.4).
            Assert.Equal(50.8f, Module1.GetMonthRain(db, 0, 0), 3);
            Module1.rainUnits = 0;
            Assert.Equal(2f, Module1.GetMonthRain(db, 0, 0));

            // months: the average, highest and lowest over the years with a value; the year likewise
            Assert.Equal((1.5f, 2f, 1f), (Module1.GetAverageRain(db, 1), Module1.GetHighestRain(db, 1), Module1.GetLowestRain(db, 1)));
            Assert.Equal((2f, 3f, 1f), (Module1.GetAverageRain(db, 0), Module1.GetHighestRain(db, 0), Module1.GetLowestRain(db, 0)));
            // Index 12 means yearly totals: 2021's eleven months of 3 make 33, with its missing
            // month left out.
            Assert.Equal(33f, Module1.GetHighestRain(db, 12));

            var wdo = Native.New<WeatherDataObject>();
            *(short*)((byte*)wdo + 24) = 2022;
            *(short*)((byte*)wdo + 20) = 3;
            // The year comes from the short at 24 and the 1-based month from the short at 20, so
            // month 3 is index 2: 1 + 0.5 = 1.5; for February 2021, which holds -1, the call
            // returns -1.
            Assert.Equal(0, Module1.AddMonthRain(db, wdo, 0.5f));
            Assert.Equal(1.5f, Module1.GetMonthRain(db, 2, 2));
            *(short*)((byte*)wdo + 20) = 2;
            *(short*)((byte*)wdo + 24) = 2021;
            Assert.Equal(-1, Module1.AddMonthRain(db, wdo, 0.5f));
            Module1.SetMonthRain(db, 2, 0, 4f);
            Module1.RecomputeRainTotals(db);
            // 2022 after the changes: January 4, March 1.5 and ten months of 1, a total of 15.5.
            Assert.Equal(15.5f, *(float*)((byte*)Module1.ToPointer((Pointers*)db, 2) + 52));
            Assert.Equal(4f, Module1.GetHighestRain(db, 0));

            Assert.Equal(-1, Module1.DeleteRainRecord(db, 3));
            Assert.Equal(0, Module1.DeleteRainRecord(db, 0));
            Assert.Equal((2, 2021), (Module1.GetRainRecordCount(db), Module1.GetRainRecordYear(db, 0)));
            Assert.Equal(3f, Module1.GetLowestRain(db, 0));

            Assert.Equal(0, Module1.CloseRainDatabase(db));
            Assert.Equal(0, Module1.GetRainRecordCount(db));
            var bytes = File.ReadAllBytes(file);
            // Two 56-byte records and nothing else; 2022 starts at byte 56, with January's 4 right
            // after its year.
            Assert.Equal(112, bytes.Length);
            Assert.Equal(2022, System.BitConverter.ToInt32(bytes, 56));
            Assert.Equal(4f, System.BitConverter.ToSingle(bytes, 60));
            *((sbyte*)db + 174) = 0;
            Assert.Equal(-1, Module1.CloseRainDatabase(db));
        }
        finally
        {
            File.Delete(file);
        }
    }
}
