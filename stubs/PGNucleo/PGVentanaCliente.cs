// Stand-in for PGNucleo's PGVentanaCliente (host framework): a module's screen inside the host; it shows TextoEspecial as a banner.
// Its categories use the panels PanelCategoria1..5.
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo
{
    public class PGVentanaCliente : PGVentana
    {
        private readonly Label _LTextoEspecial = new Label { Dock = DockStyle.Top, Height = 24, BackColor = Color.LightYellow, TextAlign = ContentAlignment.MiddleCenter, Visible = false };

        public PGVentanaCliente()
        {
            Controls.Add(_LTextoEspecial);
        }

        public bool SoloLectura { get; set; }

        public KryptonPanel PanelCategoria1 { get; } = new KryptonPanel();
        public KryptonPanel PanelCategoria2 { get; } = new KryptonPanel();
        public KryptonPanel PanelCategoria3 { get; } = new KryptonPanel();
        public KryptonPanel PanelCategoria4 { get; } = new KryptonPanel();
        public KryptonPanel PanelCategoria5 { get; } = new KryptonPanel();

        public string TextoEspecial
        {
            get { return _LTextoEspecial.Text; }
            set
            {
                _LTextoEspecial.Text = value;
                _LTextoEspecial.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public virtual void OnSesionCambiada(int idUsuarioAntiguo, int idUsuarioNuevo)
        {
        }
    }
}
