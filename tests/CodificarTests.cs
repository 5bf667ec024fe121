/*
 * Drives the monitor's coding windows FCodificarAlarma, FRegistrarTareas and FSeleccionClienteZona
 * without a user. PGDialogoModal.Respuesta answers each dialog that opens, including the nested
 * editors that the windows open themselves, and PGBuscador.MostrarModal, where it is replaced,
 * picks rows from the search results with a filter expression. Each dialog's OnAceptar runs the
 * window's validation, so a true answer is refused until validation passes and the scripted answer
 * is asked for again. After acceptance the tests read the window's result properties and check
 * entorno.Mensajes for the errors shown.
 */
using BD;
using ComponentFactory.Krypton.Toolkit;
using Modulo_Avisos.Clases;
using Modulo_Avisos.Ventanas;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
using PAComun.Clases.NewSistemaCodificaciones.Presencia;
using PAComun.SistemaAvisos;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Modulo_Avisos.FMonitorAsistencial;

namespace Modulo_Avisos.Tests
{
    // The monitor opens these windows in a PGDialogoModal and reads back what they give (FMonitorAsistencial CodificarAlarma, CodificarTarea, RegistrarTareas).
    public class CodificarTests
    {
        /// <summary>
        /// Searches the whole control tree below padre and takes the first match; a missing name
        /// throws IndexOutOfRangeException and a control of another type throws
        /// InvalidCastException.
        /// </summary>
        private static T Hijo<T>(Control padre, string nombre) where T : Control => (T)padre.Controls.Find(nombre, true)[0];

        /// <summary>
        /// Runs the button's click handlers, so any dialog it opens is answered by the current
        /// Respuesta hook.
        /// </summary>
        private static void Pulsar(Control panel, string boton) => Hijo<Button>(panel, boton).PerformClick();

        /// <summary>
        /// Reads the configuration stored for the SBA_TipoAccion with this ID; First throws if
        /// there is none.
        /// </summary>
        private static SAConfiguracionTipoAccion Config(int idTipoAccion) => new BDDataContext().SBA_TipoAccions.First(x => x.ID == idTipoAccion).LeerConfiguracion();

        // An alarm from the bathroom of room 101, codified by the nurse with a configuration that asks for resident, motive and observations.
        private static bool CodificarAlarma(FCodificarAlarma formulario, Func<GestorClase, bool> usuario)
        {
            formulario.Aviso = new SAAviso { IDTipoAviso = 3, IDZona = 111 };
            formulario.Config = Config(5);
            // Raised to Si on top of stored configuration 5; the rejection test depends on
            // observations being required.
            formulario.Config.EdicionReferencia = formulario.Config.EdicionObservaciones = SAConfiguracionTipoAccion.TipoRequerimiento.Si;
            formulario.IdTipoTrabajador = 1;
            var dialogo = new PGDialogoModal();
            // Validation errors arrive as exceptions; each one becomes an error message, which the
            // tests find in entorno.Mensajes, and a refusal, so the dialog asks again.
            dialogo.OnAceptar += s =>
            {
                try { return formulario.ValidarDatos(); }
                catch (Exception ex) { PGMessageBox.Error(ex.Message, "Gestión de la alarma"); return false; }
            };
            // The parameter editor opened by ElegirGravedad is recognised by its
            // KryptonDataGridView; it gets column 0 of row 1 ticked and is accepted. Any other
            // dialog is the coding form itself, and usuario receives the first GestorClase inside
            // the form's first child.
            PGDialogoModal.Respuesta = d =>
            {
                if (!(d.Control is KryptonDataGridView lista))
                    return usuario(formulario.Controls[0].Controls.OfType<GestorClase>().First());
                lista[0, 1].Value = true; // Grave
                return true;
            };
            // True only if some answer got through ValidarDatos.
            return dialogo.Mostrar("Gestión de la alarma", "", formulario);
        }

