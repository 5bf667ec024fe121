// Stand-in for PGNucleo's PGDialogoModal (host framework): shows a control in a modal dialog with Aceptar/Cancelar; OnAceptar/OnCancelar may refuse,
// and a GestorClase shown in it whose fields don't validate (each showing its error).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PGNucleo
{
    public class PGDialogoModal : Form
    {
        public delegate bool Delegate_General(object sender);

        // When set (tests), called instead of waiting for the user: the dialog is shown without blocking, the answerer fills the
        // control and returns true for Aceptar or false for Cancelar. A refused Aceptar asks the answerer again.
        public static Func<PGDialogoModal, bool> Respuesta;

        private readonly Label _descripcion = new Label { Dock = DockStyle.Top, Height = 32, Padding = new Padding(6) };
        private readonly Panel _contenido = new Panel { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel _botones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft };
        private bool _aceptado;

        public event Delegate_General OnAceptar;
        public event Delegate_General OnCancelar;

        public PGDialogoModal()
        {
            Button cancelar = new Button { Name = "BotonCancelar", Text = "Cancelar" };
            Button aceptar = new Button { Name = "BotonAceptar", Text = "Aceptar" };
            cancelar.Click += (s, e) => Close();
            aceptar.Click += (s, e) => Aceptar();
            _botones.Controls.AddRange(new Control[] { cancelar, aceptar });
            Controls.AddRange(new Control[] { _contenido, _descripcion, _botones });
            CancelButton = cancelar;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        public Control Control { get; set; }

        public new bool AutoSize { get; set; } = true;

        public bool Mostrar(string titulo, string descripcion, Control control)
        {
            Control = control;
            Text = titulo;
            _descripcion.Text = descripcion;
            _descripcion.Visible = !string.IsNullOrEmpty(descripcion);
            Size tamaño = control.Size;
            if (control is GestorClase)
                tamaño = new Size(Math.Max(tamaño.Width, control.GetPreferredSize(Size.Empty).Width), Math.Max(tamaño.Height, control.GetPreferredSize(Size.Empty).Height));
            if (control is Form formulario)
            {
                formulario.TopLevel = false;
                formulario.FormBorderStyle = FormBorderStyle.None;
            }
            control.Dock = DockStyle.Fill;
            _contenido.Controls.Add(control);
            control.Visible = true;
            if (AutoSize)
                ClientSize = new Size(Math.Max(tamaño.Width, 320), tamaño.Height + _botones.Height + (_descripcion.Visible ? _descripcion.Height : 0));
            _aceptado = false;
            try
            {
                if (Respuesta == null)
                {
                    ShowDialog();
                }
                else
                {
                    Show();
                    while (true)
                    {
                        if (!Respuesta(this))
                        {
                            PuedeCancelar();
                            break;
                        }
                        if (Aceptar())
                            break;
                    }
                    Hide();
                }
            }
            finally
            {
                _contenido.Controls.Remove(control);
            }
            return _aceptado;
        }

        private bool Aceptar()
        {
            _aceptado = !(Control is GestorClase gestor && !gestor.ValidarCampos()) && (OnAceptar == null || OnAceptar.GetInvocationList().Cast<Delegate_General>().All(d => d(this)));
            if (_aceptado && Modal)
                Close();
            return _aceptado;
        }

        // Mono's ShowDialog disables every other Form, the embedded one too: once shown, its content is enabled again.
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Control.Enabled = true;
        }

        private bool PuedeCancelar() => OnCancelar == null || OnCancelar.GetInvocationList().Cast<Delegate_General>().All(d => d(this));

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!_aceptado && !PuedeCancelar())
                e.Cancel = true;
            base.OnFormClosing(e);
        }
    }
}
