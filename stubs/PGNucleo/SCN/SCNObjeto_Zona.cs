// Stand-in for PGNucleo's SCNObjeto_Zona (scene renderer, plain stand-in): a zone of the plan (PLA_Zona), drawn as a rectangle with its name.
using System.Drawing;
using BD;

namespace PGNucleo.SCN
{
    public class SCNObjeto_Zona : SCNObjeto
    {
        public PLA_Zona BDZona { get; set; }
        public SCNObjeto_Texto OTexto { get; set; } = new SCNObjeto_Texto();

        protected internal override void Dibujar(Graphics g, RectangleF r)
        {
            g.DrawRectangle(Pens.DimGray, r.X, r.Y, r.Width, r.Height);
            string nombre = string.IsNullOrEmpty(OTexto?.TextoCompuesto?.Titulo) ? BDZona?.Nombre : OTexto.TextoCompuesto.Titulo;
            g.DrawString(nombre, SystemFonts.DefaultFont, Brushes.Black, r);
        }
    }
}
