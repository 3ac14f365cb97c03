// Stand-in for the DevComponents DotNetBar control library (which can't be had here):
// the combo box item of DevComponents.Editors.
namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }
    }
}
