/*
 * Keeps a selection rectangle that the user can move or resize with the mouse on a WinForms
 * surface, with up to eight square grab handles drawn outside it. The host forwards its mouse and
 * paint events. MouseDownEvent picks a visible handle or the interior and enters a pending state.
 * MouseMoveEvent moves to Resizing or Moving once the pointer travels more than 3 pixels.
 * MouseUpEvent either commits the change (Confirmed) or restores the snapshot (Cancelled), and a
 * right click cancels a drag that is under way. Each drag works out the edges again from the
 * snapshot taken at press time, not step by step, and clamps the result to LimitRectangle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;

namespace TorlaRio
{
	public class Rubberband
	{
		#region Handles

		/// <summary>
		///  Select handles by multiple
		///  by "|" operator
		/// </summary>
		[FlagsAttribute]
		public enum HandlePosition
		{
			N = 0x01,
			NE = 0x02,
			E = 0x04,
			SE = 0x08,
			S = 0x10,
			SW = 0x20,
			W = 0x40,
			NW = 0x80,
			None = 0,
			All = N | NE | E | SE | S | SW | W | NW,
			Corners = NE | SE | SW | NW,
			Lines = N | E | S | W,
			/// <summary>
			/// X and Y group the handles that change only the horizontal or only the vertical
			/// extent.
			/// </summary>
			X = E | W,
			Y = N | S
		}

		/// <summary>
		/// Width and height in pixels of each square handle; set it through HandleSize so the
		/// handle rectangles are laid out again.
		/// </summary>
		protected int _handleSize = 6;

		/// <summary>
		/// Fixed clockwise order starting at N. Hit-testing in MouseDownEvent takes the first
		/// visible handle in this order that contains the point.
		/// </summary>
		protected readonly HandlePosition[] Handles =
			new[] { HandlePosition.N, HandlePosition.NE, HandlePosition.E, HandlePosition.SE,
			HandlePosition.S, HandlePosition.SW, HandlePosition.W, HandlePosition.NW };

		/// <summary>
		/// Opposite handles share a cursor because they resize along the same axis.
		/// </summary>
		protected readonly Dictionary<HandlePosition, Cursor> HandleCursors =
			new Dictionary<HandlePosition, Cursor>()
			{
				{ HandlePosition.N, Cursors.SizeNS },
				{ HandlePosition.NE, Cursors.SizeNESW },
				{ HandlePosition.E, Cursors.SizeWE },
				{ HandlePosition.SE, Cursors.SizeNWSE },
				{ HandlePosition.S, Cursors.SizeNS },
				{ HandlePosition.SW, Cursors.SizeNESW },
				{ HandlePosition.W, Cursors.SizeWE },
				{ HandlePosition.NW, Cursors.SizeNWSE }
			};

		/// <summary>
		/// Hit and paint rectangles for all eight handles, filled by UpdateHandleRectangle. Lookups
		/// elsewhere assume every key is present, which the constructor ensures.
		/// </summary>
		protected Dictionary<HandlePosition, Rectangle> RectHandles;

		#endregion

		#region Rectangle

		/// <summary>
		/// Storing edges instead of a position and size lets a resize flip past the opposite edge;
		/// Width and Height are derived from them.
		/// </summary>
		public int Left { get; private set; }

		public int Right { get; private set; }

		public int Top { get; private set; }

		public int Bottom { get; private set; }

		public int X => Left;

		public int Y => Top;

		public int Width => Right - Left;

		public int Height => Bottom - Top;

		public Point Location => new Point(X, Y);

		public Size Size => new Size(Width, Height);

		/// <summary>
		/// While a drag is pending or active, this returns the snapshot taken at press time, so
		/// hit-tests and IsEmpty see the pre-drag rectangle; CurrentRectangle always gives the live
		/// edges.
		/// </summary>
		public Rectangle Rectangle
		{
			get
			{
				return (_state == HandleStatus.Idle) ? new Rectangle(X, Y, Width, Height)
					: new Rectangle(_origLeft, _origTop, _origRight - _origLeft, _origBottom - _origTop);
			}
		}

		public Rectangle CurrentRectangle
		{
			get
			{
				return new Rectangle(X, Y, Width, Height);
			}
		}

		protected Rectangle RectLimit;

		public Rectangle LimitRectangle
		{
			get
			{
				return RectLimit;
			}
			set
			{
				RectLimit = value;
			}
		}

		/// <summary>
		/// Snapshot of the edges taken when an operation starts. Resize and move steps compute from
		/// these, and Revert restores them.
		/// </summary>
		private int _origLeft, _origRight, _origTop, _origBottom;

		public void Snapshot()
		{
			_origLeft = Left;
			_origRight = Right;
			_origTop = Top;
			_origBottom = Bottom;
		}

		public void Revert()
		{
			Left = _origLeft;
			Right = _origRight;
			Top = _origTop;
			Bottom = _origBottom;
		}

		/// <summary>
		/// Moves the top edge, and swaps roles if y passes the snapshot's bottom: with top 10 and
		/// bottom 50, y = 70 gives Top 50 and Bottom 70.
		/// </summary>
		public void ResizeN(int y)
		{
			if (y > _origBottom)
			{
				Top = _origBottom;
				Bottom = y;
			}
			else
			{
				Top = y;
				Bottom = _origBottom;
			}
		}

		/// <summary>
		/// Mirror of ResizeN: a y above the snapshot's top makes y the new top and the old top the
		/// bottom.
		/// </summary>
		public void ResizeS(int y)
		{
			if (y < _origTop)
			{
				Top = y;
				Bottom = _origTop;
			}
			else
			{
				Top = _origTop;
				Bottom = y;
			}
		}

		/// <summary>
		/// When x drops left of the snapshot's left edge, x becomes Left and the old left edge
		/// becomes Right.
		/// </summary>
		public void ResizeE(int x)
		{
			if (x < _origLeft)
			{
				Left = x;
				Right = _origLeft;
			}
			else
			{
				Left = _origLeft;
				Right = x;
			}
		}

		/// <summary>
		/// Mirror of ResizeE, anchored on the snapshot's right edge.
		/// </summary>
		public void ResizeW(int x)
		{
			if (x > _origRight)
			{
				Left = _origRight;
				Right = x;
			}
			else
			{
				Left = x;
				Right = _origRight;
			}
		}

		/// <summary>
		/// The corner resizes run one vertical and one horizontal method. Each reads only the
		/// snapshot, so their order does not matter.
		/// </summary>
		public void ResizeNW(int x, int y)
		{
			ResizeN(y);
			ResizeW(x);
		}

		public void ResizeNW(Point p)
		{
			ResizeNW(p.X, p.Y);
		}

		public void ResizeNE(int x, int y)
		{
			ResizeN(y);
			ResizeE(x);
		}

		public void ResizeNE(Point p)
		{
			ResizeNE(p.X, p.Y);
		}

		public void ResizeSW(int x, int y)
		{
			ResizeS(y);
			ResizeW(x);
		}

		public void ResizeSW(Point p)
		{
			ResizeSW(p.X, p.Y);
		}

		public void ResizeSE(int x, int y)
		{
			ResizeS(y);
			ResizeE(x);
		}

		public void ResizeSE(Point p)
		{
			ResizeSE(p.X, p.Y);
		}

		/// <summary>
		/// A target of None, or a combined flag, matches no case and changes nothing before
		/// clamping. Handle rectangles are not re-laid here; MouseUpEvent does that.
		/// </summary>
		protected void ResizeTo(Point p, HandlePosition target)
		{
			
			switch (target)
			{
				case HandlePosition.N:
					ResizeN(p.Y);
					break;
				case HandlePosition.NE:
					ResizeNE(p);
					break;
				case HandlePosition.E:
					ResizeE(p.X);
					break;
				case HandlePosition.SE:
					ResizeSE(p);
					break;
				case HandlePosition.S:
					ResizeS(p.Y);
					break;
				case HandlePosition.SW:
					ResizeSW(p);
					break;
				case HandlePosition.W:
					ResizeW(p.X);
					break;
				case HandlePosition.NW:
					ResizeNW(p);
					break;
			}

			// Clamps each edge on its own, so the rectangle shrinks at the limit instead of
			// sliding.
			ResizeRectangleInBounds();
			
		}
		
		/// <summary>
		/// dx and dy are the total displacement since the snapshot, not a step. Clamping shifts
		/// through Offset, which re-lays the handles only when a shift happens.
		/// </summary>
		public void MoveRelative(int dx, int dy)
		{
			Left = _origLeft + dx;
			Right = _origRight + dx;
			Top = _origTop + dy;
			Bottom = _origBottom + dy;

			MoveRectangleInBounds();
		}

		public void MoveRelative(Size dsz)
		{
			MoveRelative(dsz.Width, dsz.Height);
		}

		/// <summary>
		/// The current edges are snapshotted first, so the delta from the current Left and Top
		/// lands the rectangle at (x, y).
		/// </summary>
		public void Move(int x, int y)
		{
			Snapshot();
			int dx = x - Left;
			int dy = y - Top;
			MoveRelative(dx, dy);
			// Needed because MoveRelative updates the handles only when it has to clamp.
			UpdateHandleRectangle();
		}

		public void Move(Point p)
		{
			Move(p.X, p.Y);
		}

		/// <summary>
		/// Shifts the live edges but leaves the snapshot alone, so a later Revert undoes the shift.
		/// </summary>
		public void Offset(int x, int y)
		{
			Left += x;
			Right += x;
			Top += y;
			Bottom += y;
			UpdateHandleRectangle();
		}

		/// <summary>
		/// Used by the constructor to order a source rectangle with negative size. X 10 with width
		/// -4 gives 10 and 6, which are swapped to Left 6 and Right 10 in both the snapshot and the
		/// live edges.
		/// </summary>
		private void validate_coords()
		{
			if (_origLeft > _origRight)
			{
				int t = _origLeft;
				Left = _origLeft = _origRight;
				Right = _origRight = t;
			}
			if (_origTop > _origBottom)
			{
				int t = _origTop;
				Top = _origTop = _origBottom;
				Bottom = _origBottom = t;
			}
		}

		#endregion

		#region Misc accessors

		private OperateResult _result;

		private HandleStatus _state;

		private bool _enabled;

		/// <summary>
		/// Handle being pressed or dragged, or None. PaintEvent draws it with inverted colors.
		/// </summary>
		protected HandlePosition _clickedhandle;

		/// <summary>
		/// Pointer position at press time; move deltas and the 3-pixel threshold are measured from
		/// it.
		/// </summary>
		private Point _pbase;

		/// <summary>
		/// Keeps the last outcome after the drag ends, until ClearResult, Setup, Clear or a new
		/// press.
		/// </summary>
		public OperateResult Result { get { return _result; } }

		public void ClearResult()
		{
			_result = OperateResult.Initial;
		}

		public HandleStatus State { get { return _state; } }

		public bool Enabled
		{
			get { return _enabled; }
			set
			{
				_enabled = value;
				// Disabling mid-drag restores the snapshot, clears the pressed handle and drops to
				// Idle; Result is left as it was.
				if (!_enabled && _state != HandleStatus.Idle)
				{
					Revert();
					_clickedhandle = HandlePosition.None;
					_state = HandleStatus.Idle;
				}
			}
		}

		/// <summary>
		/// Goes through Rectangle, so during a drag it reflects the snapshot.
		/// </summary>
		public bool IsEmpty => Rectangle.IsEmpty;

		public bool Visible { get; set; }

		/// <summary>
		/// Mask of handles that can be hit and are painted; a cleared bit hides the handle
		/// completely.
		/// </summary>
		public HandlePosition VisibleHandle { get; set; }

		public HandlePosition ClickedHandle => _clickedhandle;

		public int HandleSize
		{
			get { return _handleSize; }
			set
			{
				_handleSize = value;
				UpdateHandleRectangle();
			}
		}

		public Color HandleOutlineColor { get; set; }

		public Color HandleFillColor { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// RectHandles must exist before UpdateHandleRectangle runs at the end. Enabled is set
		/// while the state is already Idle, so its setter does not revert.
		/// </summary>
		public Rubberband(Rectangle rectSrc, HandlePosition availableHandles, Rectangle rectLimit)
		{
			RectHandles = new Dictionary<HandlePosition, Rectangle>();

			Left = _origLeft = rectSrc.X;
			Right = _origRight = rectSrc.Right;
			Top = _origTop = rectSrc.Top;
			Bottom = _origBottom = rectSrc.Bottom;

			validate_coords();

			RectLimit = rectLimit;

			VisibleHandle = availableHandles;
			_clickedhandle = HandlePosition.None;

			_state = HandleStatus.Idle;
			_result = OperateResult.Initial;

			Visible = true;
			Enabled = true;

			HandleFillColor = Color.White;
			HandleOutlineColor = Color.Black;

			UpdateHandleRectangle();
		}

		public Rubberband() : this(Rectangle.Empty) { }

		public Rubberband(Point p, Size sz) : this(new Rectangle(p, sz)) { }

		/// <summary>
		/// Default limit: Left and Top are int.MinValue / 2 = -1073741824, and Right = -1073741824
		/// + int.MaxValue = 1073741823, so computing Right and Bottom does not overflow.
		/// </summary>
		public Rubberband(Rectangle rectSrc, HandlePosition availableHandles) :
			this(rectSrc, availableHandles, new Rectangle(int.MinValue / 2, int.MinValue / 2, int.MaxValue, int.MaxValue)) { }

		public Rubberband(Rectangle rectSrc) :
			this(rectSrc, HandlePosition.All, new Rectangle(int.MinValue / 2, int.MinValue / 2, int.MaxValue, int.MaxValue)) { }

		#endregion

		/// <summary>
		/// Any Rectangle converts to a rubberband with all handles and the default limit.
		/// </summary>
		public static implicit operator Rubberband(Rectangle r)
		{
			return new Rubberband(r);
		}

		#region Main Functions

		/// <summary>
		/// Corner handles sit just outside the rectangle on the diagonal, and side handles are
		/// centered on their edge. For Left 0, Top 0, size 100x40 and handle size 6: N is at (47,
		/// -6) and E at (100, 17).
		/// </summary>
		void UpdateHandleRectangle()
		{

			RectHandles[HandlePosition.N] = new Rectangle(
					Left + Width / 2 - _handleSize / 2,
					Top - _handleSize,
					_handleSize, _handleSize);

			RectHandles[HandlePosition.NE] = new Rectangle(
				Right,
				Top - _handleSize,
				_handleSize, _handleSize);

			RectHandles[HandlePosition.E] = new Rectangle(
				Right,
				Top + Height / 2 - _handleSize / 2,
				_handleSize, _handleSize);

			RectHandles[HandlePosition.SE] = new Rectangle(
				Right,
				Bottom,
				_handleSize, _handleSize);

			RectHandles[HandlePosition.S] = new Rectangle(
				Left + Width / 2 - _handleSize / 2,
				Bottom,
				_handleSize, _handleSize);

			RectHandles[HandlePosition.SW] = new Rectangle(
				Left - _handleSize,
				Bottom,
				_handleSize, _handleSize);

			RectHandles[HandlePosition.W] = new Rectangle(
				Left - _handleSize,
				Top + Height / 2 - _handleSize / 2,
				_handleSize, _handleSize);

			RectHandles[HandlePosition.NW] = new Rectangle(
				Left - _handleSize,
				Top - _handleSize,
				_handleSize, _handleSize);
		}

		/// <summary>
		/// Starts straight in Resizing, skipping the pending threshold. It is ignored unless Idle.
		/// </summary>
		public void StartResize(HandlePosition position, Point location)
		{
			if (_state != HandleStatus.Idle)
				return;
			_state = HandleStatus.Resizing;
			_result = OperateResult.Dragging;
			Snapshot();
			_clickedhandle = position;
			_pbase = location;
		}

		public void StartMove(Point location)
		{
			if (_state != HandleStatus.Idle)
				return;
			_state = HandleStatus.Moving;
			_result = OperateResult.Dragging;
			Snapshot();
			_pbase = location;
		}

		/// <summary>
		/// Collapses the rectangle to the press point and drags the SE handle. Because ResizeE and
		/// ResizeS flip, dragging up or left still makes a valid rectangle.
		/// </summary>
		public void StartNew(Point BaseLocation)
		{
			if (State != HandleStatus.Idle)
				return;
			_state = HandleStatus.Resizing;
			_result = OperateResult.Dragging;

			Left = Right = BaseLocation.X;
			Top = Bottom = BaseLocation.Y;

			Snapshot();
			_clickedhandle = HandlePosition.SE;
			_pbase = BaseLocation;
		}

		/// <summary>
		/// Forces Idle and Initial whatever the current state, without Revert, so a drag in
		/// progress is dropped.
		/// </summary>
		public void Setup(Point pt, Size sz)
		{
			Left = pt.X;
			Right = pt.X + sz.Width;
			Top = pt.Y;
			Bottom = pt.Y + sz.Height;

			Snapshot();
			UpdateHandleRectangle();

			_clickedhandle = HandlePosition.None;
			_state = HandleStatus.Idle;
			_result = OperateResult.Initial;
		}

		public void Offset(Size offs)
		{
			Left += offs.Width;
			Right += offs.Width;
			Top += offs.Height;
			Bottom += offs.Height;
			UpdateHandleRectangle();
		}

		/// <summary>
		/// Resets to a zero rectangle at the origin and discards any drag state.
		/// </summary>
		public void Clear()
		{
			Left = Right = Top = Bottom = 0;
			Snapshot();
			UpdateHandleRectangle();

			_clickedhandle = HandlePosition.None;
			_state = HandleStatus.Idle;
			_result = OperateResult.Initial;
		}

		// Events Systems

		public bool MouseDownEvent(MouseEventArgs e)
		{
			return MouseDownEvent(e, e.Location);
		}

		public bool MouseDownEvent(MouseEventArgs e, Point overrideLocation)
		{
            // A right press during any pending or active operation restores the snapshot and
            // reports Cancelled. In Idle it falls through to the left-button checks below.
            if ((e.Button).HasFlag(MouseButtons.Right))
			{
				switch (_state)
				{
					case HandleStatus.MovePending:
						Revert();
						_result = OperateResult.Cancelled;
						_state = HandleStatus.Idle;
						return true;
					case HandleStatus.Moving:
						Revert();
						_result = OperateResult.Cancelled;
						_state = HandleStatus.Idle;
						return true;
					case HandleStatus.ResizePending:
						Revert();
						_result = OperateResult.Cancelled;
						_state = HandleStatus.Idle;
						_clickedhandle = HandlePosition.None;
						return true;
					case HandleStatus.Resizing:
						Revert();
						_result = OperateResult.Cancelled;
						_state = HandleStatus.Idle;
						_clickedhandle = HandlePosition.None;
						return true;
				}
			}
			if (!(e.Button).HasFlag(MouseButtons.Left) || !Enabled || !Visible)
				return false;
			// FirstOrDefault yields default(HandlePosition), which is 0 and so None, when no
			// visible handle contains the point.
			HandlePosition position = Handles.Where(b => VisibleHandle.HasFlag(b)).FirstOrDefault(p => RectHandles[p].Contains(overrideLocation));
			if (position != HandlePosition.None)
			{
				_clickedhandle = position;
				Snapshot();
				_state = HandleStatus.ResizePending;
				_result = OperateResult.Dragging;
				_pbase = overrideLocation;
				return true;
			}
			// Handles are tested first; only then does a press inside the rectangle start a
			// pending move.
			if (!Rectangle.Contains(overrideLocation))
				return false;
			_state = HandleStatus.MovePending;
			_result = OperateResult.Dragging;
			_pbase = overrideLocation;
			Snapshot();

			return true;
		}

		public bool MouseMoveEvent(MouseEventArgs e)
		{
			return MouseMoveEvent(e, e.Location);
		}

		public bool MouseMoveEvent(MouseEventArgs e, Point overrideLocation)
		{

			// Hover without the left button changes nothing and returns false; the cursor overload
			// handles hover feedback.
			if (!(e.Button).HasFlag(MouseButtons.Left))
				return false;

			switch (_state)
			{
				case HandleStatus.MovePending:
					// Strictly more than 3 pixels. Pressed at (10,10), a move to (13,10) stays
					// pending and a move to (14,10) starts the move.
					if (overrideLocation.DistanceFrom(_pbase) > 3)
					{
						_state = HandleStatus.Moving;
						MoveRelative(overrideLocation.X - _pbase.X, overrideLocation.Y - _pbase.Y);
					}
					return true;
				case HandleStatus.Moving:
					MoveRelative(overrideLocation.X - _pbase.X, overrideLocation.Y - _pbase.Y);
					return true;

				case HandleStatus.ResizePending:
					if (overrideLocation.DistanceFrom(_pbase) > 3)
					{
						_state = HandleStatus.Resizing;
						ResizeTo(overrideLocation, _clickedhandle);
					}
					return true;
				case HandleStatus.Resizing:
					ResizeTo(overrideLocation, _clickedhandle);
					return true;

				default:
					return false;
			}
		}

		public bool MouseMoveEvent(MouseEventArgs e, out Cursor cursor)
		{
			return MouseMoveEvent(e, e.Location, out cursor);
		}

		/// <summary>
		/// Runs the move handling first, so the cursor matches any change from pending to active.
		/// When Idle and outside the rectangle, the loop does not break, so the last matching
		/// visible handle sets the cursor.
		/// </summary>
		public bool MouseMoveEvent(MouseEventArgs e, Point overrideLocation, out Cursor cursor)
		{

			bool res = MouseMoveEvent(e, overrideLocation);

			cursor = Cursors.Default;
			switch (_state)
			{
				case HandleStatus.Idle:
					if (Rectangle.Contains(overrideLocation))
					{
						cursor = Cursors.SizeAll;
					}
					else
					{
						foreach (var position in Handles)
						{
							if (VisibleHandle.HasFlag(position))
							{
								if (RectHandles[position].Contains(overrideLocation))
								{
									cursor = HandleCursors[position];
								}
							}
						}
					}

					break;
				case HandleStatus.MovePending:
					cursor = Cursors.SizeAll;
					break;
				case HandleStatus.Moving:
					cursor = Cursors.SizeAll;
					break;
				case HandleStatus.ResizePending:
					cursor = HandleCursors[_clickedhandle];
					break;
				case HandleStatus.Resizing:
					cursor = HandleCursors[_clickedhandle];
					break;
			}
			return res;
		}

		public bool MouseUpEvent(MouseEventArgs e)
		{
			return MouseUpEvent(e, e.Location);
		}

		/// <summary>
		/// A release while still pending counts as a click: the snapshot is restored and the result
		/// is Cancelled. An active drag applies the final position and re-lays the handles, which
		/// were left stale during the drag.
		/// </summary>
		public bool MouseUpEvent(MouseEventArgs e, Point overrideLocation)
		{
			if (!(e.Button).HasFlag(MouseButtons.Left))
				return false;

			switch (_state)
			{
				case HandleStatus.MovePending:
					Revert();
					_result = OperateResult.Cancelled;
					_state = HandleStatus.Idle;
					return true;
				case HandleStatus.Moving:
					MoveRelative(overrideLocation.X - _pbase.X, overrideLocation.Y - _pbase.Y);
					UpdateHandleRectangle();
					_result = OperateResult.Confirmed;
					_state = HandleStatus.Idle;
					
					return true;
				case HandleStatus.ResizePending:
					Revert();
					_result = OperateResult.Cancelled;
					_state = HandleStatus.Idle;
					_clickedhandle = HandlePosition.None;
					return true;
				case HandleStatus.Resizing:
					ResizeTo(overrideLocation, _clickedhandle);
					UpdateHandleRectangle();
					_result = OperateResult.Confirmed;
					_state = HandleStatus.Idle;
					_clickedhandle = HandlePosition.None;
					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// Shifts the whole rectangle without changing its size. If it is wider than the limit, the
		/// later check wins: with limit 0 to 100 and width 150 at Left -10, it first goes to Left 0
		/// and then to Left -50, so Right meets the limit.
		/// </summary>
		public void MoveRectangleInBounds()
		{

			if (Left < RectLimit.Left)
				Offset(RectLimit.Left - Left, 0);
			if (Right > RectLimit.Right)
				Offset(RectLimit.Right - Right, 0);
			if (Top < RectLimit.Top)
				Offset(0, RectLimit.Top - Top);
			if (Bottom > RectLimit.Bottom)
				Offset(0, RectLimit.Bottom - Bottom);
		}

		/// <summary>
		/// Unlike MoveRectangleInBounds, this moves single edges, so the size can shrink.
		/// </summary>
		public void ResizeRectangleInBounds()
		{

			if (Left < RectLimit.Left) Left = RectLimit.Left;
			if (Right > RectLimit.Right) Right = RectLimit.Right;
			if (Top < RectLimit.Top) Top = RectLimit.Top;
			if (Bottom > RectLimit.Bottom) Bottom = RectLimit.Bottom;

		}

		/// <summary>
		/// The frame uses the live edges, so it follows the drag. Handles are drawn only when Idle
		/// or pending, because RectHandles is not refreshed until the mouse is released.
		/// </summary>
		public void PaintEvent(PaintEventArgs e)
		{
			if (!Visible)
				return;


			using Brush brush = new SolidBrush(HandleFillColor);
			using Brush outline = new SolidBrush(HandleOutlineColor);

			using Pen outlinePen = new Pen(outline);
			using Pen fillPen = new Pen(brush);

			using Pen whitePen = new Pen(Color.White);
			using Pen blackPen = new Pen(Color.Black)
			{
				DashStyle = DashStyle.Dot
			};


			// A solid white frame under a dotted black one keeps the outline visible on light and
			// dark backgrounds.
			e.Graphics.DrawRectangle(whitePen, Left, Top, Width, Height);
			e.Graphics.DrawRectangle(blackPen, Left, Top, Width, Height);

			if (_state != HandleStatus.Idle && _state != HandleStatus.MovePending && _state != HandleStatus.ResizePending)
				return;
			
			foreach(HandlePosition position in Handles.Where(p => VisibleHandle.HasFlag(p)))
			{
				
				// The pressed handle swaps its fill and outline colors.
				if(position == _clickedhandle)
				{
					e.Graphics.FillRectangle(outline, RectHandles[position]);
					e.Graphics.DrawRectangle(fillPen, RectHandles[position]);
				}
				else
				{
					e.Graphics.FillRectangle(brush, RectHandles[position]);
					e.Graphics.DrawRectangle(outlinePen, RectHandles[position]);
				}

			}
		}

		/// <summary>
		/// Same handle drawing as PaintEvent, without the frame.
		/// </summary>
		public void PaintEventHandleOnly(PaintEventArgs e)
		{
			if (!Visible)
				return;

			using Brush brush = new SolidBrush(HandleFillColor);
			using Brush outline = new SolidBrush(HandleOutlineColor);

			using Pen outlinePen = new Pen(outline);
			using Pen fillPen = new Pen(brush);

			if (_state != HandleStatus.Idle && _state != HandleStatus.MovePending && _state != HandleStatus.ResizePending)
				return;

			foreach (HandlePosition position in Handles.Where(p => VisibleHandle.HasFlag(p)))
			{

				if (position == _clickedhandle)
				{
					e.Graphics.FillRectangle(outline, RectHandles[position]);
					e.Graphics.DrawRectangle(fillPen, RectHandles[position]);
				}
				else
				{
					e.Graphics.FillRectangle(brush, RectHandles[position]);
					e.Graphics.DrawRectangle(outlinePen, RectHandles[position]);
				}

			}
		}

		#endregion

		/// <summary>
		/// Initial after construction or reset; Dragging from press until release or cancel;
		/// Confirmed when a drag was applied; Cancelled when the snapshot was restored.
		/// </summary>
		public enum OperateResult { Initial, Dragging, Confirmed, Cancelled }

		/// <summary>
		/// The pending states mean pressed but still within the 3-pixel threshold.
		/// </summary>
		public enum HandleStatus
		{
			Idle = 0,
			ResizePending = 1,
			Resizing = 2,
			MovePending = 3,
			Moving = 4
		}
	}
}
