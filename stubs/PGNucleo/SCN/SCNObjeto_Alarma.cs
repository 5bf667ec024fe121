// Stand-in for PGNucleo's SCNObjeto_Alarma (scene renderer, plain stand-in): an alarm on the plan, a coloured square that blinks.
using System.Drawing;

namespace PGNucleo.SCN
{
    public class SCNObjeto_Alarma : SCNObjeto
    {
        public Color Color { get; set; } = Color.Red;
        public Image Imagen { get; set; }
        public bool Seleccionado { get; set; }
        public bool Apagada { get; private set; }

        public void Parpadear()
        {
            Apagada = !Apagada;
        }

        protected internal override void Dibujar(Graphics g, RectangleF r)
        {
            using (Brush b = new SolidBrush(Apagada ? Color.FromArgb(80, Color) : Color))
            {
                g.FillRectangle(b, r);
            }
            if (Imagen != null)
            {
                g.DrawImage(Imagen, r);
            }
            if (Seleccionado)
            {
                g.DrawRectangle(new Pen(Color.Black, 3), r.X, r.Y, r.Width, r.Height);
            }
        }
    }
}
