using System;
using System.Linq;
using System.Drawing;
using System.Resources;

namespace PerfectWorldDF
{
    /// <summary>
    /// Converts map values into display colours and rescales values for colour lookups.
    /// </summary>
    static class ColorHelper
    {
        /// <summary>
        /// Given an input color and a scale number, returns a color based on the input with all
        /// R, G, and B values multiplied by the scale.
        /// </summary>
        /// <param name="scale"></param>
        /// <param name="oldColor"></param>
        /// <returns></returns>
        public static Color GetScaledColor(double scale, Color oldColor)
        {
            // Each channel is capped at 255 before the byte cast so a bright channel saturates
            // instead of wrapping. For example, R 200 at scale 1.5 gives 300, which is stored as
            // 255.
            double newRD = oldColor.R * scale;
            if (newRD > 255)
                newRD = 255;
            double newGD = oldColor.G * scale;
            if (newGD > 255)
                newGD = 255;
            double newBD = oldColor.B * scale;
            if (newBD > 255)
                newBD = 255;

            // The result is always opaque because the input's alpha is not carried over.
            Color newColor = Color.FromArgb((byte)newRD, (byte)newGD, (byte)newBD);

            return newColor;
        }

        /// <summary>
        /// Given a double value using a scale of 0 to 1, returns a grayscale color.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Color GetGreyColorFromValue(double value)
        {
            // The value is clamped to 0..1 so the channel stays within 0..255. The cast truncates,
            // so 0.5 gives 127.
            if (value > 1)
                value = 1;
            if (value < 0)
                value = 0;
            int RGB = (int)(value * 255);

            Color retColor = Color.FromArgb(RGB, RGB, RGB);

            return retColor;
        }

        /// <summary>
        /// normalizedValue selects the hue and value sets the brightness. Saturation is fixed at
        /// 0.8.
        /// </summary>
        public static Color GetHueColorFromValue(double normalizedValue, double value)
        {
            double sat = .8;



            return FromHSV(normalizedValue, sat, value);
        }
        
        /// <summary>
        /// normalizedValue is the value used to get the changes between the two colors.  It therefore
        /// should have a scale of 0 to 1.  value is used to determine how far towards max and away from
        /// min the color should be.
        /// </summary>
        /// <param name="normalizedValue"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static Color GetColorFromValue(double normalizedValue, Color min, Color max)
        {
            // Clamping keeps the result on the segment between min and max. The channel
            // differences are signed, so a channel can fall as well as rise. For example, R from
            // 77 to 33 at 0.5 gives 77 + (int)(-22) = 55.
            if (normalizedValue > 1)
                normalizedValue = 1;
            if (normalizedValue < 0)
                normalizedValue = 0;

            int redMinMax = max.R - min.R;
            int greenMinMax = max.G - min.G;
            int blueMinMax = max.B - min.B;

            int r = min.R + (int)(redMinMax * normalizedValue);
            int g = min.G + (int)(greenMinMax * normalizedValue);
            int b = min.B + (int)(blueMinMax * normalizedValue);

            Color newColor = Color.FromArgb(r, g, b);

            return newColor;
        }

        /// <summary>
        /// Throws when value lies outside [min, max]. When min equals max, value is returned
        /// unchanged rather than rescaled. For example, 0.4 in 0.2..0.6 gives 0.5.
        /// </summary>
        public static double GetNormalizedValue(double value, double min, double max)
        {
            if (value > max)
                throw new Exception("ColorHelper.GetNormalizedValue value greater than max");
            if (value < min)
                throw new Exception("ColorHelper.GetNormalizedValue value less than min");

            double range = max - min;
            if (range == 0)
                return value;

            double incr = 1.0 / range;
            double normVal = value - min;
            double retVal = incr * normVal;
            return retVal;
        }

        public static Color FromHSV(double hue, double saturation, double value)
        {
            int Hi;
            int r, g, b;

            // Zero saturation is a pure grey, so the sector calculation is skipped.
            if (saturation == 0)
            {
                int pixelVal = (int)(value * 255);
                r = pixelVal;
                g = pixelVal;
                b = pixelVal;
                return Color.FromArgb(r, g, b);
            }

            // Dividing by 1/6 spreads hue over six sectors: Hi is the sector index and f is the
            // position within it. For example, hue 0.25 becomes 1.5, so Hi is 1 and f is 0.5. A hue
            // of 1 is a full turn, so it is taken as 0.
            hue = (hue % 1) / (1.0 / 6);

            Hi = (int)Math.Floor(hue);
            double f = hue - Hi;

            double p = value * (1 - saturation);
            double q = value * (1 - (saturation * f));
            double t = value * (1 - (saturation * (1 - f)));

            switch (Hi)
            {
                case 0:
                    r = (int)(value * 255);
                    g = (int)(t * 255);
                    b = (int)(p * 255);
                    break;

                case 1:
                    r = (int)(q * 255);
                    g = (int)(value * 255);
                    b = (int)(p * 255);
                    break;

                case 2:
                    r = (int)(p * 255);
                    g = (int)(value * 255);
                    b = (int)(t * 255);
                    break;

                case 3:
                    r = (int)(p * 255);
                    g = (int)(q * 255);
                    b = (int)(value * 255);
                    break;

                case 4:
                    r = (int)(t * 255);
                    g = (int)(p * 255);
                    b = (int)(value * 255);
                    break;

                default:
                    r = (int)(value * 255);
                    g = (int)(p * 255);
                    b = (int)(q * 255);
                    break;
            }

            return Color.FromArgb(r, g, b);
        }
    }
}
