// Stand-in for ComponentFactory.Krypton.Toolkit's enumerations: the members the module names.
using System;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Each enumeration has fewer members than Krypton's own; for example, Krypton's
    /// VisualOrientation also has Top, Bottom and Right.
    /// </summary>
    public enum ButtonCheckState { NotCheck, Checked, Unchecked }
    public enum ButtonEnabled { True, False }
    public enum ButtonOrientation { FixedTop }
    public enum ButtonStyle { InputControl, Standalone }
    public enum DataGridViewStyle { Custom1 }
    public enum GridStyle { Custom1, List }
    public enum HeaderLocation { PrimaryHeader, SecondaryHeader }
    public enum HeaderStyle { Custom1, Primary, Secondary }
    public enum LabelStyle { BoldPanel, ToolTip }
    public enum PaletteBackStyle { ButtonLowProfile, ControlAlternate, ControlClient, FormMain, GridBackgroundCustom1, PanelClient }
    public enum PaletteBorderStyle { ButtonStandalone, ControlClient }
    [Flags]
    public enum PaletteDrawBorders { Bottom = 2, Left = 4, Right = 8 }
    public enum PaletteImageStyle { Inherit }
    public enum PaletteRelativeAlign { Center }
    public enum PaletteTextTrim { Inherit }
    public enum TabBorderStyle { RoundedOutsizeMedium }
    public enum TabStyle { HighProfile }
    public enum VisualOrientation { Left }
}
