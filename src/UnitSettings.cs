// The unit settings and the elevation term the conversions read; 0 is the program's US units.
internal partial class Module1
{
	internal static int cnp;	// temperature: 0 °F, 1 °C
	internal static int cnr;	// barometer: 0 inHg, 1 mm, 2 and 3 mb/hPa
	internal static int cmz;	// wind: 0 mph, 1 knots, 2 km/h, 3 m/s
	internal static int coa;	// rain: 0 in, 1 mm
	internal static int coc;	// elevation: 0 feet, 1 metres
	internal static int cnk;	// air density: 0 lb/ft³, 1 kg/m³
	internal static int cnv;	// 1 when values show tenths
	internal static float elevationTerm;
}
