/*
 * Drives the monitor form end to end. Abrir opens it from the main window and records every event
 * sent to the server in _Enviados; Pulsar presses planner buttons; Responder answers the modal
 * dialogs those buttons open. Tests then check the stored SBA_Aviso rows, the events sent, the
 * planner and firing grids, and the messages shown. Guardar stores tasks before the monitor opens
 * so they are loaded at start. Each test gets its own instance, so the environment and the dialog
 * answers start over, and Dispose resets the static search hook and closes the monitor.
 */
using BD;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso;
using PAComun.Clases.NewSistemaCodificaciones.CodificacionActividad;
using PAComun.Clases.NewSistemaCodificaciones.Eventos;
using PAComun.SistemaAvisos;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Periodicidad = PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso.SAProgramacionAviso_Periodico.SATipoPeriodicidad;
using R = Modulo_Avisos.Properties.Resources;

namespace Modulo_Avisos.Tests
{
    // The monitor's planner (_PanelPlanificador, _DGVPlanificador) and its scheduled firings (_DGVProgramacion), used by a supervisor.
    public class PlanificadorTests : IDisposable
    {
        /// <summary>
        /// Created per test instance; tests that need another signed-in user dispose it and replace
        /// it before Abrir.
        /// </summary>
        private Entorno _Entorno = new Entorno("elena");
        /// <summary>
        /// Every event the main window sends to the server, in order, recorded by the wrapper that
        /// Abrir installs.
        /// </summary>
        private readonly List<PGEvento> _Enviados = new List<PGEvento>();
        private FMonitorAsistencial _Monitor;
        /// <summary>
        /// Value typed into a motive's parameter by Responder; one test changes it together with
        /// _Motivo.
        /// </summary>
        private int _Minutos = 15;
        /// <summary>
        /// Motive ID that Responder selects in FParametrosMotivos.
        /// </summary>
        private int _Motivo = 2;

        public void Dispose()
        {
            // Elegir and other tests replace this static hook, so it is set back to a plain
            // ShowDialog before the next test.
            PGBuscador.MostrarModal = f => f.ShowDialog();
            _Monitor?.Close();
            _Entorno.Dispose();
        }

        /// <summary>
        /// Finds a control by name anywhere below f; indexing [0] throws when no control has that
        /// name, so the test fails at the lookup.
        /// </summary>
        private static T C<T>(Control f, string nombre) where T : Control => (T)f.Controls.Find(nombre, true)[0];

        private DataGridView Grid(string nombre) => C<DataGridView>(_Monitor, nombre);

        private void Abrir()
        {
            var servidor = _Entorno.Principal.Servidor;
            // The original server delegate is kept and called after recording, so events still
            // reach the server while the test sees them.
            _Entorno.Principal.Servidor = e => { _Enviados.Add(e); servidor(e); };
            // Single fails unless exactly one module section has ID 6001.
            var apartado = _Entorno.Principal.Modulos.SelectMany(m => m.Apartados).Single(a => a.ID == 6001);
            _Monitor = (FMonitorAsistencial)_Entorno.Principal.AbrirApartado(apartado);
            // Lets pending window messages run, so work the form queued on the message loop is
            // done before its grids are read.
            Application.DoEvents();
        }

        // The user shows the planner's tab and presses one of its buttons.
        private void Pulsar(string boton)
        {
            var panel = C<PGControlPanelGestion>(_Monitor, "_PanelPlanificador");
            Control pagina = panel;
            // The panel sits somewhere inside a tab page; walking up the parents finds that page
            // so it can be made the selected tab.
            while (!(pagina is TabPage))
                pagina = pagina.Parent;
            ((TabControl)pagina.Parent).SelectedTab = (TabPage)pagina;
            // Button.PerformClick does nothing on a control that cannot be selected, and controls
            // on a hidden tab page are not visible, so the tab must be shown first.
            C<Button>(panel, boton).PerformClick();
            Application.DoEvents();
        }

