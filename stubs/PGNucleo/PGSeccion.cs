// Stand-in for PGNucleo's PGSeccion (host framework): a section of the host's index that groups modules by IDSeccion.
using System.Drawing;

namespace PGNucleo
{
    public abstract class PGSeccion
    {
        public abstract int ID { get; }
        public abstract string Nombre { get; }
        public abstract string Descripcion { get; }
        public abstract Image Imagen { get; }
        public abstract int Posicion { get; }
    }
}
