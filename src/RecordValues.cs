using System.Runtime.InteropServices;

// Soil and leaf values of a weather data object, and the text forms of shorts, floats and dates.
// The sensors' bytes: leaf temperature 1-4 at +66, soil temperature 1-4 at +86, soil moisture 1-4 at
// +92, leaf wetness 1-4 at +98; temperatures are stored as °F + 90, 255 is "no value".
internal partial class Module1
{
    /// <summary>
    /// Temperature bytes go through ByteTemperatureToUnits; other bytes are returned as they are,
    /// with 255 as -32768.
    /// </summary>
    private static unsafe float SensorByte(WeatherDataObject* wdo, int offset, bool temperature)
    {
        byte value = *((byte*)wdo + offset);
        if (temperature)
            return ByteTemperatureToUnits(value, false);
        return value == 255 ? -32768f : value;
    }

    internal static unsafe float GetSoilValue(WeatherDataObject* wdo, WeatherDataID soilVar)
    {
        float result;
        if (soilVar >= WeatherDataID.SoilMoisture1 && soilVar <= WeatherDataID.SoilMoisture4)
        {
            // The distance from SoilMoisture1 picks the byte, so the four ids must stay
            // consecutive and in order; the same holds for the other sensor ranges.
            result = SensorByte(wdo, 92 + (soilVar - WeatherDataID.SoilMoisture1), false);
        }
        else if (soilVar >= WeatherDataID.SoilTemp1 && soilVar <= WeatherDataID.SoilTemp4)
        {
            result = SensorByte(wdo, 86 + (soilVar - WeatherDataID.SoilTemp1), true);
        }
        else
        {
            // Any id outside the two ranges has no value here.
            result = -32768f;
        }

        return result;
    }

    internal static unsafe float GetLeafValue(WeatherDataObject* wdo, WeatherDataID leafVar)
    {
        float result;
        if (leafVar >= WeatherDataID.LeafWetness1 && leafVar <= WeatherDataID.LeafWetness4)
        {
            result = SensorByte(wdo, 98 + (leafVar - WeatherDataID.LeafWetness1), false);
        }
        else if (leafVar >= WeatherDataID.LeafTemp1 && leafVar <= WeatherDataID.LeafTemp4)
        {
            result = SensorByte(wdo, 66 + (leafVar - WeatherDataID.LeafTemp1), true);
        }
        else
        {
            result = -32768f;
        }

        return result;
    }

    /// <summary>
    /// The buffer s must hold the ANSI text and its terminator; the unmanaged copy is freed before
    /// returning.
    /// </summary>
    private static unsafe sbyte* CopyText(string text, sbyte* s)
    {
        var ansi = Marshal.StringToHGlobalAnsi(text);
        strcpy(s, (sbyte*)ansi);
        Marshal.FreeHGlobal(ansi);
        return s;
    }

    // A short as text; "---" for no value.
    internal static unsafe sbyte* ShortToString(short value, sbyte* s)
    {
        return CopyText(value == -32768 ? "---" : value.ToString(), s);
    }

    // A float as text, with three decimals when thousandths is set and two otherwise; "---" for no value.
    internal static unsafe sbyte* FloatToString(float value, sbyte* s, bool thousandths)
    {
        var format = thousandths ? "0.000" : "0.00";
        // The invariant culture keeps a period as the decimal mark whatever the system locale: 1.5
        // gives "1.50".
        return CopyText(value == -32768f ? "---" : value.ToString(format, System.Globalization.CultureInfo.InvariantCulture), s);
    }

    // A date as month/day/year, followed by hours:minutes when it has a time of day.
    internal static unsafe void DateToString(DateTime* d, sbyte* s)
    {
        // Example: month 3, day 9 and timeOfDay 605 give "3/9/" plus a four-digit year, then "
        // 10:05"; a negative timeOfDay leaves out the time.
        var text = string.Format("{0}/{1}/{2:D4}", d->month, d->day, d->year);
        if (d->timeOfDay >= 0)
            text += string.Format(" {0}:{1:D2}", d->timeOfDay / 60, d->timeOfDay % 60);
        CopyText(text, s);
    }
}
