// Stand-in for PGNucleo's PGDataGridButtonColumnEnableDisable (host framework): a grid button column whose cells can be disabled (drawn greyed).
using System.Drawing;
using System.Windows.Forms;

namespace PGNucleo.Controles.DataGridView_Extra.PGDataGridButtonColumnEnableDisable
{
    public class PGDataGridButtonColumnEnableDisable : DataGridViewButtonColumn
    {
        public PGDataGridButtonColumnEnableDisable()
        {
            CellTemplate = new PGDataGridButtonCellEnableDisable();
        }
    }

    public class PGDataGridButtonCellEnableDisable : DataGridViewButtonCell
    {
        public bool Enabled { get; set; } = true;

        public override object Clone()
        {
            PGDataGridButtonCellEnableDisable celda = (PGDataGridButtonCellEnableDisable)base.Clone();
            celda.Enabled = Enabled;
            return celda;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            if (Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            using (SolidBrush fondo = new SolidBrush(cellStyle.BackColor))
                graphics.FillRectangle(fondo, cellBounds);
            ControlPaint.DrawButton(graphics, Rectangle.Inflate(cellBounds, -2, -2), ButtonState.Inactive);
            TextRenderer.DrawText(graphics, formattedValue as string, cellStyle.Font, cellBounds, SystemColors.GrayText);
        }
    }
}
