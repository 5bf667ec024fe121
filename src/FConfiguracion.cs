/*
 * Provides a configuration window with two sections: one tab per notice type, each hosting an
 * embedded FInfoTipoAviso editor, and a grid of coding motives with one checkbox column per worker
 * type plus filter buttons. Cargar opens one BDDataContext and loads notice and worker types;
 * EscribirDatosEnControles then builds the tabs and grid from them, so Cargar must run first.
 * Every tab editor and every FTipoMotivo dialog works on that same context, which lets
 * HayDatosModificados and Guardar see all pending changes in one change set. LeerDatosDeControles
 * copies tab and grid data back into the context, and Guardar submits it and notifies the server.
 * Grid clicks toggle worker, alarm and task checkboxes in code, keep each motive assigned to at
 * least one worker type, and re-run the row filters built from the toggle buttons.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
using PGNucleo;
using PGNucleo.Controles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static BD.SBA_TipoTrabajador;
using static PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion.UsoDelTipoMotivoAccion;

namespace Modulo_Avisos
{
    /// <summary>
    /// Runs inside the PGVentanaConfiguracion host, which calls the PGIFormularioConfiguracion
    /// members below to load, show, read back, validate and save the data.
    /// </summary>
    public class FConfiguracion : PGVentanaConfiguracion, PGIFormularioConfiguracion
    {
        #region CAMPOS PRIVADOS

        private SAMotivoCodificacion motivoCodificacion;
        /// <summary>
        /// One context shared by this window, every tab editor and the motive dialogs, so their
        /// changes all end up in one change set; Cargar replaces it with a new one.
        /// </summary>
        private BD.BDDataContext _DC;
        /// <summary>
        /// Loaded once per Cargar; each entry becomes one navigator tab, in list order.
        /// </summary>
        private List<BD.SBA_TipoAviso> _ListaTiposAviso;
        /// <summary>
        /// Each entry adds one checkbox column to the motives grid, but only the first time columns
        /// are built.
        /// </summary>
        private List<BD.SBA_TipoTrabajador> _ListaTiposTrabajador;
        /// <summary>
        /// Phone codes of the motives loaded into the grid, passed to each FTipoMotivo dialog;
        /// cleared and refilled whenever the grid is rebuilt.
        /// </summary>
        private List<string> _ListaCodigosTelefonicos = new List<string>();

        /// <summary>
        /// Set on Load from the session's delete permission for the section with ID 6002; stays
        /// false when the session has no such section, and then deleting motives is refused.
        /// </summary>
        private bool _PermisoEliminar;

        #endregion CAMPOS PRIVADOS

        #region CONTROLES

        private IContainer components;
        private KryptonNavigator _NavTiposAviso;
        private KryptonPage Aviso_Mensaje;
        private KryptonPage Aviso_Aviso;
        private KryptonPage Aviso_Alarma;
        private KryptonNavigator _NavPermisos;
        private KryptonPage kryptonPage1;
        private KryptonNavigator _NavCodificaciones;
        private KryptonPage kryptonPage2;
        private KryptonPanel kryptonPanel2;
        private PGControlPanelGestion _PanelMotivos;
        private PGDataGridEnPanel _DGVMotivos;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private KryptonCheckButton KcbtnFiltroEnfermeras;
        private KryptonCheckButton KcbtnFiltroMedicos;
        private KryptonCheckButton KcbtnFiltroLimpieza;
        private KryptonCheckButton KcbtnFiltroMantenimiento;
        private Panel panel2;
        private KryptonCheckButton KcbtnFiltroAlarmas;
        private KryptonCheckButton KcbtnFiltroTareas;
        private Panel panel3;
        private KryptonCheckButton KcbtnFiltroActivo;
        /// <summary>
        /// These eight columns are added to the grid in this order, giving positions 0 to 7 that
        /// the row loader and the filter map use as fixed indices (2 active, 5 alarms, 6 tasks);
        /// worker-type columns are appended after them.
        /// </summary>
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private PGDataGridViewColumn_Extra pgDataGridViewColumn_Extra3;
        private KryptonDataGridViewCheckBoxColumn kryptonDataGridViewCheckBoxColumn15;
        private KryptonDataGridViewCheckBoxColumn kryptonDataGridViewCheckBoxColumn16;
        private KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn11;
        private KryptonDataGridViewCheckBoxColumn Alarmas;
        private KryptonDataGridViewCheckBoxColumn Tareas;
        private DataGridViewTextBoxColumn Prioridad;

        #endregion CONTROLES

        /// <summary>
        /// Read only by the edit handler when an edited motive ends up with no worker type; its ID
        /// is cast to EnumTipoSistema there.
        /// </summary>
        public BD.SBA_TipoTrabajador TipoTrabajador { get; set; }
        /// <summary>
        /// Set by the new, edit and delete handlers and cleared after a successful Guardar;
        /// HayDatosModificados does not read it.
        /// </summary>
        public bool HayDatosModificadosEnMotivos { get; set; }

        #region DICCIONARIOS

        /// <summary>
        ///     Permite obtener el índice de la columna para un tipo de trabajador determinado
        /// </summary>
        public IDictionary<BD.SBA_TipoTrabajador.EnumTipoSistema, int> IndiceColumnaTipoTrabajador { get; set; } = new Dictionary<BD.SBA_TipoTrabajador.EnumTipoSistema, int>();

        /// <summary>
        /// Maps full worker-type names to shorter column headers; Homologar matches keys trimmed
        /// and case-insensitively, and names not listed keep their text.
        /// </summary>
        public IDictionary<string, string> Homologaciones = new Dictionary<string, string>()
        {
            {"Enfermeras y auxiliares", "Enferm y Aux." }
        };

        #endregion DICCIONARIOS

        #region FILTROS

        /// <summary>
        /// Key is a grid column index, value the boolean that cell must hold for a row to stay
        /// visible; rebuilt from the toggle buttons by
        /// ActualizarIndicesColumnasAFiltrarTablaMotivos.
        /// </summary>
        public IDictionary<short, bool> IndicesColumnasAFiltrarEnTablaMotivos { get; set; } = new Dictionary<short, bool>();

        public enum GrupoFiltroMotivos
        {
            AlarmaTarea = 0,
            TipoTrabajador = 1,
        }

        private struct FiltroColumnaMotivos
        {
            public int IndiceColumna { get; set; }
            public bool Filtrar { get; set; }
        }

        #endregion FILTROS

        #region CONSTRUCTOR

        /// <summary>
        /// Builds the controls only when the inherited InicializarComponentes flag is true;
        /// otherwise every control field stays null.
        /// </summary>
        public FConfiguracion() : base()
        {
            if (InicializarComponentes) { InitializeComponent(); }
        }

        #endregion CONSTRUCTOR

        #region INTERFAZ PGIFormularioConfiguracion

        void PGIFormularioConfiguracion.CargarTrasDescartarCambiosOActualizar()
        { }

        /// <summary>
        /// A new context is created each time, so any pending changes in the previous one are
        /// dropped. The load options make each notice type bring its actions and each action its
        /// motives eagerly, and they are set before any query runs, as LINQ to SQL requires.
        /// </summary>
        public void Cargar()
        {
            _DC = new BD.BDDataContext();

            DataLoadOptions DLO = new DataLoadOptions();
            DLO.LoadWith<BD.SBA_TipoAviso>(x => x.SBA_TipoAccions);
            DLO.LoadWith<BD.SBA_TipoAccion>(x => x.SBA_TipoMotivoAccions);
            _DC.LoadOptions = DLO;
            _ListaTiposAviso = _DC.SBA_TipoAvisos.ToList();
            _ListaTiposTrabajador = _DC.SBA_TipoTrabajadors.ToList();
        }

        /// <summary>
        /// True when the shared context holds any pending delete, update or insert, including those
        /// made by the tab editors and the motive dialogs; needs Cargar to have run, since _DC is
        /// otherwise null.
        /// </summary>
        public bool HayDatosModificados()
        {
            return _DC.GetChangeSet().Deletes.Count > 0 ||
                   _DC.GetChangeSet().Updates.Count > 0 ||
                   _DC.GetChangeSet().Inserts.Count > 0;
        }

        /// <summary>
        /// Disposes every existing tab, the design-time placeholder pages included, before adding
        /// one tab per loaded notice type; the loop relies on Dispose removing the page from Pages,
        /// as it rechecks Count on each pass.
        /// </summary>
        public void EscribirDatosEnControles()
        {
            while (_NavTiposAviso.Pages.Count > 0)
                _NavTiposAviso.Pages.First().Dispose();

            foreach (BD.SBA_TipoAviso tipo in _ListaTiposAviso)
            {
                KryptonPage _PageTipo = new KryptonPage();
                InsertarPaginaNavigator(_PageTipo, tipo);
            }

            _NavTiposAviso.Size = new Size(1110, 575);

            // The grid is rebuilt after the tabs, from the same context.
            EscribirDatosMotivosEnControles();
        }

        /// <summary>
        /// Each tab's first control is taken to be the FInfoTipoAviso that InsertarPaginaNavigator
        /// added; the cast throws for any other page content. Motive rows are written back after
        /// the tabs.
        /// </summary>
        public void LeerDatosDeControles()
        {
            foreach (KryptonPage pagina in _NavTiposAviso.Pages)
            {
                ((FInfoTipoAviso)pagina.Controls[0]).LeerDatosDeControles();
            }

            LeerDatosMotivosDeControles();
        }

        /// <summary>
        /// Runs Validar on every tab rather than stopping at the first failure, and returns false
        /// if any of them failed.
        /// </summary>
        public bool ValidarControles()
        {
            bool validado = true;
            foreach (KryptonPage pagina in _NavTiposAviso.Pages)
            {
                if (!((FInfoTipoAviso)pagina.Controls[0]).Validar())
                {
                    validado = false;
                }
            }
            return validado;
        }

        /// <summary>
        /// Submits first; if SubmitChanges throws, no notification is sent and the motives flag
        /// stays set.
        /// </summary>
        public void Guardar()
        {
            _DC.SubmitChanges();

            PAComun.Clases.PAEvento_NotificacionCambio PA = new PAComun.Clases.PAEvento_NotificacionCambio();
            PA.Tipo = PAComun.Clases.PAEvento_NotificacionCambio.TipoNotificacion.ActualizacionConfiguracion;
            // Sends an ActualizacionConfiguracion notification to the server after the data is
            // stored.
            ContenedorCliente.EnviarEventoAlServidor(PA);

            HayDatosModificadosEnMotivos = false;
        }

        public void Validar()
        {
        }

        #endregion INTERFAZ PGIFormularioConfiguracion

        /// <summary>
        /// Creates an embedded, borderless FInfoTipoAviso that shares _DC and receives the notice
        /// type as OrigenDatos, and stores the entity in the page Tag. A page already in the
        /// navigator is only refreshed instead of being added a second time.
        /// </summary>
        private void InsertarPaginaNavigator(KryptonPage pagina, BD.SBA_TipoAviso tipo)
        {
            pagina.Name = "TipoAviso_" + tipo.Nombre;
            pagina.Text = tipo.Nombre;
            pagina.ToolTipStyle = LabelStyle.BoldPanel;
            // A null description gives an empty tooltip title.
            pagina.ToolTipTitle = tipo.Descripcion == null ? "" : tipo.Descripcion;
            pagina.Tag = tipo;
            FInfoTipoAviso _FInfoTipoAviso = new FInfoTipoAviso();
            _FInfoTipoAviso.TopLevel = false;
            _FInfoTipoAviso.FormBorderStyle = FormBorderStyle.None;
            _FInfoTipoAviso.DC = _DC;
            _FInfoTipoAviso.OrigenDatos = tipo;
            _FInfoTipoAviso.Location = new Point(15, 10);
            pagina.Controls.Add(_FInfoTipoAviso);
            _FInfoTipoAviso.Show();

            if (_NavTiposAviso.Pages.Contains(pagina))
            {
                pagina.Update();
                return;
            }

            _NavTiposAviso.Pages.Add(pagina);
        }

        /// <summary>
        /// Looks up the delete permission and sets the filter button icons at 15×15 pixels.
        /// </summary>
        private void FConfiguracion_Load(object sender, EventArgs e)
        {
            PGApartado _Apartado = ContenedorCliente.Sesion.Apartados.FirstOrDefault(a => a.ID == 6002);
            if (_Apartado is not null)
                _PermisoEliminar = ContenedorCliente.Sesion.PermisoApartado[_Apartado].Eliminar;

            Size IconSize = new Size(15, 15);

            KcbtnFiltroMantenimiento.Values.Image = PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Mantenimiento, IconSize);
            KcbtnFiltroLimpieza.Values.Image = PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Limpieza, IconSize);
            KcbtnFiltroEnfermeras.Values.Image = PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Enfermera, IconSize);
            KcbtnFiltroMedicos.Values.Image = PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Medico, IconSize);
            KcbtnFiltroAlarmas.Values.Image = PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.Alarma, IconSize);
            KcbtnFiltroTareas.Values.Image = PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.TareaRealizada, IconSize);
            // The active filter uses the same image as the task filter.
            KcbtnFiltroActivo.Values.Image = PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.TareaRealizada, IconSize);
        }

        #region LÓGICA MOTIVOS

        /// <summary>
        /// Rebuilds the motives grid. Worker-type columns are appended only while
        /// IndiceColumnaTipoTrabajador is empty, so later calls reuse the columns and the stored
        /// indices.
        /// </summary>
        private void EscribirDatosMotivosEnControles()
        {
            _DGVMotivos.Rows.Clear();
            _ListaCodigosTelefonicos.Clear();

            if (IndiceColumnaTipoTrabajador.Count() == 0)
            {
                foreach (BD.SBA_TipoTrabajador item in _ListaTiposTrabajador)
                {
                    // Each new column goes after the current last one: with the eight design
                    // columns (0 to 7), the first worker type gets index 8, the next 9, and so on.
                    var indiceNuevaColumna = _DGVMotivos.Columns.GetLastColumn(DataGridViewElementStates.None, DataGridViewElementStates.None).Index + 1;
                    _DGVMotivos.Columns.Insert(indiceNuevaColumna, new DataGridViewCheckBoxColumn
                    {
                        HeaderText = Homologar(item.Nombre),
                        Name = item.Nombre,
                        Tag = item,
                        SortMode = DataGridViewColumnSortMode.Automatic
                    });

                    // Assumes each worker-type ID equals an EnumTipoSistema value; a repeated ID
                    // would make Add throw.
                    IndiceColumnaTipoTrabajador.Add((BD.SBA_TipoTrabajador.EnumTipoSistema)item.ID, indiceNuevaColumna);
                }
            }

            // Filters are computed before rows are added because each row is filtered as it is
            // loaded.
            ActualizarIndicesColumnasAFiltrarTablaMotivos();

            // Only motives active in the database are loaded, highest priority first; ToList runs
            // the query before the conversion to SAMotivoCodificacion, which happens in memory.
            foreach (var motivo in _DC.SBA_TipoMotivoAccions.Where(x => x.Activo == true).ToList().Select(x => SAMotivoCodificacion.DeBD(x)).OrderByDescending(x => x.Prioridad))
            {
                // Skips a motive whose ID already has a row; because the grid was just cleared,
                // this only guards against repeats within this result set.
                if (GetIDRowByIDMotivo(motivo.ID) == null)
                {
                    if (!string.IsNullOrEmpty(motivo.CodigoTelefonico))
                    {
                        _ListaCodigosTelefonicos.Add(motivo.CodigoTelefonico);
                    }

                    var indiceFila = _DGVMotivos.Rows.Add();
                    CargarInfoMotivoCodificacionEnDGV(motivo, indiceFila);
                }
            }
        }

        /// <summary>
        /// Saves every row's motive, hidden (filtered-out) rows included, into the context with an
        /// Edicion usage; each row's Tag must hold its motive.
        /// </summary>
        private void LeerDatosMotivosDeControles()
        {
            var motivos = _DGVMotivos.Rows.OfType<DataGridViewRow>().Select(x => x.Tag as SAMotivoCodificacion);
            foreach (var motivo in motivos)
            {
                motivo.GuardarEnBD(new UsoDelTipoMotivoAccion(UsoDelTipo.Edicion), _DC);
            }
        }

        /// <summary>
        /// Returns the grid index of the first row whose motive has the given ID, or null when no
        /// row matches; linear over all rows.
        /// </summary>
        private int? GetIDRowByIDMotivo(int idMotivo)
        {
            foreach (DataGridViewRow fila in _DGVMotivos.Rows)
            {
                var motivo = fila.Tag as SAMotivoCodificacion;
                if (motivo.ID == idMotivo)
                {
                    return fila.Index;
                }
            }

            return null;
        }

        /// <summary>
        /// Fills one row from a motive using the fixed column positions, stores the motive in the
        /// row Tag and applies the current filters to that row.
        /// </summary>
        private void CargarInfoMotivoCodificacionEnDGV(SAMotivoCodificacion motivo, int rowIndex)
        {
            Image imagen;
            Size tamaño;
            // A motive without an image gets the alarm resource scaled to 1×1 pixel, so the cell
            // stays filled without showing an icon; others are drawn at 40×40.
            if (motivo.Imagen is null)
            {
                imagen = PAComun.Properties.Resources.Alarma;
                tamaño = new Size(1, 1);
            }
            else
            {
                imagen = motivo.Imagen;
                tamaño = new Size(40, 40);
            }

            _DGVMotivos.Rows[rowIndex].Cells[0].Value = PGUtilidades.GenerarBitmapDeImagen(imagen, tamaño);
            _DGVMotivos.Rows[rowIndex].Cells[1].Value = motivo.ToTextoCompuestoInformacionParametros();
            _DGVMotivos.Rows[rowIndex].Cells[2].Value = motivo.Activo;
            _DGVMotivos.Rows[rowIndex].Cells[3].Value = motivo.RealizarEnHabitacion;
            _DGVMotivos.Rows[rowIndex].Cells[4].Value = motivo.CodigoTelefonico;

            // The alarms and tasks cells are true when at least one assigned worker type has that
            // flag set.
            _DGVMotivos.Rows[rowIndex].Cells[5].Value = motivo.QuienLoTieneAsignado.Any(x => x.Value.Alarmas);
            _DGVMotivos.Rows[rowIndex].Cells[6].Value = motivo.QuienLoTieneAsignado.Any(x => x.Value.Tareas);
            // Priority is zero-padded to 10 characters so the text column sorts in numeric order:
            // 7 becomes "0000000007" and 12 becomes "0000000012", which sorts after it.
            _DGVMotivos.Rows[rowIndex].Cells[Prioridad.Name].Value = motivo.Prioridad.ToString().PadLeft(10, '0');

            foreach (var tipoTrabajador in motivo.QuienLoTieneAsignado)
            {
                // For a worker type missing from the dictionary, FirstOrDefault yields a default
                // pair whose Value is 0; the check below skips it, and no worker column can sit at
                // index 0.
                var colIndex = IndiceColumnaTipoTrabajador.FirstOrDefault(x => x.Key.Equals(tipoTrabajador.Key)).Value;
                if (colIndex > 0)
                {
                    _DGVMotivos.Rows[rowIndex].Cells[colIndex].Value = true;
                }
            }

            // Every handler reads the motive back from this Tag, so it must be set on each row.
            _DGVMotivos.Rows[rowIndex].Tag = motivo;

            // Applies the filters right away so new and edited rows follow the current filter
            // state.
            AplicarFiltroAFilaMotivos(rowIndex);
        }

        /// <summary>
        /// Creates a motive with TipoAccion 5 and both alarms and tasks preset, and lets the modal
        /// dialog edit it in place; the row is added only when the dialog is accepted.
        /// </summary>
        private void _PanelMotivos_BotonNuevoPulsado(object sender)
        {
            var motivo = new SAMotivoCodificacion();
            motivo.TipoAccion = 5;
            var formulario = new Modulo_Avisos.Ventanas.FTipoMotivo(esMotivoNuevo: true, motivoCodificacion: motivo, _DC, _ListaCodigosTelefonicos);
            formulario.Alarmas = formulario.Tareas = true;

            PGDialogoModal dialogo = new PGDialogoModal();
            // The same validation handler serves both the new and the edit dialogs.
            dialogo.OnAceptar += new PGDialogoModal.Delegate_General(OnAceptarNuevoTipoMotivo);

            if (dialogo.Mostrar("Tipo motivo", "", formulario))
            {
                int rowIndex = _DGVMotivos.Rows.Add();
                CargarInfoMotivoCodificacionEnDGV(motivo, rowIndex);
                HayDatosModificadosEnMotivos = true;
            }
            // The dialog is disposed whether it was accepted or cancelled.
            dialogo.Dispose();
        }

        /// <summary>
        /// Edits the selected row's motive in the dialog and reloads the row when it is accepted.
        /// </summary>
        private void _PanelMotivos_BotonEditarPulsado(object sender)
        {
            if (_DGVMotivos.SelectedRows.Count == 0) return;
            if (_DGVMotivos.SelectedRows[0].Index == -1) return;

            int rowIndex = _DGVMotivos.SelectedRows[0].Index;
            var motivo = _DGVMotivos.Rows[rowIndex].Tag as SAMotivoCodificacion;

            var formulario = new Modulo_Avisos.Ventanas.FTipoMotivo(esMotivoNuevo: false, motivoCodificacion: motivo, _DC, _ListaCodigosTelefonicos);

            PGDialogoModal dialogo = new PGDialogoModal();
            dialogo.OnAceptar += new PGDialogoModal.Delegate_General(OnAceptarNuevoTipoMotivo);

            if (dialogo.Mostrar("Tipo motivo", "", formulario))
            {
                // When the dialog leaves the motive with no worker type, the user is warned, the
                // two assignment calls below are made for the TipoTrabajador property's type, and
                // the motive is marked inactive.
                if (motivo.QuienLoTieneAsignado.Keys.Count == 0)
                {
                    PGMessageBox.Avisar("No se puede eliminar la asignación del motivo porque ningún otro tipo de trabajador lo tiene asignado. Se va a marcar el motivo como NO ACTIVO");
                    motivo.AsignarMotivoATipoTrabajador((BD.SBA_TipoTrabajador.EnumTipoSistema)TipoTrabajador.ID, true);
                    motivo.AsignarMotivoATipoTrabajador((BD.SBA_TipoTrabajador.EnumTipoSistema)TipoTrabajador.ID, false);
                    motivo.Activo = false;
                }

                CargarInfoMotivoCodificacionEnDGV(motivo, rowIndex);
                HayDatosModificadosEnMotivos = true;
            }
            dialogo.Dispose();
        }

        /// <summary>
        /// Needs a selected row and the delete permission. If removing the motive from the context
        /// throws, the motive is marked inactive and saved instead, and its row stays in the grid
        /// reloaded; the modified flag is set in both cases.
        /// </summary>
        private void _PanelMotivos_BotonEliminarPulsado(object sender)
        {
            if (_DGVMotivos.SelectedRows.Count == 0) return;
            if (_DGVMotivos.SelectedRows[0].Index == -1) return;
            if (!_PermisoEliminar)
            {
                PGMessageBox.Avisar("No tiene permiso para eliminar motivos");
                return;
            }

            int rowIndex = _DGVMotivos.SelectedRows[0].Index;
            var motivo = _DGVMotivos.Rows[rowIndex].Tag as SAMotivoCodificacion;

            try
            {
                motivo.EliminarDeBD(_DC);
                _DGVMotivos.Rows.RemoveAt(rowIndex);
            }
            catch
            {
                PGMessageBox.Avisar("El motivo está en uso y no se puede eliminar. Se va a marcar como NO ACTIVO para que el sistema deje de utilizarlo");
                motivo.Activo = false;
                // Unlike LeerDatosMotivosDeControles, this save uses the default
                // UsoDelTipoMotivoAccion rather than Edicion.
                motivo.GuardarEnBD(new UsoDelTipoMotivoAccion(), _DC);
                CargarInfoMotivoCodificacionEnDGV(motivo, rowIndex);
            }

            HayDatosModificadosEnMotivos = true;
        }

        private void _PanelMotivos_BotonExtra1Pulsado(object sender)
        {
        }

        private bool OnAceptarCopiarTipoMotivo(object sender)
        {
            return true;
        }

        /// <summary>
        /// Accepts the dialog only when the FTipoMotivo form validates; any exception thrown while
        /// validating is treated as invalid.
        /// </summary>
        private bool OnAceptarNuevoTipoMotivo(object sender)
        {
            PGDialogoModal dialogo = sender as PGDialogoModal;

            Modulo_Avisos.Ventanas.FTipoMotivo formulario = dialogo.Control as Modulo_Avisos.Ventanas.FTipoMotivo;

            try
            {
                return formulario.ValidateData();
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion LÓGICA MOTIVOS

        #region EVENTOS CONTROLES

        /// <summary>
        /// Disposes the notice-type tabs and their embedded editors when the window closes, using
        /// the same loop as EscribirDatosEnControles.
        /// </summary>
        private void FConfiguracion_FormClosed(object sender, FormClosedEventArgs e)
        {
            while (_NavTiposAviso.Pages.Count > 0)
                _NavTiposAviso.Pages.First().Dispose();
        }

        /// <summary>
        /// Commits the pending cell edit as soon as checkbox content is clicked instead of waiting
        /// for the cell to lose focus.
        /// </summary>
        private void _DGVMotivos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            _DGVMotivos.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// The grid and its columns are read-only, so checkboxes are toggled here in code, only for
        /// data rows (the header row has index -1) in worker-type, Alarmas or Tareas columns.
        /// </summary>
        private void _DGVMotivos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            bool ColumnaPermiteEdicion()
            {
                return IndiceColumnaTipoTrabajador.Values.Contains(e.ColumnIndex) ||
                       _DGVMotivos.Columns[e.ColumnIndex].Name.Equals("Alarmas") ||
                       _DGVMotivos.Columns[e.ColumnIndex].Name.Equals("Tareas");
            }

            if (e.RowIndex >= 0)
            {
                if (ColumnaPermiteEdicion())
                {
                    ActualizarMotivoEnInterfaz(e);
                }
            }
        }

        /// <summary>
        /// Flips the clicked checkbox, enforces that alarms or tasks stay set and that at least one
        /// worker type stays checked, then updates the motive behind the row. Errors are logged and
        /// not rethrown.
        /// </summary>
        private void ActualizarMotivoEnInterfaz(DataGridViewCellEventArgs e)
        {
            DataGridViewRow fila = null;
            SAMotivoCodificacion motivoCodificacion = null;

            try
            {
                fila = _DGVMotivos.Rows[e.RowIndex];
                var columna = _DGVMotivos.Columns[e.ColumnIndex];

                // The new value is the opposite of what the cell currently shows;
                // EditedFormattedValue is read because it includes an uncommitted edit.
                bool nuevoValor = !Convert.ToBoolean(fila.Cells[e.ColumnIndex].EditedFormattedValue);
                _DGVMotivos.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = nuevoValor;

                var alarmas = System.Convert.ToBoolean(ObtenerCeldaColumna("Alarmas", e.RowIndex)?.Value ?? false);
                var tareas = System.Convert.ToBoolean(ObtenerCeldaColumna("Tareas", e.RowIndex)?.Value ?? false);

                // Example: with Alarmas checked and Tareas unchecked, clicking Alarmas leaves both
                // false, so Tareas is checked back on and tareas becomes true; a click in any
                // other column re-checks Alarmas.
                if (!alarmas && !tareas)
                {
                    //Solo se puede desactivar una de ellas
                    string nombreColumnaADesmarcar = columna.Name.Equals("Alarmas") ? "Tareas" : "Alarmas";
                    ModificarCheckColumna(nombreColumnaADesmarcar, true);
                    if (nombreColumnaADesmarcar.Equals("Alarmas")) alarmas = true;
                    else tareas = true;
                }

                //Comprobar que el tipo de motivo pertenezca al menos a un tipo de trabajador
                if (!TienePermisosTipoMotivoEnAlgúnTrabajador())
                {
                    // Undoes the toggle when no worker type would remain checked and returns
                    // before the motive object is changed.
                    fila.Cells[e.ColumnIndex].Value = !nuevoValor;
                    PGMessageBox.Avisar("Debe asignar el motivo al menos a un tipo de trabajador");
                    return;
                }

                motivoCodificacion = fila.Tag as SAMotivoCodificacion;
                // The motive's flags are updated first because the worker-type assignments below
                // copy them.
                motivoCodificacion.Alarmas = alarmas;
                motivoCodificacion.Tareas = tareas;
                ActualizarInformaciónTiposTrabajadorConMotivo();
            }
            catch (Exception ex)
            {
                PGLog.LogError("Modulo_Avisos.FConfiguracion.ActualizarMotivoEnInterfaz: " + ex.Message, ex);
            }

            // Finds a cell by column name; returns null when no column has that name, so the
            // readers above fall back to false.
            DataGridViewCell ObtenerCeldaColumna(string nombreColumna, int indiceFila)
            {
                DataGridViewCell celda = null;

                int? indiceColumna = _DGVMotivos.Columns.OfType<DataGridViewColumn>().FirstOrDefault(x => x.Name.Equals(nombreColumna))?.Index;
                if (indiceColumna > 0)
                {
                    celda = _DGVMotivos.Rows[indiceFila].Cells[(int)indiceColumna];
                }
                return celda;
            }

            // Rebuilds the motive's assignment map from the row: each checked worker column gets
            // an entry with the motive's current alarm and task flags, overwriting any previous
            // one, and each unchecked column has its entry removed.
            void ActualizarInformaciónTiposTrabajadorConMotivo()
            {
                foreach (DataGridViewCell celdaTipoTrabajador in fila.Cells.OfType<DataGridViewCell>().Where(x => IndiceColumnaTipoTrabajador.Values.ToArray().Contains( x.ColumnIndex)))
                {
                    // Reverse lookup from the cell's column index to the worker type that owns
                    // that column.
                    var tipoTrabajador = IndiceColumnaTipoTrabajador.FirstOrDefault(x => x.Value.Equals(celdaTipoTrabajador.ColumnIndex));

                    if (celdaTipoTrabajador.Value != null && (bool)celdaTipoTrabajador.Value)
                    {
                        motivoCodificacion.QuienLoTieneAsignado[tipoTrabajador.Key] = new TipoAvisoMotivoAccion
                        {
                            Alarmas = motivoCodificacion.Alarmas,
                            Tareas = motivoCodificacion.Tareas
                        };
                    }
                    else
                    {
                        motivoCodificacion.QuienLoTieneAsignado.Remove(tipoTrabajador.Key);
                    }
                }
            }

            // True when any worker-type cell in the row is checked; null cells count as unchecked.
            bool TienePermisosTipoMotivoEnAlgúnTrabajador()
            {
                return fila.Cells.OfType<DataGridViewCell>().Where(x => IndiceColumnaTipoTrabajador.Values.ToArray().Contains(x.ColumnIndex)).Any(x => Convert.ToBoolean(x.Value ?? false));
           }

            // Dereferences the found cell directly, so the named column must exist.
            void ModificarCheckColumna(string nombreColumna, bool chequear)
            {
                _DGVMotivos.Rows[e.RowIndex].Cells[ObtenerCeldaColumna(nombreColumna, e.RowIndex).ColumnIndex].Value = chequear;
            }
        }

        #endregion EVENTOS CONTROLES

        /// <summary>
        /// Returns the short header for a worker-type name, or the name itself when there is no
        /// match. Example: " ENFERMERAS Y AUXILIARES" matches after trimming and lowercasing and
        /// gives "Enferm y Aux.". A null input makes Trim throw; the error is logged and null is
        /// returned.
        /// </summary>
        private string Homologar(string cadenaAHomologar)
        {
            string cadenaHomologada = cadenaAHomologar;
            try
            {
                // With no match, FirstOrDefault yields a default pair whose Value is null, so the
                // original text is kept.
                cadenaHomologada = Homologaciones.FirstOrDefault(x => x.Key.Trim().ToLower().Equals(cadenaAHomologar.Trim().ToLower())).Value ?? cadenaAHomologar;
            }
            catch (Exception ex)
            {
                PGLog.LogError("Modulo_Avisos.FConfiguracion.Homologar: " + ex.Message, ex);
            }

            return cadenaHomologada;
        }

        /// <summary>
        /// Wired to every filter button: rebuilds the filter map, reapplies it to each row and
        /// refreshes the grid. Errors are logged and not rethrown.
        /// </summary>
        private void Filtrar_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ActualizarIndicesColumnasAFiltrarTablaMotivos();

                _DGVMotivos.Rows.OfType<DataGridViewRow>().ToList().ForEach(x => AplicarFiltroAFilaMotivos(x.Index));

                _DGVMotivos.Update();
                _DGVMotivos.RefreshEdit();
            }
            catch (Exception ex)
            {
                PGLog.LogError("ERROR: Modulo_Avisos.FConfiguracion.Filtrar_CheckedChanged: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Rebuilds the filter map from the buttons. Example: Activo, Alarmas and Medicos checked,
        /// with the Medicos column at 9, gives {2: true, 5: true, 9: true}.
        /// </summary>
        private void ActualizarIndicesColumnasAFiltrarTablaMotivos()
        {
            try
            {
                IndicesColumnasAFiltrarEnTablaMotivos.Clear();

                // The active column is always filtered, on the button's state, so with Activo
                // unchecked only rows whose active cell is false stay visible.
                IndicesColumnasAFiltrarEnTablaMotivos.Add(2, KcbtnFiltroActivo.Checked);

                if (KcbtnFiltroAlarmas.Checked)
                {
                    IndicesColumnasAFiltrarEnTablaMotivos.Add(5, true);
                }


                if (KcbtnFiltroTareas.Checked)
                {
                    IndicesColumnasAFiltrarEnTablaMotivos.Add(6, true);
                }


                // Only the four worker types handled in this switch can filter; a column for any
                // other type never adds an entry.
                foreach (var item in IndiceColumnaTipoTrabajador)
                {
                    bool chequear = false;
                    switch (item.Key)
                    {
                        case EnumTipoSistema.Mantenimiento:
                            {
                                chequear = KcbtnFiltroMantenimiento.Checked;
                                break;
                            }
                        case EnumTipoSistema.Limpieza:
                            {
                                chequear = KcbtnFiltroLimpieza.Checked;
                                break;
                            }
                        case EnumTipoSistema.Medicos:
                            {
                                chequear = KcbtnFiltroMedicos.Checked;
                                break;
                            }
                        case EnumTipoSistema.Enfermeras:
                            {
                                chequear = KcbtnFiltroEnfermeras.Checked;
                                break;
                            }
                    }

                    if (chequear)
                    {
                        IndicesColumnasAFiltrarEnTablaMotivos.Add((short)item.Value, true);
                    }
                }
            }
            catch (Exception ex)
            {
                PGLog.LogError("ERROR: Modulo_Avisos.FConfiguracion.ActualizarIndicesColumnasAFiltrarTablaMotivos: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Aplica el filtro obtenido de los checkboxes de selección del nombre de las columnas a la fila indicada en la tabla de motivos
        /// </summary>
        /// <param name="indiceFila"></param>
        private void AplicarFiltroAFilaMotivos(int indiceFila)
        {
            try
            {
                // Pairs each cell in the row with the filter entry for its column and keeps the
                // cells whose value (null read as false) equals the required value.
                var filtrosVigentes = _DGVMotivos.Rows[indiceFila].Cells.OfType<DataGridViewCell>().Join(
                                                                                                            IndicesColumnasAFiltrarEnTablaMotivos, //filtros activos
                                                                                                            celda => celda.ColumnIndex,             //Propiedad a emparejar del elemento 1
                                                                                                            filtro => filtro.Key,                   //Propiedad a emparejar del elemento 2
                                                                                                            (celda, filtro) => new { celda, filtro })   //resultado del join
                                                                                                        .Where(a => Convert.ToBoolean(a.celda.Value ?? false) == a.filtro.Value)
                                                                                                        .Select(a => a.celda);

                // A row stays visible only when every filter matched. Example: filters {2: true,
                // 5: true} on a row that is active but has no alarm give 1 match of 2, so the row
                // is hidden.
                _DGVMotivos.Rows[indiceFila].Visible = IndicesColumnasAFiltrarEnTablaMotivos.Count() == 0 || filtrosVigentes.Count() == IndicesColumnasAFiltrarEnTablaMotivos.Count();
            }
            catch (Exception ex)
            {
                PGLog.LogError("ERROR: Modulo_Avisos.FConfiguracion.AplicarFiltroAFilaMotivos: " + ex.Message, ex);
            }
        }

        #region DISEÑADOR

        /// <summary>
        /// Disposes the component container when it exists, then lets the base window dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the notice-type navigator in the first category panel and the table of filter
        /// buttons and motives grid in the second. It fixes the grid column order that positional
        /// indices rely on and wires the grid, button and window events that the handlers above
        /// depend on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FConfiguracion));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGVentana.PGCategoriaVentana();
            PGVentana.PGCategoriaVentana pgCategoriaVentana2 = new PGVentana.PGCategoriaVentana();
            _NavTiposAviso = new KryptonNavigator();
            Aviso_Mensaje = new KryptonPage();
            Aviso_Aviso = new KryptonPage();
            Aviso_Alarma = new KryptonPage();
            _NavPermisos = new KryptonNavigator();
            kryptonPage1 = new KryptonPage();
            _NavCodificaciones = new KryptonNavigator();
            kryptonPage2 = new KryptonPage();
            kryptonPanel2 = new KryptonPanel();
            _PanelMotivos = new PGControlPanelGestion();
            _DGVMotivos = new PGDataGridEnPanel();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            KcbtnFiltroEnfermeras = new KryptonCheckButton();
            KcbtnFiltroMedicos = new KryptonCheckButton();
            KcbtnFiltroLimpieza = new KryptonCheckButton();
            KcbtnFiltroMantenimiento = new KryptonCheckButton();
            panel2 = new Panel();
            KcbtnFiltroAlarmas = new KryptonCheckButton();
            KcbtnFiltroTareas = new KryptonCheckButton();
            panel3 = new Panel();
            KcbtnFiltroActivo = new KryptonCheckButton();
            dataGridViewImageColumn3 = new DataGridViewImageColumn();
            pgDataGridViewColumn_Extra3 = new PGDataGridViewColumn_Extra();
            kryptonDataGridViewCheckBoxColumn15 = new KryptonDataGridViewCheckBoxColumn();
            kryptonDataGridViewCheckBoxColumn16 = new KryptonDataGridViewCheckBoxColumn();
            kryptonDataGridViewTextBoxColumn11 = new KryptonDataGridViewTextBoxColumn();
            Alarmas = new KryptonDataGridViewCheckBoxColumn();
            Tareas = new KryptonDataGridViewCheckBoxColumn();
            Prioridad = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)PanelCategoria1).BeginInit();
            PanelCategoria1.SuspendLayout();
            ((ISupportInitialize)PanelCategoria2).BeginInit();
            PanelCategoria2.SuspendLayout();
            ((ISupportInitialize)PanelCategoria3).BeginInit();
            ((ISupportInitialize)PanelCategoria4).BeginInit();
            ((ISupportInitialize)PanelCategoria5).BeginInit();
            ((ISupportInitialize)PanelCategoria6).BeginInit();
            ((ISupportInitialize)PanelCategoria7).BeginInit();
            ((ISupportInitialize)PanelCategoria8).BeginInit();
            ((ISupportInitialize)PanelCategoria9).BeginInit();
            ((ISupportInitialize)PanelCategoria10).BeginInit();
            ((ISupportInitialize)PanelCategoria11).BeginInit();
            ((ISupportInitialize)PanelCategoria12).BeginInit();
            ((ISupportInitialize)PanelCategoria13).BeginInit();
            ((ISupportInitialize)PanelCategoria14).BeginInit();
            ((ISupportInitialize)PanelCategoria15).BeginInit();
            ((ISupportInitialize)PanelCategoria16).BeginInit();
            ((ISupportInitialize)PanelCategoria17).BeginInit();
            ((ISupportInitialize)PanelCategoria18).BeginInit();
            ((ISupportInitialize)PanelCategoria19).BeginInit();
            ((ISupportInitialize)PanelCategoria20).BeginInit();
            ((ISupportInitialize)_PanelFondo).BeginInit();
            ((ISupportInitialize)_NavTiposAviso).BeginInit();
            _NavTiposAviso.SuspendLayout();
            ((ISupportInitialize)Aviso_Mensaje).BeginInit();
            ((ISupportInitialize)Aviso_Aviso).BeginInit();
            ((ISupportInitialize)Aviso_Alarma).BeginInit();
            ((ISupportInitialize)_NavPermisos).BeginInit();
            _NavPermisos.SuspendLayout();
            ((ISupportInitialize)kryptonPage1).BeginInit();
            ((ISupportInitialize)_NavCodificaciones).BeginInit();
            _NavCodificaciones.SuspendLayout();
            ((ISupportInitialize)kryptonPage2).BeginInit();
            ((ISupportInitialize)kryptonPanel2).BeginInit();
            kryptonPanel2.SuspendLayout();
            _PanelMotivos.SuspendLayout();
            ((ISupportInitialize)_DGVMotivos).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // PanelCategoria1
            // 
            PanelCategoria1.Controls.Add(_NavTiposAviso);
            // 
            // PanelCategoria2
            // 
            PanelCategoria2.Controls.Add(tableLayoutPanel1);
            // 
            // _NavTiposAviso
            // 
            _NavTiposAviso.AllowPageReorder = false;
            resources.ApplyResources(_NavTiposAviso, "_NavTiposAviso");
            _NavTiposAviso.Bar.BarMapText = MapKryptonPageText.Text;
            _NavTiposAviso.Bar.BarOrientation = VisualOrientation.Left;
            _NavTiposAviso.Bar.CheckButtonStyle = ButtonStyle.InputControl;
            _NavTiposAviso.Bar.ItemMinimumSize = new Size(80, 20);
            _NavTiposAviso.Bar.ItemOrientation = ButtonOrientation.FixedTop;
            _NavTiposAviso.Bar.ItemSizing = BarItemSizing.SameWidthAndHeight;
            _NavTiposAviso.Button.ButtonDisplayLogic = ButtonDisplayLogic.None;
            _NavTiposAviso.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            _NavTiposAviso.Button.ContextButtonDisplay = ButtonDisplay.Hide;
            _NavTiposAviso.Group.GroupBackStyle = PaletteBackStyle.ButtonLowProfile;
            _NavTiposAviso.Group.GroupBorderStyle = PaletteBorderStyle.ButtonStandalone;
            _NavTiposAviso.Name = "_NavTiposAviso";
            _NavTiposAviso.NavigatorMode = NavigatorMode.BarCheckButtonGroupOutside;
            _NavTiposAviso.Pages.AddRange(new KryptonPage[] { Aviso_Mensaje, Aviso_Aviso, Aviso_Alarma });
            _NavTiposAviso.Panel.PanelBackStyle = PaletteBackStyle.ButtonLowProfile;
            _NavTiposAviso.SelectedIndex = 0;
            _NavTiposAviso.ToolTips.AllowPageToolTips = true;
            // 
            // Aviso_Mensaje
            // 
            Aviso_Mensaje.AutoHiddenSlideSize = new Size(200, 200);
            resources.ApplyResources(Aviso_Mensaje, "Aviso_Mensaje");
            Aviso_Mensaje.Flags = 65534;
            Aviso_Mensaje.LastVisibleSet = true;
            Aviso_Mensaje.Name = "Aviso_Mensaje";
            Aviso_Mensaje.UniqueName = "7E26649383C0410E7E26649383C0410E";
            // 
            // Aviso_Aviso
            // 
            Aviso_Aviso.AutoHiddenSlideSize = new Size(200, 200);
            Aviso_Aviso.Flags = 65534;
            Aviso_Aviso.LastVisibleSet = true;
            resources.ApplyResources(Aviso_Aviso, "Aviso_Aviso");
            Aviso_Aviso.Name = "Aviso_Aviso";
            Aviso_Aviso.UniqueName = "D3017DE5A9724035D3017DE5A9724035";
            // 
            // Aviso_Alarma
            // 
            Aviso_Alarma.AutoHiddenSlideSize = new Size(200, 200);
            Aviso_Alarma.Flags = 65534;
            Aviso_Alarma.LastVisibleSet = true;
            resources.ApplyResources(Aviso_Alarma, "Aviso_Alarma");
            Aviso_Alarma.Name = "Aviso_Alarma";
            Aviso_Alarma.UniqueName = "4D60732A026241484D60732A02624148";
            // 
            // _NavPermisos
            // 
            _NavPermisos.AllowPageReorder = false;
            resources.ApplyResources(_NavPermisos, "_NavPermisos");
            _NavPermisos.Bar.BarMapText = MapKryptonPageText.Text;
            _NavPermisos.Bar.BarOrientation = VisualOrientation.Left;
            _NavPermisos.Bar.CheckButtonStyle = ButtonStyle.InputControl;
            _NavPermisos.Bar.ItemMinimumSize = new Size(80, 20);
            _NavPermisos.Bar.ItemOrientation = ButtonOrientation.FixedTop;
            _NavPermisos.Bar.ItemSizing = BarItemSizing.SameWidthAndHeight;
            _NavPermisos.Button.ButtonDisplayLogic = ButtonDisplayLogic.None;
            _NavPermisos.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            _NavPermisos.Button.ContextButtonDisplay = ButtonDisplay.Hide;
            _NavPermisos.Group.GroupBackStyle = PaletteBackStyle.ButtonLowProfile;
            _NavPermisos.Group.GroupBorderStyle = PaletteBorderStyle.ButtonStandalone;
            _NavPermisos.Name = "_NavPermisos";
            _NavPermisos.NavigatorMode = NavigatorMode.BarCheckButtonGroupOutside;
            _NavPermisos.Pages.AddRange(new KryptonPage[] { kryptonPage1 });
            _NavPermisos.Panel.PanelBackStyle = PaletteBackStyle.ButtonLowProfile;
            _NavPermisos.SelectedIndex = 0;
            _NavPermisos.ToolTips.AllowPageToolTips = true;
            // 
            // kryptonPage1
            // 
            kryptonPage1.AutoHiddenSlideSize = new Size(200, 200);
            kryptonPage1.Flags = 65534;
            kryptonPage1.LastVisibleSet = true;
            resources.ApplyResources(kryptonPage1, "kryptonPage1");
            kryptonPage1.Name = "kryptonPage1";
            kryptonPage1.UniqueName = "9B45A213DFCE461A5E9DAF0D59A09A1D";
            // 
            // _NavCodificaciones
            // 
            _NavCodificaciones.AllowPageReorder = false;
            resources.ApplyResources(_NavCodificaciones, "_NavCodificaciones");
            _NavCodificaciones.Bar.BarMapText = MapKryptonPageText.Text;
            _NavCodificaciones.Bar.BarOrientation = VisualOrientation.Left;
            _NavCodificaciones.Bar.CheckButtonStyle = ButtonStyle.InputControl;
            _NavCodificaciones.Bar.ItemMinimumSize = new Size(80, 20);
            _NavCodificaciones.Bar.ItemOrientation = ButtonOrientation.FixedTop;
            _NavCodificaciones.Bar.ItemSizing = BarItemSizing.SameWidthAndHeight;
            _NavCodificaciones.Button.ButtonDisplayLogic = ButtonDisplayLogic.None;
            _NavCodificaciones.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            _NavCodificaciones.Button.ContextButtonDisplay = ButtonDisplay.Hide;
            _NavCodificaciones.Group.GroupBackStyle = PaletteBackStyle.ButtonLowProfile;
            _NavCodificaciones.Group.GroupBorderStyle = PaletteBorderStyle.ButtonStandalone;
            _NavCodificaciones.Name = "_NavCodificaciones";
            _NavCodificaciones.NavigatorMode = NavigatorMode.BarCheckButtonGroupOutside;
            _NavCodificaciones.Pages.AddRange(new KryptonPage[] { kryptonPage2 });
            _NavCodificaciones.Panel.PanelBackStyle = PaletteBackStyle.ButtonLowProfile;
            _NavCodificaciones.SelectedIndex = 0;
            _NavCodificaciones.ToolTips.AllowPageToolTips = true;
            // 
            // kryptonPage2
            // 
            kryptonPage2.AutoHiddenSlideSize = new Size(200, 200);
            kryptonPage2.Flags = 65534;
            kryptonPage2.LastVisibleSet = true;
            resources.ApplyResources(kryptonPage2, "kryptonPage2");
            kryptonPage2.Name = "kryptonPage2";
            kryptonPage2.UniqueName = "9B45A213DFCE461A5E9DAF0D59A09A1D";
            // 
            // kryptonPanel2
            // 
            tableLayoutPanel1.SetColumnSpan(kryptonPanel2, 3);
            kryptonPanel2.Controls.Add(_PanelMotivos);
            resources.ApplyResources(kryptonPanel2, "kryptonPanel2");
            kryptonPanel2.Name = "kryptonPanel2";
            kryptonPanel2.StateCommon.Color1 = Color.White;
            // 
            // _PanelMotivos
            // 
            resources.ApplyResources(_PanelMotivos, "_PanelMotivos");
            _PanelMotivos.BackColor = Color.Transparent;
            _PanelMotivos.BotonBajarEnabled = false;
            _PanelMotivos.BotonBajarVisible = false;
            _PanelMotivos.BotonEditarEnabled = false;
            _PanelMotivos.BotonEditarVisible = true;
            _PanelMotivos.BotonEliminarEnabled = false;
            _PanelMotivos.BotonEliminarVisible = true;
            _PanelMotivos.BotonExtra1Enabled = true;
            _PanelMotivos.BotonExtra1Imagen = (Image)resources.GetObject("_PanelMotivos.BotonExtra1Imagen");
            _PanelMotivos.BotonExtra1Visible = false;
            _PanelMotivos.BotonExtra2Enabled = true;
            _PanelMotivos.BotonExtra2Imagen = (Image)resources.GetObject("_PanelMotivos.BotonExtra2Imagen");
            _PanelMotivos.BotonExtra2Visible = false;
            _PanelMotivos.BotonNuevoEnabled = true;
            _PanelMotivos.BotonNuevoVisible = true;
            _PanelMotivos.BotonSubirEnabled = false;
            _PanelMotivos.BotonSubirVisible = false;
            _PanelMotivos.Controls.Add(_DGVMotivos);
            _PanelMotivos.Imagen = null;
            _PanelMotivos.Name = "_PanelMotivos";
            _PanelMotivos.SoloLectura = false;
            _PanelMotivos.BotonNuevoPulsado += new PGControlPanelGestion.Delegate_BotonPulsado(_PanelMotivos_BotonNuevoPulsado);
            _PanelMotivos.BotonEliminarPulsado += new PGControlPanelGestion.Delegate_BotonPulsado(_PanelMotivos_BotonEliminarPulsado);
            _PanelMotivos.BotonEditarPulsado += new PGControlPanelGestion.Delegate_BotonPulsado(_PanelMotivos_BotonEditarPulsado);
            // 
            // _DGVMotivos
            // 
            _DGVMotivos.AllowUserToAddRows = false;
            _DGVMotivos.AllowUserToDeleteRows = false;
            _DGVMotivos.AllowUserToResizeRows = false;
            _DGVMotivos.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            _DGVMotivos.Columns.AddRange(new DataGridViewColumn[] {
                dataGridViewImageColumn3,
                pgDataGridViewColumn_Extra3,
                kryptonDataGridViewCheckBoxColumn15,
                kryptonDataGridViewCheckBoxColumn16,
                kryptonDataGridViewTextBoxColumn11,
                Alarmas,
                Tareas,
                Prioridad});
            resources.ApplyResources(_DGVMotivos, "_DGVMotivos");
            _DGVMotivos.GridStyles.Style = DataGridViewStyle.Custom1;
            _DGVMotivos.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundCustom1;
            _DGVMotivos.GridStyles.StyleColumn = GridStyle.Custom1;
            _DGVMotivos.GridStyles.StyleDataCells = GridStyle.Custom1;
            _DGVMotivos.GridStyles.StyleRow = GridStyle.Custom1;
            _DGVMotivos.MultiSelect = false;
            _DGVMotivos.Name = "_DGVMotivos";
            _DGVMotivos.ReadOnly = true;
            _DGVMotivos.RowHeadersVisible = false;
            _DGVMotivos.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            _DGVMotivos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _DGVMotivos.SuspenderRepintado = false;
            _DGVMotivos.CellClick += new DataGridViewCellEventHandler(_DGVMotivos_CellClick);
            _DGVMotivos.CellContentClick += new DataGridViewCellEventHandler(_DGVMotivos_CellContentClick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(kryptonPanel2, 0, 1);
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Controls.Add(panel2, 2, 0);
            tableLayoutPanel1.Controls.Add(panel3, 1, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            panel1.Controls.Add(KcbtnFiltroEnfermeras);
            panel1.Controls.Add(KcbtnFiltroMedicos);
            panel1.Controls.Add(KcbtnFiltroLimpieza);
            panel1.Controls.Add(KcbtnFiltroMantenimiento);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // KcbtnFiltroEnfermeras
            // 
            KcbtnFiltroEnfermeras.Checked = true;
            KcbtnFiltroEnfermeras.Cursor = Cursors.Hand;
            resources.ApplyResources(KcbtnFiltroEnfermeras, "KcbtnFiltroEnfermeras");
            KcbtnFiltroEnfermeras.Name = "KcbtnFiltroEnfermeras";
            KcbtnFiltroEnfermeras.Tag = "-1";
            KcbtnFiltroEnfermeras.Values.Text = resources.GetString("KcbtnFiltroEnfermeras.Values.Text");
            KcbtnFiltroEnfermeras.CheckedChanged += new EventHandler(Filtrar_CheckedChanged);
            // 
            // KcbtnFiltroMedicos
            // 
            KcbtnFiltroMedicos.Cursor = Cursors.Hand;
            resources.ApplyResources(KcbtnFiltroMedicos, "KcbtnFiltroMedicos");
            KcbtnFiltroMedicos.Name = "KcbtnFiltroMedicos";
            KcbtnFiltroMedicos.Tag = "-2";
            KcbtnFiltroMedicos.Values.Text = resources.GetString("KcbtnFiltroMedicos.Values.Text");
            KcbtnFiltroMedicos.CheckedChanged += new EventHandler(Filtrar_CheckedChanged);
            // 
            // KcbtnFiltroLimpieza
            // 
            KcbtnFiltroLimpieza.Cursor = Cursors.Hand;
            resources.ApplyResources(KcbtnFiltroLimpieza, "KcbtnFiltroLimpieza");
            KcbtnFiltroLimpieza.Name = "KcbtnFiltroLimpieza";
            KcbtnFiltroLimpieza.Tag = "-3";
            KcbtnFiltroLimpieza.Values.Text = resources.GetString("KcbtnFiltroLimpieza.Values.Text");
            KcbtnFiltroLimpieza.CheckedChanged += new EventHandler(Filtrar_CheckedChanged);
            // 
            // KcbtnFiltroMantenimiento
            // 
            KcbtnFiltroMantenimiento.Cursor = Cursors.Hand;
            resources.ApplyResources(KcbtnFiltroMantenimiento, "KcbtnFiltroMantenimiento");
            KcbtnFiltroMantenimiento.Name = "KcbtnFiltroMantenimiento";
            KcbtnFiltroMantenimiento.Tag = "-4";
            KcbtnFiltroMantenimiento.Values.ImageTransparentColor = (Color)resources.GetObject("KcbtnFiltroMantenimiento.Values.ImageTransparentColor");
            KcbtnFiltroMantenimiento.Values.Text = resources.GetString("KcbtnFiltroMantenimiento.Values.Text");
            KcbtnFiltroMantenimiento.CheckedChanged += new EventHandler(Filtrar_CheckedChanged);
            // 
            // panel2
            // 
            panel2.Controls.Add(KcbtnFiltroAlarmas);
            panel2.Controls.Add(KcbtnFiltroTareas);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // KcbtnFiltroAlarmas
            // 
            KcbtnFiltroAlarmas.Cursor = Cursors.Hand;
            resources.ApplyResources(KcbtnFiltroAlarmas, "KcbtnFiltroAlarmas");
            KcbtnFiltroAlarmas.Name = "KcbtnFiltroAlarmas";
            KcbtnFiltroAlarmas.Tag = "5";
            KcbtnFiltroAlarmas.Values.Text = resources.GetString("KcbtnFiltroAlarmas.Values.Text");
            KcbtnFiltroAlarmas.CheckedChanged += new EventHandler(Filtrar_CheckedChanged);
            // 
            // KcbtnFiltroTareas
            // 
            KcbtnFiltroTareas.Cursor = Cursors.Hand;
            resources.ApplyResources(KcbtnFiltroTareas, "KcbtnFiltroTareas");
            KcbtnFiltroTareas.Name = "KcbtnFiltroTareas";
            KcbtnFiltroTareas.Tag = "6";
            KcbtnFiltroTareas.Values.Text = resources.GetString("KcbtnFiltroTareas.Values.Text");
            KcbtnFiltroTareas.CheckedChanged += new EventHandler(Filtrar_CheckedChanged);
            // 
            // panel3
            // 
            panel3.Controls.Add(KcbtnFiltroActivo);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // KcbtnFiltroActivo
            // 
            KcbtnFiltroActivo.Checked = true;
            KcbtnFiltroActivo.Cursor = Cursors.Hand;
            resources.ApplyResources(KcbtnFiltroActivo, "KcbtnFiltroActivo");
            KcbtnFiltroActivo.Name = "KcbtnFiltroActivo";
            KcbtnFiltroActivo.Tag = "5";
            KcbtnFiltroActivo.Values.Text = resources.GetString("KcbtnFiltroActivo.Values.Text");
            KcbtnFiltroActivo.CheckedChanged += new EventHandler(Filtrar_CheckedChanged);
            // 
            // dataGridViewImageColumn3
            // 
            resources.ApplyResources(dataGridViewImageColumn3, "dataGridViewImageColumn3");
            dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            dataGridViewImageColumn3.ReadOnly = true;
            // 
            // pgDataGridViewColumn_Extra3
            // 
            pgDataGridViewColumn_Extra3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(pgDataGridViewColumn_Extra3, "pgDataGridViewColumn_Extra3");
            pgDataGridViewColumn_Extra3.Name = "pgDataGridViewColumn_Extra3";
            pgDataGridViewColumn_Extra3.ReadOnly = true;
            // 
            // kryptonDataGridViewCheckBoxColumn15
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = false;
            kryptonDataGridViewCheckBoxColumn15.DefaultCellStyle = dataGridViewCellStyle1;
            kryptonDataGridViewCheckBoxColumn15.FalseValue = null;
            resources.ApplyResources(kryptonDataGridViewCheckBoxColumn15, "kryptonDataGridViewCheckBoxColumn15");
            kryptonDataGridViewCheckBoxColumn15.IndeterminateValue = null;
            kryptonDataGridViewCheckBoxColumn15.Name = "kryptonDataGridViewCheckBoxColumn15";
            kryptonDataGridViewCheckBoxColumn15.ReadOnly = true;
            kryptonDataGridViewCheckBoxColumn15.Resizable = DataGridViewTriState.True;
            kryptonDataGridViewCheckBoxColumn15.TrueValue = null;
            // 
            // kryptonDataGridViewCheckBoxColumn16
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = false;
            kryptonDataGridViewCheckBoxColumn16.DefaultCellStyle = dataGridViewCellStyle2;
            kryptonDataGridViewCheckBoxColumn16.FalseValue = null;
            resources.ApplyResources(kryptonDataGridViewCheckBoxColumn16, "kryptonDataGridViewCheckBoxColumn16");
            kryptonDataGridViewCheckBoxColumn16.IndeterminateValue = null;
            kryptonDataGridViewCheckBoxColumn16.Name = "kryptonDataGridViewCheckBoxColumn16";
            kryptonDataGridViewCheckBoxColumn16.ReadOnly = true;
            kryptonDataGridViewCheckBoxColumn16.Resizable = DataGridViewTriState.True;
            kryptonDataGridViewCheckBoxColumn16.TrueValue = null;
            // 
            // kryptonDataGridViewTextBoxColumn11
            // 
            resources.ApplyResources(kryptonDataGridViewTextBoxColumn11, "kryptonDataGridViewTextBoxColumn11");
            kryptonDataGridViewTextBoxColumn11.Name = "kryptonDataGridViewTextBoxColumn11";
            kryptonDataGridViewTextBoxColumn11.ReadOnly = true;
            kryptonDataGridViewTextBoxColumn11.Resizable = DataGridViewTriState.True;
            kryptonDataGridViewTextBoxColumn11.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Alarmas
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = false;
            Alarmas.DefaultCellStyle = dataGridViewCellStyle3;
            Alarmas.FalseValue = null;
            resources.ApplyResources(Alarmas, "Alarmas");
            Alarmas.IndeterminateValue = null;
            Alarmas.Name = "Alarmas";
            Alarmas.ReadOnly = true;
            Alarmas.Resizable = DataGridViewTriState.True;
            Alarmas.SortMode = DataGridViewColumnSortMode.Automatic;
            Alarmas.TrueValue = null;
            // 
            // Tareas
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = false;
            Tareas.DefaultCellStyle = dataGridViewCellStyle4;
            Tareas.FalseValue = null;
            resources.ApplyResources(Tareas, "Tareas");
            Tareas.IndeterminateValue = null;
            Tareas.Name = "Tareas";
            Tareas.ReadOnly = true;
            Tareas.Resizable = DataGridViewTriState.True;
            Tareas.SortMode = DataGridViewColumnSortMode.Automatic;
            Tareas.TrueValue = null;
            // 
            // Prioridad
            // 
            resources.ApplyResources(Prioridad, "Prioridad");
            Prioridad.Name = "Prioridad";
            Prioridad.ReadOnly = true;
            // 
            // FConfiguracion
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 0;
            pgCategoriaVentana1.Panel = PanelCategoria1;
            pgCategoriaVentana1.SoloLectura = false;
            pgCategoriaVentana1.Visible = true;
            resources.ApplyResources(pgCategoriaVentana2, "pgCategoriaVentana2");
            pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana2.NumPanel = 1;
            pgCategoriaVentana2.Panel = PanelCategoria2;
            pgCategoriaVentana2.SoloLectura = false;
            pgCategoriaVentana2.Visible = true;
            Categorias.Add(pgCategoriaVentana1);
            Categorias.Add(pgCategoriaVentana2);
            Name = "FConfiguracion";
            FormClosed += new FormClosedEventHandler(FConfiguracion_FormClosed);
            Load += new EventHandler(FConfiguracion_Load);
            ((ISupportInitialize)PanelCategoria1).EndInit();
            PanelCategoria1.ResumeLayout(false);
            ((ISupportInitialize)PanelCategoria2).EndInit();
            PanelCategoria2.ResumeLayout(false);
            ((ISupportInitialize)PanelCategoria3).EndInit();
            ((ISupportInitialize)PanelCategoria4).EndInit();
            ((ISupportInitialize)PanelCategoria5).EndInit();
            ((ISupportInitialize)PanelCategoria6).EndInit();
            ((ISupportInitialize)PanelCategoria7).EndInit();
            ((ISupportInitialize)PanelCategoria8).EndInit();
            ((ISupportInitialize)PanelCategoria9).EndInit();
            ((ISupportInitialize)PanelCategoria10).EndInit();
            ((ISupportInitialize)PanelCategoria11).EndInit();
            ((ISupportInitialize)PanelCategoria12).EndInit();
            ((ISupportInitialize)PanelCategoria13).EndInit();
            ((ISupportInitialize)PanelCategoria14).EndInit();
            ((ISupportInitialize)PanelCategoria15).EndInit();
            ((ISupportInitialize)PanelCategoria16).EndInit();
            ((ISupportInitialize)PanelCategoria17).EndInit();
            ((ISupportInitialize)PanelCategoria18).EndInit();
            ((ISupportInitialize)PanelCategoria19).EndInit();
            ((ISupportInitialize)PanelCategoria20).EndInit();
            ((ISupportInitialize)_PanelFondo).EndInit();
            ((ISupportInitialize)_NavTiposAviso).EndInit();
            _NavTiposAviso.ResumeLayout(false);
            ((ISupportInitialize)Aviso_Mensaje).EndInit();
            ((ISupportInitialize)Aviso_Aviso).EndInit();
            ((ISupportInitialize)Aviso_Alarma).EndInit();
            ((ISupportInitialize)_NavPermisos).EndInit();
            _NavPermisos.ResumeLayout(false);
            ((ISupportInitialize)kryptonPage1).EndInit();
            ((ISupportInitialize)_NavCodificaciones).EndInit();
            _NavCodificaciones.ResumeLayout(false);
            ((ISupportInitialize)kryptonPage2).EndInit();
            ((ISupportInitialize)kryptonPanel2).EndInit();
            kryptonPanel2.ResumeLayout(false);
            kryptonPanel2.PerformLayout();
            _PanelMotivos.ResumeLayout(false);
            ((ISupportInitialize)_DGVMotivos).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion DISEÑADOR
    }
}
