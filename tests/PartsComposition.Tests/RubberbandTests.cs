/*
 * Checks Rubberband dragging through its mouse handlers: resizing by a handle, flipping when a
 * handle crosses the opposite edge, moves held inside a limit, cancelling, and handles that follow
 * Setup, Offset, Move and Clear. It also checks two extension methods on Point and Color.
 */
using System.Drawing;
using System.Windows.Forms;
using TorlaRio;
using Xunit;

namespace PartsComposition.Tests
{
    public class RubberbandTests
    {
        /// <summary>
        /// Builds a one-click event at a point, with the left button unless another is given.
        /// </summary>
        private static MouseEventArgs At(int x, int y, MouseButtons button = MouseButtons.Left)
        {
            return new MouseEventArgs(button, 1, x, y, 0);
        }

        [Fact]
        public void DraggingTheSouthEastHandleResizesAndConfirms()
        {
            var band = new Rubberband(new Rectangle(10, 10, 40, 30));

            // For (10,10,40,30) the bottom-right corner is (50,40); a press at (52,42) lands on
            // its handle, so MouseDownEvent returns true.
            Assert.True(band.MouseDownEvent(At(52, 42)));
            band.MouseMoveEvent(At(62, 52));
            band.MouseUpEvent(At(62, 52));

            Assert.Equal(Rubberband.OperateResult.Confirmed, band.Result);
            // The corner goes to the release point (62,52), giving width 62-10 and height 52-10.
            Assert.Equal(new Rectangle(10, 10, 52, 42), band.Rectangle);
        }

        [Fact]
        public void DraggingAHandleAcrossTheOppositeEdgeFlips()
        {
            var band = new Rubberband(new Rectangle(10, 10, 40, 30));

            band.MouseDownEvent(At(52, 42));
            band.MouseMoveEvent(At(0, 0));
            band.MouseUpEvent(At(0, 0));

            // Dragging the corner to (0,0), past the top-left (10,10), swaps the edges, so the
            // rectangle spans (0,0) to (10,10) with a positive size.
            Assert.Equal(new Rectangle(0, 0, 10, 10), band.Rectangle);
        }

        [Fact]
        public void MovingStaysInsideTheLimit()
        {
            var band = new Rubberband(new Rectangle(10, 10, 40, 30)) { LimitRectangle = new Rectangle(0, 0, 100, 100) };
            Cursor cursor;

            band.MouseDownEvent(At(20, 20));
            band.MouseMoveEvent(At(200, 20), out cursor);
            band.MouseUpEvent(At(200, 20));

            Assert.Equal(Cursors.SizeAll, cursor);
            Assert.Equal(Rubberband.OperateResult.Confirmed, band.Result);
            // A 180-pixel move right would leave the limit, so the rectangle stops with its right
            // edge at 100: x = 100 - 40 = 60.
            Assert.Equal(new Rectangle(60, 10, 40, 30), band.Rectangle);
        }

        [Fact]
        public void RightClickMidDragAndShortReleaseCancel()
        {
            var original = new Rectangle(10, 10, 40, 30);
            var band = new Rubberband(original);

            band.MouseDownEvent(At(20, 20));
            band.MouseMoveEvent(At(40, 20));
            // A right press during a drag returns true and puts back the rectangle from before the
            // drag, with result Cancelled.
            Assert.True(band.MouseDownEvent(At(40, 20, MouseButtons.Right)));
            Assert.Equal(Rubberband.OperateResult.Cancelled, band.Result);
            Assert.Equal(original, band.Rectangle);

            band.MouseDownEvent(At(52, 42));
            band.MouseMoveEvent(At(54, 42));
            band.MouseUpEvent(At(54, 42));
            // A 2-pixel handle drag is expected to count as cancelled and leave the rectangle
            // unchanged.
            Assert.Equal(Rubberband.OperateResult.Cancelled, band.Result);
            Assert.Equal(original, band.Rectangle);
        }

        [Fact]
        public void HandlesFollowSetupOffsetMoveAndClear()
        {
            var band = new Rubberband();

            band.Setup(new Point(10, 10), new Size(40, 30));
            // After Setup the handle sits at the new corner (50,40).
            Assert.True(band.MouseDownEvent(At(52, 42)));
            band.MouseUpEvent(At(52, 42));

            band.Offset(new Size(100, 0));
            // Offset moves the handles with the rectangle, so the corner handle is now at
            // (150,40).
            Assert.True(band.MouseDownEvent(At(152, 42)));
            band.MouseUpEvent(At(152, 42));

            // After a confirmed move the snapshot is stale; Move still lands where asked.
            band.MouseDownEvent(At(120, 20));
            band.MouseMoveEvent(At(140, 20));
            band.MouseUpEvent(At(140, 20));
            band.Move(0, 0);
            Assert.Equal(new Rectangle(0, 0, 40, 30), band.Rectangle);
            // After Move to (0,0), the corner is at (40,30), so a press at (42,32) hits its
            // handle.
            Assert.True(band.MouseDownEvent(At(42, 32)));
            band.MouseUpEvent(At(42, 32));

            band.Clear();
            // After Clear, no handle is hit and MouseDownEvent returns false.
            Assert.False(band.MouseDownEvent(At(42, 32)));
        }

        [Fact]
        public void ExtensionsMeasureDistanceAndChangeAlpha()
        {
            // A 3-4-5 right triangle, so the distance is exactly 5.
            Assert.Equal(5.0, new Point(0, 0).DistanceFrom(new Point(3, 4)));
            var c = Color.FromArgb(10, 20, 30).ChangeAlpha(128);
            // ChangeAlpha keeps the red, green and blue values and replaces only the alpha.
            Assert.Equal(Color.FromArgb(128, 10, 20, 30), c);
        }
    }
}
