// Stand-in for PGNucleo's PGDataGridViewColumn_Extra (host framework): a grid column that shows composite texts (PGTextoCompuesto) over several lines.
using System.Windows.Forms;

namespace PGNucleo
{
    public class PGDataGridViewColumn_Extra : DataGridViewColumn
    {
        public PGDataGridViewColumn_Extra() : base(new DataGridViewTextBoxCell())
        {
            DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }
    }
}
