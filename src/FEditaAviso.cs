/*
 * Lets the user edit an alert (SAAviso): who receives it, its client and zone references, an
 * expected end time, a motive and when it fires. Load builds the combo lists and menus, loads the
 * zone cache and turns the alert's destinations into actor rows, then calls EscribirDatos to copy
 * the alert into the controls. The search menus add to three working lists: destination actors,
 * assigned client actors and assigned zones. LeerDatos writes the expected end time, the
 * destinations and the schedule back into the alert. ValidarDatos throws on the first broken rule
 * and checks the alert as LeerDatos last wrote it, so LeerDatos must run before it.
 */
using BD;
using ComponentFactory.Krypton.Toolkit;
using PAComun;
using PAComun.Clases.Areas.SistemaAvisos.Clases;
using PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso;
using PAComun.SistemaAvisos;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using static PGNucleo.GestorClase;

namespace Modulo_Avisos
{
    public partial class FEditaAviso : KryptonForm
    {
        #region ATRIBUTOS Y GETTERS / SETTERS

        /// <summary>
        /// Casts the first open form, so that form must implement PGIContenedorCliente or the cast
        /// throws InvalidCastException; it runs the modal zone search.
        /// </summary>
        private PGIContenedorCliente ContenedorCliente {
            get {
                return (PGIContenedorCliente)Application.OpenForms[0];
                }
            }

        /// <summary>
        /// Passed to ToStringCompleto when EscribirDatos lists the alert's destinations; neither
        /// part of this form assigns it.
        /// </summary>
        public BDDataContext DC { get; set; }

        /// <summary>
        /// Actors behind _LBDestinos, matched to rows by Nombre; LeerDatos converts them into
        /// _Aviso.Destinos, and ValidarDatos requires at least one.
        /// </summary>
        private List<VSBA_Actor> _BDActoresDestino = new List<VSBA_Actor>();

        /// <summary>
        /// Client actors added through the references menu, listed after the alert's own reference
        /// in the Cliente field; LeerDatos does not copy them into _Aviso, so this property is
        /// their only way out.
        /// </summary>
        public List<VSBA_Actor> BDActoresAsignados {
            get {
                return _BDActoresAsignados;
                }
            set {
                _BDActoresAsignados = value;
                }
            }

        /// <summary>
        /// Every zone in the database, loaded once in Load; zone search ids and the alert's IDZona
        /// are resolved against it, and it stays null until Load has run.
        /// </summary>
        private List<PLA_Zona> _BDZonas;

        private List<VSBA_Actor> _BDActoresAsignados = new List<VSBA_Actor>();

        /// <summary>
        /// Zones added through the references menu, listed after the alert's own zone in the Zona
        /// field; LeerDatos does not copy them into _Aviso.
        /// </summary>
        public List<PLA_Zona> BDZonasAsignadas {
            get {
                return _BDZonasAsignadas;
                }
            set {
                _BDZonasAsignadas = value;
                }
            }

        private List<PLA_Zona> _BDZonasAsignadas = new List<PLA_Zona>();

        private SAAviso _Aviso;

        public SAAviso Aviso {
            get {
                return _Aviso;
                }
            set {
                _Aviso = value;
                }
            }

        #endregion ATRIBUTOS Y GETTERS / SETTERS

        #region METODOS_LOCALES

        /// <summary>
        /// Leaves _Aviso null, so Load builds a new task alert unless Aviso is set before the form
        /// loads.
        /// </summary>
        public FEditaAviso() {
            InitializeComponent();
            }

        public FEditaAviso(SAAviso aviso) {
            InitializeComponent();
            _Aviso = aviso;
            }

