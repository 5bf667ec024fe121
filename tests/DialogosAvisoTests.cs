/*
 * Tests the new-task and edit-task dialogs by showing each form in a PGDialogoModal and answering
 * every nested dialog from code. Responder installs one PGDialogoModal.Respuesta. The form under
 * test goes to a per-test callback, the motive picker goes to _Motivos, and the small GestorClase
 * dialogs take their answers from the worker-type, date and parameter fields. Search dialogs
 * opened from context menus are answered by replacing PGBuscador.MostrarModal. A refused accept
 * calls the callback again on the same form, so tests change one thing per attempt with a counter,
 * and then check the ordered messages in Entorno.Mensajes or the form's Aviso, actors and zones.
 */
using BD;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
using PAComun.SistemaAvisos;
using PGNucleo;
using System;
using System.Collections;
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
    // FNuevoAviso and FEditaAviso shown as the monitor shows them (NuevoAviso, EditaAviso): in a PGDialogoModal whose Aceptar
    // reads the form (LeerDatos), validates it (ValidarDatos) and shows the refusal; the user answers each dialog they open.
    public class DialogosAvisoTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own Entorno and fresh
        /// copies of these fields. Dispose ends it.
        /// </summary>
        private readonly Entorno _Entorno = new Entorno("laura");
        /// <summary>
        /// Dates answered, in order, to each date dialog. Dequeue throws if dialogs ask for more
        /// dates than were queued.
        /// </summary>
        private readonly Queue<DateTime> _Fechas = new Queue<DateTime>();
        private int _TipoTrabajador = 1;
        /// <summary>
        /// Value for a parameter's first field. An object[] instead gives one value per showing of
        /// the parameter dialog.
        /// </summary>
        private object _ValorParametro = 15;
        private readonly List<string> _ErroresParametro = new List<string>();
        /// <summary>
        /// Texts in the motive combo the last time FParametrosMotivos was shown.
        /// </summary>
        private List<string> _MotivosOfrecidos;
        /// <summary>
        /// By default the motive picker chooses motive 2 and edits its first parameter.
        /// </summary>
        private Func<FParametrosMotivos, bool> _Motivos = m => Motivo(m, 2);
        /// <summary>
        /// Names listed by each search in Actores, two entries per call.
        /// </summary>
        private readonly List<string> _Listados = new List<string>();

        public DialogosAvisoTests()
        {
        }

        public void Dispose()
        {
            // MostrarModal is static, and Menu and Actores replace it. Restoring ShowDialog keeps
            // one test's search answers from reaching later tests.
            PGBuscador.MostrarModal = f => f.ShowDialog();
            _Entorno.Dispose();
        }

        /// <summary>
        /// Searches all descendants. Indexing [0] throws when nothing matches, and the cast throws
        /// when the first match has another type.
        /// </summary>
        private static T C<T>(Control f, string nombre) where T : Control => (T)f.Controls.Find(nombre, true)[0];

        private static void Menu(KryptonContextMenu menu, string texto, params int[] ids)
        {
            PGBuscador.MostrarModal = v => // the user picks the rows with these IDs in the search dialog (none: cancels)
            {
                var buscador = (PGVentanaBuscador)v;
                buscador.Buscar();
                // Rows are chosen by their ID column; ids that are not among the results are
                // simply not selected.
                buscador.Seleccion.AddRange(buscador.Resultados.Rows.Cast<DataRow>().Where(r => ids.Contains(Convert.ToInt32(r["ID"]))));
                // Passing no ids cancels the search, which is how a search that adds nothing is
                // produced.
                return ids.Length == 0 ? DialogResult.Cancel : DialogResult.OK;
            };
            Elegir(menu, texto);
        }

        /// <summary>
        /// Menus group their items in KryptonContextMenuItems. The groups are flattened and the
        /// first item with that text is clicked.
        /// </summary>
        private static void Elegir(KryptonContextMenu menu, string texto) =>
            menu.Items.OfType<KryptonContextMenuItems>().SelectMany(i => i.Items).OfType<KryptonContextMenuItem>().First(i => i.Text == texto).PerformClick();

        // The user searches the actors with the name empty, then typing part of one, and takes the rows the search lists.
        private void Actores(KryptonContextMenu menu, string texto, string nombre)
        {
            PGBuscador.MostrarModal = v =>
            {
                var buscador = (PGVentanaBuscador)v;
                foreach (string escrito in new[] { "", nombre })
                {
                    C<TextBox>(buscador, "Nombre").Text = escrito;
                    // Modified is set after each Text assignment, marking the entry as changed the
                    // way a user's typing would.
                    C<TextBox>(buscador, "Nombre").Modified = true;
                    buscador.Buscar();
                    // The first listing, with an empty name, shows every actor the search offers;
                    // the second shows only those matching the typed part.
                    _Listados.Add(string.Join(", ", buscador.Resultados.Rows.Cast<DataRow>().Select(r => r["Nombre"])));
                }
                // All rows of the last, filtered search are taken.
                buscador.Seleccion.AddRange(buscador.Resultados.Rows.Cast<DataRow>());
                return DialogResult.OK;
            };
            Elegir(menu, texto);
        }

        private static void Programar(Control f, Periodicidad tiempo, PGRangoFecha intervalo, int periodicidad, params object[] dias)
        {
            // The asserts expect a periodic programming when this page is the selected one, so it
            // is selected before its fields are filled.
            C<KryptonNavigator>(f, "_TabProgramacion").SelectedPage = C<KryptonPage>(f, "_PagProgramacionPeriodica");
            var programacion = C<GestorClase>(f, "_GCProgramacionPeriodica");
            programacion["Tiempo"].Valor = tiempo;
            programacion["Periodicidad"].Valor = periodicidad;
            ((GestorClase.CampoComboCheck)programacion["DiasSemana"]).Valores = dias.ToList();
            // A null intervalo leaves the range the form already has, and the edit test relies on
            // this to keep its start date.
            if (intervalo != null)
                programacion["Intervalo"].Valor = intervalo;
        }

        // Each dialog is answered by what it shows: the main form by the test, the others as a user would.
        private void Responder(Func<Control, bool> principal)
        {
            PGDialogoModal.Respuesta = d =>
            {
                // The offered motives are recorded before _Motivos answers, so tests can check
                // what the picker listed.
                if (d.Control is FParametrosMotivos m)
                {
                    var combo = (GestorClase.CampoCombo)C<GestorClase>(m, "_GCMotivo")["MOTIVO"];
                    _MotivosOfrecidos = ((IEnumerable)combo.DataSource).Cast<ParCombo>().Select(p => p.Texto).ToList();
                    return _Motivos(m);
                }
                // Any control that is not a GestorClase is the form under test and goes to the
                // test's callback.
                if (!(d.Control is GestorClase g))
                    return principal(d.Control);
                // The small dialogs are told apart by their fields: a worker-type field, a date
                // field, or else a parameter whose first configured field is answered.
                if (g["tipoTrabajador"] != null)
                    g["tipoTrabajador"].Valor = _TipoTrabajador;
                else if (g["Fecha"] != null)
                    g["Fecha"].Valor = _Fechas.Dequeue();
                else
                {
                    _ErroresParametro.Add(g.Configuracion[0].Error);
                    // With an array, the value follows the attempt count. For {90, 30}, the first
                    // showing records a null error and sets 90; once that is refused, the second
                    // records the error and sets 30.
                    g.Configuracion[0].Valor = _ValorParametro is object[] valores ? valores[_ErroresParametro.Count - 1] : _ValorParametro;
                }
                return true;
            };
        }

        // The user picks the motive and edits its first parameter.
        private static bool Motivo(FParametrosMotivos motivos, int idMotivo, bool editar = true)
        {
            // Setting MOTIVO by ID picks the motive. With editar false the picker is accepted
            // without touching the parameters.
            C<GestorClase>(motivos, "_GCMotivo")["MOTIVO"].Valor = idMotivo;
            if (!editar)
                return true;
            var parametros = C<DataGridView>(motivos, "_DGParametros");
            parametros.CurrentCell = parametros.Rows[0].Cells[0];
            // Editing the first parameter opens the parameter dialog, which Responder's last
            // branch answers.
            C<Button>(motivos, "BotonEditar").PerformClick();
            return true;
        }

        private static bool Mostrar(Form f, Action leer, Action validar)
        {
            using (var dialogo = new PGDialogoModal())
            {
                dialogo.OnAceptar += s =>
                {
                    // LeerDatos runs before ValidarDatos, so validation sees what the form shows.
                    // An exception from validation becomes an error titled
                    // FGestionAlarmas_CreacionDeAviso, recorded in Entorno.Mensajes as that title,
                    // a colon and the message. Returning false keeps the dialog open for another
                    // answer.
                    leer();
                    try
                    {
                        validar();
                    }
                    catch (Exception ex)
                    {
                        PGMessageBox.Error(ex.Message, R.FGestionAlarmas_CreacionDeAviso);
                        return false;
                    }
                    return true;
                };
                // Returns whether the dialog ended accepted.
                return dialogo.Mostrar(R.FGestionAlarmas_NuevoAviso, "", f);
            }
        }

        private FNuevoAviso NuevaTarea(Func<FNuevoAviso, bool> usuario, out bool aceptada, SAAviso aviso = null)
        {
            // Each form gets its own data context. The default aviso is a task (type 2) with
            // terminal assignment.
            var f = new FNuevoAviso(null) { DC = new BDDataContext() };
            f.Aviso = aviso ?? new SAAviso { IDTipoAviso = 2, TipoAsignacion = SATipoAsignacionAviso.Terminal, Prioridad = -1 };
            // With no callback, Respuesta is not set here; this serves the test that shows the
            // form with nobody answering.
            if (usuario != null)
                Responder(c => usuario((FNuevoAviso)c));
            aceptada = Mostrar(f, f.LeerDatos, f.ValidarDatos);
            return f;
        }

        // The user selects a destination (or a reference) and presses Supr.
        private static void Suprimir(Control f, string destino, string lista = "_LBDestinos")
        {
            var destinos = C<ListBox>(f, lista);
            destinos.SelectedItem = destino;
            // OnKeyDown is protected, so it is invoked by reflection to deliver Delete as a key
            // press would. The item is chosen by its displayed string.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(destinos, new object[] { new KeyEventArgs(Keys.Delete) });
        }

        // The user fills what a task needs: worker type, a worker and a group, a resident and a room, a motive with a parameter.
        private static void Rellenar(FNuevoAviso f)
        {
            // This opens the worker-type dialog, which is answered with _TipoTrabajador.
            C<KryptonButton>(f, "_BConfigTipoTrab").PerformClick();
            var destinos = C<KryptonDropButton>(f, "_BAñadirDestino").KryptonContextMenu;
            // Workers 2001 and 2006 are added and Rosa Molina Prieto is removed again, leaving
            // 2001 as the only worker destination.
            Menu(destinos, R.FNuevoAviso_Trabajadores, 2001, 2006);
            Suprimir(f, "Rosa Molina Prieto");
            Menu(destinos, R.FNuevoAviso_GruposDeTrabajadores, 1);
            var referencias = C<KryptonDropButton>(f, "_BAñadirReferencia").KryptonContextMenu;
            Menu(referencias, "Clientes", 1001);
            Menu(referencias, "Zonas", 12);
            // The motive picker opens last, after the worker type, which decides the motives it
            // offers.
            C<KryptonButton>(f, "_BConfigMotivos").PerformClick();
        }

        [Theory]
        [InlineData("inmediato")]
        [InlineData("fechas")]
        [InlineData("semanal")]
        public void NuevaTarea_ConDestinosReferenciasMotivoYProgramacion(string programa)
        {
            // fecha is queued for the date dialog, which only the "fechas" case opens. desde is
            // the weekly programming's start.
            DateTime fecha = DateTime.Today.AddDays(2).AddHours(9), desde = DateTime.Today.AddDays(1).AddHours(8);
            _Fechas.Enqueue(fecha);
            var f = NuevaTarea(t =>
            {
                Rellenar(t);
                if (programa == "fechas")
                {
                    C<KryptonNavigator>(t, "_TabProgramacion").SelectedPage = C<KryptonPage>(t, "_PagFechasEspecificas");
                    C<KryptonButton>(t, "_BAñadirFecha").PerformClick();
                }
                else if (programa == "semanal")
                    Programar(t, Periodicidad.DiasSemanas, new PGRangoFecha(desde, null), 1, DayOfWeek.Monday, DayOfWeek.Wednesday);
                else
                    C<KryptonNavigator>(t, "_TabProgramacion").SelectedPage = C<KryptonPage>(t, "_PagEnvioInmediato");
                return true;
            }, out bool aceptada);

            Assert.True(aceptada);
            Assert.Empty(_Entorno.Mensajes);
            var aviso = f.Aviso;
            Assert.Equal(2, aviso.IDTipoAviso);
            // Destinations keep their add order, and the removed worker is gone.
            Assert.Equal(new[] { SAActorAviso.De(SATipoActor.Trabajador, 2001), SAActorAviso.De(SATipoActor.Grupo, 1) }, aviso.Destinos);
            Assert.Equal(new[] { 1001 }, f.BDActoresAsignados.Select(a => a.IDActor));
            Assert.Equal(new[] { 12 }, f.BDZonasAsignadas.Select(z => z.ID));
            // With worker type 1 only Aseo personal is offered. The 15 answered for its parameter
            // reads back as 15.0.
            Assert.Equal(new[] { "Aseo personal" }, _MotivosOfrecidos);
            Assert.Equal(2, aviso.Motivo.ID);
            Assert.Equal(15.0, aviso.Motivo.ListaParametros.Single().Valor);
            if (programa == "fechas")
                Assert.Equal(new[] { fecha }, ((SAProgramacionAviso_FechasEspecificas)aviso.Programacion).FechasEspecificas);
            else if (programa == "semanal")
            {
                var periodico = (SAProgramacionAviso_Periodico)aviso.Programacion;
                Assert.Equal(Periodicidad.DiasSemanas, periodico.TipoPeriodicidad);
                Assert.Equal(new List<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Wednesday }, periodico.DiasSemana);
                Assert.Equal(desde, periodico.RangoFechas.Desde);
            }
            else
                Assert.IsType<SAProgramacionAviso_Inmediato>(aviso.Programacion);
        }

        [Fact]
        public void NuevaTarea_SinLoQueNecesitaSeRechazaConSuMensaje()
        {
            // The past date is dequeued first and refused; the future one answers the reopened
            // date dialog.
            _Fechas.Enqueue(DateTime.Now.AddDays(-1));
            _Fechas.Enqueue(DateTime.Now.AddDays(1));
            int intento = 0;
            NuevaTarea(t =>
            {
                // Each refused accept calls this again on the same form with the earlier changes
                // kept. So each case adds one thing and produces the next message in the list
                // below.
                switch (intento++)
                {
                    case 0: // nothing chosen
                        return true;
                    case 1: // the search for workers is cancelled: nothing added
                        C<KryptonButton>(t, "_BConfigTipoTrab").PerformClick();
                        Menu(C<KryptonDropButton>(t, "_BAñadirDestino").KryptonContextMenu, R.FNuevoAviso_Trabajadores);
                        return true;
                    case 2:
                        Menu(C<KryptonDropButton>(t, "_BAñadirDestino").KryptonContextMenu, R.FNuevoAviso_Trabajadores, 2001);
                        return true;
                    case 3:
                        Menu(C<KryptonDropButton>(t, "_BAñadirReferencia").KryptonContextMenu, "Zonas", 12);
                        return true;
                    case 4: // a date in the past is refused before the date in the future is taken
                        C<KryptonButton>(t, "_BConfigMotivos").PerformClick();
                        C<KryptonNavigator>(t, "_TabProgramacion").SelectedPage = C<KryptonPage>(t, "_PagFechasEspecificas");
                        C<KryptonButton>(t, "_BAñadirFecha").PerformClick();
                        // Every 10 minutes is refused as below the minimum interval.
                        Programar(t, Periodicidad.Minutos, null, 10);
                        return true;
                    case 5:
                        // Every day from yesterday is refused for its start date.
                        Programar(t, Periodicidad.Dias, new PGRangoFecha(DateTime.Now.AddDays(-1), null), 1);
                        return true;
                }
                // On the seventh call the future date is still the only one listed, and returning
                // false cancels.
                Assert.Single(C<ListBox>(t, "_LBFechas").Items);
                return false;
            }, out bool aceptada);

            // Seven messages in the order they arose: two missing destinations, a missing
            // reference, a missing motive, the past date, the interval and the start date.
            Assert.False(aceptada);
            string creacion = R.FGestionAlarmas_CreacionDeAviso + ": ";
            Assert.Equal(new[]
            {
                creacion + R.FNuevoAviso_DebeSeleccionarAlMenosUnDestinoParaElAviso,
                creacion + R.FNuevoAviso_DebeSeleccionarAlMenosUnDestinoParaElAviso,
                creacion + R.ErrorNuevaTarea_NoReferencia,
                creacion + R.ErrorNuevaTarea_NoMotivo,
                creacion + R.FNuevoAviso_NoSePuedeEspecificarFechaAnteriorActual,
                creacion + R.FNuevoAviso_EnLaProgramacionDelAvisoElIntervaloMinimo,
                creacion + R.FNuevoAviso_EnLaProgramacionDelAvisoLaFechaDeInicio,
            }, _Entorno.Mensajes);
        }

        [Fact]
        public void NuevaTarea_DeUnAvisoConDestinosLosMuestra_YQuitarUnaReferenciaNoQuitaOtraQueLaContiene()
        {
            using (var dc = new BDDataContext())
            {
                // Person 1004 is made a client for this test only. Its name is the start of client
                // 1001's listed name, María García López.
                dc.PAC_Personas.InsertOnSubmit(new PAC_Persona { ID = 1004, NombreCompleto = "María García", Activo = true });
                dc.CLI_Clientes.InsertOnSubmit(new CLI_Cliente { IDPersona = 1004 });
                dc.SubmitChanges();
            }
            var aviso = new SAAviso { IDTipoAviso = 2, Destinos = { SAActorAviso.De(SATipoActor.Trabajador, 2001), SAActorAviso.De(SATipoActor.Grupo, 1) } };
            List<string> destinos = null;
            var f = NuevaTarea(t =>
            {
                destinos = C<ListBox>(t, "_LBDestinos").Items.Cast<string>().ToList();
                Menu(C<KryptonDropButton>(t, "_BAñadirReferencia").KryptonContextMenu, "Clientes", 1001, 1004);
                // Removing María García leaves client 1001, so removal matches the whole entry,
                // not part of it.
                Suprimir(t, "María García", "_LBReferencias");
                return false;
            }, out _, aviso);

            Assert.Equal(new[] { "Laura Gómez Vidal", "Enfermería" }, destinos);
            Assert.Equal(new[] { 1001 }, f.BDActoresAsignados.Select(a => a.IDActor));
        }

        [Fact]
        public void ParametrosMotivos_OfreceLosActivosDelTipoYExigeLosObligatorios()
        {
            _TipoTrabajador = 4;
            _ValorParametro = "Grifo del baño 11";
            int intento = 0;
            // The first answer picks motive 3 without editing. The picker refuses it for the
            // required Descripción and shows again, and the second answer edits the parameter with
            // _ValorParametro.
            _Motivos = m => Motivo(m, 3, intento++ > 0); // accepted first without the description it requires
            SAMotivoCodificacion motivo = null;
            NuevaTarea(t =>
            {
                C<KryptonButton>(t, "_BConfigTipoTrab").PerformClick();
                C<KryptonButton>(t, "_BConfigMotivos").PerformClick();
                motivo = t.Aviso.Motivo;
                return false;
            }, out _);

            Assert.Equal(new[] { "Avería" }, _MotivosOfrecidos);
            // This refusal carries the picker's own title, not the task-creation title.
            Assert.Equal("Motivos de codificación: Hay parámetros obligatorios sin rellenar:" + Environment.NewLine + "'Descripción'.", _Entorno.Mensajes.Single());
            Assert.Equal("Grifo del baño 11", motivo.ListaParametros.Single().Valor);
        }

        [Fact]
        public void EditarTarea_CambiaProgramacionYMotivoYQuitaYAñadeDestinosYReferencias()
        {
            var dc = new BDDataContext();
            var desde = DateTime.Today.AddDays(-7).AddHours(8);
            var aviso = new SAAviso
            {
                IDAviso = 1, IDTipoAviso = 2, Referencia = SAActorAviso.De(SATipoActor.Cliente, 1001), IDZona = 11,
                Destinos = { SAActorAviso.De(SATipoActor.Trabajador, 2001), SAActorAviso.De(SATipoActor.Grupo, 1) },
                Motivo = SAMotivoCodificacion.DeBD(dc.SBA_TipoMotivoAccions.First(m => m.ID == 2)),
                Programacion = new SAProgramacionAviso_Periodico { TipoPeriodicidad = Periodicidad.Dias, RangoFechas = new PGRangoFecha(desde, null) },
            };
            _ValorParametro = new object[] { 90, 30 }; // out of its range 1 to 60 first
            var f = new FEditaAviso { Aviso = aviso, DC = dc };
            (object, object) referencias = default;
            // Enfermería is removed and the motive is picked again with its parameter. The
            // programming becomes weekly on Fridays with the range left alone, zone 21 is chosen,
            // and a worker, a group and a client are added through searches.
            Responder(c =>
            {
                Suprimir(c, "Enfermería");
                C<KryptonButton>(c, "_BConfigMotivos").PerformClick();
                Programar(c, Periodicidad.DiasSemanas, null, 1, DayOfWeek.Friday);
                Menu(C<KryptonHeaderGroup>(c, "_HGClienteZona").KryptonContextMenu, "Zonas", 21);
                var destinos = C<KryptonHeaderGroup>(c, "_HGDestino").ButtonSpecs[0].KryptonContextMenu;
                Actores(destinos, R.FNuevoAviso_Trabajadores, "torres");
                Actores(destinos, R.FNuevoAviso_GruposDeTrabajadores, "ma");
                Actores(C<KryptonHeaderGroup>(c, "_HGClienteZona").KryptonContextMenu, "Clientes", "martinez");
                var clienteZona = C<GestorClase>(c, "_GCClienteZona");
                // The client and zone fields are read while the form is still open.
                referencias = (clienteZona["Cliente"].Valor, clienteZona["Zona"].Valor);
                return true;
            });

            Assert.True(Mostrar(f, f.LeerDatos, f.ValidarDatos));
            // Each pair is the full listing followed by the filtered one. The filter ignores case
            // and accents: "martinez" finds José Martínez Ruiz.
            Assert.Equal(new[]
            {
                "Laura Gómez Vidal, Pedro Díaz Castro, Ana Romero Gil, Luis Torres Marín, Elena Navarro Ortiz, Rosa Molina Prieto", "Luis Torres Marín",
                "Enfermería, Médicos, Limpieza, Mantenimiento, Supervisión, Jefatura de enfermería, Voluntarios", "Mantenimiento",
                "María García López, José Martínez Ruiz, Carmen Sánchez Pérez", "José Martínez Ruiz",
            }, _Listados);
            // Worker 2001 stays, worker 2004 and group 4 from the searches are appended, and group
            // 1 is gone.
            Assert.Equal(new[] { SAActorAviso.De(SATipoActor.Trabajador, 2001), SAActorAviso.De(SATipoActor.Trabajador, 2004), SAActorAviso.De(SATipoActor.Grupo, 4) }, aviso.Destinos);
            Assert.Equal(new[] { 1002 }, f.BDActoresAsignados.Select(a => a.IDActor));
            Assert.Equal(new[] { "Aseo personal" }, _MotivosOfrecidos);
            Assert.Equal(30.0, aviso.Motivo.ListaParametros.Single().Valor);
            // 90 was refused with this error before 30 was taken.
            Assert.Equal(new[] { null, "El valor está fuera del rango permitido" }, _ErroresParametro);
            var periodico = (SAProgramacionAviso_Periodico)aviso.Programacion;
            Assert.Equal(Periodicidad.DiasSemanas, periodico.TipoPeriodicidad);
            Assert.Equal(new List<DayOfWeek> { DayOfWeek.Friday }, periodico.DiasSemana);
            // The week-old start date is kept, because Programar left the range as it was.
            Assert.Equal(desde, periodico.RangoFechas.Desde);
            Assert.Equal(new[] { 21 }, f.BDZonasAsignadas.Select(z => z.ID));
            Assert.Equal(("María García López (Habitación 101), José Martínez Ruiz", "Habitación 101, Habitación 201"), referencias);
        }

        // Shown modally with nobody answering for the user, as a user meets it: the form's own buttons can be pressed.
        [Fact]
        public void NuevaTarea_MostradaModalTieneSusBotonesActivos()
        {
            bool? activo = null;
            // A WinForms Timer ticks through the message loop, which here runs inside the modal
            // dialog, so the tick finds the dialog open.
            var reloj = new Timer { Interval = 50 };
            reloj.Tick += (s, e) =>
            {
                // Stopping at once makes the tick run only a single time.
                reloj.Stop();
                // Single requires exactly one open PGDialogoModal.
                var dialogo = Application.OpenForms.OfType<PGDialogoModal>().Single();
                activo = C<KryptonButton>(dialogo, "_BConfigTipoTrab").Enabled;
                // Closing without accepting makes Mostrar return false.
                dialogo.Close();
            };
            reloj.Start();
            NuevaTarea(null, out bool aceptada);
            Assert.False(aceptada);
            Assert.True(activo);
        }
    }
}
