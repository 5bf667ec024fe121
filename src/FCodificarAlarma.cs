/*
 * A dialog for coding a notice: the user picks a reference client, a reason and observations, then
 * fills in the parameters of the chosen reason. The caller sets Config and Aviso before the form
 * loads, and can also set MotivoSeleccionado and IdTipoTrabajador. On Load, the three GestorClase
 * fields are shown, hidden or made mandatory according to Config, and their lists are read from
 * the database. Picking a reason loads its active parameters into the grid. The edit button opens
 * a modal editor that writes the new value straight into the parameter object stored in the row
 * Tag. The caller then calls ValidarDatos and reads the result from MotivoSeleccionado.
 */
using ComponentFactory.Krypton.Toolkit;
using static Modulo_Avisos.FMonitorAsistencial;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
using PAComun.SistemaAvisos;
using PGNucleo;
using static PGNucleo.GestorClase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Modulo_Avisos
{
    public class FCodificarAlarma : KryptonForm
    {
        #region Designer
        private IContainer components;
        private PGControlPanelGestion _PGParametros;
        private PGNucleo.Controles.PGDataGridEnPanel _DGParametros;
        private GestorClase _GCMotivo;
        private DataGridViewTextBoxColumn _NomParam;
        private DataGridViewTextBoxColumn _ValParam;
        private DataGridViewTextBoxColumn _IdParam;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three GestorClase fields REFERENCIA, MOTIVO and OBSERVACIONES.
        /// FGestionAviso_Load and _GCMotivo_ValorCambiado find these fields by those names, so
        /// renaming one here breaks those lookups. This method also wires the edit button and the
        /// Load event.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCodificarAlarma));
            GestorClase.CampoCombo campoCombo1 = new GestorClase.CampoCombo();
            GestorClase.CampoCombo campoCombo2 = new GestorClase.CampoCombo();
            GestorClase.CampoTexto campoTexto1 = new GestorClase.CampoTexto();
            _PGParametros = new PGNucleo.PGControlPanelGestion();
            _DGParametros = new PGNucleo.Controles.PGDataGridEnPanel();
            _NomParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            _ValParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            _IdParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            _GCMotivo = new GestorClase();
            kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            _PGParametros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_DGParametros).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_GCMotivo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // _PGParametros
            // 
            _PGParametros.BackColor = System.Drawing.Color.White;
            _PGParametros.BotonBajarEnabled = false;
            resources.ApplyResources(_PGParametros, "_PGParametros");
            _PGParametros.BotonBajarVisible = false;
            _PGParametros.BotonEditarEnabled = false;
            _PGParametros.BotonEditarVisible = true;
            _PGParametros.BotonEliminarEnabled = false;
            _PGParametros.BotonEliminarVisible = false;
            _PGParametros.BotonExtra1Enabled = true;
            _PGParametros.BotonExtra1Imagen = (System.Drawing.Image)resources.GetObject("_PGParametros.BotonExtra1Imagen");
            _PGParametros.BotonExtra1Visible = false;
            _PGParametros.BotonExtra2Enabled = true;
            _PGParametros.BotonExtra2Imagen = (System.Drawing.Image)resources.GetObject("_PGParametros.BotonExtra2Imagen");
            _PGParametros.BotonExtra2Visible = false;
            _PGParametros.BotonNuevoEnabled = true;
            _PGParametros.BotonNuevoVisible = false;
            _PGParametros.BotonSubirEnabled = false;
            _PGParametros.BotonSubirVisible = false;
            _PGParametros.Controls.Add(_DGParametros);
            _PGParametros.Imagen = null;
            _PGParametros.Name = "_PGParametros";
            _PGParametros.SoloLectura = false;
            _PGParametros.BotonEditarPulsado += _PGParametros_BotonEditarPulsado;
            // 
            // _DGParametros
            // 
            _DGParametros.AllowUserToAddRows = false;
            _DGParametros.AllowUserToDeleteRows = false;
            _DGParametros.AllowUserToResizeRows = false;
            _DGParametros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            _DGParametros.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            _DGParametros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { _NomParam, _ValParam, _IdParam });
            resources.ApplyResources(_DGParametros, "_DGParametros");
            _DGParametros.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            _DGParametros.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            _DGParametros.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            _DGParametros.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            _DGParametros.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            _DGParametros.MultiSelect = false;
            _DGParametros.Name = "_DGParametros";
            _DGParametros.ReadOnly = true;
            _DGParametros.RowHeadersVisible = false;
            _DGParametros.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            _DGParametros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            _DGParametros.SuspenderRepintado = false;
            _NomParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(_NomParam, "_NomParam");
            _NomParam.Name = "_NomParam";
            _NomParam.ReadOnly = true;
            _ValParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(_ValParam, "_ValParam");
            _ValParam.Name = "_ValParam";
            _ValParam.ReadOnly = true;
            resources.ApplyResources(_IdParam, "_IdParam");
            _IdParam.Name = "_IdParam";
            _IdParam.ReadOnly = true;
            // 
            // _GCMotivo
            // 
            _GCMotivo.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            _GCMotivo.BackColor = System.Drawing.Color.White;
            campoCombo1.DisplayMember = "Nombre";
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "REFERENCIA";
            campoCombo1.SeparacionVertical = 1;
            campoCombo1.Tag = null;
            campoCombo1.ValueMember = "ID";
            campoCombo2.DisplayMember = "";
            resources.ApplyResources(campoCombo2, "campoCombo2");
            campoCombo2.Nombre = "MOTIVO";
            campoCombo2.SeparacionVertical = 1;
            campoCombo2.Tag = null;
            campoCombo2.ValueMember = "";
            campoTexto1.Altura = 130;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.MultiLinea = true;
            campoTexto1.Nombre = "OBSERVACIONES";
            campoTexto1.SeparacionVertical = 1;
            campoTexto1.SeparadorMAC = ':';
            campoTexto1.Tag = null;
            campoTexto1.ValorInicial = null;
            _GCMotivo.Configuracion.Add(campoCombo1);
            _GCMotivo.Configuracion.Add(campoCombo2);
            _GCMotivo.Configuracion.Add(campoTexto1);
            _GCMotivo.ImagenCabecera = null;
            resources.ApplyResources(_GCMotivo, "_GCMotivo");
            _GCMotivo.ModoVisualizacion = GestorClase.ModoVisualizacionGC.EnPanelScrollHorizontal;
            _GCMotivo.MostrarCabecera = true;
            _GCMotivo.MostrarColumnaChecks = false;
            _GCMotivo.Name = "_GCMotivo";
            _GCMotivo.OrigenDatos = null;
            _GCMotivo.SeparacionCabecera = 0;
            _GCMotivo.SeparacionVertical = 3;
            _GCMotivo.SoloLectura = false;
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Controls.Add(_GCMotivo);
            kryptonPanel1.Controls.Add(_PGParametros);
            resources.ApplyResources(kryptonPanel1, "kryptonPanel1");
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // FCodificarAlarma
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(kryptonPanel1);
            Name = "FCodificarAlarma";
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += FGestionAviso_Load;
            _PGParametros.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_DGParametros).EndInit();
            ((System.ComponentModel.ISupportInitialize)_GCMotivo).EndInit();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Designer

        #region Atributos, propiedades, indexadores
        /// <summary>
        /// Serves as both input and output. If set before Load, the reason is shown as a fixed
        /// label. Otherwise ActualizarInfoMotivoSeleccionado sets it. The parameter edits made in
        /// the dialog change its ListaParametros objects in place.
        /// </summary>
        public SAMotivoCodificacion MotivoSeleccionado { get; set; }
        public SAConfiguracionTipoAccion Config { get; set; }
        public SAAviso Aviso { get; internal set; }
        /// <summary>
        /// The default of 0 makes the user a global supervisor, who sees every active reason. A
        /// null value does not count as 0, so the reason list is still filtered by worker type.
        /// </summary>
        public int? IdTipoTrabajador { get; set; } = 0;
        private bool EsSupervisorGlobal => IdTipoTrabajador == 0;
        #endregion Atributos, propiedades, indexadores

        #region Constructores y destructores
        public FCodificarAlarma()
        {
            InitializeComponent();
        }

        #endregion Constructores y destructores

        #region Eventos y delegados
        /// <summary>
        /// Config is read without a null check, and Aviso is read whenever the reference or reason
        /// list is built, so both must be assigned before the form is shown. Updates to the fields
        /// stay suspended until the end, while each field is configured.
        /// </summary>
        private void FGestionAviso_Load(object sender, EventArgs e)
        {
            _GCMotivo.SuspenderActualizaciones = true;

            CampoCombo cReferencia = (CampoCombo)_GCMotivo["REFERENCIA"];
            // Each of the three fields follows the same rule: a requirement of No hides the field,
            // Si makes it mandatory, and any other value shows it as optional.
            if (Config.EdicionReferencia != SAConfiguracionTipoAccion.TipoRequerimiento.No)
            {
                List<MiReferencia> referencias = new List<MiReferencia>();

                int? idReferencia = null;

                // The handler is attached before the value is cleared and the list is assigned, so
                // it also sees those programmatic changes.
                cReferencia.CambioSeleccion += CReferencia_CambioSeleccion;
                cReferencia.Valor = null;

                using (BD.BDDataContext DB = new BD.BDDataContext())
                {
                    if (Config.TiposActorReferenciaPermitidos.Contains(SATipoActor.Cliente))
                    {
                        cReferencia.Etiqueta = Properties.Resources.ConsultasAvisos_Cliente;

                        if (Aviso.IDZona != null)
                        {
                            // The zone used is the one returned for the notice's zone at the
                            // current time. The code falls back to Aviso.IDZona itself when the
                            // query returns null.
                            var idZona = DB.PLA_LeerHabitacionActividad(null, null, Aviso.IDZona, DateTime.Now) ?? Aviso.IDZona;

                            List<BD.PLA_LeerClientesEnZonaResult> idClientesEnZona = DB.PLA_LeerClientesEnZona(idZona).ToList();

                            // Keeps only actors of the client type whose ID appears among the
                            // clients found in that zone.
                            var clientesEnZona = DB.VSBA_Actors.Where(a => a.IDTipoActor == (short)SATipoActor.Cliente && idClientesEnZona.Select(i => i.IDCliente).Contains(a.IDActor))
                                    .ToList();
                            referencias.AddRange(clientesEnZona.Select(cz => new MiReferencia(cz.IDActor, cz.Nombre)).ToList());
                        }
                    }

                    // Makes sure the notice's own reference is in the list and preselected. If the
                    // zone query did not return it, it is read by actor type and ID and appended.
                    // If that read finds nothing, no entry is preselected.
                    if (Aviso.Referencia != null)
                    {
                        if (!referencias.Exists(r => r.ID == Aviso.Referencia.ID))
                        {
                            var referenciaAviso = DB.VSBA_Actors.FirstOrDefault(a => a.IDTipoActor == Aviso.Referencia.IDTipoActor && a.IDActor == Aviso.Referencia.ID);

                            if (referenciaAviso != null)
                            {
                                MiReferencia rAdd = new MiReferencia(referenciaAviso.IDActor, referenciaAviso.Nombre);
                                referencias.Add(rAdd);

                                idReferencia = rAdd.ID;
                            }
                        }
                        else
                        {
                            idReferencia = Aviso.Referencia.ID;
                        }
                    }
                }

                // The search entry always goes last, after the real clients. Selecting it is
                // handled by CReferencia_CambioSeleccion.
                referencias.Add(MiReferencia.Buscar);

                // The data source is assigned before the value so that idReferencia can match an
                // item in the list.
                cReferencia.DataSource = referencias;
                cReferencia.Valor = idReferencia;
                cReferencia.Obligatorio = Config.EdicionReferencia == SAConfiguracionTipoAccion.TipoRequerimiento.Si;
            }
            else
            {
                _GCMotivo["REFERENCIA"].Visible = false;
            }

            if (Config.EdicionMotivo != SAConfiguracionTipoAccion.TipoRequerimiento.No)
            {
                CampoCombo cMotivo = (CampoCombo)_GCMotivo["MOTIVO"];
                // With no preselected reason, a combo of allowed reasons is built. With a
                // preselected reason, the combo is swapped for a read-only label.
                if (MotivoSeleccionado == null)
                {
                    List<ParCombo> motivosLista = new List<ParCombo>();
                    using (BD.BDDataContext DB = new BD.BDDataContext())
                    {
                        var listaMotivosDb = DB.SBA_TipoMotivoAccions
                            .Where(x => x.Activo.GetValueOrDefault())
                            .ToList();

                        int idAccion = 5; // Id de la acción codificar;
                        if (Aviso.IDTipoAviso == (int)BD.SBA_TipoAviso.EnumTipoSistema.Tarea) // Cancelación de un aviso establece el id de la acción como 2.
                        {
                            idAccion = (int)BD.SBA_TipoAccion.EnumTipoAccion.Codificacion_Tarea;
                        }

                        foreach (var motivo in listaMotivosDb.Where(x => x.Activo ?? true))
                        {
                            // A user who is not a global supervisor only sees reasons linked to
                            // their worker type for the chosen action ID. For example, a worker
                            // type of 3 with a link to action 5 passes the check, while a link
                            // only to another action is skipped.
                            if (!EsSupervisorGlobal)
                            {
                                if (!motivo.SBA_TipoMotivoAccion_TipoTrabajadors.Any(x => x.IDTipoTrabajador == IdTipoTrabajador && x.IDTipoAccion == idAccion))
                                    continue;
                            }

                            motivosLista.Add(new ParCombo(motivo.Nombre, motivo.ID));
                        }
                    }

                    cMotivo.DataSource = motivosLista;
                    // The ParCombo items expose Valor and Texto, which is why ValueMember and
                    // DisplayMember are set to those names. Clearing the value means nothing is
                    // preselected.
                    cMotivo.ValueMember = "Valor";
                    cMotivo.DisplayMember = "Texto";
                    cMotivo.Valor = null;
                    // The change handler is attached only in this branch. So the parameter grid
                    // follows the combo only when the combo exists.
                    _GCMotivo.ValorCambiado += _GCMotivo_ValorCambiado;
                    _GCMotivo["MOTIVO"].Obligatorio = Config.EdicionMotivo == SAConfiguracionTipoAccion.TipoRequerimiento.Si;
                }
                else
                {
                    _GCMotivo.SuspenderRepintado = true;
                    var campoNuevoEtiqueta = new CampoEtiqueta();
                    campoNuevoEtiqueta.Valor = MotivoSeleccionado.Nombre;
                    campoNuevoEtiqueta.Nombre = "MOTIVO";
                    campoNuevoEtiqueta.Etiqueta = Properties.Resources.Codificar_Motivo;
                    // The label keeps the name MOTIVO, so later lookups by that name still work.
                    // Repainting is suspended while the field is swapped.
                    _GCMotivo.Configuracion.Replace(cMotivo, campoNuevoEtiqueta);
                    _GCMotivo.SuspenderRepintado = false;
                    // The ID here equals MotivoSeleccionado.ID, so no database read happens. The
                    // grid is filled from the object the caller supplied.
                    ActualizarInfoMotivoSeleccionado(MotivoSeleccionado.ID);
                }
            }
            else
            {
                _GCMotivo["MOTIVO"].Visible = false;
                // Hiding the reason also hides the parameter panel, because the parameters belong
                // to a reason.
                _PGParametros.Visible = false;
            }

            if (Config.EdicionObservaciones != SAConfiguracionTipoAccion.TipoRequerimiento.No)
            {
                _GCMotivo["OBSERVACIONES"].Obligatorio = Config.EdicionObservaciones == SAConfiguracionTipoAccion.TipoRequerimiento.Si;
            }
            else
            {
                _GCMotivo["OBSERVACIONES"].Visible = false;
            }

            _GCMotivo.SuspenderActualizaciones = false;
        }

        /// <summary>
        /// Ignores changes to other fields. When the reason is cleared to null, it returns early
        /// and leaves MotivoSeleccionado and the grid as they were. The cast requires the combo
        /// values to be int.
        /// </summary>
        private void _GCMotivo_ValorCambiado(object sender, Campo campo, EventArgs e)
        {
            if (campo.Nombre != "MOTIVO") return;

            CampoCombo cMotivo = campo as CampoCombo;

            if (cMotivo.Valor == null) return;

            int idMotivo = (int)cMotivo.Valor;
            ActualizarInfoMotivoSeleccionado(idMotivo);
        }

        private void CReferencia_CambioSeleccion(object sender, CampoCombo campo, EventArgs e)
        {
            // The value -2 triggers a modal client search.
            if (campo.Valor != null && (int)campo.Valor == -2)
            {
                // If the search is cancelled, the selection is cleared and the sender GestorClase
                // writes that back into its controls, so the combo no longer shows the search
                // entry.
                int? idCliente = PGNucleo.PGFContenedorCliente.IContenedorCliente.BuscarEntidadModal(PGNucleo.PGFContenedorCliente.IContenedorCliente.ClaseDeEntidad("Entidad_Cliente"));
                if (idCliente == null)
                {
                    campo.Valor = null;
                    (sender as GestorClase).EscribirDatosEnControles();
                    return;
                }

                var cReferencia = campo;

                using (var db = new BD.BDDataContext())
                {
                    var cliente = db.PAC_Personas.FirstOrDefault(p => p.ID == idCliente.Value);

                    if (cliente == null)
                    {
                        return;
                    }

                    // After a successful search, the list is replaced by just the found client
                    // followed by the search entry. The zone clients are dropped.
                    List<MiReferencia> referencias = new List<MiReferencia>() { new MiReferencia((int)idCliente, cliente.NombreCompleto), MiReferencia.Buscar };

                    // El cambio de valor es (sender como Campo).valorCambiado(arg)(+)setDataSource(arg)
                    // El 'fix' es valor = null, setdatasource, valor = idcliente gracias a &&
                    cReferencia.Valor = null;
                    cReferencia.DataSource = referencias;
                    cReferencia.Valor = idCliente.Value;
                }
            }
        }

        /// <summary>
        /// Reads from the database only when the requested ID differs from the current reason. This
        /// way, parameter values already edited for the current reason survive when the same reason
        /// is picked again.
        /// </summary>
        private void ActualizarInfoMotivoSeleccionado(int? idMotivo)
        {
            if (idMotivo == null)
            {
                MotivoSeleccionado = null;
                _DGParametros.Rows.Clear();
                return;
            }

            if (MotivoSeleccionado == null || MotivoSeleccionado.ID != idMotivo)
            {
                using (BD.BDDataContext DB = new BD.BDDataContext())
                {
                    BD.SBA_TipoMotivoAccion motivoDb = DB.SBA_TipoMotivoAccions.FirstOrDefault(x => x.ID == idMotivo);
                    // When the reason is not found, the user is warned and MotivoSeleccionado is
                    // cleared. The method returns before the grid is emptied.
                    if (motivoDb == null)
                    {
                        PGMessageBox.Avisar(Properties.Resources.Codificar_ErrorMotivo);
                        MotivoSeleccionado = null;
                        return;
                    }

                    MotivoSeleccionado = SAMotivoCodificacion.DeBD(motivoDb, new UsoDelTipoMotivoAccion((BD.SBA_Aviso)null), true);
                }
            }

            // Each row holds the name, the display text of the value and the ID. The Tag holds the
            // parameter object that _PGParametros_BotonEditarPulsado reads and updates.
            _DGParametros.Rows.Clear();

            foreach (SAParametroCodificacion p in MotivoSeleccionado.ListaParametros.Where(x => x.Activo))
            {
                int i = _DGParametros.Rows.Add(p.Nombre, p.InfoValorParametro, p.ID);
                _DGParametros.Rows[i].Tag = p;
            }
        }

        /// <summary>
        /// Edits the parameter in the current row. List parameters get a checkbox grid; the rest
        /// get a single GestorClase field chosen by the TipoParametro text. If the dialog is
        /// cancelled, the parameter keeps its old value. If it is accepted, Valor is replaced and
        /// the display cell is refreshed.
        /// </summary>
        private void _PGParametros_BotonEditarPulsado(object sender)
        {
            var filaSeleccionada = _DGParametros.CurrentRow;

            // Nothing happens when no row is current.
            if ((filaSeleccionada?.Index ?? -1) < 0) return;

            PGDialogoModal nuevoDialogo = new PGDialogoModal();

            SAParametroCodificacion parametro = (SAParametroCodificacion)filaSeleccionada.Tag;
            object valor = parametro.Valor;

            if (parametro is SAParametroCodificacionLista)
            {
                List<int> valoresSeleccionados = new List<int>();
                if (valor != null)
                {
                    valoresSeleccionados = valor as List<int>;
                }

                var configuracion = parametro.ConfiguracionParametro as SAConfigParametroCodificacionLista;

                KryptonDataGridView kdgv = new KryptonDataGridView();

                KryptonDataGridViewCheckBoxColumn kdgvcCheck = new KryptonDataGridViewCheckBoxColumn(false);
                kdgvcCheck.Name = "_CHECK";
                kdgvcCheck.Resizable = DataGridViewTriState.False;
                kdgv.Columns.Add(kdgvcCheck);
                kdgv.Columns.Add("_ELEMENTO", Properties.Resources.Codificar_Elemento);
                kdgv.ColumnHeadersVisible = false;
                kdgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                kdgv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
                kdgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                kdgv.Columns[1].ReadOnly = true;
                kdgv.Dock = DockStyle.Fill;
                // MultiSelect copies the list configuration. Kdgv_CellClick reads it to decide
                // whether checking one row unchecks the others.
                kdgv.MultiSelect = configuracion.SeleccionMultiple;
                foreach (var item in configuracion.ListaValores)
                {
                    DataGridViewRow kdgvr = new DataGridViewRow();

                    KryptonDataGridViewCheckBoxCell kdgvcbc = new KryptonDataGridViewCheckBoxCell(false);
                    KryptonDataGridViewTextBoxCell kdgvtbc = new KryptonDataGridViewTextBoxCell();

                    kdgvtbc.Value = item.Texto;
                    // A row starts checked when its item ID is among the current values.
                    kdgvcbc.Value = valoresSeleccionados.Contains(item.ID);
                    kdgvr.Cells.Add(kdgvcbc);
                    kdgvr.Cells.Add(kdgvtbc);
                    kdgvr.Tag = item;

                    kdgv.Rows.Add(kdgvr);
                }
                kdgv.RowHeadersVisible = false;
                kdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                kdgv.AllowUserToAddRows = false;
                kdgv.AllowUserToDeleteRows = false;
                kdgv.BackgroundColor = Color.HotPink;
                kdgv.CellClick += Kdgv_CellClick;

                nuevoDialogo.AutoSize = false;
                nuevoDialogo.StartPosition = FormStartPosition.CenterParent;
                nuevoDialogo.Size = new Size(400, 200);

                // Mostrar returns false when the user cancels. The dialog is disposed on both the
                // cancel path and the accept path.
                if (!nuevoDialogo.Mostrar("Parámetro " + parametro.Nombre, "", kdgv))
                {
                    nuevoDialogo.Dispose();
                    return;
                }
                // When nothing is checked, the stored value becomes null rather than an empty
                // list. ValidarDatos then treats the parameter as having no value.
                parametro.Valor = CheckedValues(kdgv);
            }
            else
            {
                var gestorClase = new GestorClase();
                gestorClase.TextoCabecera = Properties.Resources.Codificar_NuevoValor;
                gestorClase.MostrarCabecera = true;

                GestorClase.Campo nuevoCampo = null;
                switch (parametro.TipoParametro)
                {
                    case "Texto":
                        string valorTexto = valor?.ToString();
                        nuevoCampo = new GestorClase.CampoTexto();
                        (nuevoCampo as GestorClase.CampoTexto).Tamano = (parametro.ConfiguracionParametro as SAConfigParametroCodificacionTexto).LongitudMaxima;
                        nuevoCampo.Valor = valorTexto;
                        break;
                    case "Numérico":
                        double? valorD = null;
                        if (valor != null)
                        {
                            // The stored value is turned into text and parsed back. Both steps use
                            // the current culture.
                            valorD = double.Parse(valor.ToString());
                        }
                        nuevoCampo = new GestorClase.CampoNumero();
                        (nuevoCampo as GestorClase.CampoNumero).Maximo = (int)((parametro.ConfiguracionParametro as SAConfigParametroCodificacionNumerico).Maximo);
                        (nuevoCampo as GestorClase.CampoNumero).Minimo = (int)((parametro.ConfiguracionParametro as SAConfigParametroCodificacionNumerico).Minimo);
                        (nuevoCampo as GestorClase.CampoNumero).PermitirNegativos = (parametro.ConfiguracionParametro as SAConfigParametroCodificacionNumerico).Minimo < 0;
                        (nuevoCampo as GestorClase.CampoNumero).PermitirDecimales = (parametro.ConfiguracionParametro as SAConfigParametroCodificacionNumerico).Decimales > 0;
                        nuevoCampo.Valor = valorD;
                        break;
                    case "Selección":
                        nuevoCampo = new GestorClase.CampoCheck();
                        bool? valorS = null;
                        if (valor != null)
                        {
                            // A Selección parameter stores a bool, so any other stored type fails
                            // this unboxing.
                            valorS = (bool)valor;
                        }
                        nuevoCampo.Valor = valorS;
                        break;
                    default:
                        // An unknown type shows an error label instead of an input. Accepting the
                        // dialog still writes back that field's value.
                        nuevoCampo = new GestorClase.CampoRotulo(Properties.Resources.Codificar_Error);
                        break;
                }
                nuevoCampo.Etiqueta = parametro.Nombre ?? "";
                nuevoCampo.MostrarEtiqueta = true;
                gestorClase.Configuracion.Add(nuevoCampo);

                if (!nuevoDialogo.Mostrar("Parámetro " + parametro.Nombre, "", gestorClase))
                {
                    nuevoDialogo.Dispose();
                    return;
                }
                // The GestorClase holds exactly one field, so index 0 is the edited value.
                parametro.Valor = gestorClase[0].Valor;
            }

            nuevoDialogo.Dispose();
            // Column 1 is refreshed from InfoValorParametro so the grid shows the new value
            // formatted the same way as when it was loaded.
            _DGParametros.Rows[filaSeleccionada.Index].Cells[1].Value = parametro.InfoValorParametro;
        }

        /// <summary>
        /// A click on any cell of a row toggles its checkbox. Header clicks arrive with a RowIndex
        /// of -1 and are ignored.
        /// </summary>
        private void Kdgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            var kdgv = (KryptonDataGridView)sender;

            var c = kdgv[0, e.RowIndex];
            // EditedFormattedValue includes a checkbox edit that has not yet been committed, so
            // the toggle starts from what the user sees.
            c.Value = !(bool)c.EditedFormattedValue;

            if (kdgv.MultiSelect)
                return;

            // In single-selection mode, every other row is unchecked. For example, if A is checked
            // and the user clicks B, then B becomes true and A becomes false. Clicking the checked
            // row again leaves nothing checked.
            foreach (DataGridViewRow row in kdgv.Rows)
            {
                if (row.Index != e.RowIndex)
                    kdgv[0, row.Index].Value = false;
            }
        }

        /// <summary>
        /// Collects the item IDs of the checked rows in grid order. It reads EditedFormattedValue
        /// so that a pending checkbox edit is counted, and returns null when no row is checked.
        /// </summary>
        private List<int> CheckedValues(KryptonDataGridView k)
        {
            List<int> resultado = new List<int>();
            foreach (DataGridViewRow item in k.Rows)
            {
                if ((bool)item.Cells[0].EditedFormattedValue)
                {
                    resultado.Add(((PAComun.Clases.Areas.NewSistemaCodificaciones.MotivosCodificacion.SAParametroCodificacion.SAParametroCodificacionLista.SAConfigParametroCodificacionListaItem)item.Tag).ID);
                }
            }

            if (resultado.Count <= 0)
            {
                return null;
            }
            return resultado;
        }

        #endregion Eventos y delegados

        #region Métodos públicos
        /// <summary>
        /// Returns false when the GestorClase field validation fails. The first active mandatory
        /// parameter without a value does not produce false; it throws an exception with its name,
        /// so callers must catch it. When no reason is selected, parameters are not checked.
        /// </summary>
        public bool ValidarDatos()
        {
            if (!_GCMotivo.ValidarCampos())
                return false;

            if (MotivoSeleccionado != null)
            {
                var parametroObligatorio = MotivoSeleccionado.ListaParametros.FirstOrDefault(x => x.Activo && x.Obligatorio && x.Valor == null);
                if (parametroObligatorio != null)
                {
                    throw new Exception("El parámetro " + parametroObligatorio.Nombre + " es obligatorio y debe tener un valor seleccionado");
                }
            }

            return true;
        }
        #endregion Métodos públicos
    }
}
