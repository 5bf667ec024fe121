/*
 * Lets the user edit one SAAviso: its destinations, its references (actors and zones), its
 * expected end hour, its schedule (immediate, specific dates or periodic), its motive and a worker
 * type. Load fills the worker types, zones, day and periodicity combos and the two drop-down
 * menus, then EscribirDatos copies the aviso into the controls. The search menus and the delete
 * keys edit three in-memory lists that the list boxes mirror. LeerDatos copies the controls back
 * into the aviso, and ValidarDatos, which throws an Exception with a resource message, checks that
 * result, so it must run after LeerDatos.
 */
#region
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using BD;
using Modulo_Avisos.Clases.BuscadorActores.BuscadorClientesReferencia;
using Modulo_Avisos.Clases.BuscadorActores.BuscadorGruposTrabajadoresDestino;
using Modulo_Avisos.Clases.BuscadorActores.BuscadorTrabajadoresDestino;
using Modulo_Avisos.Clases.BuscadorActores;
using PAComun;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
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
using PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso;
#endregion

namespace Modulo_Avisos
{
    public partial class FNuevoAviso : KryptonForm
    {
        #region Contructores
        /// <summary>
        /// Destination actors, shown by Nombre in _LBDestinos; filled at Load from the aviso's
        /// Destinos and then by the worker and group searches, and written back to Destinos by
        /// LeerDatos.
        /// </summary>
        private List<VSBA_Actor> _BDActoresDestino = new List<VSBA_Actor>();
        /// <summary>
        /// Reference actors from the client search; EscribirReferencias lists them in
        /// _LBReferencias ahead of the assigned zones.
        /// </summary>
        private List<VSBA_Actor> _BDActoresAsignados = new List<VSBA_Actor>();
        /// <summary>
        /// Zones taken from _BDZonas; AñadirZonasAReferencias adds each zone ID at most once.
        /// </summary>
        private List<PLA_Zona> _BDZonasAsignadas = new List<PLA_Zona>();

        /// <summary>
        /// Worker types as name/ID pairs, loaded at Load and used for the _ETipoTrab text and the
        /// radio-button dialog.
        /// </summary>
        private List<ParCombo> _TiposTrabajador = new List<ParCombo>();
        /// <summary>
        /// -1 until the user picks a type; the worker and group searches and the motive dialog
        /// receive this value.
        /// </summary>
        private int _IdTipoTrabajador = -1;
        /// <summary>
        /// The aviso being edited; null after the parameterless constructor until Load creates a
        /// default one.
        /// </summary>
        private SAAviso _Aviso;
        /// <summary>
        /// Every zone, loaded at Load; zone IDs that are not in this list are ignored when
        /// assigning.
        /// </summary>
        private List<PLA_Zona> _BDZonas;

        public FNuevoAviso()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With an existing aviso, Load keeps it and EscribirDatos shows its destinations, end hour
        /// and schedule.
        /// </summary>
        public FNuevoAviso(SAAviso aviso)
        {
            InitializeComponent();
            _Aviso = aviso;
        }
        #endregion

        #region Propiedades

        /// <summary>
        /// Casts the first open form, so the zone search needs that form to implement
        /// PGIContenedorCliente or the cast throws.
        /// </summary>
        private PGIContenedorCliente ContenedorCliente
        {
            get { return (PGIContenedorCliente)Application.OpenForms[0]; }
        }

        /// <summary>
        /// Context passed to the client, worker and group searches; Load opens and disposes its own
        /// context instead.
        /// </summary>
        public BDDataContext DC { get; set; }

        /// <summary>
        /// The setter replaces the list; Load does not clear it, so a list set before Load is shown
        /// by EscribirReferencias.
        /// </summary>
        public List<VSBA_Actor> BDActoresAsignados
        {
            get { return _BDActoresAsignados; }
            set { _BDActoresAsignados = value; }
        }
        public List<PLA_Zona> BDZonasAsignadas
        {
            get { return _BDZonasAsignadas; }
            set { _BDZonasAsignadas = value; }
        }