        // The user picks the rows with these IDs in the search dialog that the menu item opens.
        private static void Elegir(KryptonContextMenu menu, string texto, params int[] ids)
        {
            // The hook is set before the menu item is clicked and stays in place afterwards. It
            // runs the search, adds the result rows whose ID is in ids to the selection and
            // reports OK.
            PGBuscador.MostrarModal = v =>
            {
                var buscador = (PGVentanaBuscador)v;
                buscador.Buscar();
                buscador.Seleccion.AddRange(buscador.Resultados.Rows.Cast<DataRow>().Where(r => ids.Contains(Convert.ToInt32(r["ID"]))));
                return DialogResult.OK;
            };
            // Items are searched inside every item group of the menu, and the first with that text
            // is clicked.
            menu.Items.OfType<KryptonContextMenuItems>().SelectMany(i => i.Items).OfType<KryptonContextMenuItem>().First(i => i.Text == texto).PerformClick();
        }

        private static void Programar(Control f, Periodicidad tiempo, int periodicidad, DateTime desde)
        {
            // The periodic page is selected before its GestorClase values are set; the date range
            // is open-ended.
            C<KryptonNavigator>(f, "_TabProgramacion").SelectedPage = C<KryptonPage>(f, "_PagProgramacionPeriodica");
            var programacion = C<GestorClase>(f, "_GCProgramacionPeriodica");
            programacion["Tiempo"].Valor = tiempo;
            programacion["Periodicidad"].Valor = periodicidad;
            programacion["Intervalo"].Valor = new PGRangoFecha(desde, null);
        }

        // The dialogs the planner opens, answered as a user would: the main form by the test, worker type nurse, motive Aseo personal
        // with its parameter.
        private void Responder(Func<Control, bool> principal)
        {
            // Order matters: a GestorClase with a tipoTrabajador field would also match the
            // generic parameter case, so it is tested first. Any dialog that matches none of the
            // cases is the main form and goes to principal.
            PGDialogoModal.Respuesta = d =>
            {
                if (d.Control is FParametrosMotivos m)
                {
                    C<GestorClase>(m, "_GCMotivo")["MOTIVO"].Valor = _Motivo;
                    // The current cell is put on the first parameter row before BotonEditar, so
                    // the edit acts on that parameter; a GestorClase dialog it opens is handled by
                    // the branches below.
                    C<DataGridView>(m, "_DGParametros").CurrentCell = C<DataGridView>(m, "_DGParametros").Rows[0].Cells[0];
                    C<Button>(m, "BotonEditar").PerformClick();
                }
                else if (d.Control is GestorClase g && g["tipoTrabajador"] != null)
                    g["tipoTrabajador"].Valor = 1;
                else if (d.Control is GestorClase parametro)
                    parametro.Configuracion[0].Valor = _Minutos;
                else
                    return principal(d.Control);
                // True is returned for every dialog this handler fills in itself.
                return true;
            };
        }

        // Elena creates, from the planner, a task for herself on these residents, every 10 hours from the given date.
        private void NuevaTarea(DateTime desde, params int[] clientes)
        {
            Responder(f =>
            {
                // Within the main form: the worker type is set, worker 2005 is added as
                // destination, the given clients as references, the motive is configured, and a
                // 10-hour programme starts at desde.
                C<KryptonButton>(f, "_BConfigTipoTrab").PerformClick();
                Elegir(C<KryptonDropButton>(f, "_BAñadirDestino").KryptonContextMenu, R.FNuevoAviso_Trabajadores, 2005);
                Elegir(C<KryptonDropButton>(f, "_BAñadirReferencia").KryptonContextMenu, "Clientes", clientes);
                C<KryptonButton>(f, "_BConfigMotivos").PerformClick();
                Programar(f, Periodicidad.Horas, 10, desde);
                return true;
            });
            // Responder is set before the button is pressed because the form it opens is answered
            // during the click.
            Pulsar("BotonNuevo");
        }