        /// <summary>
        /// Makes the Gravedad parameter row current and clicks BotonEditar, which opens the editor
        /// that CodificarAlarma answers. First throws if no row carries a parameter named Gravedad.
        /// </summary>
        private static void ElegirGravedad(FCodificarAlarma formulario)
        {
            var parametros = Hijo<DataGridView>(formulario, "_DGParametros");
            parametros.CurrentCell = parametros.Rows.Cast<DataGridViewRow>().First(r => ((SAParametroCodificacion)r.Tag).Nombre == "Gravedad").Cells[0];
            Pulsar(formulario, "BotonEditar");
        }

        /// <summary>
        /// The REFERENCIA combo must list exactly the ids 1001 and -2, in that order. After
        /// acceptance the same GestorClase keeps the entered values, and MotivoSeleccionado must be
        /// motive 1, named Caída, with Gravedad set to Grave. No message may have been shown.
        /// </summary>
        [Fact]
        public void CodificarUnaAlarmaDevuelveResidenteMotivoConParametrosYObservaciones()
        {
            using (var entorno = new Entorno("laura"))
            {
                var formulario = new FCodificarAlarma();
                Assert.True(CodificarAlarma(formulario, gc =>
                {
                    Assert.Equal(new[] { 1001, -2 }, ((List<MiReferencia>)((GestorClase.CampoCombo)gc["REFERENCIA"]).DataSource).Select(r => r.ID));
                    gc["REFERENCIA"].Valor = 1001;
                    gc["MOTIVO"].Valor = 1;
                    ElegirGravedad(formulario);
                    gc["OBSERVACIONES"].Valor = "Sin heridas";
                    return true;
                }));

                var leido = formulario.Controls[0].Controls.OfType<GestorClase>().First();
                Assert.Equal(1001, leido.CampoNombre("REFERENCIA").Valor);
                Assert.Equal(1, leido.CampoNombre("MOTIVO").Valor);
                Assert.Equal("Sin heridas", leido.CampoNombre("OBSERVACIONES").Valor);
                Assert.Equal("Caída", formulario.MotivoSeleccionado.Nombre);
                Assert.Equal("Grave", formulario.MotivoSeleccionado.ListaParametros.Single(p => p.Nombre == "Gravedad").InfoValorParametro);
                Assert.Empty(entorno.Mensajes);
            }
        }

        /// <summary>
        /// Three answers in turn. The first leaves Gravedad unset and must be refused with one
        /// message that names it. The second sets Gravedad but clears OBSERVACIONES and must be
        /// refused with a field Error and no new message. The third gives up, so Mostrar returns
        /// false, intento is 3 and one message exists.
        /// </summary>
        [Fact]
        public void UnaCodificacionSinParametroObligatorioOSinObservacionesRequeridasSeRechaza()
        {
            using (var entorno = new Entorno("laura"))
            {
                var formulario = new FCodificarAlarma();
                int intento = 0;
                Assert.False(CodificarAlarma(formulario, gc =>
                {
                    switch (++intento)
                    {
                        case 1:
                            gc["REFERENCIA"].Valor = 1001;
                            gc["MOTIVO"].Valor = 1;
                            gc["OBSERVACIONES"].Valor = "Sin heridas";
                            return true;
                        case 2:
                            Assert.Contains("Gravedad", entorno.Mensajes.Single());
                            ElegirGravedad(formulario);
                            gc["OBSERVACIONES"].Valor = null;
                            return true;
                        default:
                            Assert.NotNull(gc["OBSERVACIONES"].Error);
                            return false;
                    }
                }));
                Assert.Equal(3, intento);
                Assert.Single(entorno.Mensajes);
            }
        }

