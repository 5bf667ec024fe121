namespace Modulo_Avisos
{
    partial class FInfoTipoAviso
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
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
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Modulo_Avisos.FInfoTipoAviso));
            PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoSaltoColumna campoSaltoColumna1 = new PGNucleo.GestorClase.CampoSaltoColumna();
            PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto1 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pgFlowLayoutPanel1 = new PGNucleo.PGFlowLayoutPanel();
            this.pgFlowLayoutPanel2 = new PGNucleo.PGFlowLayoutPanel();
            this._GCInformacion = new PGNucleo.GestorClase();
            this._GCConfigAviso = new PGNucleo.GestorClase();
            this._PanelAcciones = new PGNucleo.PGControlPanelGestion();
            this._DGVAcciones = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Color = new System.Windows.Forms.DataGridViewImageColumn();
            this.Info = new PGNucleo.PGDataGridViewColumn_Extra();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.pgFlowLayoutPanel1.SuspendLayout();
            this.pgFlowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCInformacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCConfigAviso)).BeginInit();
            this._PanelAcciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVAcciones)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.pgFlowLayoutPanel1);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // pgFlowLayoutPanel1
            // 
            this.pgFlowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.pgFlowLayoutPanel1.Controls.Add(this.pgFlowLayoutPanel2);
            this.pgFlowLayoutPanel1.Controls.Add(this._PanelAcciones);
            resources.ApplyResources(this.pgFlowLayoutPanel1, "pgFlowLayoutPanel1");
            this.pgFlowLayoutPanel1.Name = "pgFlowLayoutPanel1";
            // 
            // pgFlowLayoutPanel2
            // 
            resources.ApplyResources(this.pgFlowLayoutPanel2, "pgFlowLayoutPanel2");
            this.pgFlowLayoutPanel2.Controls.Add(this._GCInformacion);
            this.pgFlowLayoutPanel2.Controls.Add(this._GCConfigAviso);
            this.pgFlowLayoutPanel2.Name = "pgFlowLayoutPanel2";
            // 
            // _GCInformacion
            // 
            this._GCInformacion.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCInformacion.BackColor = System.Drawing.Color.Transparent;
            campoNumero1.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero1, "campoNumero1");
            campoNumero1.Maximo = null;
            campoNumero1.Minimo = null;
            campoNumero1.Nombre = "ID";
            campoNumero1.SeparacionVertical = 3;
            campoNumero1.SeparadorMAC = ':';
            campoNumero1.Tag = null;
            campoNumero1.Tamano = 80;
            campoNumero1.ValorInicial = null;
            campoNumero1.Visible = false;
            campoTexto1.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.Nombre = "Nombre";
            campoTexto1.Obligatorio = true;
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.SeparadorMAC = ':';
            campoTexto1.SoloLectura = true;
            campoTexto1.Tag = null;
            campoTexto1.Tamano = 50;
            campoTexto1.ValorInicial = null;
            campoTexto2.Altura = 80;
            campoTexto2.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto2, "campoTexto2");
            campoTexto2.MultiLinea = true;
            campoTexto2.Nombre = "Descripcion";
            campoTexto2.SeparacionVertical = 3;
            campoTexto2.SeparadorMAC = ':';
            campoTexto2.Tag = null;
            campoTexto2.ValorInicial = null;
            resources.ApplyResources(campoSaltoColumna1, "campoSaltoColumna1");
            campoSaltoColumna1.Nombre = null;
            campoSaltoColumna1.PorcentajeAncho = null;
            campoSaltoColumna1.SeparacionVertical = 3;
            campoSaltoColumna1.Tag = null;
            this._GCInformacion.Configuracion.Add(campoNumero1);
            this._GCInformacion.Configuracion.Add(campoTexto1);
            this._GCInformacion.Configuracion.Add(campoTexto2);
            this._GCInformacion.Configuracion.Add(campoSaltoColumna1);
            this._GCInformacion.ImagenCabecera = null;
            resources.ApplyResources(this._GCInformacion, "_GCInformacion");
            this._GCInformacion.MostrarCabecera = true;
            this._GCInformacion.MostrarColumnaChecks = false;
            this._GCInformacion.Name = "_GCInformacion";
            origenDatos_Objeto1.ClaseOrigenString = "BD.SBA_TipoAviso,BD";
            origenDatos_Objeto1.Objeto = null;
            this._GCInformacion.OrigenDatos = origenDatos_Objeto1;
            this._GCInformacion.SeparacionCabecera = 13;
            this._GCInformacion.SeparacionVertical = 3;
            this._GCInformacion.SoloLectura = false;
            // 
            // _GCConfigAviso
            // 
            this._GCConfigAviso.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCConfigAviso.BackColor = System.Drawing.Color.Transparent;
            this._GCConfigAviso.ImagenCabecera = null;
            resources.ApplyResources(this._GCConfigAviso, "_GCConfigAviso");
            this._GCConfigAviso.MostrarCabecera = true;
            this._GCConfigAviso.MostrarColumnaChecks = false;
            this._GCConfigAviso.Name = "_GCConfigAviso";
            this._GCConfigAviso.OrigenDatos = null;
            this._GCConfigAviso.SeparacionCabecera = 13;
            this._GCConfigAviso.SeparacionVertical = 3;
            this._GCConfigAviso.SoloLectura = false;
            // 
            // _PanelAcciones
            // 
            this._PanelAcciones.BackColor = System.Drawing.Color.Transparent;
            this._PanelAcciones.BotonBajarEnabled = false;
            resources.ApplyResources(this._PanelAcciones, "_PanelAcciones");
            this._PanelAcciones.BotonBajarVisible = false;
            this._PanelAcciones.BotonEditarEnabled = false;
            this._PanelAcciones.BotonEditarVisible = true;
            this._PanelAcciones.BotonEliminarEnabled = false;
            this._PanelAcciones.BotonEliminarVisible = false;
            this._PanelAcciones.BotonExtra1Enabled = true;
            this._PanelAcciones.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelAcciones.BotonExtra1Imagen")));
            this._PanelAcciones.BotonExtra1Visible = false;
            this._PanelAcciones.BotonExtra2Enabled = true;
            this._PanelAcciones.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelAcciones.BotonExtra2Imagen")));
            this._PanelAcciones.BotonExtra2Visible = false;
            this._PanelAcciones.BotonNuevoEnabled = true;
            this._PanelAcciones.BotonNuevoVisible = false;
            this._PanelAcciones.BotonSubirEnabled = false;
            this._PanelAcciones.BotonSubirVisible = false;
            this._PanelAcciones.Controls.Add(this._DGVAcciones);
            this._PanelAcciones.Imagen = null;
            this._PanelAcciones.Name = "_PanelAcciones";
            this._PanelAcciones.SoloLectura = false;
            this._PanelAcciones.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelAcciones_BotonEditarPulsado);
            // 
            // _DGVAcciones
            // 
            this._DGVAcciones.AllowUserToAddRows = false;
            this._DGVAcciones.AllowUserToDeleteRows = false;
            this._DGVAcciones.AllowUserToResizeRows = false;
            this._DGVAcciones.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVAcciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Color,
            this.Info});
            resources.ApplyResources(this._DGVAcciones, "_DGVAcciones");
            this._DGVAcciones.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVAcciones.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            this._DGVAcciones.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVAcciones.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVAcciones.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVAcciones.MultiSelect = false;
            this._DGVAcciones.Name = "_DGVAcciones";
            this._DGVAcciones.ReadOnly = true;
            this._DGVAcciones.RowHeadersVisible = false;
            this._DGVAcciones.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVAcciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVAcciones.SuspenderRepintado = false;
            this._DGVAcciones.SelectionChanged += new System.EventHandler(this._DGVAcciones_SelectionChanged);
            // 
            // Col_Color
            // 
            resources.ApplyResources(this.Col_Color, "Col_Color");
            this.Col_Color.Name = "Col_Color";
            this.Col_Color.ReadOnly = true;
            this.Col_Color.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Color.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Info
            // 
            this.Info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Info, "Info");
            this.Info.Name = "Info";
            this.Info.ReadOnly = true;
            // 
            // FInfoTipoAviso
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FInfoTipoAviso";
            this.Load += new System.EventHandler(this.FInfoTipoAviso_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.pgFlowLayoutPanel1.ResumeLayout(false);
            this.pgFlowLayoutPanel1.PerformLayout();
            this.pgFlowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCInformacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCConfigAviso)).EndInit();
            this._PanelAcciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVAcciones)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private PGNucleo.PGFlowLayoutPanel pgFlowLayoutPanel1;
        private PGNucleo.PGFlowLayoutPanel pgFlowLayoutPanel2;
        private PGNucleo.GestorClase _GCInformacion;
        private PGNucleo.GestorClase _GCConfigAviso;
        private PGNucleo.PGControlPanelGestion _PanelAcciones;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVAcciones;
        private System.Windows.Forms.DataGridViewImageColumn Col_Color;
        private PGNucleo.PGDataGridViewColumn_Extra Info;
    }
}
