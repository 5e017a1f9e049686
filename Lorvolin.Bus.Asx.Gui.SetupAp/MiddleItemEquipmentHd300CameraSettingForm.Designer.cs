namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemEquipmentHd300CameraSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentHd300CameraSettingForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlCameraListPage = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblChannel = new System.Windows.Forms.Label();
            this.lblChannel1 = new System.Windows.Forms.Label();
            this.lblChannel2 = new System.Windows.Forms.Label();
            this.lblChannel3 = new System.Windows.Forms.Label();
            this.lblChannel5 = new System.Windows.Forms.Label();
            this.lblChannel6 = new System.Windows.Forms.Label();
            this.lblChannel7 = new System.Windows.Forms.Label();
            this.lblChannel8 = new System.Windows.Forms.Label();
            this.lblChannel9 = new System.Windows.Forms.Label();
            this.lblChannel10 = new System.Windows.Forms.Label();
            this.lblChannel11 = new System.Windows.Forms.Label();
            this.lblChannel12 = new System.Windows.Forms.Label();
            this.lblChannel13 = new System.Windows.Forms.Label();
            this.lblChannel14 = new System.Windows.Forms.Label();
            this.lblChannel15 = new System.Windows.Forms.Label();
            this.lblChannel16 = new System.Windows.Forms.Label();
            this.lblChannel17 = new System.Windows.Forms.Label();
            this.lblCameraTitlev = new System.Windows.Forms.Label();
            this.lblPanTiltType = new System.Windows.Forms.Label();
            this.pnlCameraTitle1 = new System.Windows.Forms.Panel();
            this.txtCameraName01 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle2 = new System.Windows.Forms.Panel();
            this.txtCameraName02 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle3 = new System.Windows.Forms.Panel();
            this.txtCameraName03 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle4 = new System.Windows.Forms.Panel();
            this.txtCameraName04 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle5 = new System.Windows.Forms.Panel();
            this.txtCameraName05 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle6 = new System.Windows.Forms.Panel();
            this.txtCameraName06 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle7 = new System.Windows.Forms.Panel();
            this.txtCameraName07 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle8 = new System.Windows.Forms.Panel();
            this.txtCameraName08 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle9 = new System.Windows.Forms.Panel();
            this.txtCameraName09 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle10 = new System.Windows.Forms.Panel();
            this.txtCameraName10 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle11 = new System.Windows.Forms.Panel();
            this.txtCameraName11 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle12 = new System.Windows.Forms.Panel();
            this.txtCameraName12 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle13 = new System.Windows.Forms.Panel();
            this.txtCameraName13 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle14 = new System.Windows.Forms.Panel();
            this.txtCameraName14 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle15 = new System.Windows.Forms.Panel();
            this.txtCameraName15 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle16 = new System.Windows.Forms.Panel();
            this.txtCameraName16 = new System.Windows.Forms.TextBox();
            this.panPanTiltType1 = new System.Windows.Forms.Panel();
            this.cboPanTiltType01 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType2 = new System.Windows.Forms.Panel();
            this.cboPanTiltType02 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType3 = new System.Windows.Forms.Panel();
            this.cboPanTiltType03 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType4 = new System.Windows.Forms.Panel();
            this.cboPanTiltType04 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType5 = new System.Windows.Forms.Panel();
            this.cboPanTiltType05 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType6 = new System.Windows.Forms.Panel();
            this.cboPanTiltType06 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType7 = new System.Windows.Forms.Panel();
            this.cboPanTiltType07 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType8 = new System.Windows.Forms.Panel();
            this.cboPanTiltType08 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType9 = new System.Windows.Forms.Panel();
            this.cboPanTiltType09 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType10 = new System.Windows.Forms.Panel();
            this.cboPanTiltType10 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType11 = new System.Windows.Forms.Panel();
            this.cboPanTiltType11 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType12 = new System.Windows.Forms.Panel();
            this.cboPanTiltType12 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType13 = new System.Windows.Forms.Panel();
            this.cboPanTiltType13 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType14 = new System.Windows.Forms.Panel();
            this.cboPanTiltType14 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType15 = new System.Windows.Forms.Panel();
            this.cboPanTiltType15 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType16 = new System.Windows.Forms.Panel();
            this.cboPanTiltType16 = new System.Windows.Forms.ComboBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlCameraListPage.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlCameraTitle1.SuspendLayout();
            this.pnlCameraTitle2.SuspendLayout();
            this.pnlCameraTitle3.SuspendLayout();
            this.pnlCameraTitle4.SuspendLayout();
            this.pnlCameraTitle5.SuspendLayout();
            this.pnlCameraTitle6.SuspendLayout();
            this.pnlCameraTitle7.SuspendLayout();
            this.pnlCameraTitle8.SuspendLayout();
            this.pnlCameraTitle9.SuspendLayout();
            this.pnlCameraTitle10.SuspendLayout();
            this.pnlCameraTitle11.SuspendLayout();
            this.pnlCameraTitle12.SuspendLayout();
            this.pnlCameraTitle13.SuspendLayout();
            this.pnlCameraTitle14.SuspendLayout();
            this.pnlCameraTitle15.SuspendLayout();
            this.pnlCameraTitle16.SuspendLayout();
            this.panPanTiltType1.SuspendLayout();
            this.panPanTiltType2.SuspendLayout();
            this.panPanTiltType3.SuspendLayout();
            this.panPanTiltType4.SuspendLayout();
            this.panPanTiltType5.SuspendLayout();
            this.panPanTiltType6.SuspendLayout();
            this.panPanTiltType7.SuspendLayout();
            this.panPanTiltType8.SuspendLayout();
            this.panPanTiltType9.SuspendLayout();
            this.panPanTiltType10.SuspendLayout();
            this.panPanTiltType11.SuspendLayout();
            this.panPanTiltType12.SuspendLayout();
            this.panPanTiltType13.SuspendLayout();
            this.panPanTiltType14.SuspendLayout();
            this.panPanTiltType15.SuspendLayout();
            this.panPanTiltType16.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.splitContainer1.Panel1.Controls.Add(this.lblTitle);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BackGraund;
            this.splitContainer1.Panel2.Controls.Add(this.pnlCameraListPage);
            this.splitContainer1.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlCameraListPage
            // 
            resources.ApplyResources(this.pnlCameraListPage, "pnlCameraListPage");
            this.pnlCameraListPage.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.pnlCameraListPage.Controls.Add(this.btnSet);
            this.pnlCameraListPage.Controls.Add(this.tableLayoutPanel1);
            this.pnlCameraListPage.Name = "pnlCameraListPage";
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblChannel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel8, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel9, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel10, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel11, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel12, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel13, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel14, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel15, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel16, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel17, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.lblCameraTitlev, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPanTiltType, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle5, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle6, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle7, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle8, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle9, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle10, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle11, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle12, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle13, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle14, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle15, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle16, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType5, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType6, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType7, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType8, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType9, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType10, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType11, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType12, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType13, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType14, 2, 14);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType15, 2, 15);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType16, 2, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblChannel
            // 
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.AutoEllipsis = true;
            this.lblChannel.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel.ForeColor = System.Drawing.Color.White;
            this.lblChannel.Name = "lblChannel";
            // 
            // lblChannel1
            // 
            resources.ApplyResources(this.lblChannel1, "lblChannel1");
            this.lblChannel1.AutoEllipsis = true;
            this.lblChannel1.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel1.ForeColor = System.Drawing.Color.White;
            this.lblChannel1.Name = "lblChannel1";
            // 
            // lblChannel2
            // 
            resources.ApplyResources(this.lblChannel2, "lblChannel2");
            this.lblChannel2.AutoEllipsis = true;
            this.lblChannel2.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel2.ForeColor = System.Drawing.Color.White;
            this.lblChannel2.Name = "lblChannel2";
            // 
            // lblChannel3
            // 
            resources.ApplyResources(this.lblChannel3, "lblChannel3");
            this.lblChannel3.AutoEllipsis = true;
            this.lblChannel3.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel3.ForeColor = System.Drawing.Color.White;
            this.lblChannel3.Name = "lblChannel3";
            // 
            // lblChannel5
            // 
            resources.ApplyResources(this.lblChannel5, "lblChannel5");
            this.lblChannel5.AutoEllipsis = true;
            this.lblChannel5.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel5.ForeColor = System.Drawing.Color.White;
            this.lblChannel5.Name = "lblChannel5";
            // 
            // lblChannel6
            // 
            resources.ApplyResources(this.lblChannel6, "lblChannel6");
            this.lblChannel6.AutoEllipsis = true;
            this.lblChannel6.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel6.ForeColor = System.Drawing.Color.White;
            this.lblChannel6.Name = "lblChannel6";
            // 
            // lblChannel7
            // 
            resources.ApplyResources(this.lblChannel7, "lblChannel7");
            this.lblChannel7.AutoEllipsis = true;
            this.lblChannel7.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel7.ForeColor = System.Drawing.Color.White;
            this.lblChannel7.Name = "lblChannel7";
            // 
            // lblChannel8
            // 
            resources.ApplyResources(this.lblChannel8, "lblChannel8");
            this.lblChannel8.AutoEllipsis = true;
            this.lblChannel8.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel8.ForeColor = System.Drawing.Color.White;
            this.lblChannel8.Name = "lblChannel8";
            // 
            // lblChannel9
            // 
            resources.ApplyResources(this.lblChannel9, "lblChannel9");
            this.lblChannel9.AutoEllipsis = true;
            this.lblChannel9.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel9.ForeColor = System.Drawing.Color.White;
            this.lblChannel9.Name = "lblChannel9";
            // 
            // lblChannel10
            // 
            resources.ApplyResources(this.lblChannel10, "lblChannel10");
            this.lblChannel10.AutoEllipsis = true;
            this.lblChannel10.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel10.ForeColor = System.Drawing.Color.White;
            this.lblChannel10.Name = "lblChannel10";
            // 
            // lblChannel11
            // 
            resources.ApplyResources(this.lblChannel11, "lblChannel11");
            this.lblChannel11.AutoEllipsis = true;
            this.lblChannel11.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel11.ForeColor = System.Drawing.Color.White;
            this.lblChannel11.Name = "lblChannel11";
            // 
            // lblChannel12
            // 
            resources.ApplyResources(this.lblChannel12, "lblChannel12");
            this.lblChannel12.AutoEllipsis = true;
            this.lblChannel12.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel12.ForeColor = System.Drawing.Color.White;
            this.lblChannel12.Name = "lblChannel12";
            // 
            // lblChannel13
            // 
            resources.ApplyResources(this.lblChannel13, "lblChannel13");
            this.lblChannel13.AutoEllipsis = true;
            this.lblChannel13.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel13.ForeColor = System.Drawing.Color.White;
            this.lblChannel13.Name = "lblChannel13";
            // 
            // lblChannel14
            // 
            resources.ApplyResources(this.lblChannel14, "lblChannel14");
            this.lblChannel14.AutoEllipsis = true;
            this.lblChannel14.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel14.ForeColor = System.Drawing.Color.White;
            this.lblChannel14.Name = "lblChannel14";
            // 
            // lblChannel15
            // 
            resources.ApplyResources(this.lblChannel15, "lblChannel15");
            this.lblChannel15.AutoEllipsis = true;
            this.lblChannel15.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel15.ForeColor = System.Drawing.Color.White;
            this.lblChannel15.Name = "lblChannel15";
            // 
            // lblChannel16
            // 
            resources.ApplyResources(this.lblChannel16, "lblChannel16");
            this.lblChannel16.AutoEllipsis = true;
            this.lblChannel16.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel16.ForeColor = System.Drawing.Color.White;
            this.lblChannel16.Name = "lblChannel16";
            // 
            // lblChannel17
            // 
            resources.ApplyResources(this.lblChannel17, "lblChannel17");
            this.lblChannel17.AutoEllipsis = true;
            this.lblChannel17.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChannel17.ForeColor = System.Drawing.Color.White;
            this.lblChannel17.Name = "lblChannel17";
            // 
            // lblCameraTitlev
            // 
            resources.ApplyResources(this.lblCameraTitlev, "lblCameraTitlev");
            this.lblCameraTitlev.AutoEllipsis = true;
            this.lblCameraTitlev.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblCameraTitlev.ForeColor = System.Drawing.Color.White;
            this.lblCameraTitlev.Name = "lblCameraTitlev";
            // 
            // lblPanTiltType
            // 
            resources.ApplyResources(this.lblPanTiltType, "lblPanTiltType");
            this.lblPanTiltType.AutoEllipsis = true;
            this.lblPanTiltType.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblPanTiltType.ForeColor = System.Drawing.Color.White;
            this.lblPanTiltType.Name = "lblPanTiltType";
            // 
            // pnlCameraTitle1
            // 
            resources.ApplyResources(this.pnlCameraTitle1, "pnlCameraTitle1");
            this.pnlCameraTitle1.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle1.Controls.Add(this.txtCameraName01);
            this.pnlCameraTitle1.Name = "pnlCameraTitle1";
            // 
            // txtCameraName01
            // 
            resources.ApplyResources(this.txtCameraName01, "txtCameraName01");
            this.txtCameraName01.Name = "txtCameraName01";
            // 
            // pnlCameraTitle2
            // 
            resources.ApplyResources(this.pnlCameraTitle2, "pnlCameraTitle2");
            this.pnlCameraTitle2.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle2.Controls.Add(this.txtCameraName02);
            this.pnlCameraTitle2.Name = "pnlCameraTitle2";
            // 
            // txtCameraName02
            // 
            resources.ApplyResources(this.txtCameraName02, "txtCameraName02");
            this.txtCameraName02.Name = "txtCameraName02";
            // 
            // pnlCameraTitle3
            // 
            resources.ApplyResources(this.pnlCameraTitle3, "pnlCameraTitle3");
            this.pnlCameraTitle3.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle3.Controls.Add(this.txtCameraName03);
            this.pnlCameraTitle3.Name = "pnlCameraTitle3";
            // 
            // txtCameraName03
            // 
            resources.ApplyResources(this.txtCameraName03, "txtCameraName03");
            this.txtCameraName03.Name = "txtCameraName03";
            // 
            // pnlCameraTitle4
            // 
            resources.ApplyResources(this.pnlCameraTitle4, "pnlCameraTitle4");
            this.pnlCameraTitle4.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle4.Controls.Add(this.txtCameraName04);
            this.pnlCameraTitle4.Name = "pnlCameraTitle4";
            // 
            // txtCameraName04
            // 
            resources.ApplyResources(this.txtCameraName04, "txtCameraName04");
            this.txtCameraName04.Name = "txtCameraName04";
            // 
            // pnlCameraTitle5
            // 
            resources.ApplyResources(this.pnlCameraTitle5, "pnlCameraTitle5");
            this.pnlCameraTitle5.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle5.Controls.Add(this.txtCameraName05);
            this.pnlCameraTitle5.Name = "pnlCameraTitle5";
            // 
            // txtCameraName05
            // 
            resources.ApplyResources(this.txtCameraName05, "txtCameraName05");
            this.txtCameraName05.Name = "txtCameraName05";
            // 
            // pnlCameraTitle6
            // 
            resources.ApplyResources(this.pnlCameraTitle6, "pnlCameraTitle6");
            this.pnlCameraTitle6.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle6.Controls.Add(this.txtCameraName06);
            this.pnlCameraTitle6.Name = "pnlCameraTitle6";
            // 
            // txtCameraName06
            // 
            resources.ApplyResources(this.txtCameraName06, "txtCameraName06");
            this.txtCameraName06.Name = "txtCameraName06";
            // 
            // pnlCameraTitle7
            // 
            resources.ApplyResources(this.pnlCameraTitle7, "pnlCameraTitle7");
            this.pnlCameraTitle7.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle7.Controls.Add(this.txtCameraName07);
            this.pnlCameraTitle7.Name = "pnlCameraTitle7";
            // 
            // txtCameraName07
            // 
            resources.ApplyResources(this.txtCameraName07, "txtCameraName07");
            this.txtCameraName07.Name = "txtCameraName07";
            // 
            // pnlCameraTitle8
            // 
            resources.ApplyResources(this.pnlCameraTitle8, "pnlCameraTitle8");
            this.pnlCameraTitle8.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle8.Controls.Add(this.txtCameraName08);
            this.pnlCameraTitle8.Name = "pnlCameraTitle8";
            // 
            // txtCameraName08
            // 
            resources.ApplyResources(this.txtCameraName08, "txtCameraName08");
            this.txtCameraName08.Name = "txtCameraName08";
            // 
            // pnlCameraTitle9
            // 
            resources.ApplyResources(this.pnlCameraTitle9, "pnlCameraTitle9");
            this.pnlCameraTitle9.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle9.Controls.Add(this.txtCameraName09);
            this.pnlCameraTitle9.Name = "pnlCameraTitle9";
            // 
            // txtCameraName09
            // 
            resources.ApplyResources(this.txtCameraName09, "txtCameraName09");
            this.txtCameraName09.Name = "txtCameraName09";
            // 
            // pnlCameraTitle10
            // 
            resources.ApplyResources(this.pnlCameraTitle10, "pnlCameraTitle10");
            this.pnlCameraTitle10.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle10.Controls.Add(this.txtCameraName10);
            this.pnlCameraTitle10.Name = "pnlCameraTitle10";
            // 
            // txtCameraName10
            // 
            resources.ApplyResources(this.txtCameraName10, "txtCameraName10");
            this.txtCameraName10.Name = "txtCameraName10";
            // 
            // pnlCameraTitle11
            // 
            resources.ApplyResources(this.pnlCameraTitle11, "pnlCameraTitle11");
            this.pnlCameraTitle11.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle11.Controls.Add(this.txtCameraName11);
            this.pnlCameraTitle11.Name = "pnlCameraTitle11";
            // 
            // txtCameraName11
            // 
            resources.ApplyResources(this.txtCameraName11, "txtCameraName11");
            this.txtCameraName11.Name = "txtCameraName11";
            // 
            // pnlCameraTitle12
            // 
            resources.ApplyResources(this.pnlCameraTitle12, "pnlCameraTitle12");
            this.pnlCameraTitle12.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle12.Controls.Add(this.txtCameraName12);
            this.pnlCameraTitle12.Name = "pnlCameraTitle12";
            // 
            // txtCameraName12
            // 
            resources.ApplyResources(this.txtCameraName12, "txtCameraName12");
            this.txtCameraName12.Name = "txtCameraName12";
            // 
            // pnlCameraTitle13
            // 
            resources.ApplyResources(this.pnlCameraTitle13, "pnlCameraTitle13");
            this.pnlCameraTitle13.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle13.Controls.Add(this.txtCameraName13);
            this.pnlCameraTitle13.Name = "pnlCameraTitle13";
            // 
            // txtCameraName13
            // 
            resources.ApplyResources(this.txtCameraName13, "txtCameraName13");
            this.txtCameraName13.Name = "txtCameraName13";
            // 
            // pnlCameraTitle14
            // 
            resources.ApplyResources(this.pnlCameraTitle14, "pnlCameraTitle14");
            this.pnlCameraTitle14.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle14.Controls.Add(this.txtCameraName14);
            this.pnlCameraTitle14.Name = "pnlCameraTitle14";
            // 
            // txtCameraName14
            // 
            resources.ApplyResources(this.txtCameraName14, "txtCameraName14");
            this.txtCameraName14.Name = "txtCameraName14";
            // 
            // pnlCameraTitle15
            // 
            resources.ApplyResources(this.pnlCameraTitle15, "pnlCameraTitle15");
            this.pnlCameraTitle15.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle15.Controls.Add(this.txtCameraName15);
            this.pnlCameraTitle15.Name = "pnlCameraTitle15";
            // 
            // txtCameraName15
            // 
            resources.ApplyResources(this.txtCameraName15, "txtCameraName15");
            this.txtCameraName15.Name = "txtCameraName15";
            // 
            // pnlCameraTitle16
            // 
            resources.ApplyResources(this.pnlCameraTitle16, "pnlCameraTitle16");
            this.pnlCameraTitle16.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCameraTitle16.Controls.Add(this.txtCameraName16);
            this.pnlCameraTitle16.Name = "pnlCameraTitle16";
            // 
            // txtCameraName16
            // 
            resources.ApplyResources(this.txtCameraName16, "txtCameraName16");
            this.txtCameraName16.Name = "txtCameraName16";
            // 
            // panPanTiltType1
            // 
            resources.ApplyResources(this.panPanTiltType1, "panPanTiltType1");
            this.panPanTiltType1.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType1.Controls.Add(this.cboPanTiltType01);
            this.panPanTiltType1.Name = "panPanTiltType1";
            // 
            // cboPanTiltType01
            // 
            resources.ApplyResources(this.cboPanTiltType01, "cboPanTiltType01");
            this.cboPanTiltType01.DisplayMember = "ItemName";
            this.cboPanTiltType01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType01.FormattingEnabled = true;
            this.cboPanTiltType01.Name = "cboPanTiltType01";
            this.cboPanTiltType01.ValueMember = "itemValue";
            // 
            // panPanTiltType2
            // 
            resources.ApplyResources(this.panPanTiltType2, "panPanTiltType2");
            this.panPanTiltType2.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType2.Controls.Add(this.cboPanTiltType02);
            this.panPanTiltType2.Name = "panPanTiltType2";
            // 
            // cboPanTiltType02
            // 
            resources.ApplyResources(this.cboPanTiltType02, "cboPanTiltType02");
            this.cboPanTiltType02.DisplayMember = "ItemName";
            this.cboPanTiltType02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType02.FormattingEnabled = true;
            this.cboPanTiltType02.Name = "cboPanTiltType02";
            this.cboPanTiltType02.ValueMember = "ItemValue";
            // 
            // panPanTiltType3
            // 
            resources.ApplyResources(this.panPanTiltType3, "panPanTiltType3");
            this.panPanTiltType3.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType3.Controls.Add(this.cboPanTiltType03);
            this.panPanTiltType3.Name = "panPanTiltType3";
            // 
            // cboPanTiltType03
            // 
            resources.ApplyResources(this.cboPanTiltType03, "cboPanTiltType03");
            this.cboPanTiltType03.DisplayMember = "ItemName";
            this.cboPanTiltType03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType03.FormattingEnabled = true;
            this.cboPanTiltType03.Name = "cboPanTiltType03";
            this.cboPanTiltType03.ValueMember = "ItemValue";
            // 
            // panPanTiltType4
            // 
            resources.ApplyResources(this.panPanTiltType4, "panPanTiltType4");
            this.panPanTiltType4.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType4.Controls.Add(this.cboPanTiltType04);
            this.panPanTiltType4.Name = "panPanTiltType4";
            // 
            // cboPanTiltType04
            // 
            resources.ApplyResources(this.cboPanTiltType04, "cboPanTiltType04");
            this.cboPanTiltType04.DisplayMember = "ItemName";
            this.cboPanTiltType04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType04.FormattingEnabled = true;
            this.cboPanTiltType04.Name = "cboPanTiltType04";
            this.cboPanTiltType04.ValueMember = "ItemValue";
            // 
            // panPanTiltType5
            // 
            resources.ApplyResources(this.panPanTiltType5, "panPanTiltType5");
            this.panPanTiltType5.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType5.Controls.Add(this.cboPanTiltType05);
            this.panPanTiltType5.Name = "panPanTiltType5";
            // 
            // cboPanTiltType05
            // 
            resources.ApplyResources(this.cboPanTiltType05, "cboPanTiltType05");
            this.cboPanTiltType05.DisplayMember = "ItemName";
            this.cboPanTiltType05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType05.FormattingEnabled = true;
            this.cboPanTiltType05.Name = "cboPanTiltType05";
            this.cboPanTiltType05.ValueMember = "ItemValue";
            // 
            // panPanTiltType6
            // 
            resources.ApplyResources(this.panPanTiltType6, "panPanTiltType6");
            this.panPanTiltType6.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType6.Controls.Add(this.cboPanTiltType06);
            this.panPanTiltType6.Name = "panPanTiltType6";
            // 
            // cboPanTiltType06
            // 
            resources.ApplyResources(this.cboPanTiltType06, "cboPanTiltType06");
            this.cboPanTiltType06.DisplayMember = "ItemName";
            this.cboPanTiltType06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType06.FormattingEnabled = true;
            this.cboPanTiltType06.Name = "cboPanTiltType06";
            this.cboPanTiltType06.ValueMember = "ItemValue";
            // 
            // panPanTiltType7
            // 
            resources.ApplyResources(this.panPanTiltType7, "panPanTiltType7");
            this.panPanTiltType7.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType7.Controls.Add(this.cboPanTiltType07);
            this.panPanTiltType7.Name = "panPanTiltType7";
            // 
            // cboPanTiltType07
            // 
            resources.ApplyResources(this.cboPanTiltType07, "cboPanTiltType07");
            this.cboPanTiltType07.DisplayMember = "ItemName";
            this.cboPanTiltType07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType07.FormattingEnabled = true;
            this.cboPanTiltType07.Name = "cboPanTiltType07";
            this.cboPanTiltType07.ValueMember = "ItemValue";
            // 
            // panPanTiltType8
            // 
            resources.ApplyResources(this.panPanTiltType8, "panPanTiltType8");
            this.panPanTiltType8.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType8.Controls.Add(this.cboPanTiltType08);
            this.panPanTiltType8.Name = "panPanTiltType8";
            // 
            // cboPanTiltType08
            // 
            resources.ApplyResources(this.cboPanTiltType08, "cboPanTiltType08");
            this.cboPanTiltType08.DisplayMember = "ItemName";
            this.cboPanTiltType08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType08.FormattingEnabled = true;
            this.cboPanTiltType08.Name = "cboPanTiltType08";
            this.cboPanTiltType08.ValueMember = "ItemValue";
            // 
            // panPanTiltType9
            // 
            resources.ApplyResources(this.panPanTiltType9, "panPanTiltType9");
            this.panPanTiltType9.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType9.Controls.Add(this.cboPanTiltType09);
            this.panPanTiltType9.Name = "panPanTiltType9";
            // 
            // cboPanTiltType09
            // 
            resources.ApplyResources(this.cboPanTiltType09, "cboPanTiltType09");
            this.cboPanTiltType09.DisplayMember = "ItemName";
            this.cboPanTiltType09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType09.FormattingEnabled = true;
            this.cboPanTiltType09.Name = "cboPanTiltType09";
            this.cboPanTiltType09.ValueMember = "ItemValue";
            // 
            // panPanTiltType10
            // 
            resources.ApplyResources(this.panPanTiltType10, "panPanTiltType10");
            this.panPanTiltType10.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType10.Controls.Add(this.cboPanTiltType10);
            this.panPanTiltType10.Name = "panPanTiltType10";
            // 
            // cboPanTiltType10
            // 
            resources.ApplyResources(this.cboPanTiltType10, "cboPanTiltType10");
            this.cboPanTiltType10.DisplayMember = "ItemName";
            this.cboPanTiltType10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType10.FormattingEnabled = true;
            this.cboPanTiltType10.Name = "cboPanTiltType10";
            this.cboPanTiltType10.ValueMember = "ItemValue";
            // 
            // panPanTiltType11
            // 
            resources.ApplyResources(this.panPanTiltType11, "panPanTiltType11");
            this.panPanTiltType11.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType11.Controls.Add(this.cboPanTiltType11);
            this.panPanTiltType11.Name = "panPanTiltType11";
            // 
            // cboPanTiltType11
            // 
            resources.ApplyResources(this.cboPanTiltType11, "cboPanTiltType11");
            this.cboPanTiltType11.DisplayMember = "ItemName";
            this.cboPanTiltType11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType11.FormattingEnabled = true;
            this.cboPanTiltType11.Name = "cboPanTiltType11";
            this.cboPanTiltType11.ValueMember = "ItemValue";
            // 
            // panPanTiltType12
            // 
            resources.ApplyResources(this.panPanTiltType12, "panPanTiltType12");
            this.panPanTiltType12.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType12.Controls.Add(this.cboPanTiltType12);
            this.panPanTiltType12.Name = "panPanTiltType12";
            // 
            // cboPanTiltType12
            // 
            resources.ApplyResources(this.cboPanTiltType12, "cboPanTiltType12");
            this.cboPanTiltType12.DisplayMember = "ItemName";
            this.cboPanTiltType12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType12.FormattingEnabled = true;
            this.cboPanTiltType12.Name = "cboPanTiltType12";
            this.cboPanTiltType12.ValueMember = "ItemValue";
            // 
            // panPanTiltType13
            // 
            resources.ApplyResources(this.panPanTiltType13, "panPanTiltType13");
            this.panPanTiltType13.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType13.Controls.Add(this.cboPanTiltType13);
            this.panPanTiltType13.Name = "panPanTiltType13";
            // 
            // cboPanTiltType13
            // 
            resources.ApplyResources(this.cboPanTiltType13, "cboPanTiltType13");
            this.cboPanTiltType13.DisplayMember = "ItemName";
            this.cboPanTiltType13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType13.FormattingEnabled = true;
            this.cboPanTiltType13.Name = "cboPanTiltType13";
            this.cboPanTiltType13.ValueMember = "ItemValue";
            // 
            // panPanTiltType14
            // 
            resources.ApplyResources(this.panPanTiltType14, "panPanTiltType14");
            this.panPanTiltType14.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType14.Controls.Add(this.cboPanTiltType14);
            this.panPanTiltType14.Name = "panPanTiltType14";
            // 
            // cboPanTiltType14
            // 
            resources.ApplyResources(this.cboPanTiltType14, "cboPanTiltType14");
            this.cboPanTiltType14.DisplayMember = "ItemName";
            this.cboPanTiltType14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType14.FormattingEnabled = true;
            this.cboPanTiltType14.Name = "cboPanTiltType14";
            this.cboPanTiltType14.ValueMember = "ItemValue";
            // 
            // panPanTiltType15
            // 
            resources.ApplyResources(this.panPanTiltType15, "panPanTiltType15");
            this.panPanTiltType15.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType15.Controls.Add(this.cboPanTiltType15);
            this.panPanTiltType15.Name = "panPanTiltType15";
            // 
            // cboPanTiltType15
            // 
            resources.ApplyResources(this.cboPanTiltType15, "cboPanTiltType15");
            this.cboPanTiltType15.DisplayMember = "ItemName";
            this.cboPanTiltType15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType15.FormattingEnabled = true;
            this.cboPanTiltType15.Name = "cboPanTiltType15";
            this.cboPanTiltType15.ValueMember = "ItemValue";
            // 
            // panPanTiltType16
            // 
            resources.ApplyResources(this.panPanTiltType16, "panPanTiltType16");
            this.panPanTiltType16.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panPanTiltType16.Controls.Add(this.cboPanTiltType16);
            this.panPanTiltType16.Name = "panPanTiltType16";
            // 
            // cboPanTiltType16
            // 
            resources.ApplyResources(this.cboPanTiltType16, "cboPanTiltType16");
            this.cboPanTiltType16.DisplayMember = "ItemName";
            this.cboPanTiltType16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType16.FormattingEnabled = true;
            this.cboPanTiltType16.Name = "cboPanTiltType16";
            this.cboPanTiltType16.ValueMember = "ItemValue";
            // 
            // MiddleItemEquipmentHd300CameraSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemEquipmentHd300CameraRegistForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemEquipmentHd300CameraSettingForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnlCameraListPage.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlCameraTitle1.ResumeLayout(false);
            this.pnlCameraTitle1.PerformLayout();
            this.pnlCameraTitle2.ResumeLayout(false);
            this.pnlCameraTitle2.PerformLayout();
            this.pnlCameraTitle3.ResumeLayout(false);
            this.pnlCameraTitle3.PerformLayout();
            this.pnlCameraTitle4.ResumeLayout(false);
            this.pnlCameraTitle4.PerformLayout();
            this.pnlCameraTitle5.ResumeLayout(false);
            this.pnlCameraTitle5.PerformLayout();
            this.pnlCameraTitle6.ResumeLayout(false);
            this.pnlCameraTitle6.PerformLayout();
            this.pnlCameraTitle7.ResumeLayout(false);
            this.pnlCameraTitle7.PerformLayout();
            this.pnlCameraTitle8.ResumeLayout(false);
            this.pnlCameraTitle8.PerformLayout();
            this.pnlCameraTitle9.ResumeLayout(false);
            this.pnlCameraTitle9.PerformLayout();
            this.pnlCameraTitle10.ResumeLayout(false);
            this.pnlCameraTitle10.PerformLayout();
            this.pnlCameraTitle11.ResumeLayout(false);
            this.pnlCameraTitle11.PerformLayout();
            this.pnlCameraTitle12.ResumeLayout(false);
            this.pnlCameraTitle12.PerformLayout();
            this.pnlCameraTitle13.ResumeLayout(false);
            this.pnlCameraTitle13.PerformLayout();
            this.pnlCameraTitle14.ResumeLayout(false);
            this.pnlCameraTitle14.PerformLayout();
            this.pnlCameraTitle15.ResumeLayout(false);
            this.pnlCameraTitle15.PerformLayout();
            this.pnlCameraTitle16.ResumeLayout(false);
            this.pnlCameraTitle16.PerformLayout();
            this.panPanTiltType1.ResumeLayout(false);
            this.panPanTiltType2.ResumeLayout(false);
            this.panPanTiltType3.ResumeLayout(false);
            this.panPanTiltType4.ResumeLayout(false);
            this.panPanTiltType5.ResumeLayout(false);
            this.panPanTiltType6.ResumeLayout(false);
            this.panPanTiltType7.ResumeLayout(false);
            this.panPanTiltType8.ResumeLayout(false);
            this.panPanTiltType9.ResumeLayout(false);
            this.panPanTiltType10.ResumeLayout(false);
            this.panPanTiltType11.ResumeLayout(false);
            this.panPanTiltType12.ResumeLayout(false);
            this.panPanTiltType13.ResumeLayout(false);
            this.panPanTiltType14.ResumeLayout(false);
            this.panPanTiltType15.ResumeLayout(false);
            this.panPanTiltType16.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlCameraListPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.Label lblChannel1;
        private System.Windows.Forms.Label lblChannel2;
        private System.Windows.Forms.Label lblChannel3;
        private System.Windows.Forms.Label lblChannel5;
        private System.Windows.Forms.Label lblChannel6;
        private System.Windows.Forms.Label lblChannel7;
        private System.Windows.Forms.Label lblChannel8;
        private System.Windows.Forms.Label lblChannel9;
        private System.Windows.Forms.Label lblChannel10;
        private System.Windows.Forms.Label lblChannel11;
        private System.Windows.Forms.Label lblChannel12;
        private System.Windows.Forms.Label lblChannel13;
        private System.Windows.Forms.Label lblChannel14;
        private System.Windows.Forms.Label lblChannel15;
        private System.Windows.Forms.Label lblChannel16;
        private System.Windows.Forms.Label lblChannel17;
        private System.Windows.Forms.Label lblCameraTitlev;
        private System.Windows.Forms.Label lblPanTiltType;
        private System.Windows.Forms.Panel pnlCameraTitle1;
        private System.Windows.Forms.Panel pnlCameraTitle2;
        private System.Windows.Forms.Panel pnlCameraTitle3;
        private System.Windows.Forms.Panel pnlCameraTitle4;
        private System.Windows.Forms.Panel pnlCameraTitle5;
        private System.Windows.Forms.Panel pnlCameraTitle6;
        private System.Windows.Forms.Panel pnlCameraTitle7;
        private System.Windows.Forms.Panel pnlCameraTitle8;
        private System.Windows.Forms.Panel pnlCameraTitle9;
        private System.Windows.Forms.Panel pnlCameraTitle10;
        private System.Windows.Forms.Panel pnlCameraTitle11;
        private System.Windows.Forms.Panel pnlCameraTitle12;
        private System.Windows.Forms.Panel pnlCameraTitle13;
        private System.Windows.Forms.Panel pnlCameraTitle14;
        private System.Windows.Forms.Panel pnlCameraTitle15;
        private System.Windows.Forms.Panel pnlCameraTitle16;
        private System.Windows.Forms.Panel panPanTiltType1;
        private System.Windows.Forms.Panel panPanTiltType2;
        private System.Windows.Forms.Panel panPanTiltType3;
        private System.Windows.Forms.Panel panPanTiltType4;
        private System.Windows.Forms.Panel panPanTiltType5;
        private System.Windows.Forms.Panel panPanTiltType6;
        private System.Windows.Forms.Panel panPanTiltType7;
        private System.Windows.Forms.Panel panPanTiltType8;
        private System.Windows.Forms.Panel panPanTiltType9;
        private System.Windows.Forms.Panel panPanTiltType10;
        private System.Windows.Forms.Panel panPanTiltType11;
        private System.Windows.Forms.Panel panPanTiltType12;
        private System.Windows.Forms.Panel panPanTiltType13;
        private System.Windows.Forms.Panel panPanTiltType14;
        private System.Windows.Forms.Panel panPanTiltType15;
        private System.Windows.Forms.Panel panPanTiltType16;
        private System.Windows.Forms.TextBox txtCameraName01;
        private System.Windows.Forms.TextBox txtCameraName02;
        private System.Windows.Forms.TextBox txtCameraName03;
        private System.Windows.Forms.TextBox txtCameraName04;
        private System.Windows.Forms.TextBox txtCameraName05;
        private System.Windows.Forms.TextBox txtCameraName06;
        private System.Windows.Forms.TextBox txtCameraName07;
        private System.Windows.Forms.TextBox txtCameraName08;
        private System.Windows.Forms.TextBox txtCameraName09;
        private System.Windows.Forms.TextBox txtCameraName10;
        private System.Windows.Forms.TextBox txtCameraName11;
        private System.Windows.Forms.TextBox txtCameraName12;
        private System.Windows.Forms.TextBox txtCameraName13;
        private System.Windows.Forms.TextBox txtCameraName14;
        private System.Windows.Forms.TextBox txtCameraName15;
        private System.Windows.Forms.TextBox txtCameraName16;
        private System.Windows.Forms.ComboBox cboPanTiltType01;
        private System.Windows.Forms.ComboBox cboPanTiltType02;
        private System.Windows.Forms.ComboBox cboPanTiltType03;
        private System.Windows.Forms.ComboBox cboPanTiltType04;
        private System.Windows.Forms.ComboBox cboPanTiltType05;
        private System.Windows.Forms.ComboBox cboPanTiltType06;
        private System.Windows.Forms.ComboBox cboPanTiltType07;
        private System.Windows.Forms.ComboBox cboPanTiltType08;
        private System.Windows.Forms.ComboBox cboPanTiltType09;
        private System.Windows.Forms.ComboBox cboPanTiltType10;
        private System.Windows.Forms.ComboBox cboPanTiltType11;
        private System.Windows.Forms.ComboBox cboPanTiltType12;
        private System.Windows.Forms.ComboBox cboPanTiltType13;
        private System.Windows.Forms.ComboBox cboPanTiltType14;
        private System.Windows.Forms.ComboBox cboPanTiltType15;
        private System.Windows.Forms.ComboBox cboPanTiltType16;
        private System.Windows.Forms.Button btnSet;
    }
}
