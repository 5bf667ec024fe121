// Stand-in for Krypton's ButtonSpecHeaderGroup: a real button in a header group's header, with Text, Image, Enabled, Visible and
// Checked (when it is a check button, a click toggles Checked before Click is raised).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class ButtonSpecHeaderGroup : Component
    {
        private ButtonCheckState _Checked;
        private ButtonEnabled _Enabled;
        private bool _Visible = true;
        private HeaderLocation _HeaderLocation;

        internal readonly CheckBox Boton = new CheckBox
        {
            Appearance = Appearance.Button,
            AutoCheck = false,
            AutoSize = true,
            TextImageRelation = TextImageRelation.ImageBeforeText
        };

        public ButtonSpecHeaderGroup()
        {
            Boton.Click += (s, e) => Pulsar();
        }

        public event EventHandler Click;

        public object Owner { get; set; }
        public string UniqueName { get; set; }
        /// <summary>
        /// ToolTipStyle is only kept, and no tooltip is shown.
        /// </summary>
        public LabelStyle ToolTipStyle { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }

        public string Text
        {
            get { return Boton.Text; }
            set { Boton.Text = value; }
        }

        public Image Image
        {
            get { return Boton.Image; }
            set { Boton.Image = value; }
        }

        public ButtonCheckState Checked
        {
            get { return _Checked; }
            set { _Checked = value; Boton.Checked = value == ButtonCheckState.Checked; }
        }

        public ButtonEnabled Enabled
        {
            get { return _Enabled; }
            // Any value but True disables the button here, Container included, while in Krypton
            // Container makes the button follow the header group's own state.
            set { _Enabled = value; Boton.Enabled = value == ButtonEnabled.True; }
        }

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; Boton.Visible = value; }
        }

        public HeaderLocation HeaderLocation
        {
            get { return _HeaderLocation; }
            set
            {
                _HeaderLocation = value;
                (Owner as KryptonHeaderGroup)?.ColocarBoton(this);
            }
        }

        private void Pulsar()
        {
            if (_Checked != ButtonCheckState.NotCheck)
            {
                Checked = _Checked == ButtonCheckState.Checked ? ButtonCheckState.Unchecked : ButtonCheckState.Checked;
            }
            Click?.Invoke(this, EventArgs.Empty);
            KryptonContextMenu?.Show(this, Boton.PointToScreen(new Point(0, Boton.Height)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Boton.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
