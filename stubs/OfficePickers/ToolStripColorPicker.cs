// Stand-in for the outside colour picker library OfficePickers, which no package registry serves:
// a small working ToolStrip item with only the members that the project's dialogs use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OfficePickers.ColorPicker
{
    public enum ToolStripColorPickerDisplayType
    {
        TextAndIcon,
        NormalImageAndUnderLine
    }

    public class ToolStripColorPicker : ToolStripButton
    {
        private Color _color = Color.Black;

        public event EventHandler SelectedColorChanged;

        public ToolStripColorPickerDisplayType ButtonDisplayStyle { get; set; }

        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                Invalidate();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dialog = new ColorDialog { Color = _color })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Color = dialog.Color;
                    SelectedColorChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The chosen colour shows as a bar under the item's image.
            using (var brush = new SolidBrush(_color))
            {
                e.Graphics.FillRectangle(brush, 3, Height - 5, Width - 6, 3);
            }
        }
    }
}
