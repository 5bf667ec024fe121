namespace Modulo_Avisos
{
    partial class FNuevoAviso
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FNuevoAviso));
            PGNucleo.GestorClase.CampoRangoFecha campoRangoFecha1 = new PGNucleo.GestorClase.CampoRangoFecha();
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoComboCheck campoComboCheck1 = new PGNucleo.GestorClase.CampoComboCheck();
            PGNucleo.GestorClase.CampoFecha campoFecha1 = new PGNucleo.GestorClase.CampoFecha();
            PGNucleo.PGTextoCompuesto.ParametrosPintado parametrosPintado1 = new PGNucleo.PGTextoCompuesto.ParametrosPintado();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            PGNucleo.GestorClase.CampoCombo campoCombo2 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoCombo campoCombo3 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoBoton campoBoton1 = new PGNucleo.GestorClase.CampoBoton();
            this._PanelFondo = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._HGMotivo = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._EMotivo = new PGNucleo.PGLabelCompuesto();
            this._BConfigMotivos = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._HGProgramación = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._TabProgramacion = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this._PagEnvioInmediato = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this._PagFechasEspecificas = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._BEliminarFecha = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._BAñadirFecha = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._LBFechas = new System.Windows.Forms.ListBox();
            this._PagProgramacionPeriodica = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._GCProgramacionPeriodica = new PGNucleo.GestorClase();
            this._HGPropiedades = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._NavTipoAviso = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this._PageTarea = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._HGDestino = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._LBDestinos = new System.Windows.Forms.ListBox();
            this._LBReferencias = new System.Windows.Forms.ListBox();
            this._BAñadirDestino = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this._MenuDestinos = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this._BAñadirReferencia = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this._MenuReferencias = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this._HGTipoTrabajador = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._ETipoTrab = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this._BConfigTipoTrab = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._GCPropiedades = new PGNucleo.GestorClase();
            this.gestorClase1 = new PGNucleo.GestorClase();
            this._ElToolTip = new PGNucleo.ToolTip.PGToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).BeginInit();
            this._PanelFondo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGMotivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGMotivo.Panel)).BeginInit();
            this._HGMotivo.Panel.SuspendLayout();
            this._HGMotivo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGProgramación)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGProgramación.Panel)).BeginInit();
            this._HGProgramación.Panel.SuspendLayout();
            this._HGProgramación.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._TabProgramacion)).BeginInit();
            this._TabProgramacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PagEnvioInmediato)).BeginInit();
            this._PagEnvioInmediato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PagFechasEspecificas)).BeginInit();
            this._PagFechasEspecificas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PagProgramacionPeriodica)).BeginInit();
            this._PagProgramacionPeriodica.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCProgramacionPeriodica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPropiedades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPropiedades.Panel)).BeginInit();
            this._HGPropiedades.Panel.SuspendLayout();
            this._HGPropiedades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._NavTipoAviso)).BeginInit();
            this._NavTipoAviso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PageTarea)).BeginInit();
            this._PageTarea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGDestino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGDestino.Panel)).BeginInit();
            this._HGDestino.Panel.SuspendLayout();
            this._HGDestino.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGTipoTrabajador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGTipoTrabajador.Panel)).BeginInit();
            this._HGTipoTrabajador.Panel.SuspendLayout();
            this._HGTipoTrabajador.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCPropiedades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gestorClase1)).BeginInit();
            this.SuspendLayout();
            // 
            // _PanelFondo
            // 
            this._PanelFondo.Controls.Add(this._HGMotivo);
            this._PanelFondo.Controls.Add(this._HGProgramación);
            this._PanelFondo.Controls.Add(this._HGPropiedades);
            this._PanelFondo.Controls.Add(this._HGDestino);
            this._PanelFondo.Controls.Add(this._HGTipoTrabajador);
            resources.ApplyResources(this._PanelFondo, "_PanelFondo");
            this._PanelFondo.Name = "_PanelFondo";
            // 
            // _HGMotivo
            // 
            resources.ApplyResources(this._HGMotivo, "_HGMotivo");
            this._HGMotivo.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this._HGMotivo.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGMotivo.HeaderVisibleSecondary = false;
            this._HGMotivo.Name = "_HGMotivo";
            // 
            // _HGMotivo.Panel
            // 
            this._HGMotivo.Panel.Controls.Add(this._EMotivo);
            this._HGMotivo.Panel.Controls.Add(this._BConfigMotivos);
            this._HGMotivo.ValuesPrimary.Heading = resources.GetString("_HGMotivo.ValuesPrimary.Heading");
            this._HGMotivo.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGMotivo.ValuesPrimary.Image")));
            // 
            // _EMotivo
            // 
            this._EMotivo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this._EMotivo, "_EMotivo");
            this._EMotivo.Name = "_EMotivo";
            parametrosPintado1.BolaApartado = null;
            parametrosPintado1.ColorSombra = System.Drawing.Color.Black;
            parametrosPintado1.ColorTexto = System.Drawing.Color.Black;
            parametrosPintado1.DibujarSombra = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.EllipsisWord;
            parametrosPintado1.FormatoTexto = stringFormat1;
            parametrosPintado1.FuenteNormal = new System.Drawing.Font("Segoe UI", 8.25F);
            parametrosPintado1.FuenteTitulo = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            parametrosPintado1.MargenX = 4;
            parametrosPintado1.MargenY = 4;
            this._EMotivo.ParametrosTexto = parametrosPintado1;
            this._EMotivo.TextoCompuesto.Descripcion = resources.GetString("resource.Descripcion");
            this._EMotivo.TextoCompuesto.Tag = null;
            this._EMotivo.TextoCompuesto.Titulo = resources.GetString("resource.Titulo");
            // 
            // _BConfigMotivos
            // 
            resources.ApplyResources(this._BConfigMotivos, "_BConfigMotivos");
            this._BConfigMotivos.Name = "_BConfigMotivos";
            this._BConfigMotivos.Values.Text = resources.GetString("_BConfigMotivos.Values.Text");
            this._BConfigMotivos.Click += new System.EventHandler(this._BConfigMotivos_Click);
            // 
            // _HGProgramación
            // 
            resources.ApplyResources(this._HGProgramación, "_HGProgramación");
            this._HGProgramación.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup4});
            this._HGProgramación.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this._HGProgramación.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGProgramación.HeaderVisibleSecondary = false;
            this._HGProgramación.Name = "_HGProgramación";
            // 
            // _HGProgramación.Panel
            // 
            this._HGProgramación.Panel.Controls.Add(this._TabProgramacion);
            resources.ApplyResources(this._HGProgramación.Panel, "_HGProgramación.Panel");
            this._HGProgramación.StateCommon.HeaderPrimary.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this._HGProgramación.ValuesPrimary.Description = resources.GetString("_HGProgramación.ValuesPrimary.Description");
            this._HGProgramación.ValuesPrimary.Heading = resources.GetString("_HGProgramación.ValuesPrimary.Heading");
            this._HGProgramación.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGProgramación.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup4
            // 
            this.buttonSpecHeaderGroup4.UniqueName = "0008EF17A56747B80008EF17A56747B8";
            // 
            // _TabProgramacion
            // 
            resources.ApplyResources(this._TabProgramacion, "_TabProgramacion");
            // 
            // 
            // 
            this._TabProgramacion.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this._TabProgramacion.Bar.ItemOrientation = ComponentFactory.Krypton.Toolkit.ButtonOrientation.FixedTop;
            // 
            // 
            // 
            this._TabProgramacion.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this._TabProgramacion.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this._TabProgramacion.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this._TabProgramacion.Name = "_TabProgramacion";
            this._TabProgramacion.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarCheckButtonGroupOutside;
            this._TabProgramacion.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this._TabProgramacion.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this._PagEnvioInmediato,
            this._PagFechasEspecificas,
            this._PagProgramacionPeriodica});
            this._TabProgramacion.SelectedIndex = 2;
            this._TabProgramacion.SelectedPageChanged += new System.EventHandler(this._TabProgramacion_SelectedPageChanged);
            // 
            // _PagEnvioInmediato
            // 
            this._PagEnvioInmediato.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._PagEnvioInmediato.Controls.Add(this.kryptonLabel1);
            this._PagEnvioInmediato.Flags = 65535;
            this._PagEnvioInmediato.LastVisibleSet = true;
            resources.ApplyResources(this._PagEnvioInmediato, "_PagEnvioInmediato");
            this._PagEnvioInmediato.Name = "_PagEnvioInmediato";
            this._PagEnvioInmediato.UniqueName = "583C9DBB772C4A63583C9DBB772C4A63";
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel1.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // _PagFechasEspecificas
            // 
            this._PagFechasEspecificas.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._PagFechasEspecificas.Controls.Add(this._BEliminarFecha);
            this._PagFechasEspecificas.Controls.Add(this._BAñadirFecha);
            this._PagFechasEspecificas.Controls.Add(this._LBFechas);
            this._PagFechasEspecificas.Flags = 65535;
            this._PagFechasEspecificas.LastVisibleSet = true;
            resources.ApplyResources(this._PagFechasEspecificas, "_PagFechasEspecificas");
            this._PagFechasEspecificas.Name = "_PagFechasEspecificas";
            this._PagFechasEspecificas.UniqueName = "3807C1DAFE6443BE3807C1DAFE6443BE";
            // 
            // _BEliminarFecha
            // 
            resources.ApplyResources(this._BEliminarFecha, "_BEliminarFecha");
            this._BEliminarFecha.Name = "_BEliminarFecha";
            this._BEliminarFecha.Values.Text = resources.GetString("_BEliminarFecha.Values.Text");
            this._BEliminarFecha.Click += new System.EventHandler(this._BEliminarFecha_Click);
            // 
            // _BAñadirFecha
            // 
            resources.ApplyResources(this._BAñadirFecha, "_BAñadirFecha");
            this._BAñadirFecha.Name = "_BAñadirFecha";
            this._BAñadirFecha.Values.Text = resources.GetString("_BAñadirFecha.Values.Text");
            this._BAñadirFecha.Click += new System.EventHandler(this._BAñadirFecha_Click);
            // 
            // _LBFechas
            // 
            this._LBFechas.FormattingEnabled = true;
            resources.ApplyResources(this._LBFechas, "_LBFechas");
            this._LBFechas.MultiColumn = true;
            this._LBFechas.Name = "_LBFechas";
            this._LBFechas.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this._LBFechas.KeyDown += new System.Windows.Forms.KeyEventHandler(this._LBFechas_KeyDown);
            // 
            // _PagProgramacionPeriodica
            // 
            this._PagProgramacionPeriodica.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._PagProgramacionPeriodica.Controls.Add(this._GCProgramacionPeriodica);
            this._PagProgramacionPeriodica.Flags = 65535;
            this._PagProgramacionPeriodica.LastVisibleSet = true;
            resources.ApplyResources(this._PagProgramacionPeriodica, "_PagProgramacionPeriodica");
            this._PagProgramacionPeriodica.Name = "_PagProgramacionPeriodica";
            this._PagProgramacionPeriodica.UniqueName = "B82CC3FC062943E0B82CC3FC062943E0";
            // 
            // _GCProgramacionPeriodica
            // 
            this._GCProgramacionPeriodica.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCProgramacionPeriodica.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoRangoFecha1, "campoRangoFecha1");
            campoRangoFecha1.FormatoDateTime = PGNucleo.PGFormatoFecha.FechaHora_DiaMesAño;
            campoRangoFecha1.MostrarCheckHasta = true;
            campoRangoFecha1.Nombre = "Intervalo";
            campoRangoFecha1.SeparacionVertical = 1;
            campoRangoFecha1.Tag = null;
            campoCombo1.DisplayMember = "";
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "Tiempo";
            campoCombo1.Obligatorio = true;
            campoCombo1.SeparacionVertical = 1;
            campoCombo1.Tag = null;
            campoCombo1.ValueMember = "";
            resources.ApplyResources(campoNumero1, "campoNumero1");
            campoNumero1.Maximo = null;
            campoNumero1.Minimo = null;
            campoNumero1.Nombre = "Periodicidad";
            campoNumero1.Obligatorio = true;
            campoNumero1.PermitirNegativos = false;
            campoNumero1.SeparacionVertical = 1;
            campoNumero1.SeparadorMAC = ':';
            campoNumero1.Tag = null;
            campoNumero1.ValorFueraRango = null;
            ((PGNucleo.GestorClase.CampoTexto)(campoNumero1)).ValorInicial = null;
            campoComboCheck1.DisplayMember = "";
            resources.ApplyResources(campoComboCheck1, "campoComboCheck1");
            campoComboCheck1.Nombre = "DiasSemana";
            campoComboCheck1.SeparacionVertical = 1;
            campoComboCheck1.Tag = null;
            campoComboCheck1.Valores = ((System.Collections.Generic.List<object>)(resources.GetObject("campoComboCheck1.Valores")));
            campoComboCheck1.ValoresTexto = ((System.Collections.Generic.List<object>)(resources.GetObject("campoComboCheck1.ValoresTexto")));
            campoComboCheck1.ValueMember = "";
            campoComboCheck1.Visible = false;
            this._GCProgramacionPeriodica.Configuracion.Add(campoRangoFecha1);
            this._GCProgramacionPeriodica.Configuracion.Add(campoCombo1);
            this._GCProgramacionPeriodica.Configuracion.Add(campoNumero1);
            this._GCProgramacionPeriodica.Configuracion.Add(campoComboCheck1);
            resources.ApplyResources(this._GCProgramacionPeriodica, "_GCProgramacionPeriodica");
            this._GCProgramacionPeriodica.ImagenCabecera = null;
            this._GCProgramacionPeriodica.ModoVisualizacion = PGNucleo.GestorClase.ModoVisualizacionGC.Tarjeta;
            this._GCProgramacionPeriodica.MostrarCabecera = false;
            this._GCProgramacionPeriodica.MostrarColumnaChecks = false;
            this._GCProgramacionPeriodica.Name = "_GCProgramacionPeriodica";
            this._GCProgramacionPeriodica.OrigenDatos = null;
            this._GCProgramacionPeriodica.SeparacionCabecera = 0;
            this._GCProgramacionPeriodica.SeparacionVertical = 3;
            this._GCProgramacionPeriodica.SoloLectura = false;
            this._GCProgramacionPeriodica.ValorCambiado += new PGNucleo.GestorClase.Delegate_ValorCambiado(this._GCProgramacionPeriodica_ValorCambiado);
            // 
            // _HGPropiedades
            // 
            resources.ApplyResources(this._HGPropiedades, "_HGPropiedades");
            this._HGPropiedades.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            this._HGPropiedades.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this._HGPropiedades.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGPropiedades.HeaderVisibleSecondary = false;
            this._HGPropiedades.Name = "_HGPropiedades";
            // 
            // _HGPropiedades.Panel
            // 
            this._HGPropiedades.Panel.Controls.Add(this._NavTipoAviso);
            this._HGPropiedades.StateCommon.HeaderPrimary.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this._HGPropiedades.ValuesPrimary.Heading = resources.GetString("_HGPropiedades.ValuesPrimary.Heading");
            this._HGPropiedades.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGPropiedades.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup2
            // 
            this.buttonSpecHeaderGroup2.UniqueName = "0008EF17A56747B80008EF17A56747B8";
            // 
            // _NavTipoAviso
            // 
            resources.ApplyResources(this._NavTipoAviso, "_NavTipoAviso");
            // 
            // 
            // 
            this._NavTipoAviso.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this._NavTipoAviso.Bar.ItemOrientation = ComponentFactory.Krypton.Toolkit.ButtonOrientation.FixedTop;
            // 
            // 
            // 
            this._NavTipoAviso.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this._NavTipoAviso.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this._NavTipoAviso.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this._NavTipoAviso.Name = "_NavTipoAviso";
            this._NavTipoAviso.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.OutlookFull;
            this._NavTipoAviso.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this._NavTipoAviso.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this._PageTarea});
            this._NavTipoAviso.SelectedIndex = 0;
            // 
            // _PageTarea
            // 
            this._PageTarea.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._PageTarea.Controls.Add(this._LBReferencias);
            this._PageTarea.Controls.Add(this._GCPropiedades);
            this._PageTarea.Controls.Add(this._BAñadirReferencia);
            this._PageTarea.Flags = 65534;
            this._PageTarea.LastVisibleSet = true;
            resources.ApplyResources(this._PageTarea, "_PageTarea");
            this._PageTarea.Name = "_PageTarea";
            this._PageTarea.UniqueName = "8A67F29F25D54ADF3A8551A1904F8214";
            // 
            // _LBReferencias
            // 
            this._LBReferencias.FormattingEnabled = true;
            this._LBReferencias.Items.AddRange(new object[] {
            resources.GetString("_LBReferencias.Items"),
            resources.GetString("_LBReferencias.Items1"),
            resources.GetString("_LBReferencias.Items2"),
            resources.GetString("_LBReferencias.Items3"),
            resources.GetString("_LBReferencias.Items4"),
            resources.GetString("_LBReferencias.Items5"),
            resources.GetString("_LBReferencias.Items6"),
            resources.GetString("_LBReferencias.Items7"),
            resources.GetString("_LBReferencias.Items8"),
            resources.GetString("_LBReferencias.Items9"),
            resources.GetString("_LBReferencias.Items10"),
            resources.GetString("_LBReferencias.Items11"),
            resources.GetString("_LBReferencias.Items12"),
            resources.GetString("_LBReferencias.Items13"),
            resources.GetString("_LBReferencias.Items14")});
            resources.ApplyResources(this._LBReferencias, "_LBReferencias");
            this._LBReferencias.MultiColumn = true;
            this._LBReferencias.Name = "_LBReferencias";
            this._LBReferencias.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this._LBReferencias.KeyDown += new System.Windows.Forms.KeyEventHandler(this._LBReferencias_KeyDown);
            // 
            // _HGDestino
            // 
            resources.ApplyResources(this._HGDestino, "_HGDestino");
            this._HGDestino.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this._HGDestino.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this._HGDestino.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGDestino.HeaderVisibleSecondary = false;
            this._HGDestino.Name = "_HGDestino";
            // 
            // _HGDestino.Panel
            // 
            this._HGDestino.Panel.Controls.Add(this._LBDestinos);
            this._HGDestino.Panel.Controls.Add(this._BAñadirDestino);
            this._HGDestino.ValuesPrimary.Heading = resources.GetString("_HGDestino.ValuesPrimary.Heading");
            this._HGDestino.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGDestino.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.UniqueName = "2EE467B5BBEE4A012EE467B5BBEE4A01";
            // 
            // _LBDestinos
            // 
            resources.ApplyResources(this._LBDestinos, "_LBDestinos");
            this._LBDestinos.FormattingEnabled = true;
            this._LBDestinos.Items.AddRange(new object[] {
            resources.GetString("_LBDestinos.Items"),
            resources.GetString("_LBDestinos.Items1"),
            resources.GetString("_LBDestinos.Items2"),
            resources.GetString("_LBDestinos.Items3"),
            resources.GetString("_LBDestinos.Items4"),
            resources.GetString("_LBDestinos.Items5"),
            resources.GetString("_LBDestinos.Items6"),
            resources.GetString("_LBDestinos.Items7"),
            resources.GetString("_LBDestinos.Items8"),
            resources.GetString("_LBDestinos.Items9"),
            resources.GetString("_LBDestinos.Items10"),
            resources.GetString("_LBDestinos.Items11"),
            resources.GetString("_LBDestinos.Items12"),
            resources.GetString("_LBDestinos.Items13"),
            resources.GetString("_LBDestinos.Items14")});
            this._LBDestinos.MultiColumn = true;
            this._LBDestinos.Name = "_LBDestinos";
            this._LBDestinos.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this._LBDestinos.KeyDown += new System.Windows.Forms.KeyEventHandler(this._LBDestinos_KeyDown);
            // 
            // _BAñadirDestino
            // 
            this._BAñadirDestino.KryptonContextMenu = this._MenuDestinos;
            resources.ApplyResources(this._BAñadirDestino, "_BAñadirDestino");
            this._BAñadirDestino.Name = "_BAñadirDestino";
            this._BAñadirDestino.Splitter = false;
            this._BAñadirDestino.Values.Text = resources.GetString("_BAñadirDestino.Values.Text");
            // 
            // _BAñadirReferencia
            // 
            this._BAñadirReferencia.KryptonContextMenu = this._MenuReferencias;
            resources.ApplyResources(this._BAñadirReferencia, "_BAñadirReferencia");
            this._BAñadirReferencia.Name = "_BAñadirReferencia";
            this._BAñadirReferencia.Splitter = false;
            this._BAñadirReferencia.Values.Text = resources.GetString("_BAñadirReferencia.Values.Text");
            // 
            // _HGTipoTrabajador
            // 
            resources.ApplyResources(this._HGTipoTrabajador, "_HGTipoTrabajador");
            this._HGTipoTrabajador.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this._HGTipoTrabajador.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGTipoTrabajador.HeaderVisibleSecondary = false;
            this._HGTipoTrabajador.Name = "_HGTipoTrabajador";
            // 
            // _HGTipoTrabajador.Panel
            // 
            this._HGTipoTrabajador.Panel.Controls.Add(this._ETipoTrab);
            this._HGTipoTrabajador.Panel.Controls.Add(this._BConfigTipoTrab);
            this._HGTipoTrabajador.ValuesPrimary.Heading = resources.GetString("_HGTipoTrabajador.ValuesPrimary.Heading");
            this._HGTipoTrabajador.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGTipoTrabajador.ValuesPrimary.Image")));
            // 
            // _ETipoTrab
            // 
            resources.ApplyResources(this._ETipoTrab, "_ETipoTrab");
            this._ETipoTrab.Name = "_ETipoTrab";
            this._ETipoTrab.ReadOnly = true;
            // 
            // _BConfigTipoTrab
            // 
            resources.ApplyResources(this._BConfigTipoTrab, "_BConfigTipoTrab");
            this._BConfigTipoTrab.Name = "_BConfigTipoTrab";
            this._BConfigTipoTrab.Values.Text = resources.GetString("_BConfigTipoTrab.Values.Text");
            this._BConfigTipoTrab.Click += new System.EventHandler(this._BConfigTipoTrab_Click);
            // 
            // _GCPropiedades
            // 
            this._GCPropiedades.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCPropiedades.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoFecha1, "campoFecha1");
            campoFecha1.FormatoDateTime = PGNucleo.PGFormatoFecha.Hora;
            campoFecha1.MostrarCheck = true;
            campoFecha1.Nombre = "HoraFinEsperada";
            campoFecha1.SeparacionVertical = 3;
            campoFecha1.Tag = null;
            campoFecha1.ValorInicial = new System.DateTime(1900, 1, 1, 11, 25, 0, 0);
            this._GCPropiedades.Configuracion.Add(campoFecha1);
            resources.ApplyResources(this._GCPropiedades, "_GCPropiedades");
            this._GCPropiedades.ImagenCabecera = null;
            this._GCPropiedades.MostrarCabecera = false;
            this._GCPropiedades.MostrarColumnaChecks = false;
            this._GCPropiedades.Name = "_GCPropiedades";
            this._GCPropiedades.OrigenDatos = null;
            this._GCPropiedades.SeparacionCabecera = 0;
            this._GCPropiedades.SeparacionVertical = 3;
            this._GCPropiedades.SoloLectura = false;
            this._GCPropiedades.ValorCambiado += new PGNucleo.GestorClase.Delegate_ValorCambiado(this._GCPropiedades_ValorCambiado);
            // 
            // gestorClase1
            // 
            this.gestorClase1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.gestorClase1.BackColor = System.Drawing.Color.Transparent;
            campoCombo2.DisplayMember = "";
            resources.ApplyResources(campoCombo2, "campoCombo2");
            campoCombo2.Nombre = "IDTipoAviso";
            campoCombo2.Obligatorio = true;
            campoCombo2.SeparacionVertical = 3;
            campoCombo2.Tag = null;
            campoCombo2.ValueMember = "";
            campoCombo3.DisplayMember = "";
            resources.ApplyResources(campoCombo3, "campoCombo3");
            campoCombo3.Nombre = "IDTipoAsignacion";
            campoCombo3.Obligatorio = true;
            campoCombo3.SeparacionVertical = 3;
            campoCombo3.Tag = null;
            campoCombo3.ValueMember = "";
            campoBoton1.CentrarTexto = false;
            resources.ApplyResources(campoBoton1, "campoBoton1");
            campoBoton1.Nombre = "IDReferencia";
            campoBoton1.SeparacionVertical = 3;
            campoBoton1.Tag = null;
            this.gestorClase1.Configuracion.Add(campoCombo2);
            this.gestorClase1.Configuracion.Add(campoCombo3);
            this.gestorClase1.Configuracion.Add(campoBoton1);
            resources.ApplyResources(this.gestorClase1, "gestorClase1");
            this.gestorClase1.ImagenCabecera = null;
            this.gestorClase1.MostrarCabecera = false;
            this.gestorClase1.MostrarColumnaChecks = false;
            this.gestorClase1.Name = "gestorClase1";
            this.gestorClase1.OrigenDatos = null;
            this.gestorClase1.SeparacionCabecera = 13;
            this.gestorClase1.SeparacionVertical = 3;
            this.gestorClase1.SoloLectura = false;
            // 
            // _ElToolTip
            // 
            this._ElToolTip.EliminarSaltosDeLinea = true;
            // 
            // FNuevoAviso
            // 
            this.AllowFormChrome = false;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelFondo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this.Name = "FNuevoAviso";
            this.Load += new System.EventHandler(this.FNuevoAviso_Load);
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).EndInit();
            this._PanelFondo.ResumeLayout(false);
            this._PanelFondo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGMotivo.Panel)).EndInit();
            this._HGMotivo.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGMotivo)).EndInit();
            this._HGMotivo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGProgramación.Panel)).EndInit();
            this._HGProgramación.Panel.ResumeLayout(false);
            this._HGProgramación.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGProgramación)).EndInit();
            this._HGProgramación.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._TabProgramacion)).EndInit();
            this._TabProgramacion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PagEnvioInmediato)).EndInit();
            this._PagEnvioInmediato.ResumeLayout(false);
            this._PagEnvioInmediato.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PagFechasEspecificas)).EndInit();
            this._PagFechasEspecificas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PagProgramacionPeriodica)).EndInit();
            this._PagProgramacionPeriodica.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCProgramacionPeriodica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPropiedades.Panel)).EndInit();
            this._HGPropiedades.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGPropiedades)).EndInit();
            this._HGPropiedades.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._NavTipoAviso)).EndInit();
            this._NavTipoAviso.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PageTarea)).EndInit();
            this._PageTarea.ResumeLayout(false);
            this._PageTarea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGDestino.Panel)).EndInit();
            this._HGDestino.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGDestino)).EndInit();
            this._HGDestino.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGTipoTrabajador.Panel)).EndInit();
            this._HGTipoTrabajador.Panel.ResumeLayout(false);
            this._HGTipoTrabajador.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGTipoTrabajador)).EndInit();
            this._HGTipoTrabajador.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCPropiedades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gestorClase1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel _PanelFondo;
        private PGNucleo.GestorClase _GCPropiedades;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGDestino;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGPropiedades;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton _BAñadirDestino;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private System.Windows.Forms.ListBox _LBDestinos;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu _MenuDestinos;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGProgramación;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup4;
        private PGNucleo.GestorClase gestorClase1;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator _TabProgramacion;
        private ComponentFactory.Krypton.Navigator.KryptonPage _PagEnvioInmediato;
        private ComponentFactory.Krypton.Navigator.KryptonPage _PagFechasEspecificas;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BEliminarFecha;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BAñadirFecha;
        private System.Windows.Forms.ListBox _LBFechas;
        private PGNucleo.GestorClase _GCProgramacionPeriodica;
        private ComponentFactory.Krypton.Navigator.KryptonPage _PagProgramacionPeriodica;
        private PGNucleo.ToolTip.PGToolTip _ElToolTip;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator _NavTipoAviso;
        private ComponentFactory.Krypton.Navigator.KryptonPage _PageTarea;
        private System.Windows.Forms.ListBox _LBReferencias;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton _BAñadirReferencia;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu _MenuReferencias;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGMotivo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BConfigMotivos;
        private PGNucleo.PGLabelCompuesto _EMotivo;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGTipoTrabajador;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BConfigTipoTrab;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox _ETipoTrab;
    }
}
