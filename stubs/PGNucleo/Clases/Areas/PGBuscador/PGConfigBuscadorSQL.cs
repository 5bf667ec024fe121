// Stand-in for PGNucleo's PGConfigBuscadorSQL (host framework): a search over a SQL Server view or query. It builds the SELECT it
// would send (parameters replaced, conditions of the search fields, order); those views and functions exist nowhere here, so it finds no rows.
using System.Linq;
using System.Text.RegularExpressions;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGConfigBuscadorSQL : PGConfigBuscador
    {
        public PGConfigBuscadorSQL()
        {
        }

        public PGConfigBuscadorSQL(string vistaSQL)
        {
            VistaSQL = vistaSQL;
        }

        public string VistaSQL { get; set; }
        public bool BusquedaPorCamposActiva { get; set; }
        public bool BusquedaGlobalVisible { get; set; }
        public bool PermitirModificarVistaSQL { get; set; }
        public bool PermitirConfigurarBusqueda { get; set; }
        public string CampoAudio { get; set; }

        public string ConsultaSQL
        {
            get
            {
                string vista = (VistaSQL ?? "").Trim();
                foreach (PGCampoBusqueda campo in CamposBusqueda.Where(c => c.EsParametro))
                {
                    vista = campo.SustituirParametros(vista);
                }
                string origen = Regex.IsMatch(vista, @"^[\w\.\[\]]+$") ? vista : "(" + vista + ") AS Vista";
                string campos = CamposResultado.Count == 0 ? "*" : string.Join(", ", CamposResultado.Select(c => c.Campo));
                string consulta = "SELECT " + campos + " FROM " + origen;
                string[] condiciones = CamposBusqueda.Select(c => c.CondicionSQL()).Where(c => c != null).ToArray();
                if (condiciones.Length > 0)
                {
                    consulta += " WHERE " + string.Join(" AND ", condiciones);
                }
                if (!string.IsNullOrEmpty(CampoOrden))
                {
                    consulta += " ORDER BY " + CampoOrden + (OrdenarAscendente ? " ASC" : " DESC");
                }
                return consulta;
            }
        }
    }
}