        /// <summary>
        /// The hook selects the result rows whose Nombre starts with eleccion and answers OK only
        /// if something matched. Choosing the Buscar entry in REFERENCIA first yields resident
        /// 1003; with text that matches nothing, the search is cancelled and the field ends up
        /// null.
        /// </summary>
        [Fact]
        public void OtroResidenteSeBuscaEntreTodosLosDelCentro()
        {
            using (var entorno = new Entorno("laura"))
            {
                var formulario = new FCodificarAlarma();
                var eleccion = "Carmen";
                PGBuscador.MostrarModal = f =>
                {
                    var buscador = (PGVentanaBuscador)f;
                    // eleccion is read when the hook runs, so changing it inside usuario changes
                    // the next search.
                    buscador.Seleccion.AddRange(buscador.Resultados.Select("Nombre LIKE '" + eleccion + "%'"));
                    return buscador.Seleccion.Count > 0 ? DialogResult.OK : DialogResult.Cancel;
                };
                try
                {
                    CodificarAlarma(formulario, gc =>
                    {
                        gc["REFERENCIA"].Valor = MiReferencia.Buscar.ID;
                        Assert.Equal(1003, gc["REFERENCIA"].Valor);
                        eleccion = "Nadie";
                        gc["REFERENCIA"].Valor = MiReferencia.Buscar.ID;
                        Assert.Null(gc["REFERENCIA"].Valor);
                        return false;
                    });
                }
                finally
                {
                    // Sets MostrarModal to a plain ShowDialog, not to the value it held before
                    // this test.
                    PGBuscador.MostrarModal = f => f.ShowDialog();
                }
            }
        }

        // The room 101 with a nurse's recent presence and a pending task of its resident, as the monitor's RegistrarTareas prepares them.
        private static FRegistrarTareas RegistroEnHabitacion101(BDDataContext dc, ItemCodificar pendiente, ItemCodificar item = null)
        {
            // The collection initializers Add to the lists the form already holds; they need those
            // properties to be non-null. The presence starts five minutes ago in zone 11, the zone
            // of the room. item stays null unless a caller passes it; the averia case passes the
            // pending item itself.
            return new FRegistrarTareas
            {
                DC = dc, IDHabitacion = 11, IDZona = 11, IDTipoTrabajador = 1, Configuracion = Config(2), AsociarPresenciaACodificacion = true, Item = item,
                ListaTareasPendientes = { pendiente },
                ListaPresencias = { new SAPresencia { IdTrabajador = 2001, TipoTrabajador = 1, IdZonaInicio = 11, FechaInicio = DateTime.Now.AddMinutes(-5) } }
            };
        }

        /// <summary>
        /// A pending task from disparo 50 for resident 1001 in zone 11; casting null to SBA_Aviso
        /// selects the UsoDelTipoMotivoAccion constructor that takes an aviso.
        /// </summary>
        private static ItemCodificar Pendiente(BDDataContext dc, int idMotivo) => new ItemCodificar
        {
            IDDisparoAviso = 50, IDZona = 11, Fecha = DateTime.Now, Cliente = SAActorAviso.De(SATipoActor.Cliente, 1001),
            Motivo = SAMotivoCodificacion.DeBD(dc.SBA_TipoMotivoAccions.First(x => x.ID == idMotivo), new UsoDelTipoMotivoAccion((SBA_Aviso)null), true)
        };

        /// <summary>
        /// Any FEditarAccionARealizar opened from the form gets resident 1001, motive 2 and Minutos
        /// (15, or what minutos returns) and is accepted; every other answer comes from usuario.
        /// LeerDatosDeControles runs only on acceptance, so the result lists are read back only
        /// then.
        /// </summary>
        private static bool Registrar(FRegistrarTareas formulario, Func<bool> usuario, Func<GestorClase.Campo, object> minutos = null)
        {
            var dialogo = new PGDialogoModal();
            dialogo.OnAceptar += s => formulario.ValidarControles();
            PGDialogoModal.Respuesta = d =>
            {
                if (!(d.Control is FEditarAccionARealizar tarea))
                    return usuario();
                Hijo<GestorClase>(tarea, "_GCAccion")["CLIENTE"].Valor = 1001;
                Hijo<GestorClase>(tarea, "_GCAccion")["MOTIVO"].Valor = 2;
                var campo = Hijo<GestorClase>(tarea, "_GCParametros")["Minutos"];
                // minutos receives the field before it sets a value, so it can record the Error
                // that the previous attempt left.
                campo.Valor = minutos == null ? 15 : minutos(campo);
                return true;
            };
            bool aceptado = dialogo.Mostrar("Registro de tareas", "", formulario);
            if (aceptado)
                formulario.LeerDatosDeControles();
            return aceptado;
        }

