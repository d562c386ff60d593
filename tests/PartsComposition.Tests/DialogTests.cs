/*
 * Drives the hit-rectangle, centre and flag-name dialogs by showing each form and calling its
 * private controls and handlers through reflection, then checks the values the dialogs expose.
 * Parallel runs are turned off for the assembly, so the tests never overlap on the shared
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PartsComposition.CustomUI;
using PartsComposition.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PartsComposition.Tests
{
    /// <summary>
    /// Drives the dialogs through their own handlers; runs under Xvfb.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// The designer's control fields and event handlers are private instance members.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Field<T>(Form form, string name)
        {
            // Looks up a control field by its exact name; if the control is renamed, GetField
            // returns null and the cast throws.
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        private static void Handle(Form form, string handler, params object[] args)
        {
            // Calls the handler directly, so no real mouse input reaches the form.
            form.GetType().GetMethod(handler, Private).Invoke(form, args);
        }

        /// <summary>
        /// A left-button drag on the picture, in view pixels (zoom 2: twice the image pixels).
        /// </summary>
        private static void Drag(Form form, int x1, int y1, int x2, int y2)
        {
            Handle(form, "pbView_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            Handle(form, "pbView_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
            Handle(form, "pbView_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
            Handle(form, "pbView_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
        }

        [Fact]
        public void HitRectEditorAddsMovesResizesNudgesAndDeletes()
        {
            var part = new Parts { Snapshot = new Bitmap(64, 64) };
            using (var editor = new FormHitRectEditor(part, part.HitRects))
            {
                editor.Show();
                var rects = (List<HitRect>)editor.ReturnValue;

                Drag(editor, 10, 10, 50, 40);
                // At zoom 2 the drag from view (10,10) to (50,40) becomes image (5,5) to (25,20),
                // a 20x15 rectangle.
                Assert.Equal(new Rectangle(5, 5, 20, 15), rects[0].Rect);

                Field<ToolStripButton>(editor, "tsbToolSelect").PerformClick();
                editor.UpdateToolBarState();
                Assert.True(Field<ToolStripButton>(editor, "tsbToolSelect").Checked);
                Drag(editor, 20, 20, 40, 28);
                // With the select tool, dragging inside the rectangle by (20,8) view pixels moves
                // it by (10,4) image pixels, from (5,5) to (15,9).
                Assert.Equal(new Rectangle(15, 9, 20, 15), rects[0].Rect);
                // The bottom-right handle is the 5x5 square inside the corner (35,24).
                Drag(editor, 64, 44, 84, 60);
                // Pressing at view (64,44), image (32,22), grabs that handle; a drag of (10,8)
                // image pixels grows the size from 20x15 to 30x23.
                Assert.Equal(new Rectangle(15, 9, 30, 23), rects[0].Rect);

                Field<ToolStripButton>(editor, "tsbRectMoveR").PerformClick();
                Field<ToolStripButton>(editor, "tsbRectMoveU").PerformClick();
                // One nudge right and one up each move the rectangle by a single image pixel, from
                // (15,9) to (16,8).
                Assert.Equal(new Rectangle(16, 8, 30, 23), rects[0].Rect);
                Field<ToolStripButton>(editor, "tsbDelete").PerformClick();
                Assert.Empty(rects);
                // With the only rectangle deleted, the nudge buttons are disabled; BackupValue is
                // empty because the part started with no rectangles.
                Assert.False(Field<ToolStripButton>(editor, "tsbRectMoveR").Enabled);
                Assert.Empty((List<HitRect>)editor.BackupValue);

                var culture = Thread.CurrentThread.CurrentCulture;
                // Under a culture whose decimal separator is a comma, the 400% item must still
                // give a 256-pixel view of the 64-pixel image; the finally block restores the
                // culture for later tests.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    Field<ToolStripMenuItem>(editor, "tsmZoom400").PerformClick();
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
                Assert.Equal(256, Field<PictureBox>(editor, "pbView").Width);
            }
        }

        [Fact]
        public void CenterEditorTakesAClickAndPutsBackABadNumber()
        {
            using (var editor = new FormGraphicCenterEditor(new Bitmap(32, 32), new Point(1, 1)))
            {
                editor.Show();
                var centerX = Field<ToolStripTextBox>(editor, "tstCenterX");
                // The centre X box must be at least 65 pixels wide.
                Assert.True(centerX.TextBox.Width >= 65);

                Handle(editor, "pbView_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 7, 9, 0));
                // At zoom 2, a click at view (7,9) picks image pixel (3,4), since the halves are
                // truncated.
                Assert.Equal(new Point(3, 4), editor.ReturnValue);

                centerX.Text = "x";
                Handle(editor, "tstCenterPos_Leave", centerX, EventArgs.Empty);
                // A non-number in the box is replaced by the current X when focus leaves it, and
                // the centre stays (3,4).
                Assert.Equal("3", centerX.Text);
                Assert.Equal(new Point(3, 4), editor.ReturnValue);
            }
        }

        [Fact]
        public void FlagNameEditorStoresTheLinesOnOk()
        {
            using (var editor = new FlagNameEditor())
            {
                editor.Show();
                // The blank middle line should be dropped, leaving two names in their order.
                Field<TextBox>(editor, "tbFlagNames").Text = "door_open\r\n\r\nboss";
                Field<Button>(editor, "btOK").PerformClick();
            }

            // Checked after the form is disposed, since the OK handler has already written the
            // setting.
            Assert.Equal(new[] { "door_open", "boss" }, Settings.Default.FlagNames.Cast<string>());
        }
    }
}
