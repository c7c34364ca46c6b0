using Xunit;

// Job 1: values in the units the settings choose.
public class UnitsTests
{
    [Fact]
    public void TemperatureFollowsTheSetting()
    {
        Module1.cnp = 1;
        Assert.Equal(100f, Module1.enm((short)2120, false), 3);
        Assert.Equal(212f, Module1.enm((short)2120, true), 3);
        Assert.Equal(2120, Module1.enp(100f, false));
        Assert.Equal(-32768f, Module1.enm((short)32767, false));
        Assert.Equal((byte)190, Module1.enq(37.7778f, false));
        Module1.cnp = 0;
        Assert.Equal(212f, Module1.enm((short)2120, false), 3);
        Assert.Equal((byte)255, Module1.enq(200f, false));
    }

    [Fact]
    public void PressureWindRainAndElevationFollowTheirSettings()
    {
        Assert.Equal(-32768f, Module1.enk((short)15999, false));
        Module1.cnr = 1;
        Assert.Equal(762f, Module1.enk((short)30000, false), 2);
        Assert.Equal((short)30000, Module1.enl(762f, false));
        Module1.cnr = 2;
        Assert.Equal(1015.92f, Module1.enk((short)30000, false), 2);
        Module1.cnr = 0;
        Assert.Equal(30f, Module1.enk((short)30000, false), 3);

        Module1.cmz = 2;
        Assert.Equal(16.09344f, Module1.eoc((byte)10, false), 4);
        Assert.Equal((byte)10, Module1.eoe(16.09344f, false));
        Module1.cmz = 3;
        Assert.Equal(4.4704f, Module1.eoc((byte)10, false), 4);
        Module1.cmz = 0;
        Assert.Equal(10f, Module1.eoc((byte)10, false));

        Module1.coa = 1;
        Assert.Equal(2.54f, Module1.eof((ushort)10, (sbyte)1, false), 4);
        Assert.Equal(2f, Module1.eof((ushort)10, (sbyte)2, false), 4);
        Assert.Equal((ushort)(10 + (2 << 12)), Module1.eok(2f));
        Module1.coa = 0;
        Assert.Equal(0.1f, Module1.eof((ushort)10, (sbyte)1, false), 4);
        Assert.Equal(0.1f, Module1.eog((ushort)(10 + (1 << 12)), false), 4);
        Assert.Equal((ushort)32768, Module1.eok((short)5000, (sbyte)1));
        Assert.Equal((sbyte)0, Module1.eoh(32768));           // the missing code has no rain type

        Assert.Equal((short)-32768, Module1.ent(101f));
        Assert.Equal((byte)55, Module1.enu(54.6f));
        Module1.coc = 0;
        Assert.Equal((short)328, Module1.enz((short)100, false));
        Assert.Equal((short)-30, Module1.eoa((short)-100, false));
        Module1.coc = 1;
        Assert.Equal((short)100, Module1.enz((short)100, false));
        Module1.coc = 0;
    }
}