        /// <summary>
        /// Runs before the form is shown; every lookup that needs the database shares one context,
        /// which is disposed when the method ends.
        /// </summary>
        private void FEditaAviso_Load(object sender, EventArgs e) {
            if (_Aviso == null) {
                // Default for a new alert: a task assigned to one or many workers.
                _Aviso = new SAAviso { IDTipoAviso = (int)SBA_TipoAviso.EnumTipoSistema.Tarea, TipoAsignacion = SATipoAsignacionAviso.SelectUnoMuchosTrabajadores };
                }

            using (BDDataContext dc = new BDDataContext()) {
                _BDZonas = dc.PLA_Zonas.ToList();

                // Default repeat count, so a new periodic schedule starts as "every 1 day".
                _GCProgramacionPeriodica["Periodicidad"].Valor = 1;

                // Day names come from the current culture, and each day's value is its DayOfWeek.
                // Valores, which LeerDatos reads back as the chosen days, is then set to every
                // DayOfWeek value, so a new weekly schedule covers all seven days.
                List<ParCombo> itemsSemanales = new List<ParCombo> {
                new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Monday),DayOfWeek.Monday),
                new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Tuesday),DayOfWeek.Tuesday),
                new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Wednesday),DayOfWeek.Wednesday),
                new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Thursday),DayOfWeek.Thursday),
                new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Friday),DayOfWeek.Friday),
                new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Saturday),DayOfWeek.Saturday),
                new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Sunday),DayOfWeek.Sunday)
            };
                (_GCProgramacionPeriodica["DiasSemana"] as CampoComboCheck).DisplayMember = "Texto";
                (_GCProgramacionPeriodica["DiasSemana"] as CampoComboCheck).ValueMember = "Valor";
                (_GCProgramacionPeriodica["DiasSemana"] as CampoComboCheck).DataSource = itemsSemanales;
                (_GCProgramacionPeriodica["DiasSemana"] as CampoComboCheck).Valores = Enum.GetValues(typeof(DayOfWeek)).Cast<object>().ToList();

                // Each unit's text comes from resources and its value is the SATipoPeriodicidad
                // that LeerDatos casts back from the Tiempo field.
                List<ParCombo> periodicidad = new List<ParCombo> {
                new ParCombo(Properties.Resources.FNuevoAviso_Minutos,SAProgramacionAviso_Periodico.SATipoPeriodicidad.Minuto),
                new ParCombo(Properties.Resources.FNuevoAviso_Horas,SAProgramacionAviso_Periodico.SATipoPeriodicidad.Hora),
                new ParCombo(Properties.Resources.FNuevoAviso_Dias,SAProgramacionAviso_Periodico.SATipoPeriodicidad.Día),
                new ParCombo(Properties.Resources.FNuevoAviso_Semanas,SAProgramacionAviso_Periodico.SATipoPeriodicidad.Semana),
                new ParCombo(Properties.Resources.FNuevoAviso_Meses,SAProgramacionAviso_Periodico.SATipoPeriodicidad.Mes),
                new ParCombo(Properties.Resources.FNuevoAviso_Anos,SAProgramacionAviso_Periodico.SATipoPeriodicidad.Año),
                new ParCombo(Properties.Resources.FNuevoAviso_DiasDeLaSemana,SAProgramacionAviso_Periodico.SATipoPeriodicidad.DíaSemana),
             };
                (_GCProgramacionPeriodica["Tiempo"] as CampoCombo).DisplayMember = "Texto";
                (_GCProgramacionPeriodica["Tiempo"] as CampoCombo).ValueMember = "Valor";
                (_GCProgramacionPeriodica["Tiempo"] as CampoCombo).DataSource = periodicidad;
                // Día is not DíaSemana, so when _GCProgramacionPeriodica_ValorCambiado handles
                // this value it shows Periodicidad and keeps DiasSemana hidden.
                _GCProgramacionPeriodica["Tiempo"].Valor = SAProgramacionAviso_Periodico.SATipoPeriodicidad.Día;

                // Menu opened from the destination header's button: a heading followed by the
                // worker and worker-group searches.
                KryptonContextMenuItems mItems = new KryptonContextMenuItems();
                _MenuDestinos.Items.Add(mItems);
                using (var mItemDest = new KryptonContextMenuHeading(Properties.Resources.FNuevoAviso_SeleccioneUnTipoDeDestino)) {
                    mItems.Items.Add(mItemDest);
                    }
                KryptonContextMenuItem mItem1 = PGUtilidades.CrearMenuItem(Properties.Resources.FNuevoAviso_Trabajadores, Properties.Resources.FNuevoAviso_UnoVariosTrabajadores, PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Apartado_Trabajador, new Size(32, 32)), null);
                // Both destination items end in AñadirDestinos, which skips actors whose
                // NombreCompuesto is already listed.
                mItem1.Click += mItemTRabajador_Click;
                mItems.Items.Add(mItem1);

                KryptonContextMenuItem mItem2 = PGUtilidades.CrearMenuItem(Properties.Resources.FNuevoAviso_GruposDeTrabajadores, Properties.Resources.FNuevoAviso_UnoOVariosGrupos, PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Apartado_GrupoTrabajadores, new Size(32, 32)), null);
                mItem2.Click += mItemGrupo_Click;
                mItems.Items.Add(mItem2);

                // A fresh items collection for the references menu, which the designer attaches to
                // the client and zone header group.
                mItems = new KryptonContextMenuItems();
                _MenuReferencias.Items.Add(mItems);
                using (var mItemDest = new KryptonContextMenuHeading(Properties.Resources.FNuevoAviso_SeleccioneElTipoDeAsignacion)) {
                    mItems.Items.Add(mItemDest);
                    }
                mItem1 = PGUtilidades.CrearMenuItem("Clientes", Properties.Resources.FNuevoAviso_AsignarLaTareaAClientes, PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Apartado_Cliente, new Size(32, 32)), null);
                // Clients go to _BDActoresAsignados; zones go to _BDZonasAsignadas.
                mItem1.Click += mItemCliente_Click;
                mItems.Items.Add(mItem1);

                mItem2 = PGUtilidades.CrearMenuItem("Zonas", Properties.Resources.FNuevoAviso_AsignarLaTareaAZonasDelCentro, PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Zona, new Size(32, 32)), null);
                mItem2.Click += mItemZona_Click;
                mItems.Items.Add(mItem2);

                if (_Aviso.Destinos == null) {
                    // An empty list lets EscribirDatos loop over it and LeerDatos replace it
                    // without a null check.
                    _Aviso.Destinos = new List<SAActorAviso>();
                    _BDActoresDestino = new List<VSBA_Actor>();
                    }
                else {
                    // Looks actors up by ID alone, so the query can return actors of other types
                    // that share an ID.
                    List<int> ids = _Aviso.Destinos.Select(d => d.ID).ToList();
                    _BDActoresDestino.AddRange(dc.VSBA_Actors.Where(a => ids.Contains(a.IDActor)).ToList());
                    // Keeps only actors whose (type, ID) pair builds a destination equal to one
                    // already stored. Example: destinations {Trabajador 5}; the query returns
                    // Trabajador 5 and Grupo 5, and Grupo 5 is dropped here.
                    _BDActoresDestino.RemoveAll(a => !_Aviso.Destinos.Contains(SAActorAviso.De((SATipoActor)a.IDTipoActor, a.IDActor)));
                    }

                // Must come after _BDZonas and _BDActoresDestino are filled, because
                // EscribirReferencias and EscribirDestinos read them.
                EscribirDatos();
                } //using (BDDataContext dc = new BDDataContext())
            }

        private void mItemZona_Click(object sender, EventArgs e) {
            PGConfigBuscador config = PAComun.Buscadores.DeZonas();
            config.PermitirSeleccionMultiple = true;
            // A null result means no selection came back, and the references stay as they are.
            List<int> zonasSeleccionadas = ContenedorCliente.BuscarElementosModal(config);
            if (zonasSeleccionadas == null) {
                return;
                }

            AñadirZonasAReferencias(zonasSeleccionadas);
            } //private void mItemZona_Click(object sender, EventArgs e)

        /// <summary>
        /// Ids already assigned, or missing from _BDZonas, are skipped, so the same zone is never
        /// listed twice; the Zona field is rewritten afterwards.
        /// </summary>
        private void AñadirZonasAReferencias(List<int> lista) {
            foreach (int id in lista) {
                if (!_BDZonasAsignadas.Any(z => z.ID == id)) {
                    PLA_Zona zona = _BDZonas.FirstOrDefault(z => z.ID == id);
                    if (zona != null) {
                        _BDZonasAsignadas.Add(zona);
                        }
                    } //if(!zonasAsignadas.Any(z => z.ID == id))
                } //foreach(int id in lista)
            EscribirReferencias();
            } //private void AñadirZonasAReferencias(List<int> lista)

        private void mItemCliente_Click(object sender, EventArgs e) {
            AñadirActoresAReferencias(BuscarActores(SATipoActor.Cliente));
            }

        /// <summary>
        /// A null list means the search returned nothing; actors whose NombreCompuesto is already
        /// assigned are skipped before the Cliente field is rewritten.
        /// </summary>
        private void AñadirActoresAReferencias(List<VSBA_Actor> list) {
            if (list == null) {
                return;
                }
            _BDActoresAsignados.AddRange(list.Where(d => !_BDActoresAsignados.Select(bd => bd.NombreCompuesto).Contains(d.NombreCompuesto)));

            EscribirReferencias();
            } //private void AñadirActoresAReferencias(List<VSBA_Actor> list)

        /// <summary>
        /// Runs a single-selection search and returns its one actor, or null when no row comes
        /// back.
        /// </summary>
        private VSBA_Actor BuscarActor(SATipoActor tipoActor) {
            List<VSBA_Actor> actores = BuscarActores(tipoActor, false);
            if (actores == null || actores.Count == 0) {
                return null;
                }
            return actores[0];
            }

        private List<VSBA_Actor> BuscarActores(SATipoActor tipoActor) {
            return BuscarActores(tipoActor, true);
            }

        private List<VSBA_Actor> BuscarActores(SATipoActor tipoActor, bool seleccionMultiple) {
            // The search covers VSBA_Actor filtered by the actor type's integer value, for example
            // IDTipoActor = the int of SATipoActor.Cliente.
            PGConfigBuscador config = new PGConfigBuscadorSQL("SELECT * FROM VSBA_Actor WHERE IDTipoActor = " + ((int)tipoActor).ToString());
            config.Titulo = Properties.Resources.FNuevoAviso_Buscador;
            config.Descripcion = Properties.Resources.FNuevoAviso_BusqueYSeleccioneLosElementosDeseados;

            //Configuramos los campos en la busqueda
            config.CamposResultado.Add(new PGCampoResultado("IDActor", "IDActor", false));
            // The result rows must carry all five of these columns, because the loop below reads
            // each one by name.
            config.CamposResultado.Add(new PGCampoResultado("IDTipoActor", "IDTipoActor", false));
            config.CamposResultado.Add(new PGCampoResultado("NombreCompuesto", "NombreCompuesto", false));
            config.CamposResultado.Add(new PGCampoResultado("Nombre", Properties.Resources.ApartadoConfiguracionAvisos_Nombre, true));
            config.CamposResultado.Add(new PGCampoResultado("Tipo", Properties.Resources.FNuevoAviso_Tipo, true));
            config.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Nombre", Properties.Resources.ApartadoConfiguracionAvisos_Nombre));

            List<DataRow> rows = null;
            // Both branches leave rows null when the search returns nothing; a single row is
            // wrapped in a list so that one loop handles both cases.
            if (seleccionMultiple) {
                rows = PGBuscador.BuscarDataRowsModal(config);
                }
            else {
                DataRow row = PGBuscador.BuscarDataRowModal(config);
                if (row != null) {
                    rows = new List<DataRow>();
                    rows.Add(row);
                    }
                }
            if (rows == null) {
                return null;
                }

            List<VSBA_Actor> lista = new List<VSBA_Actor>();
            foreach (DataRow row in rows) {
                VSBA_Actor actor = new VSBA_Actor();
                // Direct casts: a DBNull in any of these columns throws InvalidCastException
                // instead of producing an empty actor.
                actor.IDActor = (int)row["IDActor"];
                actor.IDTipoActor = (int)row["IDTipoActor"];
                actor.Nombre = (string)row["Nombre"];
                actor.Tipo = (string)row["Tipo"];
                actor.NombreCompuesto = (string)row["NombreCompuesto"];
                lista.Add(actor);
                }

            return lista;
            }

        private void AñadirDestinos(List<VSBA_Actor> destinos) {
            if (destinos == null) {
                return;
                }
            // Actors whose NombreCompuesto is already listed are skipped before the list box is
            // rebuilt.
            _BDActoresDestino.AddRange(destinos.Where(d => !_BDActoresDestino.Select(bd => bd.NombreCompuesto).Contains(d.NombreCompuesto)));
            EscribirDestinos();
            }

        private void mItemGrupo_Click(object sender, EventArgs e) {
            AñadirDestinos(BuscarActores(SATipoActor.Grupo));
            }

        private void mItemTRabajador_Click(object sender, EventArgs e) {
            AñadirDestinos(BuscarActores(SATipoActor.Trabajador));
            }

        /// <summary>
        /// Rebuilds the list box from _BDActoresDestino by Nombre; BeginUpdate and EndUpdate hold
        /// off repainting until every row is in.
        /// </summary>
        private void EscribirDestinos() {
            _LBDestinos.BeginUpdate();
            _LBDestinos.Items.Clear();
            foreach (var d in _BDActoresDestino) {
                _LBDestinos.Items.Add(d.Nombre);
                }
            _LBDestinos.EndUpdate();
            }

        private void EscribirReferencias() {
            using BDDataContext dc = new BDDataContext();
            // The alert's own reference comes first (or the "unidentified" text), then each
            // assigned client. Example: no reference and clients A and B gives "<unidentified>, A,
            // B". A separate short-lived context is opened for ToStringCompleto.
            _GCClienteZona["Cliente"].Valor = string.Join(", ", _BDActoresAsignados.Select(a => a.Nombre).Prepend(_Aviso.Referencia?.ToStringCompleto(dc, true) ?? Properties.Resources.Informacion_SinIdentificar));
            // Same layout for zones, with the zone named by _Aviso.IDZona first; _BDZonas must
            // already be loaded.
            _GCClienteZona["Zona"].Valor = string.Join(", ", _BDZonasAsignadas.Select(z => z.Nombre).Prepend(_BDZonas.FirstOrDefault(z => z.ID == _Aviso.IDZona)?.Nombre ?? Properties.Resources.Informacion_SinIdentificar));
            } //private void EscribirReferencias()

        private void EscribirDatos() {
            _LBDestinos.Items.Clear();
            foreach (SAActorAviso actor in _Aviso.Destinos) {
                _LBDestinos.Items.Add(actor.ToStringCompleto(DC, false));
                } //foreach(SAActorAviso actor in _Aviso.Destinos)

            EscribirReferencias();

            // Propiedades
            if (_Aviso.HoraFinEsperada.HasValue) {
                // The field holds a DateTime displayed as HH:MM, so the stored TimeSpan is placed
                // on today's date. Example: 09:30 shows as today at 09:30, and LeerDatos keeps
                // only the time of day.
                _GCPropiedades["HoraFinEsperada"].Valor = DateTime.Now.Date.Add(_Aviso.HoraFinEsperada.Value);
                }
            else {
                _GCPropiedades["HoraFinEsperada"].Valor = null;
                }

            // Destinos
            EscribirDestinos();

            // Programacion
            if (_Aviso.Programacion is SAProgramacionAviso_Periodico) {
                SAProgramacionAviso_Periodico p = _Aviso.Programacion as SAProgramacionAviso_Periodico;
                // Choosing the page decides which schedule LeerDatos builds later.
                _TabProgramacion.SelectedPage = _PagProgramacionPeriodica;
                _GCProgramacionPeriodica["Tiempo"].Valor = p.TipoPeriodicidad;
                (_GCProgramacionPeriodica["DiasSemana"] as CampoComboCheck).Valores = p.DiasSemana.Select(d => (object)d).ToList();
                _GCProgramacionPeriodica["Periodicidad"].Valor = p.Periodicidad;
                // Desde must have a value here, because .Value throws on an empty start date.
                _GCProgramacionPeriodica["IntervaloDesde"].Valor = p.RangoFechas.Desde.Value;
                _GCProgramacionPeriodica["IntervaloHasta"].Valor = p.RangoFechas.Hasta;
                }
            else if (_Aviso.Programacion is SAProgramacionAviso_FechasEspecificas) {
                SAProgramacionAviso_FechasEspecificas p = _Aviso.Programacion as SAProgramacionAviso_FechasEspecificas;
                _TabProgramacion.SelectedPage = _PagFechasEspecificas;
                // Dates are listed in ascending order; _BAñadirFecha_Click keeps that order by
                // inserting each new date before the first later one.
                _LBFechas.Items.AddRange(p.FechasEspecificas.Select(d => (object)d).OrderBy(d => d).ToArray());
                }
            else {
                // Any other schedule type opens on the immediate-send page.
                _TabProgramacion.SelectedPage = _PagEnvioInmediato;
                }

            // Comprobar si ya ha sido disparado el aviso alguna vez
            ActualizarCabeceraProgramacion();
            // Once the alert has fired, its motive can no longer be changed; _BConfigMotivos_Click
            // repeats this check.
            _BConfigMotivos.Enabled = !_Aviso.Programacion.UltimaFechaDisparo.HasValue;

            // Motivos
            if (_Aviso.Motivo != null) {
                // The label is only updated when a motive exists, so otherwise it keeps the
                // designer text.
                _EMotivo.TextoCompuesto = _Aviso.Motivo.ToTextoCompuestoValorParametros();
                _EMotivo.Refresh();
                }
            }

        private void ActualizarCabeceraProgramacion() {
            // Shows the chosen schedule mode's title in the schedule header; it runs on load and
            // on every page change.
            _HGProgramación.ValuesPrimary.Description = _TabProgramacion.SelectedPage.Text;
            }

        public void LeerDatos() {
            // Only the time of day is kept; an unchecked field gives null.
            _Aviso.HoraFinEsperada = _GCPropiedades["HoraFinEsperada"].Valor != null
                ? ((DateTime)_GCPropiedades["HoraFinEsperada"].Valor).TimeOfDay
                : (TimeSpan?)null;
            // Rebuilds the destinations from the actor list, so rows deleted with the keyboard
            // disappear from the alert.
            _Aviso.Destinos = _BDActoresDestino.Select(a => SAActorAviso.De((SATipoActor)a.IDTipoActor, a.IDActor)).ToList();

            // Programacion
            if (_TabProgramacion.SelectedPage == _PagFechasEspecificas) {
                // Items are DateTime values; they are turned into text with ToString and read back
                // with DateTime.Parse in the current culture.
                _Aviso.Programacion = new SAProgramacionAviso_FechasEspecificas {
                    FechasEspecificas = _LBFechas.Items.Cast<object>().Select(o => DateTime.Parse(o.ToString())).ToList()
                };
                }
            else if (_TabProgramacion.SelectedPage == _PagProgramacionPeriodica) {
                // Periodicidad is parsed from its text, so an empty field throws; the Tiempo value
                // is cast back to the enum supplied in Load.
                _Aviso.Programacion = new SAProgramacionAviso_Periodico {
                    RangoFechas = new PGRangoFecha { Desde = (DateTime?)_GCProgramacionPeriodica["IntervaloDesde"].Valor, Hasta = (DateTime?)_GCProgramacionPeriodica["IntervaloHasta"].Valor },
                    Periodicidad = int.Parse(_GCProgramacionPeriodica["Periodicidad"].Valor.ToString()),
                    TipoPeriodicidad = (SAProgramacionAviso_Periodico.SATipoPeriodicidad)_GCProgramacionPeriodica["Tiempo"].Valor,
                    DiasSemana = (_GCProgramacionPeriodica["DiasSemana"] as CampoComboCheck).Valores.Select(o => (DayOfWeek)o).ToList()
                };
                }
            else {
                // Anything but the two scheduled pages counts as immediate sending.
                _Aviso.Programacion = new SAProgramacionAviso_Inmediato();
                }
            } //public void LeerDatos()

        /// <summary>
        /// Each rule throws an Exception carrying a localized message, and checks stop at the first
        /// failure.
        /// </summary>
        public void ValidarDatos() {

            // Destinos validos
            if (_BDActoresDestino.Count == 0) {
                throw new Exception(Properties.Resources.FNuevoAviso_DebeSeleccionarAlMenosUnDestinoParaElAviso);
                }

            // Comprobamos texto vacío.
            if (_Aviso.Texto == "") {
                // Only the exact empty string is rejected; whitespace passes.
                throw new Exception(Properties.Resources.FNuevoAviso_ElTextoDelAvisoEstaVacio);
                }

            if (_Aviso.Programacion is SAProgramacionAviso_Periodico) {
                SAProgramacionAviso_Periodico p = _Aviso.Programacion as SAProgramacionAviso_Periodico;

                /*
                 * Solo podemos poner fechas en el pasado en un aviso nuevo.
                 * Si es un aviso edita siempre lo pondra en el pasado, ahora su pueste en el futuro.
                 * El motivo es que puede haberse disparado alguna vez, generando comunicados y una nueva
                 * alarma en casos extremos.
                 */
                if (p.RangoFechas.Desde.Value.Date < DateTime.Now.Date && !_Aviso.IDAviso.HasValue) {
                    // Only the date parts are compared, and only for alerts without IDAviso.
                    // Example: a new alert starting yesterday fails, one starting earlier today
                    // passes, and an existing alert with the same past start passes.
                    throw new Exception(Properties.Resources.FNuevoAviso_EnLaProgramacionDelAvisoLaFechaDeInicio);
                    }

                //Comprobamos fecha de fin si existe.
                if (p.RangoFechas.Hasta.HasValue && p.RangoFechas.Hasta.Value < p.RangoFechas.Desde.Value) {
                    // A missing end date means no end; an end earlier than the start fails.
                    throw new Exception(Properties.Resources.FNuevoAviso_EnLaProgramacionDelAvisoLaFechaDeInicioYFinal);
                    }

                // Comprobar minimos;
                if (p.TipoPeriodicidad == SAProgramacionAviso_Periodico.SATipoPeriodicidad.Minuto && p.Periodicidad < 30) {
                    // The smallest minute interval is 30, so 29 minutes fails and 30 passes; other
                    // units have no minimum here.
                    throw new Exception(Properties.Resources.FNuevoAviso_EnLaProgramacionDelAvisoElIntervaloMinimo);
                    }
                } //if(_Aviso.Programacion is SAProgramacionAviso_Periodico)
            }

        #endregion METODOS_LOCALES

        #region COMUNICACION_CON_EL_USUARIO

        /// <summary>
        /// The selection is copied first, because removing items while enumerating SelectedItems
        /// would change the collection being enumerated.
        /// </summary>
        private void EliminarFechasSeleccionadas() {
            List<object> aEliminar = new List<object>();
            foreach (object o in _LBFechas.SelectedItems) {
                aEliminar.Add(o);
                }
            foreach (object o in aEliminar) {
                _LBFechas.Items.Remove(o);
                }
            }

        private void _TabProgramacion_SelectedPageChanged(object sender, EventArgs e) {
            ActualizarCabeceraProgramacion();
            }

        private void _LBDestinos_KeyDown(object sender, KeyEventArgs e) {
            // Delete or Backspace removes each selected row and every destination actor whose
            // Nombre matches its text, so two actors with the same Nombre go together.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) {
                List<object> aEliminar = new List<object>();
                foreach (object o in _LBDestinos.SelectedItems) {
                    _BDActoresDestino.RemoveAll(a => a.Nombre == o.ToString());
                    aEliminar.Add(o);
                    }
                foreach (object o in aEliminar) {
                    _LBDestinos.Items.Remove(o);
                    }
                }
            } //private void _LBDestinos_KeyDown(object sender, KeyEventArgs e)

        /// <summary>
        /// Asks for one future date and time, then inserts it into the list in order.
        /// </summary>
        private void _BAñadirFecha_Click(object sender, EventArgs e) {
            using (PGDialogoModal dlg = new PGDialogoModal()) {
                GestorClase gc = new GestorClase();
                CampoFecha c = new CampoFecha(Properties.Resources.ConsultasAvisos_Fecha, "Fecha", Properties.Resources.FNuevoAviso_FechaYHoraEnLaQueSeDispararaElAviso, false);
                c.FormatoDateTime = PGFormatoFecha.DD_MM_YYYY_HH_MM;
                gc.Configuracion.Add(c);
                // The field starts empty, which counts as MinValue, so the dialog opens at least
                // once. After a past date is accepted, the field is flagged, its initial value is
                // reset to now, an error is shown and the dialog opens again. A cancel leaves
                // without adding anything.
                while (((DateTime?)gc["Fecha"].Valor ?? DateTime.MinValue) < DateTime.Now) {
                    if (gc["Fecha"].Valor != null) {
                        c.Error = Properties.Resources.FNuevoAviso_NoSePuedeEspecificarFechaAnteriorActual;
                        c.ValorInicial = DateTime.Now;
                        PGMessageBox.ErrorFormulario(Properties.Resources.FNuevoAviso_NoSePuedeEspecificarFechaAnteriorActual, Properties.Resources.FGestionAlarmas_EdicionAviso);
                        }
                    if (!dlg.Mostrar(Properties.Resources.FNuevoAviso_IntroduzcaUnaFecha, Properties.Resources.FNuevoAviso_IntroduzcaLaFechaYHoraEnLaQueSeDispararaElAviso, gc)) {
                        return;
                        }
                    } //while((DateTime?)gc["Fecha"].Valor < DateTime.Now)

                foreach (DateTime fecha in _LBFechas.Items) {
                    // Equal dates do not count as later, so a duplicate goes after the existing
                    // copy.
                    if (fecha > (DateTime)gc["Fecha"].Valor) {
                        // Inserts before the first later date, which moves that date up by one;
                        // the return stops the loop before the changed Items collection is
                        // enumerated again. Example: [10:00, 12:00] plus 11:00 puts 11:00 at index
                        // 1 and selects it.
                        _LBFechas.Items.Insert(_LBFechas.Items.IndexOf(fecha), (DateTime)gc["Fecha"].Valor);
                        _LBFechas.SetSelected(_LBFechas.Items.IndexOf(fecha) - 1, true);
                        return;
                        }
                    }
                // Reached when the list is empty or the new date is the latest; it is appended and
                // selected.
                int pos = _LBFechas.Items.Add((DateTime)gc["Fecha"].Valor);
                _LBFechas.SetSelected(pos, true);
                }
            } //private void _BAñadirFecha_Click(object sender, EventArgs e) 

        private void _BEliminarFecha_Click(object sender, EventArgs e) {
            EliminarFechasSeleccionadas();
            }

        private void _LBFechas_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) {
                EliminarFechasSeleccionadas();
                } //if(e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            }

        private void _GCProgramacionPeriodica_ValorCambiado(object sender, Campo campo, EventArgs e) {
            // Only Tiempo changes matter: DíaSemana shows the day picker and hides the repeat
            // count, and every other unit does the reverse.
            if (campo.Nombre == "Tiempo" && campo.Valor != null) {
                if ((SAProgramacionAviso_Periodico.SATipoPeriodicidad)campo.Valor == SAProgramacionAviso_Periodico.SATipoPeriodicidad.DíaSemana) {
                    _GCProgramacionPeriodica["Periodicidad"].Visible = false;
                    _GCProgramacionPeriodica["DiasSemana"].Visible = true;
                    }
                else {
                    _GCProgramacionPeriodica["Periodicidad"].Visible = true;
                    _GCProgramacionPeriodica["DiasSemana"].Visible = false;
                    }
                }
            } //private void _GCProgramacionPeriodica_ValorCambiado(object sender, Campo campo, EventArgs e)

        private void _BConfigMotivos_Click(object sender, EventArgs e) {
            // Repeats the check made in EscribirDatos, in case the button is still enabled after
            // the alert has fired.
            if (_Aviso.Programacion.UltimaFechaDisparo.HasValue) {
                _BConfigMotivos.Enabled = false;
                return;
                }

            FParametrosMotivos motivos = new FParametrosMotivos();
            motivos.MotivoSeleccionado = _Aviso.Motivo;
            // The worker type is the key of the first assignment entry whose value has Tareas set;
            // with no motive the whole expression is null.
            motivos.IdTipoTrabajador = (int?)_Aviso.Motivo?.QuienLoTieneAsignado.FirstOrDefault(x => x.Value.Tareas).Key;

            PGDialogoModal d = new PGDialogoModal();
            // FParametrosMotivos_OnAceptar checks the motive form whenever the user accepts.
            d.OnAceptar += FParametrosMotivos_OnAceptar;
            // When Mostrar returns false, the alert's motive is left unchanged.
            if (!d.Mostrar("Motivos de codificación", "", motivos)) {
                d.Dispose();
                return;
                }

            // Copies the chosen motive back into the alert and redraws its label.
            _Aviso.Motivo = motivos.MotivoSeleccionado;
            _EMotivo.TextoCompuesto = _Aviso.Motivo.ToTextoCompuestoValorParametros();
            _EMotivo.Refresh();
            d.Dispose();
            } //private void _BConfigMotivos_Click(object sender, EventArgs e)

        private bool FParametrosMotivos_OnAceptar(object sender) {
            // The dialog passes itself as sender, and its Control is the FParametrosMotivos shown
            // by _BConfigMotivos_Click.
            FParametrosMotivos fMotivos = (FParametrosMotivos)((PGDialogoModal)sender).Control;
            try {
                fMotivos.ValidarDatos();
                }
            catch (Exception ex) {
                PGMessageBox.Error(ex.Message, "Motivos de codificación");
                // Returns false after showing the validation message; it returns true only when
                // ValidarDatos does not throw.
                return false;
                }
            return true;
            }
        #endregion COMUNICACION_CON_EL_USUARIO

        } //public partial class FEditaAviso : KryptonForm
    } //namespace Modulo_Avisos
