namespace PartsComposition.CustomUI
{
    partial class FormGraphicCenterEditor
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.pViewContainer = new System.Windows.Forms.Panel();
            this.pbView = new System.Windows.Forms.PictureBox();
            this.tsMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tstCenterX = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tstCenterY = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tscPointerColor = new OfficePickers.ColorPicker.ToolStripColorPicker();
            this.tsddZoomSelect = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmZoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom200 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZoom400 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssLabelAbsCurPos = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLabelRelCurPos = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLabelAngleDistance = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pViewContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbView)).BeginInit();
            this.tsMenu.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pViewContainer, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 26);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(360, 278);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btCancel);
            this.flowLayoutPanel1.Controls.Add(this.btOK);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 230);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(360, 48);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(282, 3);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 40);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(200, 4);
            this.btOK.Margin = new System.Windows.Forms.Padding(4);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 40);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // pViewContainer
            // 
            this.pViewContainer.AutoScroll = true;
            this.pViewContainer.Controls.Add(this.pbView);
            this.pViewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pViewContainer.Location = new System.Drawing.Point(0, 0);
            this.pViewContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pViewContainer.Name = "pViewContainer";
            this.pViewContainer.Size = new System.Drawing.Size(360, 230);
            this.pViewContainer.TabIndex = 1;
            // 
            // pbView
            // 
            this.pbView.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pbView.Location = new System.Drawing.Point(0, 0);
            this.pbView.Name = "pbView";
            this.pbView.Size = new System.Drawing.Size(100, 100);
            this.pbView.TabIndex = 0;
            this.pbView.TabStop = false;
            this.pbView.Paint += new System.Windows.Forms.PaintEventHandler(this.pbView_Paint);
            this.pbView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbView_MouseDown);
            this.pbView.MouseLeave += new System.EventHandler(this.pbView_MouseLeave);
            this.pbView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbView_MouseMove);
            // 
            // tsMenu
            // 
            this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tstCenterX,
            this.toolStripLabel2,
            this.tstCenterY,
            this.toolStripSeparator1,
            this.tscPointerColor,
            this.tsddZoomSelect});
            this.tsMenu.Location = new System.Drawing.Point(0, 0);
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.Size = new System.Drawing.Size(360, 26);
            this.tsMenu.TabIndex = 1;
            this.tsMenu.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(16, 23);
            this.toolStripLabel1.Text = "X";
            // 
            // tstCenterX
            // 
            this.tstCenterX.Name = "tstCenterX";
            this.tstCenterX.Size = new System.Drawing.Size(65, 26);
            this.tstCenterX.Leave += new System.EventHandler(this.tstCenterPos_Leave);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(16, 23);
            this.toolStripLabel2.Text = "Y";
            // 
            // tstCenterY
            // 
            this.tstCenterY.Name = "tstCenterY";
            this.tstCenterY.Size = new System.Drawing.Size(65, 26);
            this.tstCenterY.Leave += new System.EventHandler(this.tstCenterPos_Leave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // tscPointerColor
            // 
            this.tscPointerColor.AutoSize = false;
            this.tscPointerColor.ButtonDisplayStyle = OfficePickers.ColorPicker.ToolStripColorPickerDisplayType.TextAndIcon;
            this.tscPointerColor.Color = global::PartsComposition.Properties.Settings.Default.CenterSelectColor;
            this.tscPointerColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tscPointerColor.Image = global::PartsComposition.Properties.Resources.views_16;
            this.tscPointerColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tscPointerColor.Name = "tscPointerColor";
            this.tscPointerColor.Size = new System.Drawing.Size(30, 23);
            this.tscPointerColor.ToolTipText = "ポインタ色";
            this.tscPointerColor.SelectedColorChanged += new System.EventHandler(this.tscPointerColor_SelectedColorChanged);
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
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLabelAbsCurPos,
            this.tssLabelRelCurPos,
            this.tssLabelAngleDistance});
            this.statusStrip1.Location = new System.Drawing.Point(0, 304);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(360, 23);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tssLabelAbsCurPos
            // 
            this.tssLabelAbsCurPos.AutoSize = false;
            this.tssLabelAbsCurPos.Name = "tssLabelAbsCurPos";
            this.tssLabelAbsCurPos.Size = new System.Drawing.Size(140, 18);
            this.tssLabelAbsCurPos.Text = " ";
            this.tssLabelAbsCurPos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tssLabelRelCurPos
            // 
            this.tssLabelRelCurPos.AutoSize = false;
            this.tssLabelRelCurPos.Name = "tssLabelRelCurPos";
            this.tssLabelRelCurPos.Size = new System.Drawing.Size(140, 18);
            this.tssLabelRelCurPos.Text = " ";
            this.tssLabelRelCurPos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tssLabelAngleDistance
            // 
            this.tssLabelAngleDistance.Name = "tssLabelAngleDistance";
            this.tssLabelAngleDistance.Size = new System.Drawing.Size(0, 18);
            // 
            // FormGraphicCenterEditor
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(360, 327);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tsMenu);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FormGraphicCenterEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "グラフィックの中心点設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGraphicCenterEditor_FormClosing);
            this.Load += new System.EventHandler(this.FormGraphicCenterEditor_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pViewContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbView)).EndInit();
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Panel pViewContainer;
        private System.Windows.Forms.PictureBox pbView;
        private System.Windows.Forms.ToolStrip tsMenu;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox tstCenterX;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox tstCenterY;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private OfficePickers.ColorPicker.ToolStripColorPicker tscPointerColor;
        private System.Windows.Forms.ToolStripDropDownButton tsddZoomSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmZoom100;
        private System.Windows.Forms.ToolStripMenuItem tsmZoom200;
        private System.Windows.Forms.ToolStripMenuItem tsmZoom400;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssLabelAbsCurPos;
        private System.Windows.Forms.ToolStripStatusLabel tssLabelRelCurPos;
        private System.Windows.Forms.ToolStripStatusLabel tssLabelAngleDistance;
    }
}
