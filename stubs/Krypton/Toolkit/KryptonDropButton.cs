// Stand-in for Krypton's KryptonDropButton: a Button that shows its KryptonContextMenu below itself when clicked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonDropButton : Button
    {
        public KryptonDropButton()
        {
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public bool Splitter { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            KryptonContextMenu?.Show(this, PointToScreen(new Point(0, Height)));
        }
    }
}
