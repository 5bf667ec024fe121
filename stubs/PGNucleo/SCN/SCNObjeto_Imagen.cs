// Stand-in for PGNucleo's SCNObjeto_Imagen (scene renderer, plain stand-in): an image on the plan.
using System.Drawing;

namespace PGNucleo.SCN
{
    public class SCNObjeto_Imagen : SCNObjeto
    {
        public SCNObjeto_Imagen(Bitmap imagen)
        {
            Imagen = imagen;
        }

        public Bitmap Imagen { get; }

        protected internal override void Dibujar(Graphics g, RectangleF r)
        {
            if (Imagen != null)
            {
                g.DrawImage(Imagen, r);
            }
        }
    }
}
