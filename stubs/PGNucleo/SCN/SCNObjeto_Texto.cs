// Stand-in for PGNucleo's SCNObjeto_Texto (scene renderer, plain stand-in): a text on the plan, drawn with its PGTextoCompuesto parameters.
using System.Drawing;

namespace PGNucleo.SCN
{
    public class SCNObjeto_Texto : SCNObjeto
    {
        public PGTextoCompuesto TextoCompuesto { get; set; } = new PGTextoCompuesto();
        public PGTextoCompuesto.ParametrosPintado Parametros { get; set; } = new PGTextoCompuesto.ParametrosPintado { FormatoTexto = new StringFormat(), ColorTexto = Color.Black };

        protected internal override void Dibujar(Graphics g, RectangleF r)
        {
            r.Inflate(-Parametros.MargenX, -Parametros.MargenY);
            using (Brush b = new SolidBrush(Parametros.ColorTexto))
            {
                g.DrawString(TextoCompuesto?.Titulo, Parametros.FuenteTitulo ?? SystemFonts.DefaultFont, b, r, Parametros.FormatoTexto);
            }
        }
    }
}
