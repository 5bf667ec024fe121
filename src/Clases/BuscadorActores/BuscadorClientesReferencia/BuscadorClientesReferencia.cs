/*
 * Loads every client into an in-memory list of ItemCliente with name, current room and Alta flag,
 * turns that list into a DataTable and opens a modal search over it with Nombre, Habitacion and
 * Alta filters. The rows the user picks are mapped back by ID to the in-memory items and converted
 * with ItemResultado.De. Single and multiple selection share one path: a single picked row is
 * wrapped in a one-element list so the same mapping loop handles both.
 */
using BD;
using PGNucleo.Clases.Areas.PGBuscador;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Modulo_Avisos.Clases.BuscadorActores.BuscadorClientesReferencia
{
    public static class BuscadorClientesReferencia
    {
        public static List<ItemResultado> BuscarClientesReferencia(BDDataContext dc, bool seleccionMultiple)
        {
            List<ItemCliente> lstClientes = new List<ItemCliente>();
            foreach (CLI_Cliente p in dc.CLI_Clientes)
            {
                ItemCliente nuevoCliente = new ItemCliente();
                nuevoCliente.ID = p.IDPersona;
                nuevoCliente.Nombre = p.PAC_Persona.NombreCompleto;

                // HabitacionActual can return null; then IdHabitacion and Habitacion stay null and
                // the client is still listed, with an empty room.
                PLA_Zona habitacionActual = p.HabitacionActual(dc);
                if (habitacionActual != null)
                {
                    nuevoCliente.IdHabitacion = habitacionActual.ID;
                    nuevoCliente.Habitacion = habitacionActual.Nombre;
                }
                nuevoCliente.Alta = p.PAC_Persona.Activo;

                lstClientes.Add(nuevoCliente);
            }

            // The field names given to the search and result columns below are ItemCliente
            // property names, so renaming a property means renaming them here too.
            PGConfigBuscador cbc_BusquedaTrabajador = new PGConfigBuscadorDataTable(BDDataContext.LINQToDataTable("trabajadores", lstClientes));
            cbc_BusquedaTrabajador.Titulo = "Buscador de trabajadores que pueden realizar tareas";
            cbc_BusquedaTrabajador.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Nombre", "Nombre"));
            cbc_BusquedaTrabajador.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Habitacion", "Habitación"));
            cbc_BusquedaTrabajador.CamposBusqueda.Add(new PGCampoBusqueda_SiNo("Alta", "Alta", true));
            // ID has to be a result field because each selected row is matched back to its client
            // through seleccion["ID"] further down.
            cbc_BusquedaTrabajador.CamposResultado.Add(new PGCampoResultado("ID", "ID", false));
            cbc_BusquedaTrabajador.CamposResultado.Add(new PGCampoResultado("Nombre", "Nombre"));
            cbc_BusquedaTrabajador.CamposResultado.Add(new PGCampoResultado("Habitacion", "Habitación"));
            cbc_BusquedaTrabajador.CamposResultado.Add(new PGCampoResultado("Alta", "Alta"));
            cbc_BusquedaTrabajador.BusquedaPorCamposVisible = true;
            cbc_BusquedaTrabajador.BuscarAlIniciar = false;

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

            // No selection gives null rather than an empty list, so a caller can tell a closed
            // search from picks that matched nothing.
            if (lstDRSeleccion == null)
            {
                return null;
            }

            List<ItemResultado> res = new List<ItemResultado>();
            foreach (var seleccion in lstDRSeleccion)
            {
                // The cast expects the ID column to hold ints, as ItemCliente.ID does; a row with
                // no matching client is skipped, not added.
                var resItem = lstClientes.FirstOrDefault(x => x.ID == (int)seleccion["ID"]);
                if (resItem != null)
                {
                    res.Add(ItemResultado.De(resItem));
                }
            }

            return res;
        }
    }

    /// <summary>
    /// Row shape of the search table; IdHabitacion and Habitacion are null when the client has no
    /// current room.
    /// </summary>
    public class ItemCliente
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public int? IdHabitacion { get; set; }
        public string Habitacion { get; set; }
        public bool Alta { get; set; }
    }
}