        // A task stored before the monitor opens, from Elena (or another origin) to a worker.
        private static int Guardar(SAProgramacionAviso programacion, int destino = 2005, int origen = 2005, SATipoActor tipoDestino = SATipoActor.Trabajador)
        {
            using (var dc = new BDDataContext())
            {
                var fila = new SBA_Aviso();
                new SAAviso
                {
                    IDTipoAviso = 2, Texto = "Cambio postural", IDZona = 11, Referencia = SAActorAviso.De(SATipoActor.Cliente, 1001),
                    Origen = SAActorAviso.De(SATipoActor.Trabajador, origen), Destinos = { SAActorAviso.De(tipoDestino, destino) },
                    Programacion = programacion
                }.EscribirEnBD(fila);
                dc.SBA_Avisos.InsertOnSubmit(fila);
                dc.SubmitChanges();
                // fila.ID is read after SubmitChanges, once the insert has given it a value.
                return fila.ID;
            }
        }

        /// <summary>
        /// Programme every horas hours from desde, open-ended unless hasta is given.
        /// </summary>
        private static SAProgramacionAviso_Periodico CadaHoras(int horas, DateTime desde, DateTime? hasta = null) =>
            new SAProgramacionAviso_Periodico { TipoPeriodicidad = Periodicidad.Horas, Periodicidad = horas, RangoFechas = new PGRangoFecha(desde, hasta) };

        private void Seleccionar(int fila)
        {
            // Column 1 holds the current cell; setting it makes that row the one the buttons act
            // on.
            Grid("_DGVPlanificador").CurrentCell = Grid("_DGVPlanificador").Rows[fila].Cells[1];
        }

