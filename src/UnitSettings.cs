// The unit settings and the elevation term the conversions read; 0 is the program's US units.
internal partial class Module1
{
	internal static int temperatureUnits;	// temperature: 0 °F, 1 °C
	internal static int barometerUnits;	// barometer: 0 inHg, 1 mm, 2 and 3 mb/hPa
	internal static int windUnits;	// wind: 0 mph, 1 knots, 2 km/h, 3 m/s
	internal static int rainUnits;	// rain: 0 in, 1 mm
	internal static int elevationUnits;	// elevation: 0 feet, 1 metres
	internal static int airDensityUnits;	// air density: 0 lb/ft³, 1 kg/m³
	internal static int showTenths;	// 1 when values show tenths
	/// <summary>
	/// Set by THSWIElevationTasks; it is 0 until that runs.
	/// </summary>
	internal static float elevationTerm;
}
