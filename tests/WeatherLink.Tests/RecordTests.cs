using System.IO;
using Xunit;

// Job 3: archive records, their setters, ET, reception and the soil and leaf values.
public unsafe class RecordTests
{
    static WeatherDataObject* Record()
    {
        var wdo = Native.New<WeatherDataObject>();
        Module1.epn(wdo);
        return wdo;
    }

    [Fact]
    public void DefaultsAndSetterBounds()
    {
        var wdo = Record();
        Assert.False(Module1.epo(wdo));
        Assert.Equal(0, Module1.ept(wdo));
        Assert.False(Module1.eps(wdo, 0));
        Assert.True(Module1.eps(wdo, 1440));
        Assert.True(Module1.epo(wdo));
        Assert.Equal((short)1440, Module1.epr(wdo));
        Assert.False(Module1.epu(wdo, 256));
        Assert.True(Module1.epu(wdo, 5));
        Assert.False(Module1.epz(wdo, 16));
        Assert.True(Module1.epz(wdo, 9));
        Assert.Equal((short)9, Module1.epy(wdo));
        Module1.epv(wdo);
        Assert.True(Module1.epx(wdo));
        Module1.eqb(wdo, 1);
        Assert.Equal((short)1, Module1.eqa(wdo));
        Assert.True(Module1.epz(wdo, 4));                   // a new icon keeps the edit status and the flag
        Assert.Equal(((short)1, true), (Module1.eqa(wdo), Module1.epx(wdo)));
        Assert.False(Module1.eqe(wdo, 8));
        Assert.True(Module1.eqe(wdo, 2));
        Assert.Equal((short)2, Module1.eqc(wdo));
        var dro = (DataRecordObject*)wdo;
        Assert.False(Module1.enb(dro, 4));
        Assert.True(Module1.enb(dro, 3));
        Assert.Equal((short)3, Module1.ena(dro));
    }

    [Fact]
    public void EtRoundTripsInBothRainUnits()
    {
        var wdo = Record();
        Assert.Equal(-32768f, Module1.erx(wdo, false));
        Module1.erz(wdo, 0.125f, false);
        Assert.Equal(0.125f, Module1.erx(wdo, false), 4);
        var s = stackalloc sbyte[32];
        Assert.Equal("0.125", Native.Text(Module1.ery(wdo, s)));
        Module1.erz(wdo, -0.05f, true);
        Assert.Equal(-0.05f, Module1.erx(wdo, false), 4);
        Module1.coa = 1;
        Module1.erz(wdo, 2.54f, false);
        Assert.Equal(2.54f, Module1.erx(wdo, false), 3);
        Assert.Equal(0.1f, Module1.erx(wdo, true), 4);
        Module1.erz(wdo, 10f, false);                         // more than a byte holds
        Assert.Equal(-32768f, Module1.erx(wdo, false));
        Module1.coa = 0;
    }

    [Fact]
    public void ReceptionAndSoilAndLeafValues()
    {
        var wdo = Record();
        Module1.epu(wdo, 5);
        Assert.Equal((short)114, Module1.eqi(wdo));
        Module1.eqh(wdo, 57);
        Assert.Equal(50f, Module1.eqk(wdo), 3);
        Module1.eqh(wdo, 500);
        Assert.Equal(100f, Module1.eqk(wdo));
        Module1.eqh(wdo, -1);
        Assert.Equal(-32768f, Module1.eqk(wdo));

        var s = stackalloc sbyte[32];
        Assert.Equal("---", Native.Text(Module1.esd(wdo, WeatherDataID.SoilMoisture1, s)));
        *((byte*)wdo + 93) = 45;
        Assert.Equal("45", Native.Text(Module1.esd(wdo, WeatherDataID.SoilMoisture2, s)));
        *((byte*)wdo + 86) = 160;
        Assert.Equal("70", Native.Text(Module1.esd(wdo, WeatherDataID.SoilTemp1, s)));
        *((byte*)wdo + 99) = 12;
        Assert.Equal("12", Native.Text(Module1.esg(wdo, WeatherDataID.LeafWetness2, s)));
        Assert.Equal("---", Native.Text(Module1.esg(wdo, WeatherDataID.LeafTemp1, s)));
        *((byte*)wdo + 67) = 150;
        Assert.Equal(60f, Module1.esf(wdo, WeatherDataID.LeafTemp2));
        Assert.Equal(-32768f, Module1.esc(wdo, WeatherDataID.LeafTemp1));

        var dro = (DataRecordObject*)wdo;
        Module1.eoy(dro, Module1.dfn(Native.New<DateTime>(), 3, 9, 2024));
        Module1.eps(wdo, 615);
        Assert.Equal("3/9/2024 10:15", Native.Text(Module1.eox(dro, s)));
    }
}

// Job 8: the DOS v5.1 database converter's helpers and importing old stations.
public unsafe class DosConverterTests
{
    [Fact]
    public void HeaderAndRecordsOfAVersion51File()
    {
        var file = Path.GetTempFileName();
        try
        {
            var header = Native.New<HeaderBlock5_1>();
            Module1.dbz(header);
            var fd = Module1._open(Native.Str(file), 0x8302, 0x180);
            Assert.Equal(208, Module1.dcb(header, fd));
            var record = Native.New<byte>(16);
            for (byte i = 0; i < 3; i++)
            {
                record[0] = 1;
                record[1] = (byte)(10 + i);
                Module1._write(fd, record, 16);
            }
            var back = Native.New<HeaderBlock5_1>();
            Assert.Equal(208, Module1.dca(back, fd));
            Assert.Equal("WDAT1.0", new string(back->all, 0, 7));
            Assert.Equal(1, back->all[14]);

            var converter = Native.New<DatabaseConverter>();
            converter->fd = fd;
            converter->lengthWDATRecord = 16;
            var wr = Native.New<WeatherRecord5_1>();
            Assert.Equal(0, Module1.ddb(converter, 2));
            Assert.Equal(1, Module1.dcy(converter, wr));
            Assert.Equal(12, ((byte*)wr)[1]);
            Assert.Equal(1, Module1.dcd(converter));
            Assert.Equal(-1, converter->fd);
            Assert.Equal(0, Module1.dcy(converter, wr));

            Module1.dct(converter, Native.Str("/out"));
            Module1.dcu(converter, Native.Str(".wlk"));
            Assert.Equal("/out.wlk", Native.Text(Module1.dcm(converter)) + Native.Text(Module1.dcn(converter)));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void OldStationsAreFoundAndCopied()
    {
        var old = Path.Combine(Path.GetPathRoot(Directory.GetCurrentDirectory()), "Weatherlink");
        var made = !Directory.Exists(old);
        var here = Directory.GetCurrentDirectory();
        var work = Path.Combine(Path.GetTempPath(), "wl-old-" + System.Guid.NewGuid().ToString("N"));
        var station = Path.Combine(old, "wl-test-station");
        Directory.CreateDirectory(Path.Combine(station, "data"));
        Directory.CreateDirectory(work);
        try
        {
            var before = Module1.HaveOldStations();
            File.WriteAllText(Path.Combine(station, "station.cfg"), "cfg");
            File.WriteAllText(Path.Combine(station, "data", "2024-01.wlk"), "wlk");
            Assert.Equal(before + 1, Module1.HaveOldStations());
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
