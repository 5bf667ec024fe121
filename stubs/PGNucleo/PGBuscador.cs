// Stand-in for PGNucleo's PGBuscador (host framework): the modal search dialog; it returns the rows chosen, or null when cancelled.
// MostrarModal is how the framework shows its modal windows (search dialog, report viewer): tests replace it to drive them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo
{
    public static class PGBuscador
    {
        public static Func<Form, DialogResult> MostrarModal = f => f.ShowDialog();

        // Several rows may be chosen; BuscarDataRowModal returns one.
        public static List<DataRow> BuscarDataRowsModal(PGConfigBuscador config)
        {
            bool multiple = config.PermitirSeleccionMultiple;
            config.PermitirSeleccionMultiple = true;
            List<DataRow> filas = Buscar(config);
            config.PermitirSeleccionMultiple = multiple;
            return filas;
        }

        private static List<DataRow> Buscar(PGConfigBuscador config)
        {
            using (PGVentanaBuscador ventana = new PGVentanaBuscador(true))
            {
                ventana.Titulo = config.Titulo;
                ventana.Descripcion = config.Descripcion;
                ventana.CargarBuscador(config);
                if (config.BuscarAlIniciar)
                {
                    ventana.Buscar();
                }
                if (MostrarModal(ventana) != DialogResult.OK || ventana.Seleccion.Count == 0)
                {
                    return null;
                }
                return ventana.Seleccion.ToList();
            }
        }

        public static DataRow BuscarDataRowModal(PGConfigBuscador config)
        {
            bool multiple = config.PermitirSeleccionMultiple;
            config.PermitirSeleccionMultiple = false;
            List<DataRow> filas = Buscar(config);
            config.PermitirSeleccionMultiple = multiple;
            return filas?.FirstOrDefault();
        }
    }
}
