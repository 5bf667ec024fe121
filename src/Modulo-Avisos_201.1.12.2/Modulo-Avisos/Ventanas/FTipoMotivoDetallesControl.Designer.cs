namespace Modulo_Avisos.Ventanas
{
	partial class FTipoMotivoDetallesControl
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
			PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
			PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
			this.GCDetallesControl = new PGNucleo.GestorClase();
			((System.ComponentModel.ISupportInitialize)(this.GCDetallesControl)).BeginInit();
			this.SuspendLayout();
			// 
			// GCDetallesControl
			// 
			campoTexto1.Etiqueta = "Nombre";
			campoTexto1.Nombre = "Nombre";
			campoTexto1.Obligatorio = true;
			campoTexto1.Tamano = 50;
			campoTexto2.Altura = 75;
			campoTexto2.Etiqueta = "Opciones (una por línea)";
			campoTexto2.MultiLinea = true;
			campoTexto2.Nombre = "Opciones";
			this.GCDetallesControl.Configuracion.Add(campoTexto1);
			this.GCDetallesControl.Configuracion.Add(campoTexto2);
			this.GCDetallesControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GCDetallesControl.MostrarCabecera = false;
			this.GCDetallesControl.Name = "GCDetallesControl";
			// 
			// FTipoMotivoDetallesControl
			// 
			this.ClientSize = new System.Drawing.Size(300, 200);
			this.Controls.Add(this.GCDetallesControl);
			this.Name = "FTipoMotivoDetallesControl";
			this.Text = "Parámetro";
			((System.ComponentModel.ISupportInitialize)(this.GCDetallesControl)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private PGNucleo.GestorClase GCDetallesControl;
	}
}
