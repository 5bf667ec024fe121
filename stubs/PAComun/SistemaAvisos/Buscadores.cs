// Stand-in for PAComun's Buscadores (common searches): the search over the plan's zones, returning their IDs.
using System.Linq;
using BD;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PAComun
{
    public static class Buscadores
    {
        public static PGConfigBuscador DeZonas()
        {
            using (BDDataContext dc = new BDDataContext())
            {
                var todas = dc.PLA_Zonas.ToList();
                var zonas = todas.Select(z => new { z.ID, z.Nombre, Padre = todas.FirstOrDefault(p => p.ID == z.IDPadre)?.Nombre }).ToList();
                var conf = new PGConfigBuscadorDataTable();
                conf.Titulo = "Buscador de zonas";
                conf.Descripcion = "Seleccione las zonas";
                conf.Tabla = BDDataContext.LINQToDataTable("zonas", zonas);
                conf.CamposResultado.Add(new PGCampoResultado("ID", "ID", false));
                conf.CamposResultado.Add(new PGCampoResultado("Nombre", "Zona"));
                conf.CamposResultado.Add(new PGCampoResultado("Padre", "Dentro de"));
                conf.CampoID = "ID";
                conf.CampoOrden = "Nombre";
                conf.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Nombre", "Zona"));
                conf.BuscarAlIniciar = true;
                return conf;
            }
        }
    }
}
