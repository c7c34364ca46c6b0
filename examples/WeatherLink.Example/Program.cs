// A day of archive records in a new station folder, opened with OpenWeatherDatabase and read back with ReadRecord: each
// record's date and time, outside temperature, dew point and THSW index, in the unit temperatureUnits sets (run
// with C for Celsius). The example keeps the outside temperature (tenths of °F) at +34 of the
// weather data object, humidity (tenths of %) at +44, wind speed (tenths of mph) at +52 and solar
// radiation at +60.
using System;
using System.IO;

static unsafe class Program
{
    /// <summary>
    /// calloc zero-fills the Length + 1 bytes, so the byte after the last copied character is the
    /// terminator.
    /// </summary>
    static sbyte* Str(string s)
    {
        var p = (sbyte*)Module1.calloc(1, (uint)s.Length + 1);
        for (var i = 0; i < s.Length; i++) p[i] = (sbyte)s[i];
        return p;
    }

    /// <summary>
    /// The 212-byte header's short at 20 + day * 6 gets records + 2, which counts the two 88-byte
    /// summary records written ahead of the archive records. For day 15 and 5 records that is 7 at
    /// offset 110.
    /// </summary>
    static void WriteDay(string folder, short day, int records)
    {
        var header = (HeaderBlock*)Module1.calloc(1, 212);
        Module1.InitHeaderBlock(header);
        *(short*)((byte*)header + 20 + day * 6) = (short)(records + 2);
        var fd = Module1._open(Str(Path.Combine(folder, "2024-06.wlk")), 0x8301, 0x180);
        Module1.WriteHeaderBlock(header, fd);
        var wdo = (WeatherDataObject*)Module1.calloc(1, 116);
        var summary = (byte*)Module1.calloc(1, 88);
        // Main skips every record whose first byte is not 1, so these two are read back as daily
        // summaries and never printed.
        summary[0] = 2;
        Module1._write(fd, summary, 88);
        summary[0] = 3;
        Module1._write(fd, summary, 88);
        for (var i = 0; i < records; i++)
        {
            Module1.InitWeatherDataObject(wdo);
            Module1.SetArchiveInterval(wdo, 60);
            // For i from 0 to 4 the archive time runs 360, 540 ... 1080. The fields below give
            // 60.0 to 84.0 °F, humidity 80 down to 48, wind 3.0 to 11.0 mph and solar radiation 0
            // to 160.
            Module1.SetArchiveTime(wdo, (short)(360 + 180 * i));
            *(short*)((byte*)wdo + 34) = (short)(600 + 60 * i);
            *(short*)((byte*)wdo + 44) = Module1.HumidityToTenths(80 - 8 * i);
            *(short*)((byte*)wdo + 52) = (short)(30 + 20 * i);
            *(short*)((byte*)wdo + 60) = (short)(40 * i);
            // Only the last 88 bytes of the 116-byte object go to the file (28 + 88 = 116). Main
            // reads them back to the same offset, so +34, +44, +52 and +60 line up.
            Module1._write(fd, (byte*)wdo + 28, 88);
        }
        Module1.close(fd);
    }

    static void Main(string[] args)
    {
        Module1.temperatureUnits = args.Length > 0 && args[0] == "C" ? 1 : 0;
        var folder = Path.Combine(Path.GetTempPath(), "weatherlink-example");
        Directory.CreateDirectory(folder);
        WriteDay(folder, 15, 5);

        var db = (WeatherDatabase*)Module1.calloc(1, (uint)sizeof(WeatherDatabase));
        if (Module1.OpenWeatherDatabase(db, Str(folder)) != 0)
        {
            Console.WriteLine("cannot open " + folder);
            return;
        }
        var wdo = (WeatherDataObject*)Module1.calloc(1, 116);
        var record = (DataRecord*)((byte*)wdo + 28);
        var date = (DateTime*)Module1.calloc(1, (uint)sizeof(DateTime));
        var text = (sbyte*)Module1.calloc(1, 32);
        var unit = Module1.temperatureUnits == 1 ? "C" : "F";
        // Reading stops at the first record number for which ReadRecord returns non-zero.
        for (var recNo = 0; Module1.ReadRecord(db, record, recNo) == 0; recNo++)
        {
            if (*(byte*)record != 1)
                continue;    // a daily-summary record
            Module1.GetRecordDate(db, date);
            Module1.DateToString(date, text);
            float temperature = Module1.TenthsToFloat(*(short*)((byte*)wdo + 34));
            // Solar radiation is used as stored, without the tenths conversion applied to the
            // other three.
            float humidity = Module1.TenthsToFloat(*(short*)((byte*)wdo + 44)), wind = Module1.TenthsToFloat(*(short*)((byte*)wdo + 52)), solar = *(short*)((byte*)wdo + 60);
            Console.WriteLine("{0,-16} temperature {1,5:0.0} {2}  dew point {3,5:0.0} {2}  THSW {4,5:0.0} {2}",
                new string(text), Module1.TemperatureToUnits(*(short*)((byte*)wdo + 34), false), unit,
                Module1.TemperatureToUnits(Module1.DewPoint(temperature, humidity)), Module1.TemperatureToUnits(Module1.ThswIndex(temperature, humidity, wind, solar)));
        }
        Module1.CloseWeatherDatabase(db);
        Directory.Delete(folder, true);
    }
}
