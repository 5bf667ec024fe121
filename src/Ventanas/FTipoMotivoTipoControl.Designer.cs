namespace Modulo_Avisos.Ventanas
{
	partial class FTipoMotivoTipoControl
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
			PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
			this.GCTipoControl = new PGNucleo.GestorClase();
			((System.ComponentModel.ISupportInitialize)(this.GCTipoControl)).BeginInit();
			this.SuspendLayout();
			// 
			// GCTipoControl
			// 
			campoCombo1.Etiqueta = "Tipo de parámetro";
			campoCombo1.Nombre = "TipoControl";
			campoCombo1.Obligatorio = true;
			this.GCTipoControl.Configuracion.Add(campoCombo1);
			this.GCTipoControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GCTipoControl.MostrarCabecera = false;
			this.GCTipoControl.Name = "GCTipoControl";
			// 
			// FTipoMotivoTipoControl
			// 
			this.ClientSize = new System.Drawing.Size(300, 60);
			this.Controls.Add(this.GCTipoControl);
			this.Name = "FTipoMotivoTipoControl";
			this.Text = "Tipo de parámetro";
			((System.ComponentModel.ISupportInitialize)(this.GCTipoControl)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private PGNucleo.GestorClase GCTipoControl;
	}
}
