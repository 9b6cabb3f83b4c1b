// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no registry here
// serves: the theming choices that the program names, kept as values.
namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode
    {
        Global
    }

    public enum InputControlStyle
    {
        Standalone
    }

    public enum LabelStyle
    {
        NormalPanel,
        TitleControl,
        AlternateControl
    }

    public enum ButtonStyle
    {
        Standalone,
        InputControl,
        ListItem
    }

    public enum PaletteBackStyle
    {
        ControlClient,
        GridBackgroundList,
        GridHeaderColumnList,
        PanelAlternate
    }

    public enum DataGridViewStyle
    {
        List
    }

    public enum GridStyle
    {
        List
    }
}
