namespace Modulo_Avisos
{
    partial class FMonitorAsistencial
    {
        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana2 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana3 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana4 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana5 = new PGNucleo.PGVentana.PGCategoriaVentana();
            this._HGPropiedadesAlarmaPlano = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._BColapsarPanelPropiedadesAlarma = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._HGAlarmaEnPlano = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._BColapsarPropiedadesAlarma = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._BAlarmaPrevia = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._BAlarmaSiguiente = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._BAvanceAutomatico = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._BAccionAlarma = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._GBAlarma = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this._PanelPropiedades = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._LPropiedadesAlarma = new PGNucleo.PGLabelCompuesto();
            this._PBImagenAlarma = new System.Windows.Forms.PictureBox();
            this._HAlarma = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this._HGNavegador = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._BPlanoPrevio = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._VisorNavegador = new PAComun.Zonas.PAVisorPlano();
            this._Visor = new PAComun.Zonas.PAVisorPlano();
            this._HGListaElementos = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._BRealizarCodificacion = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._BAltavoz = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._BChkAlarmas = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._BChkTareas = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._BChkMensajes = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._BChkPresencias = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._DGVListaElementos = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this._ColTipo = new System.Windows.Forms.DataGridViewImageColumn();
            this._ColFechaDisparo = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._ColInformacion = new PGNucleo.PGDataGridViewColumn_Extra();
            this._ColAccionRealizar = new PGNucleo.PGDataGridViewColumn_Extra();
            this._ColPendienteDe = new PGNucleo.Controles.DataGridView_Extra.PGDataGridButtonColumnEnableDisable.PGDataGridButtonColumnEnableDisable();
            this._HGProgramacion = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._DGVProgramacion = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this._CPendienteImagen = new System.Windows.Forms.DataGridViewImageColumn();
            this._CPendienteFecha = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._CPendienteCliente = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._CPendienteZona = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._CPendienteAsignadoA = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._CPendienteMotivo = new PGNucleo.PGDataGridViewColumn_Extra();
            this._PanelPlanificador = new PGNucleo.PGControlPanelGestion();
            this._DGVPlanificador = new PGNucleo.Controles.PGDataGridEnPanel();
            this._MenuPlanificador = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this._MenuPlanificadorItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this._MEliminar = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._MEliminarTodos = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._MFinalizar = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._ColFechaCreacion = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._ColInfo = new PGNucleo.PGDataGridViewColumn_Extra();
            this._ColProg = new PGNucleo.PGDataGridViewColumn_Extra();
            this._ColAsignada = new PGNucleo.PGDataGridViewColumn_Extra();
            this._ColMotivo = new PGNucleo.PGDataGridViewColumn_Extra();
            this._HGAlarmasFinalizadas = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._BMesAnterior = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._BMesSiguiente = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._BActualizarEnviados = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._MesAnteriorRecibidos = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._MesSiguienteRecibidos = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._BActualizarRecibidos = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.kryptonDataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this._ColFecha = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._ColRelativoA = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.pgDataGridViewColumn_Extra1 = new PGNucleo.PGDataGridViewColumn_Extra();
            this._Grid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.DGEnviados_ColProgramacion = new System.Windows.Forms.DataGridViewImageColumn();
            this._DGEnviados_ColTipo = new System.Windows.Forms.DataGridViewImageColumn();
            this._DGEnviados_ColFecha = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._DGEnviados_ColInformacion = new PGNucleo.PGDataGridViewColumn_Extra();
            this._DGEnviados_ColContenido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kryptonDataGridView3 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this._DGRecibidos_ColTipo = new System.Windows.Forms.DataGridViewImageColumn();
            this._DGRecibidos_ColFecha = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._DGRecibidos_ColInformacion = new PGNucleo.PGDataGridViewColumn_Extra();
            this._DGRecibidos_ColContenido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._HGPropiedadesAlarmaPlano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGAlarmaEnPlano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GBAlarma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelPropiedades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PBImagenAlarma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGNavegador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGListaElementos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGVListaElementos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGProgramacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGVProgramacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGVPlanificador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGAlarmasFinalizadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelCategoria1 (Plano)
            // 
            this.PanelCategoria1.Controls.Add(this._Visor);
            this.PanelCategoria1.Controls.Add(this._HGPropiedadesAlarmaPlano);
            // 
            // _HGPropiedadesAlarmaPlano
            // 
            this._HGPropiedadesAlarmaPlano.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this._BColapsarPanelPropiedadesAlarma});
            this._HGPropiedadesAlarmaPlano.Dock = System.Windows.Forms.DockStyle.Left;
            this._HGPropiedadesAlarmaPlano.HeaderVisibleSecondary = false;
            this._HGPropiedadesAlarmaPlano.Name = "_HGPropiedadesAlarmaPlano";
            this._HGPropiedadesAlarmaPlano.Size = new System.Drawing.Size(420, 600);
            this._HGPropiedadesAlarmaPlano.ValuesPrimary.Heading = Properties.Resources.FGestionAlarmas_InformacionDeLaAlarma;
            this._HGPropiedadesAlarmaPlano.Panel.Controls.Add(this._HGNavegador);
            this._HGPropiedadesAlarmaPlano.Panel.Controls.Add(this._HGAlarmaEnPlano);
            this._HGPropiedadesAlarmaPlano.Panel.Resize += new System.EventHandler(this._HGPropiedadesAlarmaPlano_Panel_Resize);
            // 
            // _BColapsarPanelPropiedadesAlarma
            // 
            this._BColapsarPanelPropiedadesAlarma.Text = "-";
            this._BColapsarPanelPropiedadesAlarma.UniqueName = "_BColapsarPanelPropiedadesAlarma";
            // 
            // _HGAlarmaEnPlano
            // 
            this._HGAlarmaEnPlano.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this._BColapsarPropiedadesAlarma,
            this._BAlarmaPrevia,
            this._BAlarmaSiguiente,
            this._BAvanceAutomatico,
            this._BAccionAlarma});
            this._HGAlarmaEnPlano.Dock = System.Windows.Forms.DockStyle.Top;
            this._HGAlarmaEnPlano.HeaderVisibleSecondary = false;
            this._HGAlarmaEnPlano.Name = "_HGAlarmaEnPlano";
            this._HGAlarmaEnPlano.Size = new System.Drawing.Size(420, 200);
            this._HGAlarmaEnPlano.Panel.Controls.Add(this._GBAlarma);
            // 
            // _BColapsarPropiedadesAlarma
            // 
            this._BColapsarPropiedadesAlarma.Text = "-";
            this._BColapsarPropiedadesAlarma.UniqueName = "_BColapsarPropiedadesAlarma";
            // 
            // _BAlarmaPrevia
            // 
            this._BAlarmaPrevia.Text = "<";
            this._BAlarmaPrevia.UniqueName = "_BAlarmaPrevia";
            this._BAlarmaPrevia.Click += new System.EventHandler(this._BAlarmaPrevia_Click);
            // 
            // _BAlarmaSiguiente
            // 
            this._BAlarmaSiguiente.Text = ">";
            this._BAlarmaSiguiente.UniqueName = "_BAlarmaSiguiente";
            this._BAlarmaSiguiente.Click += new System.EventHandler(this._BAlarmaSiguiente_Click);
            // 
            // _BAvanceAutomatico
            // 
            this._BAvanceAutomatico.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this._BAvanceAutomatico.UniqueName = "_BAvanceAutomatico";
            this._BAvanceAutomatico.Click += new System.EventHandler(this._BAvanceAutomatico_Click);
            // 
            // _BAccionAlarma
            // 
            this._BAccionAlarma.Text = Properties.Resources.FGestionAlarmas_Accion;
            this._BAccionAlarma.UniqueName = "_BAccionAlarma";
            this._BAccionAlarma.Visible = false;
            this._BAccionAlarma.Click += new System.EventHandler(this._BAccionAlarma_Click);
            // 
            // _GBAlarma
            // 
            this._GBAlarma.Controls.Add(this._PanelPropiedades);
            this._GBAlarma.Controls.Add(this._PBImagenAlarma);
            this._GBAlarma.Controls.Add(this._HAlarma);
            this._GBAlarma.Dock = System.Windows.Forms.DockStyle.Fill;
            this._GBAlarma.Name = "_GBAlarma";
            // 
            // _PanelPropiedades
            // 
            this._PanelPropiedades.Controls.Add(this._LPropiedadesAlarma);
            this._PanelPropiedades.Dock = System.Windows.Forms.DockStyle.Fill;
            this._PanelPropiedades.Name = "_PanelPropiedades";
            // 
            // _LPropiedadesAlarma
            // 
            this._LPropiedadesAlarma.Dock = System.Windows.Forms.DockStyle.Fill;
            this._LPropiedadesAlarma.Name = "_LPropiedadesAlarma";
            // 
            // _PBImagenAlarma
            // 
            this._PBImagenAlarma.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._PBImagenAlarma.Dock = System.Windows.Forms.DockStyle.Left;
            this._PBImagenAlarma.Name = "_PBImagenAlarma";
            this._PBImagenAlarma.Size = new System.Drawing.Size(64, 64);
            this._PBImagenAlarma.TabStop = false;
            // 
            // _HAlarma
            // 
            this._HAlarma.Dock = System.Windows.Forms.DockStyle.Top;
            this._HAlarma.Name = "_HAlarma";
            // 
            // _HGNavegador
            // 
            this._HGNavegador.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._HGNavegador.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this._BPlanoPrevio});
            this._HGNavegador.HeaderVisibleSecondary = false;
            this._HGNavegador.Location = new System.Drawing.Point(0, 200);
            this._HGNavegador.Name = "_HGNavegador";
            this._HGNavegador.Size = new System.Drawing.Size(420, 370);
            this._HGNavegador.Panel.Controls.Add(this._VisorNavegador);
            // 
            // _BPlanoPrevio
            // 
            this._BPlanoPrevio.Text = "<";
            this._BPlanoPrevio.UniqueName = "_BPlanoPrevio";
            this._BPlanoPrevio.Click += new System.EventHandler(this._BPlanoPrevio_Click);
            // 
            // _VisorNavegador
            // 
            this._VisorNavegador.Dock = System.Windows.Forms.DockStyle.Fill;
            this._VisorNavegador.Name = "_VisorNavegador";
            this._VisorNavegador.OnZonaSeleccionadaCambiada += new PAComun.Zonas.PAVisorPlano.ZonaSeleccionadaCambiadaHandler(this._VisorNavegador_OnZonaSeleccionadaCambiada);
            // 
            // _Visor
            // 
            this._Visor.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Visor.Name = "_Visor";
            this._Visor.OnZonaSeleccionadaCambiada += new PAComun.Zonas.PAVisorPlano.ZonaSeleccionadaCambiadaHandler(this._Visor_OnZonaSeleccionadaCambiada);
            // 
            // PanelCategoria2 (Lista)
            // 
            this.PanelCategoria2.Controls.Add(this._HGListaElementos);
            // 
            // _HGListaElementos
            // 
            this._HGListaElementos.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this._BRealizarCodificacion,
            this._BAltavoz,
            this._BChkAlarmas,
            this._BChkTareas,
            this._BChkMensajes,
            this._BChkPresencias});
            this._HGListaElementos.Dock = System.Windows.Forms.DockStyle.Fill;
            this._HGListaElementos.Name = "_HGListaElementos";
            this._HGListaElementos.ValuesPrimary.Heading = Properties.Resources.FGestionAlarmas_Lista;
            this._HGListaElementos.Panel.Controls.Add(this._DGVListaElementos);
            // 
            // _BRealizarCodificacion
            // 
            this._BRealizarCodificacion.Text = "Registro de tareas";
            this._BRealizarCodificacion.UniqueName = "_BRealizarCodificacion";
            this._BRealizarCodificacion.Click += new System.EventHandler(this._BRealizarCodificacion_Click);
            // 
            // _BAltavoz
            // 
            this._BAltavoz.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;
            this._BAltavoz.UniqueName = "_BAltavoz";
            this._BAltavoz.Click += new System.EventHandler(this._BAltavoz_Click);
            // 
            // _BChkAlarmas
            // 
            this._BChkAlarmas.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this._BChkAlarmas.HeaderLocation = ComponentFactory.Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this._BChkAlarmas.Text = Properties.Resources.FGestionAlarmas_Alarmas;
            this._BChkAlarmas.UniqueName = "_BChkAlarmas";
            this._BChkAlarmas.Click += new System.EventHandler(this.OnFiltroAvisos);
            // 
            // _BChkTareas
            // 
            this._BChkTareas.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this._BChkTareas.HeaderLocation = ComponentFactory.Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this._BChkTareas.Text = Properties.Resources.FGestionAlarmas_Tareas;
            this._BChkTareas.UniqueName = "_BChkTareas";
            this._BChkTareas.Click += new System.EventHandler(this.OnFiltroAvisos);
            // 
            // _BChkMensajes
            // 
            this._BChkMensajes.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this._BChkMensajes.HeaderLocation = ComponentFactory.Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this._BChkMensajes.Image = PAComun.Properties.Resources.Mensaje;
            this._BChkMensajes.Text = Properties.Resources.Acciones_Apartado_Mensajes;
            this._BChkMensajes.UniqueName = "_BChkMensajes";
            this._BChkMensajes.Click += new System.EventHandler(this.OnFiltroAvisos);
            // 
            // _BChkPresencias
            // 
            this._BChkPresencias.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this._BChkPresencias.HeaderLocation = ComponentFactory.Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this._BChkPresencias.Text = Properties.Resources.Informacion_Presencia;
            this._BChkPresencias.UniqueName = "_BChkPresencias";
            this._BChkPresencias.Click += new System.EventHandler(this.OnFiltroAvisos);
            // 
            // _DGVListaElementos
            // 
            this._DGVListaElementos.AllowUserToAddRows = false;
            this._DGVListaElementos.AllowUserToDeleteRows = false;
            this._DGVListaElementos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVListaElementos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._ColTipo,
            this._ColFechaDisparo,
            this._ColInformacion,
            this._ColAccionRealizar,
            this._ColPendienteDe});
            this._DGVListaElementos.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DGVListaElementos.MultiSelect = false;
            this._DGVListaElementos.Name = "_DGVListaElementos";
            this._DGVListaElementos.RowHeadersVisible = false;
            this._DGVListaElementos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVListaElementos.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._GridAlarmasPendientes_CellContentClick);
            this._DGVListaElementos.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._DGVListaElementos_CellContentDoubleClick);
            this._DGVListaElementos.SelectionChanged += new System.EventHandler(this._GridAlarmasPendientes_SelectionChanged);
            // 
            // _ColTipo
            // 
            this._ColTipo.HeaderText = "";
            this._ColTipo.Name = "_ColTipo";
            this._ColTipo.Width = 40;
            // 
            // _ColFechaDisparo
            // 
            this._ColFechaDisparo.HeaderText = Properties.Resources.ConsultasAvisos_FechaDeDisparo;
            this._ColFechaDisparo.Name = "_ColFechaDisparo";
            this._ColFechaDisparo.Width = 140;
            // 
            // _ColInformacion
            // 
            this._ColInformacion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._ColInformacion.HeaderText = Properties.Resources.ConsultasAvisos_Informacion;
            this._ColInformacion.Name = "_ColInformacion";
            // 
            // _ColAccionRealizar
            // 
            this._ColAccionRealizar.HeaderText = Properties.Resources.ConsultasAvisos_Motivo;
            this._ColAccionRealizar.Name = "_ColAccionRealizar";
            this._ColAccionRealizar.Width = 160;
            // 
            // _ColPendienteDe
            // 
            this._ColPendienteDe.HeaderText = Properties.Resources.FGestionAlarmas_Accion;
            this._ColPendienteDe.Name = "_ColPendienteDe";
            this._ColPendienteDe.Width = 100;
            // 
            // PanelCategoria3 (Programación)
            // 
            this.PanelCategoria3.Controls.Add(this._HGProgramacion);
            // 
            // _HGProgramacion
            // 
            this._HGProgramacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this._HGProgramacion.HeaderVisibleSecondary = false;
            this._HGProgramacion.Name = "_HGProgramacion";
            this._HGProgramacion.ValuesPrimary.Heading = Properties.Resources.FGestionAlarmas_Tareas;
            this._HGProgramacion.ValuesPrimary.Description = Properties.Resources.FGestionAlarmas_SiguienteDisparo;
            this._HGProgramacion.Panel.Controls.Add(this._DGVProgramacion);
            // 
            // _DGVProgramacion
            // 
            this._DGVProgramacion.AllowUserToAddRows = false;
            this._DGVProgramacion.AllowUserToDeleteRows = false;
            this._DGVProgramacion.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVProgramacion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._CPendienteImagen,
            this._CPendienteFecha,
            this._CPendienteCliente,
            this._CPendienteZona,
            this._CPendienteAsignadoA,
            this._CPendienteMotivo});
            this._DGVProgramacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DGVProgramacion.Name = "_DGVProgramacion";
            this._DGVProgramacion.ReadOnly = true;
            this._DGVProgramacion.RowHeadersVisible = false;
            this._DGVProgramacion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // _CPendienteImagen
            // 
            this._CPendienteImagen.DefaultCellStyle.NullValue = PAComun.Properties.Resources.Reloj;
            this._CPendienteImagen.HeaderText = "";
            this._CPendienteImagen.Name = "_CPendienteImagen";
            this._CPendienteImagen.Width = 40;
            // 
            // _CPendienteFecha
            // 
            this._CPendienteFecha.HeaderText = Properties.Resources.ConsultasAvisos_FechaDeDisparo;
            this._CPendienteFecha.Name = "_CPendienteFecha";
            this._CPendienteFecha.Width = 140;
            // 
            // _CPendienteCliente
            // 
            this._CPendienteCliente.HeaderText = Properties.Resources.ConsultasAvisos_Cliente;
            this._CPendienteCliente.Name = "_CPendienteCliente";
            this._CPendienteCliente.Width = 160;
            // 
            // _CPendienteZona
            // 
            this._CPendienteZona.HeaderText = Properties.Resources.FGestionAlarmas_Zona;
            this._CPendienteZona.Name = "_CPendienteZona";
            this._CPendienteZona.Width = 120;
            // 
            // _CPendienteAsignadoA
            // 
            this._CPendienteAsignadoA.HeaderText = Properties.Resources.Codificar_AsignadaA;
            this._CPendienteAsignadoA.Name = "_CPendienteAsignadoA";
            this._CPendienteAsignadoA.Width = 160;
            // 
            // _CPendienteMotivo
            // 
            this._CPendienteMotivo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._CPendienteMotivo.HeaderText = Properties.Resources.ConsultasAvisos_Motivo;
            this._CPendienteMotivo.Name = "_CPendienteMotivo";
            // 
            // PanelCategoria4 (Planificador)
            // 
            this.PanelCategoria4.Controls.Add(this._PanelPlanificador);
            // 
            // _PanelPlanificador
            // 
            this._PanelPlanificador.BotonBajarVisible = false;
            this._PanelPlanificador.BotonExtra1Imagen = PAComun.Properties.Resources.Reloj;
            this._PanelPlanificador.BotonExtra1Visible = true;
            this._PanelPlanificador.BotonSubirVisible = false;
            this._PanelPlanificador.Controls.Add(this._DGVPlanificador);
            this._PanelPlanificador.Dock = System.Windows.Forms.DockStyle.Fill;
            this._PanelPlanificador.Imagen = PAComun.Properties.Resources.TareaPendiente;
            this._PanelPlanificador.Name = "_PanelPlanificador";
            this._PanelPlanificador.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelPlanificador_BotonNuevoPulsado);
            this._PanelPlanificador.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelPlanificador_BotonEditarPulsado);
            this._PanelPlanificador.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelPlanificador_BotonEliminarPulsado);
            this._PanelPlanificador.BotonExtra1Pulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTareas_BotonExtra1Pulsado);
            // 
            // _DGVPlanificador
            // 
            this._DGVPlanificador.AllowUserToAddRows = false;
            this._DGVPlanificador.AllowUserToDeleteRows = false;
            this._DGVPlanificador.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVPlanificador.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._ColFechaCreacion,
            this._ColInfo,
            this._ColProg,
            this._ColAsignada,
            this._ColMotivo});
            this._DGVPlanificador.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DGVPlanificador.KryptonContextMenu = this._MenuPlanificador;
            this._DGVPlanificador.MultiSelect = false;
            this._DGVPlanificador.Name = "_DGVPlanificador";
            this._DGVPlanificador.ReadOnly = true;
            this._DGVPlanificador.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVPlanificador.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._DGVPlanificador_CellMouseDown);
            // 
            // _MenuPlanificador
            // 
            this._MenuPlanificador.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this._MenuPlanificadorItems});
            this._MenuPlanificadorItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this._MEliminar,
            this._MEliminarTodos,
            this._MFinalizar});
            this._MEliminar.Text = Properties.Resources.FGestionAlarmas_Eliminar;
            this._MEliminar.ExtraText = Properties.Resources.FGestionAlarmas_EliminaElAvisoYTodaLaInformacion;
            this._MEliminar.Click += new System.EventHandler(this.MEliminar_Click);
            this._MEliminarTodos.Text = Properties.Resources.FGestionAlarmas_EliminarTodosConMismaFecha;
            this._MEliminarTodos.ExtraText = Properties.Resources.FGestionAlarmas_SeEliminaranTodosLosAvisosCreadosConLaMismaFec_Etc;
            this._MEliminarTodos.Click += new System.EventHandler(this.MEliminarTodos_Click);
            this._MFinalizar.Text = Properties.Resources.FGestionAlarmas_Finalizar;
            this._MFinalizar.ExtraText = Properties.Resources.FGestionAlarmas_AnulaLaProgramacionDelAvisoYYaNoSeDispararaMasVeces;
            this._MFinalizar.Click += new System.EventHandler(this.MFinalizar_Click);
            // 
            // _ColFechaCreacion
            // 
            this._ColFechaCreacion.HeaderText = Properties.Resources.ConsultasAvisos_FechaDeCreacion;
            this._ColFechaCreacion.Name = "_ColFechaCreacion";
            this._ColFechaCreacion.Width = 160;
            // 
            // _ColInfo
            // 
            this._ColInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._ColInfo.HeaderText = Properties.Resources.ConsultasAvisos_Informacion;
            this._ColInfo.Name = "_ColInfo";
            // 
            // _ColProg
            // 
            this._ColProg.HeaderText = "Programación";
            this._ColProg.Name = "_ColProg";
            this._ColProg.Width = 200;
            // 
            // _ColAsignada
            // 
            this._ColAsignada.HeaderText = Properties.Resources.Codificar_AsignadaA;
            this._ColAsignada.Name = "_ColAsignada";
            this._ColAsignada.Width = 180;
            // 
            // _ColMotivo
            // 
            this._ColMotivo.HeaderText = Properties.Resources.ConsultasAvisos_Motivo;
            this._ColMotivo.Name = "_ColMotivo";
            this._ColMotivo.Width = 160;
            // 
            // PanelCategoria5 (Alarmas finalizadas, enviados y recibidos: no se muestra)
            // 
            this.PanelCategoria5.Controls.Add(this._HGAlarmasFinalizadas);
            // 
            // _HGAlarmasFinalizadas
            // 
            this._HGAlarmasFinalizadas.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this._BMesAnterior,
            this._BMesSiguiente,
            this._BActualizarEnviados,
            this._MesAnteriorRecibidos,
            this._MesSiguienteRecibidos,
            this._BActualizarRecibidos});
            this._HGAlarmasFinalizadas.Dock = System.Windows.Forms.DockStyle.Fill;
            this._HGAlarmasFinalizadas.HeaderVisibleSecondary = false;
            this._HGAlarmasFinalizadas.Name = "_HGAlarmasFinalizadas";
            this._HGAlarmasFinalizadas.ValuesPrimary.Heading = Properties.Resources.Acciones_Apartado_AlarmasFinalizadas;
            this._HGAlarmasFinalizadas.Panel.Controls.Add(this.kryptonDataGridView1);
            this._HGAlarmasFinalizadas.Panel.Controls.Add(this._Grid);
            this._HGAlarmasFinalizadas.Panel.Controls.Add(this.kryptonDataGridView3);
            // 
            // _BMesAnterior
            // 
            this._BMesAnterior.Text = "<";
            this._BMesAnterior.UniqueName = "_BMesAnterior";
            // 
            // _BMesSiguiente
            // 
            this._BMesSiguiente.Text = ">";
            this._BMesSiguiente.UniqueName = "_BMesSiguiente";
            // 
            // _BActualizarEnviados
            // 
            this._BActualizarEnviados.UniqueName = "_BActualizarEnviados";
            // 
            // _MesAnteriorRecibidos
            // 
            this._MesAnteriorRecibidos.Text = "<";
            this._MesAnteriorRecibidos.UniqueName = "_MesAnteriorRecibidos";
            // 
            // _MesSiguienteRecibidos
            // 
            this._MesSiguienteRecibidos.Text = ">";
            this._MesSiguienteRecibidos.UniqueName = "_MesSiguienteRecibidos";
            // 
            // _BActualizarRecibidos
            // 
            this._BActualizarRecibidos.UniqueName = "_BActualizarRecibidos";
            // 
            // kryptonDataGridView1
            // 
            this.kryptonDataGridView1.AllowUserToAddRows = false;
            this.kryptonDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn1,
            this._ColFecha,
            this._ColRelativoA,
            this.pgDataGridViewColumn_Extra1});
            this.kryptonDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.ReadOnly = true;
            this.kryptonDataGridView1.RowHeadersVisible = false;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 40;
            // 
            // _ColFecha
            // 
            this._ColFecha.HeaderText = Properties.Resources.ConsultasAvisos_Fecha;
            this._ColFecha.Name = "_ColFecha";
            // 
            // _ColRelativoA
            // 
            this._ColRelativoA.HeaderText = Properties.Resources.FGestionAlarmas_RelativoA;
            this._ColRelativoA.Name = "_ColRelativoA";
            // 
            // pgDataGridViewColumn_Extra1
            // 
            this.pgDataGridViewColumn_Extra1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pgDataGridViewColumn_Extra1.HeaderText = Properties.Resources.ConsultasAvisos_Informacion;
            this.pgDataGridViewColumn_Extra1.Name = "pgDataGridViewColumn_Extra1";
            // 
            // _Grid
            // 
            this._Grid.AllowUserToAddRows = false;
            this._Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DGEnviados_ColProgramacion,
            this._DGEnviados_ColTipo,
            this._DGEnviados_ColFecha,
            this._DGEnviados_ColInformacion,
            this._DGEnviados_ColContenido});
            this._Grid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._Grid.Name = "_Grid";
            this._Grid.ReadOnly = true;
            this._Grid.RowHeadersVisible = false;
            // 
            // DGEnviados_ColProgramacion
            // 
            this.DGEnviados_ColProgramacion.HeaderText = "";
            this.DGEnviados_ColProgramacion.Name = "DGEnviados_ColProgramacion";
            this.DGEnviados_ColProgramacion.Width = 40;
            // 
            // _DGEnviados_ColTipo
            // 
            this._DGEnviados_ColTipo.HeaderText = "";
            this._DGEnviados_ColTipo.Name = "_DGEnviados_ColTipo";
            this._DGEnviados_ColTipo.Width = 40;
            // 
            // _DGEnviados_ColFecha
            // 
            this._DGEnviados_ColFecha.HeaderText = Properties.Resources.ConsultasAvisos_Fecha;
            this._DGEnviados_ColFecha.Name = "_DGEnviados_ColFecha";
            // 
            // _DGEnviados_ColInformacion
            // 
            this._DGEnviados_ColInformacion.HeaderText = Properties.Resources.ConsultasAvisos_Informacion;
            this._DGEnviados_ColInformacion.Name = "_DGEnviados_ColInformacion";
            // 
            // _DGEnviados_ColContenido
            // 
            this._DGEnviados_ColContenido.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._DGEnviados_ColContenido.HeaderText = Properties.Resources.ConsultasAvisos_Texto;
            this._DGEnviados_ColContenido.Name = "_DGEnviados_ColContenido";
            // 
            // kryptonDataGridView3
            // 
            this.kryptonDataGridView3.AllowUserToAddRows = false;
            this.kryptonDataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._DGRecibidos_ColTipo,
            this._DGRecibidos_ColFecha,
            this._DGRecibidos_ColInformacion,
            this._DGRecibidos_ColContenido});
            this.kryptonDataGridView3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonDataGridView3.Name = "kryptonDataGridView3";
            this.kryptonDataGridView3.ReadOnly = true;
            this.kryptonDataGridView3.RowHeadersVisible = false;
            // 
            // _DGRecibidos_ColTipo
            // 
            this._DGRecibidos_ColTipo.HeaderText = "";
            this._DGRecibidos_ColTipo.Name = "_DGRecibidos_ColTipo";
            this._DGRecibidos_ColTipo.Width = 40;
            // 
            // _DGRecibidos_ColFecha
            // 
            this._DGRecibidos_ColFecha.HeaderText = Properties.Resources.ConsultasAvisos_Fecha;
            this._DGRecibidos_ColFecha.Name = "_DGRecibidos_ColFecha";
            // 
            // _DGRecibidos_ColInformacion
            // 
            this._DGRecibidos_ColInformacion.HeaderText = Properties.Resources.ConsultasAvisos_Informacion;
            this._DGRecibidos_ColInformacion.Name = "_DGRecibidos_ColInformacion";
            // 
            // _DGRecibidos_ColContenido
            // 
            this._DGRecibidos_ColContenido.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._DGRecibidos_ColContenido.HeaderText = Properties.Resources.ConsultasAvisos_Texto;
            this._DGRecibidos_ColContenido.Name = "_DGRecibidos_ColContenido";
            // 
            // FMonitorAsistencial
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 0;
            pgCategoriaVentana1.Panel = this.PanelCategoria1;
            pgCategoriaVentana1.SoloLectura = false;
            pgCategoriaVentana1.Titulo = Properties.Resources.FGestionAlarmas_Plano;
            pgCategoriaVentana1.Visible = true;
            pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana2.NumPanel = 1;
            pgCategoriaVentana2.Panel = this.PanelCategoria2;
            pgCategoriaVentana2.SoloLectura = false;
            pgCategoriaVentana2.Titulo = Properties.Resources.FGestionAlarmas_Lista;
            pgCategoriaVentana2.Visible = true;
            pgCategoriaVentana3.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana3.NumPanel = 2;
            pgCategoriaVentana3.Panel = this.PanelCategoria3;
            pgCategoriaVentana3.SoloLectura = false;
            pgCategoriaVentana3.Titulo = Properties.Resources.FGestionAlarmas_Tareas;
            pgCategoriaVentana3.Visible = true;
            pgCategoriaVentana4.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana4.NumPanel = 3;
            pgCategoriaVentana4.Panel = this.PanelCategoria4;
            pgCategoriaVentana4.SoloLectura = false;
            pgCategoriaVentana4.Titulo = Properties.Resources.FGestionAlarmas_AvisosCreados;
            pgCategoriaVentana4.Visible = true;
            pgCategoriaVentana5.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana5.NumPanel = 4;
            pgCategoriaVentana5.Panel = this.PanelCategoria5;
            pgCategoriaVentana5.SoloLectura = false;
            pgCategoriaVentana5.Titulo = Properties.Resources.Acciones_Apartado_AlarmasFinalizadas;
            pgCategoriaVentana5.Visible = false;
            this.Categorias.Add(pgCategoriaVentana1);
            this.Categorias.Add(pgCategoriaVentana2);
            this.Categorias.Add(pgCategoriaVentana3);
            this.Categorias.Add(pgCategoriaVentana4);
            this.Categorias.Add(pgCategoriaVentana5);
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Name = "FMonitorAsistencial";
            this.Text = Properties.Resources.Titulo;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FGestionAlarmas_FormClosing);
            this.Load += new System.EventHandler(this.FGestionAlarmas_Load);
            this.Shown += new System.EventHandler(this.FGestionAlarmas_Shown);
            this.ResizeBegin += new System.EventHandler(this.FGestionAvisos_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.FGestionAvisos_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.FGestionAvisos_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this._HGPropiedadesAlarmaPlano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGAlarmaEnPlano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GBAlarma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelPropiedades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PBImagenAlarma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGNavegador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGListaElementos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGVListaElementos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGProgramacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGVProgramacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGVPlanificador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGAlarmasFinalizadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu _MenuPlanificador;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems _MenuPlanificadorItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem _MEliminar;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem _MEliminarTodos;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem _MFinalizar;
    }
}
