namespace Modulo_Avisos
{
    partial class FParametrosMotivos
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FParametrosMotivos));
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            this._PGParametros = new PGNucleo.PGControlPanelGestion();
            this._DGParametros = new PGNucleo.Controles.PGDataGridEnPanel();
            this._NomParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ValParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._IdParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._GCMotivo = new PGNucleo.GestorClase();
            this._PGParametros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGParametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCMotivo)).BeginInit();
            this.SuspendLayout();
            // 
            // _PGParametros
            // 
            this._PGParametros.BackColor = System.Drawing.Color.White;
            this._PGParametros.BotonBajarEnabled = false;
            resources.ApplyResources(this._PGParametros, "_PGParametros");
            this._PGParametros.BotonBajarVisible = false;
            this._PGParametros.BotonEditarEnabled = false;
            this._PGParametros.BotonEditarVisible = true;
            this._PGParametros.BotonEliminarEnabled = false;
            this._PGParametros.BotonEliminarVisible = false;
            this._PGParametros.BotonExtra1Enabled = true;
            this._PGParametros.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PGParametros.BotonExtra1Imagen")));
            this._PGParametros.BotonExtra1Visible = false;
            this._PGParametros.BotonExtra2Enabled = true;
            this._PGParametros.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PGParametros.BotonExtra2Imagen")));
            this._PGParametros.BotonExtra2Visible = false;
            this._PGParametros.BotonNuevoEnabled = true;
            this._PGParametros.BotonNuevoVisible = false;
            this._PGParametros.BotonSubirEnabled = false;
            this._PGParametros.BotonSubirVisible = false;
            this._PGParametros.Controls.Add(this._DGParametros);
            this._PGParametros.Imagen = null;
            this._PGParametros.Name = "_PGParametros";
            this._PGParametros.SoloLectura = false;
            this._PGParametros.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PGParametros_BotonEditarPulsado);
            // 
            // _DGParametros
            // 
            this._DGParametros.AllowUserToAddRows = false;
            this._DGParametros.AllowUserToDeleteRows = false;
            this._DGParametros.AllowUserToResizeRows = false;
            this._DGParametros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._DGParametros.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGParametros.ColumnHeadersVisible = false;
            this._DGParametros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._NomParam,
            this._ValParam,
            this._IdParam});
            resources.ApplyResources(this._DGParametros, "_DGParametros");
            this._DGParametros.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGParametros.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGParametros.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGParametros.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGParametros.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGParametros.MultiSelect = false;
            this._DGParametros.Name = "_DGParametros";
            this._DGParametros.ReadOnly = true;
            this._DGParametros.RowHeadersVisible = false;
            this._DGParametros.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGParametros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGParametros.SuspenderRepintado = false;
            // 
            // _NomParam
            // 
            this._NomParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._NomParam, "_NomParam");
            this._NomParam.Name = "_NomParam";
            this._NomParam.ReadOnly = true;
            // 
            // _ValParam
            // 
            this._ValParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._ValParam, "_ValParam");
            this._ValParam.Name = "_ValParam";
            this._ValParam.ReadOnly = true;
            // 
            // _IdParam
            // 
            resources.ApplyResources(this._IdParam, "_IdParam");
            this._IdParam.Name = "_IdParam";
            this._IdParam.ReadOnly = true;
            // 
            // _GCMotivo
            // 
            this._GCMotivo.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCMotivo.BackColor = System.Drawing.Color.White;
            campoCombo1.DisplayMember = "";
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "MOTIVO";
            campoCombo1.Obligatorio = true;
            campoCombo1.SeparacionVertical = 1;
            campoCombo1.Tag = null;
            campoCombo1.ValueMember = "";
            this._GCMotivo.Configuracion.Add(campoCombo1);
            resources.ApplyResources(this._GCMotivo, "_GCMotivo");
            this._GCMotivo.ImagenCabecera = null;
            this._GCMotivo.ModoVisualizacion = PGNucleo.GestorClase.ModoVisualizacionGC.Compacto;
            this._GCMotivo.MostrarCabecera = true;
            this._GCMotivo.MostrarColumnaChecks = false;
            this._GCMotivo.Name = "_GCMotivo";
            this._GCMotivo.OrigenDatos = null;
            this._GCMotivo.SeparacionCabecera = 0;
            this._GCMotivo.SeparacionVertical = 3;
            this._GCMotivo.SoloLectura = false;
            // 
            // FParametrosMotivos
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._GCMotivo);
            this.Controls.Add(this._PGParametros);
            this.Name = "FParametrosMotivos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FParametrosMotivos_Load);
            this._PGParametros.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGParametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCMotivo)).EndInit();
            this.ResumeLayout(false);
        }

        private PGNucleo.PGControlPanelGestion _PGParametros;
        private PGNucleo.Controles.PGDataGridEnPanel _DGParametros;
        private PGNucleo.GestorClase _GCMotivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn _NomParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ValParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn _IdParam;
    }
}
