// Stand-in for Krypton's context menu elements: KryptonContextMenuItems (a group), KryptonContextMenuHeading and
// KryptonContextMenuItem (Text, ExtraText, Image, Tag, Click); each adds itself to the ContextMenuStrip being built.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public abstract class KryptonContextMenuItemBase : Component
    {
        internal abstract void AñadirA(ToolStripItemCollection destino);
    }

    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public List<KryptonContextMenuItemBase> Items { get; } = new List<KryptonContextMenuItemBase>();

        internal override void AñadirA(ToolStripItemCollection destino)
        {
            foreach (KryptonContextMenuItemBase item in Items)
            {
                item.AñadirA(destino);
            }
        }
    }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public KryptonContextMenuHeading(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        internal override void AñadirA(ToolStripItemCollection destino)
        {
            ToolStripLabel titulo = new ToolStripLabel(Text);
            titulo.Font = new Font(titulo.Font, FontStyle.Bold);
            destino.Add(titulo);
        }
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public event EventHandler Click;

        public string Text { get; set; }
        public string ExtraText { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }

        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override void AñadirA(ToolStripItemCollection destino)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Text, Image, (s, e) => PerformClick());
            // ExtraText becomes the item's tooltip here, while Krypton draws it as a second text
            // on the item itself.
            item.ToolTipText = ExtraText;
            destino.Add(item);
        }
    }
}