        public SAAviso Aviso
        {
            get { return _Aviso; }
            set { _Aviso = value; }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Order matters: the default aviso is created first because everything below dereferences
        /// _Aviso, and the combo data sources are set before EscribirDatos so a stored schedule can
        /// select existing items.
        /// </summary>
        private void FNuevoAviso_Load(object sender, EventArgs e)
        {
            _PageTarea.ImageSmall = PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.TareaRealizada, new Size(40, 40));

            if (_Aviso == null)
            {
                // GetHashCode on an enum gives its underlying number, which is how IDTipoAviso
                // stores the type; this same comparison is used in EscribirDatos and LeerDatos.
                _Aviso = new SAAviso() { IDTipoAviso = SATipoAviso.Manual.GetHashCode(), TipoAsignacion = SATipoAsignacionAviso.Grupo };
            }

            using (BDDataContext context = new BDDataContext())
            {
                // Each worker type becomes a pair whose Texto is the name and whose Valor is the
                // ID.
                _TiposTrabajador = context.SBA_TipoTrabajadors.Select(x => new ParCombo(x.Nombre, x.ID)).ToList();
                // The null-conditional leaves the box empty when no type has the current ID, as
                // with the initial -1.
                _ETipoTrab.Text = _TiposTrabajador.FirstOrDefault(x => (int)x.Valor == _IdTipoTrabajador)?.Texto;

                //Cargamos las zonas
                _BDZonas = context.PLA_Zonas.ToList();
                // Default of 1, replaced by EscribirDatos when the aviso already has a periodic
                // schedule.
                _GCProgramacionPeriodica["Periodicidad"].Valor = 1;

                //Cargamos los dias de la semana
                List<ParCombo> dias = new List<ParCombo>();
                // Day names come from the current culture, while the values are DayOfWeek so
                // LeerDatos can cast the checked values back; Valores is then set to all seven
                // DayOfWeek values, so every day starts checked.
                dias.Add(new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Monday), DayOfWeek.Monday));
                dias.Add(new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Tuesday), DayOfWeek.Tuesday));
                dias.Add(new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Wednesday), DayOfWeek.Wednesday));
                dias.Add(new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Thursday), DayOfWeek.Thursday));
                dias.Add(new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Friday), DayOfWeek.Friday));
                dias.Add(new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Saturday), DayOfWeek.Saturday));
                dias.Add(new ParCombo(DateTimeFormatInfo.CurrentInfo.GetDayName(DayOfWeek.Sunday), DayOfWeek.Sunday));


                (_GCProgramacionPeriodica["DiasSemana"] as GestorClase.CampoComboCheck).DisplayMember = "Texto";
                (_GCProgramacionPeriodica["DiasSemana"] as GestorClase.CampoComboCheck).ValueMember = "Valor";
                (_GCProgramacionPeriodica["DiasSemana"] as GestorClase.CampoComboCheck).DataSource = dias;
                (_GCProgramacionPeriodica["DiasSemana"] as GestorClase.CampoComboCheck).Valores = Enum.GetValues(typeof(DayOfWeek)).Cast<object>().ToList();

                //Cargamos los tipos de periodicidad
                List<ParCombo> periodicidad = new List<ParCombo>();
                // The DiasSemanas entry is the one that makes
                // _GCProgramacionPeriodica_ValorCambiado hide Periodicidad and show DiasSemana;
                // the combo is preset to Dias.
                periodicidad.Add(new ParCombo(Modulo_Avisos.Properties.Resources.FNuevoAviso_Minutos, SAProgramacionAviso_Periodico.SATipoPeriodicidad.Minutos));
                periodicidad.Add(new ParCombo(Modulo_Avisos.Properties.Resources.FNuevoAviso_Horas, SAProgramacionAviso_Periodico.SATipoPeriodicidad.Horas));
                periodicidad.Add(new ParCombo(Modulo_Avisos.Properties.Resources.FNuevoAviso_Dias, SAProgramacionAviso_Periodico.SATipoPeriodicidad.Dias));
                periodicidad.Add(new ParCombo(Modulo_Avisos.Properties.Resources.FNuevoAviso_Semanas, SAProgramacionAviso_Periodico.SATipoPeriodicidad.Semanas));
                periodicidad.Add(new ParCombo(Modulo_Avisos.Properties.Resources.FNuevoAviso_Meses, SAProgramacionAviso_Periodico.SATipoPeriodicidad.Meses));
                periodicidad.Add(new ParCombo(Modulo_Avisos.Properties.Resources.FNuevoAviso_Anos, SAProgramacionAviso_Periodico.SATipoPeriodicidad.Años));
                periodicidad.Add(new ParCombo(Modulo_Avisos.Properties.Resources.FNuevoAviso_DiasDeLaSemana, SAProgramacionAviso_Periodico.SATipoPeriodicidad.DiasSemanas));

                (_GCProgramacionPeriodica["Tiempo"] as GestorClase.CampoCombo).DisplayMember = "Texto";
                (_GCProgramacionPeriodica["Tiempo"] as GestorClase.CampoCombo).ValueMember = "Valor";
                (_GCProgramacionPeriodica["Tiempo"] as GestorClase.CampoCombo).DataSource = periodicidad;
                (_GCProgramacionPeriodica["Tiempo"] as GestorClase.CampoCombo).Valor = SAProgramacionAviso_Periodico.SATipoPeriodicidad.Dias;



                //Menú de AñadirDestino
                KryptonContextMenuItems mItems = new KryptonContextMenuItems();
                // The item group is attached to the menu that the designer links to
                // _BAñadirDestino, then filled with a heading and two entries.
                _MenuDestinos.Items.Add(mItems);

                using (KryptonContextMenuHeading heading = new KryptonContextMenuHeading(Modulo_Avisos.Properties.Resources.FNuevoAviso_SeleccioneUnTipoDeDestino))
                {
                    mItems.Items.Add(heading);
                }

                // Opens the worker search filtered by _IdTipoTrabajador and adds the chosen
                // workers as destinations.
                KryptonContextMenuItem mItemTrabajador = PGUtilidades.CrearMenuItem(
                    Modulo_Avisos.Properties.Resources.FNuevoAviso_Trabajadores,
                    Modulo_Avisos.Properties.Resources.FNuevoAviso_UnoVariosTrabajadores,
                    PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Apartado_Trabajador, new Size(32, 32)), null);
                mItemTrabajador.Click += mItemTRabajador_Click;

                mItems.Items.Add(mItemTrabajador);

                // Same as the worker entry, but searching worker groups.
                KryptonContextMenuItem mItemGrupo = PGUtilidades.CrearMenuItem(
                    Modulo_Avisos.Properties.Resources.FNuevoAviso_GruposDeTrabajadores,
                    Modulo_Avisos.Properties.Resources.FNuevoAviso_UnoOVariosGrupos,
                    PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Apartado_GrupoTrabajadores, new Size(32, 32)), null);
                mItemGrupo.Click += mItemGrupo_Click;

                mItems.Items.Add(mItemGrupo);


                //Menú de AñadirReferencia
                mItems = new KryptonContextMenuItems();
                // A second group for the references menu linked to _BAñadirReferencia, with a
                // client entry and a zone entry.
                _MenuReferencias.Items.Add(mItems);

                using (KryptonContextMenuHeading heading = new KryptonContextMenuHeading(Modulo_Avisos.Properties.Resources.FNuevoAviso_SeleccioneElTipoDeAsignacion))
                {
                    mItems.Items.Add(heading);
                }

                // Adds chosen clients as reference actors.
                KryptonContextMenuItem mItemCliente = PGUtilidades.CrearMenuItem(
                    "Clientes",
                    Modulo_Avisos.Properties.Resources.FNuevoAviso_AsignarLaTareaAClientes,
                    PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Apartado_Cliente, new Size(32, 32)), null);
                mItemCliente.Click += mItemCliente_Click;

                mItems.Items.Add(mItemCliente);

                // Adds chosen zones as references through the zone search.
                KryptonContextMenuItem mItemZona = PGUtilidades.CrearMenuItem(
                    "Zonas",
                    Modulo_Avisos.Properties.Resources.FNuevoAviso_AsignarLaTareaAZonasDelCentro,
                    PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Zona, new Size(32, 32)), null);
                mItemZona.Click += mItemZona_Click;

                mItems.Items.Add(mItemZona);

                // Guarantees a list so the Contains below and the Clear in LeerDatos do not hit
                // null.
                _Aviso.Destinos ??= new List<SAActorAviso>();
                // Loads every actor, then keeps those whose type and ID form an SAActorAviso found
                // in Destinos; the match relies on how SAActorAviso compares for equality.
                _BDActoresDestino = context.VSBA_Actors.ToList().Where(a => _Aviso.Destinos.Contains(SAActorAviso.De((SATipoActor)a.IDTipoActor, a.IDActor))).ToList();

                // Runs after all combos and lists are ready; it does not use the context.
                EscribirDatos();

            }
        }

        /// <summary>
        /// Opens the zone search with multiple selection; a result that is null, or not a
        /// List&lt;int&gt;, ends the handler without changes.
        /// </summary>
        private void mItemZona_Click(object sender, EventArgs e)
        {
            var config_buscador = PAComun.Buscadores.DeZonas();
            config_buscador.PermitirSeleccionMultiple = true;
            List<int> ids = ContenedorCliente.BuscarElementosModal(config_buscador) as List<int>;

            if (ids == null)
            {
                return;
            }
            AñadirZonasAReferencias(ids);
        }

        /// <summary>
        /// For each ID, adds the zone only if none with that ID is assigned and it exists in
        /// _BDZonas. Example: assigned {3}, lista {3, 5, 9}, _BDZonas holds 3 and 5, so only zone 5
        /// is added; 9 is skipped without notice.
        /// </summary>
        private void AñadirZonasAReferencias(List<int> lista)
        {
            foreach (int id in lista)
            {
                if (!_BDZonasAsignadas.Any(z => z.ID == id))
                {
                    PLA_Zona zona = _BDZonas.FirstOrDefault(z => z.ID == id);
                    if (zona != null)
                    {
                        _BDZonasAsignadas.Add(zona);
                    }
                }
            }
            EscribirReferencias();
        }

        /// <summary>
        /// A null search result passes null, which AñadirActoresAReferencias ignores.
        /// </summary>
        private void mItemCliente_Click(object sender, EventArgs e)
        {
            List<ItemResultado> actores = BuscadorClientesReferencia.BuscarClientesReferencia(DC, true);
            AñadirActoresAReferencias(actores?.Select(x=>x.ToVSBA_Actor()).ToList());
        }

        /// <summary>
        /// Adds actors whose NombreCompuesto is not yet in the list. The check is against the
        /// existing list only, so two incoming actors with the same NombreCompuesto are both added.
        /// </summary>
        private void AñadirActoresAReferencias(List<VSBA_Actor> list)
        {
            if (list == null) { return; }

            _BDActoresAsignados.AddRange(list.Where(d => !_BDActoresAsignados.Select(bd => bd.NombreCompuesto).Contains(d.NombreCompuesto)));
            EscribirReferencias();
        }

        /// <summary>
        /// Same duplicate rule as for references, keyed on NombreCompuesto, then redraws
        /// _LBDestinos.
        /// </summary>
        private void AñadirDestinos(List<VSBA_Actor> destinos)
        {
            if (destinos == null)
            {
                return;
            }
            _BDActoresDestino.AddRange(destinos.Where(d => !_BDActoresDestino.Select(bd => bd.NombreCompuesto).Contains(d.NombreCompuesto)));
            EscribirDestinos();
        }


        #endregion

        #region Métodos

        /// <summary>
        /// The worker type narrows the group search, which is why SetTipoTrabajador clears
        /// destinations.
        /// </summary>
        void mItemGrupo_Click(object sender, EventArgs e)
        {
            List<ItemResultado> actores = BuscadorGruposTrabajadoresDestino.BuscarGruposTrabajadoresDestino(DC, true, _IdTipoTrabajador);
            AñadirDestinos(actores?.Select(x => x.ToVSBA_Actor()).ToList());
        }

        void mItemTRabajador_Click(object sender, EventArgs e)
        {
            List<ItemResultado> actores = BuscadorTrabajadoresDestino.BuscarTrabajadoresDestino(DC, true, _IdTipoTrabajador);
            AñadirDestinos(actores?.Select(x => x.ToVSBA_Actor()).ToList());
        }


        /// <summary>
        /// Escribe los destinos del aviso en la lista.
        /// </summary>
        private void EscribirDestinos()
        {
            // Rebuilt from scratch, so list and list box keep the same order; deletion later
            // matches by Nombre, not by index.
            _LBDestinos.Items.Clear();
            foreach (VSBA_Actor actor in _BDActoresDestino)
            {
                _LBDestinos.Items.Add(actor.Nombre);
            }
        }

        /// <summary>
        /// Actors are listed first and zones after, each by Nombre; the key handler removes from
        /// both lists by that name.
        /// </summary>
        private void EscribirReferencias()
        {
            _LBReferencias.Items.Clear();
            foreach (VSBA_Actor actor in _BDActoresAsignados)
            {
                _LBReferencias.Items.Add(actor.Nombre);
            }
            foreach (PLA_Zona zona in _BDZonasAsignadas)
            {
                _LBReferencias.Items.Add(zona.Nombre);
            }
        }

        private void EscribirDatos()
        {
            _GCPropiedades.LeerDatosDeControles();

            //Tipo de aviso.
            if (_Aviso.IDTipoAviso == SATipoAviso.Manual.GetHashCode())
            {
                // Only manual avisos select the task page, which is the only page in
                // _NavTipoAviso.
                _NavTipoAviso.SelectedPage = _PageTarea;
            }

            EscribirReferencias();

            // The end hour is stored as a TimeSpan but the field shows a DateTime, so it is added
            // to today's date; 11:25 becomes today at 11:25, and LeerDatos takes TimeOfDay back.
            if (_Aviso.HoraFinEsperada.HasValue == false)
            {
                _GCPropiedades["HoraFinEsperada"].Valor = null;
            }
            else
            {
                _GCPropiedades["HoraFinEsperada"].Valor = DateTime.Now.Date.Add(_Aviso.HoraFinEsperada.Value);
            } 

            EscribirDestinos();

            // The schedule subclass picks the tab; any other subclass, or null, selects the
            // immediate page.
            if (_Aviso.Programacion is SAProgramacionAviso_Periodico)
            {
                SAProgramacionAviso_Periodico programacion = _Aviso.Programacion as SAProgramacionAviso_Periodico;
                _TabProgramacion.SelectedPage = _PagProgramacionPeriodica;

                (_GCProgramacionPeriodica["Tiempo"] as GestorClase.CampoCombo).Valor = programacion.TipoPeriodicidad;
                (_GCProgramacionPeriodica["DiasSemana"] as GestorClase.CampoComboCheck).Valores = programacion.DiasSemana.Select(d => (object)d).ToList();
                // Values are copied into the fields as stored; the Intervalo field receives the
                // whole date range.
                _GCProgramacionPeriodica["Periodicidad"].Valor = programacion.Periodicidad;
                _GCProgramacionPeriodica["Intervalo"].Valor = programacion.RangoFechas;
            }
            else if (_Aviso.Programacion is SAProgramacionAviso_FechasEspecificas)
            {
                SAProgramacionAviso_FechasEspecificas programacion = _Aviso.Programacion as SAProgramacionAviso_FechasEspecificas;
                _TabProgramacion.SelectedPage = _PagFechasEspecificas;

                // Stored as DateTime objects; the list box shows their text and LeerDatos parses
                // that text back.
                _LBFechas.Items.AddRange(programacion.FechasEspecificas.Select(d => (object)d).ToArray());
            }
            else
            {
                _TabProgramacion.SelectedPage = _PagEnvioInmediato;
            }

            // Headers are refreshed after the pages are chosen so they show the selected page
            // titles.
            ActualizarCabeceraProgramacion();
            ActualizarPanelPropiedadesAviso();

        }

        private void ActualizarCabeceraProgramacion()
        {
            // The header description mirrors the title of the selected schedule page.
            _HGProgramación.ValuesPrimary.Description = _TabProgramacion.SelectedPage.Text;
        }

        private void ActualizarPanelPropiedadesAviso()
        {
            _HGPropiedades.ValuesPrimary.Description = _NavTipoAviso.SelectedPage.Text;
        }

        /// <summary>
        /// Lee los datos de los controles en el aviso.
        /// </summary>
        public void LeerDatos()
        {
            // Only the task page writes the type, and it sets assignment to Cliente, while a new
            // aviso from Load starts as Grupo.
            if (_NavTipoAviso.SelectedPage == _PageTarea)
            {
                _Aviso.IDTipoAviso = SATipoAviso.Manual.GetHashCode();
                _Aviso.TipoAsignacion = SATipoAsignacionAviso.Cliente;
            }

            //Destinos.

            _Aviso.Destinos.Clear();
            // Destinos is rebuilt from the destination list on each call; it must be non-null,
            // which Load ensures.
            _Aviso.Destinos.AddRange( _BDActoresDestino.Select(a => SAActorAviso.De((SATipoActor)a.IDTipoActor, a.IDActor)));
            // The creation date is reset to now on every call.
            _Aviso.FechaCreacion = DateTime.Now;

            if (_GCPropiedades["HoraFinEsperada"].Valor != null)
            {
                // Only the time of day is kept; the date part of the field is dropped.
                _Aviso.HoraFinEsperada = ((DateTime)_GCPropiedades["HoraFinEsperada"].Valor).TimeOfDay;
            }   
            else
            {
                _Aviso.HoraFinEsperada = null;
            }
             

            // A new schedule object replaces the old one on each call, matching the selected tab.
            if (_TabProgramacion.SelectedPage == _PagEnvioInmediato)
            {
                _Aviso.Programacion = new SAProgramacionAviso_Inmediato();
            }
            else if (_TabProgramacion.SelectedPage == _PagFechasEspecificas)
            {
                SAProgramacionAviso_FechasEspecificas programacion = new SAProgramacionAviso_FechasEspecificas();
                // Each item's text is parsed back with DateTime.Parse, so this depends on the item
                // text round-tripping in the current culture.
                programacion.FechasEspecificas.AddRange(_LBFechas.Items.Cast<object>().Select(o => DateTime.Parse(o.ToString())));
                _Aviso.Programacion = programacion;
            }
            else if (_TabProgramacion.SelectedPage == _PagProgramacionPeriodica)
            {

                SAProgramacionAviso_Periodico programacion = new SAProgramacionAviso_Periodico();
                // The casts require each field to hold the expected type; Periodicidad is read
                // through its text, so a value 15 gives 15.
                programacion.RangoFechas = (PGRangoFecha)_GCProgramacionPeriodica["Intervalo"].Valor;
                programacion.Periodicidad = int.Parse(_GCProgramacionPeriodica["Periodicidad"].Valor.ToString());
                programacion.TipoPeriodicidad = (SAProgramacionAviso_Periodico.SATipoPeriodicidad)_GCProgramacionPeriodica["Tiempo"].Valor;
                // The checked days are copied whatever the periodicity type is.
                programacion.DiasSemana = (_GCProgramacionPeriodica["DiasSemana"] as GestorClase.CampoComboCheck).Valores.Cast<DayOfWeek>().ToList();

                _Aviso.Programacion = programacion;
            }


        }

        /// <summary>
        /// Comprueba que los datos leídos sean correctos
        /// </summary>
        public void ValidarDatos()
        {
            // Throws on the first rule that fails, in this order: destinations, references,
            // motive, text, then the periodic schedule checks.
            if (_BDActoresDestino.Count == 0)
            {
                throw new Exception(Modulo_Avisos.Properties.Resources.FNuevoAviso_DebeSeleccionarAlMenosUnDestinoParaElAviso);
            }

            // Either a reference actor or a zone is enough.
            if (_BDActoresAsignados.Count == 0 && _BDZonasAsignadas.Count==0)
            {
                throw new Exception(Modulo_Avisos.Properties.Resources.ErrorNuevaTarea_NoReferencia);
            }

            // The motive is set only by the motive dialog and cleared by SetTipoTrabajador.
            if (_Aviso.Motivo == null)
            {
                throw new Exception(Modulo_Avisos.Properties.Resources.ErrorNuevaTarea_NoMotivo);
            }

            // Compares with the empty string only.
            if (_Aviso.Texto == "")
            {
                throw new Exception(Modulo_Avisos.Properties.Resources.FNuevoAviso_ElTextoDelAvisoEstaVacio);
            }
            // Periodic rules: start not before today for a new aviso, end not before start, and at
            // least 30 when the unit is minutes; 15 Minutos fails, 15 Horas passes.
            if (_Aviso.Programacion is SAProgramacionAviso_Periodico)
            {
                SAProgramacionAviso_Periodico programacion = _Aviso.Programacion as SAProgramacionAviso_Periodico;
                //Fecha de inicio. No puede ser del pasado.
                if (programacion.RangoFechas.Desde.Value.Date < DateTime.Now.Date)
                {
                    //La comprobación de que la fecha de inicio no sea anterior al día de hoy no se hace cuando se esta editando el 
                    //aviso, porque se da la circunstancia de que la fecha seleccionada puede ser anterior a la de ahora. 
                    if (!_Aviso.IDAviso.HasValue)
                        throw new Exception(Modulo_Avisos.Properties.Resources.FNuevoAviso_EnLaProgramacionDelAvisoLaFechaDeInicio);
                }                
                //Fecha de fin, si tiene, no puede ser anterior a la de inicio
                if (programacion.RangoFechas.Hasta.HasValue && programacion.RangoFechas.Hasta.Value < programacion.RangoFechas.Desde.Value)
                    throw new Exception(Modulo_Avisos.Properties.Resources.FNuevoAviso_EnLaProgramacionDelAvisoLaFechaDeInicioYFinal);
                //El intervalo mínimo en minutos es de 30
                if (programacion.TipoPeriodicidad == SAProgramacionAviso_Periodico.SATipoPeriodicidad.Minutos && programacion.Periodicidad < 30)
                    throw new Exception(Modulo_Avisos.Properties.Resources.FNuevoAviso_EnLaProgramacionDelAvisoElIntervaloMinimo);
            }
        }
        #endregion

        /// <summary>
        /// Selected items are copied first because removing from Items while enumerating
        /// SelectedItems would change that collection mid-loop.
        /// </summary>
        private void EliminarFechasSeleccionadas()
        {
            List<object> borrar = new List<object>();

            foreach (object o in _LBFechas.SelectedItems)
            {
                borrar.Add(o);
            }

            foreach (object o in borrar)
            {
                _LBFechas.Items.Remove(o);
            }
        }

        /// <summary>
        /// Keeps the header description in step with the selected schedule page.
        /// </summary>
        private void _TabProgramacion_SelectedPageChanged(object sender, EventArgs e)
        {
            ActualizarCabeceraProgramacion();
        }

        /// <summary>
        /// Delete or Backspace removes the selected names; every destination actor with that Nombre
        /// is dropped, even when several share it.
        /// </summary>
        private void _LBDestinos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                List<object> borrar = new List<object>();

                foreach (object o in _LBDestinos.SelectedItems)
                {
                    _BDActoresDestino.RemoveAll(a => a.Nombre == o.ToString());
                    borrar.Add(o);
                }

                foreach (object o in borrar)
                {
                    _LBDestinos.Items.Remove(o);
                }
            }
        }

        /// <summary>
        /// A selected name is removed from both actors and zones, so an actor and a zone with the
        /// same Nombre go together.
        /// </summary>
        private void _LBReferencias_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                List<object> borrar = new List<object>();

                foreach (object o in _LBReferencias.SelectedItems)
                {
                    _BDActoresAsignados.RemoveAll(a => a.Nombre == o.ToString());
                    _BDZonasAsignadas.RemoveAll(a => a.Nombre == o.ToString());
                    borrar.Add(o);
                }

                foreach (object o in borrar)
                {
                    _LBReferencias.Items.Remove(o);
                }
            }
        }

        /// <summary>
        /// Asks for a date in a modal dialog and inserts it in chronological order, selecting it.
        /// </summary>
        private void _BAñadirFecha_Click(object sender, EventArgs e)
        {
            using (PGDialogoModal dialogo = new PGDialogoModal())
            {
                GestorClase gestor = new GestorClase();
                GestorClase.CampoFecha fecha = new GestorClase.CampoFecha(
                    Modulo_Avisos.Properties.Resources.ConsultasAvisos_Fecha,
                    "Fecha",
                    Modulo_Avisos.Properties.Resources.FNuevoAviso_FechaYHoraEnLaQueSeDispararaElAviso, false);
                fecha.FormatoDateTime = PGFormatoFecha.FechaHora_DiaMesAño;
                gestor.Configuracion.Add(fecha);

                // An empty value counts as DateTime.MinValue, so the dialog always opens once; a
                // past date marks the field, resets its initial value to now and reopens the
                // dialog.
                while (((DateTime?)gestor["Fecha"].Valor ?? DateTime.MinValue) < DateTime.Now)
                {
                    //El error se pone en rojo si se ha seleccionado una fecha en el pasado.
                    if (gestor["Fecha"].Valor != null)
                    {
                        fecha.Error = Modulo_Avisos.Properties.Resources.FNuevoAviso_NoSePuedeEspecificarFechaAnteriorActual;
                        fecha.ValorInicial = DateTime.Now;
                        PGMessageBox.ErrorFormulario(Modulo_Avisos.Properties.Resources.FNuevoAviso_NoSePuedeEspecificarFechaAnteriorActual, Modulo_Avisos.Properties.Resources.FGestionAlarmas_CreacionDeAviso);
                    }
                    if (!dialogo.Mostrar(
                        Modulo_Avisos.Properties.Resources.FNuevoAviso_IntroduzcaUnaFecha,
                        Modulo_Avisos.Properties.Resources.FNuevoAviso_IntroduzcaLaFechaYHoraEnLaQueSeDispararaElAviso, gestor))
                    {
                        // Cancelling leaves the date list unchanged.
                        return;
                    }

                }

                
                // The loop finds the first later date and inserts before it, returning at once so
                // the enumeration stops after the list changes. Example: 10:00 and 12:00 listed,
                // new 11:00 goes to index 1.
                foreach (DateTime f in _LBFechas.Items)
                {
                    if (f > (DateTime)gestor["Fecha"].Valor)
                    {
                        _LBFechas.Items.Insert(_LBFechas.Items.IndexOf(f), (DateTime)gestor["Fecha"].Valor);
                        // After the insert, f moved down one place, so IndexOf(f) - 1 is the new
                        // item.
                        _LBFechas.SetSelected(_LBFechas.Items.IndexOf(f) - 1, true);
                        return;
                    }
                }

                // No later date exists, so the new one is appended at the end.
                int fechaindex = _LBFechas.Items.Add((DateTime)gestor["Fecha"].Valor);
                _LBFechas.SetSelected(fechaindex, true);
            }
        }

        private void _BEliminarFecha_Click(object sender, EventArgs e)
        {
            EliminarFechasSeleccionadas();
        }

        private void _LBFechas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                EliminarFechasSeleccionadas();
            }
        }


        /// <summary>
        /// Only the Tiempo field matters: DiasSemanas shows the day checks and hides the number,
        /// any other unit does the reverse; null is ignored.
        /// </summary>
        private void _GCProgramacionPeriodica_ValorCambiado(object sender, GestorClase.Campo campo, EventArgs e)
        {
            if (campo.Nombre == "Tiempo" && campo.Valor != null)
            {
                if ((SAProgramacionAviso_Periodico.SATipoPeriodicidad)campo.Valor == SAProgramacionAviso_Periodico.SATipoPeriodicidad.DiasSemanas)
                {
                    _GCProgramacionPeriodica["Periodicidad"].Visible = false;
                    _GCProgramacionPeriodica["DiasSemana"].Visible = true;
                }
                else
                {
                    _GCProgramacionPeriodica["Periodicidad"].Visible = true;
                    _GCProgramacionPeriodica["DiasSemana"].Visible = false;
                }
            }
        }

        /// <summary>
        /// Refreshes the properties header on any field change.
        /// </summary>
        private void _GCPropiedades_ValorCambiado(object sender, GestorClase.Campo campo, EventArgs e)
        {
            ActualizarPanelPropiedadesAviso();
        }

        /// <summary>
        /// Opens the motive dialog seeded with the current motive and worker type; on acceptance
        /// the chosen motive is stored and the label redrawn, on cancel nothing changes.
        /// </summary>
        private void _BConfigMotivos_Click(object sender, EventArgs e)
        {
            FParametrosMotivos ui = new FParametrosMotivos();
            ui.MotivoSeleccionado = _Aviso.Motivo;
            ui.IdTipoTrabajador = _IdTipoTrabajador;

            using (PGDialogoModal dialogo = new PGDialogoModal())
            {
                dialogo.OnAceptar += new PGDialogoModal.Delegate_General(FParametrosMotivos_OnAceptar);

                if (!dialogo.Mostrar("Motivos de codificación", "", ui))
                {
                    return;
                }

                _Aviso.Motivo = ui.MotivoSeleccionado;
                _EMotivo.TextoCompuesto = _Aviso.Motivo.ToTextoCompuestoValorParametros();
                _EMotivo.Refresh();
            }
        }

        /// <summary>
        /// Runs ValidarDatos on the dialog's FParametrosMotivos; on an exception it shows the
        /// message and returns false, otherwise true.
        /// </summary>
        private bool FParametrosMotivos_OnAceptar(object sender)
        {
            FParametrosMotivos ventana = (FParametrosMotivos)((PGDialogoModal)sender).Control;
            try
            {
                ventana.ValidarDatos();
            }
            catch (Exception ex)
            {
                PGMessageBox.Error(ex.Message, "Motivos de codificación");
                return false;
            }
            return true;
        }

        /// <summary>
        /// A required radio-button choice over _TiposTrabajador, preset to the current ID; the
        /// chosen value is cast to int.
        /// </summary>
        private void _BConfigTipoTrab_Click(object sender, EventArgs e)
        {
            // Pregunta el tipo de trabajador
            GestorClase gestor = new GestorClase();
            gestor.MostrarCabecera = false;
            var info = new GestorClase.CampoRadioButtons("", "tipoTrabajador", "", _TiposTrabajador, "Texto", "Valor", false);
            info.Obligatorio = true;
            info.Valor = _IdTipoTrabajador;
            gestor.Configuracion.Add(info);

            using (PGDialogoModal dialogo = new PGDialogoModal())
            {
                if (dialogo.Mostrar(Modulo_Avisos.Properties.Resources.NuevoAviso_SeleccioneTipoTrabajador, string.Empty, gestor))
                {
                    SetTipoTrabajador((int)gestor["tipoTrabajador"].Valor);
                }
            }
        }

        /// <summary>
        /// Does nothing for the same type; otherwise updates the label and clears destinations and
        /// motive, both chosen with the previous type, while references stay.
        /// </summary>
        private void SetTipoTrabajador(int idTipoTrabajador)
        {

            if (_IdTipoTrabajador == idTipoTrabajador)
                return;

            _IdTipoTrabajador = idTipoTrabajador;
            _ETipoTrab.Text = _TiposTrabajador.FirstOrDefault(x => (int)x.Valor == idTipoTrabajador).Texto;

            // Cambia destinatarios
            _BDActoresDestino.Clear();
            _LBDestinos.Items.Clear();
            Aviso.Motivo = null;
            _EMotivo.TextoCompuesto = null;
            _EMotivo.Refresh();
        }

        /// <summary>
        /// Single-selection search; returns the first actor, or null when nothing was chosen.
        /// </summary>
        private VSBA_Actor BuscarActor(SATipoActor tipoActor)
        {
            var lista = BuscarActores(tipoActor, false);

            if (lista == null || lista.Count == 0)
            {
                return null;
            }

            return lista[0];
        }

        private List<VSBA_Actor> BuscarActores(SATipoActor tipoActor)
        {
            return BuscarActores(tipoActor, true);
        }

        /// <summary>
        /// Builds a search over VSBA_Actor filtered by the type's number, with IDActor, IDTipoActor
        /// and NombreCompuesto hidden, Nombre and Tipo shown, and Nombre searchable. A single
        /// result is wrapped in a list; cancelling returns null.
        /// </summary>
        private List<VSBA_Actor> BuscarActores(SATipoActor tipoActor, bool seleccionMultiple)
        {
            PGConfigBuscador config_buscador = new PGConfigBuscadorSQL("SELECT * FROM VSBA_Actor WHERE IDTipoActor = " + ((int)tipoActor).ToString());
            config_buscador.Titulo = Modulo_Avisos.Properties.Resources.FNuevoAviso_Buscador;
            config_buscador.Descripcion = Modulo_Avisos.Properties.Resources.FNuevoAviso_BusqueYSeleccioneLosElementosDeseados;
            config_buscador.CamposResultado.Add(new PGCampoResultado("IDActor", "IDActor", false));
            config_buscador.CamposResultado.Add(new PGCampoResultado("IDTipoActor", "IDTipoActor", false));
            config_buscador.CamposResultado.Add(new PGCampoResultado("NombreCompuesto", "NombreCompuesto", false));
            config_buscador.CamposResultado.Add(new PGCampoResultado("Nombre", Modulo_Avisos.Properties.Resources.ApartadoConfiguracionAvisos_Nombre, true));
            config_buscador.CamposResultado.Add(new PGCampoResultado("Tipo", Modulo_Avisos.Properties.Resources.FNuevoAviso_Tipo, true));
            config_buscador.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Nombre", Modulo_Avisos.Properties.Resources.ApartadoConfiguracionAvisos_Nombre));

            List<DataRow> resultados = null;

            if (seleccionMultiple)
            {
                resultados = PGBuscador.BuscarDataRowsModal(config_buscador);
            }
            else
            {
                DataRow resultado = PGBuscador.BuscarDataRowModal(config_buscador);

                if (resultado != null)
                {
                    resultados = new List<DataRow>();
                    resultados.Add(resultado);
                }
            }

            if (resultados == null)
            {
                return null;
            }

            List<VSBA_Actor> retorno = new List<VSBA_Actor>();

            // Each row is mapped column by column into a new VSBA_Actor; the casts require these
            // columns to hold int and string values.
            foreach (DataRow resultado in resultados)
            {
                VSBA_Actor a = new VSBA_Actor();
                a.IDActor = (int)resultado["IDActor"];
                a.IDTipoActor = (int)resultado["IDTipoActor"];
                a.Nombre = (string)resultado["Nombre"];
                a.Tipo = (string)resultado["Tipo"];
                a.NombreCompuesto = (string)resultado["NombreCompuesto"];

                retorno.Add(a);
            }

            return retorno;
        }
    }
}
