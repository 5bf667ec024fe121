// Stand-in for PGNucleo's PGLabelCompuesto (host framework): a label that paints a PGTextoCompuesto (bold title, description, sections).
using System.Drawing;
using System.Windows.Forms;

namespace PGNucleo
{
    public class PGLabelCompuesto : Control
    {
        private PGTextoCompuesto _texto = new PGTextoCompuesto();
        private BorderStyle _borde;

        public PGLabelCompuesto()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public PGTextoCompuesto TextoCompuesto
        {
            get => _texto;
            set
            {
                _texto = value ?? new PGTextoCompuesto();
                Invalidate();
            }
        }

        public PGTextoCompuesto.ParametrosPintado ParametrosTexto { get; set; } = new PGTextoCompuesto.ParametrosPintado();

        public BorderStyle BorderStyle
        {
            get => _borde;
            set
            {
                _borde = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PGTextoCompuesto.ParametrosPintado p = ParametrosTexto;
            float y = p.MargenY;
            y = Escribir(e.Graphics, _texto.Titulo, p.FuenteTitulo ?? Font, y);
            y = Escribir(e.Graphics, _texto.Descripcion, p.FuenteNormal ?? Font, y);
            foreach (PGTextoCompuesto.Apartado apartado in _texto.Apartados)
                y = Escribir(e.Graphics, apartado.ToString(), p.FuenteNormal ?? Font, y);
            if (_borde == BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle);
            else if (_borde == BorderStyle.FixedSingle)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
        }

        private float Escribir(Graphics g, string texto, Font fuente, float y)
        {
            if (string.IsNullOrEmpty(texto))
                return y;
            PGTextoCompuesto.ParametrosPintado p = ParametrosTexto;
            RectangleF area = new RectangleF(p.MargenX, y, Width - 2 * p.MargenX, Height - y);
            if (p.DibujarSombra)
            {
                using (SolidBrush sombra = new SolidBrush(p.ColorSombra))
                    g.DrawString(texto, fuente, sombra, new RectangleF(area.X + 1, area.Y + 1, area.Width, area.Height), p.FormatoTexto);
            }
            using (SolidBrush pincel = new SolidBrush(p.ColorTexto))
                g.DrawString(texto, fuente, pincel, area, p.FormatoTexto);
            return y + g.MeasureString(texto, fuente, System.Math.Max(1, (int)area.Width), p.FormatoTexto).Height;
        }
    }
}
