/*
 * Checks the conversions between stored values and display units, which follow the static
 * temperatureUnits, barometerUnits, windUnits, rainUnits and elevationUnits settings. The settings
 * are shared, so each one is put back to 0 after its checks. Out-of-range values give the missing
 * marker -32768.
 */
using Xunit;

// Values in the units the settings choose.
public class UnitsTests
{
    [Fact]
    public void TemperatureFollowsTheSetting()
    {
        Module1.temperatureUnits = 1;
        // Stored temperatures are tenths of °F: 2120 is 212 °F, or 100 °C with setting 1; the true
        // flag returns °F whatever the setting.
        Assert.Equal(100f, Module1.TemperatureToUnits((short)2120, false), 3);
        Assert.Equal(212f, Module1.TemperatureToUnits((short)2120, true), 3);
        Assert.Equal(2120, Module1.TemperatureFromUnits(100f, false));
        Assert.Equal(-32768f, Module1.TemperatureToUnits((short)32767, false));
        // Byte temperatures are °F plus 90: 37.7778 °C is 100 °F, stored as 190; 200 °F would need
        // 290 and gives 255.
        Assert.Equal((byte)190, Module1.ByteTemperatureFromUnits(37.7778f, false));
        Module1.temperatureUnits = 0;
        Assert.Equal(212f, Module1.TemperatureToUnits((short)2120, false), 3);
        Assert.Equal((byte)255, Module1.ByteTemperatureFromUnits(200f, false));
    }

    [Fact]
    public void PressureWindRainAndElevationFollowTheirSettings()
    {
        Assert.Equal(-32768f, Module1.BarometerToUnits((short)15999, false));
        Module1.barometerUnits = 1;
        // Stored pressure is thousandths of inHg: 30000 is 30 inHg, 762 mm with setting 1 and
        // 1015.92 hPa with setting 2; 15999 reads as missing.
        Assert.Equal(762f, Module1.BarometerToUnits((short)30000, false), 2);
        Assert.Equal((short)30000, Module1.BarometerFromUnits(762f, false));
        Module1.barometerUnits = 2;
        Assert.Equal(1015.92f, Module1.BarometerToUnits((short)30000, false), 2);
        Module1.barometerUnits = 0;
        Assert.Equal(30f, Module1.BarometerToUnits((short)30000, false), 3);

        Module1.windUnits = 2;
        // Wind bytes are mph: 10 mph is 16.09344 km/h with setting 2 and 4.4704 m/s with setting
        // 3.
        Assert.Equal(16.09344f, Module1.ByteWindSpeedToUnits((byte)10, false), 4);
        Assert.Equal((byte)10, Module1.ByteWindSpeedFromUnits(16.09344f, false));
        Module1.windUnits = 3;
        Assert.Equal(4.4704f, Module1.ByteWindSpeedToUnits((byte)10, false), 4);
        Module1.windUnits = 0;
        Assert.Equal(10f, Module1.ByteWindSpeedToUnits((byte)10, false));

        Module1.rainUnits = 1;
        // A type 1 click is 0.01 in (10 make 2.54 mm) and a type 2 click is 0.2 mm; a code keeps
        // the clicks in the low 12 bits and the type above them, so 2 mm is 10 type-2 clicks.
        Assert.Equal(2.54f, Module1.RainClicksToUnits((ushort)10, (sbyte)1, false), 4);
        Assert.Equal(2f, Module1.RainClicksToUnits((ushort)10, (sbyte)2, false), 4);
        Assert.Equal((ushort)(10 + (2 << 12)), Module1.RainToCode(2f));
        Module1.rainUnits = 0;
        Assert.Equal(0.1f, Module1.RainClicksToUnits((ushort)10, (sbyte)1, false), 4);
        Assert.Equal(0.1f, Module1.RainToUnits((ushort)(10 + (1 << 12)), false), 4);
        // 5000 clicks do not fit in 12 bits, so the code is the missing value 32768.
        Assert.Equal((ushort)32768, Module1.RainToCode((short)5000, (sbyte)1));
        Assert.Equal((sbyte)0, Module1.RainCodeType(32768));           // the missing code has no rain type

        // Humidity above 100 is missing; HumidityToByte rounds 54.6 to 55.
        Assert.Equal((short)-32768, Module1.HumidityToTenths(101f));
        Assert.Equal((byte)55, Module1.HumidityToByte(54.6f));
        Module1.elevationUnits = 0;
        // Elevation is stored in metres and setting 0 shows feet: 100 m is 328 ft, and -100 ft
        // (-30.48 m) goes back as -30.
        Assert.Equal((short)328, Module1.ElevationToUnits((short)100, false));
        Assert.Equal((short)-30, Module1.ElevationFromUnits((short)-100, false));
        Module1.elevationUnits = 1;
        Assert.Equal((short)100, Module1.ElevationToUnits((short)100, false));
        Module1.elevationUnits = 0;
    }
}
