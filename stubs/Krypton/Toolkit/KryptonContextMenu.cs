// Stand-in for Krypton's KryptonContextMenu: its Items (groups of items, headings, items) shown as a real ContextMenuStrip.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonContextMenu : Component
    {
        private ContextMenuStrip _Menu;

        public List<KryptonContextMenuItemBase> Items { get; } = new List<KryptonContextMenuItemBase>();

        /// <summary>
        /// Here the caller is not used and no Opening or Closed events are raised, unlike Krypton's
        /// menu, which raises them.
        /// </summary>
        public void Show(object caller, Point screenPt)
        {
            _Menu?.Dispose();
            _Menu = new ContextMenuStrip();
            foreach (KryptonContextMenuItemBase item in Items)
            {
                if (_Menu.Items.Count > 0)
                {
                    _Menu.Items.Add(new ToolStripSeparator());
                }
                item.AñadirA(_Menu.Items);
            }
            _Menu.Show(screenPt);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _Menu?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
