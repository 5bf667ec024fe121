/*
 * Handles the notice monitor window's events: alarm navigation and actions, plan display for the
 * selected zone, creating, editing, deleting and finishing notices, timer toggling and saving
 * settings on close. Scene clicks set the current paintable object, and the action buttons, double
 * click and auto-advance timer then work from that. New and edited notices are collected in a
 * modal dialog whose accept handler validates the form. The results are sent to the server as
 * events, one per assigned actor or zone when any are chosen. Grid right-clicks store the clicked
 * notice on the context menu items, and their click handlers read it back from Tag.
 */
using BD;
using Modulo_Avisos.Properties;
using PAComun;
using PAComun.SistemaAvisos;
using PAComun.Zonas;
using PGNucleo;
using PGNucleo.Controles;
using PGNucleo.SCN;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Modulo_Avisos.Clases;



using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using PAComun.Clases;


namespace Modulo_Avisos
{
    public partial class FMonitorAsistencial : PGVentanaCliente, PGIFormulario, PGIReceptorEventos
    {
        #region Eventos
        private void _BAlarmaSiguiente_Click(object sender, EventArgs e)
        {
            // The current object is not checked here; the method being called picks the next one
            // to show.
            MostrarObjetoPintableSiguiente();
        }

        private void _BAccionAlarma_Click(object sender, EventArgs e)
        {
            if (_ObjetoPintableActual != null)
            {
                // The current object is passed through an `as` cast, so the action receives it
                // typed as a notice object.
                ActivarAccionObjetoPintable(_ObjetoPintableActual as ObjetoPintableAviso);
            }
        }

        private void _BPlanoPrevio_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reacts to a zone selected in the navigator tree by drawing its plan and the paintable
        /// objects on it.
        /// </summary>
        private void _VisorNavegador_OnZonaSeleccionadaCambiada(object sender, PLA_Zona zona)
        {
            // Si se selecciona una zona, se mostrará su plano.
            if (zona == null)
            {
                return;
            }

            // A zone that is not a plan has nothing to draw, so the scene is emptied and repainted
            // blank.
            if (!zona.EsPlano)
            {
                _Visor.Escena.Vaciar();
                _Visor.ControlEscena.Refresh();

                return;
            }

            // Repainting is suspended while the plan and its objects are loaded, so the scene is
            // drawn once at the end rather than after each step.
            _Visor.ControlEscena.SuspenderRepintado();

            _Visor.MostrarPlano(zona, true);
            // This runs after MostrarPlano, so the objects are placed on the plan that was just
            // loaded.
            MostrarObjetosPintablesEnPlano();

            _Visor.ControlEscena.ContinuarRepintado();
            _Visor.ControlEscena.Refresh();
        }

        private void _Visor_OnZonaSeleccionadaCambiada(object sender, PLA_Zona zona)
        {
        }

        private void ControlEscena_OnObjetoClick(object sender, SCNObjeto objeto, System.Windows.Forms.MouseEventArgs e)
        {
            // Only alarm scene objects change the selection; a click on any other scene object
            // keeps the current one.
            if (objeto is SCNObjeto_Alarma)
            {
                // The scene object's Tag carries the paintable object it was built from, and the
                // property setter receives it.
                ObjetoPintableActual = (objeto.Tag as ObjetoPintable);
            }

        }

        private void ControlEscena_OnObjetoDobleClick(object sender, SCNObjeto objeto, System.Windows.Forms.MouseEventArgs e)
        {
            // A notice actor of the system type is refused with a message and cannot trigger
            // actions by double click.
            if (_Realizador is SAActorAviso_Sistema)
            {
                PGMessageBox.Avisar(Resources.Error_AdministradorNoPuedeRealizarAccion);
                return;
            }

            // IsSubclassOf is false for the type itself, so this passes only for types derived
            // from ObjetoPintableAviso and not for plain ObjetoPintableAviso instances.
            if (_ObjetoPintableActual != null && _ObjetoPintableActual.GetType().IsSubclassOf(typeof(ObjetoPintableAviso)))
            {
                ActivarAccionObjetoPintable(_ObjetoPintableActual as ObjetoPintableAviso);
            }
        }
        private void _BAvanceAutomatico_Click(object sender, EventArgs e)
        {
            // Toggles automatic advance by starting or stopping the advance timer, and keeps the
            // button's check state matched to it.
            if (_AvanceAutomatico)
            {
                _TimerAvanceAlarma.Stop();
                _BAvanceAutomatico.Checked = ButtonCheckState.Unchecked;
            }
            else
            {
                _TimerAvanceAlarma.Start();
                _BAvanceAutomatico.Checked = ButtonCheckState.Checked;
            }

            // The flag is flipped after the timer change, so the branch above tests the state from
            // before this click.
            _AvanceAutomatico = !_AvanceAutomatico;
        }

