// Stand-in for PGNucleo's PGConfigBuscadorDataTable (host framework): a search over an in-memory table, really filtered by the
// search fields and ordered by CampoOrden.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGConfigBuscadorDataTable : PGConfigBuscador
    {
        public PGConfigBuscadorDataTable()
        {
        }

        public PGConfigBuscadorDataTable(DataTable tabla)
        {
            Tabla = tabla;
        }

        public DataTable Tabla { get; set; }

        public override DataTable Buscar()
        {
            DataTable resultado = Tabla.Clone();
            IEnumerable<DataRow> filas = Tabla.Rows.Cast<DataRow>().Where(f => CamposBusqueda.All(c => c.Cumple(f)));
            if (!string.IsNullOrEmpty(CampoOrden) && Tabla.Columns.Contains(CampoOrden))
            {
                Comparer<object> comparador = Comparer<object>.Create((a, b) =>
                    a == DBNull.Value ? (b == DBNull.Value ? 0 : -1) : b == DBNull.Value ? 1 : Comparer.Default.Compare(a, b));
                filas = OrdenarAscendente ? filas.OrderBy(f => f[CampoOrden], comparador) : filas.OrderByDescending(f => f[CampoOrden], comparador);
            }
            foreach (DataRow fila in filas)
            {
                resultado.ImportRow(fila);
            }
            return resultado;
        }
    }
}
