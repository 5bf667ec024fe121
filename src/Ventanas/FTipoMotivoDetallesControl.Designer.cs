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
			PGNucleo.GestorClase.CampoCheck campoCheck1 = new PGNucleo.GestorClase.CampoCheck();
			PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
			PGNucleo.GestorClase.CampoNumero campoNumero2 = new PGNucleo.GestorClase.CampoNumero();
			PGNucleo.GestorClase.CampoNumero campoNumero3 = new PGNucleo.GestorClase.CampoNumero();
			PGNucleo.GestorClase.CampoNumero campoNumero4 = new PGNucleo.GestorClase.CampoNumero();
			PGNucleo.GestorClase.CampoTexto campoTexto3 = new PGNucleo.GestorClase.CampoTexto();
			PGNucleo.GestorClase.CampoCheck campoCheck2 = new PGNucleo.GestorClase.CampoCheck();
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
			campoCheck1.Etiqueta = "Obligatorio";
			campoCheck1.Nombre = "Obligatorio";
			campoNumero1.EnOrigenDatos = true;
			campoNumero1.Etiqueta = "Longitud máxima";
			campoNumero1.Nombre = "LongitudMaxima";
			campoNumero2.EnOrigenDatos = true;
			campoNumero2.Etiqueta = "Mínimo";
			campoNumero2.Nombre = "Minimo";
			campoNumero2.Obligatorio = true;
			campoNumero2.PermitirDecimales = true;
			campoNumero2.PermitirNegativos = true;
			campoNumero3.EnOrigenDatos = true;
			campoNumero3.Etiqueta = "Máximo";
			campoNumero3.Nombre = "Maximo";
			campoNumero3.Obligatorio = true;
			campoNumero3.PermitirDecimales = true;
			campoNumero3.PermitirNegativos = true;
			campoNumero4.EnOrigenDatos = true;
			campoNumero4.Etiqueta = "Decimales";
			campoNumero4.Nombre = "Decimales";
			campoTexto3.EnOrigenDatos = true;
			campoTexto3.Etiqueta = "Unidad";
			campoTexto3.Nombre = "Unidad";
			campoCheck2.EnOrigenDatos = true;
			campoCheck2.Etiqueta = "Selección múltiple";
			campoCheck2.Nombre = "SeleccionMultiple";
			this.GCDetallesControl.Configuracion.Add(campoTexto1);
			this.GCDetallesControl.Configuracion.Add(campoCheck1);
			this.GCDetallesControl.Configuracion.Add(campoNumero1);
			this.GCDetallesControl.Configuracion.Add(campoNumero2);
			this.GCDetallesControl.Configuracion.Add(campoNumero3);
			this.GCDetallesControl.Configuracion.Add(campoNumero4);
			this.GCDetallesControl.Configuracion.Add(campoTexto3);
			this.GCDetallesControl.Configuracion.Add(campoCheck2);
			this.GCDetallesControl.Configuracion.Add(campoTexto2);
			this.GCDetallesControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GCDetallesControl.MostrarCabecera = false;
			this.GCDetallesControl.Name = "GCDetallesControl";
			// 
			// FTipoMotivoDetallesControl
			// 
			this.ClientSize = new System.Drawing.Size(300, 290);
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
