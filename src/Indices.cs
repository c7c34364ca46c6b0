// The heat index, wind chill and the wind's term of the THW index, in °F and mph; -32768 is "no value".
using System;

internal partial class Module1
{
	// Heat index: the US National Weather Service's formula (Steadman's simple form below 80 °F,
	// the Rothfusz regression with its low- and high-humidity adjustments above). Below 57 °F it is the
	// air temperature, and from 57 °F to 68 °F it moves linearly from the air temperature to the formula.
	internal static float HeatIndex(float tempValue, float humValue)
	{
		double t = tempValue, rh = humValue;
		if (tempValue == -32768f || humValue == -32768f || rh < 0.0 || rh > 100.0)
		{
			return -32768f;
		}
		if (t < 57.0)
		{
			return tempValue;
		}
		// Steadman's simple form; its average with the air temperature decides whether the
		// regression replaces it.
		double heatIndex = 0.5 * (t + 61.0 + (t - 68.0) * 1.2 + rh * 0.094);
		if ((heatIndex + t) / 2.0 >= 80.0)
		{
			heatIndex = -42.379 + 2.04901523 * t + 10.14333127 * rh - 0.22475541 * t * rh - 0.00683783 * t * t
				- 0.05481717 * rh * rh + 0.00122874 * t * t * rh + 0.00085282 * t * rh * rh - 0.00000199 * t * t * rh * rh;
			if (rh < 13.0 && t >= 80.0 && t <= 112.0)
			{
				heatIndex -= (13.0 - rh) / 4.0 * Math.Sqrt((17.0 - Math.Abs(t - 95.0)) / 17.0);
			}
			else if (rh > 85.0 && t >= 80.0 && t <= 87.0)
			{
				heatIndex += (rh - 85.0) / 10.0 * ((87.0 - t) / 5.0);
			}
		}
		if (t < 68.0)
		{
			// Blend over 57-68 °F: at 62.5 °F the result lies halfway between the air temperature
			// and the formula.
			heatIndex = t + (heatIndex - t) * (t - 57.0) / 11.0;
		}
		return (float)heatIndex;
	}

	// Wind chill: the US National Weather Service's 2001 formula, which applies at or below 50 °F
	// with wind of 3 mph or more.
	internal static float WindChill(float tempValue, float speedValue)
	{
		if (tempValue == -32768f || speedValue == -32768f || tempValue > 50f || speedValue < 3f)
		{
			return -32768f;
		}
		double v = Math.Pow(speedValue, 0.16);
		// Example: 0 °F with 15 mph gives 15^0.16 ≈ 1.542 and a wind chill of about -19.4 °F.
		return (float)(35.74 + 0.6215 * tempValue - 35.75 * v + 0.4275 * tempValue * v);
	}

	// The wind's term above 93.2 °F: Steadman's apparent temperature (1994) lowers the temperature by
	// 0.70 °C for each m/s of wind, that is 0.5633 °F for each mph, counted here from 6 mph.
	internal static float ThwWindTerm(float tempValue, float speedValue)
	{
		// Example: 10 mph gives -0.5633 × 4 ≈ -2.25 °F; below 6 mph the term turns positive.
		return (float)(-0.70 * 1.8 * 0.44704 * (speedValue - 6.0));
	}

	// Above 70 mph the term stays at its 70 mph value.
	internal static float ThwWindTermAbove70Mph(float tempValue, float speedValue)
	{
		return ThwWindTerm(tempValue, 70f);
	}
}
