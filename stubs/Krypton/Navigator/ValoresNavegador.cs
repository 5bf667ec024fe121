// Stand-in for the KryptonNavigator's settings objects (Bar, Button, Group, Header, Panel, ToolTips): plain values.
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    /// <summary>
    /// None of these values changes how the navigator looks or acts, while in Krypton they set its
    /// bar, buttons, group, headers, panel and tooltips.
    /// </summary>
    public class NavigatorBar
    {
        public MapKryptonPageText BarMapExtraText { get; set; }
        public MapKryptonPageImage BarMapImage { get; set; }
        public MapKryptonPageText BarMapText { get; set; }
        public VisualOrientation BarOrientation { get; set; }
        public ButtonStyle CheckButtonStyle { get; set; }
        public Size ItemMinimumSize { get; set; }
        public ButtonOrientation ItemOrientation { get; set; }
        public BarItemSizing ItemSizing { get; set; }
        public TabBorderStyle TabBorderStyle { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    public class NavigatorButton
    {
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public CloseButtonAction CloseButtonAction { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
        public ContextButtonAction ContextButtonAction { get; set; }
        public ButtonDisplay ContextButtonDisplay { get; set; }
        public MapKryptonPageImage ContextMenuMapImage { get; set; }
        public MapKryptonPageText ContextMenuMapText { get; set; }
        public DirectionButtonAction NextButtonAction { get; set; }
        public ButtonDisplay NextButtonDisplay { get; set; }
        public DirectionButtonAction PreviousButtonAction { get; set; }
        public ButtonDisplay PreviousButtonDisplay { get; set; }
    }

    public class NavigatorGroup
    {
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
    }

    public class NavigatorHeader
    {
        public HeaderStyle HeaderStyleBar { get; set; }
        public HeaderStyle HeaderStylePrimary { get; set; }
        public HeaderStyle HeaderStyleSecondary { get; set; }
    }

    public class NavigatorPanel
    {
        public PaletteBackStyle PanelBackStyle { get; set; }
    }

    public class NavigatorToolTips
    {
        public bool AllowPageToolTips { get; set; }
    }
}
