// Stand-in for Krypton's KryptonPanel: a Windows Forms Panel with its background settings kept as values.
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonPanel : Panel, ISupportInitialize
    {
        public PaletteBack StateCommon { get; } = new PaletteBack();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    // Stand-in for KryptonGroupPanel: the panel inside a header group or group box where the children go.
    public class KryptonGroupPanel : KryptonPanel
    {
        public KryptonGroupPanel()
        {
            Dock = DockStyle.Fill;
        }
    }
}
