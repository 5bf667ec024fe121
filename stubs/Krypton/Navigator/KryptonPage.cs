// Stand-in for Krypton's KryptonPage: a TabPage of a KryptonNavigator; disposing it removes it from the navigator's Pages.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public class KryptonPage : TabPage, ISupportInitialize
    {
        /// <summary>
        /// ImageSmall and the tooltip settings are only kept; the tab shows no image or tooltip
        /// from them.
        /// </summary>
        public Image ImageSmall { get; set; }
        public LabelStyle ToolTipStyle { get; set; }
        public string ToolTipTitle { get; set; }
        public Size AutoHiddenSlideSize { get; set; }
        public bool LastVisibleSet { get; set; }
        public int Flags { get; set; }
        public string UniqueName { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                (Parent as KryptonNavigator)?.Pages.Remove(this);
            }
            base.Dispose(disposing);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
