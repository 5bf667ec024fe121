// Stand-in for PGNucleo's PGFlowLayoutPanel (host framework): the framework's flow layout panel.
using System.Windows.Forms;

namespace PGNucleo
{
    public class PGFlowLayoutPanel : FlowLayoutPanel
    {
    }
}
