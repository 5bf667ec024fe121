// Stand-in for Krypton's data grid: a Windows Forms DataGridView (and its columns and cells) with GridStyles kept as values;
// a right click shows its KryptonContextMenu.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonDataGridView : DataGridView
    {
        public DataGridViewStyles GridStyles { get; } = new DataGridViewStyles();
        public KryptonContextMenu KryptonContextMenu { get; set; }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                KryptonContextMenu?.Show(this, Cursor.Position);
            }
        }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public KryptonDataGridViewCheckBoxColumn()
        {
        }

        public KryptonDataGridViewCheckBoxColumn(bool threeState)
            : base(threeState)
        {
        }
    }

    public class KryptonDataGridViewTextBoxCell : DataGridViewTextBoxCell
    {
    }

    public class KryptonDataGridViewCheckBoxCell : DataGridViewCheckBoxCell
    {
        public KryptonDataGridViewCheckBoxCell()
        {
        }

        public KryptonDataGridViewCheckBoxCell(bool threeState)
            : base(threeState)
        {
        }
    }
}
