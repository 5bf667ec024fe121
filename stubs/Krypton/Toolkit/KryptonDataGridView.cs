// Stand-in for Krypton's data grid: a Windows Forms DataGridView (and its columns and cells) with GridStyles kept as values;
// a right click shows its KryptonContextMenu; with AutoSizeRowsMode AllCells its rows are sized to their texts (below).
using System.Drawing;
using System.Linq;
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

        // Mono sizes a row only when asked, and then leaves out the lines its texts wrap to and the margins it paints them with.
        // A row is sized when a value of its cells changes, and every row when the grid is refreshed (the module refreshes it
        // after changing a shown text in place, which Mono does not take for a change).
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (e.RowIndex >= 0)
            {
                Ajustar(Rows[e.RowIndex]);
            }
        }

        public override void Refresh()
        {
            foreach (DataGridViewRow fila in Rows)
            {
                Ajustar(fila);
            }
            base.Refresh();
        }

        private void Ajustar(DataGridViewRow fila)
        {
            if (AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.AllCells)
            {
                return;
            }
            AutoResizeRow(fila.Index);
            fila.Height = fila.Cells.Cast<DataGridViewCell>().Where(c => c.FormattedValue is string).Select(c => TextRenderer.MeasureText((string)c.FormattedValue,
                c.InheritedStyle.Font, new Size(c.Size.Width - 2, 0), TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak).Height + 4).Concat(new[] { fila.Height }).Max();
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
