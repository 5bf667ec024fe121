/*
 * Checks what a nurse and the administrator see when they open the care monitor (section 6001)
 * through the host. Each test builds an Entorno for one user, the nurse test first writes a
 * scheduled aviso straight into the database, and then the monitor is opened with every outgoing
 * event captured into a list. The assertions read the monitor's controls by their designer names,
 * so renaming one of those controls breaks the lookups here. Both tests expect exactly one
 * presence-state request among the captured events.
 */
using BD;
using PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.Eventos;
using PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso;
using PAComun.SistemaAvisos;
using PAComun.Zonas;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Modulo_Avisos.Tests
{
    public class MonitorTests
    {
        // The host opens the monitor (behind the licence check) and the window loads.
        private static FMonitorAsistencial AbrirMonitor(Entorno entorno, List<PGEvento> enviados)
        {
            // Replacing the server delegate with the list's Add method means events are only
            // recorded and nothing reaches a server.
            entorno.Principal.Servidor = enviados.Add;
            // Single throws if section 6001 is missing or is registered by more than one module,
            // so a bad registration fails here rather than later.
            var apartado = entorno.Principal.Modulos.SelectMany(m => m.Apartados).Single(a => a.ID == 6001);
            var monitor = (FMonitorAsistencial)entorno.Principal.AbrirApartado(apartado);
            // Lets the messages queued while the window loads run before any assertion reads its
            // controls.
            Application.DoEvents();
            return monitor;
        }

        private static T Control<T>(Control ventana, string nombre) where T : Control
        {
            // The true argument searches every nested child, and Single fails if the name is
            // absent or used twice.
            return (T)ventana.Controls.Find(nombre, true).Single();
        }

        [Fact]
        public void ElMonitorDeUnaEnfermeraCargaElPlanoSusTareasLosDisparosDe24HorasYPideLasPresencias()
        {
            using (var entorno = new Entorno("laura"))
            {
                // A live task Laura created for herself on María, every 8 hours from within the hour: 3 firings in 24 h.
                using (var dc = new BDDataContext())
                {
                    var tarea = new SAAviso
                    {
                        IDTipoAviso = 2, Texto = "Cambio postural", FechaCreacion = DateTime.Now, IDZona = 11,
                        Origen = SAActorAviso.De(SATipoActor.Trabajador, 2001),
                        Referencia = SAActorAviso.De(SATipoActor.Cliente, 1001),
                        Destinos = new List<SAActorAviso> { SAActorAviso.De(SATipoActor.Trabajador, 2001) },
                        Programacion = new SAProgramacionAviso_Periodico
                        {
                            TipoPeriodicidad = SAProgramacionAviso_Periodico.SATipoPeriodicidad.Horas, Periodicidad = 8,
                            RangoFechas = new PGRangoFecha { Desde = DateTime.Now.AddMinutes(30) }
                        }
                    };
                    var fila = new SBA_Aviso();
                    // The aviso fills a fresh row itself, and SubmitChanges has to run before the
                    // monitor opens so that its load sees the task.
                    tarea.EscribirEnBD(fila);
                    dc.SBA_Avisos.InsertOnSubmit(fila);
                    dc.SubmitChanges();
                }
                var enviados = new List<PGEvento>();
                var monitor = AbrirMonitor(entorno, enviados);

                Assert.False(monitor.SoloLectura);
                Assert.Equal("", monitor.TextoEspecial);
                Assert.Equal(2, Control<PAVisorPlano>(monitor, "_Visor").BDZonaPlanoActual.ID);
                var planificador = Control<DataGridView>(monitor, "_DGVPlanificador");
                Assert.Equal(1, planificador.Rows.Count);
                Assert.Equal("Cambio postural", ((PGTextoCompuesto)planificador.Rows[0].Cells["_ColInfo"].Value).Titulo);
                var programacion = Control<DataGridView>(monitor, "_DGVProgramacion");
                // Worked numbers: the first firing is at now+30 min, then every 8 h, giving +0.5
                // h, +8.5 h and +16.5 h; the next, at +24.5 h, falls outside the 24 hours, so
                // there are three rows.
                Assert.Equal(3, programacion.Rows.Count);
                Assert.All(programacion.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("María García López", r.Cells["_CPendienteCliente"].Value));
                // Opening must ask for the presence states exactly once, not once per loaded part.
                Assert.Single(enviados.OfType<PAEvento_SolicitarEstadoPresencias>());
                // Laura supervises nothing: the planner is read-only for her.
                Assert.False(Control<Button>(Control<PGControlPanelGestion>(monitor, "_PanelPlanificador"), "BotonNuevo").Enabled);
                monitor.Close();
            }
        }

        [Fact]
        public void ElMonitorDelAdministradorEsDeSoloLecturaConSuTextoEspecial()
        {
            using (var entorno = new Entorno("admin"))
            {
                var enviados = new List<PGEvento>();
                var monitor = AbrirMonitor(entorno, enviados);

                Assert.True(monitor.SoloLectura);
                // For the administrator the special text is the resource message, not the empty
                // string the nurse gets.
                Assert.Equal(Properties.Resources.Error_AdministradoresNoPuedenModificar, monitor.TextoEspecial);
                Assert.False(Control<Button>(Control<PGControlPanelGestion>(monitor, "_PanelPlanificador"), "BotonNuevo").Enabled);
                // The administrator's programming grid is expected to be empty.
                Assert.Equal(0, Control<DataGridView>(monitor, "_DGVProgramacion").Rows.Count);
                Assert.Single(enviados.OfType<PAEvento_SolicitarEstadoPresencias>());
                monitor.Close();
            }
        }
    }
}
