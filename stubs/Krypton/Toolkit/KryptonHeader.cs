// Stand-in for Krypton's KryptonHeader: a bar that shows an image, Values.Heading (bold), Values.Description and, on the right, buttons;
// a mouse button released on its heading or description is released on the bar (a header group shows its menu).
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonHeader : Panel
    {
        private readonly PictureBox _Imagen = new PictureBox { Dock = DockStyle.Left, SizeMode = PictureBoxSizeMode.CenterImage, Visible = false };
        private readonly Label _Titulo = new Label { Dock = DockStyle.Left, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label _Descripcion = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };

        internal readonly FlowLayoutPanel Botones = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false };

        public KryptonHeader()
        {
            Height = 30;
            BackColor = SystemColors.GradientInactiveCaption;
            Values = new HeaderValues(Mostrar);
            _Titulo.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(_Descripcion);
            Controls.Add(_Titulo);
            Controls.Add(_Imagen);
            Controls.Add(Botones);
            _Titulo.MouseUp += (s, e) => OnMouseUp(e);
            _Descripcion.MouseUp += (s, e) => OnMouseUp(e);
        }

        public HeaderValues Values { get; }

        private void Mostrar()
        {
            _Titulo.Text = Values.Heading;
            _Descripcion.Text = Values.Description;
            _Imagen.Image = Values.Image;
            _Imagen.Visible = Values.Image != null;
            if (Values.Image != null)
            {
                _Imagen.Width = Values.Image.Width + 6;
            }
        }
    }
}
