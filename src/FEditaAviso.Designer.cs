namespace Modulo_Avisos
{
    partial class FEditaAviso
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEditaAviso));
            PGNucleo.GestorClase.CampoFecha campoFecha1 = new PGNucleo.GestorClase.CampoFecha();
            PGNucleo.GestorClase.CampoFecha campoFecha2 = new PGNucleo.GestorClase.CampoFecha();
            PGNucleo.GestorClase.CampoFecha campoFecha3 = new PGNucleo.GestorClase.CampoFecha();
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoComboCheck campoComboCheck1 = new PGNucleo.GestorClase.CampoComboCheck();
            PGNucleo.PGTextoCompuesto.ParametrosPintado parametrosPintado1 = new PGNucleo.PGTextoCompuesto.ParametrosPintado();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
            this._HGProgramación = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._GCPropiedades = new PGNucleo.GestorClase();
            this._TabProgramacion = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this._PagEnvioInmediato = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this._PagFechasEspecificas = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._BEliminarFecha = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._BAñadirFecha = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._LBFechas = new System.Windows.Forms.ListBox();
            this._PagProgramacionPeriodica = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._GCProgramacionPeriodica = new PGNucleo.GestorClase();
            this._MenuReferencias = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this._PanelFondo = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._HGMotivo = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._EMotivo = new PGNucleo.PGLabelCompuesto();
            this._BConfigMotivos = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._HGClienteZona = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._GCClienteZona = new PGNucleo.GestorClase();
            this._HGDestino = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._LBDestinos = new System.Windows.Forms.ListBox();
            this._MenuDestinos = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this._ElToolTip = new PGNucleo.ToolTip.PGToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._HGProgramación)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGProgramación.Panel)).BeginInit();
            this._HGProgramación.Panel.SuspendLayout();
            this._HGProgramación.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCPropiedades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._TabProgramacion)).BeginInit();
            this._TabProgramacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PagEnvioInmediato)).BeginInit();
            this._PagEnvioInmediato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PagFechasEspecificas)).BeginInit();
            this._PagFechasEspecificas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PagProgramacionPeriodica)).BeginInit();
            this._PagProgramacionPeriodica.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCProgramacionPeriodica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).BeginInit();
            this._PanelFondo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGMotivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGMotivo.Panel)).BeginInit();
            this._HGMotivo.Panel.SuspendLayout();
            this._HGMotivo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGClienteZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGClienteZona.Panel)).BeginInit();
            this._HGClienteZona.Panel.SuspendLayout();
            this._HGClienteZona.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCClienteZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGDestino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGDestino.Panel)).BeginInit();
            this._HGDestino.Panel.SuspendLayout();
            this._HGDestino.SuspendLayout();
            this.SuspendLayout();
            // 
            // _HGProgramación
            // 
            this._HGProgramación.AutoCollapseArrow = false;
            this._HGProgramación.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._HGProgramación.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGProgramación.HeaderVisibleSecondary = false;
            resources.ApplyResources(this._HGProgramación, "_HGProgramación");
            this._HGProgramación.Name = "_HGProgramación";
            // 
            // _HGProgramación.Panel
            // 
            this._HGProgramación.Panel.Controls.Add(this._GCPropiedades);
            this._HGProgramación.Panel.Controls.Add(this._TabProgramacion);
            resources.ApplyResources(this._HGProgramación.Panel, "_HGProgramación.Panel");
            this._HGProgramación.StateCommon.HeaderPrimary.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this._HGProgramación.StateCommon.HeaderPrimary.Border.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this._HGProgramación.ValuesPrimary.Description = resources.GetString("_HGProgramación.ValuesPrimary.Description");
            this._HGProgramación.ValuesPrimary.Heading = resources.GetString("_HGProgramación.ValuesPrimary.Heading");
            this._HGProgramación.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGProgramación.ValuesPrimary.Image")));
            // 
            // _GCPropiedades
            // 
            this._GCPropiedades.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCPropiedades.BackColor = System.Drawing.Color.Transparent;
            this._GCPropiedades.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(campoFecha1, "campoFecha1");
            campoFecha1.FormatoDateTime = PGNucleo.PGFormatoFecha.HH_MM;
            campoFecha1.MostrarCheck = true;
            campoFecha1.Nombre = "HoraFinEsperada";
            campoFecha1.SeparacionVertical = 1;
            campoFecha1.Tag = null;
            campoFecha1.ValorInicial = new System.DateTime(1900, 1, 1, 11, 25, 0, 0);
            this._GCPropiedades.Configuracion.Add(campoFecha1);
            this._GCPropiedades.ImagenCabecera = null;
            resources.ApplyResources(this._GCPropiedades, "_GCPropiedades");
            this._GCPropiedades.ModoVisualizacion = PGNucleo.GestorClase.ModoVisualizacionGC.Compacto;
            this._GCPropiedades.MostrarCabecera = false;
            this._GCPropiedades.MostrarColumnaChecks = false;
            this._GCPropiedades.Name = "_GCPropiedades";
            this._GCPropiedades.OrigenDatos = null;
            this._GCPropiedades.SeparacionCabecera = 0;
            this._GCPropiedades.SeparacionVertical = 3;
            this._GCPropiedades.SoloLectura = false;
            // 
            // _TabProgramacion
            // 
            resources.ApplyResources(this._TabProgramacion, "_TabProgramacion");
            this._TabProgramacion.Bar.BarMapExtraText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this._TabProgramacion.Bar.BarMapImage = ((ComponentFactory.Krypton.Navigator.MapKryptonPageImage)(resources.GetObject("_TabProgramacion.Bar.BarMapImage")));
            this._TabProgramacion.Bar.BarMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.TextTitle;
            this._TabProgramacion.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this._TabProgramacion.Bar.CheckButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this._TabProgramacion.Bar.ItemOrientation = ComponentFactory.Krypton.Toolkit.ButtonOrientation.FixedTop;
            this._TabProgramacion.Bar.ItemSizing = ComponentFactory.Krypton.Navigator.BarItemSizing.SameHeight;
            this._TabProgramacion.Bar.TabBorderStyle = ComponentFactory.Krypton.Toolkit.TabBorderStyle.RoundedOutsizeMedium;
            this._TabProgramacion.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.HighProfile;
            this._TabProgramacion.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this._TabProgramacion.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this._TabProgramacion.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this._TabProgramacion.Button.ContextButtonAction = ComponentFactory.Krypton.Navigator.ContextButtonAction.SelectPage;
            this._TabProgramacion.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Logic;
            this._TabProgramacion.Button.ContextMenuMapImage = ComponentFactory.Krypton.Navigator.MapKryptonPageImage.Small;
            this._TabProgramacion.Button.ContextMenuMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.TextTitle;
            this._TabProgramacion.Button.NextButtonAction = ComponentFactory.Krypton.Navigator.DirectionButtonAction.ModeAppropriateAction;
            this._TabProgramacion.Button.NextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Logic;
            this._TabProgramacion.Button.PreviousButtonAction = ComponentFactory.Krypton.Navigator.DirectionButtonAction.ModeAppropriateAction;
            this._TabProgramacion.Button.PreviousButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Logic;
            this._TabProgramacion.Group.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this._TabProgramacion.Group.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this._TabProgramacion.Header.HeaderStyleBar = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this._TabProgramacion.Header.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this._TabProgramacion.Header.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this._TabProgramacion.Name = "_TabProgramacion";
            this._TabProgramacion.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarCheckButtonGroupOutside;
            this._TabProgramacion.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._TabProgramacion.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this._PagEnvioInmediato,
            this._PagFechasEspecificas,
            this._PagProgramacionPeriodica});
            this._TabProgramacion.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._TabProgramacion.SelectedIndex = 0;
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
            this._PagEnvioInmediato.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this._PagEnvioInmediato.UniqueName = "583C9DBB772C4A63583C9DBB772C4A63";
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kryptonLabel1.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel1.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel1.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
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
            this._PagFechasEspecificas.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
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
            resources.ApplyResources(this._LBFechas, "_LBFechas");
            this._LBFechas.FormattingEnabled = true;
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
            this._PagProgramacionPeriodica.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this._PagProgramacionPeriodica.UniqueName = "B82CC3FC062943E0B82CC3FC062943E0";
            // 
            // _GCProgramacionPeriodica
            // 
            this._GCProgramacionPeriodica.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCProgramacionPeriodica.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoFecha2, "campoFecha2");
            campoFecha2.FormatoDateTime = PGNucleo.PGFormatoFecha.DD_MM_YYYY_HH_MM;
            campoFecha2.MostrarCheck = true;
            campoFecha2.Nombre = "IntervaloDesde";
            campoFecha2.SeparacionVertical = 1;
            campoFecha2.SoloLectura = true;
            campoFecha2.Tag = null;
            campoFecha2.ValorInicial = new System.DateTime(2020, 8, 11, 12, 15, 0, 0);
            resources.ApplyResources(campoFecha3, "campoFecha3");
            campoFecha3.FormatoDateTime = PGNucleo.PGFormatoFecha.DD_MM_YYYY_HH_MM;
            campoFecha3.MostrarCheck = true;
            campoFecha3.Nombre = "IntervaloHasta";
            campoFecha3.SeparacionVertical = 1;
            campoFecha3.Tag = null;
            campoFecha3.ValorInicial = null;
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
            campoNumero1.ValorInicial = null;
            campoComboCheck1.DisplayMember = "";
            resources.ApplyResources(campoComboCheck1, "campoComboCheck1");
            campoComboCheck1.Nombre = "DiasSemana";
            campoComboCheck1.SeparacionVertical = 1;
            campoComboCheck1.Tag = null;
            campoComboCheck1.Valores = ((System.Collections.Generic.List<object>)(resources.GetObject("campoComboCheck1.Valores")));
            campoComboCheck1.ValoresTexto = ((System.Collections.Generic.List<object>)(resources.GetObject("campoComboCheck1.ValoresTexto")));
            campoComboCheck1.ValueMember = "";
            campoComboCheck1.Visible = false;
            this._GCProgramacionPeriodica.Configuracion.Add(campoFecha2);
            this._GCProgramacionPeriodica.Configuracion.Add(campoFecha3);
            this._GCProgramacionPeriodica.Configuracion.Add(campoCombo1);
            this._GCProgramacionPeriodica.Configuracion.Add(campoNumero1);
            this._GCProgramacionPeriodica.Configuracion.Add(campoComboCheck1);
            this._GCProgramacionPeriodica.ImagenCabecera = null;
            resources.ApplyResources(this._GCProgramacionPeriodica, "_GCProgramacionPeriodica");
            this._GCProgramacionPeriodica.ModoVisualizacion = PGNucleo.GestorClase.ModoVisualizacionGC.Compacto;
            this._GCProgramacionPeriodica.MostrarCabecera = false;
            this._GCProgramacionPeriodica.MostrarColumnaChecks = false;
            this._GCProgramacionPeriodica.Name = "_GCProgramacionPeriodica";
            this._GCProgramacionPeriodica.OrigenDatos = null;
            this._GCProgramacionPeriodica.SeparacionCabecera = 0;
            this._GCProgramacionPeriodica.SeparacionVertical = 3;
            this._GCProgramacionPeriodica.SoloLectura = false;
            this._GCProgramacionPeriodica.ValorCambiado += new PGNucleo.GestorClase.Delegate_ValorCambiado(this._GCProgramacionPeriodica_ValorCambiado);
            // 
            // _PanelFondo
            // 
            this._PanelFondo.Controls.Add(this._HGMotivo);
            this._PanelFondo.Controls.Add(this._HGClienteZona);
            this._PanelFondo.Controls.Add(this._HGProgramación);
            this._PanelFondo.Controls.Add(this._HGDestino);
            resources.ApplyResources(this._PanelFondo, "_PanelFondo");
            this._PanelFondo.Name = "_PanelFondo";
            // 
            // _HGMotivo
            // 
            this._HGMotivo.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._HGMotivo.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGMotivo.HeaderVisibleSecondary = false;
            resources.ApplyResources(this._HGMotivo, "_HGMotivo");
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
            // _HGClienteZona
            // 
            this._HGClienteZona.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._HGClienteZona.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGClienteZona.HeaderVisibleSecondary = false;
            resources.ApplyResources(this._HGClienteZona, "_HGClienteZona");
            this._HGClienteZona.Name = "_HGClienteZona";
            this._HGClienteZona.KryptonContextMenu = this._MenuReferencias;
            // 
            // _HGClienteZona.Panel
            // 
            this._HGClienteZona.Panel.Controls.Add(this._GCClienteZona);
            this._HGClienteZona.ValuesPrimary.Heading = resources.GetString("_HGClienteZona.ValuesPrimary.Heading");
            this._HGClienteZona.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGClienteZona.ValuesPrimary.Image")));
            // 
            // _GCClienteZona
            // 
            this._GCClienteZona.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCClienteZona.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.Nombre = "Cliente";
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.SeparadorMAC = ':';
            campoTexto1.SoloLectura = true;
            campoTexto1.Tag = null;
            campoTexto1.ValorInicial = null;
            resources.ApplyResources(campoTexto2, "campoTexto2");
            campoTexto2.Nombre = "Zona";
            campoTexto2.SeparacionVertical = 3;
            campoTexto2.SeparadorMAC = ':';
            campoTexto2.SoloLectura = true;
            campoTexto2.Tag = null;
            campoTexto2.ValorInicial = null;
            this._GCClienteZona.Configuracion.Add(campoTexto1);
            this._GCClienteZona.Configuracion.Add(campoTexto2);
            resources.ApplyResources(this._GCClienteZona, "_GCClienteZona");
            this._GCClienteZona.ImagenCabecera = null;
            this._GCClienteZona.MostrarCabecera = false;
            this._GCClienteZona.MostrarColumnaChecks = false;
            this._GCClienteZona.Name = "_GCClienteZona";
            this._GCClienteZona.OrigenDatos = null;
            this._GCClienteZona.SeparacionCabecera = 13;
            this._GCClienteZona.SeparacionVertical = 3;
            this._GCClienteZona.SoloLectura = false;
            // 
            // _HGDestino
            // 
            this._HGDestino.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this._HGDestino.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._HGDestino.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGDestino.HeaderVisibleSecondary = false;
            resources.ApplyResources(this._HGDestino, "_HGDestino");
            this._HGDestino.Name = "_HGDestino";
            // 
            // _HGDestino.Panel
            // 
            this._HGDestino.Panel.Controls.Add(this._LBDestinos);
            this._ElToolTip.SetTexto(this._HGDestino, resources.GetString("_HGDestino.Texto"));
            this._ElToolTip.SetTitulo(this._HGDestino, resources.GetString("_HGDestino.Titulo"));
            this._HGDestino.ValuesPrimary.Heading = resources.GetString("_HGDestino.ValuesPrimary.Heading");
            this._HGDestino.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGDestino.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup1
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
            this.buttonSpecHeaderGroup1.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.buttonSpecHeaderGroup1.KryptonContextMenu = this._MenuDestinos;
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
            // _ElToolTip
            // 
            this._ElToolTip.EliminarSaltosDeLinea = true;
            // 
            // FEditaAviso
            // 
            this.AllowFormChrome = false;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelFondo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.Name = "FEditaAviso";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FEditaAviso_Load);
            ((System.ComponentModel.ISupportInitialize)(this._HGProgramación.Panel)).EndInit();
            this._HGProgramación.Panel.ResumeLayout(false);
            this._HGProgramación.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGProgramación)).EndInit();
            this._HGProgramación.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCPropiedades)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).EndInit();
            this._PanelFondo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGMotivo.Panel)).EndInit();
            this._HGMotivo.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGMotivo)).EndInit();
            this._HGMotivo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGClienteZona.Panel)).EndInit();
            this._HGClienteZona.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGClienteZona)).EndInit();
            this._HGClienteZona.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCClienteZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGDestino.Panel)).EndInit();
            this._HGDestino.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGDestino)).EndInit();
            this._HGDestino.ResumeLayout(false);
            this.ResumeLayout(false);

            }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel _PanelFondo;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGDestino;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private System.Windows.Forms.ListBox _LBDestinos;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu _MenuDestinos;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGProgramación;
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
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu _MenuReferencias;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGClienteZona;
        private PGNucleo.GestorClase _GCClienteZona;
        private PGNucleo.GestorClase _GCPropiedades;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGMotivo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BConfigMotivos;
        private PGNucleo.PGLabelCompuesto _EMotivo;
    }
}
