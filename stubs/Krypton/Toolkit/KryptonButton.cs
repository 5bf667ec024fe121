// Stand-in for Krypton's KryptonButton: a Windows Forms Button whose Values are its text and image.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; }
    }
}
