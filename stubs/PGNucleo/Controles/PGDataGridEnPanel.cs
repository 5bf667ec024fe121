// Stand-in for PGNucleo.Controles' PGDataGridEnPanel (host framework): the framework's grid, a KryptonDataGridView whose painting can be suspended.
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo.Controles
{
    public class PGDataGridEnPanel : KryptonDataGridView
    {
        public bool SuspenderRepintado { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!SuspenderRepintado)
                base.OnPaint(e);
        }
    }
}
