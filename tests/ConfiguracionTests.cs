/*
 * Drives the module's configuration screen through its real controls against a database with known
 * rows. Each test opens the screen in its own Entorno, edits alert types, action types or
 * codification motives, presses Guardar, and then reads the tables back with a new BDDataContext.
 * No dialog waits for a person: PGDialogoModal.Respuesta is called with each modal dialog in turn,
 * fills its fields and returns whether to accept it. The helpers find controls by name anywhere
 * below a root, so choosing a page or panel first decides which of several same-named controls is
 * used.
 */
using BD;
using ComponentFactory.Krypton.Navigator;
using PAComun.Clases;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
using PGNucleo;
using PGNucleo.Clases.Areas.PGSesion;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Modulo_Avisos.Tests
{
    public class ConfiguracionTests
    {
        // Screen 6002 as the module declares it, granted and opened by the host.
        static FConfiguracion Abrir(Entorno entorno, bool eliminar = true)
        {
            // Single throws unless exactly one apartado has ID 6002. The permission is set before
            // AbrirApartado because the screen reads it, and eliminar: false is how
            // SinPermisoDeEliminarElMotivoNoSeBorra gets its refusal.
            var apartado = entorno.Principal.Sesion.Apartados.Single(a => a.ID == 6002);
            entorno.Principal.Sesion.PermisoApartado[apartado] = new PGPermiso { Eliminar = eliminar };
            var ventana = (FConfiguracion)entorno.Principal.AbrirApartado(apartado);
            // Pumping messages lets work posted while the screen opens run before the test looks
            // up its controls.
            Application.DoEvents();
            return ventana;
        }

        /// <summary>
        /// Find searches the whole tree below raiz. OfType skips same-named controls of another
        /// type, and First throws when nothing matches, so a misspelt name fails the test at once.
        /// </summary>
        static T Buscar<T>(Control raiz, string nombre) where T : Control => raiz.Controls.Find(nombre, true).OfType<T>().First();

        static GestorClase.Campo Campo(Control raiz, string nombre) => Buscar<GestorClase.Campo>(raiz, nombre);

        /// <summary>
        /// The button is looked up inside the named panel because several panels hold buttons with
        /// the same names (BotonNuevo, BotonEditar, BotonEliminar). A search from the window alone
        /// could press the wrong one.
        /// </summary>
        static void Pulsar(Control raiz, string panel, string boton) => Buscar<Button>(Buscar<Control>(raiz, panel), boton).PerformClick();

        /// <summary>
        /// The ToolStrip must sit directly in the window's Controls and be the only one there.
        /// PerformClick runs the same handler as a user's click on Guardar.
        /// </summary>
        static void Guardar(FConfiguracion ventana) => ventana.Controls.OfType<ToolStrip>().Single().Items["BotonGuardar"].PerformClick();

        static Control PaginaTipoAviso(FConfiguracion ventana, string nombre)
        {
            var navegador = Buscar<KryptonNavigator>(ventana, "_NavTiposAviso");
            // Pages are matched by their visible Text, so a renamed page makes Single throw.
            // Returning the selected page lets callers resolve a field name on that page only, not
            // on whichever page Find meets first.
            navegador.SelectedPage = navegador.Pages.Single(p => p.Text == nombre);
            Application.DoEvents();
            return navegador.SelectedPage;
        }

        static DataGridView Motivos(FConfiguracion ventana)
        {
            // The motives grid lives on the tab that holds PanelCategoria2. That tab is selected
            // and messages are pumped before the grid is returned, so it is reached as a user
            // would reach it.
            var pestaña = (TabPage)ventana.PanelCategoria2.Parent;
            ((TabControl)pestaña.Parent).SelectedTab = pestaña;
            Application.DoEvents();
            return Buscar<DataGridView>(ventana, "_DGVMotivos");
        }

        /// <summary>
        /// Rows are matched by the SAMotivoCodificacion in their Tag, not by cell text. Hidden rows
        /// are searched too, and Single throws on a missing or repeated name.
        /// </summary>
        static int Fila(DataGridView grid, string motivo) => grid.Rows.Cast<DataGridViewRow>().Single(r => ((SAMotivoCodificacion)r.Tag).Nombre == motivo).Index;

        /// <summary>
        /// Making a row current is what chooses the motive that BotonEditar and BotonEliminar act
        /// on in these tests.
        /// </summary>
        static void Seleccionar(DataGridView grid, string motivo) => grid.CurrentCell = grid.Rows[Fila(grid, motivo)].Cells[1];

        /// <summary>
        /// Returns the names of the visible rows in grid order. The filter check boxes are checked
        /// through this list.
        /// </summary>
        static IEnumerable<string> Visibles(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => ((SAMotivoCodificacion)r.Tag).Nombre);

        // A click on a cell of the grid.
        static void Clic(DataGridView grid, string motivo, string columna) =>
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[columna].Index, Fila(grid, motivo)) });

        /// <summary>
        /// The only dialog opened here is the editor of Alarma's first action, so Respuesta's field
        /// names belong to that form.
        /// </summary>
        [Fact]
        public void CadaTipoDeAvisoSuSupervisorSuRecordatorioYSusTiposDeAccion()
        {
            using (var entorno = new Entorno("laura"))
            {
                // Respuesta is called for each modal dialog in place of the user, and returning
                // true accepts it.
                PGDialogoModal.Respuesta = d =>
                {
                    Campo(d.Control, "TCaducidadMinutos").Valor = 10;
                    Campo(d.Control, "Color").Valor = Color.Blue;
                    return true;
                };
                var ventana = Abrir(entorno);
                Campo(PaginaTipoAviso(ventana, "Mensaje"), "Descripcion").Valor = "Mensajes del personal";
                Campo(PaginaTipoAviso(ventana, "Tarea"), "IDGrupoSupervisor").Valor = 6;
                var alarma = PaginaTipoAviso(ventana, "Alarma");
                Campo(alarma, "TiempoRecordatorioAvisosPendientes").Valor = 30;
                var acciones = Buscar<DataGridView>(alarma, "_DGVAcciones");
                // Making the first action row current chooses which action BotonEditar opens.
                acciones.CurrentCell = acciones.Rows[0].Cells[1];
                Pulsar(alarma, "_PanelAcciones", "BotonEditar");
                // A single save is expected to persist the three page edits and the edit made in
                // the action dialog.
                Guardar(ventana);

                using (var dc = new BDDataContext())
                {
                    // The asserts tie the pages to alert types: Mensaje is ID 1, Tarea is 2 and
                    // Alarma is 3. The supervisor group and the reminder are read from each type's
                    // stored configuration through LeerConfiguracion.
                    Assert.Equal("Mensajes del personal", dc.SBA_TipoAvisos.Single(x => x.ID == 1).Descripcion);
                    Assert.Equal(6, dc.SBA_TipoAvisos.Single(x => x.ID == 2).LeerConfiguracion().IDGrupoSupervisor);
                    Assert.Equal(30, dc.SBA_TipoAvisos.Single(x => x.ID == 3).LeerConfiguracion().TiempoRecordatorioAvisosPendientes);
                    // Alarma's first action row is action 3. Its colour is compared as the ARGB
                    // integer the table holds.
                    var atender = dc.SBA_TipoAccions.Single(x => x.ID == 3);
                    Assert.Equal(Color.Blue.ToArgb(), atender.Color);
                    Assert.Equal(10, atender.LeerConfiguracion().TCaducidadMinutos);
                }
                ventana.Close();
            }
        }

        [Fact]
        public void MotivosNuevoConParametroEditadoYBorradoTiposDeTrabajadorYFiltros()
        {
            using (var entorno = new Entorno("laura"))
            {
                // One handler answers every dialog and tells them apart by control type. A new
                // motive's form starts with an empty Nombre, so the guarded case must come before
                // the unguarded FTipoMotivo case. That second case then only catches the edit of
                // an existing motive.
                PGDialogoModal.Respuesta = d =>
                {
                    switch (d.Control)
                    {
                        case Ventanas.FTipoMotivo motivo when Campo(motivo, "Nombre").Valor == null:
                            Campo(motivo, "Nombre").Valor = "Desorientación";
                            Campo(motivo, "Descripcion").Valor = "No reconoce el lugar o la hora";
                            Campo(motivo, "Alarmas").Valor = true;
                            Campo(motivo, "AsignarAEnfermeras").Valor = true;
                            // BotonNuevo inside the motive form opens nested dialogs for a new
                            // parameter, first its control type and then its details. Each is
                            // handled by the cases below before this motive dialog is accepted.
                            Pulsar(motivo, "pgControlPanelGestion1", "BotonNuevo");
                            break;
                        case Ventanas.FTipoMotivo motivo:
                            Campo(motivo, "Nombre").Valor = "Avería eléctrica";
                            break;
                        case Ventanas.FTipoMotivoTipoControl tipo:
                            Campo(tipo, "TipoControl").Valor = SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Elección;
                            break;
                        case Ventanas.FTipoMotivoDetallesControl detalles:
                            Campo(detalles, "Nombre").Valor = "Estado";
                            // Options are given one per line. With Confuso as the default, the
                            // saved parameter's InfoValorParametro is expected to be "Confuso".
                            Campo(detalles, "Opciones").Valor = "Orientado\nConfuso";
                            Campo(detalles, "ValorPorDefecto").Valor = "Confuso";
                            break;
                    }
                    return true;
                };
                var ventana = Abrir(entorno);
                var grid = Motivos(ventana);
                // Before any filter change only Caída and Aseo personal show. After unticking
                // Enfermeras and ticking Mantenimiento, only Avería does.
                Assert.Equal(new[] { "Caída", "Aseo personal" }, Visibles(grid));
                Buscar<CheckBox>(ventana, "KcbtnFiltroEnfermeras").Checked = false;
                Buscar<CheckBox>(ventana, "KcbtnFiltroMantenimiento").Checked = true;
                Assert.Equal(new[] { "Avería" }, Visibles(grid));
                Buscar<CheckBox>(ventana, "KcbtnFiltroMantenimiento").Checked = false;

                // New, edit, delete and the Limpieza click on Caída are all made before one
                // Guardar, and the asserts expect each of them in the database.
                Pulsar(ventana, "_PanelMotivos", "BotonNuevo");
                Seleccionar(grid, "Avería");
                Pulsar(ventana, "_PanelMotivos", "BotonEditar");
                Seleccionar(grid, "Aseo personal");
                Pulsar(ventana, "_PanelMotivos", "BotonEliminar");
                Clic(grid, "Caída", "Limpieza");
                Guardar(ventana);

                using (var dc = new BDDataContext())
                {
                    // DeBD builds the motive from its row so the assignment and parameters can be
                    // checked as the module sees them. Only nurses were ticked in the dialog, so
                    // Enfermera is the single key.
                    var nuevo = SAMotivoCodificacion.DeBD(dc.SBA_TipoMotivoAccions.Single(x => x.Nombre == "Desorientación"));
                    Assert.Equal(SBA_TipoTrabajador.EnumTipoSistema.Enfermera, nuevo.QuienLoTieneAsignado.Keys.Single());
                    Assert.True(nuevo.Alarmas && !nuevo.Tareas);
                    Assert.Equal("No reconoce el lugar o la hora", nuevo.Descripcion);
                    var parametro = nuevo.ListaParametros.Single();
                    Assert.Equal("Estado", parametro.Nombre);
                    Assert.Equal("Confuso", parametro.InfoValorParametro);
                    // Avería is motive 3. Only its name was edited, and its telephone code is
                    // expected as "13".
                    var averia = dc.SBA_TipoMotivoAccions.Single(x => x.ID == 3);
                    Assert.Equal(("Avería eléctrica", "13"), (averia.Nombre, averia.CodigoTelefonico));
                    // Aseo personal (motive 2) is not in use here, so deleting it removes the row
                    // and its parameters outright. In a later test, where it is in use, it is only
                    // deactivated.
                    Assert.False(dc.SBA_TipoMotivoAccions.Any(x => x.ID == 2) || dc.SBA_TipoMotivoAccionParams.Any(x => x.IDTipoMotivoAccion == 2));
                    // The Limpieza click on Caída is expected as a link row for motive 1, worker
                    // type 3 and action type 5.
                    Assert.Contains(dc.SBA_TipoMotivoAccion_TipoTrabajadors, x => x.IDTipoMotivoAccion == 1 && x.IDTipoTrabajador == 3 && x.IDTipoAccion == 5);
                }
                ventana.Close();
            }
        }

        [Fact]
        public void GuardarEscribeEnBDYNotificaElCambio_ConUnObligatorioVacioNoGuardaNada()
        {
            using (var entorno = new Entorno("laura"))
            {
                var eventos = new List<PGEvento>();
                // Events handed to Principal.Servidor are collected in this list so the test can
                // count them.
                entorno.Principal.Servidor = eventos.Add;
                var ventana = Abrir(entorno);
                Campo(PaginaTipoAviso(ventana, "Mensaje"), "Descripcion").Valor = "Mensajes del personal";
                var recordatorio = Campo(PaginaTipoAviso(ventana, "Alarma"), "TiempoRecordatorioAvisosPendientes");
                // Both null and 2 are refused for the reminder. Each save must mark the field with
                // an error.
                foreach (var valor in new object[] { null, 2 })
                {
                    recordatorio.Valor = valor;
                    Guardar(ventana);
                    Assert.NotNull(recordatorio.Error);
                }
                // No event is sent, and even the valid Descripcion edit is not written: a save
                // with any field in error saves none of the changes.
                Assert.Empty(eventos);
                using (var dc = new BDDataContext())
                    Assert.Equal("Mensaje entre trabajadores", dc.SBA_TipoAvisos.Single(x => x.ID == 1).Descripcion);

                recordatorio.Valor = 45;
                Guardar(ventana);
                // Exactly one event follows the successful save, a change notification of type
                // ActualizacionConfiguracion.
                Assert.Equal(PAEvento_NotificacionCambio.TipoNotificacion.ActualizacionConfiguracion, Assert.IsType<PAEvento_NotificacionCambio>(eventos.Single()).Tipo);
                using (var dc = new BDDataContext())
                {
                    Assert.Equal("Mensajes del personal", dc.SBA_TipoAvisos.Single(x => x.ID == 1).Descripcion);
                    Assert.Equal(45, dc.SBA_TipoAvisos.Single(x => x.ID == 3).LeerConfiguracion().TiempoRecordatorioAvisosPendientes);
                }
                ventana.Close();
            }
        }

        [Fact]
        public void UnTipoDeAccionSinTextoDeAccionRealizadaSeRechazaYCancelarNoCambiaNada()
        {
            using (var entorno = new Entorno("laura"))
            {
                var errores = new List<string>();
                // The handler records the field's error and then empties the text. The first
                // answer accepts, the dialog refuses the empty TextoAccionRealizada and asks
                // again, and the second answer returns false, which cancels. So errores holds null
                // and then the refusal.
                PGDialogoModal.Respuesta = d =>
                {
                    errores.Add(Campo(d.Control, "TextoAccionRealizada").Error);
                    Campo(d.Control, "TextoAccionRealizada").Valor = null;
                    return errores.Count == 1;
                };
                var ventana = Abrir(entorno);
                var alarma = PaginaTipoAviso(ventana, "Alarma");
                Buscar<DataGridView>(alarma, "_DGVAcciones").CurrentCell = Buscar<DataGridView>(alarma, "_DGVAcciones").Rows[0].Cells[1];
                Pulsar(alarma, "_PanelAcciones", "BotonEditar");
                Guardar(ventana);

                Assert.Null(errores[0]);
                Assert.NotNull(errores[1]);
                // After the cancel, action 3 keeps its stored text even though Guardar ran.
                using (var dc = new BDDataContext())
                    Assert.Equal("Atendida", dc.SBA_TipoAccions.Single(x => x.ID == 3).TextoAccionRealizada);
                ventana.Close();
            }
        }

        [Fact]
        public void UnMotivoSinTrabajadorConNombreInvalidoOConCodigoTelefonicoDeOtraLongitudORepetidoSeRechaza()
        {
            using (var entorno = new Entorno("laura"))
            {
                var errores = new List<string>();
                // Each refused accept applies the next pair. Code 1 has one digit and 12 already
                // exists. 15 passes, but no worker type is ticked until Limpieza is. Then the name
                // with angle brackets is refused, and plain Agitación is accepted.
                var intentos = new Queue<(string Campo, object Valor)>(new (string, object)[]
                {
                    ("CodigoTelefonico", 1), ("CodigoTelefonico", 12), ("CodigoTelefonico", 15), ("AsignarALimpieza", true), ("Nombre", "Agitación")
                });
                PGDialogoModal.Respuesta = d =>
                {
                    // Only the first error among these three fields is kept, so each refusal adds
                    // exactly one entry.
                    var campos = new[] { "Nombre", "CodigoTelefonico", "AsignarAMantenimiento" }.Select(n => Campo(d.Control, n));
                    errores.Add(campos.Select(c => c.Error).FirstOrDefault(e => e != null));
                    // The forbidden name and the Tareas type are set on the first answer. The
                    // expected list shows the name error only after the code and the worker type
                    // are valid.
                    if (intentos.Count == 5)
                    {
                        Campo(d.Control, "Nombre").Valor = "Agitación <nocturna>";
                        Campo(d.Control, "Tareas").Valor = true;
                    }
                    var (campo, valor) = intentos.Dequeue();
                    Campo(d.Control, campo).Valor = valor;
                    return true;
                };
                var ventana = Abrir(entorno);
                // Selects the motives tab before its Nuevo button is pressed; the grid itself is
                // not needed.
                Motivos(ventana);
                Pulsar(ventana, "_PanelMotivos", "BotonNuevo");
                Guardar(ventana);

                Assert.Equal(new[] { null, "El código debe tener 2 dígitos", "El código ya existe.", "Debe chequear al menos un tipo de trabajador",
                    "El nombre del motivo no puede contener ninguno de los siguientes caracteres: <, >" }, errores);
                using (var dc = new BDDataContext())
                    Assert.Equal("15", dc.SBA_TipoMotivoAccions.Single(x => x.Nombre == "Agitación").CodigoTelefonico);
                ventana.Close();
            }
        }

        [Fact]
        public void LosChecksDelGridNoDejanUnMotivoSinTipoNiSinTrabajador_YUnMotivoEnUsoSoloSeDesactiva()
        {
            using (var entorno = new Entorno("laura"))
            {
                using (var dc = new BDDataContext())
                {
                    // A codification for patient 1001 now refers to motive 2. That puts it in use,
                    // which turns its deletion into deactivation.
                    dc.SBA_Codificacions.InsertOnSubmit(new SBA_Codificacion { ID = 900, IDTipoMotivoAccion = 2, IDPaciente = 1001 });
                    dc.SubmitChanges();
                }
                var ventana = Abrir(entorno);
                var grid = Motivos(ventana);
                Buscar<CheckBox>(ventana, "KcbtnFiltroEnfermeras").Checked = false;
                // Unticking Alarmas on Caída is allowed because Tareas stays ticked. Unticking
                // Mantenimiento on Avería would leave it with no worker type, so that click is
                // refused with a message and the cell stays true.
                Clic(grid, "Caída", "Alarmas");
                Clic(grid, "Avería", "Mantenimiento");
                Assert.Equal(true, grid["Mantenimiento", Fila(grid, "Avería")].Value);
                Seleccionar(grid, "Aseo personal");
                Pulsar(ventana, "_PanelMotivos", "BotonEliminar");
                Guardar(ventana);

                // The worker-type refusal comes first, then the in-use notice for Aseo personal.
                Assert.Contains("al menos a un tipo de trabajador", entorno.Mensajes[0]);
                Assert.Contains("está en uso", entorno.Mensajes[1]);
                using (var dc = new BDDataContext())
                {
                    var caida = SAMotivoCodificacion.DeBD(dc.SBA_TipoMotivoAccions.Single(x => x.ID == 1));
                    Assert.True(caida.Tareas && !caida.Alarmas);
                    // Avería's Mantenimiento links are untouched: two rows for motive 3 and worker
                    // type 4 remain.
                    Assert.Equal(2, dc.SBA_TipoMotivoAccion_TipoTrabajadors.Count(x => x.IDTipoMotivoAccion == 3 && x.IDTipoTrabajador == 4));
                    Assert.False(dc.SBA_TipoMotivoAccions.Single(x => x.ID == 2).Activo);
                }
                ventana.Close();
            }
        }

        [Fact]
        public void SinPermisoDeEliminarElMotivoNoSeBorra()
        {
            using (var entorno = new Entorno("laura"))
            {
                var ventana = Abrir(entorno, eliminar: false);
                var grid = Motivos(ventana);
                Seleccionar(grid, "Aseo personal");
                Pulsar(ventana, "_PanelMotivos", "BotonEliminar");
                Guardar(ventana);

                // The delete is refused with a single message. The row stays visible and the
                // motive stays active after saving.
                Assert.EndsWith("No tiene permiso para eliminar motivos", entorno.Mensajes.Single());
                Assert.Contains("Aseo personal", Visibles(grid));
                Assert.True(new BDDataContext().SBA_TipoMotivoAccions.Single(x => x.ID == 2).Activo);
                ventana.Close();
            }
        }

        [Fact]
        public void EditarUnParametroConservaSusOpcionesYEliminarloLoDejaInactivo()
        {
            using (var entorno = new Entorno("laura"))
            {
                // This handler answers both the motive form and its parameter details dialog. On
                // the motive form it edits the first parameter, which opens the details dialog
                // nested inside, then deletes the second parameter and accepts.
                PGDialogoModal.Respuesta = d =>
                {
                    if (d.Control is Ventanas.FTipoMotivoDetallesControl detalles)
                    {
                        // Stored options come back joined with Environment.NewLine, while new ones
                        // are typed with "\n".
                        Assert.Equal("Leve" + System.Environment.NewLine + "Grave", Campo(detalles, "Opciones").Valor);
                        Campo(detalles, "Opciones").Valor = "Leve\nMuy grave\nGrave";
                        Campo(detalles, "ValorPorDefecto").Valor = "Grave";
                        return true;
                    }
                    var parametros = Buscar<DataGridView>(d.Control, "DGV_Parametros");
                    parametros.CurrentCell = parametros.Rows[0].Cells[0];
                    Pulsar(d.Control, "pgControlPanelGestion1", "BotonEditar");
                    parametros.CurrentCell = parametros.Rows[1].Cells[0];
                    Pulsar(d.Control, "pgControlPanelGestion1", "BotonEliminar");
                    return true;
                };
                var ventana = Abrir(entorno);
                var grid = Motivos(ventana);
                Seleccionar(grid, "Caída");
                Pulsar(ventana, "_PanelMotivos", "BotonEditar");
                Guardar(ventana);

                using (var dc = new BDDataContext())
                {
                    var parametros = SAMotivoCodificacion.DeBD(dc.SBA_TipoMotivoAccions.Single(x => x.ID == 1)).ListaParametros;
                    var gravedad = parametros.Single(x => x.Nombre == "Gravedad");
                    // Existing options keep their IDs and the new one takes the next, so Muy grave
                    // is 3 although it is listed second. The default is stored as a list of option
                    // IDs, here {2} for Grave.
                    Assert.Equal("1 Leve, 3 Muy grave, 2 Grave", string.Join(", ", ((SAConfigParametroCodificacionLista)gravedad.ConfiguracionParametro).ListaValores.Select(x => x.ID + " " + x.Texto)));
                    Assert.Equal(new List<int> { 2 }, gravedad.Valor);
                    // The deleted parameter stays in the list, marked inactive.
                    Assert.False(parametros.Single(x => x.Nombre == "Con lesiones").Activo);
                }
                ventana.Close();
            }
        }
    }
}
