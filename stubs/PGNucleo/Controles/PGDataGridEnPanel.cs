// Stand-in for PGNucleo.Controles' PGDataGridEnPanel (host framework): the framework's grid, a KryptonDataGridView whose painting can be suspended.
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo.Controles
{
    public class PGDataGridEnPanel : KryptonDataGridView
    {
        public bool SuspenderRepintado { get; set; }

        public new Columnas Columns => (Columnas)base.Columns;

        protected override DataGridViewColumnCollection CreateColumnsInstance() => new Columnas(this);

        // Mono's GetLastColumn finds no column when includeFilter is None; in .NET None asks for no state (any column).
        public class Columnas : DataGridViewColumnCollection
        {
            public Columnas(DataGridView grid) : base(grid)
            {
            }

            public new DataGridViewColumn GetLastColumn(DataGridViewElementStates includeFilter, DataGridViewElementStates excludeFilter) =>
                this.Cast<DataGridViewColumn>().Where(c => (c.State & includeFilter) == includeFilter && (c.State & excludeFilter) == 0).OrderBy(c => c.DisplayIndex).LastOrDefault();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!SuspenderRepintado)
                base.OnPaint(e);
        }
    }
}
