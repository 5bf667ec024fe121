// Stand-in for PGNucleo's PGModulo (host framework): a module the host lists, with its screens and report views.
using System.Collections.Generic;
using System.Drawing;

namespace PGNucleo
{
    public abstract class PGModulo
    {
        public abstract int ID { get; }
        public abstract string Nombre { get; }
        public abstract string Descripcion { get; }
        public abstract Image Imagen { get; }
        public abstract int Posicion { get; }
        public abstract int IDSeccion { get; }
        public abstract string NombreFicheroManual { get; }
        public abstract bool RequiereLicencia { get; }
        protected abstract List<PGApartado> ListaApartados { get; }
        protected abstract List<PGVistaInforme> ListaVistasInforme { get; }

        private List<PGApartado> _Apartados;
        private List<PGVistaInforme> _VistasInforme;

        public List<PGApartado> Apartados
        {
            get { return _Apartados ?? (_Apartados = ListaApartados); }
        }

        public List<PGVistaInforme> VistasInforme
        {
            get { return _VistasInforme ?? (_VistasInforme = ListaVistasInforme); }
        }
    }
}
