/*
 * Shows a modal search dialog listing the workers of one worker type and returns the ones the user
 * picks as ItemResultado entries. Matching workers are first copied into ItemTrabajador rows,
 * turned into a DataTable, and searched by name and Alta. The dialog runs in single or multiple
 * selection mode, and the selected rows are mapped back to the in-memory items through their ID
 * column. ItemTrabajador's property names are the column names that the search and result fields
 * refer to.
 */
namespace Modulo_Avisos.Clases.BuscadorActores.BuscadorTrabajadoresDestino
{
    using BD;
    using PGNucleo;
    using PGNucleo.Clases.Areas.PGBuscador;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// Buscador de actores destino
    /// </summary>
    public static class BuscadorTrabajadoresDestino
    {
        /// <summary>
        /// Busca trabajadores destino
        /// </summary>
        /// <returns>ItemResultado</returns>
        public static List<ItemResultado> BuscarTrabajadoresDestino(BDDataContext dc, bool seleccionMultiple, int idTipoTrabajador)
        {
            //<><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><>
            // Conjunto de datos a mostrar en los resultados del buscador
            //<><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><>

            List<ItemTrabajador> trabajadores = new List<ItemTrabajador>();
            // Every worker row is enumerated and filtered in memory, because the type comes from
            // GetTipoTrabajador on each entity rather than from a query condition.
            foreach (TRA_Trabajador trabajador in dc.TRA_Trabajadors)
            {
                // Comprobamos que sea del tipo indicado
                SBA_TipoTrabajador tipoTrabajador = trabajador.GetTipoTrabajador();
                // Workers with no type are skipped, which also keeps the later tipoTrabajador
                // reads from dereferencing null.
                if (tipoTrabajador != null && tipoTrabajador.ID == idTipoTrabajador)
                {                
                    // Construir item resultado
                    ItemTrabajador item = new ItemTrabajador();
                    item.ID = trabajador.IDPersona;
                    item.Nombre = trabajador.NombreCompleto;
                    item.IDTipoTrabajador = tipoTrabajador.ID;
                    item.TipoTrabajador = tipoTrabajador.Nombre;
                    // Alta mirrors the person's Activo flag, and the Alta search field filters on
                    // it.
                    item.Alta = trabajador.PAC_Persona.Activo;

                    trabajadores.Add(item);
                }
            }

            // The table takes its column names from ItemTrabajador's properties, so the field
            // names passed to CamposBusqueda and CamposResultado must match them exactly (for
            // example "TipoTrabajador").
            PGConfigBuscador configBuscador = new PGConfigBuscadorDataTable(BD.BDDataContext.LINQToDataTable("trabajadores", trabajadores));

            configBuscador.Titulo = "Buscador de trabajadores que pueden realizar tareas";

            //<><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><>
            // Campos de busqueda
            //<><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><>
            configBuscador.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Nombre", "Nombre"));
            configBuscador.CamposBusqueda.Add(new PGCampoBusqueda_SiNo("Alta", "Alta", true));

            //<><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><>
            // Resultados mostrados
            //<><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><>
            configBuscador.CamposResultado.Add(new PGCampoResultado("ID", "ID", false));
            configBuscador.CamposResultado.Add(new PGCampoResultado("Nombre", "Nombre"));
            configBuscador.CamposResultado.Add(new PGCampoResultado("IDTipoTrabajador", "IDTipoTrabajador", false));
            configBuscador.CamposResultado.Add(new PGCampoResultado("TipoTrabajador", "Tipo de Trabajador"));
            configBuscador.CamposResultado.Add(new PGCampoResultado("Alta", "Alta"));

            // Indicamos que se usará la búsqueda por campos
            configBuscador.BusquedaPorCamposVisible = true;


            //<><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><>
            // Procesar resultado para devolver
            //<><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><><>
            List<DataRow> result = null;
            // In single selection a non-null row is wrapped in a one-element list, so both modes
            // go through the same mapping loop below.
            if (seleccionMultiple)
            {
                result = PGBuscador.BuscarDataRowsModal(configBuscador);
            }
            else
            {
                DataRow row = PGBuscador.BuscarDataRowModal(configBuscador);
                if (row != null)
                {
                    result = new List<DataRow>() { row };
                }
            }

            // A null result (no row returned) gives null rather than an empty list, so callers
            // must check for null.
            if (result == null)
            {
                return null;
            }
            else
            {
                List<ItemResultado> itemResultados = new List<ItemResultado>();
                foreach (DataRow seleccion in result)
                {
                    // The ID column is unboxed with an int cast and then looked up linearly in the
                    // worker list. If two items shared an ID, the first one would win.
                    ItemTrabajador itemSeleccion = trabajadores.FirstOrDefault(x => x.ID == (int)seleccion["ID"]);
                    // Rows with no matching item are dropped, so the list can be shorter than the
                    // selection.
                    if (itemSeleccion != null)
                    {
                        // Each match becomes a TRABAJADOR actor whose Info pairs the worker type
                        // name with its ID.
                        itemResultados.Add(ItemResultado.De(itemSeleccion));
                    }
                }
                return itemResultados;
            }
        }
    }

    /// <summary>
    /// Trabajador
    /// </summary>
    public class ItemTrabajador
    {
        /// <summary>
        /// Identificador del trabajador
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Nombre del trabajador
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Identificador del tipo de trabajador
        /// </summary>
        public int IDTipoTrabajador { get; set; }

        /// <summary>
        /// Nombre del tipo de trabajador
        /// </summary>
        public string TipoTrabajador { get; set; }

        /// <summary>
        /// Indica si está en Alta
        /// </summary>
        public bool Alta { get; set; }
    }
}
