/*
 * Provides a dialog for editing a part's hit rectangles: the part's Snapshot image is drawn zoomed
 * in a picture box with every HitRect outlined over it, and the user adds, selects, moves,
 * resizes, nudges or deletes rectangles while a PropertyGrid shows the selected one. Each mouse
 * event is converted from picture-box pixels to image pixels by dividing by _zoom, then dispatched
 * on _selectedtool to a per-tool handler. Those handlers share _submode, _pbase, _recttemp and the
 * _rubberband preview; a drag changes only the preview, and the matching MouseUp handler writes it
 * into _rects. ReturnValue exposes the edited list and BackupValue the copies taken at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using TorlaRio;
using PartsComposition.Properties;

namespace PartsComposition.CustomUI
{
    public partial class FormHitRectEditor : Form
    {
        /// <summary>
        /// Scale from image pixels to picture-box pixels; starts at 2, matching the 200% zoom item
        /// that the designer marks as checked.
        /// </summary>
        private float _zoom = 2f;
        /// <summary>
        /// Index into _rects of the selected rectangle, or -1 for none.
        /// </summary>
        private int _selectedindex = -1;
        /// <summary>
        /// The tool constants also index toolbaritems and equal the Tag strings of the two tool
        /// buttons, so these three must stay in step.
        /// </summary>
        private int _selectedtool = TOOL_NEWRECT;
        private const int TOOL_SELECT = 0, TOOL_NEWRECT = 1;
        /// <summary>
        /// Values 1 to 3 mark a press that has not yet moved more than 3 image pixels;
        /// toolSelect_MouseMove then promotes them to 11 to 13, and toolSelect_MouseUp commits only
        /// at 11 or above. The new-rect and move states share value 1 and are told apart by
        /// _selectedtool.
        /// </summary>
        private const int MODE_IDLE = 0, MODE_NEWRECT1 = 1, MODE_MOVERECT1 = 1, MODE_RECTRESIZE1 = 2, MODE_RECTRESIZE2 = 3,
            MODE_MOVERECT2 = 11, MODE_RECTRESIZE3 = 12, MODE_RECTRESIZE4 = 13;
        /// <summary>
        /// Part whose Snapshot image is drawn under the rectangles and sets the picture-box size.
        /// </summary>
        private readonly Parts _pt;
        private List<HitRect> _rects;
        private List<HitRect> _rects_backup;
        private ToolStripButton[] toolbaritems;
        private Rubberband _rubberband = new Rubberband();
        /// <summary>
        /// Current drag state, one of the MODE_ constants.
        /// </summary>
        private int _submode;
        /// <summary>
        /// Image-space point where the current drag began; move and resize offsets are measured
        /// from it.
        /// </summary>
        private Point _pbase;
        /// <summary>
        /// The selected rectangle as it was when the drag began.
        /// </summary>
        private Rectangle _recttemp;

        private const int MAX_HITRECT = 16;

        public FormHitRectEditor()
        {
            InitializeComponent();
            this.toolbaritems = new ToolStripButton[] {
                this.tsbToolSelect,
                this.tsbToolAdd
            };
        }

        /// <summary>
        /// The list is new, so adding and removing here leaves the caller's sequence alone, but its
        /// elements are the caller's own HitRect objects; _rects_backup instead holds HitRects
        /// built from each of them.
        /// </summary>
        public FormHitRectEditor(Parts source, IEnumerable<HitRect> initialList)
            : this()
        {
            _pt = source;
            _rects = new List<HitRect>(initialList);
            _rects_backup = new List<HitRect>();
            foreach (var rect in _rects)
            {
                _rects_backup.Add(new HitRect(rect));
            }

            // Sizes the picture box to the zoomed image so the AutoScroll panel around it can
            // scroll; a 64 by 48 snapshot at zoom 2 gives 128 by 96.
            this.pbView.Width = (int)(_pt.Snapshot.Width * _zoom);
            this.pbView.Height = (int)(_pt.Snapshot.Height * _zoom);
        }

        public void UpdateToolBarState()
        {
            foreach (var toolitem in toolbaritems)
            {
                toolitem.Checked = false;
            }
            // Uses the tool constant directly as an index, so it depends on the order select, add
            // in toolbaritems.
            this.toolbaritems[_selectedtool].Checked = true;
        }

        public void UpdateToolBarEnabled()
        {
            // The move handlers index _rects with _selectedindex without checking it, relying on
            // these buttons being disabled while it is -1.
            this.tsbDelete.Enabled = this.tsbRectMoveD.Enabled = this.tsbRectMoveL.Enabled = this.tsbRectMoveR.Enabled = this.tsbRectMoveU.Enabled = _selectedindex >= 0;
        }

        public object ReturnValue { get { return _rects; } }

        public object BackupValue { get { return _rects_backup; } }

        /// <summary>
        /// Setting the snapshot's resolution to the screen's makes DrawImage at a point draw it one
        /// image pixel per unit, so only the zoom transform below scales it.
        /// </summary>
        private void pbView_Paint(object sender, PaintEventArgs e)
        {
            ((Bitmap)_pt.Snapshot).SetResolution(e.Graphics.DpiX, e.Graphics.DpiY);

            var backgroundImage = global::PartsComposition.Properties.Resources.background;
            var background = new System.Drawing.TextureBrush(
                        backgroundImage,
                        System.Drawing.Drawing2D.WrapMode.Tile);

            // After this transform every coordinate drawn, including rectangles and handles, is in
            // image pixels; nearest-neighbour keeps enlarged pixels as sharp squares.
            e.Graphics.ScaleTransform(_zoom, _zoom);
            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            e.Graphics.FillRectangle(background, 0, 0, pbView.Width, pbView.Height);
            e.Graphics.DrawImage(_pt.Snapshot, 0, 0);
            var pen_regular = new Pen(this.tscRectColor.Color, 1);
            var pen_selected = new Pen(this.tscRectColor.Color, 2);
            pen_regular.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            pen_selected.Alignment = PenAlignment.Inset;
            pen_regular.Alignment = PenAlignment.Inset;

            // Rectangles are drawn in list order, so a later one appears on top;
            // toolSelect_MouseDown picks the last match to agree with this.
            for (int i = 0; i < _rects.Count; ++i)
            {
                e.Graphics.DrawRectangle(i == _selectedindex ? pen_selected : pen_regular, _rects[i].Rect);

                // Show selection handle
                if (i == _selectedindex && _rubberband.IsEmpty)
                {
                    // Handles are drawn only while no drag preview is showing.
                    var pen_handle = new Pen(Color.Black);
                    pen_handle.Alignment = PenAlignment.Inset;
                    var brush_handle = new SolidBrush(Color.White);
                    Rectangle r;

                    // The 5 by 5 squares at the bottom-right and top-left corners are the same
                    // areas that toolSelect_MouseDown tests to start a resize.
                    r = new Rectangle(_rects[i].Right - 5, _rects[i].Bottom - 5, 5, 5);
                    e.Graphics.FillRectangle(brush_handle, r);
                    e.Graphics.DrawRectangle(pen_handle, r);

                    r = new Rectangle(_rects[i].Left, _rects[i].Top, 5, 5);
                    e.Graphics.FillRectangle(brush_handle, r);
                    e.Graphics.DrawRectangle(pen_handle, r);
                    pen_handle.Dispose();
                    brush_handle.Dispose();
                }
            }

            var pen_rubberband = new Pen(this.tscRectColor.Color, 2);
            pen_rubberband.Alignment = PenAlignment.Inset;
            pen_rubberband.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // The preview of the drag in progress is drawn over the committed rectangles.
            if (!_rubberband.IsEmpty)
            {
                e.Graphics.DrawRectangle(pen_rubberband, _rubberband.Rectangle);
            }
            pen_rubberband.Dispose();
            pen_selected.Dispose();
            pen_regular.Dispose();
            background.Dispose();
            backgroundImage.Dispose();
        }

        private void tsmZoomItems_Click(object sender, EventArgs e)
        {
            var item = (ToolStripMenuItem)sender;
            // The menu item's Tag holds the factor as text, read with the invariant culture so
            // "2.0" parses as 2 whatever the user's locale.
            _zoom = float.Parse((string)item.Tag, System.Globalization.CultureInfo.InvariantCulture);
            // Truncation here means a fractional size loses under one pixel.
            pbView.Width = (int)(_pt.Snapshot.Width * _zoom);
            pbView.Height = (int)(_pt.Snapshot.Height * _zoom);
            pbView.Refresh();
            foreach (ToolStripMenuItem itm in this.tsddZoomSelect.DropDownItems)
            {
                itm.Checked = false;
            }
            item.Checked = true;
        }

        private void tsmToolItems_Click(object sender, EventArgs e)
        {
            var item = (ToolStripButton)sender;
            // Tag "0" selects TOOL_SELECT and "1" TOOL_NEWRECT.
            _selectedtool = int.Parse((string)item.Tag);

            foreach (var toolitem in toolbaritems)
            {
                toolitem.Checked = false;
            }
            item.Checked = true;
            pbView.Cursor = _selectedtool == TOOL_NEWRECT ? Cursors.Cross : Cursors.Default;
        }

        private void pbView_MouseDown(object sender, MouseEventArgs e)
        {
            // Integer division by the zoom; at 200% a press at (31, 45) maps to image pixel (15,
            // 22).
            var mlocation = new Point((int)(e.Location.X / _zoom), (int)(e.Location.Y / _zoom));
            switch (_selectedtool)
            {
                case TOOL_SELECT:
                    toolSelect_MouseDown(sender, e, mlocation);
                    break;
                case TOOL_NEWRECT:
                    toolNewRect_MouseDown(sender, e, mlocation);
                    break;
            }
        }

        private void toolNewRect_MouseDown(object sender, MouseEventArgs e, Point location)
        {
            if (e.Button == MouseButtons.Left)
            {
                _submode = MODE_NEWRECT1;
                _pbase = location;
                // The preview starts at the press point with no size and grows in
                // toolNewRect_MouseMove.
                _rubberband.Setup(_pbase, Size.Empty);
                pbView.Refresh();
            }
            // A right click during a drag abandons the new rectangle.
            if (e.Button == MouseButtons.Right && _submode > MODE_IDLE)
            {
                _submode = MODE_IDLE;
                pbView.Cursor = Cursors.Cross;
                _rubberband = Rectangle.Empty;
                pbView.Refresh();
            }
        }

        private void toolSelect_MouseDown(object sender, MouseEventArgs e, Point location)
        {
            if (e.Button == MouseButtons.Left)
            {
                var previousindex = _selectedindex;
                _submode = MODE_IDLE;
                _selectedindex = -1;

                // Every rectangle is tested and the last match is kept, so among overlapping
                // rectangles the topmost drawn wins.
                for (int i = 0; i < _rects.Count; ++i)
                {
                    var rect = _rects[i].Rect;
                    if (rect.Contains(location))
                    {
                        _selectedindex = i;
                    }
                }

                UpdateToolBarEnabled();

                if (_selectedindex >= 0)
                {
                    pgRectInfo.SelectedObject = _rects[_selectedindex];
                }
                else
                {
                    pgRectInfo.SelectedObject = null;
                    pbView.Refresh();
                    return;
                }

                // Handles react only when the pressed rectangle was already selected; the first
                // click on a rectangle selects it and starts a move.
                if (previousindex == _selectedindex)
                {
                    var rtemp = _rects[_selectedindex].Rect;
                    if ((new Rectangle(rtemp.Right - 5, rtemp.Bottom - 5, 5, 5)).Contains(location))
                    {
                        _submode = MODE_RECTRESIZE1;
                        _pbase = location;
                        _rubberband = _recttemp = rtemp;
                        pbView.Cursor = Cursors.SizeNWSE;
                    }
                    // When the rectangle is so small that both handle squares contain the point,
                    // this later test wins and the top-left handle is used.
                    if ((new Rectangle(rtemp.Left, rtemp.Top, 5, 5)).Contains(location))
                    {
                        _submode = MODE_RECTRESIZE2;
                        _pbase = location;
                        _rubberband = _recttemp = rtemp;
                        pbView.Cursor = Cursors.SizeNWSE;
                    }
                }

                // A press inside the rectangle but on no handle starts a move.
                if (_submode == MODE_IDLE)
                {
                    _submode = MODE_MOVERECT1;
                    _pbase = location;
                    _rubberband = _recttemp = _rects[_selectedindex].Rect;
                    pbView.Cursor = Cursors.SizeAll;
                }

                pbView.Refresh();
            }
            // A right click during a drag cancels it; _rects is untouched because only the preview
            // has changed.
            if (e.Button == MouseButtons.Right && _submode != MODE_IDLE)
            {
                _rubberband = Rectangle.Empty;
                _recttemp = Rectangle.Empty;
                _submode = MODE_IDLE;

                pbView.Refresh();
            }
        }

        private void pbView_MouseMove(object sender, MouseEventArgs e)
        {
            var mlocation = new Point((int)(e.Location.X / _zoom), (int)(e.Location.Y / _zoom));
            switch (_selectedtool)
            {
                case TOOL_SELECT:
                    toolSelect_MouseMove(sender, e, mlocation);
                    break;
                case TOOL_NEWRECT:
                    toolNewRect_MouseMove(sender, e, mlocation);
                    break;
            }
        }

        private void toolNewRect_MouseMove(object sender, MouseEventArgs e, Point location)
        {
            if (e.Button == MouseButtons.Left && _submode == MODE_NEWRECT1)
            {
                // Resize rubberband from origin
                _rubberband.ResizeSW(location);
                pbView.Refresh();
            }
        }

        private void toolSelect_MouseMove(object sender, MouseEventArgs e, Point mlocation)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Holding Shift limits the move to whichever axis has the larger offset.
                bool shifted = (Control.ModifierKeys & Keys.Shift) != 0;
                switch (_submode)
                {
                    case MODE_MOVERECT1:
                        // The 3-pixel threshold keeps a plain click from nudging the rectangle.
                        if (mlocation.DistanceFrom(_pbase) > 3)
                        {
                            _submode = MODE_MOVERECT2;
                            var dsize = Size.Subtract((Size)mlocation, (Size)_pbase);
                            _rubberband.Setup(_recttemp.Location, _recttemp.Size);
                            _rubberband.Offset(dsize);
                        }
                        break;
                    case MODE_MOVERECT2:
                        {
                            // The offset is measured from the press point each time, so the
                            // preview is put back to its starting rectangle before applying it; a
                            // press at (10, 10) and pointer at (14, 11) shift the rectangle by (4,
                            // 1).
                            var dsize = Size.Subtract((Size)mlocation, (Size)_pbase);
                            if (shifted)
                            {
                                if (Math.Abs(dsize.Width) > Math.Abs(dsize.Height))
                                {
                                    dsize.Height = 0;
                                }
                                else
                                {
                                    dsize.Width = 0;
                                }
                            }
                            _rubberband.Revert();
                            _rubberband.Offset(dsize);
                        }
                        break;
                    case MODE_RECTRESIZE1:
                        if (mlocation.DistanceFrom(_pbase) > 3)
                        {
                            _submode = MODE_RECTRESIZE3;
                        }
                        break;
                    case MODE_RECTRESIZE2:
                        if (mlocation.DistanceFrom(_pbase) > 3)
                        {
                            _submode = MODE_RECTRESIZE4;
                        }
                        break;
                    case MODE_RECTRESIZE3:
                        {
                            // The corner keeps its offset from where the handle was grabbed: with
                            // Right at 40, a press at X 38 and the pointer at X 50, the new right
                            // edge is 50 + 40 - 38 = 52.
                            var newpoint = new Point(mlocation.X + _recttemp.Right - _pbase.X, mlocation.Y + _recttemp.Bottom - _pbase.Y);
                            _rubberband.ResizeSE(newpoint);
                        }
                        break;
                    case MODE_RECTRESIZE4:
                        {
                            var newpoint = new Point(mlocation.X + _recttemp.Left - _pbase.X, mlocation.Y + _recttemp.Top - _pbase.Y);
                            _rubberband.ResizeNW(newpoint);
                        }
                        break;
                }

                pbView.Refresh();
            }
        }

        private void pbView_MouseUp(object sender, MouseEventArgs e)
        {
            var mlocation = new Point((int)(e.Location.X / _zoom), (int)(e.Location.Y / _zoom));
            switch (_selectedtool)
            {
                case TOOL_SELECT:
                    toolSelect_MouseUp(sender, e, mlocation);
                    break;
                case TOOL_NEWRECT:
                    toolNewRect_MouseUp(sender, e, mlocation);
                    break;
            }
        }

        private void toolNewRect_MouseUp(object sender, MouseEventArgs e, Point location)
        {
            // A rectangle is added only if the preview is not empty, and the new one becomes the
            // selection.
            if (e.Button == MouseButtons.Left && _submode > MODE_IDLE)
            {
                if (!_rubberband.IsEmpty)
                {
                    var neo = new HitRect(_rubberband.Rectangle);
                    _rects.Add(neo);
                    _selectedindex = _rects.IndexOf(neo);
                    pgRectInfo.SelectedObject = neo;
                    UpdateToolBarEnabled();
                }
                _submode = MODE_IDLE;
                _rubberband = Rectangle.Empty;
                pbView.Cursor = Cursors.Cross;
                pbView.Refresh();
            }
        }

        private void toolSelect_MouseUp(object sender, MouseEventArgs e, Point location)
        {
            // Only states 11 to 13 commit the preview; a press that never moved past the threshold
            // leaves the rectangle as it was.
            if (e.Button == MouseButtons.Left && _submode >= MODE_MOVERECT2)
            {
                // Move
                _rects[_selectedindex].Rect = _rubberband.Rectangle;
                // Setting the object again makes the grid show the new bounds.
                pgRectInfo.SelectedObject = _rects[_selectedindex];
            }

            _submode = MODE_IDLE;
            _rubberband = Rectangle.Empty;
            pbView.Cursor = Cursors.Default;

            pbView.Refresh();
        }

        private void pgRectInfo_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            pbView.Refresh();
        }

        private void tsbRectMoveR_Click(object sender, EventArgs e)
        {
            // The nudge buttons shift the selected rectangle one image pixel and refresh the grid
            // and view.
            _rects[_selectedindex].Offset(1, 0);
            pgRectInfo.SelectedObject = _rects[_selectedindex];
            pbView.Refresh();
        }

        private void tsbRectMoveL_Click(object sender, EventArgs e)
        {
            _rects[_selectedindex].Offset(-1, 0);
            pgRectInfo.SelectedObject = _rects[_selectedindex];
            pbView.Refresh();
        }

        private void tsbRectMoveU_Click(object sender, EventArgs e)
        {
            _rects[_selectedindex].Offset(0, -1);
            pgRectInfo.SelectedObject = _rects[_selectedindex];
            pbView.Refresh();
        }

        private void tsbRectMoveD_Click(object sender, EventArgs e)
        {
            _rects[_selectedindex].Offset(0, 1);
            pgRectInfo.SelectedObject = _rects[_selectedindex];
            pbView.Refresh();
        }

        private void FormHitRectEditor_Load(object sender, EventArgs e)
        {
            this.Size = Settings.Default.HitEditorWindowSize;

            this.UpdateToolBarEnabled();
            // With existing rectangles the dialog opens in select mode; otherwise it keeps the
            // new-rectangle tool that the designer checks.
            if (_rects.Count > 0)
            {
                tsbToolAdd.Checked = false;
                tsbToolSelect.Checked = true;
                _selectedtool = TOOL_SELECT;
            }
        }

        private void FormHitRectEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The size is stored only in the normal window state, so a maximized or minimized size
            // is never saved.
            if (this.WindowState == FormWindowState.Normal)
            {
                Settings.Default.HitEditorWindowSize = this.Size;
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // After removal nothing is selected, so the move and delete buttons are disabled
            // again.
            if (_selectedindex >= 0)
            {
                _rects.RemoveAt(_selectedindex);
                _selectedindex = -1;
                this.UpdateToolBarEnabled();
                pgRectInfo.SelectedObject = null;
                pbView.Refresh();
            }
        }
    }
}
