/*
 * Builds lists of rooms with the clients currently present in each, and turns such lists into
 * search-dialog configurations. DeZonasConPresencias starts from given zone IDs and
 * DeTodasHabitaciones from every zone of type 1. Both take each room's name from PLA_Zonas and
 * fill its client list through DaClientesEnHabitacion, which reads client IDs with
 * PLA_LeerClientesEnZona and names from PAC_Personas. BuscadorDeClientes flattens a list into one
 * row per client with its room, and BuscadorDeHabitaciones into one row per room.
 */
using BD;
using PGNucleo;
using PGNucleo.Clases.Areas;
using PGNucleo.Clases.Areas.PGBuscador;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Modulo_Avisos.Clases
{
    public class InfoClienteHabitacion
    {
        /// <summary>
        /// One client entry, pairing a PAC_Personas ID with that person's full name.
        /// </summary>
        public class InfoCliente
        {
            public int IDCliente { get; set; }
            public string Cliente { get; set; }
        }

        public int IDHabitacion { get; set; }
        public string Habitacion { get; set; }
        public List<InfoCliente> ClientesEnHabitacion { get; set; }

        /// <summary>
        /// Yields one entry per input ID, in input order, so zones sharing a parent give repeated
        /// rooms: zones 7 and 8 both under room 3 produce two entries with IDHabitacion 3.
        /// </summary>
        public static List<InfoClienteHabitacion> DeZonasConPresencias(BDDataContext dc, List<int> idZonas)
        {
            List<InfoClienteHabitacion> ret = new List<InfoClienteHabitacion>();

            foreach (int idz in idZonas)
            {
                int? hab = dc.PLA_LeerHabitacionPadreDeZona(idz);
                // A zone with no parent room is treated as a room itself, so its own ID is used.
                if (!hab.HasValue)                
                    hab = idz;
                
                InfoClienteHabitacion ich = new InfoClienteHabitacion();
                ich.IDHabitacion = hab.Value;
                // The name comes from the resolved room's row, not from the zone that was passed
                // in.
                ich.Habitacion = dc.PLA_Zonas.FirstOrDefault(x=> x.ID == ich.IDHabitacion).Nombre;
                // Valor holds the person ID set in DaClientesEnHabitacion, so the int cast
                // recovers it.
                ich.ClientesEnHabitacion = DaClientesEnHabitacion(dc, ich.IDHabitacion).Select(x => new InfoCliente() { IDCliente = (int)x.Valor, Cliente = x.Texto }).ToList();

                ret.Add(ich);
            }

            return ret; // devuelvo una tabla de habitaciones con lista de clientes.
        }

        /// <summary>
        /// Returns one entry for every type-1 zone, including rooms with an empty client list.
        /// </summary>
        public static List<InfoClienteHabitacion> DeTodasHabitaciones(BDDataContext dc)
        {
            List<InfoClienteHabitacion> ret = new List<InfoClienteHabitacion>();
            var q = dc.PLA_Zonas.Where(x=>x.IDTipoZona == 1); // Buscar los tipo 1 (todas las habitaciones)
            // ToList finishes the zone query before the loop issues one client query per room.
            foreach (var r in q.Select(x=>new ParCombo(x.Nombre,x.ID)).ToList())
            {
                InfoClienteHabitacion ich = new InfoClienteHabitacion();
                ich.IDHabitacion =(int)r.Valor;
                ich.Habitacion = r.Texto;
                ich.ClientesEnHabitacion = DaClientesEnHabitacion(dc, ich.IDHabitacion).Select(x => new InfoCliente() { IDCliente = (int)x.Valor, Cliente = x.Texto }).ToList();
                ret.Add(ich);
            }

            return ret; // devuelvo una tabla de habitaciones con lista de clientes.
        }

        /// <summary>
        /// Filters persons by the zone's client IDs, so a client ID returned twice still gives one
        /// person, and the order follows PAC_Personas rather than the ID list.
        /// </summary>
        private static List<ParCombo> DaClientesEnHabitacion(BDDataContext dc, int idHabitacion)
        {
            var idClientes = dc.PLA_LeerClientesEnZona(idHabitacion);
            var q = dc.PAC_Personas
                    .Where(x => idClientes.Select(c => c.IDCliente).Contains(x.ID))
                    .Select(x => new ParCombo(x.NombreCompleto, x.ID));

            return q.ToList();
        }



        /// <summary>
        /// Rows are (room, client) pairs: room A with two clients and room B with none give two
        /// rows, and B is not listed. A client returned for two rooms appears twice with the same
        /// IDCliente.
        /// </summary>
        public static PGConfigBuscador BuscadorDeClientes(List<InfoClienteHabitacion> lista)
        {

            var datos =   lista.SelectMany(x=>x.ClientesEnHabitacion.Select(c=> new { x.IDHabitacion, x.Habitacion, c.IDCliente, c.Cliente })).ToList();

            var conf = new PGConfigBuscadorDataTable();
            conf.Titulo = "Buscador de clientes";
            conf.Descripcion = "Seleccione el cliente para el que desea registrar tareas";
            conf.Tabla = BDDataContext.LINQToDataTable("clientes", datos);

            conf.CamposResultado.Add(new PGCampoResultado("IDCliente", "IDCliente", false));
            conf.CamposResultado.Add(new PGCampoResultado("Cliente", "Cliente"));
            conf.CamposResultado.Add(new PGCampoResultado("IDHabitacion", "IDHabitacion", false));
            conf.CamposResultado.Add(new PGCampoResultado("Habitacion", "Habitacion"));
                        
            // These names must match the anonymous type's property names, which become the table's
            // columns.
            conf.CampoID = "IDCliente";
            conf.CampoOrden = "Habitacion";

            // Two text search fields, one on the client name and one on the room name.
            PGCampoBusqueda campo = new PGCampoBusqueda_Cadena("Cliente", "Cliente");
            campo.TextoAyuda = "Introduzca el nombre (o parte de él) del cliente";
            conf.CamposBusqueda.Add(campo);


            campo = new PGCampoBusqueda_Cadena("Habitacion", "Habitación");
            campo.TextoAyuda = "Introduzca el nombre (o parte de él) de la habitación";
            conf.CamposBusqueda.Add(campo);

            conf.PermitirSeleccionMultiple = false;
            return conf;
        }


        /// <summary>
        /// One row per list entry, so rooms repeated by DeZonasConPresencias appear more than once.
        /// </summary>
        public static PGConfigBuscador BuscadorDeHabitaciones(List<InfoClienteHabitacion> lista)
        {
            var datos = lista.Select(x => new ParCombo(x.Habitacion, x.IDHabitacion)).ToList();

            var conf = new PGConfigBuscadorDataTable();
            conf.Titulo = "Buscador de habitaciones";
            conf.Descripcion = "Seleccione la zona habitación en la que desea registrar tareas";
            conf.Tabla = BDDataContext.LINQToDataTable("zonas", datos);
            // Column names are the ParCombo properties Valor and Texto, because the table is built
            // from ParCombo items.
            conf.CamposResultado.Add(new PGCampoResultado("Valor", "ID", false));
            conf.CamposResultado.Add(new PGCampoResultado("Texto", "Habitación"));
            conf.CampoID = "Valor";
            conf.CampoOrden = "Texto";
            PGCampoBusqueda campo = new PGCampoBusqueda_Cadena("Texto", "Habitación");
            campo.TextoAyuda = "Introduzca el nombre (o parte de él) de la habitación";
            conf.CamposBusqueda.Add(campo);

            conf.PermitirSeleccionMultiple = false;
            conf.BuscarAlIniciar = true; // Buscar al iniciar la ventana
            return conf;
        }
    }
}
