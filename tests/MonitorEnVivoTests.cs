/*
 * Drives the assistance monitor end to end: the host opens apartado 6001, devices raise calls and
 * presences, other posts' avisos come in through ServidorAvisos.Recibir, and a wrapper around
 * Principal.Servidor records every event the window sends. The helpers find controls by name, read
 * the pending list, plan and navigator, and click through protected handlers via reflection.
 * Esperar pumps the message loop so the server's answers reach the window before each assertion.
 * Modal dialogs throw unless a test sets PGDialogoModal.Respuesta before the click that opens
 * them.
 */
using BD;
using ComponentFactory.Krypton.Toolkit;
using Modulo_Avisos.Clases;
using PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.ConfiguracionServicio;
using PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.Enum;
using PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.Eventos;
using PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso;
using PAComun.Clases.NewSistemaCodificaciones.Eventos;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
using PAComun.Clases.NewSistemaCodificaciones.Presencia;
using PAComun.SistemaAvisos;
using PAComun.Zonas;
using PGNucleo;
using PGNucleo.SCN;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Modulo_Avisos.Tests
{
    // The monitor at work: the host opens it behind the licence check; the devices, other posts and the alarm server stand-in feed it.
    public class MonitorEnVivoTests
    {
        /// <summary>
        /// Wraps the host's Servidor so each event is added to enviados first and then forwarded
        /// unchanged; the dialog answer throws, so an unexpected modal fails the test instead of
        /// blocking it.
        /// </summary>
        private static FMonitorAsistencial Abrir(Entorno entorno, List<PGEvento> enviados)
        {
            var servidor = entorno.Principal.Servidor;
            entorno.Principal.Servidor = e => { enviados.Add(e); servidor(e); };
            PGDialogoModal.Respuesta = d => throw new InvalidOperationException("A dialog opened: " + d.Text);
            var apartado = entorno.Principal.Modulos.SelectMany(m => m.Apartados).Single(a => a.ID == 6001);
            var monitor = (FMonitorAsistencial)entorno.Principal.AbrirApartado(apartado);
            // Lets the window's first load from the server arrive before the monitor is handed
            // back.
            Esperar();
            return monitor;
        }

        // The server's answers reach the window through the host's event delivery on the UI thread.
        private static void Esperar()
        {
            // A fixed number of passes; each DoEvents handles the messages queued so far, so a
            // chain of answers posted one after another needs one pass per step.
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        /// <summary>
        /// Searches every nested control; Single throws on zero or several matches, and the cast
        /// throws on a wrong control type.
        /// </summary>
        private static T C<T>(Control ventana, string nombre) where T : Control => (T)ventana.Controls.Find(nombre, true).Single();

        private static DataGridView Lista(FMonitorAsistencial m) => C<DataGridView>(m, "_DGVListaElementos");

        /// <summary>
        /// Hidden rows are left out, so objects filtered by a header toggle do not count; the order
        /// returned is the grid's row order, which the tests treat as list order.
        /// </summary>
        private static List<ObjetoPintable> Pendientes(FMonitorAsistencial m) =>
            Lista(m).Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => (ObjetoPintable)r.Tag).ToList();

        /// <summary>
        /// Rows are matched on their Tag by reference.
        /// </summary>
        private static DataGridViewRow Fila(FMonitorAsistencial m, ObjetoPintable op) => Lista(m).Rows.Cast<DataGridViewRow>().Single(r => r.Tag == op);

        /// <summary>
        /// The action text may wrap over lines, so newlines become spaces and it compares as one
        /// sentence.
        /// </summary>
        private static string Accion(FMonitorAsistencial m, ObjetoPintable op) => ((string)Fila(m, op).Cells["_ColPendienteDe"].Value).Replace("\n", " ");

        /// <summary>
        /// Alarm objects are collected from the children of every top-level scene object; each
        /// one's Tag is the listed object it draws.
        /// </summary>
        private static List<object> EnPlano(FMonitorAsistencial m) =>
            C<PAVisorPlano>(m, "_Visor").Escena.Objetos.SelectMany(o => o.Hijos).OfType<SCNObjeto_Alarma>().Select(o => o.Tag).ToList();

        /// <summary>
        /// Same as EnPlano but limited to the children of one zone, so a move between rooms can be
        /// checked.
        /// </summary>
        private static List<object> EnZonaDelPlano(FMonitorAsistencial m, int idZona) =>
            C<PAVisorPlano>(m, "_Visor").Escena.Objetos.OfType<SCNObjeto_Zona>().Single(z => z.BDZona.ID == idZona).Hijos.OfType<SCNObjeto_Alarma>().Select(o => o.Tag).ToList();

        // The count the navigator shows on a floor.
        private static string EnNavegador(FMonitorAsistencial m, int idZona) =>
            C<PAVisorPlano>(m, "_VisorNavegador").Escena.Objetos.OfType<SCNObjeto_Zona>().Single(z => z.BDZona.ID == idZona)
                .Hijos.SingleOrDefault(o => o.ID == "NALARMAS")?.Hijos.OfType<SCNObjeto_Texto>().Single().TextoCompuesto.Titulo;

        // The user clicks the action button of the object's row in the pending list.
        private static void Pulsar(FMonitorAsistencial m, ObjetoPintable op)
        {
            var lista = Lista(m);
            // OnCellContentClick is protected, so it is invoked by reflection on the
            // _ColPendienteDe cell of the object's row, as a real click would raise it.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(lista, new object[] { new DataGridViewCellEventArgs(lista.Columns["_ColPendienteDe"].Index, Fila(m, op).Index) });
        }

        /// <summary>
        /// Depth first, each child before its own descendants; used to reach header checkboxes
        /// nested inside panels.
        /// </summary>
        private static IEnumerable<Control> Descendientes(Control c) => c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Descendientes(h)));

        // The user clicks a button of the list's header.
        private static void PulsarCabecera(FMonitorAsistencial m, string texto) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Descendientes(m).OfType<CheckBox>().Single(b => b.Text == texto), new object[] { EventArgs.Empty });

        // Another post or the planner sends an aviso to the server; immediate unless a programme is given.
        private static void Crear(Entorno entorno, int idTipoAviso, SAActorAviso destino, int? idZona = null, int prioridad = 0, TimeSpan? finEsperado = null)
        {
            // The origin is always worker 2005 and the text is "Aviso " plus the destination ID,
            // which the message tests compare against; a null idZona leaves the aviso without a
            // room.
            entorno.Principal.ServidorAvisos.Recibir(new SAEvento_CrearNuevoAviso
            {
                Aviso = new SAAviso
                {
                    IDTipoAviso = idTipoAviso, Texto = "Aviso " + destino.ID, Prioridad = prioridad, IDZona = idZona, HoraFinEsperada = finEsperado,
                    Origen = SAActorAviso.De(SATipoActor.Trabajador, 2005), Destinos = { destino }
                }
            });
        }

        // In FCodificarAlarma the user names María, a serious fall and what was seen.
        private static void ResponderCodificacion() => PGDialogoModal.Respuesta = d =>
        {
            // The severity grid is answered by ticking column 0 of its second row; this branch
            // runs when BotonEditar below opens that dialog.
            if (d.Control is KryptonDataGridView gravedad)
            {
                gravedad[0, 1].Value = true;
                return true;
            }
            // Any other dialog is taken to be the coding form; the cast throws if it is not.
            var formulario = (FCodificarAlarma)d.Control;
            var campos = C<GestorClase>(formulario, "_GCMotivo");
            // Resident 1001 and motivo 1 are the values the coding test reads back from the
            // database.
            campos["REFERENCIA"].Valor = 1001;
            campos["MOTIVO"].Valor = 1;
            var parametros = C<DataGridView>(formulario, "_DGParametros");
            // Selecting the Gravedad row makes BotonEditar edit that parameter, whose dialog is
            // answered by the grid branch above.
            parametros.CurrentCell = parametros.Rows.Cast<DataGridViewRow>().Single(r => ((SAParametroCodificacion)r.Tag).Nombre == "Gravedad").Cells[0];
            C<Button>(formulario, "BotonEditar").PerformClick();
            campos["OBSERVACIONES"].Valor = "Sin heridas";
            return true;
        };

        [Fact]
        public void UnaLlamadaSeListaPorPrioridadYEnElPlanoSeAtiendeEnUnClicYSeCodificaHastaDesaparecer()
        {
            using (var entorno = new Entorno("laura"))
            {
                var enviados = new List<PGEvento>();
                var monitor = Abrir(entorno, enviados);
                // A message for laura (2001) is created before the call, yet the call is listed
                // first: alarms rank above messages.
                Crear(entorno, 1, SAActorAviso.De(SATipoActor.Trabajador, 2001));
                // Device 1111 raises a call in zone 111, which the navigator counts on zone 2.
                entorno.Principal.Dispositivos.Llamar(1111);
                Esperar();

                var alarma = (ObjetoPintableAvisoAlarma)Pendientes(monitor)[0];
                Assert.IsType<ObjetoPintableAvisoMensaje>(Pendientes(monitor)[1]);
                Assert.Equal(111, alarma.Zona.Valor);
                Assert.Equal(new object[] { alarma }, EnPlano(monitor));
                Assert.Equal("1", EnNavegador(monitor, 2));
                Assert.Equal("Acudir a la llamada", Accion(monitor, alarma));

                Pulsar(monitor, alarma);
                // Attending sends exactly one action, of type 3.
                Assert.Equal(3, enviados.OfType<SAEvento_RealizarAccion>().Single().AccionRealizada.IDTipoAccion);
                // The row shows this text until the server's answer arrives.
                Assert.Equal("Procesando petición...", Accion(monitor, alarma));
                Esperar();
                Assert.Equal("Codificar el motivo de la llamada", Accion(monitor, alarma));

                // Dialog answers must be in place before the click that opens the coding form.
                ResponderCodificacion();
                Pulsar(monitor, alarma);
                Esperar();
                Assert.DoesNotContain(alarma, Pendientes(monitor));
                Assert.Empty(EnPlano(monitor));
                // The navigator has no count node left once its last alarm is gone, so null is
                // expected.
                Assert.Null(EnNavegador(monitor, 2));
                monitor.Close();
            }
        }

        [Fact]
        public void LaCodificacionDeUnaLlamadaAtendidaEnOtroPuestoGuardaResidenteMotivoParametrosYObservaciones()
        {
            using (var entorno = new Entorno("laura"))
            {
                var enviados = new List<PGEvento>();
                var monitor = Abrir(entorno, enviados);
                entorno.Principal.Dispositivos.Llamar(1111);
                Esperar();
                // The pending action is read from the listed call so the action from another post
                // carries its ID and firing.
                var pendiente = ((ObjetoPintableAvisoAlarma)Pendientes(monitor).Single()).AccionPendiente;
                // Pedro attends the call at the room's terminal.
                entorno.Principal.ServidorAvisos.Recibir(new SAEvento_RealizarAccion
                {
                    AccionRealizada = new SAAccion_Realizada
                    {
                        IDAccionPendiente = pendiente.IDAccionPendiente, DisparoAviso = pendiente.DisparoAviso, IDTipoAccion = 3,
                        Realizador = SAActorAviso.De(SATipoActor.Trabajador, 2002)
                    }
                });
                Esperar();

                var alarma = Pendientes(monitor).Single();
                ResponderCodificacion();
                Pulsar(monitor, alarma);
                Esperar();

                using (var dc = new BDDataContext())
                {
                    // Action type 5 is the coding; its realizador is the signed-in 2001, although
                    // 2002 attended the call.
                    var codificada = dc.SBA_AccionRealizadas.Single(r => r.IDTipoAccion == 5);
                    Assert.Equal((2001, 1001, 1, "Sin heridas"), (codificada.IDRealizador, codificada.IDReferencia, codificada.IDTipoMotivoAccion, codificada.Observaciones));
                    Assert.Contains("2=2", codificada.ValoresParametros.Split('\n')); // Gravedad: Grave
                }
                Assert.Empty(Pendientes(monitor));
                monitor.Close();
            }
        }

        // The alarm service asks for a worker's presence in the room within the last 30 minutes before tasks are registered there.
        private static void ExigirPresencia()
        {
            using (var dc = new BDDataContext())
            {
                // Service 5's configuration is read, changed and written back; SubmitChanges
                // stores it. The tests call this before opening the monitor.
                var servicio = dc.PGT_Servicios.Single(s => s.ID == 5);
                var configuracion = (ConfiguracionServicioAlarmasResidenciales)servicio.LeerConfiguracion();
                configuracion.PresenciaParaAtenderTareas = TPresenciaParaAtenderTareas.Necesaria;
                servicio.EscribirConfiguracion(configuracion);
                dc.SubmitChanges();
            }
        }

        // A task of a worker on María in room 101, due a minute ago and not fired yet (as the planner left it): the next minute fires it.
        private static ObjetoPintableAvisoTarea TareaVencida(Entorno entorno, FMonitorAsistencial monitor, int idTrabajador, int idMotivo)
        {
            using (var dc = new BDDataContext())
            {
                // The aviso writes itself into a new row that is inserted straight into the
                // database, so the server only learns of it on its next minute tick.
                var fila = new SBA_Aviso();
                new SAAviso
                {
                    // Zone 11 is room 101, and priority -1 places tasks below messages in the
                    // list.
                    IDTipoAviso = 2, Texto = "Tarea de María", IDZona = 11, Prioridad = -1,
                    Origen = SAActorAviso.De(SATipoActor.Trabajador, 2005), Referencia = SAActorAviso.De(SATipoActor.Cliente, 1001),
                    Destinos = { SAActorAviso.De(SATipoActor.Trabajador, idTrabajador) },
                    Motivo = SAMotivoCodificacion.DeBD(dc.SBA_TipoMotivoAccions.Single(m => m.ID == idMotivo)),
                    Programacion = new SAProgramacionAviso_FechasEspecificas { FechasEspecificas = { DateTime.Now.AddMinutes(-1) } }
                }.EscribirEnBD(fila);
                dc.SBA_Avisos.InsertOnSubmit(fila);
                dc.SubmitChanges();
            }
            // Nothing is pending yet, which proves that the task appears only through the tick
            // below.
            Assert.Empty(Pendientes(monitor));
            // The one-minute tick fires the specific date set a minute in the past.
            entorno.Principal.ServidorAvisos.Recibir(new PGEvento_Timer1m());
            Esperar();
            // Single requires the task to be the only pending object.
            return (ObjetoPintableAvisoTarea)Pendientes(monitor).Single();
        }

        [Fact]
        public void LasTareasDeUnaHabitacionSeRegistranConLaPresenciaRecienteYLaTareaSaleDeLaLista()
        {
            using (var entorno = new Entorno("laura"))
            {
                ExigirPresencia();
                var enviados = new List<PGEvento>();
                var monitor = Abrir(entorno, enviados);
                // A task for laura (2001) with motivo 2, and her presence started in the same zone
                // 11; the returned ID is compared below with the one sent.
                var tarea = TareaVencida(entorno, monitor, 2001, 2);
                var presencia = entorno.Principal.Dispositivos.IniciarPresencia(2001, 11);
                Esperar();
                // The searcher runs its search and selects the row whose Texto is "Habitación
                // 101", using a DataTable filter expression, then answers OK.
                PGBuscador.MostrarModal = f =>
                {
                    var buscador = (PGVentanaBuscador)f;
                    buscador.Buscar();
                    buscador.Seleccion.AddRange(buscador.Resultados.Select("Texto = 'Habitación 101'"));
                    return DialogResult.OK;
                };
                // The client/zone chooser takes its zone button; the registration form gets its
                // first pending task marked as done and its first presence selected.
                PGDialogoModal.Respuesta = d =>
                {
                    if (d.Control is Ventanas.FSeleccionClienteZona seleccion)
                        C<Button>(seleccion, "_BZona").PerformClick();
                    if (d.Control is Ventanas.FRegistrarTareas registro)
                    {
                        var pendientes = C<DataGridView>(registro, "_DGVTareasPendientes");
                        pendientes.CurrentCell = pendientes[0, 0];
                        C<Button>(C<Control>(registro, "_PanelTareasPendientes"), "BotonEditar").PerformClick(); // done as the task says
                        C<DataGridView>(registro, "_DGVPresencias").Rows[0].Selected = true;
                    }
                    return true;
                };
                try
                {
                    // The header button starts the chain of dialogs answered above.
                    PulsarCabecera(monitor, "Registro de tareas");
                    Esperar();
                }
                finally
                {
                    // Puts back a plain ShowDialog so later searchers open normally.
                    PGBuscador.MostrarModal = f => f.ShowDialog();
                }

                // Exactly one coding event is sent, carrying exactly one coding.
                var codificacion = enviados.OfType<NewEventoCodificacionTerminal>().Single().Codificaciones.Single();
                // The coding names the task's firing, resident 1001, terminal 101 and laura's
                // presence.
                Assert.Equal((tarea.IDDisparoAviso, 1001, 101, presencia), (codificacion.IdentificadorQualeto, codificacion.IDPaciente, codificacion.IDTerminal, codificacion.UUIDInternoPresencia));
                // The stored coding points at the inserted task aviso and its motivo 2.
                using (var dc = new BDDataContext())
                    Assert.Equal((tarea.ID, 2), (dc.SBA_Codificacions.Single().IDAviso, dc.SBA_Codificacions.Single().IDTipoMotivoAccion));
                Assert.Empty(Pendientes(monitor));
                monitor.Close();
            }
        }

        [Fact]
        public void UnaPresenciaEnOtraHabitacionNoBastaParaLaTareaSeAvisaYNoSeEnviaNada()
        {
            using (var entorno = new Entorno("luis"))
            {
                ExigirPresencia();
                var enviados = new List<PGEvento>();
                var monitor = Abrir(entorno, enviados);
                // A task for worker 2004 in zone 11, but the presence below starts in zone 12, so
                // it does not count as presence in that room.
                var tarea = TareaVencida(entorno, monitor, 2004, 3);
                entorno.Principal.Dispositivos.IniciarPresencia(2004, 12);
                Esperar();
                Pulsar(monitor, tarea);
                Esperar();

                // Exactly one message is shown and it names presence; nothing is sent, and the
                // task stays pending.
                Assert.Contains("presencia", entorno.Mensajes.Single());
                Assert.Empty(enviados.OfType<NewEventoCodificacionTerminal>());
                Assert.Contains(tarea, Pendientes(monitor));
                monitor.Close();
            }
        }

        [Fact]
        public void LaPresenciaDeUnaTrabajadoraApareceSeMueveYSeVaEnListaYPlano()
        {
            using (var entorno = new Entorno("laura"))
            {
                var monitor = Abrir(entorno, new List<PGEvento>());
                PulsarCabecera(monitor, Properties.Resources.Informacion_Presencia); // presences are hidden at first
                var uuid = entorno.Principal.Dispositivos.IniciarPresencia(2003, 11);
                Esperar();

                // Worker 2003's presence in zone 11 is the only pending row once presences are
                // shown.
                var presencia = (ObjetoPintablePresencia)Pendientes(monitor).Single();
                Assert.Equal(11, presencia.Zona.Valor);
                Assert.Equal(new object[] { presencia }, EnPlano(monitor));

                // Moving the presence to zone 12 updates the same object rather than adding a new
                // one.
                entorno.Principal.Dispositivos.CambiarPresencia(uuid, 12);
                Esperar();
                Assert.Equal(new object[] { presencia }, Pendientes(monitor));
                Assert.Equal(12, presencia.Zona.Valor);
                Assert.EndsWith("Habitación 102", ((PGTextoCompuesto)Fila(monitor, presencia).Cells["_ColInformacion"].Value).Descripcion);
                // In the plan the object has left zone 11 and is drawn only in zone 12.
                Assert.Equal((0, 1), (EnZonaDelPlano(monitor, 11).Count, EnZonaDelPlano(monitor, 12).Count));

                entorno.Principal.Dispositivos.FinalizarPresencia(uuid);
                Esperar();
                Assert.Empty(Pendientes(monitor));
                Assert.Empty(EnPlano(monitor));

                // One reported by a terminal that is no longer in the configuration.
                var otra = SAPresencia.DeBD(new BDDataContext().SBA_Presencias.Single(p => p.UUIDInterno == uuid));
                (otra.UUIDInternoPresencia, otra.IdTerminal, otra.Accion) = (Guid.NewGuid(), 999, SAPresencia.TipoPresencia.inicio);
                // Delivered directly through EntregarEvento with a new UUID and terminal 999; it
                // is still listed.
                entorno.Principal.EntregarEvento(new PAEvento_NotificarEstadoPresencias { Accion = PAEvento_NotificarEstadoPresencias.TipoAccion.Nuevo, PresenciaModificada = otra });
                Esperar();
                Assert.Single(Pendientes(monitor));
                monitor.Close();
            }
        }

        [Fact]
        public void LaListaVaPorPrioridadLasDeIgualPrioridadPorLlegadaYLoCaducadoNoSeMuestra()
        {
            using (var entorno = new Entorno("laura"))
            {
                var monitor = Abrir(entorno, new List<PGEvento>());
                var laura = SAActorAviso.De(SATipoActor.Trabajador, 2001);
                Crear(entorno, 2, laura, 12, -1);
                entorno.Principal.Dispositivos.Llamar(1111);
                Crear(entorno, 1, laura);
                // Device 201 raises a second call, in zone 21.
                entorno.Principal.Dispositivos.Llamar(201);
                // A call whose 5 minutes to attend it ran out while this post was away.
                entorno.Principal.EntregarEvento(new SAEvento_NuevaAccionPendiente
                {
                    Aviso = new SAAviso { IDAviso = 99, IDTipoAviso = 3, IDZona = 22, Prioridad = 1 },
                    AccionPendiente = new SAAccion_Pendiente { IDAccionPendiente = 99, IDTipoAccion = 3, Destinos = { laura }, DisparoAviso = new SADisparoAviso { IDDisparoAviso = 99, IDAviso = 99, Fecha = DateTime.Now.AddMinutes(-10) } }
                });
                Esperar();

                // Calls come first, and between equal calls the earlier one (111) leads; then the
                // message, whose zone is null and so prints empty; then the priority -1 task in
                // zone 12. Aviso 99, fired ten minutes ago, is missing.
                Assert.Equal(new[] { "ObjetoPintableAvisoAlarma 111", "ObjetoPintableAvisoAlarma 21", "ObjetoPintableAvisoMensaje ", "ObjetoPintableAvisoTarea 12" },
                    Pendientes(monitor).Select(o => o.GetType().Name + " " + o.Zona.Valor));
                monitor.Close();
            }
        }

        [Fact]
        public void UnAvisoPasadoSuFinEsperadoLlevaAdmiracionYUnErrorDelServidorQuitaElProcesandoYSeMuestra()
        {
            using (var entorno = new Entorno("laura"))
            {
                var monitor = Abrir(entorno, new List<PGEvento>());
                // TimeSpan.Zero is midnight, a time of day already past, so the next tick marks
                // the message as late.
                Crear(entorno, 1, SAActorAviso.De(SATipoActor.Trabajador, 2001), finEsperado: TimeSpan.Zero); // to be read by 00:00
                Esperar();
                var mensaje = (ObjetoPintableAvisoMensaje)Pendientes(monitor).Single();
                Assert.False(mensaje.TieneAdmiracion);
                // The minute tick is where end times are checked.
                entorno.Principal.ServidorAvisos.Recibir(new PGEvento_Timer1m());
                Esperar();
                Assert.True(mensaje.TieneAdmiracion);

                // Read at another post whose answer has not come yet: the server no longer holds the pending action that this list shows.
                using (var dc = new BDDataContext())
                {
                    // Single asserts that the message's action is the only pending row before it
                    // is deleted.
                    dc.SBA_AccionPendientes.DeleteOnSubmit(dc.SBA_AccionPendientes.Single());
                    dc.SubmitChanges();
                }
                Pulsar(monitor, mensaje);
                Assert.Equal("Procesando petición...", Accion(monitor, mensaje));
                Esperar();
                // The server's error is shown once through the recorded message boxes.
                Assert.Equal("Error al realizar acción: La acción ya no está pendiente.", entorno.Mensajes.Single());
                Assert.False(mensaje.ProcesandoAccion);
                Assert.Equal("Marcar el mensaje como leído", Accion(monitor, mensaje));
                monitor.Close();
            }
        }

        [Fact]
        public void AlCambiarDeSesionSeQuitanLasAlarmasQueNoSonDelNuevoTrabajadorLleganLasSuyasYTrasElAdministradorTieneSuRegistroYSusTareas()
        {
            using (var entorno = new Entorno("laura"))
            {
                // A task from Pedro (2002) with no destinations, due in two days and created
                // before the monitor opens; it appears later in Pedro's planner.
                entorno.Principal.ServidorAvisos.Recibir(new SAEvento_CrearNuevoAviso { Aviso = new SAAviso { IDTipoAviso = 2, Texto = "Tarea de Pedro",
                    Origen = SAActorAviso.De(SATipoActor.Trabajador, 2002), Programacion = new SAProgramacionAviso_FechasEspecificas { FechasEspecificas = { DateTime.Now.AddDays(2) } } } });
                var enviados = new List<PGEvento>();
                var monitor = Abrir(entorno, enviados);
                // Type 3 alarms for 2001 in zone 11, for group 2 in zone 21 and for 2002 in zone
                // 12, plus the call from 1111; laura sees three of the four, without the one for
                // 2002.
                Crear(entorno, 3, SAActorAviso.De(SATipoActor.Trabajador, 2001), 11, 1);
                Crear(entorno, 3, SAActorAviso.De(SATipoActor.Grupo, 2), 21, 1);
                Crear(entorno, 3, SAActorAviso.De(SATipoActor.Trabajador, 2002), 12, 1);
                entorno.Principal.Dispositivos.Llamar(1111);
                Esperar();
                Assert.Equal(3, Pendientes(monitor).Count);

                entorno.Principal.CambiarSesion("pedro");
                Esperar();
                // Under pedro the alarm for 2001 is gone, the one for 2002 has arrived, and the
                // group alarm and the call remain.
                Assert.Equal(new object[] { 21, 111, 12 }, Pendientes(monitor).Select(o => o.Zona.Valor));
                Pulsar(monitor, Pendientes(monitor)[0]);
                // The action is sent in the name of the new session's worker, 2002.
                Assert.Equal(2002, enviados.OfType<SAEvento_RealizarAccion>().Single().AccionRealizada.Realizador.ID);

                // After passing through the administrator's session and back, Pedro's header has
                // Registro de tareas enabled and his planner holds his task.
                entorno.Principal.CambiarSesion("admin");
                entorno.Principal.CambiarSesion("pedro");
                Assert.True(Descendientes(monitor).OfType<CheckBox>().Single(b => b.Text == "Registro de tareas").Enabled);
                Assert.Equal("Tarea de Pedro", ((ObjetoPintableAvisoTarea)C<DataGridView>(monitor, "_DGVPlanificador").Rows.Cast<DataGridViewRow>().Single().Tag).Aviso.Texto);
                monitor.Close();
            }
        }

        // Each post is sent the messages for its worker, not another's, and every call.
        [Theory]
        [InlineData("laura", "Aviso 2001")]
        [InlineData("pedro", "Aviso 2002")]
        public void UnMensajeLlegaAlMonitorDeSuTrabajadorYNoAlDeOtroYUnaLlamadaATodos(string login, string mensaje)
        {
            using (var entorno = new Entorno(login))
            {
                var monitor = Abrir(entorno, new List<PGEvento>());
                // One message for each worker and one call; each login must see the call and then
                // only its own message.
                Crear(entorno, 1, SAActorAviso.De(SATipoActor.Trabajador, 2001));
                Crear(entorno, 1, SAActorAviso.De(SATipoActor.Trabajador, 2002));
                entorno.Principal.Dispositivos.Llamar(1111);
                Esperar();

                // "Llamada desde Baño 101" is the text of the call raised by device 1111.
                Assert.Equal(new[] { "Llamada desde Baño 101", mensaje }, Pendientes(monitor).Select(o => ((ObjetoPintableAviso)o).Aviso.Texto));
                monitor.Close();
            }
        }

        // Alarms raised while no monitor is open are in the list of the one opened afterwards, by priority; not those for another worker.
        [Fact]
        public void LasAlarmasPendientesAlAbrirElMonitorEstanEnSuListaPorPrioridad()
        {
            using (var entorno = new Entorno("laura"))
            {
                // Alarms for 2001 in zone 12 and, with higher priority 2, for 2002 in zone 21 are
                // created before any monitor exists; the one for 2002 must not appear.
                Crear(entorno, 3, SAActorAviso.De(SATipoActor.Trabajador, 2001), 12, 0);
                Crear(entorno, 3, SAActorAviso.De(SATipoActor.Trabajador, 2002), 21, 2);
                entorno.Principal.Dispositivos.Llamar(1111);
                Esperar();
                var monitor = Abrir(entorno, new List<PGEvento>());

                Assert.Equal(new object[] { 111, 12 }, Pendientes(monitor).Select(o => o.Zona.Valor));
                monitor.Close();
            }
        }
    }
}