        /// <summary>
        /// Editing the pending task moves it out of the pending grid, and BotonNuevo adds a second
        /// task; both are answered by Registrar with 15 minutes. Acceptance must yield two tasks:
        /// the first is linked to disparo 50 and the second to none, both with resident 1001, zone
        /// 11, motive Aseo personal and Minutos 15, plus the selected presence of worker 2001.
        /// </summary>
        [Fact]
        public void RegistrarTareasDevuelveLasRealizadasYLaPresencia()
        {
            using (var entorno = new Entorno("laura"))
            {
                var dc = new BDDataContext();
                var pendiente = Pendiente(dc, 2);
                var formulario = RegistroEnHabitacion101(dc, pendiente);
                Assert.True(Registrar(formulario, () =>
                {
                    Assert.Equal("Registro en Habitación 101", Hijo<Label>(formulario, "_LTitulo").Text);
                    var pendientes = Hijo<DataGridView>(formulario, "_DGVTareasPendientes");
                    var presencias = Hijo<DataGridView>(formulario, "_DGVPresencias");
                    Assert.Equal(1, presencias.RowCount);
                    Assert.Equal(1, pendientes.RowCount);
                    pendientes.CurrentCell = pendientes[0, 0];
                    Pulsar(Hijo<Control>(formulario, "_PanelTareasPendientes"), "BotonEditar");
                    Pulsar(Hijo<Control>(formulario, "_PanelActividadRealizada"), "BotonNuevo");
                    Assert.Equal(0, pendientes.RowCount);
                    presencias.Rows[0].Selected = true;
                    return true;
                }));

                Assert.Equal(new int?[] { 50, null }, formulario.ListaAccionesRealizadas.Select(x => x.IDDisparoAviso));
                foreach (var realizada in formulario.ListaAccionesRealizadas)
                {
                    Assert.Equal(1001, realizada.Cliente.ID);
                    Assert.Equal(11, realizada.IDZona);
                    Assert.Equal("Aseo personal", realizada.Motivo.Nombre);
                    Assert.Equal(15.0, realizada.Motivo.ListaParametros.Single().Valor);
                }
                Assert.Equal(2001, formulario.PresenciaSeleccionada.IdTrabajador);
                Assert.Empty(entorno.Mensajes);
            }
        }

