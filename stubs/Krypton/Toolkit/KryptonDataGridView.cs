// Stand-in for Krypton's data grid: a Windows Forms DataGridView (and its columns and cells) with GridStyles kept as values.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonDataGridView : DataGridView
    {
        public DataGridViewStyles GridStyles { get; } = new DataGridViewStyles();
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
