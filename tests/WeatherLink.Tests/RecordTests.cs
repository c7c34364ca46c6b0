/*
 * Covers the weather record's setters, which refuse out-of-range values by returning false, and
 * ET's round trip in both rain units. It also covers the reception percentage and the soil and
 * leaf readings, where missing values read as -32768 or "---". The DOS 5.1 converter is tested for
 * its header, its fixed-size record reads and the finding and copying of stations from an old
 * folder at the current drive's root.
 */
using System.IO;
using Xunit;

// Archive records, their setters, ET, reception and the soil and leaf values.
public unsafe class RecordTests
{
    static WeatherDataObject* Record()
    {
        var wdo = Native.New<WeatherDataObject>();
        Module1.InitWeatherDataObject(wdo);
        return wdo;
    }

    [Fact]
    public void DefaultsAndSetterBounds()
    {
        var wdo = Record();
        Assert.False(Module1.IsArchiveRecord(wdo));
        Assert.Equal(0, Module1.GetArchiveInterval(wdo));
        // Time 0 is refused and 1440 accepted, and setting a time is what makes the record an
        // archive record.
        Assert.False(Module1.SetArchiveTime(wdo, 0));
        Assert.True(Module1.SetArchiveTime(wdo, 1440));
        Assert.True(Module1.IsArchiveRecord(wdo));
        Assert.Equal((short)1440, Module1.GetArchiveTime(wdo));
        // Out-of-range values are refused with false: interval 256 here, icon 16, transmitter 8
        // and record type 4 below.
        Assert.False(Module1.SetArchiveInterval(wdo, 256));
        Assert.True(Module1.SetArchiveInterval(wdo, 5));
        Assert.False(Module1.SetForecastIcon(wdo, 16));
        Assert.True(Module1.SetForecastIcon(wdo, 9));
        Assert.Equal((short)9, Module1.GetForecastIcon(wdo));
        Module1.epv(wdo);
        Assert.True(Module1.epx(wdo));
        Module1.SetEditStatus(wdo, 1);
        Assert.Equal((short)1, Module1.GetEditStatus(wdo));
        Assert.True(Module1.SetForecastIcon(wdo, 4));                   // a new icon keeps the edit status and the flag
        Assert.Equal(((short)1, true), (Module1.GetEditStatus(wdo), Module1.epx(wdo)));
        Assert.False(Module1.SetTransmitterId(wdo, 8));
        Assert.True(Module1.SetTransmitterId(wdo, 2));
        Assert.Equal((short)2, Module1.GetTransmitterId(wdo));
        // The same object is used through its DataRecordObject view for the record type and,
        // below, the date.
        var dro = (DataRecordObject*)wdo;
        Assert.False(Module1.SetRecordType(dro, 4));
        Assert.True(Module1.SetRecordType(dro, 3));
        Assert.Equal((short)3, Module1.GetRecordType(dro));
    }

    [Fact]
    public void EtRoundTripsInBothRainUnits()
    {
        var wdo = Record();
        Assert.Equal(-32768f, Module1.GetET(wdo, false));
        Module1.SetET(wdo, 0.125f, false);
        Assert.Equal(0.125f, Module1.GetET(wdo, false), 4);
        var s = stackalloc sbyte[32];
        Assert.Equal("0.125", Native.Text(Module1.GetETString(wdo, s)));
        // The bool marks the value as inches whatever rainUnits is: with rainUnits 0 both sides
        // are inches, and with millimetres below, 2.54 set without it reads 0.1 with it.
        Module1.SetET(wdo, -0.05f, true);
        Assert.Equal(-0.05f, Module1.GetET(wdo, false), 4);
        Module1.rainUnits = 1;
        Module1.SetET(wdo, 2.54f, false);
        Assert.Equal(2.54f, Module1.GetET(wdo, false), 3);
        Assert.Equal(0.1f, Module1.GetET(wdo, true), 4);
        Module1.SetET(wdo, 10f, false);                         // more than a byte holds
        Assert.Equal(-32768f, Module1.GetET(wdo, false));
        // rainUnits is static and shared with other tests, so it goes back to 0.
        Module1.rainUnits = 0;
    }

