// Stand-in for Krypton Toolkit's palette and values objects: look settings kept as plain values, contents shown by their control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// These palette classes only hold values, and nothing in this stub reads them to draw, unlike
    /// Krypton, whose controls paint with them.
    /// </summary>
    public class PaletteBack
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
    }

    public class PaletteBorder
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
        public int Rounding { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
    }

    public class PaletteDouble
    {
        public PaletteBack Back { get; } = new PaletteBack();
        public PaletteBorder Border { get; } = new PaletteBorder();
    }

    public class PaletteHeaderGroup
    {
        public PaletteDouble HeaderPrimary { get; } = new PaletteDouble();
    }

    public class PaletteContentText
    {
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
        public PaletteTextTrim Trim { get; set; }
    }

    public class PaletteContent
    {
        public PaletteContentText ShortText { get; } = new PaletteContentText();
    }

    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }

    // Texto e imagen de un botón: los del propio ButtonBase.
    public class ButtonValues
    {
        private readonly ButtonBase _Boton;

        public ButtonValues(ButtonBase boton)
        {
            _Boton = boton;
        }

        public string Text
        {
            get { return _Boton.Text; }
            set { _Boton.Text = value; }
        }

        public Image Image
        {
            get { return _Boton.Image; }
            set { _Boton.Image = value; }
        }

        /// <summary>
        /// This is only stored, so the image is shown as it is, unlike Krypton, which draws this
        /// color as transparent.
        /// </summary>
        public Color ImageTransparentColor { get; set; }
    }

    // Título, descripción e imagen de una cabecera; avisa al control para que los muestre.
    public class HeaderValues
    {
        private readonly Action _Cambiado;
        private string _Heading = "";
        private string _Description = "";
        private Image _Image;

        public HeaderValues(Action cambiado)
        {
            _Cambiado = cambiado;
        }

        public string Heading
        {
            get { return _Heading; }
            set { _Heading = value ?? ""; _Cambiado(); }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value ?? ""; _Cambiado(); }
        }

        public Image Image
        {
            get { return _Image; }
            set { _Image = value; _Cambiado(); }
        }
    }
}
