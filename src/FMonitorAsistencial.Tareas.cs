using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PGNucleo;
using PGNucleo.Controles;
using BD;
using PGNucleo.Clases.Areas.PGSesion;
using PAComun.SistemaAvisos;
using SAProgramacionAviso = PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso;
using Modulo_Avisos.Clases;
using PAComun.Clases.NewSistemaCodificaciones.Presencia;
using Modulo_Avisos.Ventanas;
using PAComun.Clases.NewSistemaCodificaciones;
using PAComun.Clases.NewSistemaCodificaciones.CodificacionActividad;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
using PAComun.Clases.NewSistemaCodificaciones.Eventos;

namespace Modulo_Avisos
{
    public partial class FMonitorAsistencial : PGVentanaCliente, PGIFormulario, PGIReceptorEventos
    {
        private void OnFiltroAvisos(object sender, EventArgs e)
        {
            ButtonSpecHeaderGroup spec = (ButtonSpecHeaderGroup)sender;

            var specsEnLaMismaColumna = ((KryptonHeaderGroup)spec.Owner).ButtonSpecs.Where(b => b.HeaderLocation == HeaderLocation.SecondaryHeader);

            //Si al hacer click la opción estaba checkeada hay que comprobar si todas las de la misma columna estaban checkeadas
            //por que el compoomente por defecto cambia de forma que si compruebo el estado despues de hacer el click siempre estaria no checkeada
            //para no complicarme lo que hago es que en caso de estar todas checkeadas dejo la que he hecho click seleccionada y las demas no lo hago asi siempre
            //se queda una seleccionada de cada grupo
            if (spec.Checked == ButtonCheckState.Checked)
            {
                // A checked button hides its type (see below). If this click leaves every button
                // in the header checked, every type would be hidden. The click is undone and the
                // filter stays as it was, so each group always keeps at least one type visible.
                if (specsEnLaMismaColumna.Count(c => c.Checked == ButtonCheckState.Checked) == specsEnLaMismaColumna.Count())
                {
                    spec.Checked = ButtonCheckState.Unchecked;
                    // The clicked button is back to its state before the click, so there is
                    // nothing to reapply.
                    return;
                }
            }

            // Checked here means hidden, so each flag is negated when passed to the visibility
            // structure.
            bool ocultarAlarmas = _BChkAlarmas.Checked == ButtonCheckState.Checked;
            bool ocultarTareas = _BChkTareas.Checked == ButtonCheckState.Checked;
            bool ocultarMensajes = _BChkMensajes.Checked == ButtonCheckState.Checked;
            bool ocultarPresencias = _BChkPresencias.Checked == ButtonCheckState.Checked;

            //actualizamos la estructura que indica si hay que ver los tipos de objetos pintables o no
            this._VisibilidadTiposObjetoPintable.SetVisibilidadTipoObjetoPintable(ObjetoPintable.TipoObjetoPintable.Alarma, !ocultarAlarmas);
            this._VisibilidadTiposObjetoPintable.SetVisibilidadTipoObjetoPintable(ObjetoPintable.TipoObjetoPintable.Tarea, !ocultarTareas);
            this._VisibilidadTiposObjetoPintable.SetVisibilidadTipoObjetoPintable(ObjetoPintable.TipoObjetoPintable.Mensaje, !ocultarMensajes);
            this._VisibilidadTiposObjetoPintable.SetVisibilidadTipoObjetoPintable(ObjetoPintable.TipoObjetoPintable.Presencia, !ocultarPresencias);

            //ocultamos o mostramos la fila del objetopintable del grid de avisos. Esto posteriormente lo tenemos en cuenta para saber si se muestra en la ventana o no
            //IMPORTANTE: las filas del DGV solo deben ir en una pestaña. Si no habria que recorrer todas las filas que hay en las diferentes paginas
            foreach (DataGridViewRow row in _DGVListaElementos.Rows)
                row.Visible = (row.Tag as ObjetoPintable).MostrarObjetoEnInterfaz;

            //Mostramos todos los ObjetosPintables en la interfaz
            MostrarObjetosPintablesEnPlano();

            //Comprobamos si hay ObjetosPintables que mostrar en la interfaz
            if (_ListaObjetosPintablesMostrables.Count == 0)
                ObjetoPintableActual = null;
            else
            {
                // If there is no current object, or it is no longer shown, the first shown object
                // is selected and the method returns early. The property and header refresh below
                // therefore runs only when the current object stays selected.
                if (ObjetoPintableActual == null)
                {
                    MostrarPrimerObjetoPintable();
                    return;
                }
                else
                {
                    if (!_ListaObjetosPintablesMostrables.Contains(ObjetoPintableActual))
                    {
                        MostrarPrimerObjetoPintable();
                        return;
                    }
                }
            }

            ActualizarPropiedadesObjetoPintableEnPlano();
            ActualizarCabeceraAvisosMostrados();
        }