    [Fact]
    public void ReceptionAndSoilAndLeafValues()
    {
        var wdo = Record();
        Module1.SetArchiveInterval(wdo, 5);
        // A 5-minute interval expects 114 wind samples.
        Assert.Equal((short)114, Module1.GetExpectedWindSamples(wdo));
        Module1.SetWindSamples(wdo, 57);
        // 57 of 114 is 50%; 500 is capped at 100; -1 reads as missing.
        Assert.Equal(50f, Module1.GetReception(wdo), 3);
        Module1.SetWindSamples(wdo, 500);
        Assert.Equal(100f, Module1.GetReception(wdo));
        Module1.SetWindSamples(wdo, -1);
        Assert.Equal(-32768f, Module1.GetReception(wdo));

        var s = stackalloc sbyte[32];
        Assert.Equal("---", Native.Text(Module1.GetSoilString(wdo, WeatherDataID.SoilMoisture1, s)));
        *((byte*)wdo + 93) = 45;
        Assert.Equal("45", Native.Text(Module1.GetSoilString(wdo, WeatherDataID.SoilMoisture2, s)));
        *((byte*)wdo + 86) = 160;
        // Soil and leaf temperature bytes read 90 less: 160 gives 70 and, below, 150 gives 60.
        Assert.Equal("70", Native.Text(Module1.GetSoilString(wdo, WeatherDataID.SoilTemp1, s)));
        *((byte*)wdo + 99) = 12;
        Assert.Equal("12", Native.Text(Module1.GetLeafString(wdo, WeatherDataID.LeafWetness2, s)));
        Assert.Equal("---", Native.Text(Module1.GetLeafString(wdo, WeatherDataID.LeafTemp1, s)));
        *((byte*)wdo + 67) = 150;
        Assert.Equal(60f, Module1.GetLeafValue(wdo, WeatherDataID.LeafTemp2));
        // The soil getter given a leaf id returns the missing value.
        Assert.Equal(-32768f, Module1.GetSoilValue(wdo, WeatherDataID.LeafTemp1));

        var dro = (DataRecordObject*)wdo;
        Module1.SetRecordDate(dro, Module1.InitDateTime(Native.New<DateTime>(), 3, 9, 2024));
        Module1.SetArchiveTime(wdo, 615);
        // Archive time 615 minutes is 10:15, written after the month/day/year date.
        Assert.Equal("3/9/2024 10:15", Native.Text(Module1.RecordDateToString(dro, s)));
    }
}

// The DOS v5.1 database converter's helpers and importing old stations.
public unsafe class DosConverterTests
{
    [Fact]
    public void HeaderAndRecordsOfAVersion51File()
    {
        var file = Path.GetTempFileName();
        try
        {
            var header = Native.New<HeaderBlock5_1>();
            Module1.InitHeaderBlock5_1(header);
            var fd = Module1._open(Native.Str(file), 0x8302, 0x180);
            // The header is written as 208 bytes; the three 16-byte records after it carry 1 and
            // then 10, 11, 12 in their first two bytes.
            Assert.Equal(208, Module1.WriteHeaderBlock5_1(header, fd));
            var record = Native.New<byte>(16);
            for (byte i = 0; i < 3; i++)
            {
                record[0] = 1;
                record[1] = (byte)(10 + i);
                Module1._write(fd, record, 16);
            }
            var back = Native.New<HeaderBlock5_1>();
            // Read from the same descriptor, now past the records, the header still comes back
            // whole.
            Assert.Equal(208, Module1.ReadHeaderBlock5_1(back, fd));
            Assert.Equal("WDAT1.0", new string(back->all, 0, 7));
            Assert.Equal(1, back->all[14]);

            var converter = Native.New<DatabaseConverter>();
            converter->fd = fd;
            converter->lengthWDATRecord = 16;
            var wr = Native.New<WeatherRecord5_1>();
            // Records are numbered from 0 after the header, lengthWDATRecord bytes each, so record
            // 2 is the one holding 12.
            Assert.Equal(0, Module1.SeekWeatherRecord5_1(converter, 2));
            Assert.Equal(1, Module1.ReadWeatherRecord5_1(converter, wr));
            Assert.Equal(12, ((byte*)wr)[1]);
            // CloseConverter returns 1 and sets fd to -1, after which a read returns 0.
            Assert.Equal(1, Module1.CloseConverter(converter));
            Assert.Equal(-1, converter->fd);
            Assert.Equal(0, Module1.ReadWeatherRecord5_1(converter, wr));

            Module1.SetOutputDirectory(converter, Native.Str("/out"));
            Module1.SetOutputExtension(converter, Native.Str(".wlk"));
            Assert.Equal("/out.wlk", Native.Text(Module1.GetOutputDirectory(converter)) + Native.Text(Module1.GetOutputExtension(converter)));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void OldStationsAreFoundAndCopied()
    {
        // Old stations are looked for in a Weatherlink folder at the current drive's root; made
        // records whether the test created it, so cleanup removes only what the test added.
        var old = Path.Combine(Path.GetPathRoot(Directory.GetCurrentDirectory()), "Weatherlink");
        var made = !Directory.Exists(old);
        var here = Directory.GetCurrentDirectory();
        var work = Path.Combine(Path.GetTempPath(), "wl-old-" + System.Guid.NewGuid().ToString("N"));
        var station = Path.Combine(old, "wl-test-station");
        Directory.CreateDirectory(Path.Combine(station, "data"));
        Directory.CreateDirectory(work);
        try
        {
            // A station counts once it has station.cfg and a data file, so the count taken before
            // the files exist rises by one.
            var before = Module1.HaveOldStations();
            File.WriteAllText(Path.Combine(station, "station.cfg"), "cfg");
            File.WriteAllText(Path.Combine(station, "data", "2024-01.wlk"), "wlk");
            Assert.Equal(before + 1, Module1.HaveOldStations());
            // CopyOldStations copies into the current directory and keeps each station's folder
            // and its data subfolder.
            Directory.SetCurrentDirectory(work);
            Module1.CopyOldStations();
            Assert.Equal("wlk", File.ReadAllText(Path.Combine(work, "wl-test-station", "data", "2024-01.wlk")));
        }
        finally
        {
            Directory.SetCurrentDirectory(here);
            Directory.Delete(made ? old : station, true);
            Directory.Delete(work, true);
        }
    }
}
