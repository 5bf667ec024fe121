namespace Modulo_Avisos.Ventanas
{
    partial class FEditarAccionARealizar
    {
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private PGNucleo.GestorClase _GCAccion;
        private System.Windows.Forms.Panel _PanelParametros;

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
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoCombo campoCombo2 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoCombo campoCombo3 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._PanelParametros = new System.Windows.Forms.Panel();
            this._GCAccion = new PGNucleo.GestorClase();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCAccion)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._PanelParametros);
            this.kryptonPanel1.Controls.Add(this._GCAccion);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // _PanelParametros
            // 
            this._PanelParametros.Dock = System.Windows.Forms.DockStyle.Fill;
            this._PanelParametros.Name = "_PanelParametros";
            // 
            // _GCAccion
            // 
            campoCombo1.Etiqueta = "Residente";
            campoCombo1.Nombre = "CLIENTE";
            campoCombo2.Etiqueta = "Zona";
            campoCombo2.Nombre = "ZONA";
            campoCombo3.Etiqueta = "Motivo";
            campoCombo3.Nombre = "MOTIVO";
            campoTexto1.Altura = 60;
            campoTexto1.Etiqueta = "Observaciones";
            campoTexto1.MultiLinea = true;
            campoTexto1.Nombre = "OBSERVACIONES";
            this._GCAccion.Configuracion.Add(campoCombo1);
            this._GCAccion.Configuracion.Add(campoCombo2);
            this._GCAccion.Configuracion.Add(campoCombo3);
            this._GCAccion.Configuracion.Add(campoTexto1);
            this._GCAccion.Dock = System.Windows.Forms.DockStyle.Top;
            this._GCAccion.MostrarCabecera = false;
            this._GCAccion.Name = "_GCAccion";
            this._GCAccion.Size = new System.Drawing.Size(400, 250);
            // 
            // FEditarAccionARealizar
            // 
            this.ClientSize = new System.Drawing.Size(400, 450);
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FEditarAccionARealizar";
            this.Text = "Tarea realizada";
            this.Load += new System.EventHandler(this.FEditarAccionARealizar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCAccion)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
