// Stand-in for PGNucleo's PGVistaInforme (host framework): a report view of a module, opened by the host in PGVisorInformes.
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo
{
    public class PGVistaInforme
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public PGConfigBuscador ConfigBuscador { get; set; }
    }
}
