using Lorvolin.Bus.Asx.Gui.SetupAp.Properties;

namespace Lorvolin.Bus.Asx.Gui.SetupAp {
    public class MiddleItemEquipmentGXE500EncoderCameraSettingForm : System.Windows.Forms.Form {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentGXE500EncoderCameraSettingForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlCameraListPage = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblChannel = new System.Windows.Forms.Label();
            this.lblChannel1 = new System.Windows.Forms.Label();
            this.lblChannel2 = new System.Windows.Forms.Label();
            this.lblChannel3 = new System.Windows.Forms.Label();
            this.lblChannel4 = new System.Windows.Forms.Label();
            this.lblCameraTitle = new System.Windows.Forms.Label();
            this.pnlCameraTitle1 = new System.Windows.Forms.Panel();
            this.txtCameraName01 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle2 = new System.Windows.Forms.Panel();
            this.txtCameraName02 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle3 = new System.Windows.Forms.Panel();
            this.txtCameraName03 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle4 = new System.Windows.Forms.Panel();
            this.txtCameraName04 = new System.Windows.Forms.TextBox();
            this.lblPanTiltType = new System.Windows.Forms.Label();
            this.panPanTiltType1 = new System.Windows.Forms.Panel();
            this.cboPanTiltType01 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType2 = new System.Windows.Forms.Panel();
            this.cboPanTiltType02 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType3 = new System.Windows.Forms.Panel();
            this.cboPanTiltType03 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType4 = new System.Windows.Forms.Panel();
            this.cboPanTiltType04 = new System.Windows.Forms.ComboBox();
            this.lblCompressType = new System.Windows.Forms.Label();
            this.pnlCompressType1 = new System.Windows.Forms.Panel();
            this.cboCompressType01 = new System.Windows.Forms.ComboBox();
            this.pnlCompressType2 = new System.Windows.Forms.Panel();
            this.cboCompressType02 = new System.Windows.Forms.ComboBox();
            this.pnlCompressType3 = new System.Windows.Forms.Panel();
            this.cboCompressType03 = new System.Windows.Forms.ComboBox();
            this.pnlCompressType4 = new System.Windows.Forms.Panel();
            this.cboCompressType04 = new System.Windows.Forms.ComboBox();
            this.lblResolutionType = new System.Windows.Forms.Label();
            this.pnlResolutionType1 = new System.Windows.Forms.Panel();
            this.cboResolutionType01 = new System.Windows.Forms.ComboBox();
            this.pnlResolutionType2 = new System.Windows.Forms.Panel();
            this.cboResolutionType02 = new System.Windows.Forms.ComboBox();
            this.pnlResolutionType3 = new System.Windows.Forms.Panel();
            this.cboResolutionType03 = new System.Windows.Forms.ComboBox();
            this.pnlResolutionType4 = new System.Windows.Forms.Panel();
            this.cboResolutionType04 = new System.Windows.Forms.ComboBox();
            this.lblFrameRate = new System.Windows.Forms.Label();
            this.pnlFrameRate1 = new System.Windows.Forms.Panel();
            this.cboFrameRate01 = new System.Windows.Forms.ComboBox();
            this.pnlFrameRate2 = new System.Windows.Forms.Panel();
            this.cboFrameRate02 = new System.Windows.Forms.ComboBox();
            this.pnlFrameRate3 = new System.Windows.Forms.Panel();
            this.cboFrameRate03 = new System.Windows.Forms.ComboBox();
            this.pnlFrameRate4 = new System.Windows.Forms.Panel();
            this.cboFrameRate04 = new System.Windows.Forms.ComboBox();
            this.lblStreamMode = new System.Windows.Forms.Label();
            this.pnlStreamMode1 = new System.Windows.Forms.Panel();
            this.cboStreamMode01 = new System.Windows.Forms.ComboBox();
            this.pnlStreamMode2 = new System.Windows.Forms.Panel();
            this.cboStreamMode02 = new System.Windows.Forms.ComboBox();
            this.pnlStreamMode3 = new System.Windows.Forms.Panel();
            this.cboStreamMode03 = new System.Windows.Forms.ComboBox();
            this.pnlStreamMode4 = new System.Windows.Forms.Panel();
            this.cboStreamMode04 = new System.Windows.Forms.ComboBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlCameraListPage.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlCameraTitle1.SuspendLayout();
            this.pnlCameraTitle2.SuspendLayout();
            this.pnlCameraTitle3.SuspendLayout();
            this.pnlCameraTitle4.SuspendLayout();
            this.panPanTiltType1.SuspendLayout();
            this.panPanTiltType2.SuspendLayout();
            this.panPanTiltType3.SuspendLayout();
            this.panPanTiltType4.SuspendLayout();
            this.pnlCompressType1.SuspendLayout();
            this.pnlCompressType2.SuspendLayout();
            this.pnlCompressType3.SuspendLayout();
            this.pnlCompressType4.SuspendLayout();
            this.pnlResolutionType1.SuspendLayout();
            this.pnlResolutionType2.SuspendLayout();
            this.pnlResolutionType3.SuspendLayout();
            this.pnlResolutionType4.SuspendLayout();
            this.pnlFrameRate1.SuspendLayout();
            this.pnlFrameRate2.SuspendLayout();
            this.pnlFrameRate3.SuspendLayout();
            this.pnlFrameRate4.SuspendLayout();
            this.pnlStreamMode1.SuspendLayout();
            this.pnlStreamMode2.SuspendLayout();
            this.pnlStreamMode3.SuspendLayout();
            this.pnlStreamMode4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.splitContainer1.Panel1.Controls.Add(this.lblTitle);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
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
            this.pnlCameraListPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.pnlCameraListPage.Controls.Add(this.btnOk);
            this.pnlCameraListPage.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.pnlCameraListPage, "pnlCameraListPage");
            this.pnlCameraListPage.Name = "pnlCameraListPage";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblChannel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblCameraTitle, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblPanTiltType, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressType, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlCompressType1, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlCompressType2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlCompressType3, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlCompressType4, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblResolutionType, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlResolutionType1, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlResolutionType2, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlResolutionType3, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlResolutionType4, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblFrameRate, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlFrameRate1, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlFrameRate2, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlFrameRate3, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlFrameRate4, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblStreamMode, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlStreamMode1, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlStreamMode2, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlStreamMode3, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlStreamMode4, 6, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblChannel
            // 
            this.lblChannel.AutoEllipsis = true;
            this.lblChannel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.ForeColor = System.Drawing.Color.White;
            this.lblChannel.Name = "lblChannel";
            // 
            // lblChannel1
            // 
            this.lblChannel1.AutoEllipsis = true;
            this.lblChannel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblChannel1, "lblChannel1");
            this.lblChannel1.ForeColor = System.Drawing.Color.White;
            this.lblChannel1.Name = "lblChannel1";
            // 
            // lblChannel2
            // 
            this.lblChannel2.AutoEllipsis = true;
            this.lblChannel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblChannel2, "lblChannel2");
            this.lblChannel2.ForeColor = System.Drawing.Color.White;
            this.lblChannel2.Name = "lblChannel2";
            // 
            // lblChannel3
            // 
            this.lblChannel3.AutoEllipsis = true;
            this.lblChannel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblChannel3, "lblChannel3");
            this.lblChannel3.ForeColor = System.Drawing.Color.White;
            this.lblChannel3.Name = "lblChannel3";
            // 
            // lblChannel4
            // 
            this.lblChannel4.AutoEllipsis = true;
            this.lblChannel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblChannel4, "lblChannel4");
            this.lblChannel4.ForeColor = System.Drawing.Color.White;
            this.lblChannel4.Name = "lblChannel4";
            // 
            // lblCameraTitle
            // 
            this.lblCameraTitle.AutoEllipsis = true;
            this.lblCameraTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCameraTitle, "lblCameraTitle");
            this.lblCameraTitle.ForeColor = System.Drawing.Color.White;
            this.lblCameraTitle.Name = "lblCameraTitle";
            // 
            // pnlCameraTitle1
            // 
            this.pnlCameraTitle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCameraTitle1.Controls.Add(this.txtCameraName01);
            resources.ApplyResources(this.pnlCameraTitle1, "pnlCameraTitle1");
            this.pnlCameraTitle1.Name = "pnlCameraTitle1";
            // 
            // txtCameraName01
            // 
            resources.ApplyResources(this.txtCameraName01, "txtCameraName01");
            this.txtCameraName01.Name = "txtCameraName01";
            // 
            // pnlCameraTitle2
            // 
            this.pnlCameraTitle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCameraTitle2.Controls.Add(this.txtCameraName02);
            resources.ApplyResources(this.pnlCameraTitle2, "pnlCameraTitle2");
            this.pnlCameraTitle2.Name = "pnlCameraTitle2";
            // 
            // txtCameraName02
            // 
            resources.ApplyResources(this.txtCameraName02, "txtCameraName02");
            this.txtCameraName02.Name = "txtCameraName02";
            // 
            // pnlCameraTitle3
            // 
            this.pnlCameraTitle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCameraTitle3.Controls.Add(this.txtCameraName03);
            resources.ApplyResources(this.pnlCameraTitle3, "pnlCameraTitle3");
            this.pnlCameraTitle3.Name = "pnlCameraTitle3";
            // 
            // txtCameraName03
            // 
            resources.ApplyResources(this.txtCameraName03, "txtCameraName03");
            this.txtCameraName03.Name = "txtCameraName03";
            // 
            // pnlCameraTitle4
            // 
            this.pnlCameraTitle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCameraTitle4.Controls.Add(this.txtCameraName04);
            resources.ApplyResources(this.pnlCameraTitle4, "pnlCameraTitle4");
            this.pnlCameraTitle4.Name = "pnlCameraTitle4";
            // 
            // txtCameraName04
            // 
            resources.ApplyResources(this.txtCameraName04, "txtCameraName04");
            this.txtCameraName04.Name = "txtCameraName04";
            // 
            // lblPanTiltType
            // 
            this.lblPanTiltType.AutoEllipsis = true;
            this.lblPanTiltType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblPanTiltType, "lblPanTiltType");
            this.lblPanTiltType.ForeColor = System.Drawing.Color.White;
            this.lblPanTiltType.Name = "lblPanTiltType";
            // 
            // panPanTiltType1
            // 
            this.panPanTiltType1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panPanTiltType1.Controls.Add(this.cboPanTiltType01);
            resources.ApplyResources(this.panPanTiltType1, "panPanTiltType1");
            this.panPanTiltType1.Name = "panPanTiltType1";
            // 
            // cboPanTiltType01
            // 
            this.cboPanTiltType01.DisplayMember = "ItemName";
            this.cboPanTiltType01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType01.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType01, "cboPanTiltType01");
            this.cboPanTiltType01.Name = "cboPanTiltType01";
            this.cboPanTiltType01.ValueMember = "ItemValue";
            // 
            // panPanTiltType2
            // 
            this.panPanTiltType2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panPanTiltType2.Controls.Add(this.cboPanTiltType02);
            resources.ApplyResources(this.panPanTiltType2, "panPanTiltType2");
            this.panPanTiltType2.Name = "panPanTiltType2";
            // 
            // cboPanTiltType02
            // 
            this.cboPanTiltType02.DisplayMember = "ItemName";
            this.cboPanTiltType02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType02.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType02, "cboPanTiltType02");
            this.cboPanTiltType02.Name = "cboPanTiltType02";
            this.cboPanTiltType02.ValueMember = "ItemValue";
            // 
            // panPanTiltType3
            // 
            this.panPanTiltType3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panPanTiltType3.Controls.Add(this.cboPanTiltType03);
            resources.ApplyResources(this.panPanTiltType3, "panPanTiltType3");
            this.panPanTiltType3.Name = "panPanTiltType3";
            // 
            // cboPanTiltType03
            // 
            this.cboPanTiltType03.DisplayMember = "ItemName";
            this.cboPanTiltType03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType03.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType03, "cboPanTiltType03");
            this.cboPanTiltType03.Name = "cboPanTiltType03";
            this.cboPanTiltType03.ValueMember = "ItemValue";
            // 
            // panPanTiltType4
            // 
            this.panPanTiltType4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panPanTiltType4.Controls.Add(this.cboPanTiltType04);
            resources.ApplyResources(this.panPanTiltType4, "panPanTiltType4");
            this.panPanTiltType4.Name = "panPanTiltType4";
            // 
            // cboPanTiltType04
            // 
            this.cboPanTiltType04.DisplayMember = "ItemName";
            this.cboPanTiltType04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType04.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType04, "cboPanTiltType04");
            this.cboPanTiltType04.Name = "cboPanTiltType04";
            this.cboPanTiltType04.ValueMember = "ItemValue";
            // 
            // lblCompressType
            // 
            this.lblCompressType.AutoEllipsis = true;
            this.lblCompressType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCompressType, "lblCompressType");
            this.lblCompressType.ForeColor = System.Drawing.Color.White;
            this.lblCompressType.Name = "lblCompressType";
            // 
            // pnlCompressType1
            // 
            this.pnlCompressType1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCompressType1.Controls.Add(this.cboCompressType01);
            resources.ApplyResources(this.pnlCompressType1, "pnlCompressType1");
            this.pnlCompressType1.Name = "pnlCompressType1";
            // 
            // cboCompressType01
            // 
            this.cboCompressType01.DisplayMember = "ItemName";
            this.cboCompressType01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompressType01.FormattingEnabled = true;
            resources.ApplyResources(this.cboCompressType01, "cboCompressType01");
            this.cboCompressType01.Name = "cboCompressType01";
            this.cboCompressType01.ValueMember = "ItemValue";
            // 
            // pnlCompressType2
            // 
            this.pnlCompressType2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCompressType2.Controls.Add(this.cboCompressType02);
            resources.ApplyResources(this.pnlCompressType2, "pnlCompressType2");
            this.pnlCompressType2.Name = "pnlCompressType2";
            // 
            // cboCompressType02
            // 
            this.cboCompressType02.DisplayMember = "ItemName";
            this.cboCompressType02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompressType02.FormattingEnabled = true;
            resources.ApplyResources(this.cboCompressType02, "cboCompressType02");
            this.cboCompressType02.Name = "cboCompressType02";
            this.cboCompressType02.ValueMember = "ItemValue";
            // 
            // pnlCompressType3
            // 
            this.pnlCompressType3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCompressType3.Controls.Add(this.cboCompressType03);
            resources.ApplyResources(this.pnlCompressType3, "pnlCompressType3");
            this.pnlCompressType3.Name = "pnlCompressType3";
            // 
            // cboCompressType03
            // 
            this.cboCompressType03.DisplayMember = "ItemName";
            this.cboCompressType03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompressType03.FormattingEnabled = true;
            resources.ApplyResources(this.cboCompressType03, "cboCompressType03");
            this.cboCompressType03.Name = "cboCompressType03";
            this.cboCompressType03.ValueMember = "ItemValue";
            // 
            // pnlCompressType4
            // 
            this.pnlCompressType4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCompressType4.Controls.Add(this.cboCompressType04);
            resources.ApplyResources(this.pnlCompressType4, "pnlCompressType4");
            this.pnlCompressType4.Name = "pnlCompressType4";
            // 
            // cboCompressType04
            // 
            this.cboCompressType04.DisplayMember = "ItemName";
            this.cboCompressType04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompressType04.FormattingEnabled = true;
            resources.ApplyResources(this.cboCompressType04, "cboCompressType04");
            this.cboCompressType04.Name = "cboCompressType04";
            this.cboCompressType04.ValueMember = "ItemValue";
            // 
            // lblResolutionType
            // 
            this.lblResolutionType.AutoEllipsis = true;
            this.lblResolutionType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblResolutionType, "lblResolutionType");
            this.lblResolutionType.ForeColor = System.Drawing.Color.White;
            this.lblResolutionType.Name = "lblResolutionType";
            // 
            // pnlResolutionType1
            // 
            this.pnlResolutionType1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlResolutionType1.Controls.Add(this.cboResolutionType01);
            resources.ApplyResources(this.pnlResolutionType1, "pnlResolutionType1");
            this.pnlResolutionType1.Name = "pnlResolutionType1";
            // 
            // cboResolutionType01
            // 
            this.cboResolutionType01.DisplayMember = "ItemName";
            this.cboResolutionType01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResolutionType01.FormattingEnabled = true;
            resources.ApplyResources(this.cboResolutionType01, "cboResolutionType01");
            this.cboResolutionType01.Name = "cboResolutionType01";
            this.cboResolutionType01.ValueMember = "ItemValue";
            // 
            // pnlResolutionType2
            // 
            this.pnlResolutionType2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlResolutionType2.Controls.Add(this.cboResolutionType02);
            resources.ApplyResources(this.pnlResolutionType2, "pnlResolutionType2");
            this.pnlResolutionType2.Name = "pnlResolutionType2";
            // 
            // cboResolutionType02
            // 
            this.cboResolutionType02.DisplayMember = "ItemName";
            this.cboResolutionType02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResolutionType02.FormattingEnabled = true;
            resources.ApplyResources(this.cboResolutionType02, "cboResolutionType02");
            this.cboResolutionType02.Name = "cboResolutionType02";
            this.cboResolutionType02.ValueMember = "ItemValue";
            // 
            // pnlResolutionType3
            // 
            this.pnlResolutionType3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlResolutionType3.Controls.Add(this.cboResolutionType03);
            resources.ApplyResources(this.pnlResolutionType3, "pnlResolutionType3");
            this.pnlResolutionType3.Name = "pnlResolutionType3";
            // 
            // cboResolutionType03
            // 
            this.cboResolutionType03.DisplayMember = "ItemName";
            this.cboResolutionType03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResolutionType03.FormattingEnabled = true;
            resources.ApplyResources(this.cboResolutionType03, "cboResolutionType03");
            this.cboResolutionType03.Name = "cboResolutionType03";
            this.cboResolutionType03.ValueMember = "ItemValue";
            // 
            // pnlResolutionType4
            // 
            this.pnlResolutionType4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlResolutionType4.Controls.Add(this.cboResolutionType04);
            resources.ApplyResources(this.pnlResolutionType4, "pnlResolutionType4");
            this.pnlResolutionType4.Name = "pnlResolutionType4";
            // 
            // cboResolutionType04
            // 
            this.cboResolutionType04.DisplayMember = "ItemName";
            this.cboResolutionType04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResolutionType04.FormattingEnabled = true;
            resources.ApplyResources(this.cboResolutionType04, "cboResolutionType04");
            this.cboResolutionType04.Name = "cboResolutionType04";
            this.cboResolutionType04.ValueMember = "ItemValue";
            // 
            // lblFrameRate
            // 
            this.lblFrameRate.AutoEllipsis = true;
            resources.ApplyResources(this.lblFrameRate, "lblFrameRate");
            this.lblFrameRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblFrameRate.ForeColor = System.Drawing.Color.White;
            this.lblFrameRate.Name = "lblFrameRate";
            // 
            // pnlFrameRate1
            // 
            this.pnlFrameRate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFrameRate1.Controls.Add(this.cboFrameRate01);
            resources.ApplyResources(this.pnlFrameRate1, "pnlFrameRate1");
            this.pnlFrameRate1.Name = "pnlFrameRate1";
            // 
            // cboFrameRate01
            // 
            this.cboFrameRate01.DisplayMember = "ItemName";
            this.cboFrameRate01.DropDownHeight = 500;
            this.cboFrameRate01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRate01.FormattingEnabled = true;
            resources.ApplyResources(this.cboFrameRate01, "cboFrameRate01");
            this.cboFrameRate01.Name = "cboFrameRate01";
            this.cboFrameRate01.ValueMember = "ItemValue";
            // 
            // pnlFrameRate2
            // 
            this.pnlFrameRate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFrameRate2.Controls.Add(this.cboFrameRate02);
            resources.ApplyResources(this.pnlFrameRate2, "pnlFrameRate2");
            this.pnlFrameRate2.Name = "pnlFrameRate2";
            // 
            // cboFrameRate02
            // 
            this.cboFrameRate02.DisplayMember = "ItemName";
            this.cboFrameRate02.DropDownHeight = 500;
            this.cboFrameRate02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRate02.FormattingEnabled = true;
            resources.ApplyResources(this.cboFrameRate02, "cboFrameRate02");
            this.cboFrameRate02.Name = "cboFrameRate02";
            this.cboFrameRate02.ValueMember = "ItemValue";
            // 
            // pnlFrameRate3
            // 
            this.pnlFrameRate3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFrameRate3.Controls.Add(this.cboFrameRate03);
            resources.ApplyResources(this.pnlFrameRate3, "pnlFrameRate3");
            this.pnlFrameRate3.Name = "pnlFrameRate3";
            // 
            // cboFrameRate03
            // 
            this.cboFrameRate03.DisplayMember = "ItemName";
            this.cboFrameRate03.DropDownHeight = 500;
            this.cboFrameRate03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRate03.FormattingEnabled = true;
            resources.ApplyResources(this.cboFrameRate03, "cboFrameRate03");
            this.cboFrameRate03.Name = "cboFrameRate03";
            this.cboFrameRate03.ValueMember = "ItemValue";
            // 
            // pnlFrameRate4
            // 
            this.pnlFrameRate4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFrameRate4.Controls.Add(this.cboFrameRate04);
            resources.ApplyResources(this.pnlFrameRate4, "pnlFrameRate4");
            this.pnlFrameRate4.Name = "pnlFrameRate4";
            // 
            // cboFrameRate04
            // 
            this.cboFrameRate04.DisplayMember = "ItemName";
            this.cboFrameRate04.DropDownHeight = 500;
            this.cboFrameRate04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRate04.DropDownWidth = 100;
            this.cboFrameRate04.FormattingEnabled = true;
            resources.ApplyResources(this.cboFrameRate04, "cboFrameRate04");
            this.cboFrameRate04.Name = "cboFrameRate04";
            this.cboFrameRate04.ValueMember = "ItemValue";
            // 
            // lblStreamMode
            // 
            this.lblStreamMode.AutoEllipsis = true;
            resources.ApplyResources(this.lblStreamMode, "lblStreamMode");
            this.lblStreamMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblStreamMode.ForeColor = System.Drawing.Color.White;
            this.lblStreamMode.Name = "lblStreamMode";
            // 
            // pnlStreamMode1
            // 
            this.pnlStreamMode1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStreamMode1.Controls.Add(this.cboStreamMode01);
            resources.ApplyResources(this.pnlStreamMode1, "pnlStreamMode1");
            this.pnlStreamMode1.Name = "pnlStreamMode1";
            // 
            // cboStreamMode01
            // 
            this.cboStreamMode01.DisplayMember = "ItemName";
            this.cboStreamMode01.DropDownHeight = 500;
            this.cboStreamMode01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStreamMode01.FormattingEnabled = true;
            resources.ApplyResources(this.cboStreamMode01, "cboStreamMode01");
            this.cboStreamMode01.Name = "cboStreamMode01";
            this.cboStreamMode01.ValueMember = "ItemValue";
            // 
            // pnlStreamMode2
            // 
            this.pnlStreamMode2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStreamMode2.Controls.Add(this.cboStreamMode02);
            resources.ApplyResources(this.pnlStreamMode2, "pnlStreamMode2");
            this.pnlStreamMode2.Name = "pnlStreamMode2";
            // 
            // cboStreamMode02
            // 
            this.cboStreamMode02.DisplayMember = "ItemName";
            this.cboStreamMode02.DropDownHeight = 500;
            this.cboStreamMode02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStreamMode02.FormattingEnabled = true;
            resources.ApplyResources(this.cboStreamMode02, "cboStreamMode02");
            this.cboStreamMode02.Name = "cboStreamMode02";
            this.cboStreamMode02.ValueMember = "ItemValue";
            // 
            // pnlStreamMode3
            // 
            this.pnlStreamMode3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStreamMode3.Controls.Add(this.cboStreamMode03);
            resources.ApplyResources(this.pnlStreamMode3, "pnlStreamMode3");
            this.pnlStreamMode3.Name = "pnlStreamMode3";
            // 
            // cboStreamMode03
            // 
            this.cboStreamMode03.DisplayMember = "ItemName";
            this.cboStreamMode03.DropDownHeight = 500;
            this.cboStreamMode03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStreamMode03.FormattingEnabled = true;
            resources.ApplyResources(this.cboStreamMode03, "cboStreamMode03");
            this.cboStreamMode03.Name = "cboStreamMode03";
            this.cboStreamMode03.ValueMember = "ItemValue";
            // 
            // pnlStreamMode4
            // 
            this.pnlStreamMode4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStreamMode4.Controls.Add(this.cboStreamMode04);
            resources.ApplyResources(this.pnlStreamMode4, "pnlStreamMode4");
            this.pnlStreamMode4.Name = "pnlStreamMode4";
            // 
            // cboStreamMode04
            // 
            this.cboStreamMode04.DisplayMember = "ItemName";
            this.cboStreamMode04.DropDownHeight = 500;
            this.cboStreamMode04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStreamMode04.FormattingEnabled = true;
            resources.ApplyResources(this.cboStreamMode04, "cboStreamMode04");
            this.cboStreamMode04.Name = "cboStreamMode04";
            this.cboStreamMode04.ValueMember = "ItemValue";
            // 
            // MiddleItemEquipmentGXE500EncoderCameraSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemEquipmentGXE500EncoderCameraSettingForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemEquipmentGXE500EncoderCameraSettingForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnlCameraListPage.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlCameraTitle1.ResumeLayout(false);
            this.pnlCameraTitle1.PerformLayout();
            this.pnlCameraTitle2.ResumeLayout(false);
            this.pnlCameraTitle2.PerformLayout();
            this.pnlCameraTitle3.ResumeLayout(false);
            this.pnlCameraTitle3.PerformLayout();
            this.pnlCameraTitle4.ResumeLayout(false);
            this.pnlCameraTitle4.PerformLayout();
            this.panPanTiltType1.ResumeLayout(false);
            this.panPanTiltType2.ResumeLayout(false);
            this.panPanTiltType3.ResumeLayout(false);
            this.panPanTiltType4.ResumeLayout(false);
            this.pnlCompressType1.ResumeLayout(false);
            this.pnlCompressType2.ResumeLayout(false);
            this.pnlCompressType3.ResumeLayout(false);
            this.pnlCompressType4.ResumeLayout(false);
            this.pnlResolutionType1.ResumeLayout(false);
            this.pnlResolutionType2.ResumeLayout(false);
            this.pnlResolutionType3.ResumeLayout(false);
            this.pnlResolutionType4.ResumeLayout(false);
            this.pnlFrameRate1.ResumeLayout(false);
            this.pnlFrameRate2.ResumeLayout(false);
            this.pnlFrameRate3.ResumeLayout(false);
            this.pnlFrameRate4.ResumeLayout(false);
            this.pnlStreamMode1.ResumeLayout(false);
            this.pnlStreamMode2.ResumeLayout(false);
            this.pnlStreamMode3.ResumeLayout(false);
            this.pnlStreamMode4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlCameraListPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.Label lblCameraTitle;
        private System.Windows.Forms.Label lblPanTiltType;
        private System.Windows.Forms.Label lblCompressType;
        private System.Windows.Forms.Label lblChannel1;
        private System.Windows.Forms.Label lblChannel2;
        private System.Windows.Forms.Label lblChannel3;
        private System.Windows.Forms.Label lblChannel4;
        private System.Windows.Forms.Panel pnlCameraTitle1;
        private System.Windows.Forms.Panel pnlCameraTitle2;
        private System.Windows.Forms.Panel pnlCameraTitle3;
        private System.Windows.Forms.Panel pnlCameraTitle4;
        private System.Windows.Forms.Panel panPanTiltType1;
        private System.Windows.Forms.Panel panPanTiltType2;
        private System.Windows.Forms.Panel panPanTiltType3;
        private System.Windows.Forms.Panel panPanTiltType4;
        private System.Windows.Forms.Panel pnlCompressType1;
        private System.Windows.Forms.Panel pnlCompressType2;
        private System.Windows.Forms.Panel pnlCompressType3;
        private System.Windows.Forms.Panel pnlCompressType4;
        private System.Windows.Forms.TextBox txtCameraName01;
        private System.Windows.Forms.TextBox txtCameraName02;
        private System.Windows.Forms.TextBox txtCameraName03;
        private System.Windows.Forms.TextBox txtCameraName04;
        private System.Windows.Forms.ComboBox cboPanTiltType01;
        private System.Windows.Forms.ComboBox cboPanTiltType02;
        private System.Windows.Forms.ComboBox cboPanTiltType03;
        private System.Windows.Forms.ComboBox cboPanTiltType04;
        private System.Windows.Forms.ComboBox cboCompressType01;
        private System.Windows.Forms.ComboBox cboCompressType02;
        private System.Windows.Forms.ComboBox cboCompressType03;
        private System.Windows.Forms.ComboBox cboCompressType04;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel pnlStreamMode1;
        private System.Windows.Forms.Panel pnlFrameRate2;
        private System.Windows.Forms.Panel pnlStreamMode3;
        private System.Windows.Forms.Panel pnlFrameRate4;
        private System.Windows.Forms.ComboBox cboFrameRate04;
        private System.Windows.Forms.Panel pnlFrameRate1;
        private System.Windows.Forms.Panel pnlStreamMode2;
        private System.Windows.Forms.Panel pnlFrameRate3;
        private System.Windows.Forms.Panel pnlStreamMode4;
        private System.Windows.Forms.ComboBox cboStreamMode04;
        private System.Windows.Forms.Panel pnlResolutionType4;
        private System.Windows.Forms.ComboBox cboResolutionType04;
        private System.Windows.Forms.Panel pnlResolutionType3;
        private System.Windows.Forms.ComboBox cboResolutionType03;
        private System.Windows.Forms.Panel pnlResolutionType2;
        private System.Windows.Forms.ComboBox cboResolutionType02;
        private System.Windows.Forms.Panel pnlResolutionType1;
        private System.Windows.Forms.ComboBox cboResolutionType01;
        private System.Windows.Forms.Label lblResolutionType;
        private System.Windows.Forms.Label lblStreamMode;
        private System.Windows.Forms.Label lblFrameRate;
        private System.Windows.Forms.ComboBox cboFrameRate01;
        private System.Windows.Forms.ComboBox cboFrameRate02;
        private System.Windows.Forms.ComboBox cboFrameRate03;
        private System.Windows.Forms.ComboBox cboStreamMode01;
        private System.Windows.Forms.ComboBox cboStreamMode02;
        private System.Windows.Forms.ComboBox cboStreamMode03;

        #region フィールド変数
        /// <summary>
        /// リソース管理を行うResourceManagerクラスのインスタンス
        /// </summary>
        private System.Resources.ResourceManager _resourceManager =
            new System.Resources.ResourceManager(
                "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                typeof(MiddleItemEquipmentCameraSettingForm).Assembly);
        /// <summary>
        /// 画面に表示するカメラの最大台数
        /// </summary>
        private const int DISP_MAX_CAMERA_COUNT = 4;

        /// <summary>
        /// 各カメラ領域内のコントローラのリスト
        /// </summary>
        private System.Collections.Generic.SortedList<int, ctlCameraInfo> _ctlCameraInfoList =
            new System.Collections.Generic.SortedList<int, ctlCameraInfo>();


        /// <summary>
        /// 登録済みカメラのリスト
        /// </summary>
        private System.Collections.Generic.SortedList<int, Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel> _cameraInfoList =
            new System.Collections.Generic.SortedList<int, Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel>();

        //パンチルト//
        private PanTiltTypeItem[] _panTiltTypeItems = new PanTiltTypeItem[2];
        //設定しない//
        private UnknownItem[] _unknownItems = new UnknownItem[1];

        private string _dispCatalogName;
        private int _getTarget;
        private string _IpAddress;
        private int _resolutionType;
        private int _setAlready;

        /// <summary>
        /// カメラごとの設定コントロールを保持します。
        /// </summary>
        private struct ctlCameraInfo {
            public System.Windows.Forms.TextBox CameraName;
            public System.Windows.Forms.ComboBox PanTiltType;
            public System.Windows.Forms.ComboBox CompressType;
            public System.Windows.Forms.ComboBox ResolutionType;
            public System.Windows.Forms.ComboBox FrameRate;
            public System.Windows.Forms.ComboBox StreamType;
        }
        #endregion

        #region constructor
        /// <summary>
        /// カメラ情報を設定するクラスのコンストラクタです。
        /// </summary>
        /// <param name="cameraList">デフォルトカメラ情報のリスト</param>
        /// <param name="okFlag">OKボタンが押された時のlFlag</param>
        /// <param name="maxCamera">機器に接続できるカメラ台数</param>
        public
        MiddleItemEquipmentGXE500EncoderCameraSettingForm
        (
            System.Collections.Generic.SortedList
                <int
                    , Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel
                >
                cameraList,
            int okFlag,
            int maxCamera
        )
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print
                ("SetupAp",
                 Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace,
                 "MiddleItemEquipmentGXE500EncoderCameraSettingForm.MiddleItemEquipmentGXE500EncoderCameraSettingForm()");
            this.InitializeComponent();
            //プロパティ値のセット・初期化
            this._cameraInfoList = cameraList;
            this._setAlready = okFlag;
        }
        #endregion

        #region private method
        /// <summary>
        /// フォームが表示される前に発生するイベントです。
        /// 初期化処理を行います。
        /// </summary>
        private void MiddleItemEquipmentGXE500EncoderCameraSettingForm_Load
        (
            object sender,
            System.EventArgs e
        )
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print
                ("SetupAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace,
                 "MiddleItemEquipmentGXE500EncoderCameraSettingForm.MiddleItemEquipmentGXE500EncoderCameraSettingForm_Load() Start");
            System.Windows.Forms.Cursor preCursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            //コントロールリストを作成する
            this.CreateControlList();
            //セレクトアイテムの作成
            this.CreateSelectItems();
            //カメラ情報を設定する
            this.SetCameraInfoList();
            foreach ( System.Collections.Generic.KeyValuePair<int, ctlCameraInfo>
                      cameraControlGroup in
                      this._ctlCameraInfoList ) {
                cameraControlGroup.Value.CompressType.SelectedIndexChanged
                    += new System.EventHandler(cboCompressType_SelectedIndexChanged);
            }

            System.Windows.Forms.Cursor.Current = preCursor;

            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print
                ("SetupAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace,
                 "MiddleItemEquipmentGXE500EncoderCameraSettingForm.MiddleItemEquipmentGXE500EncoderCameraSettingForm_Load() End");
        }

        /// <summary>
        /// OKボタン押下のイベント
        /// </summary>
        private void btnOk_Click
        (
            object sender,
            System.EventArgs e
        )
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print
                ("SetupAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace,
                 "MiddleItemEquipmentGXE500EncoderCameraSettingForm.btnOk_Click()");

            System.Windows.Forms.Cursor preCursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            //管理者権限チェック
            if ( !SetupData.Instance.AdminFlag ) {
                System.Windows.Forms.MessageBox.Show
                    (this._resourceManager.GetString
                         ("COM_MSG_TEXT_NO_ORDER"),
                     this._resourceManager.GetString
                         ("COM_MSG_CAPTION_SET"),
                     System.Windows.Forms.MessageBoxButtons.OK,
                     System.Windows.Forms.MessageBoxIcon.Asterisk);
                System.Windows.Forms.Cursor.Current = preCursor;
                return;
            }
            //入力確認処理
            if ( !this.CheckCameraInfo() ) {
                System.Windows.Forms.MessageBox.Show
                    (this._resourceManager.GetString
                         ("COM_MSG_TEXT_OUTOFUSE"),
                     this._resourceManager.GetString
                         ("COM_MSG_CAPTION_INPUTERR"),
                     System.Windows.Forms.MessageBoxButtons.OK,
                     System.Windows.Forms.MessageBoxIcon.Warning);
                System.Windows.Forms.Cursor.Current = preCursor;
                return;
            }
            foreach ( System.Collections.Generic.KeyValuePair
                          <int, Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel>
                          cameraControlGroupList in
                              this._cameraInfoList ) {
                ctlCameraInfo cameraControlGroup;
                if (
                    this._ctlCameraInfoList.TryGetValue
                        (cameraControlGroupList.Key,
                         out cameraControlGroup) ) {
                    cameraControlGroupList.Value.CameraName = cameraControlGroup.CameraName.Text;

                    //カタログ名・端子「タイプ」識別用コード
                    cameraControlGroupList.Value.DispCatalogName = this._dispCatalogName;
                    cameraControlGroupList.Value.PanTiltType = cameraControlGroup.PanTiltType.SelectedValue == null
                        ? cameraControlGroupList.Value.PanTiltType : (int)cameraControlGroup.PanTiltType.SelectedValue;

                    //取得するストリームの判定
                    cameraControlGroupList.Value.GetTarget = this._getTarget;

                    cameraControlGroupList.Value.CompressType = (int)cameraControlGroup.CompressType.SelectedValue;

                    cameraControlGroupList.Value.FtpPortNo = (int)cameraControlGroup.CompressType.SelectedValue;

                    cameraControlGroupList.Value.ResolutionType = (int)cameraControlGroup.ResolutionType.SelectedValue;

                    if ( (int)cameraControlGroup.CompressType.SelectedValue == 1 ) {
                        cameraControlGroupList.Value.FrameRate = (float)(int)cameraControlGroup.FrameRate.SelectedValue / 10;
                    }
                    else {
                        cameraControlGroupList.Value.FrameRate = (float)(int)cameraControlGroup.FrameRate.SelectedValue / 10;
                    }

                    cameraControlGroupList.Value.StreamType = (int)cameraControlGroup.StreamType.SelectedValue;
                                        
                    cameraControlGroupList.Value.IPAddress = this._IpAddress;

                }
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();

            System.Windows.Forms.Cursor.Current = preCursor;

        }

        /// <summary>
        /// 圧縮方式コンボボックスSelectedIndexChangedのイベント
        /// </summary>
        private void cboCompressType_SelectedIndexChanged
        (
            object sender,
            System.EventArgs e
        )
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print
                ("SetupAp",
                 Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace,
                 "MiddleItemEquipmentGXE500EncoderCameraSettingForm.cboCompressType_SelectedIndexChanged()");

            foreach ( System.Collections.Generic.KeyValuePair<int, ctlCameraInfo>
                          cameraControlGroup in
                              this._ctlCameraInfoList ) {
                cameraControlGroup.Value.CompressType.SelectedIndexChanged
                    -= new System.EventHandler(cboCompressType_SelectedIndexChanged);
            }

            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraInfo;
            System.Windows.Forms.ComboBox compressType = (System.Windows.Forms.ComboBox)sender;
            foreach ( System.Collections.Generic.KeyValuePair<int, ctlCameraInfo>
                      cameraControlGroup in
                          this._ctlCameraInfoList ) {
                //送信元の圧縮方式コンボボックスのあるCtlを特定し、変更されたCtlだけ処理を実施
                if ( cameraControlGroup.Value.CompressType.Name.Equals(compressType.Name)
                     &&
                     this._cameraInfoList.TryGetValue
                         (cameraControlGroup.Key,
                          out cameraInfo) ) {
                    //選択されている圧縮方式に合わせて、解像度を変更する
                    this.SetResolutionTypeItem(cameraControlGroup, cameraInfo);
                    //選択されている圧縮方式に合わせて、フレームレートを変更する
                    this.SetFrameRateItem(cameraControlGroup, cameraInfo);
                    //選択されている圧縮方式に合わせて、ストリームを変更する
                    this.SetStreamModeItem(cameraControlGroup, cameraInfo);
                }
            }

            foreach ( System.Collections.Generic.KeyValuePair<int, ctlCameraInfo>
                          cameraControlGroup in
                              this._ctlCameraInfoList ) {
                cameraControlGroup.Value.CompressType.SelectedIndexChanged
                    += new System.EventHandler(cboCompressType_SelectedIndexChanged);
            }
        }


        /// <summary>
        /// カメラ情報一覧を表示します。
        /// </summary>
        private void SetCameraInfoList()
        {
            
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print
                ("SetupAp",
                 Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace,
                 "MiddleItemEquipmentGXE500EncoderCameraSettingForm.SetCameraInfoList()");

            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraInfo;
            foreach ( System.Collections.Generic.KeyValuePair<int, ctlCameraInfo> cameraControlGroup in this._ctlCameraInfoList ) {
                //指定したカメラ情報を持っている場合は処理を継続
                if ( this._cameraInfoList.TryGetValue(cameraControlGroup.Key, out cameraInfo) ) {
                    //カメラ名
                    if (cameraControlGroup.Value.CameraName.Equals(null)) {
                        cameraControlGroup.Value.CameraName.Text = "";
                    }
                    else {
                        cameraControlGroup.Value.CameraName.Text = cameraInfo.CameraName;
                    }
                    
                    //エンコーダーの独立設定で使用する変数を保持する
                    this.IndependentEncoderParameter(cameraInfo);

                    //パンチルトタイプ
                    cameraControlGroup.Value.PanTiltType.DataSource = this._panTiltTypeItems.Clone();
                    cameraControlGroup.Value.PanTiltType.SelectedValue = cameraInfo.PanTiltType;
                    //圧縮方式
                    this.SetCompresstypeItem(cameraControlGroup, cameraInfo);
                    //解像度
                    this.SetResolutionTypeItem(cameraControlGroup, cameraInfo);
                    //フレームレート
                    this.SetFrameRateItem(cameraControlGroup, cameraInfo);
                    //ストリーム
                    this.SetStreamModeItem(cameraControlGroup, cameraInfo);
                }
            }
        }

        /// <summary>
        /// 圧縮方式コンボボックスにカタログ値を表示します。
        /// </summary>
        /// <param name="cameraControlGroup">コントロールグループリスト</param>
        /// <param name="cameraInfo">デフォルトのカメラ情報</param>
        private void SetCompresstypeItem
        (
            System.Collections.Generic.KeyValuePair<int, ctlCameraInfo> cameraControlGroup,
            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraInfo
        )
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print
            (
                "SetupAp",
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace,
                "MiddleItemEquipmentGXE500EncoderCameraSettingForm.SetCompresstypeItem()"
            );

            //カタログ情報から値を取得
            //圧縮処理方式:compressType（動作中値）
            //圧縮処理タイプ組み合わせ候補logic
            System.Collections.ObjectModel.Collection<Lorvolin.Bus.Asx.Logic.Equipments.CompressType> compressTypeList =
                Lorvolin.Bus.Asx.Logic.Equipments.Common.CatalogInfoCommon.GetCompressTypes(cameraInfo.CatalogName, cameraInfo.VersionNo);

            //値集合生成
            CompressTypeItem[] compressTypeItems = new CompressTypeItem[compressTypeList.Count];
            for (int i = 0; i < compressTypeList.Count; i++)
            {
                compressTypeItems[i] = new CompressTypeItem((int)compressTypeList[i]);
            }
            //振り分け（コンボボックスにデータ設定）
            cameraControlGroup.Value.CompressType.DataSource = compressTypeItems;

            //既登録値の有無を判定
            if (this._setAlready == 0)
            {
                //未登録
                int compressType = (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.CatalogInfoCommon.GetDefaultCompressType(cameraInfo.CatalogName, cameraInfo.VersionNo);
                cameraControlGroup.Value.CompressType.SelectedValue = compressType;
            }
            else
            {
                //登録済みの場合
                cameraControlGroup.Value.CompressType.SelectedValue = cameraInfo.FtpPortNo;
            }
        }

        /// <summary>
        /// 解像度コンボボックスにカタログ値を表示します。
        /// </summary>
        /// <param name="cameraControlGroup">コントロールグループリスト</param>
        /// <param name="cameraInfo">デフォルトのカメラ情報</param>
        private void SetResolutionTypeItem
        (
            System.Collections.Generic.KeyValuePair<int, ctlCameraInfo> cameraControlGroup,
            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraInfo
        )
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print
                ("SetupAp",
                 Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace,
                 "MiddleItemEquipmentGXE500EncoderCameraSettingForm.SetResolutionTypeItem()");

            ResolutionTypeItem[] resolutionTypeItems;
            int selectedValue;
            bool enable;
            //圧縮方式がH.264場合のみ解像度コンボボックス編集可
            if ( (int)cameraControlGroup.Value.CompressType.SelectedValue == 1 ) {

                System.Collections.ObjectModel.Collection<Lorvolin.Bus.Asx.Logic.Equipments.ResolutionType> resolutionTypeList;

                if ("True" == Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo")) {

                    resolutionTypeList =
                        Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.GetResolutionTypes(
                            cameraInfo.DispCatalogName,
                            cameraInfo.VersionNo);

                } else {

                    resolutionTypeList =
                        Lorvolin.Bus.Asx.Logic.Equipments.Common.CatalogInfoCommon.GetResolutionTypes(
                            cameraInfo.CatalogName,
                            cameraInfo.VersionNo);
                }


                //解像度情報が二つ以上あるかのチェック
                if ( resolutionTypeList.Count >= 2 ) {
                    //値集合生成
                    resolutionTypeItems = new ResolutionTypeItem[resolutionTypeList.Count];
                    bool cameraInfoResolutionMatch = false;
                    for ( int i = 0; i < resolutionTypeList.Count; i++ ) {
                        resolutionTypeItems[i] = new ResolutionTypeItem((int)resolutionTypeList[i]);
                        //カメラ情報の解像度が同じカメラがあるかチェック
                        if ( resolutionTypeItems[i].ItemValue == cameraInfo.ResolutionType ) {
                          cameraInfoResolutionMatch = true;
                        }   
                    }
                    //値ソート
                    System.Array.Sort(resolutionTypeItems);
                    //選択値決定（カメラ情報）
                    if (cameraInfo.CompressType == 1 && cameraInfoResolutionMatch != false) {
                        //カメラ情報の解像度を取得
                        selectedValue = cameraInfo.ResolutionType;
                    } else {
                        //選択値決定（カタログ情報)
                        //初期選択値
                        if ("True" == Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo")) {
                            selectedValue =
                                (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.GetDefaultResolutionType(
                                    cameraInfo.DispCatalogName,
                                    cameraInfo.VersionNo);
                        } else {
                            selectedValue = (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.CatalogInfoCommon.GetDefaultResolutionType(cameraInfo.CatalogName, cameraInfo.VersionNo);
                        }
                    }
                    //有効無効状態決定
                    enable = true;
                }
                else {
                    //値集合生成
                    resolutionTypeItems = new ResolutionTypeItem[]
                        { new ResolutionTypeItem(cameraInfo.ResolutionType) };
                    //選択値決定（カメラ情報）
                    selectedValue = resolutionTypeItems[0].ItemValue;
                    //有効無効状態決定
                    enable = false;
                }
            }
            else {
                //値集合生成
                resolutionTypeItems = new ResolutionTypeItem[] { new ResolutionTypeItem(0) };
                //選択値決定（カメラ情報）
                selectedValue = resolutionTypeItems[0].ItemValue;
                //有効無効状態決定
                enable = false;
            }
            //振り分け（コンボボックスにデータ設定）
            cameraControlGroup.Value.ResolutionType.DataSource = resolutionTypeItems;
            //振り分け（初期選択値設定）
            cameraControlGroup.Value.ResolutionType.SelectedValue = selectedValue;
            //振り分け（有効無効状態設定）
            cameraControlGroup.Value.ResolutionType.Enabled = enable;
        }

        /// <summary>
        /// フレーム間隔コンボボックスにカタログ値を表示します。
        /// </summary>
        /// <param name="cameraControlGroup">コントロールグループリスト</param>
        /// <param name="cameraInfo">デフォルトのカメラ情報</param>
        private void SetFrameRateItem
        (
            System.Collections.Generic.KeyValuePair<int, ctlCameraInfo> cameraControlGroup,
            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraInfo
        )
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print
                ("SetupAp",
                 Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace,
                 "MiddleItemEquipmentGXE500EncoderCameraSettingForm.SetFrameRateItem()");

            System.Collections.ObjectModel.Collection<float> frameRateList =
                Lorvolin.Bus.Asx.Logic.Equipments.Common.CatalogInfoCommon.GetFrameRates(
                    cameraInfo.CatalogName,
                    cameraInfo.VersionNo);
            

            if ( frameRateList.Count > 1 ) {
                //圧縮方式がH.264場合のみフレーム間隔コンボボックス編集可
                if ( (int)cameraControlGroup.Value.CompressType.SelectedValue == 1 ) {
                    //値集合生成
                    FrameRateItem[] frameRateItems = new FrameRateItem[frameRateList.Count];
                    for ( int i = 0; i < frameRateList.Count; i++ ) {
                        frameRateItems[i] = new FrameRateItem((int)(frameRateList[i] * 10F));
                    }
                    //振り分け（コンボボックスにデータ設定）
                    cameraControlGroup.Value.FrameRate.DataSource = frameRateItems;
                }
                else {
                    //振り分け（コンボボックスにデータ設定）
                    cameraControlGroup.Value.FrameRate.DataSource = new UnknownItem[]
                        { this._unknownItems[0] };
                }
            }
            else {
                //振り分け（コンボボックスにデータ設定）
                cameraControlGroup.Value.FrameRate.DataSource = new UnknownItem[]
                    { this._unknownItems[0] };
            }
            //カタログ情報、カメラ情報から値を取得
            if ( frameRateList.Count > 1 ) {
                //圧縮方式がH.264場合のみフレーム間隔コンボボックス編集可
                if ( (int)cameraControlGroup.Value.CompressType.SelectedValue == 1 ) {
                    //振り分け（初期選択値設定）
                    cameraControlGroup.Value.FrameRate.SelectedValue = (int)(cameraInfo.FrameRate * 10F);
                }
                else {
                    //振り分け（初期選択値設定）
                    cameraControlGroup.Value.FrameRate.SelectedValue = this._unknownItems[0].ItemValue;
                }
            }
            else {
                //振り分け（初期選択値設定）
                cameraControlGroup.Value.FrameRate.SelectedValue = this._unknownItems[0].ItemValue;
            }
            //圧縮方式がH.264場合のみフレーム間隔コンボボックス編集可
            if ( (int)cameraControlGroup.Value.CompressType.SelectedValue == 1 ) {
                //振り分け（有効無効状態設定）
                cameraControlGroup.Value.FrameRate.Enabled = true;
            }
            else {
                //振り分け（有効無効状態設定）
                cameraControlGroup.Value.FrameRate.Enabled = false;
            }
        }

        /// <summary>
        /// ストリームコンボボックスにカタログ値を表示します。
        /// </summary>
        /// <param name="cameraControlGroup">コントロールグループリスト</param>
        /// <param name="cameraInfo">デフォルトのカメラ情報</param>
        private void SetStreamModeItem
        (
            System.Collections.Generic.KeyValuePair<int, ctlCameraInfo> cameraControlGroup,
            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraInfo
        )
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print
                ("SetupAp",
                 Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace,
                 "MiddleItemEquipmentGXE500EncoderCameraSettingForm.SetStreamModeItem()");

            StreamTypeItem[] streamTypeItems;
            int selectedValue;
            bool enable;
            //圧縮方式がH.264以外の場合のみストリームコンボボックス編集可
            if ( (int)cameraControlGroup.Value.CompressType.SelectedValue != 1 ) {

                System.Collections.ObjectModel.Collection<Lorvolin.Bus.Asx.Logic.Equipments.StreamType> streamTypeList;

                if ("True" == Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo")) {

                    streamTypeList =
                        Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.GetStreamTypes(
                            cameraInfo.DispCatalogName,
                            cameraInfo.VersionNo);
                } else {

                    streamTypeList =
                        Lorvolin.Bus.Asx.Logic.Equipments.Common.CatalogInfoCommon.GetStreamTypes(
                            cameraInfo.CatalogName,
                            cameraInfo.VersionNo);
                }

                

                //ストリーム情報が二つ以上あるかのチェック
                if ( streamTypeList.Count >= 2 ) {
                    //値集合生成
                    streamTypeItems = new StreamTypeItem[streamTypeList.Count];
                    bool cameraInfoStreamMatch = false;
                    for ( int i = 0; i < streamTypeList.Count; i++ ) {
                        streamTypeItems[i] = new StreamTypeItem((int)streamTypeList[i]);
                        //カメラ情報のストリーム情報が同じカメラがあるかチェック
                        if ( streamTypeItems[i].ItemValue == cameraInfo.StreamType ) {
                           cameraInfoStreamMatch = true;
                        }
                    }
                    //選択値決定（カメラ情報）
                    if (cameraInfo.CompressType != 1 && cameraInfoStreamMatch != false) {
                        //カメラ情報のストリームを取得
                        selectedValue = cameraInfo.StreamType;
                    } else {
                        //選択値決定（カタログ情報)
                        //初期選択値
                        if ("True" == Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo")) {
                            selectedValue =
                                (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.GetDefaultStreamType(
                                    cameraInfo.DispCatalogName,
                                    cameraInfo.VersionNo);
                        } else {
                            selectedValue =
                                (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.CatalogInfoCommon.GetDefaultStreamType(
                                    cameraInfo.CatalogName,
                                    cameraInfo.VersionNo);
                        }
                    }
                    //有効無効状態決定
                    enable = true;
                }
                else {
                    //値集合生成
                    streamTypeItems = new StreamTypeItem[] { new StreamTypeItem(cameraInfo.StreamType) };
                    //選択値決定（カメラ情報）
                    selectedValue = streamTypeItems[0].ItemValue;
                    //有効無効状態決定
                    enable = false;
                }
            }
            else {
                //値集合生成
                streamTypeItems = new StreamTypeItem[] { new StreamTypeItem(0) };
                //選択値決定（カメラ情報）
                selectedValue = streamTypeItems[0].ItemValue;
                //有効無効状態決定
                enable = false;
            }
            //振り分け（コンボボックスにデータ設定）
            cameraControlGroup.Value.StreamType.DataSource = streamTypeItems;
            //振り分け（初期選択値設定）
            cameraControlGroup.Value.StreamType.SelectedValue = selectedValue;
            //振り分け（有効無効状態設定）
            cameraControlGroup.Value.StreamType.Enabled = enable;
        }

        /// <summary>
        /// 各カメラ領域内のコントローラのリストを作成します。
        /// </summary>
        private void CreateControlList()
        {
            ctlCameraInfo cameraControlGroup = new ctlCameraInfo();

            for ( int i = 1; i <= DISP_MAX_CAMERA_COUNT; i++ ) {
                string idx = i.ToString("00;00");

                // カメラ情報
                // カメラ名
                cameraControlGroup.CameraName =
                    (System.Windows.Forms.TextBox)FindControl
                        (this, "txtCameraName" + idx);
                // パンチルトタイプ
                cameraControlGroup.PanTiltType =
                    (System.Windows.Forms.ComboBox)FindControl
                        (this, "cboPanTiltType" + idx);
                // 圧縮方式
                cameraControlGroup.CompressType =
                    (System.Windows.Forms.ComboBox)FindControl
                        (this, "cboCompressType" + idx);
                // 解像度
                cameraControlGroup.ResolutionType =
                    (System.Windows.Forms.ComboBox)FindControl
                        (this, "cboResolutionType" + idx);
                // フレーム間隔
                cameraControlGroup.FrameRate =
                    (System.Windows.Forms.ComboBox)FindControl
                        (this, "cboFrameRate" + idx);
                // ストリーム
                cameraControlGroup.StreamType =
                    (System.Windows.Forms.ComboBox)FindControl
                        (this, "cboStreamMode" + idx);

                // コントロールリストに追加
                this._ctlCameraInfoList.Add(i, cameraControlGroup);

            }

        }
        /// <summary>
        /// 指定したコントロールの子コントロールから指定した名称のコントロールを
        /// 取得する。
        /// </summary>
        /// <param name="parent">親コントロール</param>
        /// <param name="name">子コントロール名</param>
        /// <returns>取得した子コントロール</returns>
        public static System.Windows.Forms.Control FindControl
        (
            System.Windows.Forms.Control parent,
            string name
        )
        {
            System.Windows.Forms.Control control = null;
            // 親コントロール名のチェック
            if ( parent == null ) {
                // 親コントロールが見つからない場合
                throw new System.ArgumentNullException
                          ("MiddleItemEquipmentCameraRegisterForm." + "FindControl");
            }
            System.Windows.Forms.Control[] controls =
                parent.Controls.Find(name, true);

            // 検索対象のコントロールが見つかった場合
            if ( controls.Length > 0 ) {
                // 先頭のコントロールを代入
                control = controls[0];
            }
            // コントロールを返す
            if ( control != null ) {
                return control;
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// セレクトアイテムの作成を行う。
        /// </summary>
        private void CreateSelectItems()
        {
            //パンチルト
            this._panTiltTypeItems[0] = new PanTiltTypeItem(1);
            this._panTiltTypeItems[1] = new PanTiltTypeItem(2);

            //設定しない
            this._unknownItems[0] = new UnknownItem(0);
        }
        /// <summary>
        /// カメラ入力情報の入力値チェックを行います。
        /// </summary>
        private bool CheckCameraInfo()
        {
            bool ret = true;
            foreach ( System.Collections.Generic.KeyValuePair<int, ctlCameraInfo>
                      cameraControlGroup in
                          this._ctlCameraInfoList ) {
                // カメラ名
                if ( cameraControlGroup.Value.CameraName.Enabled ) {
                    CheckStringName checkCameraName =
                        new CheckStringName
                            (cameraControlGroup.Value.CameraName.Text,
                             1,
                             16);
                    if ( this._cameraInfoList.ContainsKey(cameraControlGroup.Key)
                         && !checkCameraName.CheckInputData() ) {
                        ret = false;
                        cameraControlGroup.Value.CameraName.BackColor = System.Drawing.Color.Red;
                    }
                    else if ( cameraControlGroup.Value.CameraName.BackColor.Equals(System.Drawing.Color.Red) ) {
                        cameraControlGroup.Value.CameraName.BackColor = System.Drawing.SystemColors.Window;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// エンコーダーの独立設定で使用する情報を保持します。
        /// </summary>
        private void IndependentEncoderParameter(Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraInfo) {

            this._dispCatalogName = cameraInfo.DispCatalogName;
            this._getTarget = cameraInfo.GetTarget;
            this._IpAddress = cameraInfo.IPAddress;
            this._resolutionType = cameraInfo.ResolutionType;
        }

        #endregion
    }
}
