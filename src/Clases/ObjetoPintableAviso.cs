namespace Modulo_Avisos.Clases
{
    using BD;
    using Modulo_GestionClientes;
    using Modulo_GestionTrabajadores;
    using PAComun;
    using PAComun.SistemaAvisos;
    using PGNucleo;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// Objeto que representa gráficamente un mensaje o una alarma
    /// </summary>
    public abstract class ObjetoPintableAviso : ObjetoPintable
    {
        #region Atributos
        /// <summary>
        /// Imagen correspondiente al emisor del aviso (trabajador, cliente...)
        /// </summary>
        private Image _ImagenReferencia;

        /// <summary>
        /// Información mostrada
        /// </summary>
        protected InformacionObjetoPintableAviso _Informacion;

        /// <summary>
        /// Diccionario relaci onando los IDS del tipo de accion con el propio tipo de accion. Relación estática global.
        /// </summary>
        public static Dictionary<int, SBA_TipoAccion> ListaTipoAccionDeAviso;

        /// <summary>
        /// Configuraciones de cada tipo de aviso, indexadas por el identificador del tipo de aviso
        /// </summary>
        public static Dictionary<int, SAConfiguracionTipoAviso> ConfiguracionesTipoAviso = new Dictionary<int, SAConfiguracionTipoAviso>();

        #endregion Atributos

        #region Propiedades base

        /// <summary>
        /// Configuración del tipo de aviso asociado a este objeto pintable
        /// </summary>
        protected abstract SAConfiguracionTipoAviso Configuracion { get; }

        /// <summary>
        /// Tipo de avisoa sociado
        /// </summary>
        protected abstract int TipoAviso { get; }

        /// <summary>
        /// Imagen representativa del tipo de aviso
        /// </summary>
        public abstract Image ImagenTipoAviso { get; }
        #endregion Propiedades base

        #region Propiedades abstractas (sobreescritas)

        /// <summary>
        /// Tipo de accion pendientea sociada a este aviso
        /// </summary>
        private SBA_TipoAccion TipoAccionPendiente
        {
            // Requires AccionPendiente to be set and CargarConfig to have loaded its action type;
            // otherwise this throws. Colors, button text and button state all depend on it.
            get
            {
                return ListaTipoAccionDeAviso[AccionPendiente.IDTipoAccion];
            }
        }

        /// <summary>
        /// Imagen por defecto
        /// </summary>
        protected override Image ImagenPorDefecto
        {
            get
            {
                return PAComun.Properties.Resources.TareaPendiente;
            }
        }

        /// <summary>
        /// Identificador del aviso que se está pintando.
        /// </summary>
        public override int ID
        {
            get
            {
                // Returns 0 when no aviso has been assigned.
                return Aviso?.IDAviso ?? 0;
            }
        }

        /// <summary>
        /// Prioridad del Objeto Pintable
        /// </summary>
        public override int Prioridad
        {
            get
            {
                return Aviso.Prioridad;
            }
        }

        /// <summary>
        /// Indica si se deben mostrar avisos por todas las pantallas táctiles en el tipo
        /// </summary>
        public override bool MostrarEnviados
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Indica si se deben mostrar avisos recibidos por todas las pantallas táctiles, excepto en las cuales se indique lo contrario.
        /// </summary>
        public override bool MostrarRecibidos
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Color normal
        /// </summary>
        public override Color ColorNormalInfoPlano
        {
            get
            {
                // Lighter shades of the pending action color: brightness 0.9 for the normal color
                // and 0.8 for the medium one.
                return RGBHSL.SetBrightness(TipoAccionPendiente.RGBColor, 0.9);
            }
        }

        /// <summary>
        /// Color intermedio
        /// </summary>
        public override Color ColorMedioInfoPlano
        {
            get
            {
                return RGBHSL.SetBrightness(TipoAccionPendiente.RGBColor, 0.8);
            }
        }

        /// <summary>
        /// Color oscuro
        /// </summary>
        public override Color ColorOscuroInfoPlano
        {
            get
            {
                return Color.Black;
            }
        }

        /// <summary>
        /// Indica si el botón de acción del objeto pintable es visible
        /// </summary>
        public override bool BotonAccionVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Indica si el botón de acción del objeto pintable es pulsable
        /// </summary>
        public override bool BotonAccionHabilitado
        {
            get
            {
                // IDTipoAccion is cast directly to the enum, so action type IDs in the database
                // are expected to equal the enum values.
                return _Permiso.PuedeRealizarAccion((SBA_TipoAccion.EnumTipoSistema)AccionPendiente.IDTipoAccion);
            }
        }

        /// <summary>
        /// Texto a mostrar en el botón de accion
        /// </summary>
        public override string TextoBotonAccion
        {
            get
            {
                SBA_TipoAccion tipoAccionPendiente = TipoAccionPendiente;

                // TipoAccionPendiente is read before the processing check, so the lookup must
                // succeed even while an action is being processed.
                if (ProcesandoAccion)
                {
                    return Modulo_Avisos.Properties.Resources.FGestionAlarmas_ProcesandoPeticion;
                }
                return tipoAccionPendiente.Nombre;
            }
        }

        /// <summary>
        /// Texto mostrado
        /// </summary>
        public override InformacionObjetoPintable InformacionLista
        {
            get
            {
                return _Informacion;
            }
        }

        /// <summary>
        /// Texto mostrado
        /// </summary>
        public override InformacionObjetoPintable InformacionPlano
        {
            get
            {
                return _Informacion;
            }
        }

        /// <summary>
        /// Fecha de creación del aviso/alarma (útil para ordenar)
        /// </summary>
        public override DateTime FechaCreacion
        {
            get
            {
                // Requires AccionPendiente and its DisparoAviso; the creation date is the date of
                // the trigger, not of the aviso.
                return AccionPendiente.DisparoAviso.Fecha;
            }
        }

        /// <summary>
        /// Texto que indica cual es el grupo de trabajadores que puede realizar la acción.
        /// </summary>
        public override string TextoPendienteDe
        {
            get
            {
                if (AccionPendiente == null)
                {
                    return Modulo_Avisos.Properties.Resources.Informacion_SinAccionPendiente;
                }
                // The only action lookup here that tolerates a null AccionPendiente; it returns
                // the "no pending action" text instead.
                return ListaTipoAccionDeAviso[AccionPendiente.IDTipoAccion].Descripcion;
            }
        }

        #endregion Propiedades abstractas (sobreescritas)

        #region Propiedades

        /// <summary>
        /// Aviso al que pertenece este objeto pintable
        /// </summary>
        public SAAviso Aviso { get; private set; }

        /// <summary>
        /// Acción pendiente de realizar del aviso al que pertenece este objeto pintable
        /// </summary>
        public SAAccion_Pendiente AccionPendiente { get; set; }

        /// <summary>
        /// Información mostrada sobre la programación del aviso del que se ha creado este objeto pintable
        /// </summary>
        public InformacionProgramacionObjetoPintableAviso InformacionProgramacion { get; }

        /// <summary>
        /// Información mostrada sobre los destinos del aviso del que se ha creado este objeto pintable
        /// </summary>
        public InformacionDestinosObjetoPintableAviso InformacionDestinos { get; }

        /// <summary>
        /// Identificador del disparo del aviso
        /// </summary>
        public int IDDisparoAviso
        {
            get
            {
                return AccionPendiente.DisparoAviso.IDDisparoAviso;
            }
        }

        /// <summary>
        /// Imagen correspondiente al emisor del aviso (trabajador, cliente...)
        /// </summary>
        protected override Image ImagenReferencia
        {
            get
            {
                return _ImagenReferencia;
            }
        }

        #endregion Propiedades
        #region Constructor

        /// <summary>
        /// Cargar configuraciones
        /// </summary>
        /// <param name="dc"></param>
        public static void CargarConfig(BDDataContext dc)
        {
            // Each of the three type rows must exist, because LeerConfiguracion is called on the
            // FirstOrDefault result. Existing entries are overwritten, so calling this again
            // reloads them. Other aviso types get no entry.
            ConfiguracionesTipoAviso[(int)SBA_TipoAviso.EnumTipoSistema.Alarma] = dc.SBA_TipoAvisos.FirstOrDefault(x => x.ID == (int)SBA_TipoAviso.EnumTipoSistema.Alarma).LeerConfiguracion();
            ConfiguracionesTipoAviso[(int)SBA_TipoAviso.EnumTipoSistema.Tarea] = dc.SBA_TipoAvisos.FirstOrDefault(x => x.ID == (int)SBA_TipoAviso.EnumTipoSistema.Tarea).LeerConfiguracion();
            ConfiguracionesTipoAviso[(int)SBA_TipoAviso.EnumTipoSistema.Mensaje] = dc.SBA_TipoAvisos.FirstOrDefault(x => x.ID == (int)SBA_TipoAviso.EnumTipoSistema.Mensaje).LeerConfiguracion();

            // Replaces the whole dictionary. Every lookup by IDTipoAccion in this file depends on
            // this having run.
            ListaTipoAccionDeAviso = dc.SBA_TipoAccions.ToDictionary(ta => ta.ID, ta => ta);
        }

        /// <summary>
        /// Devuelve el parcombo de la zona
        /// </summary>
        /// <param name="idZona">Identificador de la zona</param>
        /// <param name="listaZonas">lista de zonas</param>
        /// <returns>Devuelve el parcombo de la zona</returns>
        public static ParCombo GetZonaFromAviso(int? idZona, List<PLA_Zona> listaZonas)
        {
            // Returned as "unknown" with a null value when idZona is null, the list is null, or no
            // zone has that ID.
            ParCombo zona = new ParCombo(Modulo_Avisos.Properties.Resources.Informacion_Desconocida, null);

            if (idZona != null)
            {
                PLA_Zona plaZona = listaZonas?.FirstOrDefault(x => x.ID == idZona.Value);
                if (plaZona != null)
                {
                    zona = new ParCombo(plaZona.Nombre, plaZona.ID);
                }
            }

            return zona;
        }

        /// <summary>
        /// Método que crea un objeto pintable para un aviso de la base de datos
        /// </summary>
        /// <param name="aviso"></param>
        /// <param name="ListaZonas"></param>
        /// <returns></returns>
        public static ObjetoPintableAviso CrearObjetoPintableAviso(SBA_Aviso aviso, List<PLA_Zona> ListaZonas, BDDataContext dc)
        {
            return CrearObjetoPintableAviso(SAAviso.DeBD(aviso, null), ListaZonas, dc);
        }

        /// <summary>
        /// Método que crea un objeto pintable para un aviso de la base de datos
        /// </summary>
        /// <param name="aviso"></param>
        /// <param name="ListaZonas"></param>
        /// <returns></returns>
        public static ObjetoPintableAviso CrearObjetoPintableAviso(SAAviso aviso, List<PLA_Zona> ListaZonas, BDDataContext dc)
        {
            ParCombo zona = GetZonaFromAviso(aviso.IDZona, ListaZonas);

            ObjetoPintableAviso objeto;
            // Any type ID other than task or alarm, including unknown ones, is shown as a message.
            switch (aviso.IDTipoAviso)
            {
                case (int)SBA_TipoAviso.EnumTipoSistema.Tarea:
                    objeto = new ObjetoPintableAvisoTarea(aviso, zona, dc);
                    break;
                case (int)SBA_TipoAviso.EnumTipoSistema.Alarma:
                    objeto = new ObjetoPintableAvisoAlarma(aviso, zona, dc);
                    break;
                default:
                    objeto = new ObjetoPintableAvisoMensaje(aviso, zona, dc);
                    break;
            }

            return objeto;
        }

        /// <summary>
        /// Crea un ObjetoPintableAviso a partir de un aviso
        /// </summary>
        /// <param name="aviso">Aviso sobre el que se creará el ObjetoPintableAviso</param>
        /// <param name="zona">Zona del aviso</param>
        public ObjetoPintableAviso(SAAviso aviso, ParCombo zona, BDDataContext dc)
        {
            // SetAviso must run first because ActualizarImagenReferencia reads Aviso.Referencia.
            // _Informacion is not set here; each subclass constructor assigns it after this
            // returns.
            SetAviso(aviso, dc);

            Zona = zona;

            ProcesandoAccion = false;

            InformacionProgramacion = new InformacionProgramacionObjetoPintableAviso(aviso);
            InformacionDestinos = new InformacionDestinosObjetoPintableAviso(aviso);

            ActualizarImagenReferencia(dc);
        }

        /// <summary>
        /// Guarda la última acción realizada por el aviso
        /// </summary>
        /// <param name="accionRealizada">Acción realizada</param>
        public void SetUltimaAccionRealizada(SAAccion_Realizada accionRealizada)
        {
            // Overwrites the description in the existing _Informacion, so a subclass constructor
            // must already have assigned it. The action type must be in ListaTipoAccionDeAviso.
            string accionRealizadaTexto = ListaTipoAccionDeAviso[accionRealizada.IDTipoAccion].TextoAccionRealizada;

            accionRealizadaTexto += " " + InformacionObjetoPintable.NombreDeActor(accionRealizada.Realizador);

            _Informacion.Informacion.Descripcion = accionRealizadaTexto;
        }

        #endregion Constructor

        #region Métodos

        /// Actualiza la imagen del emisor del aviso
        /// Si el emisor no tiene imagen, se queda la que ya había (o si no tenía: null)
        private void ActualizarImagenReferencia(BDDataContext dc)
        {
            // Only person actors are handled. Others leave _ImagenReferencia unchanged. The
            // per-type fallbacks below are reached only when loading the person's photo throws,
            // for example when there is no matching person or image.
            if (Aviso.Referencia != null)
            {
                SAActorAviso actorReferencia = SAActorAviso.De((SATipoActor)Aviso.Referencia.IDTipoActor, Aviso.Referencia.ID);
                if (actorReferencia.EsPersona)
                {
                    try
                    {
                        // Si el autor de aviso es una persona, puede que tenga una foto suya... en ese caso la asignamos como imagen de emisor                        
                        PAC_Persona persona = dc.PAC_Personas.FirstOrDefault(p => p.ID == actorReferencia.ID);
                        _ImagenReferencia = persona.PAC_Imagen.LeerImagen();
                    }
                    catch (Exception)
                    {
                        // En caso contrario le asignamos la imagen por defecto según el tipo de autor
                        try
                        {
                            if (actorReferencia is SAActorAviso_Cliente)
                            {
                                _ImagenReferencia = PAComun.Properties.Resources.Apartado_Cliente;
                            }
                            else if (actorReferencia is SAActorAviso_Trabajador)
                            {
                                _ImagenReferencia = PAComun.Properties.Resources.Apartado_Trabajador;
                            }
                            else if (actorReferencia is SAActorAviso_Recurso)
                            {
                                REC_Recurso recurso = dc.REC_Recursos.FirstOrDefault(r => r.ID == actorReferencia.ID);
                                // Throws if the resource is missing or its type has no image. The
                                // outer catch then leaves the image null.
                                _ImagenReferencia = ImagenesTipoRecurso[recurso.IDTipoRecurso];
                            }
                            else if (actorReferencia is SAActorAviso_Sistema)
                            {
                                _ImagenReferencia = PAComun.Properties.Resources.Apartado_IncidenciasSistema;
                            }
                            else if (actorReferencia is SAActorAviso_Zona)
                            {
                                _ImagenReferencia = PAComun.Properties.Resources.Zona;
                            }
                        }
                        catch (Exception)
                        {
                            _ImagenReferencia = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asigna el aviso con la zona por defecto
        /// </summary>
        /// <param name="aviso">Aviso a asignar</param>
        /// <param name="listaZonas">Lista de zonas</param>
        /// <param name="dc">dc</param>
        private void ActualizarAviso(SAAviso aviso, List<PLA_Zona> listaZonas, BDDataContext dc)
        {
            ParCombo zona = GetZonaFromAviso(aviso.IDZona, listaZonas);
            ActualizarAviso(aviso, zona, dc);
        }

        /// <summary>
        /// Asigna el aviso
        /// </summary>
        /// <param name="aviso">Aviso</param>
        /// <param name="zona">Zona del aviso</param>
        public void ActualizarAviso(SAAviso aviso, ParCombo zona, BDDataContext dc)
        {
            SetAviso(aviso, dc);

            Zona = zona;

            // Rebuilds the displayed information from the new aviso. ActualizarImagenReferencia is
            // not rerun here, so the previous sender image stays.
            _Informacion = new InformacionObjetoPintableAviso(aviso, zona, dc);

            InformacionProgramacion.SetAviso(aviso);
            InformacionDestinos.SetAviso(aviso);
        }

        /// <summary>
        /// Asigna el aviso a este objeto
        /// </summary>
        /// <param name="aviso"></param>
        private void SetAviso(SAAviso aviso, BDDataContext dc)
        {
            Aviso = aviso;

            // Loads the motive image only once and stores it on the passed aviso's Motivo, which
            // the caller also sees.
            if (aviso.Motivo != null && aviso.Motivo.Imagen == null)
            {
                aviso.Motivo.CargarImagen(dc);
            }
        }
        #endregion Métodos
    }
}
