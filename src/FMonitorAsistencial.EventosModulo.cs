/*
 * Handles the alarm monitor form's response to server events, its audio notices and the selection
 * of the alarm, task and presence objects drawn in its grid and on its floor plan. ProcesarEvento
 * routes each subscribed event type to a handler, and these handlers add, refresh or remove
 * paintable objects and rebuild the planner grid. Audio is sent to the server as text to speak
 * when the voice engine is available; otherwise prerecorded sounds are requested when the form is
 * shown and stored as they arrive. Paintable object selection goes through the
 * ObjetoPintableActual property, which keeps the pending grid row and the plan selection in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Modulo_Avisos.Clases;
using PGNucleo;
using PAComun.SistemaAvisos;
using PGNucleo.SCN;
using PAComun.Clases.Areas.SistemaAvisos.Eventos;
using Modulo_Avisos.Apartado_GestionAlarmas;
using PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales;
using PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.Eventos;
using PAComun.ServicioAlarmas;
using System.IO;
using System.Media;
using PAComun.ServicioVoz;
using PAComun;
using PGNucleo.Clases.Areas.PGSesion;
using System.Drawing;
using PAComun.Zonas;
using PGNucleo.Controles;
using System.Net.NetworkInformation;
using PAComun.ServicioTelefonia;
using Modulo_Avisos.Properties;
using BD;

namespace Modulo_Avisos
{
    public partial class FMonitorAsistencial
    {
        #region Métodos
        /// <summary>
        /// Envía la petición para reproducir el sonido de que hay alarmas en cola
        /// </summary>
        void NotificarVozAlarmasPendientes()
        {
            if (!SonidoActivado)
                return;

            // Counts only alarms whose pending action is of type AlarmaAccionFinalizadoCorrecto,
            // so other pending actions never trigger this notice.
            int cantidadAlarmas = _ListaObjetosPintablesAlarmas.Count(a => (a as ObjetoPintableAviso).AccionPendiente.IDTipoAccion == (int)TipoTipoAccion.AlarmaAccionFinalizadoCorrecto);
            if (cantidadAlarmas == 0)
                return;

            //Enviar petición al servidor
            if (_MotorDeVozDisponible)
            {
                SVPeticionMensajeVoz ev = new SVPeticionMensajeVoz();
                // With three such alarms the spoken text is the resource format filled with "3".
                ev.Mensaje = string.Format(Resources.FGestionAlarmas_Hay0AlarmasPendientes, cantidadAlarmas.ToString());
                ContenedorCliente.EnviarEventoAlServidor(ev);
            }
            else
            {
                // Without the voice engine this plays the stored "pending events" clip, which
                // ProcessarEvento fills from an SVRespuestaAudioGenerado reply.
                ReproducirSonido(_Sonido_HayEventosPendientes);
            }
        }

        /// <summary>
        /// Envía la petición para reproducir el sonido de un nuevo aviso
        /// </summary>
        void NotificarNuevoAviso(SAAviso aviso)
        {
            if (!SonidoActivado)
                return;

            // Only alarm-type notices make a sound; tasks and other notice types are silent here.
            if (aviso.IDTipoAviso == (int)TipoTipoAviso.Alarma)
            {
                //Enviar petición al servidor
                if (_MotorDeVozDisponible)
                {
                    SVPeticionMensajeVoz ev = new SVPeticionMensajeVoz();
                    // The notice's own text is what the server speaks.
                    ev.Mensaje = aviso.Texto;
                    ContenedorCliente.EnviarEventoAlServidor(ev);
                }
                else
                {
                    ReproducirSonido(_Sonido_NuevoEvento);
                }
            }
        }

        /// <summary>
        /// Reproduce un audio usando el SoundPlayer
        /// </summary>
        /// <param name="audio"></param>
        void ReproducirSonido(MensajeAudio audio)
        {
            if (!SonidoActivado)
                return;

            // Resets the plan refresh timer's iteration counter each time a sound is attempted,
            // even if playback then fails.
            _Iteracion_TimerRefrescoPlano = 0;
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                // The clip is written as WAV into memory and rewound, because SoundPlayer reads
                // its stream from the current position.
                audio.ConvertirAWav(memoryStream);
                memoryStream.Seek(0, SeekOrigin.Begin);

                //Reproducir sonido
                using (SoundPlayer player = new SoundPlayer(memoryStream))
                {
                    // Load reads the whole stream synchronously, so the memory stream can be
                    // closed after Play starts without cutting off the asynchronous playback.
                    player.Load();
                    player.Play();
                    memoryStream.Close();
                }
            }
            catch (Exception ex)
            {
                // Playback errors are only logged, so a bad clip never interrupts event handling.
                PGLog.LogError("Error reproduciendo sonido", ex);
            }
        }
        #endregion

        #region Componentes
        private void _TimerAvanceAlarma_Tick(object sender, EventArgs e)
        {
            // Each tick moves the selection to the next displayable object, wrapping around to the
            // first.
            MostrarObjetoPintableSiguiente();
        }
        #endregion

        #region Eventos Contenedor
        public override void OnSesionCambiada(int idUsuarioAntiguo, int idUsuarioNuevo)
        {
            base.OnSesionCambiada(idUsuarioAntiguo, idUsuarioNuevo);

            try
            {
                // The performer is rebuilt for the new user before the planner grid is refilled
                // and the pending alarms are filtered, because both steps depend on it.
                ConfigurarRealizador();
                _DGVPlanificador.Rows.Clear();
                LlenarGridPlanificador();

                //Actualizar grupos de la alarma pendiente (ya que si el usuario tiene el mismo grupo se le puede asignar)
                foreach (var alarma in _ListaObjetosPintablesAlarmas.ToList())
                {
                    // An alarm is kept if its destinations include the new performer, all workers,
                    // or any worker group at all; group destinations are not checked against the
                    // user's groups here. The loop runs over a ToList snapshot so removals inside
                    // it don't affect enumeration.
                    if (!(alarma as ObjetoPintableAviso).AccionPendiente.Destinos.Contains(_Realizador) &&
                        !(alarma as ObjetoPintableAviso).AccionPendiente.Destinos.Contains(new SAActorAviso_TodosTrabajadores()) &&
                        (alarma as ObjetoPintableAviso).AccionPendiente.Destinos.OfType<SAActorAviso_GrupoTrabajador>().Count() <= 0)
                    {
                        EliminarObjetoPintable(alarma);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Cuando se muestra el formulario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FGestionAlarmas_Shown(object sender, EventArgs e)
        {
            //Comprobar si el motor de voz se encuentra instalado en el servidor
            try
            {
                // Any failure here, including a missing service row or unreadable configuration,
                // is swallowed and leaves _MotorDeVozDisponible at its previous value.
                var servTelefoniaVoz = _DC.PGT_Servicios.FirstOrDefault(s => s.ID == (int)TPGTServicios.TelefoniaVoz);
                servTelefoniaVoz.LeerConfiguracion();
                var vConfigServicio = (ConfiguracionServicioTelefonia)servTelefoniaVoz.LeerConfiguracion();
                // The telephony service's MensajeAlarma setting decides whether notices are spoken
                // by the server or played from prerecorded clips.
                _MotorDeVozDisponible = vConfigServicio.MensajeAlarma;
            }
            catch { }

            //Configurar escena del visor plano
            _VisorNavegador.Escena.ModoCamara = SCNEscena.TipoModoCamara.Control2D;

            //Notificar voces utilizadas
            SVPeticionMensajePregrabado ev;
            // Requests the prerecorded "new alarm event" clip and keeps the request GUID; the
            // audio itself arrives later as SVRespuestaAudioGenerado.
            ev = new SVPeticionMensajePregrabado();
            ev.IDMensaje = (int)TVozPorDefecto.NuevoEventoAlarma;
            ContenedorCliente.EnviarEventoAlServidor(ev);
            _Ref_Sonido_NuevoEvento = ev.GUID;

            // Same request for the "pending events" clip, sent after the first with its own GUID.
            ev = new SVPeticionMensajePregrabado();
            ev.IDMensaje = (int)TVozPorDefecto.HayEventosPendientes;
            ContenedorCliente.EnviarEventoAlServidor(ev);
            _Ref_Sonido_HayEventosPendientes = ev.GUID;
        }
        #endregion

        #region Eventos Cliente
        /// <summary>
        /// Toolbar flags: only Actualizar reports true; BotonNuevoActivo and OnBotonNuevo are
        /// virtual, so a derived form can change them.
        /// </summary>
        public bool PermitirMultiplesInstancias
        {
            get
            {
                return true;
            }
        }

        public virtual bool BotonNuevoActivo
        {
            get { return false; }
        }

        public bool BotonBuscarActivo
        {
            get { return false; }
        }

        public bool BotonGuardarActivo
        {
            get { return false; }
        }

        public bool BotonEliminarActivo
        {
            get { return false; }
        }

        public bool BotonActualizarActivo
        {
            get { return true; }
        }

        public bool BotonImprimirActivo
        {
            get { return false; }
        }

        public bool BotonDeshacerActivo
        {
            get { return false; }
        }

        public virtual void OnBotonNuevo()
        {
            // Starts a new notice with no initial data.
            NuevoAviso(null);
        }

        public void OnBotonBuscar()
        {
        }

        public void OnBotonGuardar()
        {
        }

        public void OnBotonEliminar()
        {
        }

        public void OnBotonActualizar()
        {
        }

        public void OnBotonImprimir()
        {
        }

        public void OnBotonDeshacer()
        {
        }
        #endregion

        #region Eventos de Módulo
        public List<Type> ClasesEventoRecepcion
        {
            get
            {
                // Each call builds a new list of the 13 event types this module receives, and
                // ProcesarEvento has a branch for each of them; adding a type here needs a
                // matching branch there.
                return new List<Type>()
                {
                    typeof(SAEvento_NuevaAccionPendiente),
                    typeof(SAEvento_AccionRealizada),
                    typeof(SAEvento_DisparoAvisoFinalizado),
                    typeof(SAEvento_AvisoEliminado),
                    typeof(SAEvento_FechaFinEsperadaSuperada),
                    typeof(SVSolicitarMensajesPregrabados),
                    typeof(SAEvento_NuevoAvisoCreado),
                    typeof(NotificarPresencia),
                    typeof(SVRespuestaAudioGenerado),
                    typeof(PGEvento_Timer1m),
                    typeof(PAEvento_NotificarEstadoPresencias),
                    typeof(PAEvento_ErrorAtendiendoAviso),
                    typeof(SAEvento_AvisoFinalizado)
                };
            }
        }

        public void ProcesarEvento(PGEvento evento)
        {
            if (evento is SAEvento_NuevaAccionPendiente)
            {
                SAEvento_NuevaAccionPendiente eRecibido = evento as SAEvento_NuevaAccionPendiente;
                if (eRecibido.Aviso == null)
                {
                    PGLog.LogInfoDebug("eRecibido.Aviso == null");
                    return;
                }
                PGLog.LogInfoDebug($"Iniciando NuevaAccionPendiente() para aviso con ID {eRecibido.Aviso.IDAviso}");
                // NuevaAccionPendiente decides whether the alarm becomes visible; sound plays only
                // when it does and its action is AlarmaAccionFinalizadoCorrecto.
                bool MostrarAlarma = NuevaAccionPendiente(eRecibido);
                PGLog.LogInfoDebug($"Fin de NuevaAccionPendiente() para aviso con ID {eRecibido.Aviso.IDAviso}");

                if (MostrarAlarma)
                {
                    PGLog.LogInfoDebug("MostrarAlarma = true");
                    if (eRecibido.AccionPendiente.IDTipoAccion == (int)TipoTipoAccion.AlarmaAccionFinalizadoCorrecto)
                    {
                        PGLog.LogInfoDebug($"Notificación de voz el aviso con ID {eRecibido.Aviso.IDAviso}");
                        NotificarNuevoAviso(eRecibido.Aviso);
                    }
                    else
                    {
                        PGLog.LogInfoDebug($"El aviso con ID {eRecibido.Aviso.IDAviso} no se va a tener notificación de audio");
                    }
                }
                // Planned tasks are inserted whether or not the alarm was shown.
                InsertarTareasPlanificada(eRecibido.Aviso, _DC);
            }
            else if (evento is SAEvento_AccionRealizada)
            {
                SAEvento_AccionRealizada eRecibido = evento as SAEvento_AccionRealizada;
                if (eRecibido.Aviso == null)
                {
                    return;
                }
                AccionRealizada(eRecibido);
            }
            else if (evento is SAEvento_DisparoAvisoFinalizado)
            {
                SAEvento_DisparoAvisoFinalizado eRecibido = evento as SAEvento_DisparoAvisoFinalizado;
                if (eRecibido.Aviso == null)
                {
                    return;
                }
                DisparoAvisoFinalizado(eRecibido);
                // The finished firing is removed from the plan and grid first, then from the
                // planner.
                EliminarDisparoPlanificado(eRecibido.DisparoAviso);

            }
            else if (evento is SAEvento_FechaFinEsperadaSuperada)
            {
                SAEvento_FechaFinEsperadaSuperada eRecibido = evento as SAEvento_FechaFinEsperadaSuperada;
                ObjetoPintableAviso objeto = ObjetoPintableFromIDDisparoAviso(eRecibido.AccionPendiente.DisparoAviso.IDDisparoAviso);
                if (objeto != null)
                {
                    if (!objeto.TieneAdmiracion)
                    {
                        // The exclamation mark is set only once; later deadline events for the
                        // same object change nothing and trigger no refresh.
                        objeto.TieneAdmiracion = true;
                        ActualizarAccionPendienteEnGrid(objeto, TipoGrid.Pendientes);
                        ActualizarPropiedadesObjetoPintableEnPlano();
                    }
                }
            }
            else if (evento is SAEvento_NuevoAvisoCreado)
            {
                SAEvento_NuevoAvisoCreado eRecibido = evento as SAEvento_NuevoAvisoCreado;
                SAAviso aviso = eRecibido.Aviso;
                if (aviso == null)
                {
                    PGLog.LogInfoDebug("eRecibido.Aviso == null");
                    return;
                }
                // Only task notices create an object here (alarms arrive through pending-action
                // events), but every created notice goes to the planner.
                if (aviso.IDTipoAviso == (int)TipoTipoAviso.Tarea)
                {
                    PGLog.LogInfoDebug($"Iniciando NuevoAviso() para aviso con ID {aviso.IDAviso}");
                    NuevoAvisoCreado(eRecibido);
                    PGLog.LogInfoDebug($"Fin de NuevoAviso() para aviso con ID {aviso.IDAviso}");
                }
                InsertarTareasPlanificada(eRecibido.Aviso, _DC);
            }
            else if (evento is NotificarPresencia)
            {
                PAComun.ServicioAlarmas.NotificarPresencia ePresencia = evento as PAComun.ServicioAlarmas.NotificarPresencia;
                int idPersona = _DC.REC_Recursos.First(r => r.ID == ePresencia.IDTerminal).IDPersona;
                return;
            }
            else if (evento is SVSolicitarMensajesPregrabados)
            {
                SVRespuestaMensajesPregrabados respuesta = new SVRespuestaMensajesPregrabados();

                //Añadir mensaje de nuevo evento
                string Mensaje = Resources.FGestionAlarmas_NuevaAlarmaPendiente;
                // The server receives the same resource text twice per message, for the two text
                // arguments of MensajePregrabado.
                respuesta.Mensajes.Add(new MensajePregrabado((int)TVozPorDefecto.NuevoEventoAlarma, Mensaje, Mensaje));

                //Añadir mensaje de hay eventos pendientes
                Mensaje = Resources.FGestionAlarmas_HayAlarmasPendientes;
                respuesta.Mensajes.Add(new MensajePregrabado((int)TVozPorDefecto.HayEventosPendientes, Mensaje, Mensaje));

                //Enviar respuesta al servidor
                ContenedorCliente.EnviarEventoAlServidor(respuesta);
                return;
            }
            else if (evento is SVRespuestaAudioGenerado)
            {
                SVRespuestaAudioGenerado eRecibido = evento as SVRespuestaAudioGenerado;
                // Audio for the two known prerecorded IDs is stored for later use; the "pending
                // events" clip is also announced at once. Any other ID is played immediately.
                if (eRecibido.IDMensaje == (int)TVozPorDefecto.HayEventosPendientes)
                {
                    _Sonido_HayEventosPendientes = eRecibido.Audio;
                    NotificarVozAlarmasPendientes();
                }
                else if (eRecibido.IDMensaje == (int)TVozPorDefecto.NuevoEventoAlarma)
                {
                    _Sonido_NuevoEvento = eRecibido.Audio;
                }
                else
                {
                    ReproducirSonido(eRecibido.Audio);
                }
            }
            else if (evento is PGEvento_Timer1m)
            {
                // Work runs only on ticks whose minute is a multiple of five, e.g. at 10:35 but
                // not 10:36, so presences and grids refresh about every five minutes.
                if (DateTime.Now.Minute % 5 == 0)
                {
                    ContenedorCliente.EnviarEventoAlServidor(new PAEvento_SolicitarEstadoPresencias());
                    foreach (ObjetoPintable op in _ListaObjetosPintables)
                    {
                        // Every paintable object's row is refreshed, which also updates
                        // time-dependent values shown in the grid.
                        ActualizarObjetoPintableEnRow(op, true, TipoGrid.Pendientes);
                    }
                    _DGVPlanificador.Rows.Clear();
                    LlenarGridPlanificador();
                }
            }
            else if (evento is PAEvento_NotificarEstadoPresencias)
            {
                PAEvento_NotificarEstadoPresencias ev = evento as PAEvento_NotificarEstadoPresencias;
                switch (ev.Accion)
                {
                    case PAEvento_NotificarEstadoPresencias.TipoAccion.CargaInicial:
                        ActualizarPresencias(ev.ListaPresencias);
                        break;
                    case PAEvento_NotificarEstadoPresencias.TipoAccion.Nuevo:
                        NuevaPresencia(ev.PresenciaModificada);
                        break;
                    case PAEvento_NotificarEstadoPresencias.TipoAccion.Finalizar:
                        FinalizarPresencia(ev.PresenciaModificada);
                        break;

                    case PAEvento_NotificarEstadoPresencias.TipoAccion.Modificar:
                        // An update for an unknown presence first creates it, then looks it up
                        // again; if it still isn't in the list, the update is dropped.
                        ObjetoPintablePresencia re = (ObjetoPintablePresencia)_ListaObjetosPintablesPresencias.FirstOrDefault(f => f.UUID == ev.PresenciaModificada.UUIDInternoPresencia);
                        if (re == null)
                        {
                            NuevaPresencia(ev.PresenciaModificada);
                        }
                        re = (ObjetoPintablePresencia)_ListaObjetosPintablesPresencias.FirstOrDefault(f => f.UUID == ev.PresenciaModificada.UUIDInternoPresencia);
                        if (re == null)
                        {
                            break;
                        }
                        // The zone is resolved from the update's zone ID against the loaded zones
                        // before the presence object is refreshed.
                        re.ActualizarPresencia(ev.PresenciaModificada, ObjetoPintablePresencia.GetZonaFromAviso(ev.PresenciaModificada.IdZonaActualizacion, _BDZonas), _DC);
                        ActualizarObjetoPintableEnRow(re, true, TipoGrid.Pendientes);
                        ActualizarPropiedadesObjetoPintableEnPlano();
                        break;
                    default:
                        break;
                }
            }
            else if (evento is PAEvento_ErrorAtendiendoAviso)
            {
                PAEvento_ErrorAtendiendoAviso ev = evento as PAEvento_ErrorAtendiendoAviso;
                ObjetoPintableAviso objeto = ObjetoPintableFromIDDisparoAviso(ev.IDDisparoAviso);
                if(objeto == null)
                { return; }
                PGMessageBox.Error(ev.MensajeError, "Error al realizar acción");
                // Clearing ProcesandoAccion after showing the error lets the user activate the
                // action again, since ActivarAccionObjetoPintable ignores objects still marked as
                // processing.
                objeto.ProcesandoAccion = false;
                ActualizarAccionPendienteEnGrid(objeto, TipoGrid.Pendientes);
                ActualizarPropiedadesObjetoPintableEnPlano();

            }
            else if (evento is SAEvento_AvisoFinalizado)
            {
                SAEvento_AvisoFinalizado eRecibido = evento as SAEvento_AvisoFinalizado;
                if (eRecibido.Aviso == null)
                {
                    return;
                }
                AvisoFinalizado(eRecibido.Aviso);
                EliminarAvisoPlanificado(eRecibido.Aviso);
            }
            else if (evento is SAEvento_AvisoEliminado)
            {
                SAEvento_AvisoEliminado eRecibido = evento as SAEvento_AvisoEliminado;
                if (eRecibido.Aviso == null)
                {
                    return;
                }
                // A deleted notice is removed the same way as a finished one.
                AvisoFinalizado(eRecibido.Aviso); 
                EliminarAvisoPlanificado(eRecibido.Aviso);
            }
        }
        #endregion

        #region Eventos Trabajador
        public bool RequiereConexionConServidor
        {
            get { return true; }
        }
        #endregion

        #region Objetos Pintables
        ObjetoPintable ObjetoPintableActual
        {
            get
            {
                return _ObjetoPintableActual;
            }
            set
            {
                // Setting the same object again does nothing, so the grid and plan are not
                // re-selected; null is passed on and clears the selection in both.
                if (value == _ObjetoPintableActual)
                    return;
                _ObjetoPintableActual = value;
                SeleccionarRowObjetoPintable(_ObjetoPintableActual, TipoGrid.Pendientes);
                SeleccionarObjetoPintableEnPlano(_ObjetoPintableActual);
            }
        }

        ObjetoPintableAviso ObjetoPintableFromIDDisparoAviso(int idDisparoAviso)
        {
            // Returns null when no displayed notice has a pending action for this firing ID.
            return (ObjetoPintableAviso)_ListaObjetosPintablesAvisos.FirstOrDefault(aviso => (aviso as ObjetoPintableAviso).AccionPendiente.DisparoAviso.IDDisparoAviso == idDisparoAviso);
        }

        ObjetoPintableAviso GetObjetoPintableFromAviso(int idAviso)
        {
            return (ObjetoPintableAviso)_ListaObjetosPintablesAvisos.FirstOrDefault(aviso => (aviso as ObjetoPintableAviso).Aviso.IDAviso == idAviso);
        }

        void EliminarObjetoPintable(ObjetoPintable objetoPintable)
        {
            if (objetoPintable != null)
            {
                //Al eliminar una alarma que esta activa en ese momento, pasa a la siguiente alarma
                if (objetoPintable == ObjetoPintableActual)
                {
                    MostrarObjetoPintableSiguiente();
                }

                //Eliminar de la lista de objetos pintables
                _ListaObjetosPintables.Remove(objetoPintable);

                //Eliminar fila del grid
                EliminarRowGrid(objetoPintable, TipoGrid.Pendientes);

                //Eliminar del plano
                EliminarObjetoPintableEnPlano(objetoPintable);

                // When nothing displayable remains, the selection is cleared, even if the step
                // above had reselected the same object.
                if (_ListaObjetosPintablesMostrables.Count == 0)
                {
                    ObjetoPintableActual = null;
                }
            }
        }

        void ActivarAccionObjetoPintable(ObjetoPintableAviso objetoPintable)
        {
            // Objects already waiting for a server reply are ignored, so one click sends at most
            // one action request.
            if (objetoPintable.ProcesandoAccion)
                return;

            // The system actor can't perform actions; read-only mode returns silently after this
            // check.
            if (_Realizador is SAActorAviso_Sistema)
            {
                PGMessageBox.Avisar(Resources.Error_AdministradorNoPuedeRealizarAccion);
                return;
            }

            if (SoloLectura)
            {
                return;
            }

            if (objetoPintable is ObjetoPintableAvisoTarea)
            {
                CodificarTarea(objetoPintable as ObjetoPintableAvisoTarea);
            }
            else
            {
                SAConfiguracionTipoAccion cTipoAccion = ObjetoPintableAviso.ListaTipoAccionDeAviso[objetoPintable.AccionPendiente.IDTipoAccion].LeerConfiguracion();
                // Alarms whose action type asks for a reason, notes or reference in any form open
                // the coding dialog; otherwise the action is sent straight to the server.
                if (cTipoAccion.EdicionMotivo != SAConfiguracionTipoAccion.TipoRequerimiento.No ||
                    cTipoAccion.EdicionObservaciones != SAConfiguracionTipoAccion.TipoRequerimiento.No ||
                    cTipoAccion.EdicionReferencia != SAConfiguracionTipoAccion.TipoRequerimiento.No)
                {
                    CodificarAlarma(objetoPintable as ObjetoPintableAvisoAlarma, cTipoAccion);
                }
                else
                {
                    SAEvento_RealizarAccion eEnviado = new SAEvento_RealizarAccion();
                    eEnviado.AccionRealizada = new SAAccion_Realizada();
                    eEnviado.AccionRealizada.IDAccionPendiente = objetoPintable.AccionPendiente.IDAccionPendiente;
                    eEnviado.AccionRealizada.DisparoAviso = objetoPintable.AccionPendiente.DisparoAviso;
                    eEnviado.AccionRealizada.IDTipoAccion = objetoPintable.AccionPendiente.IDTipoAccion;
                    eEnviado.AccionRealizada.Realizador = _Realizador;
                    ContenedorCliente.EnviarEventoAlServidor(eEnviado);
                    // Marking the object as processing after sending blocks further activations
                    // until the flag is cleared, for example by the error handler.
                    objetoPintable.ProcesandoAccion = true;
                    ActualizarAccionPendienteEnGrid(objetoPintable, TipoGrid.Pendientes);
                    ActualizarPropiedadesObjetoPintableEnPlano();
                }
            }
        }

        void MostrarObjetoPintableAnterior()
        {
            if (_ListaObjetosPintablesMostrables.Count() == 0)
            {
                ObjetoPintableActual = null;
            }
            else if (ObjetoPintableActual == null || ObjetoPintableActual == _ListaObjetosPintablesMostrables[0])
            {
                ObjetoPintableActual = _ListaObjetosPintablesMostrables.Last();
            }
            else
            {
                ObjetoPintableActual = _ListaObjetosPintablesMostrables[_ListaObjetosPintablesMostrables.IndexOf(ObjetoPintableActual) - 1];
            }
        }

        void MostrarObjetoPintableSiguiente()
        {
            if (_ListaObjetosPintablesMostrables.Count() == 0)
            {
                ObjetoPintableActual = null;
            }
            else if (
                _ObjetoPintableActual == null ||
                _ObjetoPintableActual == _ListaObjetosPintablesMostrables.Last())
            {
                ObjetoPintableActual = _ListaObjetosPintablesMostrables[0];
            }
            else
            {
                ObjetoPintableActual = _ListaObjetosPintablesMostrables[_ListaObjetosPintablesMostrables.IndexOf(ObjetoPintableActual) + 1];
            }
        }

        void MostrarPrimerObjetoPintable()
        {
            // Selects index 0, or null when the displayable list is empty.
            ObjetoPintableActual = _ListaObjetosPintablesMostrables.Count() == 0 ? null : _ListaObjetosPintablesMostrables[0];
        }
        #endregion

        Image ImagenDeTipoAviso(int idTipoAviso)
        {
            switch (idTipoAviso)
            {
                case (int)TipoTipoAviso.Tarea:
                    {
                        return PAComun.Properties.Resources.TareaPendiente;
                    }
                case (int)TipoTipoAviso.Alarma:
                    {
                        return PAComun.Properties.Resources.Alarma;
                    }
                // Any type other than task or alarm gets the completed-task image.
                default:
                    {
                        return PAComun.Properties.Resources.TareaRealizada;
                    }
            }
        }

        void AccionRealizada(SAEvento_AccionRealizada evento)
        {
            ObjetoPintableAviso aviso = ObjetoPintableFromIDDisparoAviso(evento.AccionRealizada.DisparoAviso.IDDisparoAviso);
            if (aviso == null)
            {
                return;
            }

            // Removal is considered only for manually assigned notices completed by a worker other
            // than the current performer; actions by the current user keep the object.
            if (aviso.Aviso.TipoAsignacion == SATipoAsignacionAviso.Manual && evento.AccionRealizada.Realizador is SAActorAviso_Trabajador)
            {
                if (!evento.AccionRealizada.Realizador.Equals(_Realizador))
                {
                    #region Si el supervisor que estaba en el aviso cambia de grupo, o no pertenece a ese grupo, se elimina del mismo
                    // The current session keeps the notice only if one of its profiles matches the
                    // notice type's supervisor group. With no supervisor group, eliminar stays
                    // true and the object is removed.
                    int? IDGrupoSupervisor = ObjetoPintableAviso.ConfiguracionesTipoAviso[evento.Aviso.IDTipoAviso].IDGrupoSupervisor;
                    bool eliminar = true;
                    if (IDGrupoSupervisor != null)
                    {
                        if (ContenedorCliente.Sesion.Perfiles.FirstOrDefault(p => p.ID == IDGrupoSupervisor.Value) != null)
                        {
                            eliminar = false;
                        }
                        else
                        {
                            eliminar = true;
                        }
                    }
                    #endregion

                    if (eliminar)
                    {
                        EliminarObjetoPintable(aviso);
                    }
                }
            }
        }
    }
}
