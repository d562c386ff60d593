namespace PartsComposition.CustomUI
{
    partial class FormHitRectEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pViewContainer = new System.Windows.Forms.Panel();
            this.pbView = new System.Windows.Forms.PictureBox();
            this.pgRectInfo = new System.Windows.Forms.PropertyGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbToolSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbToolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRectMoveL = new System.Windows.Forms.ToolStripButton();
            this.tsbRectMoveU = new System.Windows.Forms.ToolStripButton();
            this.tsbRectMoveD = new System.Windows.Forms.ToolStripButton();
            this.tsbRectMoveR = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tscRectColor = new OfficePickers.ColorPicker.ToolStripColorPicker();
            this.tsddZoomSelect = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmZoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom200 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom400 = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pViewContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbView)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 26);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(623, 418);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btCancel);
            this.flowLayoutPanel1.Controls.Add(this.btOK);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 370);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(623, 48);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(545, 3);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 40);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(463, 4);
            this.btOK.Margin = new System.Windows.Forms.Padding(4);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 40);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pViewContainer);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pgRectInfo);
            this.splitContainer1.Size = new System.Drawing.Size(617, 364);
            this.splitContainer1.SplitterDistance = 483;
            this.splitContainer1.TabIndex = 1;
            // 
            // pViewContainer
            // 
            this.pViewContainer.AutoScroll = true;
            this.pViewContainer.Controls.Add(this.pbView);
            this.pViewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pViewContainer.Location = new System.Drawing.Point(0, 0);
            this.pViewContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pViewContainer.Name = "pViewContainer";
            this.pViewContainer.Size = new System.Drawing.Size(483, 364);
            this.pViewContainer.TabIndex = 2;
            // 
            // pbView
            // 
            this.pbView.Location = new System.Drawing.Point(0, 0);
            this.pbView.Name = "pbView";
            this.pbView.Size = new System.Drawing.Size(100, 100);
            this.pbView.TabIndex = 0;
            this.pbView.TabStop = false;
            this.pbView.Paint += new System.Windows.Forms.PaintEventHandler(this.pbView_Paint);
            this.pbView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbView_MouseDown);
            this.pbView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbView_MouseMove);
            this.pbView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbView_MouseUp);
            // 
            // pgRectInfo
            // 
            this.pgRectInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgRectInfo.Location = new System.Drawing.Point(0, 0);
            this.pgRectInfo.Name = "pgRectInfo";
            this.pgRectInfo.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.pgRectInfo.Size = new System.Drawing.Size(130, 364);
            this.pgRectInfo.TabIndex = 0;
            this.pgRectInfo.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgRectInfo_PropertyValueChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbToolSelect,
            this.tsbToolAdd,
            this.toolStripSeparator1,
            this.tsbDelete,
            this.toolStripSeparator3,
            this.tsbRectMoveL,
            this.tsbRectMoveU,
            this.tsbRectMoveD,
            this.tsbRectMoveR,
            this.toolStripSeparator4,
            this.tscRectColor,
            this.tsddZoomSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(623, 26);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbToolSelect
            // 
            this.tsbToolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolSelect.Image = global::PartsComposition.Properties.Resources.cursor_16;
            this.tsbToolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolSelect.Name = "tsbToolSelect";
            this.tsbToolSelect.Size = new System.Drawing.Size(23, 23);
            this.tsbToolSelect.Tag = "0";
            this.tsbToolSelect.Text = "矩形選択";
            this.tsbToolSelect.Click += new System.EventHandler(this.tsmToolItems_Click);
            // 
            // tsbToolAdd
            // 
            this.tsbToolAdd.Checked = true;
            this.tsbToolAdd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbToolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolAdd.Image = global::PartsComposition.Properties.Resources.plus_16;
            this.tsbToolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolAdd.Name = "tsbToolAdd";
            this.tsbToolAdd.Size = new System.Drawing.Size(23, 23);
            this.tsbToolAdd.Tag = "1";
            this.tsbToolAdd.Text = "新しい矩形";
            this.tsbToolAdd.Click += new System.EventHandler(this.tsmToolItems_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelete.Image = global::PartsComposition.Properties.Resources.delete_x_16;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(23, 23);
            this.tsbDelete.Text = "削除";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 26);
            // 
            // tsbRectMoveL
            // 
            this.tsbRectMoveL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRectMoveL.Image = global::PartsComposition.Properties.Resources.arrow_left;
            this.tsbRectMoveL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRectMoveL.Name = "tsbRectMoveL";
            this.tsbRectMoveL.Size = new System.Drawing.Size(23, 23);
            this.tsbRectMoveL.Text = "矩形位置調整・左";
            this.tsbRectMoveL.Click += new System.EventHandler(this.tsbRectMoveL_Click);
            // 
            // tsbRectMoveU
            // 
            this.tsbRectMoveU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRectMoveU.Image = global::PartsComposition.Properties.Resources.arrow_up;
            this.tsbRectMoveU.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRectMoveU.Name = "tsbRectMoveU";
            this.tsbRectMoveU.Size = new System.Drawing.Size(23, 23);
            this.tsbRectMoveU.Text = "矩形位置調整・上";
            this.tsbRectMoveU.Click += new System.EventHandler(this.tsbRectMoveU_Click);
            // 
            // tsbRectMoveD
            // 
            this.tsbRectMoveD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRectMoveD.Image = global::PartsComposition.Properties.Resources.arrow_down;
            this.tsbRectMoveD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRectMoveD.Name = "tsbRectMoveD";
            this.tsbRectMoveD.Size = new System.Drawing.Size(23, 23);
            this.tsbRectMoveD.Text = "矩形位置調整・下";
            this.tsbRectMoveD.Click += new System.EventHandler(this.tsbRectMoveD_Click);
            // 
            // tsbRectMoveR
            // 
            this.tsbRectMoveR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRectMoveR.Image = global::PartsComposition.Properties.Resources.arrow_right;
            this.tsbRectMoveR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRectMoveR.Name = "tsbRectMoveR";
            this.tsbRectMoveR.Size = new System.Drawing.Size(23, 23);
            this.tsbRectMoveR.Text = "矩形位置調整・右";
            this.tsbRectMoveR.Click += new System.EventHandler(this.tsbRectMoveR_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 26);
            // 
            // tscRectColor
            // 
            this.tscRectColor.AutoSize = false;
            this.tscRectColor.ButtonDisplayStyle = OfficePickers.ColorPicker.ToolStripColorPickerDisplayType.NormalImageAndUnderLine;
            this.tscRectColor.Color = global::PartsComposition.Properties.Settings.Default.HitRectangleColor;
            this.tscRectColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tscRectColor.Image = global::PartsComposition.Properties.Resources.palette_16;
            this.tscRectColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tscRectColor.Name = "tscRectColor";
            this.tscRectColor.Size = new System.Drawing.Size(30, 23);
            this.tscRectColor.Text = "toolStripColorPicker1";
            this.tscRectColor.ToolTipText = "";
            // 
            // tsddZoomSelect
            // 
            this.tsddZoomSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsddZoomSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmZoom100,
            this.tsmZoom200,
            this.tsmZoom400});
            this.tsddZoomSelect.Image = global::PartsComposition.Properties.Resources.zoom_16;
            this.tsddZoomSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddZoomSelect.Name = "tsddZoomSelect";
            this.tsddZoomSelect.Size = new System.Drawing.Size(29, 23);
            this.tsddZoomSelect.Text = "toolStripDropDownButton1";
            // 
            // tsmZoom100
            // 
            this.tsmZoom100.Name = "tsmZoom100";
            this.tsmZoom100.Size = new System.Drawing.Size(109, 22);
            this.tsmZoom100.Tag = "1.0";
            this.tsmZoom100.Text = "100%";
            this.tsmZoom100.Click += new System.EventHandler(this.tsmZoomItems_Click);
            // 
            // tsmZoom200
            // 
            this.tsmZoom200.Checked = true;
            this.tsmZoom200.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmZoom200.Name = "tsmZoom200";
            this.tsmZoom200.Size = new System.Drawing.Size(109, 22);
            this.tsmZoom200.Tag = "2.0";
            this.tsmZoom200.Text = "200%";
            this.tsmZoom200.Click += new System.EventHandler(this.tsmZoomItems_Click);
            // 
            // tsmZoom400
            // 
            this.tsmZoom400.Name = "tsmZoom400";
            this.tsmZoom400.Size = new System.Drawing.Size(109, 22);
            this.tsmZoom400.Tag = "4.0";
            this.tsmZoom400.Text = "400%";
            this.tsmZoom400.Click += new System.EventHandler(this.tsmZoomItems_Click);
            // 
            // FormHitRectEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 444);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormHitRectEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "当たり判定矩形の設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormHitRectEditor_FormClosing);
            this.Load += new System.EventHandler(this.FormHitRectEditor_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pViewContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbView)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbToolAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pViewContainer;
        private System.Windows.Forms.PictureBox pbView;
        private System.Windows.Forms.PropertyGrid pgRectInfo;
        private OfficePickers.ColorPicker.ToolStripColorPicker tscRectColor;
        private System.Windows.Forms.ToolStripDropDownButton tsddZoomSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmZoom100;
        private System.Windows.Forms.ToolStripMenuItem tsmZoom200;
        private System.Windows.Forms.ToolStripMenuItem tsmZoom400;
        private System.Windows.Forms.ToolStripButton tsbToolSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbRectMoveL;
        private System.Windows.Forms.ToolStripButton tsbRectMoveU;
        private System.Windows.Forms.ToolStripButton tsbRectMoveD;
        private System.Windows.Forms.ToolStripButton tsbRectMoveR;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
