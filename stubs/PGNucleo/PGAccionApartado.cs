// Stand-in for PGNucleo's PGAccionApartado (host framework): an action a module offers on another screen (IDApartado) of the host.
using System.Drawing;

namespace PGNucleo
{
    public abstract class PGAccionApartado
    {
        public abstract int IDApartado { get; }
        public abstract int Posicion { get; }
        public abstract string Grupo { get; }
        public abstract string Nombre { get; }
        public abstract string Descripcion { get; }
        public abstract Image Imagen { get; }
        public abstract bool RequiereIDEntidad { get; }
        public abstract bool ModificaDatos { get; }

        public PGIContenedorCliente ContenedorCliente
        {
            get { return PGFContenedorCliente.IContenedorCliente; }
        }

        public Size TamañoImagenPorDefecto
        {
            get { return new Size(32, 32); }
        }

        public abstract void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana);
    }
}
