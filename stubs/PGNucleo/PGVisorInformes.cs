// Stand-in for PGNucleo's PGVisorInformes (host framework): the report viewer: title, description, search fields with their values,
// result columns, the query a PGConfigBuscadorSQL would send (no rows: its database is SQL Server) or the rows a DataTable search finds.
using System.Windows.Forms;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo
{
    public class PGVisorInformes : PGVentanaBuscador
    {
        public PGVisorInformes() : base(false)
        {
        }

        private bool _MostrarBuscador = true;

        public bool MostrarBuscador
        {
            get { return _MostrarBuscador; }
            set { _MostrarBuscador = value; BuscadorVisible = value; }
        }

        public bool PermitirCambiarDeInforme { get; set; }

        public void CargarInforme(PGConfigBuscador config)
        {
            CargarBuscador(config);
        }

        public void EjecutarBusqueda()
        {
            Buscar();
        }

        public new DialogResult ShowDialog()
        {
            return PGBuscador.MostrarModal(this);
        }
    }
}
