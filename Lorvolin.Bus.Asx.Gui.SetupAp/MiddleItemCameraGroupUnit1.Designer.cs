namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemCameraGroupUnit1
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
            this.tblUnit1 = new System.Windows.Forms.TableLayoutPanel();
            this.uctCamera01 = new MiddleItemCameraGroupPanel();
            this.tblUnit1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblUnit1
            // 
            this.tblUnit1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tblUnit1.ColumnCount = 1;
            this.tblUnit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblUnit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblUnit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblUnit1.Controls.Add(this.uctCamera01, 0, 0);
            this.tblUnit1.Location = new System.Drawing.Point(0, 0);
            this.tblUnit1.Name = "tblUnit1";
            this.tblUnit1.RowCount = 1;
            this.tblUnit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblUnit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 283F));
            this.tblUnit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 283F));
            this.tblUnit1.Size = new System.Drawing.Size(338, 285);
            this.tblUnit1.TabIndex = 1;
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
            this.uctCamera01.Size = new System.Drawing.Size(334, 281);
            this.uctCamera01.TabIndex = 0;
            this.uctCamera01.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera01.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // MiddleItemCameraGroupUnit1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tblUnit1);
            this.Name = "MiddleItemCameraGroupUnit1";
            this.Size = new System.Drawing.Size(338, 285);
            this.tblUnit1.ResumeLayout(false);
            this.tblUnit1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tblUnit1;
        private MiddleItemCameraGroupPanel uctCamera01;
    }
}
