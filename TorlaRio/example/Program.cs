/*
 * Minimal form that wires a Rubberband to its mouse, resize and paint events. Each mouse handler
 * passes the event on and then repaints. After each release, the title shows the last result and
 * the rectangle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaRio;

namespace RubberbandExample
{
	/// <summary>
	/// Drag a handle to resize the rectangle, or its body to move it; a right click cancels the drag.
	/// </summary>
	class ExampleForm : Form
	{
		private readonly Rubberband _rubberband = new Rubberband(new Rectangle(60, 60, 120, 80));

		public ExampleForm()
		{
			Text = "Rubberband";
			ClientSize = new Size(400, 300);
			// Double buffering avoids the flicker that the Invalidate after every mouse move would
			// otherwise cause.
			DoubleBuffered = true;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// The band's limit follows the client area on every resize, so drags are bounded by
			// the visible window.
			_rubberband.LimitRectangle = ClientRectangle;
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			_rubberband.MouseDownEvent(e);
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Cursor cursor;
			// The band picks the cursor for the pointer's position, e.g. a move cursor over its
			// body, and the form applies it.
			_rubberband.MouseMoveEvent(e, out cursor);
			Cursor = cursor;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			_rubberband.MouseUpEvent(e);
			Text = String.Format("{0} {1}", _rubberband.Result, _rubberband.Rectangle);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			_rubberband.PaintEvent(e);
		}

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new ExampleForm());
		}
	}
}
