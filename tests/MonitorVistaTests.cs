/*
 * Drives the monitor's plan, list, navigation, automatic advance, type filters and sound through
 * the host's simulated devices and aviso server. The helpers create five avisos (three device
 * calls, a task and a message), press Krypton header buttons by raising the private OnClick of
 * their inner control, and fire timers by raising OnTick. The state is read back through named
 * controls: visible list rows, alarm objects on the plan, per-zone counts in the navigator, and
 * the current selection. Grabar wraps the existing server delegate so events are recorded and,
 * unless filtered out, still forwarded. Registro collects Trace output. Application.DoEvents after
 * each action lets the window process what arrived before the assertions run.
 */
using BD;
using ComponentFactory.Krypton.Toolkit;
using Modulo_Avisos.Clases;
using PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso;
using PAComun.ServicioTelefonia;
using PAComun.ServicioVoz;
using PAComun.SistemaAvisos;
using PAComun.Zonas;
using PGNucleo;
using PGNucleo.SCN;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Modulo_Avisos.Tests
{
    // The monitor's plan, navigation, automatic advance, type filters and sound, with avisos on both floors.
    public class MonitorVistaTests
    {
        /// <summary>
        /// Private instance members: used to reach private fields and the protected OnClick and
        /// OnTick methods.
        /// </summary>
        private const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;

        private static T C<T>(Control ventana, string nombre) where T : Control => (T)ventana.Controls.Find(nombre, true).Single();

        // Every event the monitor sends reaches the real server and is kept.
        private static List<PGEvento> Grabar(Entorno entorno, Func<PGEvento, bool> servir = null)
        {
            var enviados = new List<PGEvento>();
            var servidor = entorno.Principal.Servidor;
            // The previous delegate is captured before it is replaced, so the real server still
            // runs. servir decides per event whether to forward it; when it is null, every event
            // is forwarded.
            entorno.Principal.Servidor = e => { enviados.Add(e); if (servir?.Invoke(e) ?? true) servidor(e); };
            return enviados;
        }

        private static FMonitorAsistencial Abrir(Entorno entorno)
        {
            var monitor = (FMonitorAsistencial)entorno.Principal.AbrirApartado(entorno.Principal.Modulos.SelectMany(m => m.Apartados).Single(a => a.ID == 6001));
            Application.DoEvents();
            return monitor;
        }

        private static void Aviso(Entorno entorno, int tipo, int zona, string texto)
        {
            // Sent straight to the aviso server as a creation event with immediate programming,
            // from worker 2002 to worker 2001.
            entorno.Principal.ServidorAvisos.Recibir(new SAEvento_CrearNuevoAviso { Aviso = new SAAviso
            {
                IDTipoAviso = tipo, Texto = texto, IDZona = zona, Origen = SAActorAviso.De(SATipoActor.Trabajador, 2002),
                Destinos = new List<SAActorAviso> { SAActorAviso.De(SATipoActor.Trabajador, 2001) }, Programacion = new SAProgramacionAviso_Inmediato()
            } });
        }

        // Calls from room 101, its bathroom (ground floor) and room 201 (first floor), a task in room 202 and a message in room 102.
        private static void Avisos(Entorno entorno)
        {
            // Together with the two avisos below this gives five: three on the ground floor
            // (Habitación 101, Baño 101, the message in 102) and two on the first floor (201 and
            // the task in 202). That is where the navigator counts "Planta baja 3" and "Planta
            // primera 2" come from.
            foreach (int recurso in new[] { 101, 1111, 201 })
                entorno.Principal.Dispositivos.Llamar(recurso);
            Aviso(entorno, 2, 22, "Curar a Carmen");
            Aviso(entorno, 1, 12, "Llamar a la familia");
            Application.DoEvents();
        }

        // A button of a header group pressed by the user.
        private static void Pulsar(Control ventana, string grupo, string boton)
        {
            // Reads the private field named Boton and raises OnClick on it, standing in for a user
            // click. If that field is renamed, the helper fails.
            var caja = (Control)typeof(ButtonSpecHeaderGroup).GetField("Boton", Privado).GetValue(Boton(ventana, grupo, boton));
            typeof(Control).GetMethod("OnClick", Privado).Invoke(caja, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        private static ButtonSpecHeaderGroup Boton(Control ventana, string grupo, string boton) =>
            C<KryptonHeaderGroup>(ventana, grupo).ButtonSpecs.Single(b => b.UniqueName == boton);

        /// <summary>
        /// Fetches a timer from its private field by name, so tests can inspect it or fire it.
        /// </summary>
        private static Timer Reloj(FMonitorAsistencial monitor, string nombre) => (Timer)typeof(FMonitorAsistencial).GetField(nombre, Privado).GetValue(monitor);

        private static void Tick(Timer reloj, int veces = 1)
        {
            // Invoking OnTick runs the tick handlers straight away, without waiting for Interval
            // or checking Enabled.
            for (int i = 0; i < veces; i++)
                typeof(Timer).GetMethod("OnTick", Privado).Invoke(reloj, new object[] { EventArgs.Empty });
        }

        private static string Titulo(object objeto) => ((ObjetoPintable)objeto).InformacionLista.Informacion.Titulo;

        private static List<string> Lista(FMonitorAsistencial monitor) =>
            C<DataGridView>(monitor, "_DGVListaElementos").Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => Titulo(r.Tag)).ToList();

        private static List<string> EnPlano(FMonitorAsistencial monitor) =>
            C<PAVisorPlano>(monitor, "_Visor").Escena.Objetos.OfType<SCNObjeto_Alarma>().Select(o => Titulo(o.Tag)).ToList();

        // Each zone of the navigator with the count drawn on it.
        private static List<string> Cuentas(FMonitorAsistencial monitor) =>
            C<PAVisorPlano>(monitor, "_VisorNavegador").Escena.Objetos.OfType<SCNObjeto_Zona>().Select(z => z.BDZona.Nombre + " " +
                z.Hijos.Where(h => h.ID == "NALARMAS").SelectMany(h => h.Hijos).OfType<SCNObjeto_Texto>().SingleOrDefault()?.TextoCompuesto.Titulo).ToList();

        // What is selected in the list, what is marked on the plan, and the heading of the properties panel.
        private static string[] Seleccion(FMonitorAsistencial monitor) => new[]
        {
            Titulo(C<DataGridView>(monitor, "_DGVListaElementos").SelectedRows.Cast<DataGridViewRow>().Single().Tag),
            Titulo(C<PAVisorPlano>(monitor, "_Visor").Escena.Objetos.OfType<SCNObjeto_Alarma>().Single(o => o.Seleccionado).Tag),
            C<KryptonHeader>(monitor, "_HAlarma").Values.Heading
        };

        private static string[] Tres(string titulo) => new[] { titulo, titulo, titulo };

        // The application's log (PGLog writes to Trace).
        private sealed class Registro : TraceListener
        {
            public List<string> Lineas { get; } = new List<string>();
            /// <summary>
            /// Registers itself on construction and is removed in Dispose, so the using blocks keep
            /// the listener from outliving its test.
            /// </summary>
            public Registro() { Trace.Listeners.Add(this); }
            /// <summary>
            /// Only WriteLine calls are kept; partial writes are ignored.
            /// </summary>
            public override void Write(string mensaje) { }
            public override void WriteLine(string mensaje) => Lineas.Add(mensaje);
            protected override void Dispose(bool disposing) { Trace.Listeners.Remove(this); base.Dispose(disposing); }
        }

        [Fact]
        public void ElegirUnaPlantaMuestraSusAvisosYAnteriorSiguienteOLaFilaSeleccionanElMismoEnListaPlanoYPropiedades()
        {
            using (var entorno = new Entorno("laura"))
            {
                var monitor = Abrir(entorno);
                Avisos(entorno);
                var navegador = C<PAVisorPlano>(monitor, "_VisorNavegador");
                Assert.Equal(new[] { "Planta baja 3", "Planta primera 2" }, Cuentas(monitor));

                // Clicking zone 3 in the navigator switches the main plan to the first floor and
                // shows only that floor's avisos.
                navegador.ControlEscena.PulsarObjeto(navegador.Escena.Objetos.OfType<SCNObjeto_Zona>().Single(z => z.BDZona.ID == 3));
                Assert.Equal("Planta primera", C<PAVisorPlano>(monitor, "_Visor").BDZonaPlanoActual.Nombre);
                Assert.Equal(new[] { "Llamada desde Habitación 201", "Curar a Carmen" }, EnPlano(monitor));

                Pulsar(monitor, "_HGAlarmaEnPlano", "_BAlarmaSiguiente"); // from the first shown, back on the ground floor
                // Tres requires the list, the plan and the properties heading to agree on the same
                // aviso.
                Assert.Equal(Tres("Llamada desde Baño 101"), Seleccion(monitor));
                Pulsar(monitor, "_HGAlarmaEnPlano", "_BAlarmaPrevia");
                Pulsar(monitor, "_HGAlarmaEnPlano", "_BAlarmaPrevia");
                Assert.Equal(Tres("Llamar a la familia"), Seleccion(monitor));

                var lista = C<DataGridView>(monitor, "_DGVListaElementos");
                // Setting CurrentCell selects that row, which also moves the plan to the task's
                // floor and fills the properties panel.
                lista.CurrentCell = lista.Rows.Cast<DataGridViewRow>().Single(r => Titulo(r.Tag) == "Curar a Carmen").Cells[1];
                Assert.Equal(Tres("Curar a Carmen"), Seleccion(monitor));
                Assert.Equal("Planta primera", C<PAVisorPlano>(monitor, "_Visor").BDZonaPlanoActual.Nombre);
                // The task was created in zone 22, which the panel shows as Habitación 202.
                Assert.Contains(C<PGLabelCompuesto>(monitor, "_LPropiedadesAlarma").TextoCompuesto.Apartados, a => a.Valor == "Habitación 202");
                monitor.Close();
            }
        }

        [Fact]
        public void ElAvanceAutomaticoPasaAlSiguienteCada5SegundosHastaQueSeApaga()
        {
            using (var entorno = new Entorno("laura"))
            {
                var monitor = Abrir(entorno);
                Avisos(entorno);
                Pulsar(monitor, "_HGAlarmaEnPlano", "_BAvanceAutomatico");
                var reloj = Reloj(monitor, "_TimerAvanceAlarma");
                Assert.True(reloj.Enabled);
                // The advance fires every 5000 ms, that is, every 5 seconds.
                Assert.Equal(5000, reloj.Interval);

                // Each tick moves the selection one aviso on: first to Baño 101, then to
                // Habitación 201.
                Tick(reloj);
                Assert.Equal(Tres("Llamada desde Baño 101"), Seleccion(monitor));
                Tick(reloj);
                Assert.Equal(Tres("Llamada desde Habitación 201"), Seleccion(monitor));

                Pulsar(monitor, "_HGAlarmaEnPlano", "_BAvanceAutomatico");
                // A second press stops the timer and unchecks the button.
                Assert.False(reloj.Enabled);
                Assert.Equal(ButtonCheckState.Unchecked, Boton(monitor, "_HGAlarmaEnPlano", "_BAvanceAutomatico").Checked);
                monitor.Close();
            }
        }

        [Fact]
        public void CadaBotonDeTipoOcultaYMuestraSuTipoEnListaYPlano()
        {
            using (var entorno = new Entorno("laura"))
            {
                var monitor = Abrir(entorno);
                Avisos(entorno);
                // Starts a presence of worker 2003 in zone 21. Presences begin hidden, so the list
                // keeps the five avisos.
                entorno.Principal.Dispositivos.IniciarPresencia(2003, 21);
                Application.DoEvents();
                var todos = Lista(monitor);
                Assert.Equal(5, todos.Count); // presences start hidden

                // Each tuple holds a button, the titles it hides, and the navigator counts while
                // they are hidden. For example, hiding the calls leaves only the message on the
                // ground floor (1) and only the task on the first floor (1).
                foreach (var (boton, oculta, cuentas) in new[]
                {
                    ("_BChkAlarmas", new[] { "Llamada desde Habitación 101", "Llamada desde Baño 101", "Llamada desde Habitación 201" }, new[] { "Planta baja 1", "Planta primera 1" }),
                    ("_BChkTareas", new[] { "Curar a Carmen" }, new[] { "Planta baja 3", "Planta primera 1" }),
                    ("_BChkMensajes", new[] { "Llamar a la familia" }, new[] { "Planta baja 2", "Planta primera 2" })
                })
                {
                    Pulsar(monitor, "_HGListaElementos", boton);
                    Assert.Equal(todos.Except(oculta), Lista(monitor));
                    Assert.Equal(cuentas, Cuentas(monitor));
                    Assert.Empty(EnPlano(monitor).Intersect(oculta));
                    // Pressing the button again shows its type, restoring the full list.
                    Pulsar(monitor, "_HGListaElementos", boton);
                    Assert.Equal(todos, Lista(monitor));
                }

                Pulsar(monitor, "_HGListaElementos", "_BChkPresencias");
                // With presences shown there are six rows. The first floor count rises from 2 to
                // 3, so zone 21 is on that floor.
                Assert.Equal(6, Lista(monitor).Count);
                Assert.Equal(new[] { "Planta baja 3", "Planta primera 3" }, Cuentas(monitor));
                Pulsar(monitor, "_HGListaElementos", "_BChkPresencias");
                Assert.Equal(todos, Lista(monitor));
                monitor.Close();
            }
        }

        [Fact]
        public void SinMotorDeVozUnaAlarmaNuevaSuenaAquiYElAltavozApagadoSeGuardaParaEsteTerminal()
        {
            using (var entorno = new Entorno("laura"))
            using (var log = new Registro())
            {
                var enviados = Grabar(entorno);
                var monitor = Abrir(entorno);
                // On opening, the monitor requests these two prerecorded messages, in this order.
                Assert.Equal(new[] { (int)TVozPorDefecto.NuevoEventoAlarma, (int)TVozPorDefecto.HayEventosPendientes },
                    enviados.OfType<SVPeticionMensajePregrabado>().Select(p => p.IDMensaje));

                entorno.Principal.Dispositivos.Llamar(101);
                Application.DoEvents();
                Assert.Contains(log.Lineas, l => l.Contains("Notificación de voz el aviso"));
                // With no voice engine, no voice request goes to the server. The sound plays
                // locally, and the log line above records the notification.
                Assert.Empty(enviados.OfType<SVPeticionMensajeVoz>()); // played here
                Assert.DoesNotContain(log.Lineas, l => l.Contains("Error reproduciendo sonido"));

                // Turning the speaker off is saved for this terminal. Reopening on the same IP
                // keeps it off, and a different local IP sees it on.
                Pulsar(monitor, "_HGListaElementos", "_BAltavoz");
                monitor.Close();
                monitor = Abrir(entorno);
                Assert.Equal(ButtonCheckState.Unchecked, Boton(monitor, "_HGListaElementos", "_BAltavoz").Checked);
                monitor.Close();
                try
                {
                    PGUtilidades.IPLocal = "127.0.0.99"; // another terminal
                    monitor = Abrir(entorno);
                    Assert.Equal(ButtonCheckState.Checked, Boton(monitor, "_HGListaElementos", "_BAltavoz").Checked);
                    monitor.Close();
                }
                finally
                {
                    // Reset in finally so later tests run with the default local IP.
                    PGUtilidades.IPLocal = null;
                }
            }
        }

        // With a voice engine the server says each new alarm and, at the alarm type's interval, how many are pending; the speaker off silences it.
        [Fact]
        public void ConMotorDeVozElServidorDiceLasAlarmasNuevasYLasPendientesAlIntervaloDeSuTipo()
        {
            using (var entorno = new Entorno("laura"))
            {
                using (var dc = new BDDataContext())
                {
                    // With MensajeAlarma on in service 3's configuration, the server speaks new
                    // alarms in this test.
                    dc.PGT_Servicios.First(s => s.ID == 3).EscribirConfiguracion(new ConfiguracionServicioTelefonia { MensajeAlarma = true });
                    var alarma = dc.SBA_TipoAvisos.First(t => t.ID == 3);
                    var configuracion = alarma.LeerConfiguracion();
                    // The pending reminder for aviso type 3 is set to 1, which here is one second.
                    configuracion.TiempoRecordatorioAvisosPendientes = 1;
                    alarma.EscribirConfiguracion(configuracion);
                    dc.SubmitChanges();
                }
                var enviados = Grabar(entorno);
                var monitor = (FMonitorAsistencial)entorno.Principal.AbrirApartado(entorno.Principal.Modulos.SelectMany(m => m.Apartados).Single(a => a.ID == 6001));
                var refresco = Reloj(monitor, "_TimerRefrescoPlano");
                // The refresh timer is stopped so that only manual ticks can trigger reminders.
                refresco.Stop(); // its ticks are driven here
                Application.DoEvents();
                List<string> Dichos() => enviados.OfType<SVPeticionMensajeVoz>().Select(p => p.Mensaje).ToList();

                entorno.Principal.Dispositivos.Llamar(101);
                entorno.Principal.Dispositivos.Llamar(201);
                Application.DoEvents();
                Assert.Equal(new[] { "Llamada desde Habitación 101", "Llamada desde Habitación 201" }, Dichos());
                // Worked numbers: 4 ticks give one reminder, the 1.1 s sleep passes the 1 s
                // interval, and 2 more ticks give a second one. That makes two pending messages
                // after the two announcements.
                Tick(refresco, 4); // reminded once, then not again within the second
                System.Threading.Thread.Sleep(1100);
                Tick(refresco, 2);
                // The expected reminder is the resource text with 2 pending alarms filled in.
                var pendientes = string.Format(Properties.Resources.FGestionAlarmas_Hay0AlarmasPendientes, 2);
                Assert.Equal(new[] { pendientes, pendientes }, Dichos().Skip(2));

                Pulsar(monitor, "_HGListaElementos", "_BAltavoz");
                entorno.Principal.Dispositivos.Llamar(1111);
                Application.DoEvents();
                // With the speaker off, the call from 1111 is not spoken, so the count stays at 4.
                Assert.Equal(4, Dichos().Count);
                monitor.Close();
            }
        }

        // A server that never sent the prerecorded sounds: playing the new alarm's sound fails into the log, and the alarm shows all the same.
        [Fact]
        public void SinLosSonidosDelServidorLaAlarmaNuevaSeMuestraYElFalloQuedaEnElRegistro()
        {
            using (var entorno = new Entorno("laura"))
            using (var log = new Registro())
            {
                // Prerecorded requests are recorded but never forwarded, so the server never sends
                // the sounds.
                Grabar(entorno, e => !(e is SVPeticionMensajePregrabado));
                var monitor = Abrir(entorno);
                entorno.Principal.Dispositivos.Llamar(101);
                Application.DoEvents();
                Assert.Equal(new[] { "Llamada desde Habitación 101" }, Lista(monitor));
                Assert.Contains(log.Lineas, l => l.Contains("Error reproduciendo sonido"));
                monitor.Close();
            }
        }

        // The last shown type cannot be hidden too; hiding the selected object's type selects the first one still shown; with one shown there is no next.
        [Fact]
        public void NoSeOcultanTodosLosTiposYOcultarElDelSeleccionadoPasaAlPrimeroQueQueda()
        {
            using (var entorno = new Entorno("laura"))
            {
                var monitor = Abrir(entorno);
                Avisos(entorno);
                // Hiding the selected call's type moves the selection to the first aviso still
                // shown, the task.
                Pulsar(monitor, "_HGListaElementos", "_BChkAlarmas");
                Assert.Equal(Tres("Curar a Carmen"), Seleccion(monitor));
                Pulsar(monitor, "_HGListaElementos", "_BChkTareas");
                Assert.Equal(Tres("Llamar a la familia"), Seleccion(monitor));
                // With only the message shown there is nothing to advance to, so Siguiente is
                // disabled.
                Assert.Equal(ButtonEnabled.False, Boton(monitor, "_HGAlarmaEnPlano", "_BAlarmaSiguiente").Enabled);

                // Hiding the last shown type is refused: the button keeps its state and the
                // message stays listed.
                Pulsar(monitor, "_HGListaElementos", "_BChkMensajes"); // presences are hidden already
                Assert.Equal(ButtonCheckState.Unchecked, Boton(monitor, "_HGListaElementos", "_BChkMensajes").Checked);
                Assert.Equal(new[] { "Llamar a la familia" }, Lista(monitor));
                monitor.Close();
            }
        }

        // An alarm's information takes several lines in the list: its row holds them all.
        [Fact]
        public void LaFilaDeUnaAlarmaMuestraTodasLasLineasDeSuInformacion()
        {
            using (var entorno = new Entorno("laura"))
            {
                var monitor = Abrir(entorno);
                entorno.Principal.Dispositivos.Llamar(101);
                Application.DoEvents();
                var lista = C<DataGridView>(monitor, "_DGVListaElementos");
                string informacion = lista.Rows[0].Cells["_ColInformacion"].Value.ToString();
                Assert.True(informacion.Split('\n').Length > 1);
                // The row is expected to be taller than the measured height of the text alone,
                // because it holds every line plus margins.
                Assert.True(lista.Rows[0].Height > TextRenderer.MeasureText(informacion, lista.Font).Height); // its lines and the margins around them
                monitor.Close();
            }
        }
    }
}
