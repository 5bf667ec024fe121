// Stand-in for PGNucleo's PGVentana (host framework): the base window; it shows its categories (PGCategoriaVentana) as tabs.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo
{
    public class PGVentana : KryptonForm
    {
        public static bool InicializarComponentes { get; set; } = true;

        public List<PGCategoriaVentana> Categorias { get; } = new List<PGCategoriaVentana>();

        public PGIContenedorCliente ContenedorCliente
        {
            get { return PGFContenedorCliente.IContenedorCliente; }
        }

        protected virtual Control ContenedorCategorias
        {
            get { return this; }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (Categorias.Count > 0)
            {
                TabControl pestañas = new TabControl { Dock = DockStyle.Fill };
                foreach (PGCategoriaVentana categoria in Categorias)
                {
                    if (categoria.Visible && categoria.Panel != null)
                    {
                        categoria.Pagina = new TabPage(categoria.Titulo);
                        categoria.Panel.Dock = DockStyle.Fill;
                        categoria.Pagina.Controls.Add(categoria.Panel);
                        pestañas.TabPages.Add(categoria.Pagina);
                    }
                }
                ContenedorCategorias.Controls.Add(pestañas);
                pestañas.BringToFront();
            }
            base.OnLoad(e);
        }

        public class PGCategoriaVentana
        {
            private string _Titulo;

            internal TabPage Pagina { get; set; }

            public string Titulo
            {
                get { return _Titulo; }
                set
                {
                    _Titulo = value;
                    if (Pagina != null)
                    {
                        Pagina.Text = value;
                    }
                }
            }

            public KryptonPanel Panel { get; set; }
            public int NumPanel { get; set; }
            public bool IncluirTituloEnDescripcion { get; set; }
            private bool _SoloLectura;

            // A read-only category locks the management panels it holds.
            public bool SoloLectura
            {
                get { return _SoloLectura; }
                set
                {
                    _SoloLectura = value;
                    if (Panel != null)
                    {
                        PonerSoloLectura(Panel, value);
                    }
                }
            }

            private static void PonerSoloLectura(Control control, bool valor)
            {
                foreach (Control hijo in control.Controls)
                {
                    if (hijo is PGControlPanelGestion panel)
                    {
                        panel.SoloLectura = valor;
                    }
                    else
                    {
                        PonerSoloLectura(hijo, valor);
                    }
                }
            }
            public bool Visible { get; set; } = true;
        }
    }
}