        /// <summary>
        /// Returns the tasks matching either filter (the union): tasks whose notice references the
        /// given client, plus tasks whose notice lies in the given zone or any of its child zones.
        /// A null argument skips that filter, and with both null the list is empty.
        /// </summary>
        private List<ItemCodificar> FiltrarTareasPorCliente(List<ObjetoPintableAvisoTarea> listaTareas, int? idCliente, int? idZona)
        {
            List<ObjetoPintableAvisoTarea> lista = new List<ObjetoPintableAvisoTarea>();
            if (idCliente.HasValue)
            {
                lista.AddRange(listaTareas.Where(x => x.Aviso?.Referencia?.ID == idCliente.Value));
            }

            if (idZona.HasValue)
            {
                // Child zones come from the database, and the zone itself is added so tasks placed
                // directly on it match too.
                List<int> listaZonas = _DC.PLA_LeerZonasHijas(idZona).Select(x => x.IDZona).Cast<int>().ToList();
                listaZonas.Add(idZona.Value);

                // A notice with no zone is compared as -1, so it never matches a zone ID in the
                // list.
                lista.AddRange(listaTareas.Where(x => listaZonas.Contains(x.Aviso?.IDZona ?? -1)));
            }

            // A task picked by both filters appears twice in the list, and Distinct keeps one
            // entry before the tasks are converted to ItemCodificar.
            return lista.Distinct().Select(x => ItemCodificar.DeObjetoPintable(x)).ToList();
        }

        /// <summary>
        /// Stops and disposes both timers so no tick runs while closing, then saves this terminal's
        /// sound setting into the module configuration.
        /// </summary>
        private void FGestionAlarmas_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_TimerAvanceAlarma != null)
                {
                    _TimerAvanceAlarma.Stop();
                    _TimerAvanceAlarma.Dispose();
                    _TimerAvanceAlarma = null;
                }

                if (_TimerRefrescoPlano != null)
                {
                    _TimerRefrescoPlano.Stop();
                    _TimerRefrescoPlano.Dispose();
                    _TimerRefrescoPlano = null;
                }

