// Stand-in for PGNucleo.Controles' PGImportarImagen (host framework): shows an image and imports another from a file (reduced to TamañoMax).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace PGNucleo.Controles
{
    public class PGImportarImagen : Control
    {
        private readonly PictureBox _imagen = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Button _importar = new Button { Dock = DockStyle.Bottom, Name = "BotonImportar", Text = "Importar..." };
        private Image _valor;
        private Image _sinSeleccion;
        private bool _soloLectura;

        public PGImportarImagen()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            _importar.Click += (s, e) => Importar();
            Controls.Add(_imagen);
            Controls.Add(_importar);
        }

        public Image Imagen
        {
            get => _valor;
            set
            {
                _valor = value;
                _imagen.Image = _valor ?? _sinSeleccion;
            }
        }

        public Image ImagenSinSeleccion
        {
            get => _sinSeleccion;
            set
            {
                _sinSeleccion = value;
                _imagen.Image = _valor ?? _sinSeleccion;
            }
        }

        public bool SoloLectura
        {
            get => _soloLectura;
            set
            {
                _soloLectura = value;
                _importar.Visible = !value;
            }
        }

        public Size TamañoMax { get; set; } = new Size(600, 600);
        public bool ConvertirAJpeg { get; set; }
        public string CarpetaRaiz { get; set; }
        public string NombreArchivo { get; set; }
        public string RutaArchivo { get; set; } = "";

        private void Importar()
        {
            using (OpenFileDialog dialogo = new OpenFileDialog { InitialDirectory = CarpetaRaiz, Filter = "Imágenes|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
            {
                if (dialogo.ShowDialog(this) != DialogResult.OK)
                    return;
                using (Image original = Image.FromFile(dialogo.FileName))
                {
                    double escala = TamañoMax.Width <= 0 || TamañoMax.Height <= 0 ? 1
                        : Math.Min(1, Math.Min((double)TamañoMax.Width / original.Width, (double)TamañoMax.Height / original.Height));
                    Bitmap copia = new Bitmap(original, Math.Max(1, (int)(original.Width * escala)), Math.Max(1, (int)(original.Height * escala)));
                    if (ConvertirAJpeg)
                    {
                        MemoryStream jpeg = new MemoryStream();
                        copia.Save(jpeg, ImageFormat.Jpeg);
                        copia.Dispose();
                        Imagen = Image.FromStream(jpeg);
                    }
                    else
                    {
                        Imagen = copia;
                    }
                }
                RutaArchivo = dialogo.FileName;
                NombreArchivo = Path.GetFileName(dialogo.FileName);
            }
        }
    }
}
