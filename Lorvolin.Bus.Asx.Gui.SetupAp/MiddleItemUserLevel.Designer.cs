namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemUserLevel
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemUserLevel));
            this.btnSet = new System.Windows.Forms.Button();
            this.pnlLvl2Item07 = new System.Windows.Forms.Panel();
            this.chkLvl2Item08 = new System.Windows.Forms.CheckBox();
            this.pnlLvl3Item02 = new System.Windows.Forms.Panel();
            this.chkLvl3Item02 = new System.Windows.Forms.CheckBox();
            this.pnlLvl2Item02 = new System.Windows.Forms.Panel();
            this.chkLvl2Item02 = new System.Windows.Forms.CheckBox();
            this.pnlLvl1Item02 = new System.Windows.Forms.Panel();
            this.chkLvl1Item02 = new System.Windows.Forms.CheckBox();
            this.lblCategoryName02 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.lblCategoryName01 = new System.Windows.Forms.Label();
            this.lblLevel1 = new System.Windows.Forms.Label();
            this.lblLevel2 = new System.Windows.Forms.Label();
            this.lblLevel3 = new System.Windows.Forms.Label();
            this.lblLevel4 = new System.Windows.Forms.Label();
            this.lblLevel5 = new System.Windows.Forms.Label();
            this.pnlLvl1Item01 = new System.Windows.Forms.Panel();
            this.chkLvl1Item01 = new System.Windows.Forms.CheckBox();
            this.pnlLvl2Item01 = new System.Windows.Forms.Panel();
            this.chkLvl2Item01 = new System.Windows.Forms.CheckBox();
            this.pnlLvl3Item01 = new System.Windows.Forms.Panel();
            this.chkLvl3Item01 = new System.Windows.Forms.CheckBox();
            this.pnlLvl4Item01 = new System.Windows.Forms.Panel();
            this.chkLvl4Item01 = new System.Windows.Forms.CheckBox();
            this.pnlLvl5Item01 = new System.Windows.Forms.Panel();
            this.chkLvl5Item01 = new System.Windows.Forms.CheckBox();
            this.pnlLvl4Item02 = new System.Windows.Forms.Panel();
            this.chkLvl4Item02 = new System.Windows.Forms.CheckBox();
            this.pnlLvl5Item02 = new System.Windows.Forms.Panel();
            this.chkLvl5Item02 = new System.Windows.Forms.CheckBox();
            this.pnlLvl1Item03 = new System.Windows.Forms.Panel();
            this.chkLvl1Item03 = new System.Windows.Forms.CheckBox();
            this.pnlLvl2Item03 = new System.Windows.Forms.Panel();
            this.chkLvl2Item03 = new System.Windows.Forms.CheckBox();
            this.pnlLvl3Item03 = new System.Windows.Forms.Panel();
            this.chkLvl3Item03 = new System.Windows.Forms.CheckBox();
            this.pnlLvl4Item03 = new System.Windows.Forms.Panel();
            this.chkLvl4Item03 = new System.Windows.Forms.CheckBox();
            this.pnlLvl5Item03 = new System.Windows.Forms.Panel();
            this.chkLvl5Item03 = new System.Windows.Forms.CheckBox();
            this.pnlLvl1Item04 = new System.Windows.Forms.Panel();
            this.chkLvl1Item04 = new System.Windows.Forms.CheckBox();
            this.pnlLvl2Item04 = new System.Windows.Forms.Panel();
            this.chkLvl2Item04 = new System.Windows.Forms.CheckBox();
            this.pnlLvl3Item04 = new System.Windows.Forms.Panel();
            this.chkLvl3Item04 = new System.Windows.Forms.CheckBox();
            this.pnlLvl4Item04 = new System.Windows.Forms.Panel();
            this.chkLvl4Item04 = new System.Windows.Forms.CheckBox();
            this.pnlLvl5Item04 = new System.Windows.Forms.Panel();
            this.chkLvl5Item04 = new System.Windows.Forms.CheckBox();
            this.pnlLvl1Item05 = new System.Windows.Forms.Panel();
            this.chkLvl1Item05 = new System.Windows.Forms.CheckBox();
            this.pnlLvl2Item05 = new System.Windows.Forms.Panel();
            this.chkLvl2Item05 = new System.Windows.Forms.CheckBox();
            this.pnlLvl3Item05 = new System.Windows.Forms.Panel();
            this.chkLvl3Item05 = new System.Windows.Forms.CheckBox();
            this.pnlLvl4Item05 = new System.Windows.Forms.Panel();
            this.chkLvl4Item05 = new System.Windows.Forms.CheckBox();
            this.pnlLvl5Item05 = new System.Windows.Forms.Panel();
            this.chkLvl5Item05 = new System.Windows.Forms.CheckBox();
            this.pnlLvl1Item06 = new System.Windows.Forms.Panel();
            this.chkLvl1Item06 = new System.Windows.Forms.CheckBox();
            this.pnlLvl2Item06 = new System.Windows.Forms.Panel();
            this.chkLvl2Item06 = new System.Windows.Forms.CheckBox();
            this.pnlLvl3Item06 = new System.Windows.Forms.Panel();
            this.chkLvl3Item06 = new System.Windows.Forms.CheckBox();
            this.pnlLvl4Item06 = new System.Windows.Forms.Panel();
            this.chkLvl4Item06 = new System.Windows.Forms.CheckBox();
            this.pnlLvl5Item06 = new System.Windows.Forms.Panel();
            this.chkLvl5Item06 = new System.Windows.Forms.CheckBox();
            this.pnlLvl1Item07 = new System.Windows.Forms.Panel();
            this.chkLvl1Item08 = new System.Windows.Forms.CheckBox();
            this.pnlLvl3Item07 = new System.Windows.Forms.Panel();
            this.chkLvl3Item08 = new System.Windows.Forms.CheckBox();
            this.pnlLvl4Item07 = new System.Windows.Forms.Panel();
            this.chkLvl4Item08 = new System.Windows.Forms.CheckBox();
            this.pnlLvl5Item07 = new System.Windows.Forms.Panel();
            this.chkLvl5Item08 = new System.Windows.Forms.CheckBox();
            this.pnlLvl1Item08 = new System.Windows.Forms.Panel();
            this.chkLvl1Item09 = new System.Windows.Forms.CheckBox();
            this.pnlLvl2Item08 = new System.Windows.Forms.Panel();
            this.chkLvl2Item09 = new System.Windows.Forms.CheckBox();
            this.pnlLvl3Item08 = new System.Windows.Forms.Panel();
            this.chkLvl3Item09 = new System.Windows.Forms.CheckBox();
            this.pnlLvl4Item08 = new System.Windows.Forms.Panel();
            this.chkLvl4Item09 = new System.Windows.Forms.CheckBox();
            this.pnlLvl5Item08 = new System.Windows.Forms.Panel();
            this.chkLvl5Item09 = new System.Windows.Forms.CheckBox();
            this.pnlLvl1Item09 = new System.Windows.Forms.Panel();
            this.chkLvl1Item10 = new System.Windows.Forms.CheckBox();
            this.pnlLvl2Item09 = new System.Windows.Forms.Panel();
            this.chkLvl2Item10 = new System.Windows.Forms.CheckBox();
            this.pnlLvl3Item09 = new System.Windows.Forms.Panel();
            this.chkLvl3Item10 = new System.Windows.Forms.CheckBox();
            this.pnlLvl4Item09 = new System.Windows.Forms.Panel();
            this.chkLvl4Item10 = new System.Windows.Forms.CheckBox();
            this.pnlLvl5Item09 = new System.Windows.Forms.Panel();
            this.chkLvl5Item10 = new System.Windows.Forms.CheckBox();
            this.pnlLvl1Item10 = new System.Windows.Forms.Panel();
            this.chkLvl1Item11 = new System.Windows.Forms.CheckBox();
            this.pnlLvl2Item10 = new System.Windows.Forms.Panel();
            this.chkLvl2Item11 = new System.Windows.Forms.CheckBox();
            this.pnlLvl3Item10 = new System.Windows.Forms.Panel();
            this.chkLvl3Item11 = new System.Windows.Forms.CheckBox();
            this.pnlLvl4Item10 = new System.Windows.Forms.Panel();
            this.chkLvl4Item11 = new System.Windows.Forms.CheckBox();
            this.pnlLvl5Item10 = new System.Windows.Forms.Panel();
            this.chkLvl5Item11 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkLvl1Item07 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkLvl2Item07 = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkLvl3Item07 = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkLvl4Item07 = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chkLvl5Item07 = new System.Windows.Forms.CheckBox();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblCategoryName11 = new System.Windows.Forms.Label();
            this.lblCategoryName10 = new System.Windows.Forms.Label();
            this.lblCategoryName09 = new System.Windows.Forms.Label();
            this.lblCategoryName08 = new System.Windows.Forms.Label();
            this.lblCategoryName06 = new System.Windows.Forms.Label();
            this.lblCategoryName05 = new System.Windows.Forms.Label();
            this.lblCategoryName04 = new System.Windows.Forms.Label();
            this.lblCategoryName03 = new System.Windows.Forms.Label();
            this.lblCategoryName07 = new System.Windows.Forms.Label();
            this.lblCategoryName12 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.chkLvl1Item12 = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.chkLvl2Item12 = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.chkLvl3Item12 = new System.Windows.Forms.CheckBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.chkLvl4Item12 = new System.Windows.Forms.CheckBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.chkLvl5Item12 = new System.Windows.Forms.CheckBox();
            this.pnlLvl2Item07.SuspendLayout();
            this.pnlLvl3Item02.SuspendLayout();
            this.pnlLvl2Item02.SuspendLayout();
            this.pnlLvl1Item02.SuspendLayout();
            this.pnlLvl1Item01.SuspendLayout();
            this.pnlLvl2Item01.SuspendLayout();
            this.pnlLvl3Item01.SuspendLayout();
            this.pnlLvl4Item01.SuspendLayout();
            this.pnlLvl5Item01.SuspendLayout();
            this.pnlLvl4Item02.SuspendLayout();
            this.pnlLvl5Item02.SuspendLayout();
            this.pnlLvl1Item03.SuspendLayout();
            this.pnlLvl2Item03.SuspendLayout();
            this.pnlLvl3Item03.SuspendLayout();
            this.pnlLvl4Item03.SuspendLayout();
            this.pnlLvl5Item03.SuspendLayout();
            this.pnlLvl1Item04.SuspendLayout();
            this.pnlLvl2Item04.SuspendLayout();
            this.pnlLvl3Item04.SuspendLayout();
            this.pnlLvl4Item04.SuspendLayout();
            this.pnlLvl5Item04.SuspendLayout();
            this.pnlLvl1Item05.SuspendLayout();
            this.pnlLvl2Item05.SuspendLayout();
            this.pnlLvl3Item05.SuspendLayout();
            this.pnlLvl4Item05.SuspendLayout();
            this.pnlLvl5Item05.SuspendLayout();
            this.pnlLvl1Item06.SuspendLayout();
            this.pnlLvl2Item06.SuspendLayout();
            this.pnlLvl3Item06.SuspendLayout();
            this.pnlLvl4Item06.SuspendLayout();
            this.pnlLvl5Item06.SuspendLayout();
            this.pnlLvl1Item07.SuspendLayout();
            this.pnlLvl3Item07.SuspendLayout();
            this.pnlLvl4Item07.SuspendLayout();
            this.pnlLvl5Item07.SuspendLayout();
            this.pnlLvl1Item08.SuspendLayout();
            this.pnlLvl2Item08.SuspendLayout();
            this.pnlLvl3Item08.SuspendLayout();
            this.pnlLvl4Item08.SuspendLayout();
            this.pnlLvl5Item08.SuspendLayout();
            this.pnlLvl1Item09.SuspendLayout();
            this.pnlLvl2Item09.SuspendLayout();
            this.pnlLvl3Item09.SuspendLayout();
            this.pnlLvl4Item09.SuspendLayout();
            this.pnlLvl5Item09.SuspendLayout();
            this.pnlLvl1Item10.SuspendLayout();
            this.pnlLvl2Item10.SuspendLayout();
            this.pnlLvl3Item10.SuspendLayout();
            this.pnlLvl4Item10.SuspendLayout();
            this.pnlLvl5Item10.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.AccessibleDescription = null;
            this.btnSet.AccessibleName = null;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = global::System.Drawing.SystemColors.Control;
            this.btnSet.BackgroundImage = null;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // pnlLvl2Item07
            // 
            this.pnlLvl2Item07.AccessibleDescription = null;
            this.pnlLvl2Item07.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl2Item07, "pnlLvl2Item07");
            this.pnlLvl2Item07.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl2Item07.BackgroundImage = null;
            this.pnlLvl2Item07.Controls.Add(this.chkLvl2Item08);
            this.pnlLvl2Item07.Font = null;
            this.pnlLvl2Item07.Name = "pnlLvl2Item07";
            // 
            // chkLvl2Item08
            // 
            this.chkLvl2Item08.AccessibleDescription = null;
            this.chkLvl2Item08.AccessibleName = null;
            resources.ApplyResources(this.chkLvl2Item08, "chkLvl2Item08");
            this.chkLvl2Item08.BackgroundImage = null;
            this.chkLvl2Item08.Checked = true;
            this.chkLvl2Item08.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl2Item08.Name = "chkLvl2Item08";
            this.chkLvl2Item08.UseVisualStyleBackColor = true;
            this.chkLvl2Item08.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl3Item02
            // 
            this.pnlLvl3Item02.AccessibleDescription = null;
            this.pnlLvl3Item02.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl3Item02, "pnlLvl3Item02");
            this.pnlLvl3Item02.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl3Item02.BackgroundImage = null;
            this.pnlLvl3Item02.Controls.Add(this.chkLvl3Item02);
            this.pnlLvl3Item02.Font = null;
            this.pnlLvl3Item02.Name = "pnlLvl3Item02";
            // 
            // chkLvl3Item02
            // 
            this.chkLvl3Item02.AccessibleDescription = null;
            this.chkLvl3Item02.AccessibleName = null;
            resources.ApplyResources(this.chkLvl3Item02, "chkLvl3Item02");
            this.chkLvl3Item02.BackgroundImage = null;
            this.chkLvl3Item02.Name = "chkLvl3Item02";
            this.chkLvl3Item02.UseVisualStyleBackColor = true;
            // 
            // pnlLvl2Item02
            // 
            this.pnlLvl2Item02.AccessibleDescription = null;
            this.pnlLvl2Item02.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl2Item02, "pnlLvl2Item02");
            this.pnlLvl2Item02.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl2Item02.BackgroundImage = null;
            this.pnlLvl2Item02.Controls.Add(this.chkLvl2Item02);
            this.pnlLvl2Item02.Font = null;
            this.pnlLvl2Item02.Name = "pnlLvl2Item02";
            // 
            // chkLvl2Item02
            // 
            this.chkLvl2Item02.AccessibleDescription = null;
            this.chkLvl2Item02.AccessibleName = null;
            resources.ApplyResources(this.chkLvl2Item02, "chkLvl2Item02");
            this.chkLvl2Item02.BackgroundImage = null;
            this.chkLvl2Item02.Name = "chkLvl2Item02";
            this.chkLvl2Item02.UseVisualStyleBackColor = true;
            // 
            // pnlLvl1Item02
            // 
            this.pnlLvl1Item02.AccessibleDescription = null;
            this.pnlLvl1Item02.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl1Item02, "pnlLvl1Item02");
            this.pnlLvl1Item02.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl1Item02.BackgroundImage = null;
            this.pnlLvl1Item02.Controls.Add(this.chkLvl1Item02);
            this.pnlLvl1Item02.Font = null;
            this.pnlLvl1Item02.Name = "pnlLvl1Item02";
            // 
            // chkLvl1Item02
            // 
            this.chkLvl1Item02.AccessibleDescription = null;
            this.chkLvl1Item02.AccessibleName = null;
            resources.ApplyResources(this.chkLvl1Item02, "chkLvl1Item02");
            this.chkLvl1Item02.BackgroundImage = null;
            this.chkLvl1Item02.Checked = true;
            this.chkLvl1Item02.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl1Item02.Name = "chkLvl1Item02";
            this.chkLvl1Item02.UseVisualStyleBackColor = true;
            // 
            // lblCategoryName02
            // 
            this.lblCategoryName02.AccessibleDescription = null;
            this.lblCategoryName02.AccessibleName = null;
            resources.ApplyResources(this.lblCategoryName02, "lblCategoryName02");
            this.lblCategoryName02.AutoEllipsis = true;
            this.lblCategoryName02.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCategoryName02.ForeColor = global::System.Drawing.Color.White;
            this.lblCategoryName02.Name = "lblCategoryName02";
            // 
            // label39
            // 
            this.label39.AccessibleDescription = null;
            this.label39.AccessibleName = null;
            resources.ApplyResources(this.label39, "label39");
            this.label39.AutoEllipsis = true;
            this.label39.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.label39.ForeColor = global::System.Drawing.Color.White;
            this.label39.Name = "label39";
            // 
            // lblCategoryName01
            // 
            this.lblCategoryName01.AccessibleDescription = null;
            this.lblCategoryName01.AccessibleName = null;
            resources.ApplyResources(this.lblCategoryName01, "lblCategoryName01");
            this.lblCategoryName01.AutoEllipsis = true;
            this.lblCategoryName01.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCategoryName01.ForeColor = global::System.Drawing.Color.White;
            this.lblCategoryName01.Name = "lblCategoryName01";
            // 
            // lblLevel1
            // 
            this.lblLevel1.AccessibleDescription = null;
            this.lblLevel1.AccessibleName = null;
            resources.ApplyResources(this.lblLevel1, "lblLevel1");
            this.lblLevel1.AutoEllipsis = true;
            this.lblLevel1.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblLevel1.ForeColor = global::System.Drawing.Color.White;
            this.lblLevel1.Name = "lblLevel1";
            // 
            // lblLevel2
            // 
            this.lblLevel2.AccessibleDescription = null;
            this.lblLevel2.AccessibleName = null;
            resources.ApplyResources(this.lblLevel2, "lblLevel2");
            this.lblLevel2.AutoEllipsis = true;
            this.lblLevel2.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblLevel2.ForeColor = global::System.Drawing.Color.White;
            this.lblLevel2.Name = "lblLevel2";
            // 
            // lblLevel3
            // 
            this.lblLevel3.AccessibleDescription = null;
            this.lblLevel3.AccessibleName = null;
            resources.ApplyResources(this.lblLevel3, "lblLevel3");
            this.lblLevel3.AutoEllipsis = true;
            this.lblLevel3.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblLevel3.ForeColor = global::System.Drawing.Color.White;
            this.lblLevel3.Name = "lblLevel3";
            // 
            // lblLevel4
            // 
            this.lblLevel4.AccessibleDescription = null;
            this.lblLevel4.AccessibleName = null;
            resources.ApplyResources(this.lblLevel4, "lblLevel4");
            this.lblLevel4.AutoEllipsis = true;
            this.lblLevel4.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblLevel4.ForeColor = global::System.Drawing.Color.White;
            this.lblLevel4.Name = "lblLevel4";
            // 
            // lblLevel5
            // 
            this.lblLevel5.AccessibleDescription = null;
            this.lblLevel5.AccessibleName = null;
            resources.ApplyResources(this.lblLevel5, "lblLevel5");
            this.lblLevel5.AutoEllipsis = true;
            this.lblLevel5.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblLevel5.ForeColor = global::System.Drawing.Color.White;
            this.lblLevel5.Name = "lblLevel5";
            // 
            // pnlLvl1Item01
            // 
            this.pnlLvl1Item01.AccessibleDescription = null;
            this.pnlLvl1Item01.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl1Item01, "pnlLvl1Item01");
            this.pnlLvl1Item01.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl1Item01.BackgroundImage = null;
            this.pnlLvl1Item01.Controls.Add(this.chkLvl1Item01);
            this.pnlLvl1Item01.Font = null;
            this.pnlLvl1Item01.Name = "pnlLvl1Item01";
            this.pnlLvl1Item01.TabStop = true;
            // 
            // chkLvl1Item01
            // 
            this.chkLvl1Item01.AccessibleDescription = null;
            this.chkLvl1Item01.AccessibleName = null;
            resources.ApplyResources(this.chkLvl1Item01, "chkLvl1Item01");
            this.chkLvl1Item01.BackgroundImage = null;
            this.chkLvl1Item01.Checked = true;
            this.chkLvl1Item01.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl1Item01.Name = "chkLvl1Item01";
            this.chkLvl1Item01.UseVisualStyleBackColor = true;
            // 
            // pnlLvl2Item01
            // 
            this.pnlLvl2Item01.AccessibleDescription = null;
            this.pnlLvl2Item01.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl2Item01, "pnlLvl2Item01");
            this.pnlLvl2Item01.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl2Item01.BackgroundImage = null;
            this.pnlLvl2Item01.Controls.Add(this.chkLvl2Item01);
            this.pnlLvl2Item01.Font = null;
            this.pnlLvl2Item01.Name = "pnlLvl2Item01";
            this.pnlLvl2Item01.TabStop = true;
            // 
            // chkLvl2Item01
            // 
            this.chkLvl2Item01.AccessibleDescription = null;
            this.chkLvl2Item01.AccessibleName = null;
            resources.ApplyResources(this.chkLvl2Item01, "chkLvl2Item01");
            this.chkLvl2Item01.BackgroundImage = null;
            this.chkLvl2Item01.Name = "chkLvl2Item01";
            this.chkLvl2Item01.UseVisualStyleBackColor = true;
            // 
            // pnlLvl3Item01
            // 
            this.pnlLvl3Item01.AccessibleDescription = null;
            this.pnlLvl3Item01.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl3Item01, "pnlLvl3Item01");
            this.pnlLvl3Item01.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl3Item01.BackgroundImage = null;
            this.pnlLvl3Item01.Controls.Add(this.chkLvl3Item01);
            this.pnlLvl3Item01.Font = null;
            this.pnlLvl3Item01.Name = "pnlLvl3Item01";
            this.pnlLvl3Item01.TabStop = true;
            // 
            // chkLvl3Item01
            // 
            this.chkLvl3Item01.AccessibleDescription = null;
            this.chkLvl3Item01.AccessibleName = null;
            resources.ApplyResources(this.chkLvl3Item01, "chkLvl3Item01");
            this.chkLvl3Item01.BackgroundImage = null;
            this.chkLvl3Item01.Name = "chkLvl3Item01";
            this.chkLvl3Item01.UseVisualStyleBackColor = true;
            // 
            // pnlLvl4Item01
            // 
            this.pnlLvl4Item01.AccessibleDescription = null;
            this.pnlLvl4Item01.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl4Item01, "pnlLvl4Item01");
            this.pnlLvl4Item01.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl4Item01.BackgroundImage = null;
            this.pnlLvl4Item01.Controls.Add(this.chkLvl4Item01);
            this.pnlLvl4Item01.Font = null;
            this.pnlLvl4Item01.Name = "pnlLvl4Item01";
            this.pnlLvl4Item01.TabStop = true;
            // 
            // chkLvl4Item01
            // 
            this.chkLvl4Item01.AccessibleDescription = null;
            this.chkLvl4Item01.AccessibleName = null;
            resources.ApplyResources(this.chkLvl4Item01, "chkLvl4Item01");
            this.chkLvl4Item01.BackgroundImage = null;
            this.chkLvl4Item01.Name = "chkLvl4Item01";
            this.chkLvl4Item01.UseVisualStyleBackColor = true;
            // 
            // pnlLvl5Item01
            // 
            this.pnlLvl5Item01.AccessibleDescription = null;
            this.pnlLvl5Item01.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl5Item01, "pnlLvl5Item01");
            this.pnlLvl5Item01.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl5Item01.BackgroundImage = null;
            this.pnlLvl5Item01.Controls.Add(this.chkLvl5Item01);
            this.pnlLvl5Item01.Font = null;
            this.pnlLvl5Item01.Name = "pnlLvl5Item01";
            // 
            // chkLvl5Item01
            // 
            this.chkLvl5Item01.AccessibleDescription = null;
            this.chkLvl5Item01.AccessibleName = null;
            resources.ApplyResources(this.chkLvl5Item01, "chkLvl5Item01");
            this.chkLvl5Item01.BackgroundImage = null;
            this.chkLvl5Item01.Name = "chkLvl5Item01";
            this.chkLvl5Item01.UseVisualStyleBackColor = true;
            // 
            // pnlLvl4Item02
            // 
            this.pnlLvl4Item02.AccessibleDescription = null;
            this.pnlLvl4Item02.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl4Item02, "pnlLvl4Item02");
            this.pnlLvl4Item02.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl4Item02.BackgroundImage = null;
            this.pnlLvl4Item02.Controls.Add(this.chkLvl4Item02);
            this.pnlLvl4Item02.Font = null;
            this.pnlLvl4Item02.Name = "pnlLvl4Item02";
            // 
            // chkLvl4Item02
            // 
            this.chkLvl4Item02.AccessibleDescription = null;
            this.chkLvl4Item02.AccessibleName = null;
            resources.ApplyResources(this.chkLvl4Item02, "chkLvl4Item02");
            this.chkLvl4Item02.BackgroundImage = null;
            this.chkLvl4Item02.Name = "chkLvl4Item02";
            this.chkLvl4Item02.UseVisualStyleBackColor = true;
            // 
            // pnlLvl5Item02
            // 
            this.pnlLvl5Item02.AccessibleDescription = null;
            this.pnlLvl5Item02.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl5Item02, "pnlLvl5Item02");
            this.pnlLvl5Item02.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl5Item02.BackgroundImage = null;
            this.pnlLvl5Item02.Controls.Add(this.chkLvl5Item02);
            this.pnlLvl5Item02.Font = null;
            this.pnlLvl5Item02.Name = "pnlLvl5Item02";
            // 
            // chkLvl5Item02
            // 
            this.chkLvl5Item02.AccessibleDescription = null;
            this.chkLvl5Item02.AccessibleName = null;
            resources.ApplyResources(this.chkLvl5Item02, "chkLvl5Item02");
            this.chkLvl5Item02.BackgroundImage = null;
            this.chkLvl5Item02.Name = "chkLvl5Item02";
            this.chkLvl5Item02.UseVisualStyleBackColor = true;
            // 
            // pnlLvl1Item03
            // 
            this.pnlLvl1Item03.AccessibleDescription = null;
            this.pnlLvl1Item03.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl1Item03, "pnlLvl1Item03");
            this.pnlLvl1Item03.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl1Item03.BackgroundImage = null;
            this.pnlLvl1Item03.Controls.Add(this.chkLvl1Item03);
            this.pnlLvl1Item03.Font = null;
            this.pnlLvl1Item03.Name = "pnlLvl1Item03";
            // 
            // chkLvl1Item03
            // 
            this.chkLvl1Item03.AccessibleDescription = null;
            this.chkLvl1Item03.AccessibleName = null;
            resources.ApplyResources(this.chkLvl1Item03, "chkLvl1Item03");
            this.chkLvl1Item03.BackgroundImage = null;
            this.chkLvl1Item03.Checked = true;
            this.chkLvl1Item03.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl1Item03.Name = "chkLvl1Item03";
            this.chkLvl1Item03.UseVisualStyleBackColor = true;
            // 
            // pnlLvl2Item03
            // 
            this.pnlLvl2Item03.AccessibleDescription = null;
            this.pnlLvl2Item03.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl2Item03, "pnlLvl2Item03");
            this.pnlLvl2Item03.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl2Item03.BackgroundImage = null;
            this.pnlLvl2Item03.Controls.Add(this.chkLvl2Item03);
            this.pnlLvl2Item03.Font = null;
            this.pnlLvl2Item03.Name = "pnlLvl2Item03";
            // 
            // chkLvl2Item03
            // 
            this.chkLvl2Item03.AccessibleDescription = null;
            this.chkLvl2Item03.AccessibleName = null;
            resources.ApplyResources(this.chkLvl2Item03, "chkLvl2Item03");
            this.chkLvl2Item03.BackgroundImage = null;
            this.chkLvl2Item03.Name = "chkLvl2Item03";
            this.chkLvl2Item03.UseVisualStyleBackColor = true;
            // 
            // pnlLvl3Item03
            // 
            this.pnlLvl3Item03.AccessibleDescription = null;
            this.pnlLvl3Item03.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl3Item03, "pnlLvl3Item03");
            this.pnlLvl3Item03.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl3Item03.BackgroundImage = null;
            this.pnlLvl3Item03.Controls.Add(this.chkLvl3Item03);
            this.pnlLvl3Item03.Font = null;
            this.pnlLvl3Item03.Name = "pnlLvl3Item03";
            // 
            // chkLvl3Item03
            // 
            this.chkLvl3Item03.AccessibleDescription = null;
            this.chkLvl3Item03.AccessibleName = null;
            resources.ApplyResources(this.chkLvl3Item03, "chkLvl3Item03");
            this.chkLvl3Item03.BackgroundImage = null;
            this.chkLvl3Item03.Name = "chkLvl3Item03";
            this.chkLvl3Item03.UseVisualStyleBackColor = true;
            // 
            // pnlLvl4Item03
            // 
            this.pnlLvl4Item03.AccessibleDescription = null;
            this.pnlLvl4Item03.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl4Item03, "pnlLvl4Item03");
            this.pnlLvl4Item03.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl4Item03.BackgroundImage = null;
            this.pnlLvl4Item03.Controls.Add(this.chkLvl4Item03);
            this.pnlLvl4Item03.Font = null;
            this.pnlLvl4Item03.Name = "pnlLvl4Item03";
            // 
            // chkLvl4Item03
            // 
            this.chkLvl4Item03.AccessibleDescription = null;
            this.chkLvl4Item03.AccessibleName = null;
            resources.ApplyResources(this.chkLvl4Item03, "chkLvl4Item03");
            this.chkLvl4Item03.BackgroundImage = null;
            this.chkLvl4Item03.Name = "chkLvl4Item03";
            this.chkLvl4Item03.UseVisualStyleBackColor = true;
            // 
            // pnlLvl5Item03
            // 
            this.pnlLvl5Item03.AccessibleDescription = null;
            this.pnlLvl5Item03.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl5Item03, "pnlLvl5Item03");
            this.pnlLvl5Item03.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl5Item03.BackgroundImage = null;
            this.pnlLvl5Item03.Controls.Add(this.chkLvl5Item03);
            this.pnlLvl5Item03.Font = null;
            this.pnlLvl5Item03.Name = "pnlLvl5Item03";
            // 
            // chkLvl5Item03
            // 
            this.chkLvl5Item03.AccessibleDescription = null;
            this.chkLvl5Item03.AccessibleName = null;
            resources.ApplyResources(this.chkLvl5Item03, "chkLvl5Item03");
            this.chkLvl5Item03.BackgroundImage = null;
            this.chkLvl5Item03.Name = "chkLvl5Item03";
            this.chkLvl5Item03.UseVisualStyleBackColor = true;
            // 
            // pnlLvl1Item04
            // 
            this.pnlLvl1Item04.AccessibleDescription = null;
            this.pnlLvl1Item04.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl1Item04, "pnlLvl1Item04");
            this.pnlLvl1Item04.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl1Item04.BackgroundImage = null;
            this.pnlLvl1Item04.Controls.Add(this.chkLvl1Item04);
            this.pnlLvl1Item04.Font = null;
            this.pnlLvl1Item04.Name = "pnlLvl1Item04";
            // 
            // chkLvl1Item04
            // 
            this.chkLvl1Item04.AccessibleDescription = null;
            this.chkLvl1Item04.AccessibleName = null;
            resources.ApplyResources(this.chkLvl1Item04, "chkLvl1Item04");
            this.chkLvl1Item04.BackgroundImage = null;
            this.chkLvl1Item04.Checked = true;
            this.chkLvl1Item04.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl1Item04.Name = "chkLvl1Item04";
            this.chkLvl1Item04.UseVisualStyleBackColor = true;
            // 
            // pnlLvl2Item04
            // 
            this.pnlLvl2Item04.AccessibleDescription = null;
            this.pnlLvl2Item04.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl2Item04, "pnlLvl2Item04");
            this.pnlLvl2Item04.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl2Item04.BackgroundImage = null;
            this.pnlLvl2Item04.Controls.Add(this.chkLvl2Item04);
            this.pnlLvl2Item04.Font = null;
            this.pnlLvl2Item04.Name = "pnlLvl2Item04";
            // 
            // chkLvl2Item04
            // 
            this.chkLvl2Item04.AccessibleDescription = null;
            this.chkLvl2Item04.AccessibleName = null;
            resources.ApplyResources(this.chkLvl2Item04, "chkLvl2Item04");
            this.chkLvl2Item04.BackgroundImage = null;
            this.chkLvl2Item04.Checked = true;
            this.chkLvl2Item04.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl2Item04.Name = "chkLvl2Item04";
            this.chkLvl2Item04.UseVisualStyleBackColor = true;
            // 
            // pnlLvl3Item04
            // 
            this.pnlLvl3Item04.AccessibleDescription = null;
            this.pnlLvl3Item04.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl3Item04, "pnlLvl3Item04");
            this.pnlLvl3Item04.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl3Item04.BackgroundImage = null;
            this.pnlLvl3Item04.Controls.Add(this.chkLvl3Item04);
            this.pnlLvl3Item04.Font = null;
            this.pnlLvl3Item04.Name = "pnlLvl3Item04";
            // 
            // chkLvl3Item04
            // 
            this.chkLvl3Item04.AccessibleDescription = null;
            this.chkLvl3Item04.AccessibleName = null;
            resources.ApplyResources(this.chkLvl3Item04, "chkLvl3Item04");
            this.chkLvl3Item04.BackgroundImage = null;
            this.chkLvl3Item04.Name = "chkLvl3Item04";
            this.chkLvl3Item04.UseVisualStyleBackColor = true;
            // 
            // pnlLvl4Item04
            // 
            this.pnlLvl4Item04.AccessibleDescription = null;
            this.pnlLvl4Item04.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl4Item04, "pnlLvl4Item04");
            this.pnlLvl4Item04.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl4Item04.BackgroundImage = null;
            this.pnlLvl4Item04.Controls.Add(this.chkLvl4Item04);
            this.pnlLvl4Item04.Font = null;
            this.pnlLvl4Item04.Name = "pnlLvl4Item04";
            // 
            // chkLvl4Item04
            // 
            this.chkLvl4Item04.AccessibleDescription = null;
            this.chkLvl4Item04.AccessibleName = null;
            resources.ApplyResources(this.chkLvl4Item04, "chkLvl4Item04");
            this.chkLvl4Item04.BackgroundImage = null;
            this.chkLvl4Item04.Name = "chkLvl4Item04";
            this.chkLvl4Item04.UseVisualStyleBackColor = true;
            // 
            // pnlLvl5Item04
            // 
            this.pnlLvl5Item04.AccessibleDescription = null;
            this.pnlLvl5Item04.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl5Item04, "pnlLvl5Item04");
            this.pnlLvl5Item04.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl5Item04.BackgroundImage = null;
            this.pnlLvl5Item04.Controls.Add(this.chkLvl5Item04);
            this.pnlLvl5Item04.Font = null;
            this.pnlLvl5Item04.Name = "pnlLvl5Item04";
            // 
            // chkLvl5Item04
            // 
            this.chkLvl5Item04.AccessibleDescription = null;
            this.chkLvl5Item04.AccessibleName = null;
            resources.ApplyResources(this.chkLvl5Item04, "chkLvl5Item04");
            this.chkLvl5Item04.BackgroundImage = null;
            this.chkLvl5Item04.Name = "chkLvl5Item04";
            this.chkLvl5Item04.UseVisualStyleBackColor = true;
            // 
            // pnlLvl1Item05
            // 
            this.pnlLvl1Item05.AccessibleDescription = null;
            this.pnlLvl1Item05.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl1Item05, "pnlLvl1Item05");
            this.pnlLvl1Item05.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl1Item05.BackgroundImage = null;
            this.pnlLvl1Item05.Controls.Add(this.chkLvl1Item05);
            this.pnlLvl1Item05.Font = null;
            this.pnlLvl1Item05.Name = "pnlLvl1Item05";
            // 
            // chkLvl1Item05
            // 
            this.chkLvl1Item05.AccessibleDescription = null;
            this.chkLvl1Item05.AccessibleName = null;
            resources.ApplyResources(this.chkLvl1Item05, "chkLvl1Item05");
            this.chkLvl1Item05.BackgroundImage = null;
            this.chkLvl1Item05.Checked = true;
            this.chkLvl1Item05.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl1Item05.Name = "chkLvl1Item05";
            this.chkLvl1Item05.UseVisualStyleBackColor = true;
            this.chkLvl1Item05.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl2Item05
            // 
            this.pnlLvl2Item05.AccessibleDescription = null;
            this.pnlLvl2Item05.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl2Item05, "pnlLvl2Item05");
            this.pnlLvl2Item05.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl2Item05.BackgroundImage = null;
            this.pnlLvl2Item05.Controls.Add(this.chkLvl2Item05);
            this.pnlLvl2Item05.Font = null;
            this.pnlLvl2Item05.Name = "pnlLvl2Item05";
            // 
            // chkLvl2Item05
            // 
            this.chkLvl2Item05.AccessibleDescription = null;
            this.chkLvl2Item05.AccessibleName = null;
            resources.ApplyResources(this.chkLvl2Item05, "chkLvl2Item05");
            this.chkLvl2Item05.BackgroundImage = null;
            this.chkLvl2Item05.Checked = true;
            this.chkLvl2Item05.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl2Item05.Name = "chkLvl2Item05";
            this.chkLvl2Item05.UseVisualStyleBackColor = true;
            this.chkLvl2Item05.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl3Item05
            // 
            this.pnlLvl3Item05.AccessibleDescription = null;
            this.pnlLvl3Item05.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl3Item05, "pnlLvl3Item05");
            this.pnlLvl3Item05.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl3Item05.BackgroundImage = null;
            this.pnlLvl3Item05.Controls.Add(this.chkLvl3Item05);
            this.pnlLvl3Item05.Font = null;
            this.pnlLvl3Item05.Name = "pnlLvl3Item05";
            this.pnlLvl3Item05.TabStop = true;
            // 
            // chkLvl3Item05
            // 
            this.chkLvl3Item05.AccessibleDescription = null;
            this.chkLvl3Item05.AccessibleName = null;
            resources.ApplyResources(this.chkLvl3Item05, "chkLvl3Item05");
            this.chkLvl3Item05.BackgroundImage = null;
            this.chkLvl3Item05.Name = "chkLvl3Item05";
            this.chkLvl3Item05.UseVisualStyleBackColor = true;
            this.chkLvl3Item05.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl4Item05
            // 
            this.pnlLvl4Item05.AccessibleDescription = null;
            this.pnlLvl4Item05.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl4Item05, "pnlLvl4Item05");
            this.pnlLvl4Item05.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl4Item05.BackgroundImage = null;
            this.pnlLvl4Item05.Controls.Add(this.chkLvl4Item05);
            this.pnlLvl4Item05.Font = null;
            this.pnlLvl4Item05.Name = "pnlLvl4Item05";
            // 
            // chkLvl4Item05
            // 
            this.chkLvl4Item05.AccessibleDescription = null;
            this.chkLvl4Item05.AccessibleName = null;
            resources.ApplyResources(this.chkLvl4Item05, "chkLvl4Item05");
            this.chkLvl4Item05.BackgroundImage = null;
            this.chkLvl4Item05.Name = "chkLvl4Item05";
            this.chkLvl4Item05.UseVisualStyleBackColor = true;
            this.chkLvl4Item05.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl5Item05
            // 
            this.pnlLvl5Item05.AccessibleDescription = null;
            this.pnlLvl5Item05.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl5Item05, "pnlLvl5Item05");
            this.pnlLvl5Item05.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl5Item05.BackgroundImage = null;
            this.pnlLvl5Item05.Controls.Add(this.chkLvl5Item05);
            this.pnlLvl5Item05.Font = null;
            this.pnlLvl5Item05.Name = "pnlLvl5Item05";
            // 
            // chkLvl5Item05
            // 
            this.chkLvl5Item05.AccessibleDescription = null;
            this.chkLvl5Item05.AccessibleName = null;
            resources.ApplyResources(this.chkLvl5Item05, "chkLvl5Item05");
            this.chkLvl5Item05.BackgroundImage = null;
            this.chkLvl5Item05.Name = "chkLvl5Item05";
            this.chkLvl5Item05.UseVisualStyleBackColor = true;
            this.chkLvl5Item05.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl1Item06
            // 
            this.pnlLvl1Item06.AccessibleDescription = null;
            this.pnlLvl1Item06.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl1Item06, "pnlLvl1Item06");
            this.pnlLvl1Item06.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl1Item06.BackgroundImage = null;
            this.pnlLvl1Item06.Controls.Add(this.chkLvl1Item06);
            this.pnlLvl1Item06.Font = null;
            this.pnlLvl1Item06.Name = "pnlLvl1Item06";
            // 
            // chkLvl1Item06
            // 
            this.chkLvl1Item06.AccessibleDescription = null;
            this.chkLvl1Item06.AccessibleName = null;
            resources.ApplyResources(this.chkLvl1Item06, "chkLvl1Item06");
            this.chkLvl1Item06.BackgroundImage = null;
            this.chkLvl1Item06.Checked = true;
            this.chkLvl1Item06.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl1Item06.Name = "chkLvl1Item06";
            this.chkLvl1Item06.UseVisualStyleBackColor = true;
            this.chkLvl1Item06.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl2Item06
            // 
            this.pnlLvl2Item06.AccessibleDescription = null;
            this.pnlLvl2Item06.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl2Item06, "pnlLvl2Item06");
            this.pnlLvl2Item06.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl2Item06.BackgroundImage = null;
            this.pnlLvl2Item06.Controls.Add(this.chkLvl2Item06);
            this.pnlLvl2Item06.Font = null;
            this.pnlLvl2Item06.Name = "pnlLvl2Item06";
            // 
            // chkLvl2Item06
            // 
            this.chkLvl2Item06.AccessibleDescription = null;
            this.chkLvl2Item06.AccessibleName = null;
            resources.ApplyResources(this.chkLvl2Item06, "chkLvl2Item06");
            this.chkLvl2Item06.BackgroundImage = null;
            this.chkLvl2Item06.Checked = true;
            this.chkLvl2Item06.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl2Item06.Name = "chkLvl2Item06";
            this.chkLvl2Item06.UseVisualStyleBackColor = true;
            this.chkLvl2Item06.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl3Item06
            // 
            this.pnlLvl3Item06.AccessibleDescription = null;
            this.pnlLvl3Item06.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl3Item06, "pnlLvl3Item06");
            this.pnlLvl3Item06.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl3Item06.BackgroundImage = null;
            this.pnlLvl3Item06.Controls.Add(this.chkLvl3Item06);
            this.pnlLvl3Item06.Font = null;
            this.pnlLvl3Item06.Name = "pnlLvl3Item06";
            // 
            // chkLvl3Item06
            // 
            this.chkLvl3Item06.AccessibleDescription = null;
            this.chkLvl3Item06.AccessibleName = null;
            resources.ApplyResources(this.chkLvl3Item06, "chkLvl3Item06");
            this.chkLvl3Item06.BackgroundImage = null;
            this.chkLvl3Item06.Checked = true;
            this.chkLvl3Item06.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl3Item06.Name = "chkLvl3Item06";
            this.chkLvl3Item06.UseVisualStyleBackColor = true;
            this.chkLvl3Item06.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl4Item06
            // 
            this.pnlLvl4Item06.AccessibleDescription = null;
            this.pnlLvl4Item06.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl4Item06, "pnlLvl4Item06");
            this.pnlLvl4Item06.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl4Item06.BackgroundImage = null;
            this.pnlLvl4Item06.Controls.Add(this.chkLvl4Item06);
            this.pnlLvl4Item06.Font = null;
            this.pnlLvl4Item06.Name = "pnlLvl4Item06";
            // 
            // chkLvl4Item06
            // 
            this.chkLvl4Item06.AccessibleDescription = null;
            this.chkLvl4Item06.AccessibleName = null;
            resources.ApplyResources(this.chkLvl4Item06, "chkLvl4Item06");
            this.chkLvl4Item06.BackgroundImage = null;
            this.chkLvl4Item06.Name = "chkLvl4Item06";
            this.chkLvl4Item06.UseVisualStyleBackColor = true;
            this.chkLvl4Item06.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl5Item06
            // 
            this.pnlLvl5Item06.AccessibleDescription = null;
            this.pnlLvl5Item06.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl5Item06, "pnlLvl5Item06");
            this.pnlLvl5Item06.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl5Item06.BackgroundImage = null;
            this.pnlLvl5Item06.Controls.Add(this.chkLvl5Item06);
            this.pnlLvl5Item06.Font = null;
            this.pnlLvl5Item06.Name = "pnlLvl5Item06";
            // 
            // chkLvl5Item06
            // 
            this.chkLvl5Item06.AccessibleDescription = null;
            this.chkLvl5Item06.AccessibleName = null;
            resources.ApplyResources(this.chkLvl5Item06, "chkLvl5Item06");
            this.chkLvl5Item06.BackgroundImage = null;
            this.chkLvl5Item06.Name = "chkLvl5Item06";
            this.chkLvl5Item06.UseVisualStyleBackColor = true;
            this.chkLvl5Item06.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl1Item07
            // 
            this.pnlLvl1Item07.AccessibleDescription = null;
            this.pnlLvl1Item07.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl1Item07, "pnlLvl1Item07");
            this.pnlLvl1Item07.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl1Item07.BackgroundImage = null;
            this.pnlLvl1Item07.Controls.Add(this.chkLvl1Item08);
            this.pnlLvl1Item07.Font = null;
            this.pnlLvl1Item07.Name = "pnlLvl1Item07";
            // 
            // chkLvl1Item08
            // 
            this.chkLvl1Item08.AccessibleDescription = null;
            this.chkLvl1Item08.AccessibleName = null;
            resources.ApplyResources(this.chkLvl1Item08, "chkLvl1Item08");
            this.chkLvl1Item08.BackgroundImage = null;
            this.chkLvl1Item08.Checked = true;
            this.chkLvl1Item08.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl1Item08.Name = "chkLvl1Item08";
            this.chkLvl1Item08.UseVisualStyleBackColor = true;
            this.chkLvl1Item08.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl3Item07
            // 
            this.pnlLvl3Item07.AccessibleDescription = null;
            this.pnlLvl3Item07.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl3Item07, "pnlLvl3Item07");
            this.pnlLvl3Item07.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl3Item07.BackgroundImage = null;
            this.pnlLvl3Item07.Controls.Add(this.chkLvl3Item08);
            this.pnlLvl3Item07.Font = null;
            this.pnlLvl3Item07.Name = "pnlLvl3Item07";
            // 
            // chkLvl3Item08
            // 
            this.chkLvl3Item08.AccessibleDescription = null;
            this.chkLvl3Item08.AccessibleName = null;
            resources.ApplyResources(this.chkLvl3Item08, "chkLvl3Item08");
            this.chkLvl3Item08.BackgroundImage = null;
            this.chkLvl3Item08.Checked = true;
            this.chkLvl3Item08.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl3Item08.Name = "chkLvl3Item08";
            this.chkLvl3Item08.UseVisualStyleBackColor = true;
            this.chkLvl3Item08.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl4Item07
            // 
            this.pnlLvl4Item07.AccessibleDescription = null;
            this.pnlLvl4Item07.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl4Item07, "pnlLvl4Item07");
            this.pnlLvl4Item07.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl4Item07.BackgroundImage = null;
            this.pnlLvl4Item07.Controls.Add(this.chkLvl4Item08);
            this.pnlLvl4Item07.Font = null;
            this.pnlLvl4Item07.Name = "pnlLvl4Item07";
            // 
            // chkLvl4Item08
            // 
            this.chkLvl4Item08.AccessibleDescription = null;
            this.chkLvl4Item08.AccessibleName = null;
            resources.ApplyResources(this.chkLvl4Item08, "chkLvl4Item08");
            this.chkLvl4Item08.BackgroundImage = null;
            this.chkLvl4Item08.Checked = true;
            this.chkLvl4Item08.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl4Item08.Name = "chkLvl4Item08";
            this.chkLvl4Item08.UseVisualStyleBackColor = true;
            this.chkLvl4Item08.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl5Item07
            // 
            this.pnlLvl5Item07.AccessibleDescription = null;
            this.pnlLvl5Item07.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl5Item07, "pnlLvl5Item07");
            this.pnlLvl5Item07.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl5Item07.BackgroundImage = null;
            this.pnlLvl5Item07.Controls.Add(this.chkLvl5Item08);
            this.pnlLvl5Item07.Font = null;
            this.pnlLvl5Item07.Name = "pnlLvl5Item07";
            // 
            // chkLvl5Item08
            // 
            this.chkLvl5Item08.AccessibleDescription = null;
            this.chkLvl5Item08.AccessibleName = null;
            resources.ApplyResources(this.chkLvl5Item08, "chkLvl5Item08");
            this.chkLvl5Item08.BackgroundImage = null;
            this.chkLvl5Item08.Name = "chkLvl5Item08";
            this.chkLvl5Item08.UseVisualStyleBackColor = true;
            this.chkLvl5Item08.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // pnlLvl1Item08
            // 
            this.pnlLvl1Item08.AccessibleDescription = null;
            this.pnlLvl1Item08.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl1Item08, "pnlLvl1Item08");
            this.pnlLvl1Item08.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl1Item08.BackgroundImage = null;
            this.pnlLvl1Item08.Controls.Add(this.chkLvl1Item09);
            this.pnlLvl1Item08.Font = null;
            this.pnlLvl1Item08.Name = "pnlLvl1Item08";
            // 
            // chkLvl1Item09
            // 
            this.chkLvl1Item09.AccessibleDescription = null;
            this.chkLvl1Item09.AccessibleName = null;
            resources.ApplyResources(this.chkLvl1Item09, "chkLvl1Item09");
            this.chkLvl1Item09.BackgroundImage = null;
            this.chkLvl1Item09.Checked = true;
            this.chkLvl1Item09.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl1Item09.Name = "chkLvl1Item09";
            this.chkLvl1Item09.UseVisualStyleBackColor = true;
            // 
            // pnlLvl2Item08
            // 
            this.pnlLvl2Item08.AccessibleDescription = null;
            this.pnlLvl2Item08.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl2Item08, "pnlLvl2Item08");
            this.pnlLvl2Item08.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl2Item08.BackgroundImage = null;
            this.pnlLvl2Item08.Controls.Add(this.chkLvl2Item09);
            this.pnlLvl2Item08.Font = null;
            this.pnlLvl2Item08.Name = "pnlLvl2Item08";
            // 
            // chkLvl2Item09
            // 
            this.chkLvl2Item09.AccessibleDescription = null;
            this.chkLvl2Item09.AccessibleName = null;
            resources.ApplyResources(this.chkLvl2Item09, "chkLvl2Item09");
            this.chkLvl2Item09.BackgroundImage = null;
            this.chkLvl2Item09.Checked = true;
            this.chkLvl2Item09.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl2Item09.Name = "chkLvl2Item09";
            this.chkLvl2Item09.UseVisualStyleBackColor = true;
            // 
            // pnlLvl3Item08
            // 
            this.pnlLvl3Item08.AccessibleDescription = null;
            this.pnlLvl3Item08.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl3Item08, "pnlLvl3Item08");
            this.pnlLvl3Item08.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl3Item08.BackgroundImage = null;
            this.pnlLvl3Item08.Controls.Add(this.chkLvl3Item09);
            this.pnlLvl3Item08.Font = null;
            this.pnlLvl3Item08.Name = "pnlLvl3Item08";
            // 
            // chkLvl3Item09
            // 
            this.chkLvl3Item09.AccessibleDescription = null;
            this.chkLvl3Item09.AccessibleName = null;
            resources.ApplyResources(this.chkLvl3Item09, "chkLvl3Item09");
            this.chkLvl3Item09.BackgroundImage = null;
            this.chkLvl3Item09.Checked = true;
            this.chkLvl3Item09.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl3Item09.Name = "chkLvl3Item09";
            this.chkLvl3Item09.UseVisualStyleBackColor = true;
            // 
            // pnlLvl4Item08
            // 
            this.pnlLvl4Item08.AccessibleDescription = null;
            this.pnlLvl4Item08.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl4Item08, "pnlLvl4Item08");
            this.pnlLvl4Item08.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl4Item08.BackgroundImage = null;
            this.pnlLvl4Item08.Controls.Add(this.chkLvl4Item09);
            this.pnlLvl4Item08.Font = null;
            this.pnlLvl4Item08.Name = "pnlLvl4Item08";
            // 
            // chkLvl4Item09
            // 
            this.chkLvl4Item09.AccessibleDescription = null;
            this.chkLvl4Item09.AccessibleName = null;
            resources.ApplyResources(this.chkLvl4Item09, "chkLvl4Item09");
            this.chkLvl4Item09.BackgroundImage = null;
            this.chkLvl4Item09.Checked = true;
            this.chkLvl4Item09.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl4Item09.Name = "chkLvl4Item09";
            this.chkLvl4Item09.UseVisualStyleBackColor = true;
            // 
            // pnlLvl5Item08
            // 
            this.pnlLvl5Item08.AccessibleDescription = null;
            this.pnlLvl5Item08.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl5Item08, "pnlLvl5Item08");
            this.pnlLvl5Item08.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl5Item08.BackgroundImage = null;
            this.pnlLvl5Item08.Controls.Add(this.chkLvl5Item09);
            this.pnlLvl5Item08.Font = null;
            this.pnlLvl5Item08.Name = "pnlLvl5Item08";
            // 
            // chkLvl5Item09
            // 
            this.chkLvl5Item09.AccessibleDescription = null;
            this.chkLvl5Item09.AccessibleName = null;
            resources.ApplyResources(this.chkLvl5Item09, "chkLvl5Item09");
            this.chkLvl5Item09.BackgroundImage = null;
            this.chkLvl5Item09.Name = "chkLvl5Item09";
            this.chkLvl5Item09.UseVisualStyleBackColor = true;
            // 
            // pnlLvl1Item09
            // 
            this.pnlLvl1Item09.AccessibleDescription = null;
            this.pnlLvl1Item09.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl1Item09, "pnlLvl1Item09");
            this.pnlLvl1Item09.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl1Item09.BackgroundImage = null;
            this.pnlLvl1Item09.Controls.Add(this.chkLvl1Item10);
            this.pnlLvl1Item09.Font = null;
            this.pnlLvl1Item09.Name = "pnlLvl1Item09";
            // 
            // chkLvl1Item10
            // 
            this.chkLvl1Item10.AccessibleDescription = null;
            this.chkLvl1Item10.AccessibleName = null;
            resources.ApplyResources(this.chkLvl1Item10, "chkLvl1Item10");
            this.chkLvl1Item10.BackgroundImage = null;
            this.chkLvl1Item10.Checked = true;
            this.chkLvl1Item10.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl1Item10.Name = "chkLvl1Item10";
            this.chkLvl1Item10.UseVisualStyleBackColor = true;
            // 
            // pnlLvl2Item09
            // 
            this.pnlLvl2Item09.AccessibleDescription = null;
            this.pnlLvl2Item09.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl2Item09, "pnlLvl2Item09");
            this.pnlLvl2Item09.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl2Item09.BackgroundImage = null;
            this.pnlLvl2Item09.Controls.Add(this.chkLvl2Item10);
            this.pnlLvl2Item09.Font = null;
            this.pnlLvl2Item09.Name = "pnlLvl2Item09";
            // 
            // chkLvl2Item10
            // 
            this.chkLvl2Item10.AccessibleDescription = null;
            this.chkLvl2Item10.AccessibleName = null;
            resources.ApplyResources(this.chkLvl2Item10, "chkLvl2Item10");
            this.chkLvl2Item10.BackgroundImage = null;
            this.chkLvl2Item10.Checked = true;
            this.chkLvl2Item10.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl2Item10.Name = "chkLvl2Item10";
            this.chkLvl2Item10.UseVisualStyleBackColor = true;
            // 
            // pnlLvl3Item09
            // 
            this.pnlLvl3Item09.AccessibleDescription = null;
            this.pnlLvl3Item09.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl3Item09, "pnlLvl3Item09");
            this.pnlLvl3Item09.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl3Item09.BackgroundImage = null;
            this.pnlLvl3Item09.Controls.Add(this.chkLvl3Item10);
            this.pnlLvl3Item09.Font = null;
            this.pnlLvl3Item09.Name = "pnlLvl3Item09";
            // 
            // chkLvl3Item10
            // 
            this.chkLvl3Item10.AccessibleDescription = null;
            this.chkLvl3Item10.AccessibleName = null;
            resources.ApplyResources(this.chkLvl3Item10, "chkLvl3Item10");
            this.chkLvl3Item10.BackgroundImage = null;
            this.chkLvl3Item10.Checked = true;
            this.chkLvl3Item10.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl3Item10.Name = "chkLvl3Item10";
            this.chkLvl3Item10.UseVisualStyleBackColor = true;
            // 
            // pnlLvl4Item09
            // 
            this.pnlLvl4Item09.AccessibleDescription = null;
            this.pnlLvl4Item09.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl4Item09, "pnlLvl4Item09");
            this.pnlLvl4Item09.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl4Item09.BackgroundImage = null;
            this.pnlLvl4Item09.Controls.Add(this.chkLvl4Item10);
            this.pnlLvl4Item09.Font = null;
            this.pnlLvl4Item09.Name = "pnlLvl4Item09";
            // 
            // chkLvl4Item10
            // 
            this.chkLvl4Item10.AccessibleDescription = null;
            this.chkLvl4Item10.AccessibleName = null;
            resources.ApplyResources(this.chkLvl4Item10, "chkLvl4Item10");
            this.chkLvl4Item10.BackgroundImage = null;
            this.chkLvl4Item10.Checked = true;
            this.chkLvl4Item10.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl4Item10.Name = "chkLvl4Item10";
            this.chkLvl4Item10.UseVisualStyleBackColor = true;
            // 
            // pnlLvl5Item09
            // 
            this.pnlLvl5Item09.AccessibleDescription = null;
            this.pnlLvl5Item09.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl5Item09, "pnlLvl5Item09");
            this.pnlLvl5Item09.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl5Item09.BackgroundImage = null;
            this.pnlLvl5Item09.Controls.Add(this.chkLvl5Item10);
            this.pnlLvl5Item09.Font = null;
            this.pnlLvl5Item09.Name = "pnlLvl5Item09";
            // 
            // chkLvl5Item10
            // 
            this.chkLvl5Item10.AccessibleDescription = null;
            this.chkLvl5Item10.AccessibleName = null;
            resources.ApplyResources(this.chkLvl5Item10, "chkLvl5Item10");
            this.chkLvl5Item10.BackgroundImage = null;
            this.chkLvl5Item10.Name = "chkLvl5Item10";
            this.chkLvl5Item10.UseVisualStyleBackColor = true;
            // 
            // pnlLvl1Item10
            // 
            this.pnlLvl1Item10.AccessibleDescription = null;
            this.pnlLvl1Item10.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl1Item10, "pnlLvl1Item10");
            this.pnlLvl1Item10.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl1Item10.BackgroundImage = null;
            this.pnlLvl1Item10.Controls.Add(this.chkLvl1Item11);
            this.pnlLvl1Item10.Font = null;
            this.pnlLvl1Item10.Name = "pnlLvl1Item10";
            // 
            // chkLvl1Item11
            // 
            this.chkLvl1Item11.AccessibleDescription = null;
            this.chkLvl1Item11.AccessibleName = null;
            resources.ApplyResources(this.chkLvl1Item11, "chkLvl1Item11");
            this.chkLvl1Item11.BackgroundImage = null;
            this.chkLvl1Item11.Checked = true;
            this.chkLvl1Item11.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl1Item11.Name = "chkLvl1Item11";
            this.chkLvl1Item11.UseVisualStyleBackColor = true;
            // 
            // pnlLvl2Item10
            // 
            this.pnlLvl2Item10.AccessibleDescription = null;
            this.pnlLvl2Item10.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl2Item10, "pnlLvl2Item10");
            this.pnlLvl2Item10.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl2Item10.BackgroundImage = null;
            this.pnlLvl2Item10.Controls.Add(this.chkLvl2Item11);
            this.pnlLvl2Item10.Font = null;
            this.pnlLvl2Item10.Name = "pnlLvl2Item10";
            // 
            // chkLvl2Item11
            // 
            this.chkLvl2Item11.AccessibleDescription = null;
            this.chkLvl2Item11.AccessibleName = null;
            resources.ApplyResources(this.chkLvl2Item11, "chkLvl2Item11");
            this.chkLvl2Item11.BackgroundImage = null;
            this.chkLvl2Item11.Checked = true;
            this.chkLvl2Item11.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl2Item11.Name = "chkLvl2Item11";
            this.chkLvl2Item11.UseVisualStyleBackColor = true;
            // 
            // pnlLvl3Item10
            // 
            this.pnlLvl3Item10.AccessibleDescription = null;
            this.pnlLvl3Item10.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl3Item10, "pnlLvl3Item10");
            this.pnlLvl3Item10.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl3Item10.BackgroundImage = null;
            this.pnlLvl3Item10.Controls.Add(this.chkLvl3Item11);
            this.pnlLvl3Item10.Font = null;
            this.pnlLvl3Item10.Name = "pnlLvl3Item10";
            this.pnlLvl3Item10.TabStop = true;
            // 
            // chkLvl3Item11
            // 
            this.chkLvl3Item11.AccessibleDescription = null;
            this.chkLvl3Item11.AccessibleName = null;
            resources.ApplyResources(this.chkLvl3Item11, "chkLvl3Item11");
            this.chkLvl3Item11.BackgroundImage = null;
            this.chkLvl3Item11.Checked = true;
            this.chkLvl3Item11.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl3Item11.Name = "chkLvl3Item11";
            this.chkLvl3Item11.UseVisualStyleBackColor = true;
            // 
            // pnlLvl4Item10
            // 
            this.pnlLvl4Item10.AccessibleDescription = null;
            this.pnlLvl4Item10.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl4Item10, "pnlLvl4Item10");
            this.pnlLvl4Item10.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl4Item10.BackgroundImage = null;
            this.pnlLvl4Item10.Controls.Add(this.chkLvl4Item11);
            this.pnlLvl4Item10.Font = null;
            this.pnlLvl4Item10.Name = "pnlLvl4Item10";
            this.pnlLvl4Item10.TabStop = true;
            // 
            // chkLvl4Item11
            // 
            this.chkLvl4Item11.AccessibleDescription = null;
            this.chkLvl4Item11.AccessibleName = null;
            resources.ApplyResources(this.chkLvl4Item11, "chkLvl4Item11");
            this.chkLvl4Item11.BackgroundImage = null;
            this.chkLvl4Item11.Checked = true;
            this.chkLvl4Item11.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl4Item11.Name = "chkLvl4Item11";
            this.chkLvl4Item11.UseVisualStyleBackColor = true;
            // 
            // pnlLvl5Item10
            // 
            this.pnlLvl5Item10.AccessibleDescription = null;
            this.pnlLvl5Item10.AccessibleName = null;
            resources.ApplyResources(this.pnlLvl5Item10, "pnlLvl5Item10");
            this.pnlLvl5Item10.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLvl5Item10.BackgroundImage = null;
            this.pnlLvl5Item10.Controls.Add(this.chkLvl5Item11);
            this.pnlLvl5Item10.Font = null;
            this.pnlLvl5Item10.Name = "pnlLvl5Item10";
            this.pnlLvl5Item10.TabStop = true;
            // 
            // chkLvl5Item11
            // 
            this.chkLvl5Item11.AccessibleDescription = null;
            this.chkLvl5Item11.AccessibleName = null;
            resources.ApplyResources(this.chkLvl5Item11, "chkLvl5Item11");
            this.chkLvl5Item11.BackgroundImage = null;
            this.chkLvl5Item11.Name = "chkLvl5Item11";
            this.chkLvl5Item11.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.chkLvl1Item07);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // chkLvl1Item07
            // 
            this.chkLvl1Item07.AccessibleDescription = null;
            this.chkLvl1Item07.AccessibleName = null;
            resources.ApplyResources(this.chkLvl1Item07, "chkLvl1Item07");
            this.chkLvl1Item07.BackgroundImage = null;
            this.chkLvl1Item07.Checked = true;
            this.chkLvl1Item07.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl1Item07.Name = "chkLvl1Item07";
            this.chkLvl1Item07.UseVisualStyleBackColor = true;
            this.chkLvl1Item07.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.chkLvl2Item07);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // chkLvl2Item07
            // 
            this.chkLvl2Item07.AccessibleDescription = null;
            this.chkLvl2Item07.AccessibleName = null;
            resources.ApplyResources(this.chkLvl2Item07, "chkLvl2Item07");
            this.chkLvl2Item07.BackgroundImage = null;
            this.chkLvl2Item07.Checked = true;
            this.chkLvl2Item07.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl2Item07.Name = "chkLvl2Item07";
            this.chkLvl2Item07.UseVisualStyleBackColor = true;
            this.chkLvl2Item07.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.AccessibleDescription = null;
            this.panel3.AccessibleName = null;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel3.BackgroundImage = null;
            this.panel3.Controls.Add(this.chkLvl3Item07);
            this.panel3.Font = null;
            this.panel3.Name = "panel3";
            // 
            // chkLvl3Item07
            // 
            this.chkLvl3Item07.AccessibleDescription = null;
            this.chkLvl3Item07.AccessibleName = null;
            resources.ApplyResources(this.chkLvl3Item07, "chkLvl3Item07");
            this.chkLvl3Item07.BackgroundImage = null;
            this.chkLvl3Item07.Checked = true;
            this.chkLvl3Item07.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl3Item07.Name = "chkLvl3Item07";
            this.chkLvl3Item07.UseVisualStyleBackColor = true;
            this.chkLvl3Item07.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.AccessibleDescription = null;
            this.panel4.AccessibleName = null;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel4.BackgroundImage = null;
            this.panel4.Controls.Add(this.chkLvl4Item07);
            this.panel4.Font = null;
            this.panel4.Name = "panel4";
            // 
            // chkLvl4Item07
            // 
            this.chkLvl4Item07.AccessibleDescription = null;
            this.chkLvl4Item07.AccessibleName = null;
            resources.ApplyResources(this.chkLvl4Item07, "chkLvl4Item07");
            this.chkLvl4Item07.BackgroundImage = null;
            this.chkLvl4Item07.Checked = true;
            this.chkLvl4Item07.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl4Item07.Name = "chkLvl4Item07";
            this.chkLvl4Item07.UseVisualStyleBackColor = true;
            this.chkLvl4Item07.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.AccessibleDescription = null;
            this.panel5.AccessibleName = null;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel5.BackgroundImage = null;
            this.panel5.Controls.Add(this.chkLvl5Item07);
            this.panel5.Font = null;
            this.panel5.Name = "panel5";
            // 
            // chkLvl5Item07
            // 
            this.chkLvl5Item07.AccessibleDescription = null;
            this.chkLvl5Item07.AccessibleName = null;
            resources.ApplyResources(this.chkLvl5Item07, "chkLvl5Item07");
            this.chkLvl5Item07.BackgroundImage = null;
            this.chkLvl5Item07.Name = "chkLvl5Item07";
            this.chkLvl5Item07.UseVisualStyleBackColor = true;
            this.chkLvl5Item07.CheckedChanged += new global::System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // tblMain
            // 
            this.tblMain.AccessibleDescription = null;
            this.tblMain.AccessibleName = null;
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackgroundImage = null;
            this.tblMain.Controls.Add(this.panel5, 5, 7);
            this.tblMain.Controls.Add(this.panel4, 4, 7);
            this.tblMain.Controls.Add(this.panel3, 3, 7);
            this.tblMain.Controls.Add(this.panel2, 2, 7);
            this.tblMain.Controls.Add(this.panel1, 1, 7);
            this.tblMain.Controls.Add(this.pnlLvl5Item10, 5, 11);
            this.tblMain.Controls.Add(this.pnlLvl4Item10, 4, 11);
            this.tblMain.Controls.Add(this.lblCategoryName11, 0, 11);
            this.tblMain.Controls.Add(this.pnlLvl3Item10, 3, 11);
            this.tblMain.Controls.Add(this.pnlLvl2Item10, 2, 11);
            this.tblMain.Controls.Add(this.pnlLvl1Item10, 1, 11);
            this.tblMain.Controls.Add(this.pnlLvl5Item09, 5, 10);
            this.tblMain.Controls.Add(this.pnlLvl4Item09, 4, 10);
            this.tblMain.Controls.Add(this.pnlLvl3Item09, 3, 10);
            this.tblMain.Controls.Add(this.pnlLvl2Item09, 2, 10);
            this.tblMain.Controls.Add(this.pnlLvl1Item09, 1, 10);
            this.tblMain.Controls.Add(this.pnlLvl5Item08, 5, 9);
            this.tblMain.Controls.Add(this.pnlLvl4Item08, 4, 9);
            this.tblMain.Controls.Add(this.pnlLvl3Item08, 3, 9);
            this.tblMain.Controls.Add(this.pnlLvl2Item08, 2, 9);
            this.tblMain.Controls.Add(this.pnlLvl1Item08, 1, 9);
            this.tblMain.Controls.Add(this.pnlLvl5Item07, 5, 8);
            this.tblMain.Controls.Add(this.pnlLvl4Item07, 4, 8);
            this.tblMain.Controls.Add(this.pnlLvl3Item07, 3, 8);
            this.tblMain.Controls.Add(this.pnlLvl1Item07, 1, 8);
            this.tblMain.Controls.Add(this.pnlLvl5Item06, 5, 6);
            this.tblMain.Controls.Add(this.pnlLvl4Item06, 4, 6);
            this.tblMain.Controls.Add(this.pnlLvl3Item06, 3, 6);
            this.tblMain.Controls.Add(this.pnlLvl2Item06, 2, 6);
            this.tblMain.Controls.Add(this.pnlLvl1Item06, 1, 6);
            this.tblMain.Controls.Add(this.pnlLvl5Item05, 5, 5);
            this.tblMain.Controls.Add(this.pnlLvl4Item05, 4, 5);
            this.tblMain.Controls.Add(this.pnlLvl3Item05, 3, 5);
            this.tblMain.Controls.Add(this.pnlLvl2Item05, 2, 5);
            this.tblMain.Controls.Add(this.pnlLvl1Item05, 1, 5);
            this.tblMain.Controls.Add(this.pnlLvl5Item04, 5, 4);
            this.tblMain.Controls.Add(this.pnlLvl4Item04, 4, 4);
            this.tblMain.Controls.Add(this.pnlLvl3Item04, 3, 4);
            this.tblMain.Controls.Add(this.pnlLvl2Item04, 2, 4);
            this.tblMain.Controls.Add(this.pnlLvl1Item04, 1, 4);
            this.tblMain.Controls.Add(this.pnlLvl5Item03, 5, 3);
            this.tblMain.Controls.Add(this.pnlLvl4Item03, 4, 3);
            this.tblMain.Controls.Add(this.pnlLvl3Item03, 3, 3);
            this.tblMain.Controls.Add(this.pnlLvl2Item03, 2, 3);
            this.tblMain.Controls.Add(this.pnlLvl1Item03, 1, 3);
            this.tblMain.Controls.Add(this.pnlLvl5Item02, 5, 2);
            this.tblMain.Controls.Add(this.pnlLvl4Item02, 4, 2);
            this.tblMain.Controls.Add(this.pnlLvl5Item01, 5, 1);
            this.tblMain.Controls.Add(this.pnlLvl4Item01, 4, 1);
            this.tblMain.Controls.Add(this.pnlLvl3Item01, 3, 1);
            this.tblMain.Controls.Add(this.pnlLvl2Item01, 2, 1);
            this.tblMain.Controls.Add(this.pnlLvl1Item01, 1, 1);
            this.tblMain.Controls.Add(this.lblLevel5, 5, 0);
            this.tblMain.Controls.Add(this.lblLevel4, 4, 0);
            this.tblMain.Controls.Add(this.lblLevel3, 3, 0);
            this.tblMain.Controls.Add(this.lblLevel2, 2, 0);
            this.tblMain.Controls.Add(this.lblLevel1, 1, 0);
            this.tblMain.Controls.Add(this.lblCategoryName10, 0, 10);
            this.tblMain.Controls.Add(this.lblCategoryName09, 0, 9);
            this.tblMain.Controls.Add(this.lblCategoryName08, 0, 8);
            this.tblMain.Controls.Add(this.lblCategoryName06, 0, 6);
            this.tblMain.Controls.Add(this.lblCategoryName05, 0, 5);
            this.tblMain.Controls.Add(this.lblCategoryName04, 0, 4);
            this.tblMain.Controls.Add(this.lblCategoryName03, 0, 3);
            this.tblMain.Controls.Add(this.lblCategoryName01, 0, 1);
            this.tblMain.Controls.Add(this.label39, 0, 0);
            this.tblMain.Controls.Add(this.lblCategoryName02, 0, 2);
            this.tblMain.Controls.Add(this.pnlLvl1Item02, 1, 2);
            this.tblMain.Controls.Add(this.pnlLvl2Item02, 2, 2);
            this.tblMain.Controls.Add(this.pnlLvl3Item02, 3, 2);
            this.tblMain.Controls.Add(this.pnlLvl2Item07, 2, 8);
            this.tblMain.Controls.Add(this.lblCategoryName07, 0, 7);
            this.tblMain.Controls.Add(this.lblCategoryName12, 0, 12);
            this.tblMain.Controls.Add(this.panel6, 1, 12);
            this.tblMain.Controls.Add(this.panel7, 2, 12);
            this.tblMain.Controls.Add(this.panel8, 3, 12);
            this.tblMain.Controls.Add(this.panel9, 4, 12);
            this.tblMain.Controls.Add(this.panel10, 5, 12);
            this.tblMain.Font = null;
            this.tblMain.Name = "tblMain";
            this.tblMain.TabStop = true;
            // 
            // lblCategoryName11
            // 
            this.lblCategoryName11.AccessibleDescription = null;
            this.lblCategoryName11.AccessibleName = null;
            resources.ApplyResources(this.lblCategoryName11, "lblCategoryName11");
            this.lblCategoryName11.AutoEllipsis = true;
            this.lblCategoryName11.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCategoryName11.ForeColor = global::System.Drawing.Color.White;
            this.lblCategoryName11.Name = "lblCategoryName11";
            // 
            // lblCategoryName10
            // 
            this.lblCategoryName10.AccessibleDescription = null;
            this.lblCategoryName10.AccessibleName = null;
            resources.ApplyResources(this.lblCategoryName10, "lblCategoryName10");
            this.lblCategoryName10.AutoEllipsis = true;
            this.lblCategoryName10.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCategoryName10.ForeColor = global::System.Drawing.Color.White;
            this.lblCategoryName10.Name = "lblCategoryName10";
            // 
            // lblCategoryName09
            // 
            this.lblCategoryName09.AccessibleDescription = null;
            this.lblCategoryName09.AccessibleName = null;
            resources.ApplyResources(this.lblCategoryName09, "lblCategoryName09");
            this.lblCategoryName09.AutoEllipsis = true;
            this.lblCategoryName09.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCategoryName09.ForeColor = global::System.Drawing.Color.White;
            this.lblCategoryName09.Name = "lblCategoryName09";
            // 
            // lblCategoryName08
            // 
            this.lblCategoryName08.AccessibleDescription = null;
            this.lblCategoryName08.AccessibleName = null;
            resources.ApplyResources(this.lblCategoryName08, "lblCategoryName08");
            this.lblCategoryName08.AutoEllipsis = true;
            this.lblCategoryName08.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCategoryName08.ForeColor = global::System.Drawing.Color.White;
            this.lblCategoryName08.Name = "lblCategoryName08";
            // 
            // lblCategoryName06
            // 
            this.lblCategoryName06.AccessibleDescription = null;
            this.lblCategoryName06.AccessibleName = null;
            resources.ApplyResources(this.lblCategoryName06, "lblCategoryName06");
            this.lblCategoryName06.AutoEllipsis = true;
            this.lblCategoryName06.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCategoryName06.ForeColor = global::System.Drawing.Color.White;
            this.lblCategoryName06.Name = "lblCategoryName06";
            // 
            // lblCategoryName05
            // 
            this.lblCategoryName05.AccessibleDescription = null;
            this.lblCategoryName05.AccessibleName = null;
            resources.ApplyResources(this.lblCategoryName05, "lblCategoryName05");
            this.lblCategoryName05.AutoEllipsis = true;
            this.lblCategoryName05.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCategoryName05.ForeColor = global::System.Drawing.Color.White;
            this.lblCategoryName05.Name = "lblCategoryName05";
            // 
            // lblCategoryName04
            // 
            this.lblCategoryName04.AccessibleDescription = null;
            this.lblCategoryName04.AccessibleName = null;
            resources.ApplyResources(this.lblCategoryName04, "lblCategoryName04");
            this.lblCategoryName04.AutoEllipsis = true;
            this.lblCategoryName04.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCategoryName04.ForeColor = global::System.Drawing.Color.White;
            this.lblCategoryName04.Name = "lblCategoryName04";
            // 
            // lblCategoryName03
            // 
            this.lblCategoryName03.AccessibleDescription = null;
            this.lblCategoryName03.AccessibleName = null;
            resources.ApplyResources(this.lblCategoryName03, "lblCategoryName03");
            this.lblCategoryName03.AutoEllipsis = true;
            this.lblCategoryName03.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCategoryName03.ForeColor = global::System.Drawing.Color.White;
            this.lblCategoryName03.Name = "lblCategoryName03";
            // 
            // lblCategoryName07
            // 
            this.lblCategoryName07.AccessibleDescription = null;
            this.lblCategoryName07.AccessibleName = null;
            resources.ApplyResources(this.lblCategoryName07, "lblCategoryName07");
            this.lblCategoryName07.AutoEllipsis = true;
            this.lblCategoryName07.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCategoryName07.ForeColor = global::System.Drawing.Color.White;
            this.lblCategoryName07.Name = "lblCategoryName07";
            // 
            // lblCategoryName12
            // 
            this.lblCategoryName12.AccessibleDescription = null;
            this.lblCategoryName12.AccessibleName = null;
            resources.ApplyResources(this.lblCategoryName12, "lblCategoryName12");
            this.lblCategoryName12.AutoEllipsis = true;
            this.lblCategoryName12.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCategoryName12.ForeColor = global::System.Drawing.Color.White;
            this.lblCategoryName12.Name = "lblCategoryName12";
            // 
            // panel6
            // 
            this.panel6.AccessibleDescription = null;
            this.panel6.AccessibleName = null;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel6.BackgroundImage = null;
            this.panel6.Controls.Add(this.chkLvl1Item12);
            this.panel6.Font = null;
            this.panel6.Name = "panel6";
            // 
            // chkLvl1Item12
            // 
            this.chkLvl1Item12.AccessibleDescription = null;
            this.chkLvl1Item12.AccessibleName = null;
            resources.ApplyResources(this.chkLvl1Item12, "chkLvl1Item12");
            this.chkLvl1Item12.BackgroundImage = null;
            this.chkLvl1Item12.Checked = true;
            this.chkLvl1Item12.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl1Item12.Name = "chkLvl1Item12";
            this.chkLvl1Item12.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.AccessibleDescription = null;
            this.panel7.AccessibleName = null;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel7.BackgroundImage = null;
            this.panel7.Controls.Add(this.chkLvl2Item12);
            this.panel7.Font = null;
            this.panel7.Name = "panel7";
            // 
            // chkLvl2Item12
            // 
            this.chkLvl2Item12.AccessibleDescription = null;
            this.chkLvl2Item12.AccessibleName = null;
            resources.ApplyResources(this.chkLvl2Item12, "chkLvl2Item12");
            this.chkLvl2Item12.BackgroundImage = null;
            this.chkLvl2Item12.Checked = true;
            this.chkLvl2Item12.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl2Item12.Name = "chkLvl2Item12";
            this.chkLvl2Item12.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.AccessibleDescription = null;
            this.panel8.AccessibleName = null;
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel8.BackgroundImage = null;
            this.panel8.Controls.Add(this.chkLvl3Item12);
            this.panel8.Font = null;
            this.panel8.Name = "panel8";
            // 
            // chkLvl3Item12
            // 
            this.chkLvl3Item12.AccessibleDescription = null;
            this.chkLvl3Item12.AccessibleName = null;
            resources.ApplyResources(this.chkLvl3Item12, "chkLvl3Item12");
            this.chkLvl3Item12.BackgroundImage = null;
            this.chkLvl3Item12.Checked = true;
            this.chkLvl3Item12.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl3Item12.Name = "chkLvl3Item12";
            this.chkLvl3Item12.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.AccessibleDescription = null;
            this.panel9.AccessibleName = null;
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel9.BackgroundImage = null;
            this.panel9.Controls.Add(this.chkLvl4Item12);
            this.panel9.Font = null;
            this.panel9.Name = "panel9";
            // 
            // chkLvl4Item12
            // 
            this.chkLvl4Item12.AccessibleDescription = null;
            this.chkLvl4Item12.AccessibleName = null;
            resources.ApplyResources(this.chkLvl4Item12, "chkLvl4Item12");
            this.chkLvl4Item12.BackgroundImage = null;
            this.chkLvl4Item12.Checked = true;
            this.chkLvl4Item12.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkLvl4Item12.Name = "chkLvl4Item12";
            this.chkLvl4Item12.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.AccessibleDescription = null;
            this.panel10.AccessibleName = null;
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel10.BackgroundImage = null;
            this.panel10.Controls.Add(this.chkLvl5Item12);
            this.panel10.Font = null;
            this.panel10.Name = "panel10";
            // 
            // chkLvl5Item12
            // 
            this.chkLvl5Item12.AccessibleDescription = null;
            this.chkLvl5Item12.AccessibleName = null;
            resources.ApplyResources(this.chkLvl5Item12, "chkLvl5Item12");
            this.chkLvl5Item12.BackgroundImage = null;
            this.chkLvl5Item12.Name = "chkLvl5Item12";
            this.chkLvl5Item12.UseVisualStyleBackColor = true;
            // 
            // MiddleItemUserLevel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Font = null;
            this.Name = "MiddleItemUserLevel";
            this.Load += new global::System.EventHandler(this.MiddleItemUserLevel_Load);
            this.pnlLvl2Item07.ResumeLayout(false);
            this.pnlLvl2Item07.PerformLayout();
            this.pnlLvl3Item02.ResumeLayout(false);
            this.pnlLvl3Item02.PerformLayout();
            this.pnlLvl2Item02.ResumeLayout(false);
            this.pnlLvl2Item02.PerformLayout();
            this.pnlLvl1Item02.ResumeLayout(false);
            this.pnlLvl1Item02.PerformLayout();
            this.pnlLvl1Item01.ResumeLayout(false);
            this.pnlLvl1Item01.PerformLayout();
            this.pnlLvl2Item01.ResumeLayout(false);
            this.pnlLvl2Item01.PerformLayout();
            this.pnlLvl3Item01.ResumeLayout(false);
            this.pnlLvl3Item01.PerformLayout();
            this.pnlLvl4Item01.ResumeLayout(false);
            this.pnlLvl4Item01.PerformLayout();
            this.pnlLvl5Item01.ResumeLayout(false);
            this.pnlLvl5Item01.PerformLayout();
            this.pnlLvl4Item02.ResumeLayout(false);
            this.pnlLvl4Item02.PerformLayout();
            this.pnlLvl5Item02.ResumeLayout(false);
            this.pnlLvl5Item02.PerformLayout();
            this.pnlLvl1Item03.ResumeLayout(false);
            this.pnlLvl1Item03.PerformLayout();
            this.pnlLvl2Item03.ResumeLayout(false);
            this.pnlLvl2Item03.PerformLayout();
            this.pnlLvl3Item03.ResumeLayout(false);
            this.pnlLvl3Item03.PerformLayout();
            this.pnlLvl4Item03.ResumeLayout(false);
            this.pnlLvl4Item03.PerformLayout();
            this.pnlLvl5Item03.ResumeLayout(false);
            this.pnlLvl5Item03.PerformLayout();
            this.pnlLvl1Item04.ResumeLayout(false);
            this.pnlLvl1Item04.PerformLayout();
            this.pnlLvl2Item04.ResumeLayout(false);
            this.pnlLvl2Item04.PerformLayout();
            this.pnlLvl3Item04.ResumeLayout(false);
            this.pnlLvl3Item04.PerformLayout();
            this.pnlLvl4Item04.ResumeLayout(false);
            this.pnlLvl4Item04.PerformLayout();
            this.pnlLvl5Item04.ResumeLayout(false);
            this.pnlLvl5Item04.PerformLayout();
            this.pnlLvl1Item05.ResumeLayout(false);
            this.pnlLvl1Item05.PerformLayout();
            this.pnlLvl2Item05.ResumeLayout(false);
            this.pnlLvl2Item05.PerformLayout();
            this.pnlLvl3Item05.ResumeLayout(false);
            this.pnlLvl3Item05.PerformLayout();
            this.pnlLvl4Item05.ResumeLayout(false);
            this.pnlLvl4Item05.PerformLayout();
            this.pnlLvl5Item05.ResumeLayout(false);
            this.pnlLvl5Item05.PerformLayout();
            this.pnlLvl1Item06.ResumeLayout(false);
            this.pnlLvl1Item06.PerformLayout();
            this.pnlLvl2Item06.ResumeLayout(false);
            this.pnlLvl2Item06.PerformLayout();
            this.pnlLvl3Item06.ResumeLayout(false);
            this.pnlLvl3Item06.PerformLayout();
            this.pnlLvl4Item06.ResumeLayout(false);
            this.pnlLvl4Item06.PerformLayout();
            this.pnlLvl5Item06.ResumeLayout(false);
            this.pnlLvl5Item06.PerformLayout();
            this.pnlLvl1Item07.ResumeLayout(false);
            this.pnlLvl1Item07.PerformLayout();
            this.pnlLvl3Item07.ResumeLayout(false);
            this.pnlLvl3Item07.PerformLayout();
            this.pnlLvl4Item07.ResumeLayout(false);
            this.pnlLvl4Item07.PerformLayout();
            this.pnlLvl5Item07.ResumeLayout(false);
            this.pnlLvl5Item07.PerformLayout();
            this.pnlLvl1Item08.ResumeLayout(false);
            this.pnlLvl1Item08.PerformLayout();
            this.pnlLvl2Item08.ResumeLayout(false);
            this.pnlLvl2Item08.PerformLayout();
            this.pnlLvl3Item08.ResumeLayout(false);
            this.pnlLvl3Item08.PerformLayout();
            this.pnlLvl4Item08.ResumeLayout(false);
            this.pnlLvl4Item08.PerformLayout();
            this.pnlLvl5Item08.ResumeLayout(false);
            this.pnlLvl5Item08.PerformLayout();
            this.pnlLvl1Item09.ResumeLayout(false);
            this.pnlLvl1Item09.PerformLayout();
            this.pnlLvl2Item09.ResumeLayout(false);
            this.pnlLvl2Item09.PerformLayout();
            this.pnlLvl3Item09.ResumeLayout(false);
            this.pnlLvl3Item09.PerformLayout();
            this.pnlLvl4Item09.ResumeLayout(false);
            this.pnlLvl4Item09.PerformLayout();
            this.pnlLvl5Item09.ResumeLayout(false);
            this.pnlLvl5Item09.PerformLayout();
            this.pnlLvl1Item10.ResumeLayout(false);
            this.pnlLvl1Item10.PerformLayout();
            this.pnlLvl2Item10.ResumeLayout(false);
            this.pnlLvl2Item10.PerformLayout();
            this.pnlLvl3Item10.ResumeLayout(false);
            this.pnlLvl3Item10.PerformLayout();
            this.pnlLvl4Item10.ResumeLayout(false);
            this.pnlLvl4Item10.PerformLayout();
            this.pnlLvl5Item10.ResumeLayout(false);
            this.pnlLvl5Item10.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private global::System.Windows.Forms.Label lblCategoryName04;
        private global::System.Windows.Forms.Label lblCategoryName03;
        private global::System.Windows.Forms.Label lblCategoryName10;
        private global::System.Windows.Forms.Label lblCategoryName09;
        private global::System.Windows.Forms.Label lblCategoryName08;
        private global::System.Windows.Forms.Label lblCategoryName06;
        private global::System.Windows.Forms.Label lblCategoryName05;
        private global::System.Windows.Forms.Button btnSet;
        private global::System.Windows.Forms.Panel pnlLvl2Item07;
        private global::System.Windows.Forms.CheckBox chkLvl2Item08;
        private global::System.Windows.Forms.Panel pnlLvl3Item02;
        private global::System.Windows.Forms.CheckBox chkLvl3Item02;
        private global::System.Windows.Forms.Panel pnlLvl2Item02;
        private global::System.Windows.Forms.CheckBox chkLvl2Item02;
        private global::System.Windows.Forms.Panel pnlLvl1Item02;
        private global::System.Windows.Forms.CheckBox chkLvl1Item02;
        private global::System.Windows.Forms.Label lblCategoryName02;
        private global::System.Windows.Forms.Label label39;
        private global::System.Windows.Forms.Label lblCategoryName01;
        private global::System.Windows.Forms.Label lblLevel1;
        private global::System.Windows.Forms.Label lblLevel2;
        private global::System.Windows.Forms.Label lblLevel3;
        private global::System.Windows.Forms.Label lblLevel4;
        private global::System.Windows.Forms.Label lblLevel5;
        private global::System.Windows.Forms.Panel pnlLvl1Item01;
        private global::System.Windows.Forms.CheckBox chkLvl1Item01;
        private global::System.Windows.Forms.Panel pnlLvl2Item01;
        private global::System.Windows.Forms.CheckBox chkLvl2Item01;
        private global::System.Windows.Forms.Panel pnlLvl3Item01;
        private global::System.Windows.Forms.CheckBox chkLvl3Item01;
        private global::System.Windows.Forms.Panel pnlLvl4Item01;
        private global::System.Windows.Forms.CheckBox chkLvl4Item01;
        private global::System.Windows.Forms.Panel pnlLvl5Item01;
        private global::System.Windows.Forms.CheckBox chkLvl5Item01;
        private global::System.Windows.Forms.Panel pnlLvl4Item02;
        private global::System.Windows.Forms.CheckBox chkLvl4Item02;
        private global::System.Windows.Forms.Panel pnlLvl5Item02;
        private global::System.Windows.Forms.CheckBox chkLvl5Item02;
        private global::System.Windows.Forms.Panel pnlLvl1Item03;
        private global::System.Windows.Forms.CheckBox chkLvl1Item03;
        private global::System.Windows.Forms.Panel pnlLvl2Item03;
        private global::System.Windows.Forms.CheckBox chkLvl2Item03;
        private global::System.Windows.Forms.Panel pnlLvl3Item03;
        private global::System.Windows.Forms.CheckBox chkLvl3Item03;
        private global::System.Windows.Forms.Panel pnlLvl4Item03;
        private global::System.Windows.Forms.CheckBox chkLvl4Item03;
        private global::System.Windows.Forms.Panel pnlLvl5Item03;
        private global::System.Windows.Forms.CheckBox chkLvl5Item03;
        private global::System.Windows.Forms.Panel pnlLvl1Item04;
        private global::System.Windows.Forms.CheckBox chkLvl1Item04;
        private global::System.Windows.Forms.Panel pnlLvl2Item04;
        private global::System.Windows.Forms.CheckBox chkLvl2Item04;
        private global::System.Windows.Forms.Panel pnlLvl3Item04;
        private global::System.Windows.Forms.CheckBox chkLvl3Item04;
        private global::System.Windows.Forms.Panel pnlLvl4Item04;
        private global::System.Windows.Forms.CheckBox chkLvl4Item04;
        private global::System.Windows.Forms.Panel pnlLvl5Item04;
        private global::System.Windows.Forms.CheckBox chkLvl5Item04;
        private global::System.Windows.Forms.Panel pnlLvl1Item05;
        private global::System.Windows.Forms.CheckBox chkLvl1Item05;
        private global::System.Windows.Forms.Panel pnlLvl2Item05;
        private global::System.Windows.Forms.CheckBox chkLvl2Item05;
        private global::System.Windows.Forms.Panel pnlLvl3Item05;
        private global::System.Windows.Forms.CheckBox chkLvl3Item05;
        private global::System.Windows.Forms.Panel pnlLvl4Item05;
        private global::System.Windows.Forms.CheckBox chkLvl4Item05;
        private global::System.Windows.Forms.Panel pnlLvl5Item05;
        private global::System.Windows.Forms.CheckBox chkLvl5Item05;
        private global::System.Windows.Forms.Panel pnlLvl1Item06;
        private global::System.Windows.Forms.CheckBox chkLvl1Item06;
        private global::System.Windows.Forms.Panel pnlLvl2Item06;
        private global::System.Windows.Forms.CheckBox chkLvl2Item06;
        private global::System.Windows.Forms.Panel pnlLvl3Item06;
        private global::System.Windows.Forms.CheckBox chkLvl3Item06;
        private global::System.Windows.Forms.Panel pnlLvl4Item06;
        private global::System.Windows.Forms.CheckBox chkLvl4Item06;
        private global::System.Windows.Forms.Panel pnlLvl5Item06;
        private global::System.Windows.Forms.CheckBox chkLvl5Item06;
        private global::System.Windows.Forms.Panel pnlLvl1Item07;
        private global::System.Windows.Forms.CheckBox chkLvl1Item08;
        private global::System.Windows.Forms.Panel pnlLvl3Item07;
        private global::System.Windows.Forms.CheckBox chkLvl3Item08;
        private global::System.Windows.Forms.Panel pnlLvl4Item07;
        private global::System.Windows.Forms.CheckBox chkLvl4Item08;
        private global::System.Windows.Forms.Panel pnlLvl5Item07;
        private global::System.Windows.Forms.CheckBox chkLvl5Item08;
        private global::System.Windows.Forms.Panel pnlLvl1Item08;
        private global::System.Windows.Forms.CheckBox chkLvl1Item09;
        private global::System.Windows.Forms.Panel pnlLvl2Item08;
        private global::System.Windows.Forms.CheckBox chkLvl2Item09;
        private global::System.Windows.Forms.Panel pnlLvl3Item08;
        private global::System.Windows.Forms.CheckBox chkLvl3Item09;
        private global::System.Windows.Forms.Panel pnlLvl4Item08;
        private global::System.Windows.Forms.CheckBox chkLvl4Item09;
        private global::System.Windows.Forms.Panel pnlLvl5Item08;
        private global::System.Windows.Forms.CheckBox chkLvl5Item09;
        private global::System.Windows.Forms.Panel pnlLvl1Item09;
        private global::System.Windows.Forms.CheckBox chkLvl1Item10;
        private global::System.Windows.Forms.Panel pnlLvl2Item09;
        private global::System.Windows.Forms.CheckBox chkLvl2Item10;
        private global::System.Windows.Forms.Panel pnlLvl3Item09;
        private global::System.Windows.Forms.CheckBox chkLvl3Item10;
        private global::System.Windows.Forms.Panel pnlLvl4Item09;
        private global::System.Windows.Forms.CheckBox chkLvl4Item10;
        private global::System.Windows.Forms.Panel pnlLvl5Item09;
        private global::System.Windows.Forms.CheckBox chkLvl5Item10;
        private global::System.Windows.Forms.Panel pnlLvl1Item10;
        private global::System.Windows.Forms.CheckBox chkLvl1Item11;
        private global::System.Windows.Forms.Panel pnlLvl2Item10;
        private global::System.Windows.Forms.CheckBox chkLvl2Item11;
        private global::System.Windows.Forms.Panel pnlLvl3Item10;
        private global::System.Windows.Forms.CheckBox chkLvl3Item11;
        private global::System.Windows.Forms.Panel pnlLvl4Item10;
        private global::System.Windows.Forms.CheckBox chkLvl4Item11;
        private global::System.Windows.Forms.Panel pnlLvl5Item10;
        private global::System.Windows.Forms.CheckBox chkLvl5Item11;
        private global::System.Windows.Forms.Panel panel1;
        private global::System.Windows.Forms.CheckBox chkLvl1Item07;
        private global::System.Windows.Forms.Panel panel2;
        private global::System.Windows.Forms.CheckBox chkLvl2Item07;
        private global::System.Windows.Forms.Panel panel3;
        private global::System.Windows.Forms.CheckBox chkLvl3Item07;
        private global::System.Windows.Forms.Panel panel4;
        private global::System.Windows.Forms.CheckBox chkLvl4Item07;
        private global::System.Windows.Forms.Panel panel5;
        private global::System.Windows.Forms.CheckBox chkLvl5Item07;
        private global::System.Windows.Forms.TableLayoutPanel tblMain;
        private global::System.Windows.Forms.Label lblCategoryName11;
        private global::System.Windows.Forms.Label lblCategoryName07;
        private global::System.Windows.Forms.Label lblCategoryName12;
        private global::System.Windows.Forms.Panel panel6;
        private global::System.Windows.Forms.Panel panel7;
        private global::System.Windows.Forms.Panel panel8;
        private global::System.Windows.Forms.Panel panel9;
        private global::System.Windows.Forms.Panel panel10;
        private global::System.Windows.Forms.CheckBox chkLvl1Item12;
        private global::System.Windows.Forms.CheckBox chkLvl2Item12;
        private global::System.Windows.Forms.CheckBox chkLvl3Item12;
        private global::System.Windows.Forms.CheckBox chkLvl4Item12;
        private global::System.Windows.Forms.CheckBox chkLvl5Item12;
    }
}
