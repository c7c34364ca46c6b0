using Xunit;

// Weather indices; expected figures worked by hand from the formulas each function names.
public class IndicesTests
{
    [Fact]
    public void DewPointHeatIndexAndWindChill()
    {
        Assert.Equal(48.66f, Module1.DewPoint(68f, 50f), 2);
        // -32768 marks a value that cannot be worked out; here the humidity is too low.
        Assert.Equal(-32768f, Module1.DewPoint(68f, 0.5f));
        Assert.Equal(69.05f, Module1.HeatIndex(70f, 50f), 2);      // below 80 °F: the simple form
        Assert.Equal(30f, Module1.HeatIndex(30f, 60f));            // below 57 °F: the air temperature
        Assert.Equal(59.47f, Module1.HeatIndex(60f, 50f), 2);      // 57-68 °F: on the way to the simple form
        Assert.Equal(99.68f, Module1.HeatIndex(90f, 60f), 2);      // the regression
        Assert.Equal(101.78f, Module1.HeatIndex(85f, 90f), 2);     // high-humidity adjustment
        Assert.Equal(94.12f, Module1.HeatIndex(100f, 10f), 2);     // low-humidity adjustment
        // Humidity over 100 % and a temperature already at -32768 both give -32768.
        Assert.Equal(-32768f, Module1.HeatIndex(90f, 101f));
        Assert.Equal(-32768f, Module1.HeatIndex(-32768f, 50f));
        Assert.Equal(6.22f, Module1.WindChill(20f, 15f), 2);
        // 60 °F and 2 mph each fall outside the range where a wind chill is given.
        Assert.Equal(-32768f, Module1.WindChill(60f, 15f));
        Assert.Equal(-32768f, Module1.WindChill(20f, 2f));
    }

    [Fact]
    public void ThwInEachBranchAndThsw()
    {
        Assert.Equal(6.22f, Module1.ThwIndex(20f, 50f, 15f), 2);       // cold and windy: HI + WC - T, the wind chill
        Assert.Equal(20f, Module1.ThwIndex(20f, 50f, 2f));              // cold and calm: HI, the temperature
        Assert.Equal(102.31f, Module1.ThwIndex(100f, 30f, 6f), 2);     // hot, up to 6 mph: HI
        Assert.Equal(94.42f, Module1.ThwIndex(100f, 30f, 20f), 2);     // hot and windy
        Assert.Equal(66.26f, Module1.ThwIndex(100f, 30f, 80f), 2);     // above 70 mph
        Assert.Equal(66.26f, Module1.ThwIndex(100f, 30f, 300f), 2);
        Assert.Equal(154.72f, Module1.ThwIndex(150f, 10f, 30f), 2);    // at 144 °F and above: HI
        Assert.Equal(-32768f, Module1.ThwIndex(100f, -32768f, 20f));

        Assert.Equal(126.8f, Module1.ThswIndex(100f, 30f, 20f, 500f), 1);
        Assert.Equal(152.8f, Module1.ThswIndex(100f, 30f, 5f, 500f), 1);
        // With no sun, THSW equals THW at the same inputs: 94.4.
        Assert.Equal(94.4f, Module1.ThswIndex(100f, 30f, 20f, 0f), 1);
        Assert.Equal(-32768f, Module1.ThswIndex(100f, 30f, 20f, -32768f));
    }

    [Fact]
    public void AirDensityAndSoilMoisture()
    {
        Module1.airDensityUnits = 0;
        // At 59 °F and 29.92 inHg with airDensityUnits 0 the result is in lb/ft³; with 1 it is in
        // kg/m³, 16.018 times larger.
        Assert.Equal(0.07651f, Module1.AirDensity(59f, 29.92f, 0f), 5);
        Module1.airDensityUnits = 1;
        Assert.Equal(1.22558f, Module1.AirDensity(59f, 29.92f, 0f), 4);
        Module1.airDensityUnits = 0;
        Assert.Equal(-32768f, Module1.AirDensity(59f, -32768f, 0f));

        Assert.Equal(129.54f, Module1.CorrectSoilMoisture(100f, 50f), 2);
        // At 75 the reading is returned unchanged.
        Assert.Equal(100f, Module1.CorrectSoilMoisture(100f, 75f));
        // Temperatures are clamped to 0 below and to 150 above.
        Assert.Equal(Module1.CorrectSoilMoisture(100f, 0f), Module1.CorrectSoilMoisture(100f, -10f));
        Assert.Equal(Module1.CorrectSoilMoisture(100f, 150f), Module1.CorrectSoilMoisture(100f, 200f));
        // Readings of 0 and 200 are returned unchanged, whatever the temperature.
        Assert.Equal(200f, Module1.CorrectSoilMoisture(200f, 0f));
        Assert.Equal(0f, Module1.CorrectSoilMoisture(0f, 0f));
        Assert.Equal(-32768f, Module1.CorrectSoilMoisture(-32768f, 50f));
    }
}
