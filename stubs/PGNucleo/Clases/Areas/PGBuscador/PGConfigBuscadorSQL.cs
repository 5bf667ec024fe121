// Stand-in for PGNucleo's PGConfigBuscadorSQL (host framework): a search over a SQL Server view or query. It builds the SELECT it
// would send (parameters replaced, conditions of the search fields, order). A query over a view or table that BD holds
// ("SELECT * FROM VSBA_Actor WHERE ...") is answered from its rows; other views and functions exist nowhere here, so it finds no rows.
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using BD;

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

        // The query's WHERE is read as a DataTable filter; the search fields filter and order as in PGConfigBuscadorDataTable.
        public override DataTable Buscar()
        {
            Match consulta = Regex.Match(VistaSQL ?? "", @"^\s*SELECT \* FROM (\w+)(?: WHERE (.+))?$", RegexOptions.IgnoreCase);
            PropertyInfo vista = typeof(BDDataContext).GetProperties().FirstOrDefault(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericArguments()[0].Name == consulta.Groups[1].Value);
            if (!consulta.Success || vista == null)
            {
                return base.Buscar();
            }
            MethodInfo aTabla = typeof(BDDataContext).GetMethod("LINQToDataTable").MakeGenericMethod(vista.PropertyType.GetGenericArguments()[0]);
            DataTable tabla = (DataTable)aTabla.Invoke(null, new[] { consulta.Groups[1].Value, vista.GetValue(new BDDataContext()) });
            tabla.DefaultView.RowFilter = consulta.Groups[2].Value;
            PGConfigBuscadorDataTable datos = new PGConfigBuscadorDataTable(tabla.DefaultView.ToTable()) { CampoOrden = CampoOrden, OrdenarAscendente = OrdenarAscendente };
            datos.CamposBusqueda.AddRange(CamposBusqueda);
            return datos.Buscar();
        }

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
