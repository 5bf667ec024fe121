// Stand-in for PGNucleo's Properties.Resources (host framework): blank placeholder images drawn in code, and its texts.
using System.Drawing;

namespace PGNucleo.Properties
{
    public static class Resources
    {
        public static Bitmap Admiracion
        {
            get { return Imagen(Color.Gold); }
        }

        public static Bitmap Iteracion
        {
            get { return Imagen(Color.SteelBlue); }
        }

        public static string GestorClase_Obligatorio
        {
            get { return "El campo '{0}' es obligatorio"; }
        }

        private static Bitmap Imagen(Color color)
        {
            Bitmap bmp = new Bitmap(32, 32);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush b = new SolidBrush(color))
            {
                g.FillEllipse(b, 2, 2, 28, 28);
            }
            return bmp;
        }
    }
}
