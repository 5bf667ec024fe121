namespace Modulo_Avisos.Clases.RecordatorioAlarmasPendientes
{
    using System;

    /// <summary>
    /// Recordatorio de que hay alarmas pendientes
    /// </summary>
    public class RecordatorioAlarmasPendientes
    {
        public bool HayQueDecirAlarmasPendientes
        {
            // The comparison is strict and uses UTC, so local clock changes don't shift the
            // schedule. Exactly at the scheduled instant this is still false.
            get { return _SiguienteRecordatorioAlarmasPendientes < DateTime.UtcNow; }
        }

        /// <summary>
        /// Tiempo entre dos recordatorios seguidos sobre la existencia de alarmas pendientes
        /// </summary>
        private int _SegundosEntreRecordatoriosAlarmasPendientes = 60;

        /// <summary>
        /// Indica el momento en el que se realizará el siguiente recordatorio sobre la existencia de alarmas pendientes
        /// </summary>
        private DateTime _SiguienteRecordatorioAlarmasPendientes = DateTime.UtcNow.AddDays(-1.0);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tiempoRecordatorioAlarmasPendientes">Tiempo entre recordatorios</param>
        public RecordatorioAlarmasPendientes(int tiempoRecordatorioAlarmasPendientes)
        {
            // The value is in seconds. With 60, a reminder done at time T makes this true again
            // only after T + 60 s.
            _SegundosEntreRecordatoriosAlarmasPendientes = tiempoRecordatorioAlarmasPendientes;
        }

        /// <summary>
        /// Indica que acaba de realizarse un recordatorio sobre la existencia de alarmas pendientes
        /// </summary>
        public void RecodatorioAlarmasPendientesRealizado()
        {
            _SiguienteRecordatorioAlarmasPendientes = DateTime.UtcNow.AddSeconds(_SegundosEntreRecordatoriosAlarmasPendientes);
        }
    }
}
