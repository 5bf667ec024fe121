// Stand-in for Krypton's KryptonGroupBox: a GroupBox that shows Values.Heading, with its children in Panel.
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Values = new HeaderValues(() => Text = Values.Heading);
            Controls.Add(Panel);
        }

        public KryptonGroupPanel Panel { get; } = new KryptonGroupPanel();
        public HeaderValues Values { get; }
        public PaletteDouble StateCommon { get; } = new PaletteDouble();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // Mono leaves the layout that the designer suspended undone until the next resize.
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            PerformLayout();
        }
    }
}
