/*
 * Converts weather values between the packed integers stored in records and floating values in the
 * display units chosen by shared fields such as barometerUnits, temperatureUnits, windUnits,
 * rainUnits, elevationUnits and airDensityUnits. It also derives dew point, THW and THSW indices
 * and air density, and reads and writes record fields through raw byte offsets. The ToUnits
 * methods decode stored values and the FromUnits methods encode them again. Most methods pass a
 * missing marker straight through instead of failing: -32768 for shorts and floats, 255 for byte
 * fields, 32768 for rain codes. The unit fields are read on every call, so changing one changes
 * all later conversions.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;
using Microsoft.Win32;
using System.Runtime.Versioning;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
internal partial class Module1
{
	/// <summary>
	/// Stores an elevation-dependent factor in the shared elevationTerm field for later
	/// calculations to use. The factor shrinks toward zero as elevation rises: 0 gives -0.62, and
	/// 1000 gives -0.62 * exp(-0.0329) ≈ -0.600.
	/// </summary>
	internal static void THSWIElevationTasks(int elevation)
	{
		elevationTerm = (float)(-0.62 * exp(-3.29184E-05 * (double)elevation));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool emt(WeatherDataIDTag* tag)
	{
		// Reads the 5-bit field at bits 10–14 of the tag's first int and accepts values 0 to 3.
		return ((*(int*)tag >> 10 & 0x1F) == 0 || (*(int*)tag >> 10 & 0x1F) == 1 || (*(int*)tag >> 10 & 0x1F) == 2 ||
		        (*(int*)tag >> 10 & 0x1F) == 3);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool emu(WeatherDataIDTag* tag)
	{
		// Uses the same bits 10–14 field as emt, but accepts values 4 to 9, so the two tests never
		// both pass.
		return ((*(int*)tag >> 10 & 0x1F) == 4 || (*(int*)tag >> 10 & 0x1F) == 5 || (*(int*)tag >> 10 & 0x1F) == 6 ||
		        (*(int*)tag >> 10 & 0x1F) == 7 || (*(int*)tag >> 10 & 0x1F) == 8 || (*(int*)tag >> 10 & 0x1F) == 9);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool emv(WeatherDataIDTag* tag)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool emw(WeatherDataIDTag* tag)
	{
		// Tests the bits 10–14 field for the two values 1 and 9, which fall on opposite sides of
		// the emt/emu split.
		return ((*(int*)tag >> 10 & 0x1F) == 1 || (*(int*)tag >> 10 & 0x1F) == 9);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool emx(WeatherDataIDTag* tag)
	{
		// Values 2 and 3 lie in the emt range, so any tag that passes here also passes emt.
		return ((*(int*)tag >> 10 & 0x1F) == 2 || (*(int*)tag >> 10 & 0x1F) == 3);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool emy(WeatherDataIDTag* tag)
	{
		// Reads a different 5-bit field, bits 5–9, and accepts values 5 or 6.
		return ((*(int*)tag >> 5 & 0x1F) == 5 || (*(int*)tag >> 5 & 0x1F) == 6);
	}

	internal unsafe static short GetRecordType(DataRecordObject* record)
	{
		// The record type is the unsigned byte at offset 28, widened to short.
		return *(byte*)((IntPtr)record + 28);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetRecordType(DataRecordObject* record, short recordTypeValue)
	{
		bool result;
		// Only types 0 to 3 are stored. Any other value leaves the byte unchanged and returns
		// false, so callers must check the result.
		if (recordTypeValue >= 0 && recordTypeValue <= 3)
		{
			*(sbyte*)((IntPtr)record + 28) = (sbyte)recordTypeValue;
			result = true;
		}
		else
		{
			result = false;
		}

		return result;
	}

	internal static void SetShowTenths([MarshalAs(UnmanagedType.U1)] bool useTenths)
	{
		// Stores the flag as 1 or 0 in the shared showTenths field rather than as a bool.
		if (useTenths)
		{
			showTenths = 1;
		}
		else
		{
			showTenths = 0;
		}
	}

	internal static float BarometerToUnits(short pressure, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		float result;
		// The stored pressure is in thousandths. 32767, and anything below 16000, counts as
		// missing, so a stored 15999 returns -32768 and is not converted.
		if (pressure == 32767 || pressure < 16000)
		{
			result = -32768f;
		}
		else if (standardUnits)
		{
			// Standard units divide by 1000, so a stored 29920 gives 29.92.
			result = (float)((double)pressure / 1000.0);
		}
		else
		{
			switch (barometerUnits)
			{
				case 1:
				{
					// The stored thousandths times 0.0254 is the same as dividing by 1000 and then
					// multiplying by 25.4. For example, 29920 gives 759.97.
					result = (float)((double)pressure * 0.0254);
					break;
				}

				case 2:
				case 3:
				{
					// Units 2 and 3 share one scale: 29920 * 0.033864 ≈ 1013.2. Any other unit
					// value falls to default and behaves like standard units.
					result = (float)((double)pressure * 0.033864);
					break;
				}

				default:
				{
					result = (float)((double)pressure / 1000.0);
					break;
				}
			}
		}

		return(result);
	}

	internal static float BarometerToUnits(float pressure)
	{
		float result;
		// This overload takes a value already in whole units rather than thousandths, so the
		// factors are 1000 times those of the short overload. For example, 29.92 * 25.4 ≈ 759.97.
		// Only 32767 is treated as missing here.
		if (pressure == 32767.0)
		{
			result = -32768f;
		}
		else
		{
			if (barometerUnits == 1) result = (float)((double)pressure * 25.4);
			else if (barometerUnits == 2 || barometerUnits == 3) result = (float)((double)pressure * 33.864);
			else result = pressure;
		}

		return (result);
	}

	internal static short BarometerFromUnits(float pressure, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		float value;
		short result;
		// Both the 32767 and -32768 markers encode as -32768.
		if (pressure == 32767.0 || pressure == -32768.0)
		{
			result = -32768;
		}
		else
		{
			if (standardUnits)
			{
				value = (float)((double)pressure * 1000.0);
			}
			else
			{
				switch (barometerUnits)
				{
					default:
					{
						value = (float)((double)pressure * 1000.0);
						break;
					}

					case 1:
					{
						// Display units are turned back into thousandths. For units 1, 759.97 /
						// 25.4 * 1000 ≈ 29920.
						value = (float)((double)pressure / 25.4 * 1000.0);
						break;
					}

					case 2:
					case 3:
					{
						// For units 2 and 3, 1013.25 / 33.8639 * 1000 ≈ 29921.2.
						value = (float)((double)pressure / 33.8639 * 1000.0);
						break;
					}
				}
			}

			// A result outside 0 to 32767 cannot be held as a valid short reading, so it becomes
			// the missing marker instead of wrapping.
			if ((double)value < 0.0 || (double)value > 32767.0)
			{
				result = -32768;
			}
			else
			{
				// Adding 0.5 before truncating rounds to nearest for these non-negative values, so
				// 29921.2 becomes 29921.
				result = (short)((int)((double)value + 0.5));
			}
		}


		return(result);
	}

	internal static float TemperatureToUnits(short temperature, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		float result;
		// Both extreme short values mark a missing temperature.
		if (temperature == 32767 || temperature == -32768)
		{
			result = -32768f;
		}
		else if (standardUnits || temperatureUnits != 1)
		{
			// The stored value is in tenths. Unless temperatureUnits is 1, the result is that
			// value divided by 10, so 725 gives 72.5.
			result = (float)((double)temperature / 10.0);
		}
		else
		{
			// Applies (F − 32) × 5/9 directly to tenths by subtracting 320 and dividing by 90. For
			// example, 725 gives 405 × 5 / 90 = 22.5.
			result = (float)((double)(temperature - 320) * 5.0 / 90.0);
		}

		return(result);
	}

    internal static float TemperatureToUnits(float temperature)
    {
        float result;

        if (temperature == 32767.0 || temperature == -32768.0)
        {
            result = -32768f;
        }
        else if (temperatureUnits == 1)
        {
            // Takes a whole-degree float, so 72.5 gives 22.5 when temperatureUnits is 1. Otherwise
            // the value is returned unchanged.
            result = (float)(((double)temperature - 32.0) * 5.0 / 9.0);
        }
        else
        {
            result = temperature;
        }

        return(result);
    }

	internal static float ByteTemperatureToUnits(byte temperature, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		float result;
		// Byte temperatures use 255 as missing and store whole degrees offset by 90. A byte of 162
		// is 72 degrees, and 0 is -90.
		if (temperature == 255)
		{
			result = -32768f;
		}
		else
		{
			float degrees = temperature - 90;
			if (standardUnits)
			{
				result = degrees;
			}
			else if (temperatureUnits == 1)
			{
				// Converts with the same Fahrenheit-to-Celsius step as the float overload: 162
				// gives (72 − 32) × 5/9 ≈ 22.2.
				result = (float)(((double)degrees - 32.0) * 5.0 / 9.0);
			}
			else
			{
				result = degrees;
			}
		}



		return(result);
	}

	internal static float TemperatureDifferenceToUnits(float temperatureDelta)
	{
		float result;
		if (temperatureDelta == 32767.0 || temperatureDelta == -32768.0)
		{
			result = -32768f;
		}
		else if (temperatureUnits == 1)
		{
			// A difference has no offset, so only the 5/9 scale applies. A delta of 9 becomes 5.
			result = (float)((double)temperatureDelta * 5.0 / 9.0);
		}
		else
		{
			result = temperatureDelta;
		}

		return(result);
	}

	internal static short TemperatureFromUnits(float temperature, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		float scaled;
		short result;
		if (temperature == 32767.0 || temperature == -32768.0)
		{
			result = -32768;
		}
		else
		{
			if (standardUnits || temperatureUnits != 1)
			{
				// The result is stored as tenths. With standard units, or when temperatureUnits is
				// not 1, the input is multiplied by 10.
				scaled = (float)((double)temperature * 10.0);
			}
			else
			{
				// Inverts the Celsius conversion before scaling. 22.5 becomes 22.5 × 1.8 + 32 =
				// 72.5, which becomes 725.
				scaled = (float)(((double)temperature * 1.8 + 32.0) * 10.0);
			}

			// Rounds half away from zero, so negatives round symmetrically. For example, -3.25
			// becomes -32.5, then -33.0, and truncates to -33. The result is not range-checked
			// before the short cast.
			if ((double)scaled > 0.0)
			{
				result = (short)((int)((double)scaled + 0.5));
			}
			else
			{
				result = (short)((int)((double)scaled - 0.5));
			}
		}

		return (result);
	}

	internal static byte ByteTemperatureFromUnits(float temperature, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		float degrees;
		short code;
		byte result;
		if (temperature == 32767.0 || temperature == -32768.0)
		{
			result = 255;
		}
		else
		{
			if (standardUnits)
			{
				degrees = temperature;
			}
			else if (temperatureUnits == 1)
			{
				// The value is converted to Fahrenheit before the +90 offset of the byte encoding
				// is applied.
				degrees = (float)((double)temperature * 1.8 + 32.0);
			}
			else
			{
				degrees = temperature;
			}

			// Adding or subtracting 0.5 before the int cast rounds half away from zero. For
			// example, 72.4 becomes 72.9, then 162.9 after the offset, and truncates to 162.
			if ((double)degrees > 0.0)
			{
				degrees = (float)((double)degrees + 0.5);
			}
			else
			{
				degrees = (float)((double)degrees - 0.5);
			}

			code = (short)((int)((double)degrees + 90.0));
			// Anything outside the byte range becomes the 255 marker. For example, -95 gives -5
			// and 170 gives 260, and both become 255.
			if (code < 0 || code > 255)
			{
				result = 255;
			}
			else
			{
				result = (byte)code;
			}
		}

		return(result);
	}

	internal static float TenthsToFloat(short value)
	{
		float result;
		// Only -32768 is treated as missing here. Any other short, including 32767, is divided by
		// 10.
		if (value == -32768)
		{
			result = -32768f;
		}
		else
		{
			result = (float)((double)value / 10.0);
		}

		return(result);
	}

	internal static float ByteToFloat(byte value)
	{
		float result;
		// 255 marks a missing byte. Every other value is returned as a whole number.
		if (value == 255)
		{
			result = -32768f;
		}
		else
		{
			result = value;
		}

		return(result);
	}

	internal static short HumidityToTenths(float humidity)
	{
		short result;
		// Humidity outside 0–100 is rejected as missing. Valid values are rounded to tenths, so
		// 55.55 becomes 556.
		if ((double)humidity == -32768.0 || (double)humidity < 0.0 || (double)humidity > 100.0)
		{
			result = -32768;
		}
		else
		{
			result = (short)((int)((double)humidity * 10.0 + 0.5));
		}

		return(result);
	}

	internal static byte HumidityToByte(float humidity)
	{
		byte result;
		if ((double)humidity == -32768.0 || (double)humidity < 0.0 || (double)humidity > 100.0)
		{
			result = 255;
		}
		else
		{
			// Rounds to a whole percent. The range check above keeps the value at or below 100, so
			// the 255 mask never changes a valid result.
			result = (byte)((uint)((double)humidity + 0.5) & 255u);
		}


		return(result);
	}

	internal static float TemperatureToFahrenheit(float temperature)
	{
		float result;
		// Inverse of the Celsius branch of TemperatureToUnits. When temperatureUnits is 1, 22.5
		// gives 72.5. Otherwise the input is assumed to be Fahrenheit already and is returned
		// unchanged.
		if (temperatureUnits == 1)
		{
			result = (float)((double)temperature * 1.8 + 32.0);
		}
		else
		{
			result = temperature;
		}

		return(result);
	}

	internal static float CorrectSoilMoisture(float sMoist, float sTemp)
	{
		double moisture;
		double power;
		double tempFactor;
		float result;
		// A missing moisture value stays missing. A missing temperature, or exactly 75, returns
		// the moisture unchanged. At 75 the temperature factor below would be 1, but the cubic fit
		// would still change the value, so that case skips the formula entirely.
		if (sMoist == 32767.0 || sMoist == -32768.0)
		{
			result = -32768f;
		}
		else if (sTemp == 32767.0 || sTemp == -32768.0 || sTemp == 75.0)
		{
			result = sMoist;
		}
		else
		{
			// Clamps the temperature to 0–150 so that the factor (175 − T) / 100 stays between
			// 0.25 and 1.75.
			if (sTemp < 0f)
			{
				sTemp = 0f;
			}
			else if ((double)sTemp > 150.0)
			{
				sTemp = 150f;
			}

			// Evaluates a fourth-degree polynomial in sMoist, building powers one multiplication
			// at a time in power. The order of these steps matters, because each coefficient must
			// use the power reached at that point.
			power = (double)sMoist;
			moisture = 0.192039445899 * (double)sMoist - 0.447488004379;
			power *= (double)sMoist;
			moisture += -0.00042077944400000005 * power;
			power *= (double)sMoist;
			moisture += 1.1619580000000001E-06 * power;
			power *= (double)sMoist;
			moisture += -1.65E-09 * power;
			// Scales the polynomial by the temperature factor. At 150 the factor is 0.25, and at 0
			// it is 1.75.
			tempFactor = (175.0 - (double)sTemp) / 100.0;
			moisture *= tempFactor;
			// Feeds the scaled value through a quadratic and clamps the result to 0–200, so the
			// method never returns a value outside that range.
			sMoist = (float)((0.068 * moisture + 5.2225) * moisture + 2.3758);
			if (sMoist < 0f)
			{
				sMoist = 0f;
			}
			else if (sMoist > 200f)
			{
				sMoist = 200f;
			}

			result = sMoist;
		}



		return(result);
	}

	internal static float ByteTenthsToFloat(byte value)
	{
		float result;
		// Decodes a byte that holds tenths, with 255 as missing. For example, 37 gives 3.7.
		if (value == 255)
		{
			result = -32768f;
		}
		else
		{
			result = (float)((double)value / 10.0);
		}

		return(result);
	}

	internal static byte FloatToByteTenths(float value)
	{
		byte result;
		// Only 0 to 16 is accepted, which keeps the encoded tenths (at most 160) clear of the 255
		// marker. For example, 3.74 becomes 37.4 + 0.5, which truncates to 37.
		if ((double)value == -32768.0 || (double)value < 0.0 || (double)value > 16.0)
		{
			result = 255;
		}
		else
		{
			result = (byte)((uint)((double)value * 10.0 + 0.5) & 255u);
		}


		return(result);
	}

	internal static short ElevationToUnits(short elevation, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		short result;
		// Standard units pass the value through. Only elevationUnits 0 rescales it; any other unit
		// returns it unchanged.
		if (standardUnits)
		{
			result = elevation;
		}
		else
		{
			if (elevationUnits == 0)
			{
				// Divides by 0.3048 and rounds the magnitude half up, then restores the sign so
				// that negatives mirror positives. 100 gives 328, and -100 gives -328.
				if (elevation < 0)
				{
					elevation = (short)((int)(-floor((double)(-(double)elevation) / 0.3048 + 0.5)));
				}
				else
				{
					elevation = (short)((int)floor((double)elevation / 0.3048 + 0.5));
				}
			}

			result = elevation;
		}

		return(result);
	}

	internal static short ElevationFromUnits(short elevation, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		short result;
		if (standardUnits)
		{
			result = elevation;
		}
		else
		{
			if (elevationUnits == 0)
			{
				if (elevation < 0)
				{
					// The exact inverse scale, multiplying by 0.3048 with the same mirrored
					// rounding. 328 gives floor(99.97 + 0.5) = 100.
					elevation = (short)((int)(-floor((double)(-(double)elevation) * 0.3048 + 0.5)));
				}
				else
				{
					elevation = (short)((int)floor((double)elevation * 0.3048 + 0.5));
				}
			}

			result = elevation;
		}


		return(result);
	}

	internal static float WindSpeedToUnits(short speed, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		float result;
		// Only -32768 is treated as missing. The stored value is in tenths, so standard units give
		// 150 → 15.0.
		if (speed == -32768)
		{
			result = -32768f;
		}
		else if (standardUnits)
		{
			result = (float)((double)speed / 10.0);
		}
		else
		{
			switch (windUnits)
			{
				case 1:
				{
					// Each case rescales the tenths value directly. From 150: units 1 gives 150 /
					// 11.5 ≈ 13.0, units 2 gives 24.1, and units 3 gives 6.71. Other unit values
					// behave like standard units.
					result = (float)((double)speed / 11.5);
					break;
				}

				case 2:
				{
					result = (float)((double)speed * 0.1609344);
					break;
				}

				case 3:
				{
					result = (float)((double)speed * 0.044704);
					break;
				}

				default:
				{
					result = (float)((double)speed / 10.0);
					break;
				}
			}
		}

		return(result);
	}

	internal static float ByteWindSpeedToUnits(byte speed, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		float result;
		// The byte form holds whole units with 255 as missing, so its factors are ten times those
		// of the tenths overload. For example, 15 * 1.609344 ≈ 24.1.
		if (speed == 255)
		{
			result = -32768f;
		}
		else if (standardUnits)
		{
			result = speed;
		}
		else
		{
			switch (windUnits)
			{
				case 1:
				{
					result = (float)((double)speed / 1.15);
					break;
				}

				case 2:
				{
					result = (float)((double)speed * 1.609344);
					break;
				}

				case 3:
				{
					result = (float)((double)speed * 0.44704);
					break;
				}

				default:
				{
					result = speed;
					break;
				}
			}
		}

		return(result);
	}

	internal static float WindSpeedToUnits(float speed)
	{
		float result;
		// This overload takes an already decoded whole-unit float and applies the same factors as
		// the byte overload.
		if ((double)speed == -32768.0)
		{
			result = -32768f;
		}
		else
		{
			switch (windUnits)
			{
				case 1:
				{
					result = (float)((double)speed / 1.15);
					break;
				}

				case 2:
				{
					result = (float)((double)speed * 1.609344);
					break;
				}

				case 3:
				{
					result = (float)((double)speed * 0.44704);
					break;
				}

				default:
				{
					result = speed;
					break;
				}
			}
		}

		return(result);
	}

	internal static short WindSpeedFromUnits(float speed, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		float value;
		short result;
		// A negative speed encodes as missing, so the -32768 marker also lands here. There is no
		// upper bound check before the short cast.
		if ((double)speed < 0.0)
		{
			result = -32768;
		}
		else
		{
			if (standardUnits)
			{
				value = (float)((double)speed * 10.0);
			}
			else if (windUnits == 1)
			{
				// Encodes back to tenths. For units 2, 24.14 / 0.1609344 ≈ 150.0, which rounds to
				// 150.
				value = (float)((double)speed * 11.51);
			}
			else if (windUnits == 2)
			{
				value = (float)((double)speed / 0.1609344);
			}
			else if (windUnits == 3)
			{
				value = (float)((double)speed / 0.044704);
			}
			else
			{
				value = (float)((double)speed * 10.0);
			}

			result = (short)((int)((double)value + 0.5));
		}


		return(result);
	}

	internal static byte ByteWindSpeedFromUnits(float speed, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		float value;
		byte result;
		// Unlike the short encoder, a negative input becomes 0 rather than a missing marker.
		if ((double)speed < 0.0)
		{
			result = 0;
		}
		else
		{
			if (standardUnits)
			{
				value = speed;
			}
			else if (windUnits == 1)
			{
				value = (float)((double)speed * 1.151);
			}
			else if (windUnits == 2)
			{
				value = (float)((double)speed / 1.609344);
			}
			else if (windUnits == 3)
			{
				value = (float)((double)speed / 0.44704);
			}
			else
			{
				value = speed;
			}

			// Values above 255 are clamped to 255. That is the same byte that ByteWindSpeedToUnits
			// reads back as missing.
			if ((double)value > 255.0)
			{
				result = byte.MaxValue;
			}
			else
			{
				result = (byte)((uint)((double)value + 0.5) & 255u);
			}
		}

		return(result);
	}

	internal static float RainClicksToUnits(ushort rainClicks, sbyte type, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		// Starts as the missing marker, so a type outside 0–5 falls through the switch and returns
		// -32768.
		float amount = -32768f;
		float result;
		if (rainClicks == -32768)
		{
			result = -32768f;
		}
		else
		{
			switch (type)
			{
				// The type selects how much rain one click is worth, and the units choose whether
				// to scale it. Type 0 counts 0.1 per click, so 57 clicks give 5.7, or 144.78 after
				// multiplying by 25.4.
				case 0:
				{
					if (standardUnits || rainUnits != 1)
					{
						amount = (float)((double)rainClicks * 0.1);
					}
					else
					{
						amount = (float)((double)rainClicks * 0.1 * 25.4);
					}

					break;
				}

				case 1:
				case 4:
				{
					// Types 1 and 4 count 0.01 per click: 57 clicks give 0.57, or 14.478 when
					// rainUnits is 1.
					if (standardUnits || rainUnits != 1)
					{
						amount = (float)((double)rainClicks * 0.01);
					}
					else
					{
						amount = (float)((double)rainClicks * 0.01 * 25.4);
					}

					break;
				}

				case 2:
				case 5:
				{
					// Types 2 and 5 are the reverse case. The 0.2 per click is already the
					// rainUnits 1 value, and the other branch divides by 25.4. For example, 10
					// clicks give 2.0 or ≈0.0787.
					if (standardUnits || rainUnits != 1)
					{
						amount = (float)((double)rainClicks * 0.2 / 25.4);
					}
					else
					{
						amount = (float)((double)rainClicks * 0.2);
					}

					break;
				}

				case 3:
				{
					if (standardUnits || rainUnits != 1)
					{
						// Type 3 counts one unit per click in the rainUnits 1 scale, and the other
						// branch divides by 25.4.
						amount = (float)((double)rainClicks / 25.4);
					}
					else
					{
						amount = (float)rainClicks;
					}

					break;
				}
			}

			result = amount;
		}

		return(result);
	}

	internal static float RainToUnits(ushort rainCode, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		float result;
		// 32768 (0x8000) marks a missing code.
		if (rainCode == 32768)
		{
			result = -32768f;
		}
		else
		{
			// Splits the code: the low 12 bits are the click count and the top 4 bits are the
			// type. For example, 4153 (0x1039) gives 57 clicks of type 1, which is 0.57.
			short clicks = (short)((int)((ushort)(rainCode & 4095)));
			short type = (short)((int)((ushort)((rainCode & 61440) >> 12)));
			result = RainClicksToUnits((ushort)clicks, (sbyte)type, standardUnits);
		}

		return(result);
	}

	internal static float RainToUnits(float rain)
	{
		float result;
		if ((double)rain == -32768.0)
		{
			result = -32768f;
		}
		else if (rainUnits == 1)
		{
			result = (float)((double)rain * 25.4);
		}
		else
		{
			result = rain;
		}

		return(result);
	}

	internal static sbyte RainCodeType(ushort rainCode)
	{
		sbyte result;
		// A missing code reports type 0 rather than 8, the value its top bits would give.
		if (rainCode == 32768)
		{
			result = 0;
		}
		else
		{
			result = (sbyte)((int)((ushort)((rainCode & 61440) >> 12)));
		}

		return(result);
	}

	internal static float RainRateToUnits(float rain)
	{
		float result;
		if ((double)rain == -32768.0)
		{
			result = -32768f;
		}
		else if (rainUnits == 1)
		{
			// Rates have the same scale rule as totals: rainUnits 1 multiplies by 25.4 and other
			// settings pass through. For example, 0.5 becomes 12.7.
			result = (float)((double)rain * 25.4);
		}
		else
		{
			result = rain;
		}

		return(result);
	}

	internal static ushort RainToClicks(float rain, sbyte type)
	{
		float value;
		// Starts at 0, so an unknown type produces 0 clicks. This is the inverse of
		// RainClicksToUnits.
		int clicks = 0;
		switch (type)
		{
			case 0:
			{
				if (rainUnits == 1)
				{
					// The value is brought back to the non-rainUnits-1 scale before it is divided
					// by the click size. For example, 14.478 / 25.4 = 0.57, then 0.57 / 0.01 + 0.5
					// truncates to 57.
					value = (float)((double)rain / 25.4);
				}
				else
				{
					value = rain;
				}

				clicks = (int)((double)value / 0.1 + 0.5);
				break;
			}

			case 1:
			case 4:
			{
				if (rainUnits == 1)
				{
					value = (float)((double)rain / 25.4);
				}
				else
				{
					value = rain;
				}

				clicks = (int)((double)value / 0.01 + 0.5);
				break;
			}

			case 2:
			case 5:
			{
				if (rainUnits == 1)
				{
					value = rain;
				}
				else
				{
					// Types 2 and 3 count clicks in the rainUnits 1 scale, so the other setting
					// multiplies by 25.4 first. For example, 0.0787 × 25.4 ≈ 2.0, and 2.0 / 0.2
					// gives 10 clicks.
					value = (float)((double)rain * 25.4);
				}

				clicks = (int)((double)value / 0.2 + 0.5);
				break;
			}

			case 3:
			{
				if (rainUnits == 1)
				{
					value = rain;
				}
				else
				{
					value = (float)((double)rain * 25.4);
				}

				clicks = (int)((double)value + 0.5);
				break;
			}
		}

		return((ushort)clicks);
	}

	internal static ushort RainToCode(float rain)
	{
		uint type;
		uint code;
		ushort result;
		if ((double)rain == -32768.0)
		{
			result = 32768;
		}
		else
		{
			// The unit setting decides the click type that is encoded: rainUnits 0 uses type 1,
			// and any other value uses type 2.
			if (rainUnits == 0)
			{
				type = 1u;
			}
			else
			{
				type = 2u;
			}

			uint clicks = (uint)RainToClicks(rain, (sbyte)type);
			// Packs the type into the top 4 bits above the click count. For example, 57 clicks of
			// type 1 give 57 + 4096 = 4153, which RainToUnits decodes back to 0.57.
			code = clicks + (type << 12);
			result = (ushort)code;
		}


		return(result);
	}

	internal static ushort RainToCode(short rain, sbyte type)
	{
		ushort result;
		// Validates that the count fits in 12 bits and the type is 0–6 before it ORs them
		// together. Anything else becomes the 32768 marker.
		if (rain == -32768 || rain < 0 || rain > 4095 || type < 0 || type > 6)
		{
			result = 32768;
		}
		else
		{
			ushort code = (ushort)((uint)rain | (uint)((ushort)type << 12));
			result = code;
		}

		return(result);
	}

	internal static float RainRateToUnits(short rate, sbyte type, [MarshalAs(UnmanagedType.U1)] bool standardUnits)
	{
		float result;
		if (rate == -32768)
		{
			result = -32768f;
		}
		else
		{
			float amount;
			switch (type)
			{
				// Each rate type has a fixed scale for the two unit settings. Type 0 multiplies by
				// 0.1, or by 2.54 when rainUnits is 1 and standard units are not requested. For
				// example, 100 gives 10 or 254.
				case 0:
				{
					if (!standardUnits && rainUnits == 1)
					{
						amount = (float)((double)rate * 2.54);
					}
					else
					{
						amount = (float)((double)rate * 0.1);
					}

					break;
				}

				default:
				{
					// Any type not listed, including 1 and 4, uses 0.01 or 0.254, so 100 gives 1.0
					// or 25.4.
					if (!standardUnits && rainUnits == 1)
					{
						amount = (float)((double)rate * 0.254);
					}
					else
					{
						amount = (float)((double)rate * 0.01);
					}

					break;
				}

				case 2:
				case 5:
				{
					if (!standardUnits && rainUnits == 1)
					{
						amount = (float)((double)rate * 0.2);
					}
					else
					{
						// 0.0078740157… is 0.2 / 25.4, the per-click value of types 2 and 5 on the
						// other scale. For example, 100 gives 20 or ≈0.787.
						amount = (float)((double)rate * 0.0078740157480314977);
					}

					break;
				}

				case 3:
				{
					if (!standardUnits && rainUnits == 1)
					{
						amount = (float)rate;
					}
					else
					{
						amount = (float)((double)rate / 25.4);
					}

					break;
				}

				case 6:
				{
					if (!standardUnits && rainUnits == 1)
					{
						amount = (float)((double)rate * 0.1);
					}
					else
					{
						// 0.003937… is 0.1 / 25.4. Type 6 therefore uses 0.1 per unit on the
						// rainUnits 1 scale and the same amount divided by 25.4 otherwise.
						amount = (float)((double)rate * 0.003937007874015749);
					}

					break;
				}
			}

			result = amount;
		}

		return(result);
	}

	internal static short RainRateFromUnits(float rate, sbyte type)
	{
		short result;
		// Negative rates and the missing marker both encode as -32768.
		if ((double)rate == -32768.0 || (double)rate < 0.0)
		{
			result = -32768;
		}
		else
		{
			switch (type)
			{
				case 0:
				{
					if (rainUnits == 1)
					{
						// Divides by the same factor that RainRateToUnits multiplies by. This
						// branch depends on rainUnits alone, with no standard-units override. For
						// example, 25.4 with rainUnits 1 and type 1 gives 25.4 / 0.254 = 100.
						rate = (float)((double)rate / 2.54);
					}
					else
					{
						rate = (float)((double)rate / 0.1);
					}

					break;
				}

				default:
				{
					if (rainUnits == 1)
					{
						rate = (float)((double)rate / 0.254);
					}
					else
					{
						rate = (float)((double)rate / 0.01);
					}

					break;
				}

				case 2:
				case 5:
				{
					if (rainUnits == 1)
					{
						rate = (float)((double)rate / 0.2);
					}
					else
					{
						rate = (float)((double)rate / 0.0078740157480314977);
					}

					break;
				}

				case 3:
				{
					// Type 3 is already counted on the rainUnits 1 scale, so only the other
					// setting multiplies by 25.4.
					if (rainUnits != 1)
					{
						rate = (float)((double)rate * 25.4);
					}

					break;
				}

				case 6:
				{
					if (rainUnits == 1)
					{
						rate = (float)((double)rate / 0.1);
					}
					else
					{
						rate = (float)((double)rate / 0.003937007874015749);
					}

					break;
				}
			}

			// Rates too large for a short become the missing marker. Others are rounded half up,
			// since negatives were rejected above.
			if ((double)rate > 32767.0)
			{
				result = -32768;
			}
			else
			{
				result = (short)((int)((double)rate + 0.5));
			}
		}

		return(result);
	}

	internal static float DewPoint(float tempValue, float humValue)
	{
		double dewPoint;
		double vapor;
		float result;
		// Takes Fahrenheit and percent humidity. Humidity below 1 is rejected, which keeps the
		// logarithm below away from zero.
		if ((double)humValue < 1.0 || (double)humValue > 100.0 || (double)tempValue < -100.0 ||
		    (double)tempValue > 200.0)
		{
			result = -32768f;
		}
		else
		{
			// Converts to Celsius, then computes the vapour pressure as RH × 6.112 × exp(17.62·T /
			// (T + 243.12)).
			tempValue = (float)(0.5555555555555556 * ((double)tempValue - 32.0));
			vapor = (double)humValue * 0.01 * 6.112 * exp(17.62 * (double)tempValue / ((double)tempValue + 243.12));
			// Inverts that vapour-pressure formula. 440.1 ≈ 243.12 × ln 6.112, and 19.43 ≈ 17.62 +
			// ln 6.112. For example, at 68°F and 50%, ln e ≈ 2.456, giving (597.2 − 440.1) / 16.97
			// ≈ 9.26°C, which is about 48.7°F.
			dewPoint = 243.12 * log(vapor) - 440.1;
			dewPoint /= 19.43 - log(vapor);
			// Caps the dew point at the air temperature so that rounding at 100% humidity cannot
			// push it higher. The result is then converted back to Fahrenheit.
			if (dewPoint > (double)tempValue)
			{
				dewPoint = (double)tempValue;
			}

			dewPoint = 1.8 * dewPoint + 32.0;
			result = (float)dewPoint;
		}


		return(result);
	}

	internal static float ThwIndex(float tempValue, float humValue, float speedValue)
	{
		float result;
		// Any missing input makes the index missing, and so does a missing heat index.
		if ((double)tempValue == -32768.0 || (double)humValue == -32768.0 || (double)speedValue == -32768.0)
		{
			result = -32768f;
		}
		else
		{
			float heatIndex = HeatIndex(tempValue, humValue);
			if ((double)heatIndex == -32768.0)
			{
				result = -32768f;
			}
			else if ((double)tempValue <= 93.2)
			{
				float windChill = WindChill(tempValue, speedValue);
				if ((double)windChill == -32768.0)
				{
					result = heatIndex;
				}
				else
				{
					result = (float)((double)heatIndex + (double)windChill - (double)tempValue);
				}
			}
			else if ((double)tempValue >= 144.0)
			{
				result = heatIndex;
			}
			else
			{
				// Between those temperatures, wind speed is capped at 180. Speeds at or below 6
				// add nothing, and above 70 a separate wind-term helper is used.
				if ((double)speedValue > 180.0)
				{
					speedValue = 180f;
				}

				if ((double)speedValue <= 6.0)
				{
					result = heatIndex;
				}
				else
				{
					if ((double)speedValue > 70.0)
					{
						heatIndex = (float)((double)heatIndex + (double)ThwWindTermAbove70Mph(tempValue, speedValue));
					}
					else
					{
						heatIndex = (float)((double)heatIndex + (double)ThwWindTerm(tempValue, speedValue));
					}

					// Sums of 1000 or more are treated as invalid and return the missing marker.
					if ((double)heatIndex >= 1000.0)
					{
						result = -32768f;
					}
					else
					{
						result = heatIndex;
					}
				}
			}
		}

		return (result);
	}

	internal static float ThswIndex(float tempValue, float humValue, float speedValue, float extraRad)
	{
		float result;
		// Builds on ThwIndex, so every THW failure also propagates here as -32768.
		if ((double)extraRad == -32768.0)
		{
			result = -32768f;
		}
		else
		{
			float index = ThwIndex(tempValue, humValue, speedValue);
			if ((double)index == -32768.0)
			{
				result = -32768f;
			}
			else
			{
				// Caps the wind speed at 45 for the solar term. Below 6.7 a flat 0.101 factor is
				// used, close to the 1.1 / (8 + 0.45 × 6.7) ≈ 0.0999 that the formula gives at
				// that speed, so the two branches nearly meet.
				if ((double)speedValue > 45.0)
				{
					speedValue = 45f;
				}

				float solarTerm;
				if ((double)speedValue < 6.7)
				{
					solarTerm = (float)(0.101 * (double)extraRad);
				}
				else
				{
					// For example, 500 of extraRad at a speed of 10 adds 1.1 / 12.5 × 500 = 44.
					solarTerm = (float)(1.1 / (8.0 + 0.45 * (double)speedValue) * (double)extraRad);
				}

				index = (float)((double)index + (double)solarTerm);
				// Rounds the total to one decimal place (half up) before the 1000 limit check.
				index = (float)(Math.Floor((double)index * 10.0 + 0.5));
				index = (float)((double)index / 10.0);
				if ((double)index >= 1000.0)
				{
					result = -32768f;
				}
				else
				{
					result = index;
				}
			}
		}

		return(result);
	}

	internal static float eot(float tempValue, float humValue)
	{
		return tempValue;
	}

	internal static float AirDensity(float tempValue, float barValue, float humValue)
	{
		double tempCelsius;
		float result;
		// Takes Fahrenheit, a barometer reading that is multiplied by 25.4, and percent humidity.
		// Any missing input returns the marker.
		if ((double)humValue == -32768.0 || (double)tempValue == -32768.0 || (double)barValue == -32768.0)
		{
			result = -32768f;
		}
		else
		{
			tempCelsius = ((double)tempValue - 32.0) * 5.0 / 9.0;
			double pressureMm = (double)barValue * 25.4;
			double relativeHumidity = (double)humValue / 100.0;
			// Computes the saturation vapour pressure with the same constants as DewPoint, then
			// multiplies it by 0.75006 to put it on the same scale as the pressure term.
			double vaporPressure = 6.112 * exp(17.62 * tempCelsius / (tempCelsius + 243.12)) * 0.7500612746907473;
			// Scales 1.2929 by the temperature ratio and the dry-air share of the pressure, over
			// 760, then multiplies by 0.06243. For example, 59°F, 29.92 and 0% give 1.2255 ×
			// 0.06243 ≈ 0.0765.
			float density = (float)(0.06243 * (1.2929 * (273.13 / (tempCelsius + 273.13)) * (pressureMm - vaporPressure * relativeHumidity) / 760.0));
			if (airDensityUnits == 0)
			{
				result = density;
			}
			else
			{
				// 16.01846 is the reciprocal of 0.06243 (their product ≈ 1.0000), so non-zero unit
				// settings undo that last multiplication.
				result = (float)((double)density * 16.01846);
			}
		}

		return (result);
	}

	internal unsafe static sbyte* RecordDateToString(DataRecordObject* record, sbyte* dateStr)
	{
		// The record's date starts at byte offset 4 and is formatted into the caller's buffer,
		// which is returned so the call can be used inline.
		DateToString((DateTime*)((IntPtr)record + 4), dateStr);
		return dateStr;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetRecordDate(DataRecordObject* record, DateTime* dateValue)
	{
		// Passes the three 16-bit values at offsets 16, 18 and 20 of the given date to SetDate for
		// the record's date at offset 4. It returns true without checking anything.
		SetDate((DateTime*)((IntPtr)record + 4), *(short*)((IntPtr)dateValue + 16), *(short*)((IntPtr)dateValue + 18),
			*(short*)((IntPtr)dateValue + 20));
		return true;
	}

	/// <summary>
	/// Resets a record so that every reading is a missing marker: -32768 in short fields and -1
	/// (255 read as a byte) in byte fields. Offset 28 is set to 1, and the shorts at 48 and 58 and
	/// the bytes at 29–31 are set to 0. Because the short at 32 is cleared, IsArchiveRecord reports
	/// false until SetArchiveTime is called.
	/// </summary>
	internal unsafe static void InitWeatherDataObject(WeatherDataObject* data)
	{
		*(sbyte*)((IntPtr)data + 28) = 1;
		*(sbyte*)((IntPtr)data + 29) = 0;
		*(sbyte*)((IntPtr)data + 30) = 0;
		*(sbyte*)((IntPtr)data + 31) = 0;
		*(short*)((IntPtr)data + 32) = -32768;
		*(short*)((IntPtr)data + 34) = -32768;
		*(short*)((IntPtr)data + 36) = -32768;
		*(short*)((IntPtr)data + 38) = -32768;
		*(short*)((IntPtr)data + 40) = -32768;
		*(short*)((IntPtr)data + 42) = -32768;
		*(short*)((IntPtr)data + 44) = -32768;
		*(short*)((IntPtr)data + 46) = -32768;
		*(short*)((IntPtr)data + 48) = 0;
		*(short*)((IntPtr)data + 50) = -32768;
		*(short*)((IntPtr)data + 52) = -32768;
		*(short*)((IntPtr)data + 54) = -32768;
		*(sbyte*)((IntPtr)data + 56) = -1;
		*(sbyte*)((IntPtr)data + 57) = -1;
		*(short*)((IntPtr)data + 58) = 0;
		*(short*)((IntPtr)data + 60) = -32768;
		*(short*)((IntPtr)data + 62) = -32768;
		*(sbyte*)((IntPtr)data + 64) = -1;
		*(sbyte*)((IntPtr)data + 65) = -1;
		*(sbyte*)((IntPtr)data + 84) = -1;
		*(sbyte*)((IntPtr)data + 85) = -1;
		*(short*)((IntPtr)data + 70) = -32768;
		// One loop covers arrays of different lengths. Bytes 102–115 get seven entries each, the
		// shorts from 72 and the bytes from 86 and 92 get six, and the bytes from 98 and 66 get
		// four.
		for (int index = 0; index < 7; index++)
		{
			*(sbyte*)((IntPtr)data + 102 + index) = -1;
			*(sbyte*)((IntPtr)data + 109 + index) = -1;
			if (index < 6)
			{
				*(short*)((IntPtr)data + 72 + index * 2) = -32768;
				*(sbyte*)((IntPtr)data + 86 + index) = -1;
				*(sbyte*)((IntPtr)data + 92 + index) = -1;
				if (index < 4)
				{
					*(sbyte*)((IntPtr)data + 98 + index) = -1;
					*(sbyte*)((IntPtr)data + 66 + index) = -1;
				}
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsArchiveRecord(WeatherDataObject* data)
	{
		bool result;
		// Both conditions are needed: byte 28 must be 1 and an archive time must have been set at
		// offset 32.
		if (*(byte*)((IntPtr)data + 28) == 1 && *(short*)((IntPtr)data + 32) != -32768)
		{
			result = true;
		}
		else
		{
			result = false;
		}

		return(result);
	}

	internal unsafe static short GetArchiveTime(WeatherDataObject* data)
	{
		return *(short*)((IntPtr)data + 32);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetArchiveTime(WeatherDataObject* data, short timeValue)
	{
		bool result;
		// Only 1 to 1440 is accepted. The value is written both to offset 32 and to the short at
		// offset 4, so the two stay in step.
		if (timeValue > 0 && timeValue <= 1440)
		{
			*(short*)((IntPtr)data + 32) = timeValue;
			*(short*)((IntPtr)data + 4) = timeValue;
			result = true;
		}
		else
		{
			result = false;
		}

		return(result);
	}

	internal unsafe static int GetArchiveInterval(WeatherDataObject* data)
	{
		return *(byte*)((IntPtr)data + 29);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetArchiveInterval(WeatherDataObject* data, short arcPer)
	{
		bool result;
		// The interval is written as a signed byte but read back as unsigned, so values 128–255
		// round-trip. For example, 200 is stored as -56 and read as 200.
		if (arcPer < 1 || arcPer > 255)
		{
			result = false;
		}
		else
		{
			*(sbyte*)((IntPtr)data + 29) = (sbyte)arcPer;
			result = true;
		}


		return(result);
	}

	internal unsafe static void epv(WeatherDataObject* data)
	{
		*(sbyte*)((IntPtr)data + 30) = (sbyte)(*(byte*)((IntPtr)data + 30) | 32);
	}

	internal unsafe static void epw(WeatherDataObject* data)
	{
		*(sbyte*)((IntPtr)data + 30) = (sbyte)(*(byte*)((IntPtr)data + 30) & 223);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool epx(WeatherDataObject* data)
	{
		bool result;
		if ((*(byte*)((IntPtr)data + 30) & 32) != 0)
		{
			result = true;
		}
		else
		{
			result = false;
		}

		return(result);
	}

	internal unsafe static short GetForecastIcon(WeatherDataObject* data)
	{
		// The forecast icon occupies the low four bits of byte 30.
		return (short)((ushort)(*(byte*)((IntPtr)data + 30) & 15));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetForecastIcon(WeatherDataObject* data, short wIcon)
	{
		bool result;
		// Only 0 to 15 fit in four bits. Masking byte 30 with 240 keeps the upper flags while the
		// icon is replaced.
		if (wIcon >= 0 && wIcon < 16)
		{
			*(sbyte*)((IntPtr)data + 30) = (sbyte)((*(byte*)((IntPtr)data + 30) & 240) | (wIcon & 15));
			result = true;
		}
		else
		{
			result = false;
		}


		return(result);
	}

	internal unsafe static short GetEditStatus(WeatherDataObject* data)
	{
		// The edit status is bit 4 of byte 30, returned as 0 or 1.
		return (short)((ushort)((*(byte*)((IntPtr)data + 30) & 16) >> 4));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetEditStatus(WeatherDataObject* data, short editStatus)
	{
		// Any non-zero value sets bit 4, and zero clears it with 239 (~16). The other bits are
		// preserved and the method always returns true.
		if (editStatus != 0)
		{
			*(sbyte*)((IntPtr)data + 30) = (sbyte)(*(byte*)((IntPtr)data + 30) | 16);
		}
		else
		{
			*(sbyte*)((IntPtr)data + 30) = (sbyte)(*(byte*)((IntPtr)data + 30) & 239);
		}
		
		return true;
	}

	internal unsafe static short GetTransmitterId(WeatherDataObject* data)
	{
		// The transmitter id is the low three bits of byte 31, giving a range of 0–7.
		return (short)((ushort)(*(byte*)((IntPtr)data + 31) & 7));
	}


}
