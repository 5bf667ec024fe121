// Stand-in for Krypton's KryptonForm: a Windows Forms Form with its look settings kept as values.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
        /// <summary>
        /// Only kept here; in Krypton, false gives the form standard Windows borders.
        /// </summary>
        public bool AllowFormChrome { get; set; }
        public PaletteBackStyle GroupBackStyle { get; set; }
    }
}