        // The user right-clicks a planner row and clicks an item of its menu.
        private void Menu(int fila, string texto)
        {
            var grid = (KryptonDataGridView)Grid("_DGVPlanificador");
            var clic = new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0);
            // OnCellMouseDown is protected, so it is called by reflection with a right-button
            // click on column 1 of the row, letting the grid react as to a real right-click before
            // its menu is used.
            typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(1, fila, 5, 5, clic) });
            // Single fails if the menu has no item with that text, or more than one.
            grid.KryptonContextMenu.Items.OfType<KryptonContextMenuItems>().SelectMany(i => i.Items).OfType<KryptonContextMenuItem>().Single(i => i.Text == texto).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Reads through a new context so the rows show what was stored; type 2 is the task type
        /// used by every fixture here.
        /// </summary>
        private static List<SBA_Aviso> Tareas() => new BDDataContext().SBA_Avisos.Where(a => a.IDTipoAviso == 2).ToList();

        [Fact]
        public void NuevaTarea_LlegaAlServidorSeGuardaYSeVeEnPlanificadorDisparosYPendientes()
        {
            Abrir();
            // desde is now, so the first firing is due at once and the planner's next firing is 10
            // hours later.
            var desde = DateTime.Now;
            NuevaTarea(desde, 1001);

            // Exactly one create event left the window.
            Assert.Single(_Enviados.OfType<SAEvento_CrearNuevoAviso>());
            var fila = Tareas().Single();
            Assert.Equal((1001, 11, 2, "Aseo personal", true), (fila.IDReferencia, fila.IDZona, fila.IDTipoMotivoAccion, fila.Texto, fila.Vivo));
            var info = (PGTextoCompuesto)Grid("_DGVPlanificador").Rows.Cast<DataGridViewRow>().Single().Cells["_ColInfo"].Value;
            Assert.Equal(("Aseo personal", desde.AddHours(10).ToString("dd/MM/yyyy HH:mm")), (info.Titulo, info.ApartadoPorID("DISPARO").Valor));
            // The firing grid lists desde, then 10 and 20 hours later, as formatted date strings.
            Assert.Equal(new[] { desde, desde.AddHours(10), desde.AddHours(20) }.Select(d => d.ToString()),
                Grid("_DGVProgramacion").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["_CPendienteFecha"].Value));
            // The firing that is due also puts one element in the list grid.
            Assert.Single(Grid("_DGVListaElementos").Rows);
            // No message was shown to the user.
            Assert.Empty(_Entorno.Mensajes);
        }

        // A second monitor open (several instances are allowed) shows the same firings as the first: the first does not move the
        // programme of the aviso that both receive.
        [Fact]
        public void NuevaTarea_DosMonitoresMuestranLosMismosDisparos()
        {
            Abrir();
            // The second monitor is opened before the task is created, so both are open while it
            // is made.
            var otro = (FMonitorAsistencial)_Entorno.Principal.AbrirApartado(_Entorno.Principal.Modulos.SelectMany(m => m.Apartados).Single(a => a.ID == 6001));
            Application.DoEvents();
            NuevaTarea(DateTime.Now, 1001);

            // Three firings, the same count the first monitor's grid has in the previous test.
            Assert.Equal(3, C<DataGridView>(otro, "_DGVProgramacion").Rows.Count);
            Assert.Equal(((PGTextoCompuesto)Grid("_DGVPlanificador").Rows[0].Cells["_ColInfo"].Value).ApartadoPorID("DISPARO").Valor,
                ((PGTextoCompuesto)C<DataGridView>(otro, "_DGVPlanificador").Rows[0].Cells["_ColInfo"].Value).ApartadoPorID("DISPARO").Valor);
            // Only the extra monitor is closed here; Dispose closes the first.
            otro.Close();
        }

        [Fact]
        public void EditarTarea_CambiaProgramacionYMotivoEnBDEnElPlanificadorYEnSusDisparos()
        {
            // Next whole hour today; for example, at 14:25 desde is 15:00, so the first firing
            // lies ahead.
            var desde = DateTime.Today.AddHours(DateTime.Now.Hour + 1);
            using (var dc = new BDDataContext())
            {
                // Avería, whose parameter is a text, is also a nurse's task
                dc.SBA_TipoMotivoAccion_TipoTrabajadors.InsertOnSubmit(new SBA_TipoMotivoAccion_TipoTrabajador { IDTipoMotivoAccion = 3, IDTipoTrabajador = 1, IDTipoAccion = 2 });
                // Saved before Abrir so the monitor finds the link when it loads.
                dc.SubmitChanges();
            }
            Abrir();
            NuevaTarea(desde, 1001);
            Seleccionar(0);
            (_Minutos, _Motivo) = (30, 3);
            // The new answers (motive 3, parameter 30) are set before Responder so the motive
            // dialogs use them; the programme's unit alone changes, to days.
            Responder(f =>
            {
                C<KryptonButton>(f, "_BConfigMotivos").PerformClick();
                C<KryptonNavigator>(f, "_TabProgramacion").SelectedPage = C<KryptonPage>(f, "_PagProgramacionPeriodica");
                C<GestorClase>(f, "_GCProgramacionPeriodica")["Tiempo"].Valor = Periodicidad.Dias;
                return true;
            });
            Pulsar("BotonEditar");

            // Exactly one edit event was sent.
            Assert.Single(_Enviados.OfType<SAEvento_EditarAviso>());
            var fila = Tareas().Single();
            var programacion = (SAProgramacionAviso_Periodico)fila.LeerProgramacion();
            // Periodicity 10 and start desde are kept; only the unit became days.
            Assert.Equal((Periodicidad.Dias, 10, desde), (programacion.TipoPeriodicidad, programacion.Periodicidad, programacion.RangoFechas.Desde.Value));
            // The motive parameter is stored as text, so 30 comes back as the string "30".
            Assert.Equal(("Avería", "30"), (fila.Texto, fila.LeerValoresMotivo().Values.Single()));
            var planificador = Grid("_DGVPlanificador").Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal("Avería", ((PGTextoCompuesto)planificador.Cells["_ColInfo"].Value).Titulo);
            Assert.Contains("cada 10 d", ((PGTextoCompuesto)planificador.Cells["_ColProg"].Value).Descripcion);
            Assert.Contains("30", planificador.Cells["_ColMotivo"].Value.ToString());
            var disparo = Grid("_DGVProgramacion").Rows.Cast<DataGridViewRow>().Single(); // of every 10 hours, only the first is left
            Assert.Equal((desde.ToString(), "Avería"), (disparo.Cells["_CPendienteFecha"].Value, ((PGTextoCompuesto)disparo.Cells["_CPendienteMotivo"].Value).Titulo));
        }

        // Given another zone while edited, the task is sent again for that zone and keeps its own row.
        [Fact]
        public void EditarTarea_ConOtraZonaSeEnviaParaEllaYLaTareaSigueEnSuFila()
        {
            Abrir();
            // Tomorrow at 08:00, so no firing is due when the task is edited.
            NuevaTarea(DateTime.Today.AddDays(1).AddHours(8), 1001);
            Seleccionar(0);
            Responder(f =>
            {
                // Zone 21 is picked from the menu of the client and zone header.
                Elegir(C<KryptonHeaderGroup>(f, "_HGClienteZona").KryptonContextMenu, "Zonas", 21);
                C<GestorClase>(f, "_GCProgramacionPeriodica")["Tiempo"].Valor = Periodicidad.Dias;
                return true;
            });
            Pulsar("BotonEditar");

            // The edit event carries the new zone.
            Assert.Equal(21, _Enviados.OfType<SAEvento_EditarAviso>().Single().Aviso.IDZona);
            var tareas = Tareas();
            // Two task rows now exist, for zones 11 and 21, both with the daily unit.
            Assert.Equal(new int?[] { 11, 21 }, tareas.Select(a => a.IDZona));
            Assert.All(tareas, a => Assert.Equal(Periodicidad.Dias, ((SAProgramacionAviso_Periodico)a.LeerProgramacion()).TipoPeriodicidad));
            Assert.Equal(2, Grid("_DGVPlanificador").Rows.Count);
            Assert.Empty(_Entorno.Mensajes);

            // Edited while another post deletes it: nothing is left to change.
            Seleccionar(0);
            Responder(f =>
            {
                // Inside the edit form, a delete event for the aviso being edited is sent first,
                // so the edit meets a task that is gone.
                _Entorno.Principal.EnviarEventoAlServidor(new SAEvento_EliminarAviso { IDAviso = ((FEditaAviso)f).Aviso.IDAviso.Value });
                return true;
            });
            Pulsar("BotonEditar");
            // One task remains and no new one appears, so editing the deleted task changed
            // nothing.
            Assert.Single(Tareas());
            Assert.Equal(1, Grid("_DGVPlanificador").Rows.Count);
        }

        [Fact]
        public void EliminarTarea_SinDisparosSeBorraYConDisparosTerminaSuProgramacion()
        {
            // Stored before Abrir with its first firing an hour ahead, so it has no firings yet.
            int futura = Guardar(CadaHoras(10, DateTime.Now.AddHours(1)));
            Abrir();
            NuevaTarea(DateTime.Now, 1002); // fires at once
            // The task made from the planner is the one that is not futura.
            int disparada = Tareas().Single(a => a.ID != futura).ID;

            Seleccionar(0);
            // Row 0 is deleted twice: first the stored task, then the planner-made task, which
            // moves up to row 0 once the first is gone.
            Pulsar("BotonEliminar");
            Seleccionar(0);
            Pulsar("BotonEliminar");

            Assert.Equal(futura, _Enviados.OfType<SAEvento_EliminarAviso>().Single().IDAviso);
            var fila = Tareas().Single();
            // The fired task stays alive with no next firing instead of being deleted, and that
            // change reaches the server as an edit.
            Assert.Equal((disparada, true, null), (fila.ID, fila.Vivo, fila.LeerProgramacion().SiguienteFechaDisparo()));
            Assert.Equal(disparada, _Enviados.OfType<SAEvento_EditarAviso>().Single().Aviso.IDAviso);
            var info = (PGTextoCompuesto)Grid("_DGVPlanificador").Rows.Cast<DataGridViewRow>().Single().Cells["_ColInfo"].Value;
            Assert.Equal(R.Informacion_NoMasDisparos, info.ApartadoPorID("DISPARO").Valor);
            // Each of the two deletions asked for a confirmation.
            Assert.Equal(2, _Entorno.Mensajes.Count(m => m.StartsWith("Confirmación de ")));
        }

        [Fact]
        public void EliminarTarea_InmediataOYaMarcadaNoSeBorra()
        {
            // An immediate task, which the planner refuses to delete.
            Guardar(new SAProgramacionAviso_Inmediato());
            var marcada = CadaHoras(10, DateTime.Now.AddHours(-30), DateTime.Now.AddHours(-1)); // its range ended after its last firing
            // With a 10-hour step, the firing after -10 h would be now, past the range end at -1
            // h, so no firing is left.
            marcada.UltimaFechaDisparo = DateTime.Now.AddHours(-10);
            Guardar(marcada);
            Abrir();

            Seleccionar(0);
            // Rows are pressed in stored order: the immediate task, then the ended one.
            Pulsar("BotonEliminar");
            Seleccionar(1);
            Pulsar("BotonEliminar");

            // Only the first line of each message is compared.
            Assert.Equal(new[] { "Borrado imposible: Las tareas inmediatas no se pueden borrar.", "Borrado imposible: Esta tarea ya ha sido marcada como borrada. " },
                _Entorno.Mensajes.Select(m => m.Split('\n')[0]));
            // Neither refusal sends anything to the server, and both rows stay.
            Assert.Empty(_Enviados.OfType<SAEvento_EliminarAviso>());
            Assert.Empty(_Enviados.OfType<SAEvento_EditarAviso>());
            Assert.Equal(2, Grid("_DGVPlanificador").Rows.Count);
        }

        [Fact]
        public void MenuDeUnaTarea_EliminarEliminarTodosYFinalizarLleganAlServidor()
        {
            Abrir();
            NuevaTarea(DateTime.Now.AddHours(1), 1001, 1002); // two tasks created together
            NuevaTarea(DateTime.Now, 1003); // fires at once
            NuevaTarea(DateTime.Now.AddHours(3), 1003);
            // ids follows stored order: ids[0] and ids[1] come from the two-client call, ids[2]
            // fired at once, and ids[3] is three hours ahead.
            var ids = Tareas().Select(a => a.ID).ToList();

            // Row 3 is ids[3]. Row 0 then removes ids[0] along with ids[1], which shares its date,
            // leaving ids[2] at row 0 to be finalised.
            Menu(3, R.FGestionAlarmas_Eliminar);
            Menu(0, R.FGestionAlarmas_EliminarTodosConMismaFecha);
            Menu(0, R.FGestionAlarmas_Finalizar);

            Assert.Equal(new[] { ids[3], ids[0], ids[1] }, _Enviados.OfType<SAEvento_EliminarAviso>().Select(e => e.IDAviso));
            Assert.Equal(ids[2], _Enviados.OfType<SAEvento_FinalizarAviso>().Single().IDAviso);
            // The finalised task is the only row left and is no longer alive, while the planner
            // and list grids are empty.
            Assert.False(Tareas().Single().Vivo);
            Assert.Equal(0, Grid("_DGVPlanificador").Rows.Count);
            Assert.Empty(Grid("_DGVListaElementos").Rows);
            // Three messages were shown in all.
            Assert.Equal(3, _Entorno.Mensajes.Count);
        }

        [Fact]
        public void InformeDeDisparos_AbreElVisorFiltradoPorLaTarea()
        {
            int id = Guardar(CadaHoras(10, DateTime.Now.AddHours(1)));
            Abrir();
            PGVisorInformes visor = null;
            // The report viewer opens through the same static hook, so capturing it here gives its
            // query without showing it.
            PGBuscador.MostrarModal = f => { visor = (PGVisorInformes)f; return DialogResult.Cancel; };

            Seleccionar(0);
            Pulsar("BotonExtra1");

            // The viewer's query filters firings by this task's ID.
            Assert.Contains("d.IDAviso = " + id, visor.Consulta);
        }

        // Laura's monitor shows the firings of her tasks in the next 24 hours, not Pedro's, and drops one when it is done at the terminal.
        [Fact]
        public void DisparosProgramados_De24HorasDelTrabajadorYSeQuitaAlTerminar()
        {
            // The default environment is disposed before one for another user is built.
            _Entorno.Dispose();
            _Entorno = new Entorno("laura");
            var desde = DateTime.Now.AddHours(-1);
            // Task from worker 2006 to worker 2001, started an hour ago, so its first firing is
            // already due.
            int id = Guardar(CadaHoras(10, desde), 2001, 2006);
            // Hourly task for worker 2002, which must not appear in this monitor.
            Guardar(CadaHoras(1, DateTime.Now.AddHours(1)), 2002, 2006);
            Abrir();
            // Expected firings at -1 h, +9 h and +19 h.
            var fechas = new[] { desde, desde.AddHours(10), desde.AddHours(20) }.Select(d => d.ToString()).ToList();
            Func<IEnumerable<object>> disparos = () => Grid("_DGVProgramacion").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["_CPendienteFecha"].Value);
            Assert.Equal(fechas, disparos());

            _Entorno.Principal.ServidorAvisos.Recibir(new PGEvento_Timer1m()); // the firing that is due
            Application.DoEvents();
            // The timer turns the due firing into a list element without changing the scheduled
            // firings.
            Assert.Equal(fechas, disparos());
            Assert.Single(Grid("_DGVListaElementos").Rows);

            // The stored firing row of the task supplies the ID the terminal codification refers
            // to.
            var disparo = new BDDataContext().SBA_DisparoAvisos.Single(d => d.IDAviso == id);
            _Entorno.Principal.ServidorAvisos.Recibir(new NewEventoCodificacionTerminal // Laura registers it done at the room's terminal
            {
                Codificaciones = { new SACodificacion { Tipo = SACodificacion.TipoElementoCodificado.Tarea, IdentificadorQualeto = disparo.ID, IDPersonalCodificador = 2001, FechaCodificacion = DateTime.Now } }
            });
            Application.DoEvents();
            // Once coded as done, the first firing leaves the schedule and its element leaves the
            // list.
            Assert.Equal(fechas.Skip(1), disparos());
            Assert.Empty(Grid("_DGVListaElementos").Rows);
        }

        // A task for Laura's group (Enfermería) is among her firings of the next 24 hours.
        [Fact]
        public void DisparosProgramados_DeUnaTareaParaSuGrupo()
        {
            _Entorno.Dispose();
            _Entorno = new Entorno("laura");
            var desde = DateTime.Now.AddHours(1);
            // Every 12 hours from an hour ahead, sent to group 1 instead of a worker.
            Guardar(CadaHoras(12, desde), 1, tipoDestino: SATipoActor.Grupo);
            Abrir();

            // Firings at +1 h and +13 h are listed; +25 h is not.
            Assert.Equal(new[] { desde, desde.AddHours(12) }.Select(d => d.ToString()), Grid("_DGVProgramacion").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["_CPendienteFecha"].Value));
        }
    }
}
