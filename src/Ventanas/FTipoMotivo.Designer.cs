namespace Modulo_Avisos.Ventanas
{
	partial class FTipoMotivo
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTipoMotivo));
			PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
			PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
			PGNucleo.GestorClase.CampoTexto campoTexto3 = new PGNucleo.GestorClase.CampoTexto();
			PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
			PGNucleo.GestorClase.CampoCheck campoCheck5 = new PGNucleo.GestorClase.CampoCheck();
			PGNucleo.GestorClase.CampoCheck campoCheck6 = new PGNucleo.GestorClase.CampoCheck();
			PGNucleo.GestorClase.CampoCheck campoCheck7 = new PGNucleo.GestorClase.CampoCheck();
			PGNucleo.GestorClase.CampoCheck campoCheck8 = new PGNucleo.GestorClase.CampoCheck();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			PGNucleo.GestorClase.CampoCheck campoCheck1 = new PGNucleo.GestorClase.CampoCheck();
			PGNucleo.GestorClase.CampoCheck campoCheck2 = new PGNucleo.GestorClase.CampoCheck();
			PGNucleo.GestorClase.CampoCheck campoCheck3 = new PGNucleo.GestorClase.CampoCheck();
			PGNucleo.GestorClase.CampoCheck campoCheck4 = new PGNucleo.GestorClase.CampoCheck();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this._HeaderInfoPersonal = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.GCDetallesTipoMotivo = new PGNucleo.GestorClase();
			this.ImagenTipoMotivo = new PGNucleo.Controles.PGImportarImagen();
			this.pgControlPanelGestion1 = new PGNucleo.PGControlPanelGestion();
			this.DGV_Parametros = new PGNucleo.Controles.PGDataGridEnPanel();
			this.pgDataGridViewColumn_Extra1 = new PGNucleo.PGDataGridViewColumn_Extra();
			this.pgDataGridViewColumn_Extra2 = new PGNucleo.PGDataGridViewColumn_Extra();
			this._CParametroActivo = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
			this._CValorDefecto = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
			this.GCAsignarTiposTrabajador = new PGNucleo.GestorClase();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._HeaderInfoPersonal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._HeaderInfoPersonal.Panel)).BeginInit();
			this._HeaderInfoPersonal.Panel.SuspendLayout();
			this._HeaderInfoPersonal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GCDetallesTipoMotivo)).BeginInit();
			this.pgControlPanelGestion1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DGV_Parametros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GCAsignarTiposTrabajador)).BeginInit();
			this.SuspendLayout();
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.flowLayoutPanel1.Controls.Add(this._HeaderInfoPersonal);
			this.flowLayoutPanel1.Controls.Add(this.pgControlPanelGestion1);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// _HeaderInfoPersonal
			// 
			this._HeaderInfoPersonal.AllowButtonSpecToolTips = true;
			resources.ApplyResources(this._HeaderInfoPersonal, "_HeaderInfoPersonal");
			this._HeaderInfoPersonal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this._HeaderInfoPersonal.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
			this.buttonSpecHeaderGroup1});
			this._HeaderInfoPersonal.GroupBorderStyle = (ComponentFactory.Krypton.Toolkit.PaletteBorderStyle)2;
			this._HeaderInfoPersonal.HeaderStylePrimary = (ComponentFactory.Krypton.Toolkit.HeaderStyle)7;
			this._HeaderInfoPersonal.HeaderVisibleSecondary = false;
			this._HeaderInfoPersonal.Name = "_HeaderInfoPersonal";
			// 
			// _HeaderInfoPersonal.Panel
			// 
			this._HeaderInfoPersonal.Panel.Controls.Add(this.GCAsignarTiposTrabajador);
			this._HeaderInfoPersonal.Panel.Controls.Add(this.GCDetallesTipoMotivo);
			this._HeaderInfoPersonal.Panel.Controls.Add(this.ImagenTipoMotivo);
			this._HeaderInfoPersonal.ValuesPrimary.Heading = resources.GetString("_HeaderInfoPersonal.ValuesPrimary.Heading");
			this._HeaderInfoPersonal.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HeaderInfoPersonal.ValuesPrimary.Image")));
			// 
			// buttonSpecHeaderGroup1
			// 
			this.buttonSpecHeaderGroup1.UniqueName = "C17290C90669478AC17290C90669478A";
			// 
			// GCDetallesTipoMotivo
			// 
			this.GCDetallesTipoMotivo.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.GCDetallesTipoMotivo.BackColor = System.Drawing.Color.Transparent;
			campoTexto1.EnOrigenDatos = true;
			resources.ApplyResources(campoTexto1, "campoTexto1");
			campoTexto1.Nombre = "ID";
			campoTexto1.SeparacionVertical = 3;
			campoTexto1.SeparadorMAC = ':';
			campoTexto1.Tag = null;
			campoTexto1.Tamano = 3;
			campoTexto1.ValorInicial = null;
			campoTexto1.Visible = false;
			campoTexto2.EnOrigenDatos = true;
			resources.ApplyResources(campoTexto2, "campoTexto2");
			campoTexto2.Nombre = "Nombre";
			campoTexto2.Obligatorio = true;
			campoTexto2.SeparacionVertical = 3;
			campoTexto2.SeparadorMAC = ':';
			campoTexto2.Tag = null;
			campoTexto2.Tamano = 50;
			campoTexto2.ValorInicial = null;
			campoTexto3.Altura = 75;
			campoTexto3.EnOrigenDatos = true;
			resources.ApplyResources(campoTexto3, "campoTexto3");
			campoTexto3.MultiLinea = true;
			campoTexto3.Nombre = "Descripcion";
			campoTexto3.SeparacionVertical = 3;
			campoTexto3.SeparadorMAC = ':';
			campoTexto3.Tag = null;
			campoTexto3.ValorInicial = null;
			resources.ApplyResources(campoNumero1, "campoNumero1");
			campoNumero1.Maximo = null;
			campoNumero1.Minimo = null;
			campoNumero1.Nombre = "CodigoTelefonico";
			campoNumero1.PermitirNegativos = false;
			campoNumero1.SeparacionVertical = 3;
			campoNumero1.SeparadorMAC = ':';
			campoNumero1.Tag = null;
			campoNumero1.ValorFueraRango = null;
			campoNumero1.ValorInicial = null;
			campoCheck5.EnOrigenDatos = true;
			resources.ApplyResources(campoCheck5, "campoCheck5");
			campoCheck5.Nombre = "Activo";
			campoCheck5.SeparacionVertical = 3;
			campoCheck5.Tag = null;
			campoCheck5.ValorInicial = true;
			campoCheck6.EnOrigenDatos = true;
			resources.ApplyResources(campoCheck6, "campoCheck6");
			campoCheck6.Nombre = "RealizarEnHabitacion";
			campoCheck6.SeparacionVertical = 3;
			campoCheck6.Tag = null;
			campoCheck6.ValorInicial = false;
			resources.ApplyResources(campoCheck7, "campoCheck7");
			campoCheck7.Nombre = "Alarmas";
			campoCheck7.SeparacionVertical = 3;
			campoCheck7.Tag = null;
			campoCheck7.ValorInicial = false;
			resources.ApplyResources(campoCheck8, "campoCheck8");
			campoCheck8.Nombre = "Tareas";
			campoCheck8.SeparacionVertical = 3;
			campoCheck8.Tag = null;
			campoCheck8.ValorInicial = false;
			this.GCDetallesTipoMotivo.Configuracion.Add(campoTexto1);
			this.GCDetallesTipoMotivo.Configuracion.Add(campoTexto2);
			this.GCDetallesTipoMotivo.Configuracion.Add(campoTexto3);
			this.GCDetallesTipoMotivo.Configuracion.Add(campoNumero1);
			this.GCDetallesTipoMotivo.Configuracion.Add(campoCheck5);
			this.GCDetallesTipoMotivo.Configuracion.Add(campoCheck6);
			this.GCDetallesTipoMotivo.Configuracion.Add(campoCheck7);
			this.GCDetallesTipoMotivo.Configuracion.Add(campoCheck8);
			this.GCDetallesTipoMotivo.ImagenCabecera = null;
			resources.ApplyResources(this.GCDetallesTipoMotivo, "GCDetallesTipoMotivo");
			this.GCDetallesTipoMotivo.MostrarCabecera = false;
			this.GCDetallesTipoMotivo.MostrarColumnaChecks = false;
			this.GCDetallesTipoMotivo.Name = "GCDetallesTipoMotivo";
			this.GCDetallesTipoMotivo.OrigenDatos = null;
			this.GCDetallesTipoMotivo.SeparacionCabecera = 13;
			this.GCDetallesTipoMotivo.SeparacionVertical = 3;
			this.GCDetallesTipoMotivo.SoloLectura = false;
			// 
			// ImagenTipoMotivo
			// 
			this.ImagenTipoMotivo.BackColor = System.Drawing.Color.Transparent;
			this.ImagenTipoMotivo.CarpetaRaiz = null;
			this.ImagenTipoMotivo.ConvertirAJpeg = false;
			this.ImagenTipoMotivo.Imagen = ((System.Drawing.Image)(resources.GetObject("ImagenTipoMotivo.Imagen")));
			this.ImagenTipoMotivo.ImagenSinSeleccion = null;
			resources.ApplyResources(this.ImagenTipoMotivo, "ImagenTipoMotivo");
			this.ImagenTipoMotivo.Name = "ImagenTipoMotivo";
			this.ImagenTipoMotivo.NombreArchivo = null;
			this.ImagenTipoMotivo.RutaArchivo = "";
			this.ImagenTipoMotivo.SoloLectura = false;
			this.ImagenTipoMotivo.TamañoMax = new System.Drawing.Size(600, 600);
			// 
			// pgControlPanelGestion1
			// 
			this.pgControlPanelGestion1.BackColor = System.Drawing.Color.Transparent;
			this.pgControlPanelGestion1.BotonBajarEnabled = false;
			resources.ApplyResources(this.pgControlPanelGestion1, "pgControlPanelGestion1");
			this.pgControlPanelGestion1.BotonBajarVisible = true;
			this.pgControlPanelGestion1.BotonEditarEnabled = false;
			this.pgControlPanelGestion1.BotonEditarVisible = true;
			this.pgControlPanelGestion1.BotonEliminarEnabled = false;
			this.pgControlPanelGestion1.BotonEliminarVisible = true;
			this.pgControlPanelGestion1.BotonExtra1Enabled = true;
			this.pgControlPanelGestion1.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("pgControlPanelGestion1.BotonExtra1Imagen")));
			this.pgControlPanelGestion1.BotonExtra1Visible = false;
			this.pgControlPanelGestion1.BotonExtra2Enabled = true;
			this.pgControlPanelGestion1.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("pgControlPanelGestion1.BotonExtra2Imagen")));
			this.pgControlPanelGestion1.BotonExtra2Visible = false;
			this.pgControlPanelGestion1.BotonNuevoEnabled = true;
			this.pgControlPanelGestion1.BotonNuevoVisible = true;
			this.pgControlPanelGestion1.BotonSubirEnabled = false;
			this.pgControlPanelGestion1.BotonSubirVisible = true;
			this.pgControlPanelGestion1.Controls.Add(this.DGV_Parametros);
			this.pgControlPanelGestion1.Imagen = null;
			this.pgControlPanelGestion1.Name = "pgControlPanelGestion1";
			this.pgControlPanelGestion1.SoloLectura = false;
			this.pgControlPanelGestion1.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelControlesMotivo_BotonNuevoPulsado);
			this.pgControlPanelGestion1.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelControlesMotivo_BotonEliminarPulsado);
			this.pgControlPanelGestion1.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.pgControlPanelGestion1_BotonEditarPulsado);
			this.pgControlPanelGestion1.BotonSubirPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.pgControlPanelGestion1_BotonSubirPulsado);
			this.pgControlPanelGestion1.BotonBajarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.pgControlPanelGestion1_BotonBajarPulsado);
			// 
			// DGV_Parametros
			// 
			this.DGV_Parametros.AllowUserToAddRows = false;
			this.DGV_Parametros.AllowUserToDeleteRows = false;
			this.DGV_Parametros.AllowUserToResizeRows = false;
			this.DGV_Parametros.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.DGV_Parametros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.pgDataGridViewColumn_Extra1,
			this.pgDataGridViewColumn_Extra2,
			this._CParametroActivo,
			this._CValorDefecto});
			resources.ApplyResources(this.DGV_Parametros, "DGV_Parametros");
			this.DGV_Parametros.GridStyles.Style = (ComponentFactory.Krypton.Toolkit.DataGridViewStyle)2;
			this.DGV_Parametros.GridStyles.StyleBackground = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)47;
			this.DGV_Parametros.GridStyles.StyleColumn = (ComponentFactory.Krypton.Toolkit.GridStyle)2;
			this.DGV_Parametros.GridStyles.StyleDataCells = (ComponentFactory.Krypton.Toolkit.GridStyle)2;
			this.DGV_Parametros.GridStyles.StyleRow = (ComponentFactory.Krypton.Toolkit.GridStyle)2;
			this.DGV_Parametros.MultiSelect = false;
			this.DGV_Parametros.Name = "DGV_Parametros";
			this.DGV_Parametros.ReadOnly = true;
			this.DGV_Parametros.RowHeadersVisible = false;
			this.DGV_Parametros.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DGV_Parametros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DGV_Parametros.SuspenderRepintado = false;
			// 
			// pgDataGridViewColumn_Extra1
			// 
			resources.ApplyResources(this.pgDataGridViewColumn_Extra1, "pgDataGridViewColumn_Extra1");
			this.pgDataGridViewColumn_Extra1.Name = "pgDataGridViewColumn_Extra1";
			this.pgDataGridViewColumn_Extra1.ReadOnly = true;
			// 
			// pgDataGridViewColumn_Extra2
			// 
			this.pgDataGridViewColumn_Extra2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.pgDataGridViewColumn_Extra2, "pgDataGridViewColumn_Extra2");
			this.pgDataGridViewColumn_Extra2.Name = "pgDataGridViewColumn_Extra2";
			this.pgDataGridViewColumn_Extra2.ReadOnly = true;
			// 
			// _CParametroActivo
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.NullValue = false;
			this._CParametroActivo.DefaultCellStyle = dataGridViewCellStyle1;
			this._CParametroActivo.FalseValue = null;
			resources.ApplyResources(this._CParametroActivo, "_CParametroActivo");
			this._CParametroActivo.IndeterminateValue = null;
			this._CParametroActivo.Name = "_CParametroActivo";
			this._CParametroActivo.ReadOnly = true;
			this._CParametroActivo.TrueValue = null;
			// 
			// _CValorDefecto
			// 
			resources.ApplyResources(this._CValorDefecto, "_CValorDefecto");
			this._CValorDefecto.Name = "_CValorDefecto";
			this._CValorDefecto.ReadOnly = true;
			this._CValorDefecto.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// GCAsignarTiposTrabajador
			// 
			this.GCAsignarTiposTrabajador.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.GCAsignarTiposTrabajador.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(campoCheck1, "campoCheck1");
			campoCheck1.Nombre = "AsignarAMantenimiento";
			campoCheck1.SeparacionVertical = 3;
			campoCheck1.Tag = null;
			campoCheck1.ValorInicial = false;
			resources.ApplyResources(campoCheck2, "campoCheck2");
			campoCheck2.Nombre = "AsignarALimpieza";
			campoCheck2.SeparacionVertical = 3;
			campoCheck2.Tag = null;
			campoCheck2.ValorInicial = false;
			resources.ApplyResources(campoCheck3, "campoCheck3");
			campoCheck3.Nombre = "AsignarAMedicos";
			campoCheck3.SeparacionVertical = 3;
			campoCheck3.Tag = null;
			campoCheck3.ValorInicial = false;
			resources.ApplyResources(campoCheck4, "campoCheck4");
			campoCheck4.Nombre = "AsignarAEnfermeras";
			campoCheck4.SeparacionVertical = 3;
			campoCheck4.Tag = null;
			campoCheck4.ValorInicial = false;
			this.GCAsignarTiposTrabajador.Configuracion.Add(campoCheck1);
			this.GCAsignarTiposTrabajador.Configuracion.Add(campoCheck2);
			this.GCAsignarTiposTrabajador.Configuracion.Add(campoCheck3);
			this.GCAsignarTiposTrabajador.Configuracion.Add(campoCheck4);
			this.GCAsignarTiposTrabajador.ImagenCabecera = null;
			resources.ApplyResources(this.GCAsignarTiposTrabajador, "GCAsignarTiposTrabajador");
			this.GCAsignarTiposTrabajador.MostrarCabecera = false;
			this.GCAsignarTiposTrabajador.MostrarColumnaChecks = false;
			this.GCAsignarTiposTrabajador.Name = "GCAsignarTiposTrabajador";
			this.GCAsignarTiposTrabajador.OrigenDatos = null;
			this.GCAsignarTiposTrabajador.SeparacionCabecera = 0;
			this.GCAsignarTiposTrabajador.SeparacionVertical = 3;
			this.GCAsignarTiposTrabajador.SoloLectura = false;
			// 
			// FTipoMotivo
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.flowLayoutPanel1);
			this.Name = "FTipoMotivo";
			this.Load += new System.EventHandler(this.FTipoMotivo_Load);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._HeaderInfoPersonal.Panel)).EndInit();
			this._HeaderInfoPersonal.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._HeaderInfoPersonal)).EndInit();
			this._HeaderInfoPersonal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GCDetallesTipoMotivo)).EndInit();
			this.pgControlPanelGestion1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DGV_Parametros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GCAsignarTiposTrabajador)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HeaderInfoPersonal;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
		private PGNucleo.GestorClase GCDetallesTipoMotivo;
		private PGNucleo.Controles.PGImportarImagen ImagenTipoMotivo;
		private PGNucleo.PGControlPanelGestion pgControlPanelGestion1;
		private PGNucleo.Controles.PGDataGridEnPanel DGV_Parametros;
		private PGNucleo.PGDataGridViewColumn_Extra pgDataGridViewColumn_Extra1;
		private PGNucleo.PGDataGridViewColumn_Extra pgDataGridViewColumn_Extra2;
		private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn _CParametroActivo;
		private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn _CValorDefecto;
		private PGNucleo.GestorClase GCAsignarTiposTrabajador;
	}
}
