// Stand-in for PGNucleo's RGBHSL (host framework): colour arithmetic in HSL.
using System;
using System.Drawing;

namespace PGNucleo
{
    public static class RGBHSL
    {
        // The same hue and saturation with the given lightness (0 black .. 1 white).
        public static Color SetBrightness(Color color, double brillo)
        {
            double h = color.GetHue() / 360.0;
            double s = color.GetSaturation();
            double l = Math.Max(0, Math.Min(1, brillo));
            if (s == 0)
            {
                int gris = (int)Math.Round(l * 255);
                return Color.FromArgb(color.A, gris, gris, gris);
            }
            double q = l < 0.5 ? l * (1 + s) : l + s - l * s;
            double p = 2 * l - q;
            return Color.FromArgb(color.A, Canal(p, q, h + 1.0 / 3), Canal(p, q, h), Canal(p, q, h - 1.0 / 3));
        }

        private static int Canal(double p, double q, double t)
        {
            t = t < 0 ? t + 1 : t > 1 ? t - 1 : t;
            double v = t < 1.0 / 6 ? p + (q - p) * 6 * t : t < 0.5 ? q : t < 2.0 / 3 ? p + (q - p) * (2.0 / 3 - t) * 6 : p;
            return (int)Math.Round(v * 255);
        }
    }
}
