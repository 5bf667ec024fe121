// Stand-in for Krypton's KryptonGroup: a panel with its background and border settings kept as values.
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonGroup : Panel, ISupportInitialize
    {
        public PaletteDouble StateCommon { get; } = new PaletteDouble();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