        #region PanelTareas

        private void _PanelPlanificador_BotonEditarPulsado(object sender)
        {
            var dgv = _DGVPlanificador;

            // With no selected row, editing does nothing and shows no message.
            if (dgv.SelectedRows.Count == 0) return;

            //'Mostrar editar aviso
            EditaAviso((dgv.SelectedRows[0].Tag as ObjetoPintableAvisoTarea).Aviso);
        }

        private void _PanelPlanificador_BotonEliminarPulsado(object sender)
        {

            //Obtenemos la fila seleccionada
            if (_DGVPlanificador.SelectedRows.Count <= 0)
            {
                PGMessageBox.Error("No has seleccionado ninguna fila.", "Nada que borrar");
                return;
            }
            var fila = _DGVPlanificador.SelectedRows[0];

            //OBTENEMOS LOS DATOS DEL AVISO
            int idAviso = (fila.Tag as ObjetoPintableAvisoTarea).ID;
            // Looked up in the database by the id kept on the row's ObjetoPintableAvisoTarea.
            var aviso = (from avi in _DC.SBA_Avisos where avi.ID == idAviso select avi).First();//el first peta si no encuentra nada, por eso no puede estar vacío; además, es lo que queremos, una excepcion para que le salte al programador el fallo o el porqué pasa esto

            //Comprobamos si la tarea es de tipo Inmediatas. En tal caso no permitiremos borrarla
            if(aviso.LeerProgramacion() is SAProgramacionAviso.SAProgramacionAviso_Inmediato)
            {
                PGMessageBox.Error("Las tareas inmediatas no se pueden borrar.", "Borrado imposible");
                return;
            }

            //Comprobamos si el aviso está ya marcado como borrado. En tal caso, salimos
            if (aviso.LeerProgramacion().SiguienteFechaDisparo() == null)
            {
                // A null next date is how a task marked as deleted is recognised. The marking
                // below cuts the periodic range or the future specific dates so that no further
                // fire remains.
                PGMessageBox.Error("Esta tarea ya ha sido marcada como borrada. \nEl sistema la eliminará de la lista cuando se hayan codificado todos sus disparos", "Borrado imposible");
                return;
            }

            /*A) Si el aviso NO tiene disparos, eliminaremos definitivamente el aviso (y por tanto dejará de aparecer en la
             *  lista de tareas del planificador)
             * B) Si el aviso TIENE disparos, lo marcaremos como borrado
             */
            bool bPreguntarBorrado = aviso.SBA_DisparoAvisos.Count == 0;

            // bPreguntarBorrado is true only when the aviso has no fires. In that case it is
            // deleted outright; otherwise it is only marked as deleted. The wording of the
            // question and of the title follows that choice.
            string sMensajePregunta = bPreguntarBorrado ? "borrar" : "marcar como borrada";
            string sMensajeConfirmacion = bPreguntarBorrado ? "borrado" : "marcado como borrada";

            string sTextoTarea = (fila.Cells[_ColInfo.Name].Value as PGTextoCompuesto).Titulo;
            string sDetallesTarea = ListaColoquial((fila.Cells[_ColAsignada.Name].Value as PGTextoCompuesto).Apartados);

            //Realizamos una comprobación de seguridad antes de proceder al borrado
            bool seguro = PGMessageBox.PreguntarConAviso("¿Seguro que quieres " + sMensajePregunta + " la tarea con texto " + sTextoTarea + ", asignada a " + sDetallesTarea + "?", "Confirmación de " + sMensajeConfirmacion);
            if (!seguro) return;

            //PROCEDEMOS AL BORRADO DE LA TAREA
            try
            {
                //Si podemos eliminarla definitivamente la eliminamos
                if (bPreguntarBorrado)
                {
                    //'Eliminar aviso                
                    SAEvento_EliminarAviso evElimAviso = new SAEvento_EliminarAviso() { IDAviso = idAviso };
                    this.ContenedorCliente.EnviarEventoAlServidor(evElimAviso);

                    //'Remover Aviso del grid    

                    //Usamos el _DGVPlanificador
                    _DGVPlanificador.Rows.Remove(fila);
                }
                else
                {
                    //Si no se pueden eliminar la marcamos definitivamente como borrada, y refrescamos la lista
                    SAProgramacionAviso.SAProgramacionAviso programacionActual = aviso.LeerProgramacion();

                    //+++++++++++++++++++++++++++++++++++++++++++++++++++++++
                    //Dependiendo el tipo de programación establecemos unos parámetros diferentes

                    //si la programación es periódica, simplemente limitamos el rango de fechas periódicas para que no se dispare más.
                    //el rango será actual fecha
                    if(programacionActual is SAProgramacionAviso.SAProgramacionAviso_Periodico spp)
                    {
                        // Keeps the start of the range and ends it 5 minutes in the past, so no
                        // periodic fire falls at or after now. For example, at 10:00 the range
                        // ends at 09:55. This makes SiguienteFechaDisparo return null, which is
                        // what the "already marked as deleted" check above detects.
                        spp.RangoFechas = new PGRangoFecha(spp.RangoFechas.Desde, DateTime.Now.AddMinutes(-5));
                        //--------------
                        aviso.EscribirProgramacion(spp);
                    }
                    else //si no es periódica la programación es fechas específicas y el tipo es SAProgramacionAviso.SAProgramacionAviso_FechasEspecificas
                    {
                        // Immediate schedules have already returned above, so only specific dates
                        // is expected here. Any other schedule type makes this cast throw into the
                        // catch below.
                        SAProgramacionAviso.SAProgramacionAviso_FechasEspecificas spfe = (SAProgramacionAviso.SAProgramacionAviso_FechasEspecificas)programacionActual;
                        
                        //quitamos las fechas específicas posteriores a ahora
                        spfe.FechasEspecificas.RemoveAll(ra => ra >= DateTime.Now);

                        //--------------
                        aviso.EscribirProgramacion(spfe);
                    }
                    //++++++++++++++++++++++++++++++++++++++++++++++++++++++++
                    
                    //Ahora el aviso tiene que ser editado en el servidor, enviamos el evento
                    SAEvento_EditarAviso evEditAviso = new SAEvento_EditarAviso() { Aviso = SAAviso.DeBD(aviso) };
                    // The edit event is built from the aviso after its schedule was rewritten, and
                    // is sent before the local SubmitChanges. If the submit or the refresh fails,
                    // the server has already received the edit.
                    this.ContenedorCliente.EnviarEventoAlServidor(evEditAviso);

                    //el aviso tiene que ser escrito en los objetos pintables del grid general
                    _DC.SubmitChanges();                    

                    //Para cambiar la visualización de la tarea en la interfaz y el comportamiento en el ListaObjetoPintables, simplemente
                    //simulamos la creación de la tarea
                    ActualizarTareaCreada(SAAviso.DeBD(aviso), _DC);
                }
            }
            catch (Exception ex)
            {
                // Any failure in either branch is shown to the user and logged. The row and the
                // aviso keep whatever state they had reached when the exception was thrown.
                PGMessageBox.Error("No se ha podido borrar la fila seleccionada", "Error al borrar");
                PGLog.LogError("No se ha podido borrar la tarea", ex);
            }
        }