                using (BDDataContext dc = new BDDataContext())
                {
                    // The configuration belongs to the module record with ID 6000, and the same ID
                    // is used when it is written back below.
                    Configuracion_ModuloGestionAvisoss config = (Configuracion_ModuloGestionAvisoss)dc.PGT_Modulos.FirstOrDefault(md => md.ID == 6000).LeerConfiguracion();
                    if (config == null)
                    {
                        config = new Configuracion_ModuloGestionAvisoss();
                    }

                    // Settings are stored per operator station, keyed by the local IP, so each
                    // terminal keeps its own sound preference.
                    var ipTerminal = PGNucleo.PGUtilidades.IPLocal;
                    if (!config.Puestos.ContainsKey(ipTerminal))
                    {
                        config.Puestos.Add(ipTerminal, new Configuracion_ModuloGestionAvisoss.Configuracion_PuestoOperador());
                    }

                    config.Puestos[ipTerminal].SonidosActivados = SonidoActivado;

                    config.EscribirEnBD(PGConfiguracion.TipoConfiguracion.Modulo, 6000);
                }

            }
            catch { }
        }

        /// <summary>
        /// Deletes a task after confirmation: removes the database row through the shared context,
        /// then its row in the created-tasks grid, then its entry in the pending grid.
        /// </summary>
        private void BorraAviso(SAAviso aviso)
        {
            if (!PGMessageBox.PreguntarConAviso("¿Seguro que quiere borrar la tarea?", "Confirmación de borrado"))
            {
                return;
            }

            // This check comes after the confirmation, so for a notice without an ID the user is
            // asked and then nothing happens.
            if (!aviso.IDAviso.HasValue)
                return;

            SBA_Aviso bdAviso = _DC.SBA_Avisos.FirstOrDefault(avi => avi.ID == aviso.IDAviso);

            if (bdAviso != null)
            {
                _DC.SBA_Avisos.DeleteOnSubmit(bdAviso);
                _DC.SubmitChanges();
            }

            DataGridViewRow borrarFila = RowDeGridTareasCreadas(aviso);

            if (borrarFila != null)
            {
                _DGVPlanificador.Rows.Remove(borrarFila);
            }

            // Eliminamos el objeto pintable de los pendientes
            var objetoPintable = GetObjetoPintableFromAviso(aviso.IDAviso.Value);
            if (objetoPintable != null)
            {
                EliminarRowGrid(objetoPintable, Apartado_GestionAlarmas.TipoGrid.Pendientes);
            }
        }
        /// <summary>
        /// Opens the edit dialog for a notice, sends the edit to the server and refreshes the
        /// planner grids and the stored text and schedule.
        /// </summary>
        public void EditaAviso(SAAviso aviso)
        {
            if (aviso == null)
                return;

            using (BDDataContext dc = new BDDataContext())
            {
                FEditaAviso f = new FEditaAviso();
                f.Aviso = aviso;
                // The form works with this temporary context, while the final save below goes
                // through the shared _DC.
                f.DC = dc;
                f.Text = Resources.FGestionAlarmas_EditaAviso;

                PGDialogoModal dialogo = new PGDialogoModal();
                dialogo.OnAceptar += DialogoEditaAviso_OnAceptar;
                if (!dialogo.Mostrar(Resources.FGestionAlarmas_EditaAviso, Resources.FGestionAlarmas_ConfigureLosParametrosDelAvisoYPulseAceptarParaEnviarlo, f))
                {
                    dialogo.Dispose();
                    return;
                }

                if (aviso.Motivo != null)
                {
                    // When a reason is chosen, its name becomes the notice text, replacing what
                    // was typed.
                    aviso.Texto = aviso.Motivo.Nombre;
                }

                if (f.BDActoresAsignados.Count == 0 && f.BDZonasAsignadas.Count == 0)
                {
                    // El aviso es para un terminal o zona sin terminal -> El aviso original es el que se envía
                    SAEvento_EditarAviso eventoEdita = new SAEvento_EditarAviso();
                    eventoEdita.Aviso = f.Aviso;
                    ContenedorCliente.EnviarEventoAlServidor(eventoEdita);
                }
                else
                {
                    // El aviso es para un cliente o una zona con terminales (pero sin el propio), además de cualquier zona marcada -> Cada aviso editado se envía por separado
                    List<int> idsZonaCliente = new List<int>();
                    foreach (VSBA_Actor bdActor in f.BDActoresAsignados)
                    {
                        SAEvento_EditarAviso eventoEdita = new SAEvento_EditarAviso();
                        eventoEdita.Aviso = f.Aviso;
                        // The event is cloned from the form's notice before its ID, origin, target
                        // and zone are set for this actor, and it is sent as a separate notice
                        // with no ID.
                        eventoEdita = (SAEvento_EditarAviso)eventoEdita.Clone();
                        eventoEdita.Aviso.IDAviso = null;
                        eventoEdita.Aviso.Origen = _Realizador;
                        eventoEdita.Aviso.Referencia = SAActorAviso.De((SATipoActor)bdActor.IDTipoActor, bdActor.IDActor);
                        if (bdActor.IDTipoActor == (int)SATipoActor.Cliente)
                        {
                            // A client target also gets its client's zone. That zone is recorded
                            // so the zone loop below does not send a second notice to it.
                            VPLA_ClienteZona zonaTerminal = dc.VPLA_ClienteZonas.FirstOrDefault(v => v.IDCliente == bdActor.IDActor);
                            if (zonaTerminal != null)
                            {
                                eventoEdita.Aviso.IDZona = zonaTerminal.IDZona;
                                idsZonaCliente.Add(zonaTerminal.IDZona);
                            }
                        }

                        ContenedorCliente.EnviarEventoAlServidor(eventoEdita);
                    }

                    foreach (PLA_Zona zona in f.BDZonasAsignadas)
                    {
                        // Example: if a client living in zone 12 and zone 12 itself are both
                        // assigned, only the client's notice is sent for zone 12.
                        if (idsZonaCliente.Contains(zona.ID))
                        {
                            continue;
                        }

                        SAEvento_EditarAviso eventoEdita = new SAEvento_EditarAviso();
                        eventoEdita.Aviso = f.Aviso;
                        eventoEdita = (SAEvento_EditarAviso)eventoEdita.Clone();
                        eventoEdita.Aviso.Origen = _Realizador;
                        eventoEdita.Aviso.IDAviso = null;
                        eventoEdita.Aviso.IDZona = zona.ID;

                        ContenedorCliente.EnviarEventoAlServidor(eventoEdita);
                    }
                }

                // The planned entry is removed and inserted again, so the grid shows the edited
                // schedule rather than the old one.
                ActualizarTareaCreada(aviso, dc);
                EliminarAvisoPlanificado(aviso);
                InsertarTareasPlanificada(aviso, dc);

                // Guardamos los cambios en la base de datos
                SBA_Aviso bdAviso = _DC.SBA_Avisos.FirstOrDefault(avi => avi.ID == aviso.IDAviso);
                if (bdAviso != null)
                {
                    bdAviso.Texto = aviso.Texto;
                    bdAviso.EscribirProgramacion(aviso.Programacion);
                    _DC.SubmitChanges();
                }

                dialogo.Dispose();
            }

            // Runs after the context is disposed, so the grid repaints with the rows updated
            // above.
            _DGVPlanificador.Refresh();
        }

        /// <summary>
        /// Opens the new-notice dialog. Given an existing notice it is used as a template, and if
        /// that notice belongs to a batch the batch's actors and zones are preselected.
        /// </summary>
        public void NuevoAviso(SAAviso aviso)
        {
            FNuevoAviso f = new FNuevoAviso(aviso);
            f.DC = _DC;

            // With no template the form gets a task-type notice for a terminal, with no expected
            // end time and priority -1; the user fills in the names.
            if (aviso == null)
            {
                // Configuramos por defecto un aviso. La parte de los nombres la rellena el usuario
                aviso = new SAAviso();
                aviso.IDTipoAviso = (int)TipoTipoAviso.Tarea;
                aviso.TipoAsignacion = SATipoAsignacionAviso.Terminal;
                aviso.HoraFinEsperada = null;
                aviso.Prioridad = -1;
            }
            else
            {
                using (BDDataContext dc = new BDDataContext())
                {
                    // A batch is recognised by notices sharing the same creation time and type,
                    // and a count above one means the template came from a bulk creation.
                    List<SBA_Aviso> avisosMasivos = dc.SBA_Avisos.Where(a => a.FechaCreacion == aviso.FechaCreacion && a.IDTipoAviso == aviso.IDTipoAviso).ToList();
                    // Este caso se da cuando al consultar un aviso en concreto, se tiene que consultar los avisos asociados por haber sido creado en masa
                    if (avisosMasivos.Count > 1)
                    {
                        List<SAActorAviso> asigActores = avisosMasivos.Where(a => a.IDReferencia.HasValue).Select(a => SAActorAviso.De((SATipoActor)a.IDTipoReferencia.Value, a.IDReferencia.Value)).ToList();
                        // Zone-only notices are those with a zone but no actor reference; notices
                        // with a reference are already listed as actors above.
                        List<int?> idsZona = avisosMasivos.Where(a => a.IDZona.HasValue && !a.IDReferencia.HasValue).Select(a => a.IDZona).ToList();
                        List<BD.VSBA_Actor> listaActoresBD = dc.VSBA_Actors.ToList();

                        f.BDZonasAsignadas = dc.PLA_Zonas.Where(z => idsZona.Contains(z.ID)).ToList();
                        foreach (SAActorAviso actor in asigActores)
                            f.BDActoresAsignados.Add(listaActoresBD.First(a => a.IDActor == actor.ID && a.IDTipoActor == actor.IDTipoActor));
                    }
                }
            }

            aviso.Origen = _Realizador;
            // The creation time is reset to now, so a copied template starts a new batch instead
            // of joining the old one.
            aviso.FechaCreacion = DateTime.Now;
            f.Aviso = aviso;

            f.Text = Resources.FGestionAlarmas_NuevoAviso;

            PGDialogoModal dialogo = new PGDialogoModal();
            dialogo.OnAceptar += DialogoNuevoAviso_OnAceptar;
            dialogo.StartPosition = FormStartPosition.CenterParent;
            // Fill docking and a maximum size of the primary screen let the dialog grow to the
            // whole screen.
            dialogo.Location = new System.Drawing.Point(100, 0);
            dialogo.MaximumSize = Screen.PrimaryScreen.Bounds.Size;
            dialogo.Dock = DockStyle.Fill;
            if (!dialogo.Mostrar(Resources.FGestionAlarmas_NuevoAviso, Resources.FGestionAlarmas_ConfigureLosParametrosDelAvisoYPulseAceptarParaEnviarlo, f))
            {
                dialogo.Dispose();
                return;
            }

            if (aviso.Motivo != null)
            {
                aviso.Texto = aviso.Motivo.Nombre;
            }

            if (f.BDActoresAsignados.Count == 0 && f.BDZonasAsignadas.Count == 0)
            {
                // El aviso es para un terminal o zona sin terminal -> El aviso original es el que se envía.
                SAEvento_CrearNuevoAviso eventoCrear = new SAEvento_CrearNuevoAviso();
                eventoCrear.Aviso = f.Aviso;
                // The ID is cleared before sending so the server treats this as a new notice and
                // not an update.
                eventoCrear.Aviso.IDAviso = null;
                eventoCrear = (SAEvento_CrearNuevoAviso)eventoCrear.Clone();
                ContenedorCliente.EnviarEventoAlServidor(eventoCrear);
            }
            else
            {
                // El aviso es para un cliente o una zona con terminales (pero sin el propio), además de cualquier zona marcada -> Cada aviso  se envía por separado
                using (BDDataContext dc = new BDDataContext())
                {
                    List<int> idsZonaCliente = new List<int>();
                    foreach (VSBA_Actor bdActor in f.BDActoresAsignados)
                    {
                        SAEvento_CrearNuevoAviso eventoCrear = new SAEvento_CrearNuevoAviso();
                        eventoCrear.Aviso = f.Aviso;
                        eventoCrear.Aviso.IDAviso = null;
                        eventoCrear.Aviso.Origen = _Realizador;
                        // Origin and a null ID are set on the form's notice before cloning, so
                        // every per-actor clone carries them; only the target and zone differ per
                        // event.
                        eventoCrear = (SAEvento_CrearNuevoAviso)eventoCrear.Clone();
                        eventoCrear.Aviso.Referencia = SAActorAviso.De((SATipoActor)bdActor.IDTipoActor, bdActor.IDActor);
                        if (bdActor.IDTipoActor == (int)SATipoActor.Cliente)
                        {
                            VPLA_ClienteZona zonaTerminal = dc.VPLA_ClienteZonas.FirstOrDefault(v => v.IDCliente == bdActor.IDActor);
                            if (zonaTerminal != null)
                            {
                                eventoCrear.Aviso.IDZona = zonaTerminal.IDZona;
                                idsZonaCliente.Add(zonaTerminal.IDZona);
                            }
                        }

                        ContenedorCliente.EnviarEventoAlServidor(eventoCrear);
                    }

                    foreach (PLA_Zona zona in f.BDZonasAsignadas)
                    {
                        if (idsZonaCliente.Contains(zona.ID))
                        {
                            continue;
                        }

                        SAEvento_CrearNuevoAviso eventoCrear = new SAEvento_CrearNuevoAviso();
                        eventoCrear.Aviso = f.Aviso;
                        eventoCrear.Aviso.Origen = _Realizador;
                        eventoCrear.Aviso.IDAviso = null;
                        eventoCrear = (SAEvento_CrearNuevoAviso)eventoCrear.Clone();
                        eventoCrear.Aviso.IDZona = zona.ID;
                        // Each zone notice also gets the terminal found for that zone's room, or
                        // null when there is none.
                        eventoCrear.Aviso.IDTerminal = zona.DaTerminalPorHabitacion(dc)?.ID;
                        ContenedorCliente.EnviarEventoAlServidor(eventoCrear);
                    }
                }
            }

            dialogo.Dispose();
        }

        /// <summary>
        /// Accept handler of the edit dialog: reads the form into its notice and returns false,
        /// after showing the validation error, when ValidarDatos throws.
        /// </summary>
        private bool DialogoEditaAviso_OnAceptar(object sender)
        {
            FEditaAviso f = ((sender as PGDialogoModal).Control as FEditaAviso);

            f.LeerDatos();

            try
            {
                // Valido los parámetros del aviso.
                f.ValidarDatos();
            }
            catch (Exception ex)
            {
                PGMessageBox.Error(ex.Message, Resources.FGestionAlarmas_CreacionDeAviso);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Same check for the new-notice dialog; true is returned only when validation raises no
        /// exception.
        /// </summary>
        private bool DialogoNuevoAviso_OnAceptar(object sender)
        {
            FNuevoAviso f = ((sender as PGDialogoModal).Control as FNuevoAviso);

            f.LeerDatos();

            try
            {
                // Valido los parámetros del aviso.
                f.ValidarDatos();
            }
            catch (Exception ex)
            {
                PGMessageBox.Error(ex.Message, Resources.FGestionAlarmas_CreacionDeAviso);
                return false;
            }

            return true;
        }
        #endregion

        #region Multi gestion de alarmas
        /// <summary>
        /// A right-click on a data row selects it and loads its notice view row from the database
        /// into the Tag of the delete, delete-all and finish menu items, which read it when
        /// clicked.
        /// </summary>
        void _DGVPlanificador_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative row index is the header row, which has no notice.
            if (e.Button != MouseButtons.Right || e.RowIndex < 0)
                return;

            _DGVPlanificador.Rows[e.RowIndex].Selected = true;
            _MEliminar.Tag = _MEliminarTodos.Tag = _MFinalizar.Tag = _DC.VSBA_Avisos.First(v => v.IDAviso == (_DGVPlanificador.Rows[e.RowIndex].Tag as ObjetoPintableAvisoTarea).ID);
        }

        void MEliminarTodos_Click(object sender, EventArgs e)
        {
            // Deletes the whole batch: every notice sharing the selected notice's creation time,
            // with one delete event sent per ID.
            if (!PGMessageBox.Preguntar(Resources.FGestionAlarmas_SeVanAEliminarTodosLosAvisosConLaMismaFechaQue_Etc, Resources.FGestionAlarmas_EliminacionDeAviso))
            {
                return;
            }

            VSBA_Aviso bdvAviso = (sender as KryptonContextMenuItem).Tag as VSBA_Aviso;

            using (BDDataContext dc = new BDDataContext())
            {
                // The query runs lazily when the loop enumerates it, so it is read while the
                // context is still open.
                IEnumerable<int> avisos = dc.SBA_Avisos.Where(a => a.FechaCreacion == bdvAviso.FechaCreacion).Select(a => a.ID);
                foreach (int idAviso in avisos)
                {
                    SAEvento_EliminarAviso evento = new SAEvento_EliminarAviso();
                    evento.IDAviso = idAviso;

                    ContenedorCliente.EnviarEventoAlServidor(evento);
                }
            }
        }

        void MEliminar_Click(object sender, EventArgs e)
        {
            // Sends a single delete event for the notice stored in the menu item's Tag; the server
            // handles the actual removal.
            if (!PGMessageBox.Preguntar(Resources.FGestionAlarmas_ElAvisoSeEliminaraTodaLaInformacion, Resources.FGestionAlarmas_EliminacionDeAviso))
            {
                return;
            }

            VSBA_Aviso bdvAviso = (sender as KryptonContextMenuItem).Tag as VSBA_Aviso;

            SAEvento_EliminarAviso evento = new SAEvento_EliminarAviso();
            evento.IDAviso = bdvAviso.IDAviso;

            ContenedorCliente.EnviarEventoAlServidor(evento);
        }

        void MFinalizar_Click(object sender, EventArgs e)
        {
            // Sends a finish event for the notice stored in the menu item's Tag after
            // confirmation.
            if (!PGMessageBox.Preguntar(Resources.FGestionAlarmas_ElAvisoSeFinalizara, Resources.FGestionAlarmas_FinalizacionDeAviso))
            {
                return;
            }

            VSBA_Aviso bdvAviso = (sender as KryptonContextMenuItem).Tag as VSBA_Aviso;

            SAEvento_FinalizarAviso evento = new SAEvento_FinalizarAviso();
            evento.IDAviso = bdvAviso.IDAviso;

            ContenedorCliente.EnviarEventoAlServidor(evento);
        }
        #endregion

        #region  CAMBIO DE TAMAÑO DEL PANEL DE PROPIEDADES

        private void _HGPropiedadesAlarmaPlano_Panel_Resize(object sender, EventArgs e)
        {

        }

        private void FGestionAvisos_ResizeBegin(object sender, EventArgs e)
        {
        }

        private void FGestionAvisos_ResizeEnd(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the navigator 200 pixels below the top of the properties panel and fills the rest:
        /// a panel of 700 pixels gives a height of 500.
        /// </summary>
        private void FGestionAvisos_SizeChanged(object sender, EventArgs e)
        {
            _HGNavegador.Top = 200;
            _HGNavegador.Height = _HGPropiedadesAlarmaPlano.Height - 200;
        }

        #endregion

        private void _BAltavoz_Click(object sender, EventArgs e)
        {
            // Shows the icon that matches the speaker button's current check state: the speaker
            // when checked, the muted speaker otherwise.
            if (_BAltavoz.Checked == ButtonCheckState.Checked)
            {
                _BAltavoz.Image = _BMPAltavoz;
            }
            else
            {
                _BAltavoz.Image = _BMPAltavozApagado;
            }
        }
    }
}
