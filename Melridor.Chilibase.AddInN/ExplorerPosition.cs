namespace Melridor.Chilibase.AddInN
{
    /// <summary>
    /// Where the person panel stands in the explorer; stored in the settings.
    /// </summary>
    public enum ExplorerPosition
    {
        ReadingPaneTop,
        ReadingPaneLeft,
        ReadingPaneRight,
        ReadingPaneBottom,
        ReadingPaneHidden,
        SubPaneTop,
        SubPaneLeft,
        SubPaneRight,
        SubPaneBottom,
        SubPaneHidden,
        NavigationPane,
        NavigationPaneBottom,
        Off
    }
}
