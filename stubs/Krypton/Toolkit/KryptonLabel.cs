// Stand-in for Krypton's KryptonLabel: a Windows Forms Label whose Values.Text is its text.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            Values = new LabelValues(this);
        }

        public LabelValues Values { get; }
        /// <summary>
        /// LabelStyle and StateCommon are only stored, so they change nothing drawn here, unlike
        /// Krypton.
        /// </summary>
        public LabelStyle LabelStyle { get; set; }
        public PaletteContent StateCommon { get; } = new PaletteContent();
    }

    public class LabelValues
    {
        private readonly Label _Etiqueta;

        public LabelValues(Label etiqueta)
        {
            _Etiqueta = etiqueta;
        }

        public string Text
        {
            get { return _Etiqueta.Text; }
            set { _Etiqueta.Text = value; }
        }
    }
}
