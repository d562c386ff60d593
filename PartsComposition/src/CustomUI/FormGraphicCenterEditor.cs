/*
 * Lets the user pick a center point on an image, shown enlarged over a tiled background with a
 * small cross at the point. The point lives in _center in image-pixel units. Left or right clicks
 * and right-button drags divide the cursor position by Zoom to set it, and the X/Y boxes set it
 * when they lose focus; each change repaints pbView and rewrites the boxes. The zoom menu items
 * set Zoom from their Tag and resize pbView. The pointer color and window size are kept in
 * application settings, and callers read the result through CenterPosition or ReturnValue.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace PartsComposition.CustomUI
{
    public partial class FormGraphicCenterEditor : Form
    {
        private Point _center;
        private Image baseGraphic;
        /// <summary>
        /// Starts at 2.0 to match the 200% item the designer marks as checked; keep the two in
        /// step.
        /// </summary>
        private float Zoom = 2.0f;

        public FormGraphicCenterEditor()
        {
            InitializeComponent();
        }

        public FormGraphicCenterEditor(Image sourceGraphic, Point initialCenter)
        {
            InitializeComponent();
            // Mono sizes a ToolStripTextBox from its text, so it needs the designer's width as a minimum.
            this.tstCenterX.TextBox.MinimumSize = new Size(65, 0);
            this.tstCenterY.TextBox.MinimumSize = new Size(65, 0);
            this.baseGraphic = sourceGraphic;
            // The picture box is the image size times Zoom, so a 30x20 image at 2.0 gives 60x40,
            // and the AutoScroll container scrolls when this is larger than the view.
            this.pbView.Width = (int)(this.baseGraphic.Width * this.Zoom);
            this.pbView.Height = (int)(this.baseGraphic.Height * this.Zoom);
            _center = initialCenter;
            pbView.Refresh();
            this.UpdateTextBox();
        }

        public Point CenterPosition
        {
            get { return this._center; }
            set { _center = value; }
        }

        public Point ReturnValue
        {
            get { return this._center; }
        }

        #region 表示系

        private void pbView_Paint(object sender, PaintEventArgs e)
        {
            ((Bitmap)baseGraphic).SetResolution(e.Graphics.DpiX, e.Graphics.DpiY);
            Image backgroundImage = Properties.Resources.background;
            Brush backgroundBrush = new TextureBrush(backgroundImage, WrapMode.Tile);
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            // Everything drawn after this is in image-pixel coordinates. The fill uses the control
            // size, which is larger than needed once scaled, so the whole view is covered.
            e.Graphics.ScaleTransform(Zoom, Zoom);
            e.Graphics.FillRectangle(backgroundBrush, 0, 0, this.pbView.Width, this.pbView.Height);
            e.Graphics.DrawImage(baseGraphic, 0, 0);
            Pen pen = new Pen(this.tscPointerColor.Color, 1);
            // Each arm of the cross is 4 image pixels long, so 8 screen pixels at 200%.
            e.Graphics.DrawLine(pen, _center.X - 4, _center.Y, _center.X + 4, _center.Y);
            e.Graphics.DrawLine(pen, _center.X, _center.Y - 4, _center.X, _center.Y + 4);
            pen.Dispose();
            backgroundBrush.Dispose();
            backgroundImage.Dispose();
        }

        /// <summary>
        /// 中心点座標のテキストボックスにCenterPositionの値を表示する
        /// </summary>
        private void UpdateTextBox()
        {
            this.tstCenterX.Text = this._center.X.ToString();
            this.tstCenterY.Text = this._center.Y.ToString();
        }

        /// <summary>
        /// テキストボックスの値をCenterPositionに反映する
        /// </summary>
        /// <returns>成功時にtrue</returns>
        private bool UpdateCenterPosWithTextBox()
        {
            int x, y;
            // Both boxes must parse as integers, or _center is left unchanged; "12a" in X means Y
            // is not parsed at all.
            if (int.TryParse(this.tstCenterX.Text, out x) && int.TryParse(this.tstCenterY.Text, out y))
            {
                this._center.X = x;
                this._center.Y = y;
                return true;
            }
            else
            {
                return false;
            }
        }

        private void tstCenterPos_Leave(object sender, EventArgs e)
        {
            if (this.UpdateCenterPosWithTextBox())
            {
                this.pbView.Refresh();
            }
            else
            {
                // Text that fails to parse is replaced with the current center, so the boxes never
                // show a value the center doesn't hold.
                this.UpdateTextBox();
            }
        }

        private void tscPointerColor_SelectedColorChanged(object sender, EventArgs e)
        {
            // Saved so that the designer's initial color, read from this setting, matches the
            // user's choice the next time the editor opens.
            Properties.Settings.Default.CenterSelectColor = this.tscPointerColor.Color;
            this.pbView.Refresh();
        }

        private void pbView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                PointF cursorPoint = e.Location;
                // Screen to image pixels, truncated: a click at (9,5) at 2.0 gives (4,2).
                cursorPoint = new PointF(cursorPoint.X / Zoom, cursorPoint.Y / Zoom);
                this._center.X = (int)cursorPoint.X;
                this._center.Y = (int)cursorPoint.Y;
                this.pbView.Refresh();
                this.UpdateTextBox();
            }
        }

        #endregion 表示系


        private void pbView_MouseMove(object sender, MouseEventArgs e)
        {
            PointF cursorPoint = e.Location;
            cursorPoint = new PointF(cursorPoint.X / Zoom, cursorPoint.Y / Zoom);
            var relative = new Point((int)cursorPoint.X, (int)cursorPoint.Y);
            relative.Offset(-this._center.X, -this._center.Y);

            this.tssLabelAbsCurPos.Text = string.Format("AbsX:{0} Y:{1}", (int)cursorPoint.X, (int)cursorPoint.Y);
            this.tssLabelRelCurPos.Text = string.Format("RelX:{0} Y:{1}", relative.X, relative.Y);
            // Atan2 gives -180..180 degrees, and +360 then %360 maps this to 0..360. Y grows
            // downward, so relative (0,-5) gives -90 and is shown as 270.
            var deg = System.Math.Atan2(relative.Y, relative.X) / System.Math.PI * 180;
            var dis = System.Math.Sqrt(System.Math.Pow(relative.X, 2) + System.Math.Pow(relative.Y, 2));
            this.tssLabelAngleDistance.Text = string.Format("Deg:{0:##0.00} Len:{1:###0.00}", (deg + 360)%360, dis);
            // Only the right button drags the center; the left button moves it only on MouseDown.
            if (e.Button == MouseButtons.Right)
            {
                PointF cursorPoint2 = e.Location;
                cursorPoint2 = new PointF(cursorPoint2.X / Zoom, cursorPoint2.Y / Zoom);
                this._center.X = (int)cursorPoint2.X;
                this._center.Y = (int)cursorPoint2.Y;
                this.pbView.Refresh();
                this.UpdateTextBox();
            }
        }

        private void tsmZoomItems_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            // Tags are parsed with the invariant culture so "2.0" still reads as two where the
            // decimal separator is a comma.
            this.Zoom = float.Parse((string)menuItem.Tag, CultureInfo.InvariantCulture);

            this.pbView.Width = (int)(this.baseGraphic.Width * this.Zoom);
            this.pbView.Height = (int)(this.baseGraphic.Height * this.Zoom);

            pbView.Refresh();

            foreach (ToolStripMenuItem item in this.tsddZoomSelect.DropDownItems)
            {
                item.Checked = false;
            }
            menuItem.Checked = true;
        }

        private void FormGraphicCenterEditor_Load(object sender, EventArgs e)
        {
            this.Size = Properties.Settings.Default.CenterEditorWindowSize;
        }

        private void FormGraphicCenterEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the Normal size is saved, so a maximized or minimized size never becomes the
            // restored size in Load.
            if (this.WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.CenterEditorWindowSize = this.Size;
            }
        }



        private void pbView_MouseLeave(object sender, EventArgs e)
        {
            this.tssLabelAbsCurPos.Text = this.tssLabelRelCurPos.Text = this.tssLabelAngleDistance.Text = "";
        }
    }
}
