// Stand-in for Krypton's KryptonTextBox: a Windows Forms TextBox.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonTextBox : TextBox
    {
    }
}
