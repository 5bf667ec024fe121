/*
 * Drives a client monitor window that shows care notices (alarms, tasks, messages) and staff
 * presences on a floor plan and in grids. On load, the window opens its own data context, then
 * configures the acting user from the session, then loads zones into the main and navigator plan
 * viewers, then fills the scheduler grid with the worker's live tasks. A single list of paintable
 * objects is the shared state, and the typed properties are filtered views over it. A 500 ms timer
 * makes alarm objects blink and, on every second tick, may speak a pending-alarms reminder. The
 * order of calls in Load matters, because ConfigurarRealizador needs _DC and the scheduler needs
 * the actor and permission object it creates.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BD;
using PAComun;
using Modulo_Avisos.Clases;
using PGNucleo;
using PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.Eventos;
using PAComun.SistemaAvisos;
using PGNucleo.SCN;
using PAComun.Zonas;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using System.Drawing;
using PGNucleo.Controles;
using Modulo_Avisos.Clases.RecordatorioAlarmasPendientes;
using PGNucleo.Controles.DataGridView_Extra;
using PAComun.ServicioVoz;
using Modulo_GestionClientes;
using Modulo_Avisos.Clases.PermisoRealizarAccion;
using PGNucleo.Controles.DataGridView_Extra.PGDataGridButtonColumnEnableDisable;

namespace Modulo_Avisos
{
    public partial class FMonitorAsistencial : PGVentanaCliente, PGIFormulario, PGIReceptorEventos
    {
        private bool _MotorDeVozDisponible;

        private const int _CategoriaPlano = 0;
        private const int _CategoriaLista = 1;

        /// <summary>
        /// Read once in Load from PLA_Zonas; the same list initialises both viewers and is passed
        /// to every object created for the scheduler.
        /// </summary>
        private List<PLA_Zona> _BDZonas = new List<PLA_Zona>();
        /// <summary>
        /// Created in Load and null before it; ConfigurarRealizador, GetListaTareasProgramadas and
        /// the scheduler all query through this one context.
        /// </summary>
        private BDDataContext _DC;

        /// <summary>
        /// Master list of paintable objects; every filtered property below builds a new list on
        /// each access, so adding to or removing from a returned list does not change this one.
        /// </summary>
        List<Clases.ObjetoPintable> _ListaObjetosPintables = new List<Clases.ObjetoPintable>();

        Clases.ObjetoPintable _ObjetoPintableActual;

        /// <summary>
        /// IsSubclassOf matches only strict subclasses, so an object whose runtime type is exactly
        /// ObjetoPintableAviso is not included.
        /// </summary>
        private List<Clases.ObjetoPintable> _ListaObjetosPintablesAvisos
        {
            get
            {
                return _ListaObjetosPintables
                    .Where(x => x.GetType().IsSubclassOf(typeof(Clases.ObjetoPintableAviso)))
                    .ToList();
            }
        }
        /// <summary>
        /// Exact type comparison, so any subclass of ObjetoPintableAvisoAlarma would be left out.
        /// </summary>
        private List<Clases.ObjetoPintable> _ListaObjetosPintablesAlarmas
        {
            get
            {
                return _ListaObjetosPintables
                    .Where(x => x.GetType() == typeof(Clases.ObjetoPintableAvisoAlarma))
                    .ToList();
            }
        }
        /// <summary>
        /// Exact type match on ObjetoPintableAvisoTarea, as with alarms.
        /// </summary>
        private List<Clases.ObjetoPintable> _ListaObjetosPintablesTareas
        {
            get
            {
                return _ListaObjetosPintables
                    .Where(x => x.GetType() == typeof(Clases.ObjetoPintableAvisoTarea))
                    .ToList();
            }
        }
        /// <summary>
        /// Exact type match on ObjetoPintableAvisoMensaje.
        /// </summary>
        private List<Clases.ObjetoPintable> _ListaObjetosPintablesMensajes
        {
            get
            {
                return _ListaObjetosPintables
                    .Where(x => x.GetType() == typeof(Clases.ObjetoPintableAvisoMensaje))
                    .ToList();
            }
        }
        /// <summary>
        /// Strict-subclass test, so an object whose runtime type is exactly ObjetoPintablePresencia
        /// is not counted as a presence.
        /// </summary>
        private List<Clases.ObjetoPintable> _ListaObjetosPintablesPresencias
        {
            get
            {
                return _ListaObjetosPintables
                    .Where(x => x.GetType().IsSubclassOf(typeof(Clases.ObjetoPintablePresencia)))
                    .ToList();
            }
        }
        /// <summary>
        /// Load clears the current object when this list is empty and otherwise moves to the first
        /// object if none is selected.
        /// </summary>
        private List<Clases.ObjetoPintable> _ListaObjetosPintablesMostrables
        {
            get
            {
                return _ListaObjetosPintables
                    .Where(x => x.MostrarObjetoEnInterfaz)
                    .ToList();
            }
        }
        /// <summary>
        /// Read live from the speaker button; Load unchecks that button when the local post's
        /// configuration disables sounds.
        /// </summary>
        private bool SonidoActivado => _BAltavoz.Checked == ButtonCheckState.Checked;
        

        /// <summary>
        /// Interval in milliseconds given to _TimerAvanceAlarma when it is created; Load creates
        /// that timer but does not start it.
        /// </summary>
        int _TiempoTimerAvanceObjetoPintable = 5000;

        /// <summary>
        /// Both dates take the moment the form instance is constructed.
        /// </summary>
        private DateTime _FechaEnviados = DateTime.Now;
        private DateTime _FechaRecibidos = DateTime.Now;

        private VisibilidadObjetoPintable _VisibilidadTiposObjetoPintable = new VisibilidadObjetoPintable();

        /// <summary>
        /// Default values for the presence rule that governs coding tasks.
        /// </summary>
        private bool _NecesariaPresenciaParaCodificarTareas = true;
        private int _TiempoMaximoPresenciaParaCodificarTareas = 30;
        private List<Clases.InfoClienteHabitacion> _ListaHabitacionesConPresencia = new List<Clases.InfoClienteHabitacion>();

        List<int> _ListaTrabajadoresSupervisados = new List<int>();


        Bitmap _BMPFondoAlarma;
        Bitmap _BMPReloj;
        Bitmap _BMPAltavoz;
        Bitmap _BMPAltavozApagado;
        Bitmap _BMPAddTask;


        /// <summary>
        /// Set in ConfigurarRealizador: a system actor when the session has no worker ID, otherwise
        /// a worker actor built from that ID.
        /// </summary>
        PAComun.SistemaAvisos.SAActorAviso _Realizador;

        int? _IdTipoTrabajador;
        bool EsSupervisorLocal;
        bool EsSupervisorGlobal;

        /// <summary>
        /// The auto-advance timer is created in Load but left stopped; the refresh timer is started
        /// there with a 500 ms interval.
        /// </summary>
        Timer _TimerAvanceAlarma;
        Timer _TimerRefrescoPlano;
        bool _AvanceAutomatico = false;

        /// <summary>
        /// Built in Load with the seconds between reminders; the refresh tick asks it whether a
        /// reminder is due and then tells it the reminder was given.
        /// </summary>
        RecordatorioAlarmasPendientes _MensajeHayAlarmasPendientes;

        //____ Sonidos de la ventana

        Guid _Ref_Sonido_HayEventosPendientes;
        Guid _Ref_Sonido_NuevoEvento;

        MensajeAudio _Sonido_HayEventosPendientes;
        MensajeAudio _Sonido_NuevoEvento;

        //_____ Para dibujar en el plano los PGObjetoPintables

        ulong _Iteracion_TimerRefrescoPlano = 0;


        /// <summary>
        /// Built at the end of ConfigurarRealizador from _DC and the session worker ID, which may
        /// be null, and handed to each scheduler object.
        /// </summary>
        PermisoRealizarAccion _PermisoRealizarAccion;

        //_____ Controles

        private IContainer components;
        private KryptonHeaderGroup _HGListaElementos;
        private KryptonDataGridView _DGVListaElementos;
        private KryptonHeaderGroup _HGAlarmasFinalizadas;
        private KryptonDataGridView kryptonDataGridView1;
        private KryptonDataGridViewTextBoxColumn _ColFecha;
        private KryptonDataGridViewTextBoxColumn _ColRelativoA;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private PGDataGridViewColumn_Extra pgDataGridViewColumn_Extra1;
        private KryptonHeaderGroup _HGAlarmaEnPlano;
        private ButtonSpecHeaderGroup _BColapsarPropiedadesAlarma;
        private KryptonPanel _PanelPropiedades;
        private PGLabelCompuesto _LPropiedadesAlarma;
        private ButtonSpecHeaderGroup _BAlarmaPrevia;
        private ButtonSpecHeaderGroup _BAlarmaSiguiente;
        private ButtonSpecHeaderGroup _BAccionAlarma;
        private PictureBox _PBImagenAlarma;
        private KryptonGroup _GBAlarma;
        private KryptonHeader _HAlarma;
        private KryptonHeaderGroup _HGPropiedadesAlarmaPlano;
        private PAVisorPlano _Visor;
        private KryptonHeaderGroup _HGNavegador;
        private PAVisorPlano _VisorNavegador;
        private ButtonSpecHeaderGroup _BColapsarPanelPropiedadesAlarma;
        private ButtonSpecHeaderGroup _BPlanoPrevio;
        private ButtonSpecHeaderGroup _BAvanceAutomatico;
        private ButtonSpecHeaderGroup _BMesSiguiente;
        private ButtonSpecHeaderGroup _BMesAnterior;
        private KryptonDataGridView _Grid;
        private ButtonSpecHeaderGroup _BActualizarEnviados;
        private DataGridViewImageColumn DGEnviados_ColProgramacion;
        private DataGridViewImageColumn _DGEnviados_ColTipo;
        private KryptonDataGridViewTextBoxColumn _DGEnviados_ColFecha;
        private PGDataGridViewColumn_Extra _DGEnviados_ColInformacion;
        private DataGridViewTextBoxColumn _DGEnviados_ColContenido;
        private ButtonSpecHeaderGroup _MesSiguienteRecibidos;
        private ButtonSpecHeaderGroup _MesAnteriorRecibidos;
        private ButtonSpecHeaderGroup _BActualizarRecibidos;
        private KryptonDataGridView kryptonDataGridView3;
        private DataGridViewImageColumn _DGRecibidos_ColTipo;
        private KryptonDataGridViewTextBoxColumn _DGRecibidos_ColFecha;
        private PGDataGridViewColumn_Extra _DGRecibidos_ColInformacion;
        private DataGridViewTextBoxColumn _DGRecibidos_ColContenido;
        private ButtonSpecHeaderGroup _BAltavoz;
        private ButtonSpecHeaderGroup _BChkAlarmas;
        private ButtonSpecHeaderGroup _BChkTareas;
        private PGControlPanelGestion _PanelPlanificador;
        private PGDataGridEnPanel _DGVPlanificador;
        private ButtonSpecHeaderGroup _BChkMensajes;
        private ButtonSpecHeaderGroup _BChkPresencias;
        private KryptonDataGridViewTextBoxColumn _ColFechaCreacion;
        private PGDataGridViewColumn_Extra _ColInfo;
        private PGDataGridViewColumn_Extra _ColMotivo;
        private PGDataGridViewColumn_Extra _ColAsignada;
        private PGDataGridViewColumn_Extra _ColProg;
        private DataGridViewImageColumn _ColTipo;
        private PGDataGridButtonColumnEnableDisable _ColPendienteDe;
        private KryptonDataGridViewTextBoxColumn _ColFechaDisparo;
        private PGDataGridViewColumn_Extra _ColInformacion;
        private PGDataGridViewColumn_Extra _ColAccionRealizar;
        private KryptonHeaderGroup _HGProgramacion;
        private KryptonDataGridView _DGVProgramacion;
        private ButtonSpecHeaderGroup _BRealizarCodificacion;
        private DataGridViewImageColumn _CPendienteImagen;
        private KryptonDataGridViewTextBoxColumn _CPendienteFecha;
        private KryptonDataGridViewTextBoxColumn _CPendienteCliente;
        private KryptonDataGridViewTextBoxColumn _CPendienteZona;
        private KryptonDataGridViewTextBoxColumn _CPendienteAsignadoA;
        private PGDataGridViewColumn_Extra _CPendienteMotivo;

        /// <summary>
        /// When PGVentana.InicializarComponentes is false, the constructor returns before
        /// InitializeComponent, so every control field stays null and nothing else here can run
        /// against them.
        /// </summary>
        public FMonitorAsistencial()
            : base()
        {
            if (!PGVentana.InicializarComponentes) return; // Para que no funcione en el diseñador de visual studio


            InitializeComponent();

            _DGVPlanificador.GridStyles.StyleColumn = GridStyle.List;
            _DGVPlanificador.GridStyles.StyleRow = GridStyle.List;
            _DGVPlanificador.RowHeadersVisible = true; // Para el calculo EditingIndex en la rejilla    

        }

        /// <summary>
        /// Load handler that builds all runtime state; every step after the data context depends on
        /// _DC and on the actor set by ConfigurarRealizador.
        /// </summary>
        private void FGestionAlarmas_Load(object sender, EventArgs e)
        {
            _DC = new BDDataContext();

            // Must follow the creation of _DC because it passes _DC to PermisoRealizarAccion.
            ConfigurarRealizador();

            CargarConfiguracionPresencias();


            // -------------- Configuración general
            Clases.ObjetoPintableAviso.CargarConfig(_DC);
            // ----------------

            //  ----------- Titulo
            this.Text = Properties.Resources.Titulo;
            // ----------------
            
            _BMPFondoAlarma = Clases.ObjetoPintable.ImagenFondoNumElementos;
            // The clock image is rescaled to 32x32 once here and kept for reuse.
            _BMPReloj = PGNucleo.PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Reloj, new Size(32, 32));
            _ColPendienteDe.DefaultCellStyle.Padding = new Padding(0, 5, 0, 5);

            // The reminder interval comes from the static alarm setting read through CargarConfig
            // above.
            _MensajeHayAlarmasPendientes = new RecordatorioAlarmasPendientes(ObjetoPintableAvisoAlarma.SegundosEntreRecordatorioAlarmasPendientes);

            // ----------------- Plano

            _BDZonas = _DC.PLA_Zonas.ToList();
            // Both viewers receive the same zone list, so they resolve zones against identical
            // entities.
            _Visor.Iniciar(_BDZonas);
            _VisorNavegador.Iniciar(_BDZonas);

            _Visor.ControlEscena.OnObjetoClick += ControlEscena_OnObjetoClick;
            _Visor.ControlEscena.OnObjetoDobleClick += ControlEscena_OnObjetoDobleClick;
            // Click selection is limited to objects on the current layer.
            _Visor.Escena.ModoSeleccion = SCNEscena.TipoModoSeleccionObjetos.CapaActual;

            // If no root zone exists, neither viewer shows a plan at this point, and the navigator
            // heading keeps its designer text.
            PLA_Zona zonaPlanoRaiz = _VisorNavegador.BDZonaPlanoRaiz;
            if (zonaPlanoRaiz != null)
            {
                _VisorNavegador.MostrarPlano(zonaPlanoRaiz);
                _HGNavegador.ValuesPrimary.Heading = zonaPlanoRaiz.Nombre;

                // The first child plan of the root is shown in the navigator and in the main
                // viewer, and objects are drawn on it.
                PLA_Zona zonaPriMeraPlantaCabecera = _Visor.ZonaPrimerPlanoHijo(zonaPlanoRaiz);
                if (zonaPriMeraPlantaCabecera != null)
                {
                    _VisorNavegador.MostrarPlano(zonaPriMeraPlantaCabecera);
                    _Visor.MostrarPlano(zonaPriMeraPlantaCabecera, true);
                    MostrarObjetosPintablesEnPlano();
                }
            }

            // At 500 ms per tick, the even-tick test in the handler means the reminder check runs
            // at most once every 1000 ms.
            _TimerRefrescoPlano = new Timer();
            _TimerRefrescoPlano.Interval = 500;
            _TimerRefrescoPlano.Tick += _TimerRefrescoPlano_Tick;
            _TimerRefrescoPlano.Start();

            // Requests the current presence state from the server; the reply is not awaited here.
            ContenedorCliente.EnviarEventoAlServidor(new PAEvento_SolicitarEstadoPresencias());
            //  -----------------
            SeleccionarRowObjetoPintable(_ObjetoPintableActual, Apartado_GestionAlarmas.TipoGrid.Pendientes);
            // Uses whatever object is current at this moment, which may still be null.
            SeleccionarObjetoPintableEnPlano(_ObjetoPintableActual);


            // ----------------- Recargar Avisos
            _BAvanceAutomatico.Image = PGNucleo.PGUtilidades.GenerarBitmapDeImagen(PGNucleo.Properties.Resources.Iteracion, new Size(22, 22));

            // Created with the 5000 ms interval but not started; the tick handler is attached now
            // so starting it later needs no further wiring.
            _TimerAvanceAlarma = new Timer();
            _TimerAvanceAlarma.Interval = _TiempoTimerAvanceObjetoPintable;
            _TimerAvanceAlarma.Tick += _TimerAvanceAlarma_Tick;

            _BMPAltavoz = PGNucleo.PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Altavoz, new Size(24, 24));
            _BMPAltavozApagado = PGNucleo.PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Altavoz_Apagado, new Size(24, 24));

            _BMPAddTask = PGNucleo.PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.AddTask, new Size(24, 24));

            _BRealizarCodificacion.Image = _BMPAddTask;

            _BAltavoz.Text = ""; // Para que no ocupe hueco
            _BAltavoz.Image = _BMPAltavoz;
            
            _BChkAlarmas.Image = PGNucleo.PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Alarma, new Size(22, 22));
            _BChkTareas.Image = PGNucleo.PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.TareaRealizada, new Size(22, 22));
            _BChkPresencias.Image = PGNucleo.PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Enfermera, new Size(22, 22));

            // The mapping is inverted: when a type is visible the button is set to Unchecked, so
            // Checked means that type is hidden. The same rule applies to the next three lines.
            _BChkAlarmas.Checked = _VisibilidadTiposObjetoPintable.GetVisibilidadObjetoPintable(ObjetoPintable.TipoObjetoPintable.Alarma)? ButtonCheckState.Unchecked: ButtonCheckState.Checked;
            _BChkTareas.Checked = _VisibilidadTiposObjetoPintable.GetVisibilidadObjetoPintable(ObjetoPintable.TipoObjetoPintable.Tarea)? ButtonCheckState.Unchecked: ButtonCheckState.Checked;
            _BChkMensajes.Checked = _VisibilidadTiposObjetoPintable.GetVisibilidadObjetoPintable(ObjetoPintable.TipoObjetoPintable.Mensaje) ? ButtonCheckState.Unchecked : ButtonCheckState.Checked;
            _BChkPresencias.Checked = _VisibilidadTiposObjetoPintable.GetVisibilidadObjetoPintable(ObjetoPintable.TipoObjetoPintable.Presencia) ? ButtonCheckState.Unchecked : ButtonCheckState.Checked;

            // Each row's Tag is cast to ObjetoPintable, and its own MostrarObjetoEnInterfaz flag
            // decides whether the row is shown.
            foreach(DataGridViewRow row in _DGVListaElementos.Rows)
            {
                row.Visible = (row.Tag as Clases.ObjetoPintable).MostrarObjetoEnInterfaz;
            }

            MostrarObjetosPintablesEnPlano();

            // With no displayable objects the selection is cleared. If objects exist but none is
            // current, the first one is shown. An existing selection is kept.
            if(_ListaObjetosPintablesMostrables.Count == 0)
            {
                ObjetoPintableActual = null;
            }
            else if (ObjetoPintableActual == null)
            {
                MostrarPrimerObjetoPintable();
            }

            ActualizarPropiedadesObjetoPintableEnPlano();
            ActualizarCabeceraAvisosMostrados();

            // ------------- Leer tareas

            LeerTareasAsociadasAlTrabajador();

            // ------------- Leer planificador

            LlenarGridPlanificador();

            // ------------ 

            try
            {
                // Reads the module configuration with ID 6000. If no such module exists, or if any
                // other step throws, the empty catch ends Load quietly and sounds stay on.
                PAComun.Clases.Configuracion_ModuloGestionAvisoss configuracionAvisos = _DC.PGT_Modulos.FirstOrDefault(md=>md.ID == 6000)
                    .LeerConfiguracion() as PAComun.Clases.Configuracion_ModuloGestionAvisoss;
                // Returning here, or at the next check, leaves the speaker enabled as set above.
                if (configuracionAvisos == null) return;

                string IP_Local = PGUtilidades.IPLocal;
                // Per-post settings are keyed by the local IP string; a post without an entry
                // keeps the defaults.
                if (!configuracionAvisos.Puestos.ContainsKey(IP_Local)) return;

                if (!configuracionAvisos.Puestos[IP_Local].SonidosActivados)
                {
                    _BAltavoz.Checked = ButtonCheckState.Unchecked;
                    _BAltavoz.Image = _BMPAltavozApagado;
                }
                    


            }
            catch

            {

            }

        }

        /// <summary>
        /// Sets read-only state, the acting actor, supervisor flags and action buttons from the
        /// session, then builds the permission object; Load calls it before anything that reads
        /// _Realizador.
        /// </summary>
        private void ConfigurarRealizador()
        {
            // A session without a worker ID gets a read-only window, every category read-only, a
            // system actor, both supervisor flags set to true, and the coding and action buttons
            // disabled.
            if (ContenedorCliente.Sesion.IDTrabajador == null)
            {
                TextoEspecial = Properties.Resources.Error_AdministradoresNoPuedenModificar;
                SoloLectura = true;

                Categorias.ForEach(c => c.SoloLectura = true);

                _DGVListaElementos.ReadOnly = false;

                _Realizador = new SAActorAviso_Sistema();
                EsSupervisorLocal = true;
                EsSupervisorGlobal = true;

                _BRealizarCodificacion.Enabled = ButtonEnabled.False;
                _BAccionAlarma.Enabled = ButtonEnabled.False;
            }
            else
            {
                TextoEspecial = "";

                SoloLectura = false;

                Categorias.ForEach(c => c.SoloLectura = false);

                _DGVListaElementos.ReadOnly = true;

                _Realizador = PAComun.SistemaAvisos.SAActorAviso.De(PAComun.SistemaAvisos.SATipoActor.Trabajador, ContenedorCliente.Sesion.IDTrabajador.Value);
                EsSupervisorLocal = ContenedorCliente.Sesion.EsSupervisorLocal;
                EsSupervisorGlobal = ContenedorCliente.Sesion.EsSupervisorGlobal;
                // A worker who is neither a local nor a global supervisor gets category index 3 as
                // read-only, which requires at least four categories.
                if(!EsSupervisorGlobal && !EsSupervisorLocal) Categorias[3].SoloLectura = true;

                _BRealizarCodificacion.Enabled = ButtonEnabled.True;
                _BAccionAlarma.Enabled = ButtonEnabled.True;
            }

            // Cast from the session value; it stays null when the session has no worker type.
            _IdTipoTrabajador = (int?)ContenedorCliente.Sesion.IDTipoTrabajador;
            _PermisoRealizarAccion = new PermisoRealizarAccion(_DC, ContenedorCliente.Sesion.IDTrabajador);
        }

        #region Funciones zona avisos, planificador y historiales
        /// <summary>
        /// Returns the live tasks created by the current actor, or an empty list for the system
        /// actor so that no query is made.
        /// </summary>
        private List<SBA_Aviso> GetListaTareasProgramadas()
        {
            if (_Realizador is PAComun.SistemaAvisos.SAActorAviso_Sistema)
            {
                return new List<SBA_Aviso>();
            }

            // Filters on three conditions together: the notice is still live, its type is Tarea,
            // and its origin ID equals the actor's ID.
            return _DC.SBA_Avisos.Where(a => a.Vivo && a.SBA_TipoAviso.ID == (int)SBA_TipoAviso.EnumTipoSistema.Tarea && a.IDOrigen == _Realizador.ID).ToList();
        }

        /// <summary>
        /// Adds one scheduler row per live task; nothing is added when the list is empty.
        /// </summary>
        private void LlenarGridPlanificador()
        {
            List<SBA_Aviso> listaTareasProgramadas = GetListaTareasProgramadas();

            if (listaTareasProgramadas.Count == 0) return;

            foreach (SBA_Aviso aviso in listaTareasProgramadas)
            {
                // CrearObjetoPintable picks the object class from the notice; the `as` cast passes
                // null to NuevaRowPlanificador if the created object is not a task object.
                NuevaRowPlanificador(Clases.ObjetoPintable.CrearObjetoPintable(aviso, _BDZonas, _DC, _VisibilidadTiposObjetoPintable, _PermisoRealizarAccion) as ObjetoPintableAvisoTarea);

                PGLog.LogInfoDebug("Fin de creación de nueva tarea");
            }
        }

        #endregion
        #region TIMER AVISOS


        /// <summary>
        /// Increments the tick counter first, so the first tick is odd and the reminder check can
        /// first run on the second tick, 1000 ms after start.
        /// </summary>
        private void _TimerRefrescoPlano_Tick(object sender, EventArgs e)
        {
            _Iteracion_TimerRefrescoPlano++;

            bool refrescarPlano = false;

            // Parpadeo alarmas           
            foreach(SCNObjeto objeto in _Visor.Escena.Objetos.Where(o=>o is SCNObjeto_Alarma))
            {
                // The plan is repainted only when at least one alarm object is in the scene, which
                // avoids a redraw on idle ticks.
                refrescarPlano = true;

                (objeto as SCNObjeto_Alarma).Parpadear();
            }
            if(refrescarPlano) _Visor.Refresh();
            
            // Sonido alarmas pendientes

            if(_Iteracion_TimerRefrescoPlano % 2 == 0 && _MensajeHayAlarmasPendientes.HayQueDecirAlarmasPendientes)
            {
                // Only the even-tick test and the reminder's own interval gate this call; the
                // reminder is marked as done right after it.
                NotificarVozAlarmasPendientes();

                _MensajeHayAlarmasPendientes.RecodatorioAlarmasPendientesRealizado();
            }
        }
        #endregion
    }
}
