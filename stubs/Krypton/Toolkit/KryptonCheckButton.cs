// Stand-in for Krypton's KryptonCheckButton: a CheckBox shown as a button (Checked, CheckedChanged), Values its text and image.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonCheckButton : CheckBox
    {
        public KryptonCheckButton()
        {
            Appearance = Appearance.Button;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; }
    }
}
