// Stand-in for ComponentFactory.Krypton.Navigator's enumerations: the members the module names.
namespace ComponentFactory.Krypton.Navigator
{
    public enum BarItemSizing { SameHeight, SameWidthAndHeight }
    public enum ButtonDisplay { Hide, Logic }
    public enum ButtonDisplayLogic { None }
    public enum CloseButtonAction { None }
    public enum ContextButtonAction { SelectPage }
    public enum DirectionButtonAction { ModeAppropriateAction }
    public enum MapKryptonPageImage { Small }
    public enum MapKryptonPageText { None, Text, TextTitle }
    /// <summary>
    /// Krypton has many more navigator modes than these two.
    /// </summary>
    public enum NavigatorMode { BarCheckButtonGroupOutside, OutlookFull }
}
