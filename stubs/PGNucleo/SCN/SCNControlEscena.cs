// Stand-in for PGNucleo's scene control (scene renderer, plain stand-in): draws the objects of its SCNEscena plainly (rectangles
// and text, scaled to fit) and raises OnObjetoClick / OnObjetoDobleClick with the object under the mouse.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PGNucleo.SCN
{
    public class SCNControlEscena : Control
    {
        public delegate void Delegate_ObjetoRaton(object sender, SCNObjeto objeto, MouseEventArgs e);

        public event Delegate_ObjetoRaton OnObjetoClick;
        public event Delegate_ObjetoRaton OnObjetoDobleClick;

        private int _Suspensiones;

        public SCNControlEscena()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public SCNEscena Escena { get; } = new SCNEscena();

        public void SuspenderRepintado()
        {
            _Suspensiones++;
        }

        public void ContinuarRepintado()
        {
            if (_Suspensiones > 0)
            {
                _Suspensiones--;
            }
        }

        private float Escala(out PointF origen)
        {
            RectangleF[] areas = Escena.Objetos.Where(o => o.Visible).Select(o => o.AreaAbsoluta).ToArray();
            origen = PointF.Empty;
            if (areas.Length == 0)
            {
                return 1;
            }
            RectangleF total = areas.Aggregate(RectangleF.Union);
            origen = total.Location;
            return total.Width <= 0 || total.Height <= 0 ? 1 : System.Math.Min(ClientSize.Width / total.Width, ClientSize.Height / total.Height);
        }

        private RectangleF EnPantalla(SCNObjeto objeto, float escala, PointF origen)
        {
            RectangleF r = objeto.AreaAbsoluta;
            return new RectangleF((r.X - origen.X) * escala, (r.Y - origen.Y) * escala, r.Width * escala, r.Height * escala);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_Suspensiones > 0)
            {
                return;
            }
            float escala = Escala(out PointF origen);
            foreach (SCNObjeto objeto in Escena.Objetos.Where(o => o.Visible && o.Ascendientes.All(a => a.Visible)))
            {
                objeto.Dibujar(e.Graphics, EnPantalla(objeto, escala, origen));
            }
        }

        public SCNObjeto ObjetoEn(Point punto)
        {
            float escala = Escala(out PointF origen);
            return Escena.Objetos.Where(o => o.Visible && o.Seleccionable && o.Ascendientes.All(a => a.Visible))
                .LastOrDefault(o => EnPantalla(o, escala, origen).Contains(punto));
        }

        public void PulsarObjeto(SCNObjeto objeto, int clicks = 1)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, clicks, 0, 0, 0);
            if (clicks > 1)
            {
                OnObjetoDobleClick?.Invoke(this, objeto, e);
            }
            else
            {
                OnObjetoClick?.Invoke(this, objeto, e);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            SCNObjeto objeto = ObjetoEn(e.Location);
            if (objeto != null)
            {
                OnObjetoClick?.Invoke(this, objeto, e);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            SCNObjeto objeto = ObjetoEn(e.Location);
            if (objeto != null)
            {
                OnObjetoDobleClick?.Invoke(this, objeto, e);
            }
        }
    }
}
