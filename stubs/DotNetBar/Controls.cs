// Stand-in for the DevComponents DotNetBar control library (which can't be had here):
// the controls of DevComponents.DotNetBar.Controls that the form uses, each the WinForms
// control it extends, with its looks kept as plain properties.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : CheckBox
    {
        private ElementStyle _BackgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle
        {
            get { return this._BackgroundStyle; }
        }

        public eDotNetBarStyle Style { get; set; }
    }

    public class TextBoxX : TextBox
    {
        private ElementStyle _Border = new ElementStyle();

        public ElementStyle Border
        {
            get { return this._Border; }
        }

        public string WatermarkText { get; set; }
    }

    public class ComboBoxEx : ComboBox
    {
        public string WatermarkText { get; set; }

        // Owner-drawn: an item shows as its display text (a ComboItem's Text, a string as itself).
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class DataGridViewX : DataGridView
    {
        private BindingSource _BoundSource;

        public bool HighlightSelectedColumnHeaders { get; set; }

        // WinForms on .NET makes the auto-generated columns anew when the bound BindingSource
        // gets another data source; mono's DataGridView keeps the old columns, so binding again
        // does it here.
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            BindingSource source = this.DataSource as BindingSource;
            if (source != null && source != this._BoundSource)
            {
                this._BoundSource = source;
                source.DataSourceChanged += (sender, args) =>
                {
                    this.DataSource = null;
                    this.DataSource = source;
                };
            }
        }
    }
}