        private void _PanelPlanificador_BotonNuevoPulsado(object sender)
        {
            // A new aviso is created with no starting data.
            NuevoAviso(null);
        }

        /// <summary>
        /// Realiza la codificación de acciones genérica. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _BRealizarCodificacion_Click(object sender, EventArgs e)
        {
            // In read-only mode the button does nothing.
            if (SoloLectura) return;

            CodificarTarea();
        }

        /// <summary>
        /// 
        /// Comprueba que los datos seleccionados en la codificación sean válidos
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        bool DialogoRealizarCodificacion_OnAceptar(object sender)
        {
            FCodificarAlarma formulario = ((sender as PGDialogoModal).Control as FCodificarAlarma);

            try
            {
                // An exception during validation counts as a failed validation, and its message is
                // shown to the user.
                return formulario.ValidarDatos();
            }
            catch (Exception ex)
            {
                PGMessageBox.Error(ex.Message, Modulo_Avisos.Properties.Resources.FGestionAlarmas_CreacionDeAviso);

                return false;
            }
        }

        private void _PanelTareas_BotonExtra1Pulsado(object sender)
        {
            // Title and description are left empty and passed both to the viewer and to the search
            // query.
            string title = "";
            string description = "";

            if (_DGVPlanificador.SelectedRows.Count <= 0)
            {
                PGMessageBox.Error("No has seleccionado ninguna fila.", "");
                return;
            }

            var rowSelected = _DGVPlanificador.SelectedRows[0];
            int idaviso = (rowSelected.Tag as ObjetoPintableAvisoTarea).ID;

            try
            {
                using (var visor = new PGVisorInformes() { MostrarBuscador = true, PermitirCambiarDeInforme = false, Titulo = title, Descripcion = description })
                {
                    // Only the aviso id narrows the search; every other filter is passed as null.
                    visor.CargarInforme(ConsultasAvisos.BuscadorAvisosTipo(
                        title,
                        description,
                        BD.SBA_TipoAviso.EnumTipoSistema.Tarea,
                        tipoOrigen: null, idOrigen: null, tipoReferencia: null, idReferencia: null,
                        idTrabajador: null,
                        idAviso: idaviso));

                    visor.EjecutarBusqueda();

                    visor.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                PGLog.LogError(ex.Message, ex);
                PGMessageBox.Error("Ocurrió un inconveniente al generar el informe.", "");
            }
        }
        private bool CodificarTarea(ObjetoPintableAvisoTarea tarea = null)
        {
            var listaPresencias = ListaPresenciasParaTareas();

            if (tarea != null)

            {
                // Room used to match presences: the task's room if set, else the parent room of
                // its zone, else the zone itself. Only presences that started in that room are
                // kept.
                var idHabitFormulario = tarea.Aviso.IDHabitacion ?? _DC.PLA_LeerHabitacionPadreDeZona(tarea.Aviso.IDZona) ?? tarea.Aviso.IDZona;
                listaPresencias.RemoveAll(x => x.IdZonaInicio != idHabitFormulario);


            }

            // The presence list and room list are only checked and rebuilt when presence is
            // required. Otherwise _ListaHabitacionesConPresencia keeps whatever it held before.
            if (_NecesariaPresenciaParaCodificarTareas)
            {
                if (listaPresencias.Count == 0)
                {
                    PGMessageBox.Error(string.Format("No puede realizar codificación de acciones porque no hay ninguna presencia registrada en los últimos {0} minutos", _TiempoMaximoPresenciaParaCodificarTareas));
                    return false;
                }

                // Duplicate zones are removed before building the room list shown in the
                // client/zone picker.
                _ListaHabitacionesConPresencia = InfoClienteHabitacion.DeZonasConPresencias(_DC, listaPresencias.Select(x => x.IdZonaInicio.Value).Distinct().ToList());


            }
            //Obtenemos los datos de Config
            var config = _DC.SBA_TipoAccions
                .FirstOrDefault(x => x.ID == (int)BD.SBA_TipoAccion.EnumTipoAccion.Codificacion_Tarea)
                .LeerConfiguracion();


            //En caso de tarea seleccionada estos son los datos de la seleccionada
            if (tarea != null)
            {
                int? idCliente = null, idZona = null;
                Clases.ItemCodificar item = ItemCodificar.DeObjetoPintable(tarea);

                idCliente = item.Cliente?.ID;
                idZona = item.IDZona;

                // When the task already names a client or a zone, the picker dialog is skipped.
                // The picker path below passes a null item, so the registration form opens without
                // a preselected task.
                if (idCliente != null || idZona != null)
                {
                    return RegistrarTareas(item, config, idCliente, idZona, listaPresencias);
                }
                else
                {

                    var dialogo = new PGDialogoModal();
                    var formulario = new Modulo_Avisos.Ventanas.FSeleccionClienteZona();
                    formulario.ListaInfoHabitaciones = _ListaHabitacionesConPresencia;
                    dialogo.OnAceptar += new PGDialogoModal.Delegate_General(DialogoCodificarTarea_SeleccionarZonaResidente_OnAceptar);

                    bool mostrarTareas = dialogo.Mostrar("Seleccionar cliente o zona", "", formulario);

                    if (mostrarTareas)
                    {
                        RegistrarTareas(null, config, formulario.IDClienteSeleccionado, formulario.IDZonaSeleccionada, listaPresencias);
                    }

                    formulario.Dispose();
                    dialogo.Dispose();

                    // The result is whether the picker was accepted.
                    return mostrarTareas;

                }
            }
            else
            {
                var dialogo = new PGDialogoModal();
                var formulario = new Modulo_Avisos.Ventanas.FSeleccionClienteZona();
                formulario.ListaInfoHabitaciones = _ListaHabitacionesConPresencia;
                dialogo.OnAceptar += new PGDialogoModal.Delegate_General(DialogoCodificarTarea_SeleccionarZonaResidente_OnAceptar);

                bool mostrarTareas = dialogo.Mostrar("Seleccionar cliente o zona", "", formulario);

                if (mostrarTareas)
                {
                    RegistrarTareas(null, config, formulario.IDClienteSeleccionado, formulario.IDZonaSeleccionada, listaPresencias);
                }

                formulario.Dispose();
                dialogo.Dispose();

                return mostrarTareas;
            }



        }

        private bool DialogoCodificarTarea_SeleccionarZonaResidente_OnAceptar(object sender)
        {
            var control = ((sender as PGDialogoModal).Control as Modulo_Avisos.Ventanas.FSeleccionClienteZona);

            // Accepting the picker requires a client or, failing that, a zone.
            if (control.IDClienteSeleccionado == null)
                return control.IDZonaSeleccionada != null;
            else
                return true;
        }

        private bool RegistrarTareas(Clases.ItemCodificar item, SAConfiguracionTipoAccion config, int? idCliente, int? idZona, List<SAPresencia> listaPresencias)
        {
            int? idHabitacion = null;

            // With a client, the room is the client's current room. It stays null if the client
            // row or its room is not found. Without a client, the selected zone id is used as the
            // room.
            if (idCliente != null)
            {
                var cliente = _DC.CLI_Clientes.FirstOrDefault(x => x.IDPersona == idCliente);

                if (cliente != null)
                {
                    idHabitacion = cliente.HabitacionActual(_DC)?.ID;
                }

            }
            else
            {
                idHabitacion = idZona;
            }



            var controlContenido = new Modulo_Avisos.Ventanas.FRegistrarTareas();
            controlContenido.AsociarPresenciaACodificacion = _NecesariaPresenciaParaCodificarTareas;
            controlContenido.Item = item;
            controlContenido.ListaTareasPendientes = FiltrarTareasPorCliente(_ListaObjetosPintablesTareas.Cast<ObjetoPintableAvisoTarea>().ToList(), idCliente, idHabitacion);
            controlContenido.DC = _DC;
            controlContenido.IDHabitacion = idHabitacion;
            controlContenido.IDCliente = idCliente;
            controlContenido.IDZona = idZona;

            //Preguntando motivos e rango
            if (EsSupervisorGlobal)
            {
                if (item?.Motivo != null)
                {
                    // Picks the first worker type whose assignment for this motive has Tareas set.
                    // A default KeyValuePair means no type qualifies, and -1 is passed instead.
                    var rango = item.Motivo.QuienLoTieneAsignado.FirstOrDefault(x => x.Value.Tareas == true);
                    //No se puede realizar la codificación desde una acción de tipo tarea pendiente, porque no hay define ningún motivo que implique para el trabajados
                    if (rango.Equals(default(KeyValuePair<BD.SBA_TipoTrabajador.EnumTipoSistema, TipoAvisoMotivoAccion>)))
                    {
                        controlContenido.IDTipoTrabajador = -1;
                    }
                    else
                    {
                        controlContenido.IDTipoTrabajador = (int)rango.Key;
                    }
                }
                else
                {
                    controlContenido.IDTipoTrabajador = -1;
                }
            }
            else
            {
                // Users who are not global supervisors always register as their own session worker
                // type. This requires IDTipoTrabajador to be set.
                controlContenido.IDTipoTrabajador = (int)this.ContenedorCliente.Sesion.IDTipoTrabajador.Value;
            }
            // Presences already filtered by room, when a task was given, are offered to the form
            // for association.
            controlContenido.ListaPresencias = listaPresencias;
            controlContenido.Configuracion = config;


            var dialogo = new PGDialogoModal();
            dialogo.OnAceptar += new PGDialogoModal.Delegate_General(RegistrarTareas_OnAceptar);
            bool mostrarTareas = dialogo.Mostrar("Registro de tareas", "", controlContenido);

            if (!mostrarTareas)
            {
                controlContenido.Dispose();
                dialogo.Dispose();
                return false;
            }

            //Leemos los datos del control en el objeto controlContenido.Tareas
            controlContenido.LeerDatosDeControles();


            // All codifications in this event share the same terminal, codifier and selected
            // presence. Only the client, zone, motive, observations and fire differ per action.
            var ev = new NewEventoCodificacionTerminal();

            int? idterminal = null;

            if (idHabitacion != null)
            {
                idterminal = _DC.PLA_Zonas.FirstOrDefault(x => x.ID == (int)idHabitacion).DaTerminalPorHabitacion(_DC)?.ID;
            }

            foreach (var tarea in controlContenido.ListaAccionesRealizadas)
            {
                // An action tied to a fire is codified as Tarea. An action with no fire is
                // codified as Otro.
                ev.Codificaciones.Add(new SACodificacion()
                {
                    FechaCodificacion = DateTime.Now,
                    IdentificadorQualeto = tarea.IDDisparoAviso,
                    IDPaciente = tarea.Cliente?.ID,
                    IDPersonalCodificador = this.ContenedorCliente.Sesion.IDTrabajador.Value,
                    IDTerminal = idterminal,
                    IDZona = tarea.IDZona,
                    MotivoCodificacion = tarea.Motivo,
                    Tipo = tarea.IDDisparoAviso != null ? PAComun.Clases.NewSistemaCodificaciones.CodificacionActividad.SACodificacion.TipoElementoCodificado.Tarea : PAComun.Clases.NewSistemaCodificaciones.CodificacionActividad.SACodificacion.TipoElementoCodificado.Otro,
                    UUIDInternoPresencia = controlContenido.PresenciaSeleccionada?.UUIDInternoPresencia,
                    Observaciones = tarea.Observaciones

                });

                if (tarea.IDDisparoAviso != null)
                {
                    var objetoPintable = ObjetoPintableFromIDDisparoAviso((int)tarea.IDDisparoAviso);

                    if (objetoPintable != null)
                    {
                        // The task is flagged as being processed in the grid before the event is
                        // sent. The row then shows the pending state until the server answers.
                        objetoPintable.ProcesandoAccion = true;
                        ActualizarAccionPendienteEnGrid(objetoPintable, Apartado_GestionAlarmas.TipoGrid.Pendientes);
                    }
                }
            }

            ActualizarPropiedadesObjetoPintableEnPlano();

            // Nothing is sent when the user accepted without registering any action.
            if (ev.Codificaciones.Count > 0)
            {
                this.ContenedorCliente.EnviarEventoAlServidor(ev);
            }


            controlContenido.Dispose();
            dialogo.Dispose();

            return true;
        }

        /// <summary>
        /// 
        /// Comprueba que los datos seleccionados en la codificación sean válidos
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        bool RegistrarTareas_OnAceptar(object sender)
        {
            var formulario = ((sender as PGDialogoModal).Control as Modulo_Avisos.Ventanas.FRegistrarTareas);

            return formulario.ValidarControles();
        }

        bool CodificarAlarma(ObjetoPintableAvisoAlarma alarma, SAConfiguracionTipoAccion config)
        {

            int? idReferencia = null;
            SAMotivoCodificacion motivo = null;
            string observaciones = null;


            var dialogo = new PGDialogoModal();
            var formulario = new FCodificarAlarma();
            formulario.Aviso = alarma.Aviso;
            formulario.Config = config;
            // Global supervisors pass 0 as worker type; everyone else passes their own type.
            formulario.IdTipoTrabajador = EsSupervisorGlobal ? 0 : _IdTipoTrabajador;
            formulario.MotivoSeleccionado = alarma.Aviso.Motivo;
            dialogo.OnAceptar += new PGDialogoModal.Delegate_General(DialogoRealizarCodificacion_OnAceptar);

            bool mostrarAlarmas = dialogo.Mostrar(Modulo_Avisos.Properties.Resources.FGestionAlarmas_GestionDeLaAlarma, "", formulario);
            if (!mostrarAlarmas)
            {
                dialogo.Dispose();
                return false;
            }

            //Obtenemos los datos que la editora indico
            var controlPadre = formulario.Controls[0].Controls.OfType<GestorClase>().FirstOrDefault();
            // Values are read by field name from the editor inside the form. The motive itself
            // comes from MotivoSeleccionado, and only when the MOTIVO field holds a value.
            if (controlPadre.CampoNombre("REFERENCIA").Valor != null)
            {
                idReferencia = (int)controlPadre.CampoNombre("REFERENCIA").Valor;
            }

            if (controlPadre.CampoNombre("MOTIVO").Valor != null)
            {
                motivo = formulario.MotivoSeleccionado;
            }

            if (controlPadre.CampoNombre("OBSERVACIONES").Valor != null)
            {
                observaciones = controlPadre.CampoNombre("OBSERVACIONES").Valor.ToString();
            }



            // The form is disposed only after every value has been read from it.
            formulario.Dispose();
            dialogo.Dispose();

            //Lanzamos la información de la tarea realizada
            SAEvento_RealizarAccion evAccionRealizada = new SAEvento_RealizarAccion();
            evAccionRealizada.AccionRealizada = new SAAccion_Realizada();
            evAccionRealizada.AccionRealizada.IDAccionPendiente = alarma.AccionPendiente.IDAccionPendiente;
            evAccionRealizada.AccionRealizada.DisparoAviso = alarma.AccionPendiente.DisparoAviso;
            evAccionRealizada.AccionRealizada.IDTipoAccion = alarma.AccionPendiente.IDTipoAccion;
            evAccionRealizada.AccionRealizada.Realizador = _Realizador;

            // Each optional part is attached only when its config is not Deshabilitado and a value
            // was entered. Observations must also be non-empty.
            if (config.EdicionReferencia != SAConfiguracionTipoAccion.TipoRequerimiento.Deshabilitado &&
                idReferencia != null)
            {
                evAccionRealizada.AccionRealizada.Referencia = SAActorAviso.De(
                    SATipoActor.Cliente,
                    (int)idReferencia);
            }
            if (config.EdicionMotivo != SAConfiguracionTipoAccion.TipoRequerimiento.Deshabilitado &&
                motivo != null)
            {
                evAccionRealizada.AccionRealizada.Motivo = motivo;
            }
            if (config.EdicionObservaciones != SAConfiguracionTipoAccion.TipoRequerimiento.Deshabilitado &&
                string.IsNullOrEmpty(observaciones) == false)
            {
                evAccionRealizada.AccionRealizada.Observaciones = observaciones;
            }

            this.ContenedorCliente.EnviarEventoAlServidor(evAccionRealizada);

            return true;
        }



        #endregion

        #region Tareas planificadas

        private void LeerTareasAsociadasAlTrabajador()
        {

            // A session with IDUsuario -1 gets no planned tasks.
            if (this.ContenedorCliente.Sesion.IDUsuario == -1)
                return;

            var listaDestinos = new List<SAActorAviso>();
            listaDestinos.Add(SAActorAviso.De(SATipoActor.Trabajador, this.ContenedorCliente.Sesion.IDTrabajador.Value));
            // Besides the worker and each of their profiles, any aviso addressed to SuperOK with
            // id 0 is also shown.
            listaDestinos.Add(SAActorAviso.De(SATipoActor.SuperOK, 0));
            foreach (var perfil in this.ContenedorCliente.Sesion.Perfiles)
            {
                listaDestinos.Add(SAActorAviso.De(SATipoActor.Perfil, perfil.ID));
            }



            // Only live avisos are read; avisos whose destinations share no actor with this
            // session are skipped.
            foreach (var aviso in _DC.SBA_Avisos.Where(x => x.Vivo))
            {
                var listaDestinosAviso = aviso.LeerDestinos();
                if (listaDestinosAviso.Any(x => listaDestinos.Contains(x)))
                {
                    //Mostrar aviso tanto en planificador como en el gestor de alarmas
                    InsertarTareasPlanificada(aviso, _DC);
                }
            }
        }


        /// <summary>
        /// 
        /// Agrega al planificador la tarea a realizar
        /// 
        /// </summary>
        private void InsertarTareasPlanificada(SAAviso aviso, BDDataContext dc)
        {
            // Only avisos of type Tarea go to the planner; any other type is ignored.
            if (aviso.IDTipoAviso != (int)SBA_TipoAviso.EnumTipoSistema.Tarea) return;

            //Agregamos los disparos que se habian realizado con el modo off line
            foreach (var disparoAviso in dc.SBA_DisparoAvisos.Where(x => x.IDAviso == aviso.IDAviso && x.Vivo))
            {
                //Agregamos los disparos que se habian realizado con el modo off line
                InsertarRegistroTareaPlanificada(aviso, disparoAviso.Fecha);
            }

            //procesamos el resto de tareas planificadas
            DateTime? ultimaFechaDisparo = aviso.Programacion.UltimaFechaDisparo;
            bool procesado = false;
            // This runs until there is no next date or the next date is more than 24 hours away.
            // It relies on Disparar moving SiguienteFechaDisparo forward each time. For example,
            // with a fire every 8 h and the next one at now+2 h, rows are added for now+2, now+10
            // and now+18, and now+26 ends the loop.
            while (procesado == false)
            {
                //obtenemos la fecha de la próxima planificación en caso de haber
                DateTime? fecha = aviso.Programacion.SiguienteFechaDisparo();

                //Si no hay ninguna fecha salimos del bucle
                if (fecha == null)
                {
                    break;
                }

                //si la fecha planificada caerá dentro de 24h la mostramos en el planificador
                if (fecha <= DateTime.Now.AddHours(24))
                {
                    //Agregamos el disparo
                    InsertarRegistroTareaPlanificada(aviso, (DateTime)fecha);

                    //Es necesario disparar el aviso para comprobar si hay más disparos
                    aviso.Programacion.Disparar();
                }
                else
                {
                    //Salimos del bucle y seguimos procesando el resto de avisos
                    break;
                }

            }//fin while       
            // The loop above calls Disparar only to walk forward through the upcoming fire dates.
            // Restoring the saved last-fire date undoes that walk, so listing the planner rows
            // does not leave the aviso looking as if it had already fired.
            aviso.Programacion.UltimaFechaDisparo = ultimaFechaDisparo;

        }

        /// <summary>
        /// Overload for database rows; it converts the row and reuses the SAAviso version.
        /// </summary>
        private void InsertarTareasPlanificada(BD.SBA_Aviso avisoBD, BDDataContext dc)
        {
            InsertarTareasPlanificada(SAAviso.DeBD(avisoBD), dc);
        }

        #endregion
    }
}
