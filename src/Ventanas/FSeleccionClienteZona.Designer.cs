namespace Modulo_Avisos.Ventanas
{
    partial class FSeleccionClienteZona
    {
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel _LSeleccion;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BCliente;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BZona;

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
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._LSeleccion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this._BCliente = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._BZona = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._LSeleccion);
            this.kryptonPanel1.Controls.Add(this._BCliente);
            this.kryptonPanel1.Controls.Add(this._BZona);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // _LSeleccion
            // 
            this._LSeleccion.Location = new System.Drawing.Point(12, 12);
            this._LSeleccion.Name = "_LSeleccion";
            this._LSeleccion.Values.Text = "Seleccione un residente o una habitación";
            // 
            // _BCliente
            // 
            this._BCliente.Location = new System.Drawing.Point(12, 44);
            this._BCliente.Name = "_BCliente";
            this._BCliente.Size = new System.Drawing.Size(170, 28);
            this._BCliente.Text = "Residente...";
            this._BCliente.Click += new System.EventHandler(this._BCliente_Click);
            // 
            // _BZona
            // 
            this._BZona.Location = new System.Drawing.Point(196, 44);
            this._BZona.Name = "_BZona";
            this._BZona.Size = new System.Drawing.Size(170, 28);
            this._BZona.Text = "Habitación...";
            this._BZona.Click += new System.EventHandler(this._BZona_Click);
            // 
            // FSeleccionClienteZona
            // 
            this.ClientSize = new System.Drawing.Size(380, 86);
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FSeleccionClienteZona";
            this.Text = "Seleccionar cliente o zona";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
