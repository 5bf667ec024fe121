// Stand-in for PGNucleo's PGVentanaConfiguracion (host framework): a configuration screen; its categories use the panels
// PanelCategoria1..20, shown as tabs inside _PanelFondo. A PGIFormularioConfiguracion is loaded when it opens (Cargar,
// EscribirDatosEnControles) and its toolbar button Guardar runs ValidarControles, LeerDatosDeControles and Guardar.
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo
{
    public class PGVentanaConfiguracion : PGVentana
    {
        protected KryptonPanel _PanelFondo = new KryptonPanel { Dock = DockStyle.Fill };
        private readonly KryptonPanel[] _Paneles = new KryptonPanel[20];
        private readonly ToolStrip _BarraHerramientas = new ToolStrip { Dock = DockStyle.Top };

        public PGVentanaConfiguracion()
        {
            for (int i = 0; i < _Paneles.Length; i++)
            {
                _Paneles[i] = new KryptonPanel();
            }
            Controls.Add(_PanelFondo);
            _BarraHerramientas.Items.Add(new ToolStripButton("Guardar", null, (s, e) => PulsarGuardar()) { Name = "BotonGuardar" });
            Controls.Add(_BarraHerramientas);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this is PGIFormularioConfiguracion formulario)
            {
                formulario.Cargar();
                formulario.EscribirDatosEnControles();
            }
        }

        private void PulsarGuardar()
        {
            if (this is PGIFormularioConfiguracion formulario && formulario.ValidarControles())
            {
                formulario.LeerDatosDeControles();
                formulario.Guardar();
            }
        }

        protected override Control ContenedorCategorias
        {
            get { return _PanelFondo; }
        }

        public KryptonPanel PanelCategoria1 => _Paneles[0];
        public KryptonPanel PanelCategoria2 => _Paneles[1];
        public KryptonPanel PanelCategoria3 => _Paneles[2];
        public KryptonPanel PanelCategoria4 => _Paneles[3];
        public KryptonPanel PanelCategoria5 => _Paneles[4];
        public KryptonPanel PanelCategoria6 => _Paneles[5];
        public KryptonPanel PanelCategoria7 => _Paneles[6];
        public KryptonPanel PanelCategoria8 => _Paneles[7];
        public KryptonPanel PanelCategoria9 => _Paneles[8];
        public KryptonPanel PanelCategoria10 => _Paneles[9];
        public KryptonPanel PanelCategoria11 => _Paneles[10];
        public KryptonPanel PanelCategoria12 => _Paneles[11];
        public KryptonPanel PanelCategoria13 => _Paneles[12];
        public KryptonPanel PanelCategoria14 => _Paneles[13];
        public KryptonPanel PanelCategoria15 => _Paneles[14];
        public KryptonPanel PanelCategoria16 => _Paneles[15];
        public KryptonPanel PanelCategoria17 => _Paneles[16];
        public KryptonPanel PanelCategoria18 => _Paneles[17];
        public KryptonPanel PanelCategoria19 => _Paneles[18];
        public KryptonPanel PanelCategoria20 => _Paneles[19];
    }
}
