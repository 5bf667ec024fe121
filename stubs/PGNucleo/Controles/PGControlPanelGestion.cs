// Stand-in for PGNucleo's PGControlPanelGestion (host framework): a panel with Nuevo/Editar/Eliminar/Subir/Bajar/Extra buttons over the grid it holds.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PGNucleo
{
    public class PGControlPanelGestion : Panel
    {
        public delegate void Delegate_BotonPulsado(object sender);

        private const int Nuevo = 0, Editar = 1, Eliminar = 2, Subir = 3, Bajar = 4, Extra1 = 5, Extra2 = 6;
        private readonly FlowLayoutPanel _barra = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, WrapContents = false };
        private readonly PictureBox _imagen = new PictureBox { Size = new Size(28, 28), SizeMode = PictureBoxSizeMode.Zoom, Visible = false };
        private readonly Button[] _botones;
        private readonly bool[] _visible = { true, true, true, true, true, false, false };
        private readonly bool[] _enabled = { true, true, true, true, true, true, true };
        private bool _soloLectura;

        public event Delegate_BotonPulsado BotonNuevoPulsado;
        public event Delegate_BotonPulsado BotonEditarPulsado;
        public event Delegate_BotonPulsado BotonEliminarPulsado;
        public event Delegate_BotonPulsado BotonSubirPulsado;
        public event Delegate_BotonPulsado BotonBajarPulsado;
        public event Delegate_BotonPulsado BotonExtra1Pulsado;

        public PGControlPanelGestion()
        {
            string[] nombres = { "Nuevo", "Editar", "Eliminar", "Subir", "Bajar", "Extra1", "Extra2" };
            _botones = nombres.Select(n => new Button { Name = "Boton" + n, Text = n.StartsWith("Extra") ? "" : n, AutoSize = true }).ToArray();
            _botones[Nuevo].Click += (s, e) => BotonNuevoPulsado?.Invoke(this);
            _botones[Editar].Click += (s, e) => BotonEditarPulsado?.Invoke(this);
            _botones[Eliminar].Click += (s, e) => BotonEliminarPulsado?.Invoke(this);
            _botones[Subir].Click += (s, e) => BotonSubirPulsado?.Invoke(this);
            _botones[Bajar].Click += (s, e) => BotonBajarPulsado?.Invoke(this);
            _botones[Extra1].Click += (s, e) => BotonExtra1Pulsado?.Invoke(this);
            _barra.Controls.Add(_imagen);
            _barra.Controls.AddRange(_botones);
            Controls.Add(_barra);
            Actualizar();
        }

        public bool BotonNuevoVisible { get => _visible[Nuevo]; set => Poner(_visible, Nuevo, value); }
        public bool BotonEditarVisible { get => _visible[Editar]; set => Poner(_visible, Editar, value); }
        public bool BotonEliminarVisible { get => _visible[Eliminar]; set => Poner(_visible, Eliminar, value); }
        public bool BotonSubirVisible { get => _visible[Subir]; set => Poner(_visible, Subir, value); }
        public bool BotonBajarVisible { get => _visible[Bajar]; set => Poner(_visible, Bajar, value); }
        public bool BotonExtra1Visible { get => _visible[Extra1]; set => Poner(_visible, Extra1, value); }
        public bool BotonExtra2Visible { get => _visible[Extra2]; set => Poner(_visible, Extra2, value); }
        public bool BotonNuevoEnabled { get => _enabled[Nuevo]; set => Poner(_enabled, Nuevo, value); }
        public bool BotonEditarEnabled { get => _enabled[Editar]; set => Poner(_enabled, Editar, value); }
        public bool BotonEliminarEnabled { get => _enabled[Eliminar]; set => Poner(_enabled, Eliminar, value); }
        public bool BotonSubirEnabled { get => _enabled[Subir]; set => Poner(_enabled, Subir, value); }
        public bool BotonBajarEnabled { get => _enabled[Bajar]; set => Poner(_enabled, Bajar, value); }
        public bool BotonExtra1Enabled { get => _enabled[Extra1]; set => Poner(_enabled, Extra1, value); }
        public bool BotonExtra2Enabled { get => _enabled[Extra2]; set => Poner(_enabled, Extra2, value); }

        public Image BotonExtra1Imagen { get => _botones[Extra1].Image; set => _botones[Extra1].Image = value; }
        public Image BotonExtra2Imagen { get => _botones[Extra2].Image; set => _botones[Extra2].Image = value; }

        public Image Imagen
        {
            get => _imagen.Image;
            set
            {
                _imagen.Image = value;
                _imagen.Visible = value != null;
            }
        }

        public bool SoloLectura
        {
            get => _soloLectura;
            set
            {
                _soloLectura = value;
                Actualizar();
            }
        }

        private void Poner(bool[] estado, int boton, bool valor)
        {
            estado[boton] = valor;
            Actualizar();
        }

        private void Actualizar()
        {
            for (int i = 0; i < _botones.Length; i++)
            {
                _botones[i].Visible = _visible[i];
                _botones[i].Enabled = _enabled[i] && !_soloLectura;
            }
        }

        // The grid the panel holds enables Editar/Eliminar/Subir/Bajar by its current row.
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == _barra)
                return;
            _barra.SendToBack();
            if (e.Control is DataGridView grid)
                grid.SelectionChanged += (s, a) => SeleccionCambiada(grid);
        }

        private void SeleccionCambiada(DataGridView grid)
        {
            int fila = grid.CurrentRow?.Index ?? -1;
            _enabled[Editar] = _enabled[Eliminar] = fila >= 0;
            _enabled[Subir] = fila > 0;
            _enabled[Bajar] = fila >= 0 && fila < grid.RowCount - 1;
            Actualizar();
        }
    }
}
