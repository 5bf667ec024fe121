// Stand-in for PGNucleo's search window (host framework): shows a PGConfigBuscador (title, description, its search fields with their
// values, the query it would send, the result columns) and the rows it finds, refusing to search while a field marked Obligatorio is
// empty (the field is marked); as a search dialog it returns the chosen rows.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo
{
    public class PGVentanaBuscador : Form
    {
        private readonly Label _LTitulo = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24, Font = new Font(SystemFonts.DefaultFont.FontFamily, 11, FontStyle.Bold) };
        private readonly Label _LDescripcion = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 34 };
        private readonly FlowLayoutPanel _PanelCampos = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
        private readonly TextBox _TConsulta = new TextBox { Dock = DockStyle.Top, Multiline = true, ReadOnly = true, Height = 70, ScrollBars = ScrollBars.Vertical, Visible = false };
        private readonly DataGridView _Rejilla = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        private readonly Dictionary<PGCampoBusqueda, TextBox> _Textos = new Dictionary<PGCampoBusqueda, TextBox>();
        private readonly System.Windows.Forms.ToolTip _Ayuda = new System.Windows.Forms.ToolTip();

        public PGVentanaBuscador(bool seleccionar)
        {
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(_Rejilla);
            if (seleccionar)
            {
                FlowLayoutPanel botones = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
                Button cancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
                Button aceptar = new Button { Text = "Aceptar" };
                aceptar.Click += (s, e) => Aceptar();
                botones.Controls.Add(cancelar);
                botones.Controls.Add(aceptar);
                Controls.Add(botones);
                CancelButton = cancelar;
                _Rejilla.CellDoubleClick += (s, e) => Aceptar();
            }
            Controls.Add(_TConsulta);
            Controls.Add(_PanelCampos);
            Controls.Add(_LDescripcion);
            Controls.Add(_LTitulo);
        }

        public PGConfigBuscador Config { get; private set; }
        public DataTable Resultados { get; private set; }
        public List<DataRow> Seleccion { get; } = new List<DataRow>();

        public string Consulta
        {
            get { return (Config as PGConfigBuscadorSQL)?.ConsultaSQL; }
        }

        public string Titulo
        {
            get { return _LTitulo.Text; }
            set { _LTitulo.Text = value; Text = value; }
        }

        public string Descripcion
        {
            get { return _LDescripcion.Text; }
            set { _LDescripcion.Text = value; }
        }

        protected bool BuscadorVisible
        {
            set { _PanelCampos.Visible = value; }
        }

        public void CargarBuscador(PGConfigBuscador config)
        {
            Config = config;
            _PanelCampos.Controls.Clear();
            _Textos.Clear();
            foreach (PGCampoBusqueda campo in config.CamposBusqueda)
            {
                _PanelCampos.Controls.Add(new Label { Text = (campo.Titulo ?? campo.Campo) + (campo.Obligatorio ? " *" : ""), AutoSize = true, Margin = new Padding(6, 6, 0, 0) });
                TextBox texto = new TextBox { Name = campo.Campo, Width = 140 };
                _Ayuda.SetToolTip(texto, campo.TextoAyuda);
                _Textos.Add(campo, texto);
                _PanelCampos.Controls.Add(texto);
            }
            Button buscar = new Button { Text = "Buscar", AutoSize = true };
            buscar.Click += (s, e) => Buscar();
            _PanelCampos.Controls.Add(buscar);
            AcceptButton = buscar;

            _Rejilla.Columns.Clear();
            foreach (PGCampoResultado campo in config.CamposResultado)
            {
                _Rejilla.Columns.Add(new DataGridViewTextBoxColumn { Name = campo.Campo, DataPropertyName = campo.Campo, HeaderText = campo.Titulo, Visible = campo.Visible });
            }
            _Rejilla.MultiSelect = config.PermitirSeleccionMultiple;
            _TConsulta.Visible = config is PGConfigBuscadorSQL;
            MostrarValores();
        }

        public void Buscar()
        {
            foreach (KeyValuePair<PGCampoBusqueda, TextBox> par in _Textos.Where(p => p.Value.Modified))
            {
                par.Key.Texto = par.Value.Text;
            }
            MostrarValores();
            if (Config.CamposBusqueda.Any(c => c.Obligatorio && !c.TieneValor))
            {
                return;
            }
            Resultados = Config.Buscar();
            _Rejilla.DataSource = Resultados;
            _TConsulta.Text = Consulta;
        }

        private void MostrarValores()
        {
            foreach (KeyValuePair<PGCampoBusqueda, TextBox> par in _Textos)
            {
                par.Value.Text = par.Key.Texto;
                par.Value.Modified = false;
                par.Value.BackColor = par.Key.Obligatorio && !par.Key.TieneValor ? Color.MistyRose : SystemColors.Window;
            }
        }

        private void Aceptar()
        {
            Seleccion.Clear();
            Seleccion.AddRange(_Rejilla.SelectedRows.Cast<DataGridViewRow>().Select(f => f.DataBoundItem).OfType<DataRowView>().Select(v => v.Row));
            if (Seleccion.Count == 0 && _Rejilla.CurrentRow?.DataBoundItem is DataRowView actual)
            {
                Seleccion.Add(actual.Row);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
