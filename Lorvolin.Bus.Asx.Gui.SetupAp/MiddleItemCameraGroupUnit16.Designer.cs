namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemCameraGroupUnit16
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
            this.tblUnit16 = new System.Windows.Forms.TableLayoutPanel();
            this.uctCamera01 = new MiddleItemCameraGroupPanel();
            this.uctCamera02 = new MiddleItemCameraGroupPanel();
            this.uctCamera03 = new MiddleItemCameraGroupPanel();
            this.uctCamera04 = new MiddleItemCameraGroupPanel();
            this.uctCamera05 = new MiddleItemCameraGroupPanel();
            this.uctCamera06 = new MiddleItemCameraGroupPanel();
            this.uctCamera07 = new MiddleItemCameraGroupPanel();
            this.uctCamera08 = new MiddleItemCameraGroupPanel();
            this.uctCamera09 = new MiddleItemCameraGroupPanel();
            this.uctCamera10 = new MiddleItemCameraGroupPanel();
            this.uctCamera11 = new MiddleItemCameraGroupPanel();
            this.uctCamera12 = new MiddleItemCameraGroupPanel();
            this.uctCamera13 = new MiddleItemCameraGroupPanel();
            this.uctCamera14 = new MiddleItemCameraGroupPanel();
            this.uctCamera15 = new MiddleItemCameraGroupPanel();
            this.uctCamera16 = new MiddleItemCameraGroupPanel();
            this.tblUnit16.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblUnit16
            // 
            this.tblUnit16.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tblUnit16.ColumnCount = 4;
            this.tblUnit16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblUnit16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblUnit16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblUnit16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblUnit16.Controls.Add(this.uctCamera01, 0, 0);
            this.tblUnit16.Controls.Add(this.uctCamera02, 1, 0);
            this.tblUnit16.Controls.Add(this.uctCamera03, 2, 0);
            this.tblUnit16.Controls.Add(this.uctCamera04, 3, 0);
            this.tblUnit16.Controls.Add(this.uctCamera05, 0, 1);
            this.tblUnit16.Controls.Add(this.uctCamera06, 1, 1);
            this.tblUnit16.Controls.Add(this.uctCamera07, 2, 1);
            this.tblUnit16.Controls.Add(this.uctCamera08, 3, 1);
            this.tblUnit16.Controls.Add(this.uctCamera09, 0, 2);
            this.tblUnit16.Controls.Add(this.uctCamera10, 1, 2);
            this.tblUnit16.Controls.Add(this.uctCamera11, 2, 2);
            this.tblUnit16.Controls.Add(this.uctCamera12, 3, 2);
            this.tblUnit16.Controls.Add(this.uctCamera13, 0, 3);
            this.tblUnit16.Controls.Add(this.uctCamera14, 1, 3);
            this.tblUnit16.Controls.Add(this.uctCamera15, 2, 3);
            this.tblUnit16.Controls.Add(this.uctCamera16, 3, 3);
            this.tblUnit16.Location = new System.Drawing.Point(0, 0);
            this.tblUnit16.Name = "tblUnit16";
            this.tblUnit16.RowCount = 4;
            this.tblUnit16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblUnit16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblUnit16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblUnit16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblUnit16.Size = new System.Drawing.Size(338, 285);
            this.tblUnit16.TabIndex = 0;
            // 
            // uctCamera01
            // 
            this.uctCamera01.AllowDrop = true;
            this.uctCamera01.AutoSize = true;
            this.uctCamera01.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera01.BackColor = System.Drawing.Color.Black;
            this.uctCamera01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera01.Location = new System.Drawing.Point(2, 2);
            this.uctCamera01.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera01.Name = "uctCamera01";
            this.uctCamera01.Size = new System.Drawing.Size(82, 68);
            this.uctCamera01.TabIndex = 0;
            this.uctCamera01.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera01.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera02
            // 
            this.uctCamera02.AllowDrop = true;
            this.uctCamera02.AutoSize = true;
            this.uctCamera02.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera02.BackColor = System.Drawing.Color.Black;
            this.uctCamera02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera02.Location = new System.Drawing.Point(86, 2);
            this.uctCamera02.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera02.Name = "uctCamera02";
            this.uctCamera02.Size = new System.Drawing.Size(82, 68);
            this.uctCamera02.TabIndex = 1;
            this.uctCamera02.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera02.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera03
            // 
            this.uctCamera03.AllowDrop = true;
            this.uctCamera03.AutoSize = true;
            this.uctCamera03.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera03.BackColor = System.Drawing.Color.Black;
            this.uctCamera03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera03.Location = new System.Drawing.Point(170, 2);
            this.uctCamera03.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera03.Name = "uctCamera03";
            this.uctCamera03.Size = new System.Drawing.Size(82, 68);
            this.uctCamera03.TabIndex = 2;
            this.uctCamera03.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera03.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera04
            // 
            this.uctCamera04.AllowDrop = true;
            this.uctCamera04.AutoSize = true;
            this.uctCamera04.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera04.BackColor = System.Drawing.Color.Black;
            this.uctCamera04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera04.Location = new System.Drawing.Point(254, 2);
            this.uctCamera04.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera04.Name = "uctCamera04";
            this.uctCamera04.Size = new System.Drawing.Size(82, 68);
            this.uctCamera04.TabIndex = 3;
            this.uctCamera04.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera04.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera05
            // 
            this.uctCamera05.AllowDrop = true;
            this.uctCamera05.AutoSize = true;
            this.uctCamera05.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera05.BackColor = System.Drawing.Color.Black;
            this.uctCamera05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera05.Location = new System.Drawing.Point(2, 72);
            this.uctCamera05.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera05.Name = "uctCamera05";
            this.uctCamera05.Size = new System.Drawing.Size(82, 68);
            this.uctCamera05.TabIndex = 4;
            this.uctCamera05.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera05.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera06
            // 
            this.uctCamera06.AllowDrop = true;
            this.uctCamera06.AutoSize = true;
            this.uctCamera06.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera06.BackColor = System.Drawing.Color.Black;
            this.uctCamera06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera06.Location = new System.Drawing.Point(86, 72);
            this.uctCamera06.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera06.Name = "uctCamera06";
            this.uctCamera06.Size = new System.Drawing.Size(82, 68);
            this.uctCamera06.TabIndex = 5;
            this.uctCamera06.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera06.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera07
            // 
            this.uctCamera07.AllowDrop = true;
            this.uctCamera07.AutoSize = true;
            this.uctCamera07.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera07.BackColor = System.Drawing.Color.Black;
            this.uctCamera07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera07.Location = new System.Drawing.Point(170, 72);
            this.uctCamera07.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera07.Name = "uctCamera07";
            this.uctCamera07.Size = new System.Drawing.Size(82, 68);
            this.uctCamera07.TabIndex = 6;
            this.uctCamera07.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera07.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera08
            // 
            this.uctCamera08.AllowDrop = true;
            this.uctCamera08.AutoSize = true;
            this.uctCamera08.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera08.BackColor = System.Drawing.Color.Black;
            this.uctCamera08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera08.Location = new System.Drawing.Point(254, 72);
            this.uctCamera08.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera08.Name = "uctCamera08";
            this.uctCamera08.Size = new System.Drawing.Size(82, 68);
            this.uctCamera08.TabIndex = 7;
            this.uctCamera08.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera08.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera09
            // 
            this.uctCamera09.AllowDrop = true;
            this.uctCamera09.AutoSize = true;
            this.uctCamera09.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera09.BackColor = System.Drawing.Color.Black;
            this.uctCamera09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera09.Location = new System.Drawing.Point(2, 142);
            this.uctCamera09.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera09.Name = "uctCamera09";
            this.uctCamera09.Size = new System.Drawing.Size(82, 68);
            this.uctCamera09.TabIndex = 8;
            this.uctCamera09.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera09.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera10
            // 
            this.uctCamera10.AllowDrop = true;
            this.uctCamera10.AutoSize = true;
            this.uctCamera10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera10.BackColor = System.Drawing.Color.Black;
            this.uctCamera10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera10.Location = new System.Drawing.Point(86, 142);
            this.uctCamera10.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera10.Name = "uctCamera10";
            this.uctCamera10.Size = new System.Drawing.Size(82, 68);
            this.uctCamera10.TabIndex = 9;
            this.uctCamera10.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera10.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera11
            // 
            this.uctCamera11.AllowDrop = true;
            this.uctCamera11.AutoSize = true;
            this.uctCamera11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera11.BackColor = System.Drawing.Color.Black;
            this.uctCamera11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera11.Location = new System.Drawing.Point(170, 142);
            this.uctCamera11.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera11.Name = "uctCamera11";
            this.uctCamera11.Size = new System.Drawing.Size(82, 68);
            this.uctCamera11.TabIndex = 10;
            this.uctCamera11.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera11.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera12
            // 
            this.uctCamera12.AllowDrop = true;
            this.uctCamera12.AutoSize = true;
            this.uctCamera12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera12.BackColor = System.Drawing.Color.Black;
            this.uctCamera12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera12.Location = new System.Drawing.Point(254, 142);
            this.uctCamera12.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera12.Name = "uctCamera12";
            this.uctCamera12.Size = new System.Drawing.Size(82, 68);
            this.uctCamera12.TabIndex = 11;
            this.uctCamera12.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera12.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera13
            // 
            this.uctCamera13.AllowDrop = true;
            this.uctCamera13.AutoSize = true;
            this.uctCamera13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera13.BackColor = System.Drawing.Color.Black;
            this.uctCamera13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera13.Location = new System.Drawing.Point(2, 212);
            this.uctCamera13.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera13.Name = "uctCamera13";
            this.uctCamera13.Size = new System.Drawing.Size(82, 68);
            this.uctCamera13.TabIndex = 12;
            this.uctCamera13.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera13.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera14
            // 
            this.uctCamera14.AllowDrop = true;
            this.uctCamera14.AutoSize = true;
            this.uctCamera14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera14.BackColor = System.Drawing.Color.Black;
            this.uctCamera14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera14.Location = new System.Drawing.Point(86, 212);
            this.uctCamera14.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera14.Name = "uctCamera14";
            this.uctCamera14.Size = new System.Drawing.Size(82, 68);
            this.uctCamera14.TabIndex = 13;
            this.uctCamera14.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera14.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera15
            // 
            this.uctCamera15.AllowDrop = true;
            this.uctCamera15.AutoSize = true;
            this.uctCamera15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera15.BackColor = System.Drawing.Color.Black;
            this.uctCamera15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera15.Location = new System.Drawing.Point(170, 212);
            this.uctCamera15.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera15.Name = "uctCamera15";
            this.uctCamera15.Size = new System.Drawing.Size(82, 68);
            this.uctCamera15.TabIndex = 14;
            this.uctCamera15.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera15.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera16
            // 
            this.uctCamera16.AllowDrop = true;
            this.uctCamera16.AutoSize = true;
            this.uctCamera16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera16.BackColor = System.Drawing.Color.Black;
            this.uctCamera16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera16.Location = new System.Drawing.Point(254, 212);
            this.uctCamera16.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera16.Name = "uctCamera16";
            this.uctCamera16.Size = new System.Drawing.Size(82, 68);
            this.uctCamera16.TabIndex = 15;
            this.uctCamera16.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera16.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // MiddleItemCameraGroupUnit16
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.tblUnit16);
            this.Name = "MiddleItemCameraGroupUnit16";
            this.Size = new System.Drawing.Size(341, 288);
            this.tblUnit16.ResumeLayout(false);
            this.tblUnit16.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tblUnit16;
        private MiddleItemCameraGroupPanel uctCamera01;
        private MiddleItemCameraGroupPanel uctCamera02;
        private MiddleItemCameraGroupPanel uctCamera03;
        private MiddleItemCameraGroupPanel uctCamera04;
        private MiddleItemCameraGroupPanel uctCamera05;
        private MiddleItemCameraGroupPanel uctCamera06;
        private MiddleItemCameraGroupPanel uctCamera07;
        private MiddleItemCameraGroupPanel uctCamera08;
        private MiddleItemCameraGroupPanel uctCamera09;
        private MiddleItemCameraGroupPanel uctCamera10;
        private MiddleItemCameraGroupPanel uctCamera11;
        private MiddleItemCameraGroupPanel uctCamera12;
        private MiddleItemCameraGroupPanel uctCamera13;
        private MiddleItemCameraGroupPanel uctCamera14;
        private MiddleItemCameraGroupPanel uctCamera15;
        private MiddleItemCameraGroupPanel uctCamera16;
    }
}
