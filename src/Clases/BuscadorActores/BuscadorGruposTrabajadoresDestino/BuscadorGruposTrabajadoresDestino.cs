/*
 * Collects the worker groups whose worker type matches idTipoTrabajador, turns them into a
 * DataTable and opens a modal search over it, with Nombre as the only filter. The rows the user
 * picks are mapped back by ID to the in-memory items and converted with ItemResultado.De. Single
 * and multiple selection share one path: a single picked row is wrapped in a one-element list so
 * the same mapping loop handles both, and no selection returns null.
 */
using BD;
using PGNucleo.Clases.Areas.PGBuscador;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Modulo_Avisos.Clases.BuscadorActores.BuscadorGruposTrabajadoresDestino
{
    public static class BuscadorGruposTrabajadoresDestino
    {
        public static List<ItemResultado> BuscarGruposTrabajadoresDestino(BDDataContext dc, bool seleccionMultiple, int idTipoTrabajador)
        {
            List<ItemGrupoTrabajadores> lstGruposTrabajadores = new List<ItemGrupoTrabajadores>();
            foreach (TRA_GrupoTrabajador tra_GrupoTrabajador in dc.TRA_GrupoTrabajadors)
            {
                // The ?. and ?? 0 make a group without SBA_TipoTrabajador compare as type 0, so
                // only groups of the requested type are kept.
                if ((tra_GrupoTrabajador.SBA_TipoTrabajador?.ID ?? 0) == idTipoTrabajador)
                {
                    ItemGrupoTrabajadores grupoTrabajadores = new ItemGrupoTrabajadores();
                    grupoTrabajadores.ID = tra_GrupoTrabajador.ID;
                    grupoTrabajadores.Nombre = tra_GrupoTrabajador.Nombre;
                    grupoTrabajadores.IDTipoTrabajador = tra_GrupoTrabajador.IDTipoTrabajador.Value;
                    grupoTrabajadores.TipoTrabajador = tra_GrupoTrabajador.SBA_TipoTrabajador.Nombre;
                    lstGruposTrabajadores.Add(grupoTrabajadores);
                }
            }

            // The field names given to the search and result columns below are
            // ItemGrupoTrabajadores property names, so renaming a property means renaming them
            // here too.
            PGConfigBuscador cbc_BusquedaTrabajador = new PGConfigBuscadorDataTable(BDDataContext.LINQToDataTable("grupoTrabajadores", lstGruposTrabajadores));
            cbc_BusquedaTrabajador.Titulo = "Buscador de grupos de trabajadores que pueden realizar tareas";
            cbc_BusquedaTrabajador.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Nombre", "Nombre"));
            cbc_BusquedaTrabajador.CamposResultado.Add(new PGCampoResultado("ID", "ID", false));
            cbc_BusquedaTrabajador.CamposResultado.Add(new PGCampoResultado("Nombre", "Nombre"));
            // IDTipoTrabajador is passed false, like ID, while TipoTrabajador carries the type's
            // name for display.
            cbc_BusquedaTrabajador.CamposResultado.Add(new PGCampoResultado("IDTipoTrabajador", "IDTipoTrabajador", false));
            cbc_BusquedaTrabajador.CamposResultado.Add(new PGCampoResultado("TipoTrabajador", "Tipo de Trabajador"));
            // Set to true here, whereas the client search sets BuscarAlIniciar to false.
            cbc_BusquedaTrabajador.BuscarAlIniciar = true;
            cbc_BusquedaTrabajador.BusquedaPorCamposVisible = true;

            List<DataRow> lstDRSeleccion = null;
            if (seleccionMultiple)
            {
                lstDRSeleccion = PGNucleo.PGBuscador.BuscarDataRowsModal(cbc_BusquedaTrabajador);
            }
            else
            {
                DataRow drSeleccion = PGNucleo.PGBuscador.BuscarDataRowModal(cbc_BusquedaTrabajador);
                if (drSeleccion != null)
                {
                    lstDRSeleccion = new List<DataRow>(new[] { drSeleccion });
                }
            }

            // Null, not an empty list, signals that nothing was chosen, so callers must check for
            // it before iterating.
            if (lstDRSeleccion == null)
            {
                return null;
            }

            List<ItemResultado> res = new List<ItemResultado>();
            foreach (var seleccion in lstDRSeleccion)
            {
                // The cast expects the ID column to hold ints, as ItemGrupoTrabajadores.ID does; a
                // row with no matching group is skipped.
                var resItem = lstGruposTrabajadores.FirstOrDefault(x => x.ID == (int)seleccion["ID"]);
                if (resItem != null)
                {
                    res.Add(ItemResultado.De(resItem));
                }
            }

            return res;
        }
    }

    /// <summary>
    /// Row shape of the search table; every listed group has the same IDTipoTrabajador, the one
    /// passed to the search.
    /// </summary>
    public class ItemGrupoTrabajadores
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public int IDTipoTrabajador { get; set; }
        public string TipoTrabajador { get; set; }
    }
}
