namespace Modulo_Avisos
{
    partial class FEditarTipoAccion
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PGNucleo.GestorClase.CampoNumero campoNumero4 = new PGNucleo.GestorClase.CampoNumero();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEditarTipoAccion));
            PGNucleo.GestorClase.CampoNumero campoNumero5 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoTexto campoTexto4 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto5 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoNumero campoNumero6 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoTexto campoTexto6 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoColor campoColor2 = new PGNucleo.GestorClase.CampoColor();
            PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto1 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pgFlowLayoutPanel1 = new PGNucleo.PGFlowLayoutPanel();
            this._GCInfo = new PGNucleo.GestorClase();
            this._GCConfig = new PGNucleo.GestorClase();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.pgFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCConfig)).BeginInit();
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
            this.pgFlowLayoutPanel1.Controls.Add(this._GCInfo);
            this.pgFlowLayoutPanel1.Controls.Add(this._GCConfig);
            resources.ApplyResources(this.pgFlowLayoutPanel1, "pgFlowLayoutPanel1");
            this.pgFlowLayoutPanel1.Name = "pgFlowLayoutPanel1";
            // 
            // _GCInfo
            // 
            this._GCInfo.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCInfo.BackColor = System.Drawing.Color.Transparent;
            campoNumero4.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero4, "campoNumero4");
            campoNumero4.Nombre = "ID";
            campoNumero4.SeparacionVertical = 3;
            campoNumero4.Tag = null;
            campoNumero4.ValorInicial = null;
            campoNumero4.Visible = false;
            campoNumero5.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero5, "campoNumero5");
            campoNumero5.Nombre = "IDTipoAviso";
            campoNumero5.SeparacionVertical = 3;
            campoNumero5.Tag = null;
            campoNumero5.ValorInicial = null;
            campoNumero5.Visible = false;
            campoTexto4.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto4, "campoTexto4");
            campoTexto4.Nombre = "Nombre";
            campoTexto4.Obligatorio = true;
            campoTexto4.SeparacionVertical = 3;
            campoTexto4.SoloLectura = true;
            campoTexto4.Tag = null;
            campoTexto4.Tamano = 50;
            campoTexto4.ValorInicial = null;
            campoTexto5.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto5, "campoTexto5");
            campoTexto5.Nombre = "Descripcion";
            campoTexto5.SeparacionVertical = 3;
            campoTexto5.Tag = null;
            campoTexto5.ValorInicial = null;
            campoNumero6.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero6, "campoNumero6");
            campoNumero6.Nombre = "Orden";
            campoNumero6.SeparacionVertical = 3;
            campoNumero6.Tag = null;
            campoNumero6.ValorInicial = null;
            campoNumero6.Visible = false;
            campoTexto6.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto6, "campoTexto6");
            campoTexto6.Nombre = "TextoAccionRealizada";
            campoTexto6.Obligatorio = true;
            campoTexto6.SeparacionVertical = 3;
            campoTexto6.Tag = null;
            campoTexto6.Tamano = 50;
            campoTexto6.ValorInicial = null;
            campoColor2.EnOrigenDatos = true;
            resources.ApplyResources(campoColor2, "campoColor2");
            campoColor2.Nombre = "Color";
            campoColor2.Obligatorio = true;
            campoColor2.SeparacionVertical = 3;
            campoColor2.Tag = null;
            campoColor2.ValorInicial = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._GCInfo.Configuracion.Add(campoNumero4);
            this._GCInfo.Configuracion.Add(campoNumero5);
            this._GCInfo.Configuracion.Add(campoTexto4);
            this._GCInfo.Configuracion.Add(campoTexto5);
            this._GCInfo.Configuracion.Add(campoNumero6);
            this._GCInfo.Configuracion.Add(campoTexto6);
            this._GCInfo.Configuracion.Add(campoColor2);
            this._GCInfo.ImagenCabecera = null;
            resources.ApplyResources(this._GCInfo, "_GCInfo");
            this._GCInfo.MostrarCabecera = true;
            this._GCInfo.MostrarColumnaChecks = false;
            this._GCInfo.Name = "_GCInfo";
            origenDatos_Objeto1.ClaseOrigenString = "BD.SBA_TipoAccion,BD";
            origenDatos_Objeto1.Objeto = null;
            this._GCInfo.OrigenDatos = origenDatos_Objeto1;
            this._GCInfo.SeparacionCabecera = 13;
            this._GCInfo.SeparacionVertical = 3;
            this._GCInfo.SoloLectura = false;
            // 
            // _GCConfig
            // 
            this._GCConfig.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCConfig.BackColor = System.Drawing.Color.Transparent;
            this._GCConfig.ImagenCabecera = null;
            resources.ApplyResources(this._GCConfig, "_GCConfig");
            this._GCConfig.MostrarCabecera = true;
            this._GCConfig.MostrarColumnaChecks = false;
            this._GCConfig.Name = "_GCConfig";
            this._GCConfig.OrigenDatos = null;
            this._GCConfig.SeparacionCabecera = 13;
            this._GCConfig.SeparacionVertical = 3;
            this._GCConfig.SoloLectura = false;
            // 
            // FEditarTipoAccion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FEditarTipoAccion";
            this.Load += new System.EventHandler(this.FEditarTipoAccion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.pgFlowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCConfig)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private PGNucleo.PGFlowLayoutPanel pgFlowLayoutPanel1;
        private PGNucleo.GestorClase _GCInfo;
        private PGNucleo.GestorClase _GCConfig;
    }
}
