/*
 * Checks that a pending-alarm reminder is due on creation, stops being due once marked done, and
 * is due again when its interval has already passed.
 */
using Modulo_Avisos.Clases.RecordatorioAlarmasPendientes;
using Xunit;

namespace Modulo_Avisos.Tests
{
    public class RecordatorioAlarmasPendientesTests
    {
        [Fact]
        public void RecuerdaAlEmpezarYDespuesSoloCuandoPasaElIntervalo()
        {
            var recordatorio = new RecordatorioAlarmasPendientes(60);
            Assert.True(recordatorio.HayQueDecirAlarmasPendientes);

            recordatorio.RecodatorioAlarmasPendientesRealizado();
            Assert.False(recordatorio.HayQueDecirAlarmasPendientes);

            // With a negative interval, the reminder stays due even right after being marked done.
            var vencido = new RecordatorioAlarmasPendientes(-1);
            vencido.RecodatorioAlarmasPendientesRealizado();
            Assert.True(vencido.HayQueDecirAlarmasPendientes);
        }
    }
}
