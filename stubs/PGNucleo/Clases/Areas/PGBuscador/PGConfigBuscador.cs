// Stand-in for PGNucleo's PGConfigBuscador (host framework): what a report or search dialog shows: title, search fields, result columns.
using System.Collections.Generic;
using System.Data;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGConfigBuscador
    {
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public List<PGCampoBusqueda> CamposBusqueda { get; } = new List<PGCampoBusqueda>();
        public List<PGCampoResultado> CamposResultado { get; } = new List<PGCampoResultado>();
        public bool BuscarAlIniciar { get; set; }
        public bool BusquedaPorCamposVisible { get; set; }
        public bool PermitirSeleccionMultiple { get; set; }
        public string CampoID { get; set; }
        public string CampoOrden { get; set; }
        public bool OrdenarAscendente { get; set; } = true;

        public virtual DataTable Buscar()
        {
            DataTable tabla = new DataTable("Resultados");
            foreach (PGCampoResultado campo in CamposResultado)
            {
                if (!tabla.Columns.Contains(campo.Campo))
                {
                    tabla.Columns.Add(campo.Campo);
                }
            }
            return tabla;
        }
    }
}
