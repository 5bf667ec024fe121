/*
 * Lets the user pick either a resident or a room from ListaInfoHabitaciones through modal
 * searches. Each pick clears the other, so at most one of IDClienteSeleccionado and
 * IDZonaSeleccionada is set afterwards, and the label shows the latest choice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Modulo_Avisos.Clases;
using PGNucleo;

namespace Modulo_Avisos.Ventanas
{
    public partial class FSeleccionClienteZona : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public List<InfoClienteHabitacion> ListaInfoHabitaciones { get; set; } = new List<InfoClienteHabitacion>();
        public int? IDClienteSeleccionado { get; private set; }
        public int? IDZonaSeleccionada { get; private set; }

        public FSeleccionClienteZona()
        {
            InitializeComponent();
        }

        private void _BCliente_Click(object sender, EventArgs e)
        {
            DataRow fila = PGBuscador.BuscarDataRowModal(InfoClienteHabitacion.BuscadorDeClientes(ListaInfoHabitaciones));
            // Cancelling the search leaves the previous selection and label unchanged.
            if (fila == null)
                return;
            // Resident rows carry IDCliente, Cliente and Habitacion columns.
            IDClienteSeleccionado = (int)fila["IDCliente"];
            IDZonaSeleccionada = null;
            _LSeleccion.Values.Text = "Residente: " + fila["Cliente"] + " (" + fila["Habitacion"] + ")";
        }

        private void _BZona_Click(object sender, EventArgs e)
        {
            DataRow fila = PGBuscador.BuscarDataRowModal(InfoClienteHabitacion.BuscadorDeHabitaciones(ListaInfoHabitaciones));
            if (fila == null)
                return;
            IDClienteSeleccionado = null;
            // Room rows carry Valor and Texto columns instead.
            IDZonaSeleccionada = (int)fila["Valor"];
            _LSeleccion.Values.Text = "Habitación: " + fila["Texto"];
        }
    }
}
