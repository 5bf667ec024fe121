// Stand-in for BD's PAC_Imagen row: a stored picture.
using System.Data.Linq;
using System.Drawing;
using System.IO;

namespace BD
{
    public class PAC_Imagen : EntidadBD
    {
        public int ID { get; set; }
        public Binary Imagen { get; set; }

        public Image LeerImagen()
        {
            return Imagen == null || Imagen.Length == 0 ? null : new Bitmap(new MemoryStream(Imagen.ToArray()));
        }
    }
}