        [Fact]
        public void RegistrarTareasRechazaNingunaTareaYUnParametroObligatorioSinValorOFueraDeLosLimitesDadosEnSuEditor()
        {
            using (var entorno = new Entorno("laura"))
            {
                var dc = new BDDataContext();
                int intento = 0;
                // ++intento == 1 is true only on the first call, so the repeated answer gives up
                // and Mostrar returns false; with no task done, the single message is
                // Codificar_Error_NoTarea.
                Assert.False(Registrar(RegistroEnHabitacion101(dc, Pendiente(dc, 2)), () => ++intento == 1));
                Assert.Equal("Error: " + Properties.Resources.Codificar_Error_NoTarea, entorno.Mensajes.Single());

                var averia = Pendiente(dc, 3);
                intento = 0;
                // A pending item of motive 3, passed also as Item, is refused with a message that
                // names Descripción.
                Assert.False(Registrar(RegistroEnHabitacion101(dc, averia, averia), () => ++intento == 1));
                Assert.Contains("Descripción", entorno.Mensajes.Last());

                var aseo = Pendiente(dc, 2);
                var detalles = new FTipoMotivoDetallesControl(false, aseo.Motivo.ListaParametros.Single());
                foreach (var (campo, valor) in new (string, object)[] { ("Obligatorio", true), ("Minimo", 20), ("Maximo", 60) })
                    Hijo<GestorClase.Campo>(detalles, campo).Valor = valor;
                // Copies the edited values back from the controls; the errors checked below show
                // that Minutos is now required and limited to 20..60.
                detalles.LeerDatosDeControles();
                var formulario = RegistroEnHabitacion101(dc, aseo);
                var errores = new List<string>();
                Assert.True(Registrar(formulario, () =>
                {
                    Hijo<DataGridView>(formulario, "_DGVTareasPendientes").CurrentCell = Hijo<DataGridView>(formulario, "_DGVTareasPendientes")[0, 0];
                    Pulsar(Hijo<Control>(formulario, "_PanelTareasPendientes"), "BotonEditar");
                    return true;
                }, campo =>
                {
                    errores.Add(campo.Error);
                    // After the Add, errores.Count - 1 selects the answer for this attempt. Call 1
                    // records no error and answers null; call 2 records the required-field error
                    // and answers 90; call 3 records the range error and answers 30, which is
                    // accepted.
                    return new object[] { null, 90, 30 }[errores.Count - 1];
                }));
                Assert.Equal(new[] { null, "El campo 'Minutos' es obligatorio", "El valor está fuera del rango permitido" }, errores);
            }
        }

        /// <summary>
        /// The hook runs the search, selects rows by eleccion and always answers OK. The first
        /// dialog answer accepts with nothing chosen, which OnAceptar refuses; the second clicks
        /// boton, chooses resident 1002 and is accepted, so intento ends at 2. In the zone round,
        /// intento starts at 1, so the first answer clicks _BZona; choosing a room must set zone 22
        /// and clear the client.
        /// </summary>
        [Fact]
        public void SeleccionClienteZonaDevuelveElResidenteOLaHabitacionElegidos()
        {
            using (var entorno = new Entorno("laura"))
            {
                var formulario = new FSeleccionClienteZona { ListaInfoHabitaciones = InfoClienteHabitacion.DeTodasHabitaciones(new BDDataContext()) };
                string boton = "_BCliente", eleccion = "Cliente LIKE 'José%'";
                int intento = 0;
                PGBuscador.MostrarModal = f =>
                {
                    var buscador = (PGVentanaBuscador)f;
                    buscador.Buscar();
                    buscador.Seleccion.AddRange(buscador.Resultados.Select(eleccion));
                    return DialogResult.OK;
                };
                PGDialogoModal.Respuesta = d =>
                {
                    if (++intento == 2)
                        Pulsar(formulario, boton);
                    return true;
                };
                // A new dialog on each call, so every round has exactly one OnAceptar handler,
                // which requires a client or a zone.
                bool Seleccionar()
                {
                    var dialogo = new PGDialogoModal();
                    dialogo.OnAceptar += s => formulario.IDClienteSeleccionado != null || formulario.IDZonaSeleccionada != null;
                    return dialogo.Mostrar("Seleccionar cliente o zona", "", formulario);
                }
                try
                {
                    Assert.True(Seleccionar());
                    Assert.Equal(2, intento);
                    Assert.Equal(1002, formulario.IDClienteSeleccionado);
                    Assert.Null(formulario.IDZonaSeleccionada);

                    boton = "_BZona";
                    eleccion = "Texto = 'Habitación 202'";
                    intento = 1;
                    Assert.True(Seleccionar());
                    Assert.Null(formulario.IDClienteSeleccionado);
                    Assert.Equal(22, formulario.IDZonaSeleccionada);
                }
                finally
                {
                    // Sets MostrarModal to a plain ShowDialog, as at the end of the search test
                    // above.
                    PGBuscador.MostrarModal = f => f.ShowDialog();
                }
            }
        }
    }
}
