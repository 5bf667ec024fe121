// Stand-in for PGNucleo's PGUtilidades (host framework): image helpers, menu items, text splitting, the local IP and window flashing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo
{
    public static class PGUtilidades
    {
        public enum TipoLugarComposicion
        {
            Abajo_Derecha
        }

        private static string _ipLocal;

        public static string IPLocal
        {
            get => _ipLocal ?? (_ipLocal = LeerIPLocal());
            set => _ipLocal = value;
        }

        private static string LeerIPLocal()
        {
            try
            {
                return Dns.GetHostAddresses(Dns.GetHostName())
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a))?.ToString() ?? "127.0.0.1";
            }
            catch (SocketException)
            {
                return "127.0.0.1";
            }
        }

        // The image fitted (keeping its proportions) and centred in a bitmap of the given size.
        public static Bitmap GenerarBitmapDeImagen(this Image imagen, Size tamaño)
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, tamaño.Width), Math.Max(1, tamaño.Height));
            if (imagen == null)
                return bitmap;
            double escala = Math.Min((double)bitmap.Width / imagen.Width, (double)bitmap.Height / imagen.Height);
            int ancho = (int)(imagen.Width * escala);
            int alto = (int)(imagen.Height * escala);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(imagen, (bitmap.Width - ancho) / 2, (bitmap.Height - alto) / 2, ancho, alto);
            }
            return bitmap;
        }

        public static Image ConvertWhiteToTransparent(Image imagen)
        {
            if (imagen == null)
                return null;
            Bitmap bitmap = new Bitmap(imagen);
            bitmap.MakeTransparent(Color.White);
            return bitmap;
        }

        // The main image with the secondary one, scaled by the factor, drawn in the given corner.
        public static Image GenerarImagenCompuesta(Image principal, Image secundaria, double escala, TipoLugarComposicion lugar)
        {
            if (principal == null)
                return secundaria;
            Bitmap bitmap = new Bitmap(principal);
            if (secundaria == null)
                return bitmap;
            int ancho = (int)(bitmap.Width * escala);
            int alto = (int)(bitmap.Height * escala);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.DrawImage(secundaria, bitmap.Width - ancho, bitmap.Height - alto, ancho, alto);
            return bitmap;
        }

        public static KryptonContextMenuItem CrearMenuItem(string texto, string descripcion, Image imagen, object tag) =>
            new KryptonContextMenuItem { Text = texto, ExtraText = descripcion, Image = imagen, Tag = tag };

        // The text broken into lines of at most the given length, at spaces.
        public static string CrearParrafo(string texto, int longitud)
        {
            List<string> lineas = new List<string>();
            string linea = "";
            foreach (string palabra in (texto ?? "").Split(' '))
            {
                if (linea.Length > 0 && linea.Length + 1 + palabra.Length > longitud)
                {
                    lineas.Add(linea);
                    linea = palabra;
                }
                else
                {
                    linea = linea.Length == 0 ? palabra : linea + " " + palabra;
                }
            }
            lineas.Add(linea);
            return string.Join(Environment.NewLine, lineas);
        }

        // The text cut in two at the space nearest its middle.
        public static void DividirCadena(string cadena, out string primera, out string segunda)
        {
            cadena = cadena ?? "";
            int medio = cadena.Length / 2;
            int antes = cadena.Length == 0 ? -1 : cadena.LastIndexOf(' ', medio);
            int despues = cadena.IndexOf(' ', medio);
            int corte = antes < 0 ? despues : despues < 0 || medio - antes <= despues - medio ? antes : despues;
            primera = corte < 0 ? cadena : cadena.Substring(0, corte);
            segunda = corte < 0 ? "" : cadena.Substring(corte + 1);
        }

        [DllImport("user32.dll")]
        private static extern bool FlashWindow(IntPtr ventana, bool invertir);

        // Flashes the main window on the taskbar (Windows only; elsewhere there is no taskbar to flash).
        public static void FlashearVentana(bool activar)
        {
            Form ventana = Application.OpenForms.Cast<Form>().FirstOrDefault();
            if (activar && ventana != null && Environment.OSVersion.Platform == PlatformID.Win32NT)
                FlashWindow(ventana.Handle, true);
        }
    }
}
