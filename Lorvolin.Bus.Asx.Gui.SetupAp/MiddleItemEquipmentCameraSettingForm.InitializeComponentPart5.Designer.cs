namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemEquipmentCameraSettingForm : System.Windows.Forms.Form
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentCameraSettingForm));
            this.lblCh28.ForeColor = System.Drawing.Color.White;
            this.lblCh28.Name = "lblCh28";
            //
            // lblCh27
            //
            this.lblCh27.AutoEllipsis = true;
            this.lblCh27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh27, "lblCh27");
            this.lblCh27.ForeColor = System.Drawing.Color.White;
            this.lblCh27.Name = "lblCh27";
            //
            // lblCh26
            //
            this.lblCh26.AutoEllipsis = true;
            this.lblCh26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh26, "lblCh26");
            this.lblCh26.ForeColor = System.Drawing.Color.White;
            this.lblCh26.Name = "lblCh26";
            //
            // lblCh25
            //
            this.lblCh25.AutoEllipsis = true;
            this.lblCh25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh25, "lblCh25");
            this.lblCh25.ForeColor = System.Drawing.Color.White;
            this.lblCh25.Name = "lblCh25";
            //
            // lblCh24
            //
            this.lblCh24.AutoEllipsis = true;
            this.lblCh24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh24, "lblCh24");
            this.lblCh24.ForeColor = System.Drawing.Color.White;
            this.lblCh24.Name = "lblCh24";
            //
            // lblCh23
            //
            this.lblCh23.AutoEllipsis = true;
            this.lblCh23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh23, "lblCh23");
            this.lblCh23.ForeColor = System.Drawing.Color.White;
            this.lblCh23.Name = "lblCh23";
            //
            // lblCh22
            //
            this.lblCh22.AutoEllipsis = true;
            this.lblCh22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh22, "lblCh22");
            this.lblCh22.ForeColor = System.Drawing.Color.White;
            this.lblCh22.Name = "lblCh22";
            //
            // lblCh21
            //
            this.lblCh21.AutoEllipsis = true;
            this.lblCh21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh21, "lblCh21");
            this.lblCh21.ForeColor = System.Drawing.Color.White;
            this.lblCh21.Name = "lblCh21";
            //
            // lblCh20
            //
            this.lblCh20.AutoEllipsis = true;
            this.lblCh20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh20, "lblCh20");
            this.lblCh20.ForeColor = System.Drawing.Color.White;
            this.lblCh20.Name = "lblCh20";
            //
            // lblCh19
            //
            this.lblCh19.AutoEllipsis = true;
            this.lblCh19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh19, "lblCh19");
            this.lblCh19.ForeColor = System.Drawing.Color.White;
            this.lblCh19.Name = "lblCh19";
            //
            // lblCh18
            //
            this.lblCh18.AutoEllipsis = true;
            this.lblCh18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh18, "lblCh18");
            this.lblCh18.ForeColor = System.Drawing.Color.White;
            this.lblCh18.Name = "lblCh18";
            //
            // lblCh17
            //
            this.lblCh17.AutoEllipsis = true;
            this.lblCh17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh17, "lblCh17");
            this.lblCh17.ForeColor = System.Drawing.Color.White;
            this.lblCh17.Name = "lblCh17";
            //
            // lblTitle18
            //
            this.lblTitle18.AutoEllipsis = true;
            this.lblTitle18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTitle18, "lblTitle18");
            this.lblTitle18.ForeColor = System.Drawing.Color.White;
            this.lblTitle18.Name = "lblTitle18";
            //
            // lblTitle15
            //
            this.lblTitle15.AutoEllipsis = true;
            this.lblTitle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTitle15, "lblTitle15");
            this.lblTitle15.ForeColor = System.Drawing.Color.White;
            this.lblTitle15.Name = "lblTitle15";
            //
            // lblTitle14
            //
            this.lblTitle14.AutoEllipsis = true;
            this.lblTitle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTitle14, "lblTitle14");
            this.lblTitle14.ForeColor = System.Drawing.Color.White;
            this.lblTitle14.Name = "lblTitle14";
            //
            // lblTitle11
            //
            this.lblTitle11.AutoEllipsis = true;
            this.lblTitle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTitle11, "lblTitle11");
            this.lblTitle11.ForeColor = System.Drawing.Color.White;
            this.lblTitle11.Name = "lblTitle11";
            //
            // lblTitle12
            //
            this.lblTitle12.AutoEllipsis = true;
            this.lblTitle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTitle12, "lblTitle12");
            this.lblTitle12.ForeColor = System.Drawing.Color.White;
            this.lblTitle12.Name = "lblTitle12";
            //
            // panel124
            //
            this.panel124.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel124.Controls.Add(this.cboCompressType32);
            resources.ApplyResources(this.panel124, "panel124");
            this.panel124.Name = "panel124";
            //
            // cboCompressType32
            //
            this.cboCompressType32.DisplayMember = "ItemName";
            this.cboCompressType32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType32, "cboCompressType32");
            this.cboCompressType32.FormattingEnabled = true;
            this.cboCompressType32.Name = "cboCompressType32";
            this.cboCompressType32.ValueMember = "ItemValue";
            //
            // panel125
            //
            this.panel125.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel125.Controls.Add(this.cboGetTarget32);
            resources.ApplyResources(this.panel125, "panel125");
            this.panel125.Name = "panel125";
            //
            // cboGetTarget32
            //
            this.cboGetTarget32.DisplayMember = "ItemName";
            this.cboGetTarget32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget32, "cboGetTarget32");
            this.cboGetTarget32.FormattingEnabled = true;
            this.cboGetTarget32.Name = "cboGetTarget32";
            this.cboGetTarget32.ValueMember = "ItemValue";
            //
            // panel126
            //
            this.panel126.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel126.Controls.Add(this.txtCameraName32);
            resources.ApplyResources(this.panel126, "panel126");
            this.panel126.Name = "panel126";
            //
            // txtCameraName32
            //
            resources.ApplyResources(this.txtCameraName32, "txtCameraName32");
            this.txtCameraName32.Name = "txtCameraName32";
            //
            // panel127
            //
            this.panel127.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel127.Controls.Add(this.cboCompressType31);
            resources.ApplyResources(this.panel127, "panel127");
            this.panel127.Name = "panel127";
            //
            // cboCompressType31
            //
            this.cboCompressType31.DisplayMember = "ItemName";
            this.cboCompressType31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType31, "cboCompressType31");
            this.cboCompressType31.FormattingEnabled = true;
            this.cboCompressType31.Name = "cboCompressType31";
            this.cboCompressType31.ValueMember = "ItemValue";
            //
            // panel128
            //
            this.panel128.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel128.Controls.Add(this.cboGetTarget31);
            resources.ApplyResources(this.panel128, "panel128");
            this.panel128.Name = "panel128";
            //
            // cboGetTarget31
            //
            this.cboGetTarget31.DisplayMember = "ItemName";
            this.cboGetTarget31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget31, "cboGetTarget31");
            this.cboGetTarget31.FormattingEnabled = true;
            this.cboGetTarget31.Name = "cboGetTarget31";
            this.cboGetTarget31.ValueMember = "ItemValue";
            //
            // panel129
            //
            this.panel129.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel129.Controls.Add(this.txtCameraName31);
            resources.ApplyResources(this.panel129, "panel129");
            this.panel129.Name = "panel129";
            //
            // txtCameraName31
            //
            resources.ApplyResources(this.txtCameraName31, "txtCameraName31");
            this.txtCameraName31.Name = "txtCameraName31";
            //
            // panel130
            //
            this.panel130.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel130.Controls.Add(this.cboCompressType30);
            resources.ApplyResources(this.panel130, "panel130");
            this.panel130.Name = "panel130";
            //
            // cboCompressType30
            //
            this.cboCompressType30.DisplayMember = "ItemName";
            this.cboCompressType30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType30, "cboCompressType30");
            this.cboCompressType30.FormattingEnabled = true;
            this.cboCompressType30.Name = "cboCompressType30";
            this.cboCompressType30.ValueMember = "ItemValue";
            //
            // panel131
            //
            this.panel131.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel131.Controls.Add(this.cboGetTarget30);
            resources.ApplyResources(this.panel131, "panel131");
            this.panel131.Name = "panel131";
            //
            // cboGetTarget30
            //
            this.cboGetTarget30.DisplayMember = "ItemName";
            this.cboGetTarget30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget30, "cboGetTarget30");
            this.cboGetTarget30.FormattingEnabled = true;
            this.cboGetTarget30.Name = "cboGetTarget30";
            this.cboGetTarget30.ValueMember = "ItemValue";
            //
            // panel132
            //
            this.panel132.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel132.Controls.Add(this.txtCameraName30);
            resources.ApplyResources(this.panel132, "panel132");
            this.panel132.Name = "panel132";
            //
            // txtCameraName30
            //
            resources.ApplyResources(this.txtCameraName30, "txtCameraName30");
            this.txtCameraName30.Name = "txtCameraName30";
            //
            // panel133
            //
            this.panel133.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel133.Controls.Add(this.cboCompressType29);
            resources.ApplyResources(this.panel133, "panel133");
            this.panel133.Name = "panel133";
            //
            // cboCompressType29
            //
            this.cboCompressType29.DisplayMember = "ItemName";
            this.cboCompressType29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType29, "cboCompressType29");
            this.cboCompressType29.FormattingEnabled = true;
            this.cboCompressType29.Name = "cboCompressType29";
            this.cboCompressType29.ValueMember = "ItemValue";
            //
            // panel134
            //
            this.panel134.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel134.Controls.Add(this.cboGetTarget29);
            resources.ApplyResources(this.panel134, "panel134");
            this.panel134.Name = "panel134";
            //
            // cboGetTarget29
            //
            this.cboGetTarget29.DisplayMember = "ItemName";
            this.cboGetTarget29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget29, "cboGetTarget29");
            this.cboGetTarget29.FormattingEnabled = true;
            this.cboGetTarget29.Name = "cboGetTarget29";
            this.cboGetTarget29.ValueMember = "ItemValue";
            //
            // panel135
            //
            this.panel135.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel135.Controls.Add(this.txtCameraName29);
            resources.ApplyResources(this.panel135, "panel135");
            this.panel135.Name = "panel135";
            //
            // txtCameraName29
            //
            resources.ApplyResources(this.txtCameraName29, "txtCameraName29");
            this.txtCameraName29.Name = "txtCameraName29";
            //
            // panel136
            //
            this.panel136.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel136.Controls.Add(this.cboCompressType28);
            resources.ApplyResources(this.panel136, "panel136");
            this.panel136.Name = "panel136";
            //
            // cboCompressType28
            //
            this.cboCompressType28.DisplayMember = "ItemName";
            this.cboCompressType28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType28, "cboCompressType28");
            this.cboCompressType28.FormattingEnabled = true;
            this.cboCompressType28.Name = "cboCompressType28";
            this.cboCompressType28.ValueMember = "ItemValue";
            //
            // panel137
            //
            this.panel137.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel137.Controls.Add(this.cboGetTarget28);
            resources.ApplyResources(this.panel137, "panel137");
            this.panel137.Name = "panel137";
            //
            // cboGetTarget28
            //
            this.cboGetTarget28.DisplayMember = "ItemName";
            this.cboGetTarget28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget28, "cboGetTarget28");
            this.cboGetTarget28.FormattingEnabled = true;
            this.cboGetTarget28.Name = "cboGetTarget28";
            this.cboGetTarget28.ValueMember = "ItemValue";
            //
            // panel138
            //
            this.panel138.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel138.Controls.Add(this.txtCameraName28);
            resources.ApplyResources(this.panel138, "panel138");
            this.panel138.Name = "panel138";
            //
            // txtCameraName28
            //
            resources.ApplyResources(this.txtCameraName28, "txtCameraName28");
            this.txtCameraName28.Name = "txtCameraName28";
            //
            // panel139
            //
            this.panel139.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel139.Controls.Add(this.cboCompressType27);
            resources.ApplyResources(this.panel139, "panel139");
            this.panel139.Name = "panel139";
            //
            // cboCompressType27
            //
            this.cboCompressType27.DisplayMember = "ItemName";
            this.cboCompressType27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType27, "cboCompressType27");
            this.cboCompressType27.FormattingEnabled = true;
            this.cboCompressType27.Name = "cboCompressType27";
            this.cboCompressType27.ValueMember = "ItemValue";
            //
            // panel140
            //
            this.panel140.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel140.Controls.Add(this.cboGetTarget27);
            resources.ApplyResources(this.panel140, "panel140");
            this.panel140.Name = "panel140";
            //
            // cboGetTarget27
            //
            this.cboGetTarget27.DisplayMember = "ItemName";
            this.cboGetTarget27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget27, "cboGetTarget27");
            this.cboGetTarget27.FormattingEnabled = true;
            this.cboGetTarget27.Name = "cboGetTarget27";
            this.cboGetTarget27.ValueMember = "ItemValue";
            //
            // panel141
            //
            this.panel141.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel141.Controls.Add(this.txtCameraName27);
            resources.ApplyResources(this.panel141, "panel141");
            this.panel141.Name = "panel141";
            //
            // txtCameraName27
            //
            resources.ApplyResources(this.txtCameraName27, "txtCameraName27");
            this.txtCameraName27.Name = "txtCameraName27";
            //
            // panel142
            //
            this.panel142.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel142.Controls.Add(this.cboCompressType26);
            resources.ApplyResources(this.panel142, "panel142");
            this.panel142.Name = "panel142";
            //
            // cboCompressType26
            //
            this.cboCompressType26.DisplayMember = "ItemName";
            this.cboCompressType26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType26, "cboCompressType26");
            this.cboCompressType26.FormattingEnabled = true;
            this.cboCompressType26.Name = "cboCompressType26";
            this.cboCompressType26.ValueMember = "ItemValue";
            //
            // panel143
            //
            this.panel143.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel143.Controls.Add(this.cboGetTarget26);
            resources.ApplyResources(this.panel143, "panel143");
            this.panel143.Name = "panel143";
            //
            // cboGetTarget26
            //
            this.cboGetTarget26.DisplayMember = "ItemName";
            this.cboGetTarget26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget26, "cboGetTarget26");
            this.cboGetTarget26.FormattingEnabled = true;
            this.cboGetTarget26.Name = "cboGetTarget26";
            this.cboGetTarget26.ValueMember = "ItemValue";
            //
            // panel144
            //
            this.panel144.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel144.Controls.Add(this.txtCameraName26);
            resources.ApplyResources(this.panel144, "panel144");
            this.panel144.Name = "panel144";
            //
            // txtCameraName26
            //
            resources.ApplyResources(this.txtCameraName26, "txtCameraName26");
            this.txtCameraName26.Name = "txtCameraName26";
            //
            // panel145
            //
            this.panel145.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel145.Controls.Add(this.cboCompressType25);
            resources.ApplyResources(this.panel145, "panel145");
            this.panel145.Name = "panel145";
            //
            // cboCompressType25
            //
            this.cboCompressType25.DisplayMember = "ItemName";
            this.cboCompressType25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType25, "cboCompressType25");
            this.cboCompressType25.FormattingEnabled = true;
            this.cboCompressType25.Name = "cboCompressType25";
            this.cboCompressType25.ValueMember = "ItemValue";
            //
            // panel146
            //
            this.panel146.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel146.Controls.Add(this.cboGetTarget25);
            resources.ApplyResources(this.panel146, "panel146");
            this.panel146.Name = "panel146";
            //
            // cboGetTarget25
            //
            this.cboGetTarget25.DisplayMember = "ItemName";
            this.cboGetTarget25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget25, "cboGetTarget25");
            this.cboGetTarget25.FormattingEnabled = true;
            this.cboGetTarget25.Name = "cboGetTarget25";
            this.cboGetTarget25.ValueMember = "ItemValue";
            //
            // panel147
            //
            this.panel147.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel147.Controls.Add(this.txtCameraName25);
            resources.ApplyResources(this.panel147, "panel147");
            this.panel147.Name = "panel147";
            //
            // txtCameraName25
            //
            resources.ApplyResources(this.txtCameraName25, "txtCameraName25");
            this.txtCameraName25.Name = "txtCameraName25";
            //
            // panel148
            //
            this.panel148.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel148.Controls.Add(this.cboCompressType24);
            resources.ApplyResources(this.panel148, "panel148");
            this.panel148.Name = "panel148";
            //
            // cboCompressType24
            //
            this.cboCompressType24.DisplayMember = "ItemName";
            this.cboCompressType24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType24, "cboCompressType24");
            this.cboCompressType24.FormattingEnabled = true;
            this.cboCompressType24.Name = "cboCompressType24";
            this.cboCompressType24.ValueMember = "ItemValue";
            //
            // panel149
            //
            this.panel149.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel149.Controls.Add(this.cboGetTarget24);
            resources.ApplyResources(this.panel149, "panel149");
            this.panel149.Name = "panel149";
            //
            // cboGetTarget24
            //
            this.cboGetTarget24.DisplayMember = "ItemName";
            this.cboGetTarget24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget24, "cboGetTarget24");
            this.cboGetTarget24.FormattingEnabled = true;
            this.cboGetTarget24.Name = "cboGetTarget24";
            this.cboGetTarget24.ValueMember = "ItemValue";
            //
            // panel150
            //
            this.panel150.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel150.Controls.Add(this.txtCameraName24);
            resources.ApplyResources(this.panel150, "panel150");
            this.panel150.Name = "panel150";
            //
            // txtCameraName24
            //
            resources.ApplyResources(this.txtCameraName24, "txtCameraName24");
            this.txtCameraName24.Name = "txtCameraName24";
            //
            // panel151
            //
            this.panel151.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel151.Controls.Add(this.cboCompressType23);
            resources.ApplyResources(this.panel151, "panel151");
            this.panel151.Name = "panel151";
            //
            // cboCompressType23
            //
            this.cboCompressType23.DisplayMember = "ItemName";
            this.cboCompressType23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType23, "cboCompressType23");
            this.cboCompressType23.FormattingEnabled = true;
            this.cboCompressType23.Name = "cboCompressType23";
            this.cboCompressType23.ValueMember = "ItemValue";
            //
            // panel152
            //
            this.panel152.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel152.Controls.Add(this.cboGetTarget23);
            resources.ApplyResources(this.panel152, "panel152");
            this.panel152.Name = "panel152";
            //
            // cboGetTarget23
            //
            this.cboGetTarget23.DisplayMember = "ItemName";
            this.cboGetTarget23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGetTarget23.DropDownWidth = 100;
            resources.ApplyResources(this.cboGetTarget23, "cboGetTarget23");
            this.cboGetTarget23.FormattingEnabled = true;
            this.cboGetTarget23.Name = "cboGetTarget23";
            this.cboGetTarget23.ValueMember = "ItemValue";
            //
            // panel153
            //
            this.panel153.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel153.Controls.Add(this.txtCameraName23);
            resources.ApplyResources(this.panel153, "panel153");
            this.panel153.Name = "panel153";
            //
            // txtCameraName23
            //
            resources.ApplyResources(this.txtCameraName23, "txtCameraName23");
            this.txtCameraName23.Name = "txtCameraName23";
            //
            // panel154
            //
            this.panel154.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel154.Controls.Add(this.cboCompressType22);
            resources.ApplyResources(this.panel154, "panel154");
            this.panel154.Name = "panel154";
            //
            // cboCompressType22
            //
            this.cboCompressType22.DisplayMember = "ItemName";
            this.cboCompressType22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType22, "cboCompressType22");
            this.cboCompressType22.FormattingEnabled = true;
            this.cboCompressType22.Name = "cboCompressType22";
            this.cboCompressType22.ValueMember = "ItemValue";
            //
            // panel155
            //
            this.panel155.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel155.Controls.Add(this.cboGetTarget22);
            resources.ApplyResources(this.panel155, "panel155");
            this.panel155.Name = "panel155";
            //
            // cboGetTarget22
            //
            this.cboGetTarget22.DisplayMember = "ItemName";
            this.cboGetTarget22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget22, "cboGetTarget22");
            this.cboGetTarget22.FormattingEnabled = true;
            this.cboGetTarget22.Name = "cboGetTarget22";
            this.cboGetTarget22.ValueMember = "ItemValue";
            //
            // panel156
            //
            this.panel156.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel156.Controls.Add(this.txtCameraName22);
            resources.ApplyResources(this.panel156, "panel156");
            this.panel156.Name = "panel156";
            //
            // txtCameraName22
            //
            resources.ApplyResources(this.txtCameraName22, "txtCameraName22");
            this.txtCameraName22.Name = "txtCameraName22";
            //
            // panel173
            //
            this.panel173.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel173.Controls.Add(this.cboCompressType21);
            resources.ApplyResources(this.panel173, "panel173");
            this.panel173.Name = "panel173";
            //
            // cboCompressType21
            //
            this.cboCompressType21.DisplayMember = "ItemName";
            this.cboCompressType21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType21, "cboCompressType21");
            this.cboCompressType21.FormattingEnabled = true;
            this.cboCompressType21.Name = "cboCompressType21";
            this.cboCompressType21.ValueMember = "ItemValue";
            //
            // panel174
            //
            this.panel174.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel174.Controls.Add(this.cboGetTarget21);
            resources.ApplyResources(this.panel174, "panel174");
            this.panel174.Name = "panel174";
            //
            // cboGetTarget21
            //
            this.cboGetTarget21.DisplayMember = "ItemName";
            this.cboGetTarget21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget21, "cboGetTarget21");
            this.cboGetTarget21.FormattingEnabled = true;
            this.cboGetTarget21.Name = "cboGetTarget21";
            this.cboGetTarget21.ValueMember = "ItemValue";
            //
            // panel175
            //
            this.panel175.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel175.Controls.Add(this.txtCameraName21);
            resources.ApplyResources(this.panel175, "panel175");
            this.panel175.Name = "panel175";
            //
            // txtCameraName21
            //
            resources.ApplyResources(this.txtCameraName21, "txtCameraName21");
            this.txtCameraName21.Name = "txtCameraName21";
            //
            // panel176
            //
            this.panel176.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel176.Controls.Add(this.cboCompressType20);
            resources.ApplyResources(this.panel176, "panel176");
            this.panel176.Name = "panel176";
            //
            // cboCompressType20
            //
            this.cboCompressType20.DisplayMember = "ItemName";
            this.cboCompressType20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType20, "cboCompressType20");
            this.cboCompressType20.FormattingEnabled = true;
            this.cboCompressType20.Name = "cboCompressType20";
            this.cboCompressType20.ValueMember = "ItemValue";
            //
            // panel177
            //
            this.panel177.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel177.Controls.Add(this.cboGetTarget20);
            resources.ApplyResources(this.panel177, "panel177");
            this.panel177.Name = "panel177";
            //
            // cboGetTarget20
            //
            this.cboGetTarget20.DisplayMember = "ItemName";
            this.cboGetTarget20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget20, "cboGetTarget20");
            this.cboGetTarget20.FormattingEnabled = true;
            this.cboGetTarget20.Name = "cboGetTarget20";
            this.cboGetTarget20.ValueMember = "ItemValue";
            //
            // panel178
            //
            this.panel178.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel178.Controls.Add(this.txtCameraName20);
            resources.ApplyResources(this.panel178, "panel178");
            this.panel178.Name = "panel178";
            //
            // txtCameraName20
            //
            resources.ApplyResources(this.txtCameraName20, "txtCameraName20");
            this.txtCameraName20.Name = "txtCameraName20";
            //
            // panel179
            //
            this.panel179.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel179.Controls.Add(this.cboCompressType19);
            resources.ApplyResources(this.panel179, "panel179");
            this.panel179.Name = "panel179";
            //
            // cboCompressType19
            //
            this.cboCompressType19.DisplayMember = "ItemName";
            this.cboCompressType19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType19, "cboCompressType19");
            this.cboCompressType19.FormattingEnabled = true;
            this.cboCompressType19.Name = "cboCompressType19";
            this.cboCompressType19.ValueMember = "ItemValue";
            //
            // panel180
            //
            this.panel180.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel180.Controls.Add(this.cboGetTarget19);
            resources.ApplyResources(this.panel180, "panel180");
            this.panel180.Name = "panel180";
            //
            // cboGetTarget19
            //
            this.cboGetTarget19.DisplayMember = "ItemName";
            this.cboGetTarget19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget19, "cboGetTarget19");
            this.cboGetTarget19.FormattingEnabled = true;
            this.cboGetTarget19.Name = "cboGetTarget19";
            this.cboGetTarget19.ValueMember = "ItemValue";
            //
            // panel181
            //
            this.panel181.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel181.Controls.Add(this.txtCameraName19);
            resources.ApplyResources(this.panel181, "panel181");
            this.panel181.Name = "panel181";
            //
            // txtCameraName19
            //
            resources.ApplyResources(this.txtCameraName19, "txtCameraName19");
            this.txtCameraName19.Name = "txtCameraName19";
            //
            // panel182
            //
            this.panel182.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel182.Controls.Add(this.cboCompressType18);
            resources.ApplyResources(this.panel182, "panel182");
            this.panel182.Name = "panel182";
            //
            // cboCompressType18
            //
            this.cboCompressType18.DisplayMember = "ItemName";
            this.cboCompressType18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType18, "cboCompressType18");
            this.cboCompressType18.FormattingEnabled = true;
            this.cboCompressType18.Name = "cboCompressType18";
            this.cboCompressType18.ValueMember = "ItemValue";
            //
            // panel183
            //
            this.panel183.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel183.Controls.Add(this.cboGetTarget18);
            resources.ApplyResources(this.panel183, "panel183");
            this.panel183.Name = "panel183";
            //
            // cboGetTarget18
            //
            this.cboGetTarget18.DisplayMember = "ItemName";
            this.cboGetTarget18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget18, "cboGetTarget18");
            this.cboGetTarget18.FormattingEnabled = true;
            this.cboGetTarget18.Name = "cboGetTarget18";
            this.cboGetTarget18.ValueMember = "ItemValue";
            //
            // panel184
            //
            this.panel184.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel184.Controls.Add(this.txtCameraName18);
            resources.ApplyResources(this.panel184, "panel184");
            this.panel184.Name = "panel184";
            //
            // txtCameraName18
            //
            resources.ApplyResources(this.txtCameraName18, "txtCameraName18");
            this.txtCameraName18.Name = "txtCameraName18";
            //
            // panel185
            //
            this.panel185.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel185.Controls.Add(this.cboCompressType17);
            resources.ApplyResources(this.panel185, "panel185");
            this.panel185.Name = "panel185";
            //
            // cboCompressType17
            //
            this.cboCompressType17.DisplayMember = "ItemName";
            this.cboCompressType17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType17, "cboCompressType17");
            this.cboCompressType17.FormattingEnabled = true;
            this.cboCompressType17.Name = "cboCompressType17";
            this.cboCompressType17.ValueMember = "ItemValue";
            //
            // panel186
            //
            this.panel186.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel186.Controls.Add(this.cboGetTarget17);
            resources.ApplyResources(this.panel186, "panel186");
            this.panel186.Name = "panel186";
            //
            // cboGetTarget17
            //
            this.cboGetTarget17.DisplayMember = "ItemName";
            this.cboGetTarget17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget17, "cboGetTarget17");
            this.cboGetTarget17.FormattingEnabled = true;
            this.cboGetTarget17.Name = "cboGetTarget17";
            this.cboGetTarget17.ValueMember = "ItemValue";
            //
            // panel187
            //
            this.panel187.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel187.Controls.Add(this.txtCameraName17);
            resources.ApplyResources(this.panel187, "panel187");
            this.panel187.Name = "panel187";
            //
            // txtCameraName17
            //
            resources.ApplyResources(this.txtCameraName17, "txtCameraName17");
            this.txtCameraName17.Name = "txtCameraName17";
            //
            // lblTitle16
            //
            this.lblTitle16.AutoEllipsis = true;
            this.lblTitle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTitle16, "lblTitle16");
            this.lblTitle16.ForeColor = System.Drawing.Color.White;
            this.lblTitle16.Name = "lblTitle16";
            //
            // lblTitle17
            //
            this.lblTitle17.AutoEllipsis = true;
            this.lblTitle17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTitle17, "lblTitle17");
            this.lblTitle17.ForeColor = System.Drawing.Color.White;
            this.lblTitle17.Name = "lblTitle17";
            //
            // lblTitle13
            //
            this.lblTitle13.AutoEllipsis = true;
            this.lblTitle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTitle13, "lblTitle13");
            this.lblTitle13.ForeColor = System.Drawing.Color.White;
            this.lblTitle13.Name = "lblTitle13";
            //
            // panel188
            //
            this.panel188.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel188.Controls.Add(this.cboPanTiltType17);
            resources.ApplyResources(this.panel188, "panel188");
            this.panel188.Name = "panel188";
            //
            // cboPanTiltType17
            //
            this.cboPanTiltType17.DisplayMember = "ItemName";
            this.cboPanTiltType17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType17, "cboPanTiltType17");
            this.cboPanTiltType17.FormattingEnabled = true;
            this.cboPanTiltType17.Name = "cboPanTiltType17";
            this.cboPanTiltType17.ValueMember = "ItemValue";
            //
            // tpgCameraListPage3
            //
            this.tpgCameraListPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.tpgCameraListPage3.Controls.Add(this.panel189);
            resources.ApplyResources(this.tpgCameraListPage3, "tpgCameraListPage3");
            this.tpgCameraListPage3.Name = "tpgCameraListPage3";
            //
            // panel189
            //
            resources.ApplyResources(this.panel189, "panel189");
            this.panel189.Controls.Add(this.tableLayoutPanel1);
            this.panel189.Name = "panel189";
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel415, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel416, 8, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel417, 8, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel418, 8, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel419, 8, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel420, 8, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel421, 8, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel422, 8, 8);
            this.tableLayoutPanel1.Controls.Add(this.panel423, 8, 9);
            this.tableLayoutPanel1.Controls.Add(this.panel424, 8, 10);
            this.tableLayoutPanel1.Controls.Add(this.panel425, 8, 11);
            this.tableLayoutPanel1.Controls.Add(this.panel426, 8, 12);
            this.tableLayoutPanel1.Controls.Add(this.panel427, 8, 13);
            this.tableLayoutPanel1.Controls.Add(this.panel428, 8, 14);
            this.tableLayoutPanel1.Controls.Add(this.panel429, 8, 15);
            this.tableLayoutPanel1.Controls.Add(this.panel430, 8, 16);
            this.tableLayoutPanel1.Controls.Add(this.label3, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel190, 3, 16);
            this.tableLayoutPanel1.Controls.Add(this.panel191, 3, 15);
            this.tableLayoutPanel1.Controls.Add(this.panel192, 3, 14);
            this.tableLayoutPanel1.Controls.Add(this.panel193, 3, 13);
            this.tableLayoutPanel1.Controls.Add(this.panel194, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.panel195, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.panel196, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.panel197, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.panel198, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.panel199, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel200, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel201, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel202, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel203, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel204, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel205, 7, 16);
            this.tableLayoutPanel1.Controls.Add(this.panel206, 6, 16);
            this.tableLayoutPanel1.Controls.Add(this.panel207, 7, 15);
            this.tableLayoutPanel1.Controls.Add(this.panel208, 6, 15);
            this.tableLayoutPanel1.Controls.Add(this.panel209, 7, 14);
            this.tableLayoutPanel1.Controls.Add(this.panel210, 6, 14);
            this.tableLayoutPanel1.Controls.Add(this.panel211, 7, 13);
            this.tableLayoutPanel1.Controls.Add(this.panel212, 6, 13);
            this.tableLayoutPanel1.Controls.Add(this.panel213, 7, 12);
            this.tableLayoutPanel1.Controls.Add(this.panel214, 6, 12);
            this.tableLayoutPanel1.Controls.Add(this.panel215, 7, 11);
            this.tableLayoutPanel1.Controls.Add(this.panel216, 6, 11);
            this.tableLayoutPanel1.Controls.Add(this.panel217, 7, 10);
            this.tableLayoutPanel1.Controls.Add(this.panel218, 6, 10);
            this.tableLayoutPanel1.Controls.Add(this.panel219, 7, 9);
            this.tableLayoutPanel1.Controls.Add(this.panel220, 6, 9);
            this.tableLayoutPanel1.Controls.Add(this.panel221, 7, 8);
            this.tableLayoutPanel1.Controls.Add(this.panel222, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.panel223, 7, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel224, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel225, 7, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel226, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel227, 7, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel228, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel229, 7, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel230, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel231, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel232, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel233, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel234, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel235, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel236, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress48, 9, 16);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress47, 9, 15);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress46, 9, 14);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress45, 9, 13);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress44, 9, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress43, 9, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress42, 9, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress41, 9, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress40, 9, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress39, 9, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress38, 9, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress37, 9, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress36, 9, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress35, 9, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress34, 9, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName48, 2, 16);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName47, 2, 15);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName46, 2, 14);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName45, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName44, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName43, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName42, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName41, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName40, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName39, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName38, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName37, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName36, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName35, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName34, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label31, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblIpAddress33, 9, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDispCatalogName33, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCh48, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.lblCh47, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.lblCh46, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.lblCh45, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.lblCh44, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblCh43, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblCh42, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblCh41, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblCh40, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblCh39, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblCh38, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblCh37, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCh36, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblCh35, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblCh34, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCh33, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label50, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.label51, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label52, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label53, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label54, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel237, 5, 16);
            this.tableLayoutPanel1.Controls.Add(this.panel238, 4, 16);
            this.tableLayoutPanel1.Controls.Add(this.panel239, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.panel240, 5, 15);
            this.tableLayoutPanel1.Controls.Add(this.panel241, 4, 15);
            this.tableLayoutPanel1.Controls.Add(this.panel242, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.panel243, 5, 14);
            this.tableLayoutPanel1.Controls.Add(this.panel244, 4, 14);
            this.tableLayoutPanel1.Controls.Add(this.panel245, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.panel246, 5, 13);
            this.tableLayoutPanel1.Controls.Add(this.panel247, 4, 13);
            this.tableLayoutPanel1.Controls.Add(this.panel248, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.panel249, 5, 12);
            this.tableLayoutPanel1.Controls.Add(this.panel250, 4, 12);
            this.tableLayoutPanel1.Controls.Add(this.panel251, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.panel252, 5, 11);
            this.tableLayoutPanel1.Controls.Add(this.panel253, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.panel254, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.panel255, 5, 10);
            this.tableLayoutPanel1.Controls.Add(this.panel256, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.panel257, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.panel258, 5, 9);
            this.tableLayoutPanel1.Controls.Add(this.panel259, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.panel260, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.panel261, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.panel262, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.panel263, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.panel264, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel265, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel266, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel267, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel268, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel269, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel270, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel271, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel272, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel273, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel274, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel275, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel276, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel277, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel278, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel279, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel280, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel281, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel282, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel283, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel284, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label55, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.label56, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.label57, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel285, 3, 1);

            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            this.panel415.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel415.Controls.Add(this.cboStreamType33);
            resources.ApplyResources(this.panel415, "panel415");
            this.panel415.Name = "panel415";

            this.cboStreamType33.DisplayMember = "ItemName";
            this.cboStreamType33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType33, "cboStreamType33");
            this.cboStreamType33.FormattingEnabled = true;
            this.cboStreamType33.Name = "cboStreamType33";
            this.cboStreamType33.ValueMember = "ItemValue";

            this.panel416.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel416.Controls.Add(this.cboStreamType34);
            resources.ApplyResources(this.panel416, "panel416");
            this.panel416.Name = "panel416";

            this.cboStreamType34.DisplayMember = "ItemName";
            this.cboStreamType34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType34, "cboStreamType34");
            this.cboStreamType34.FormattingEnabled = true;
            this.cboStreamType34.Name = "cboStreamType34";
            this.cboStreamType34.ValueMember = "ItemValue";

            this.panel417.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel417.Controls.Add(this.cboStreamType35);
            resources.ApplyResources(this.panel417, "panel417");
            this.panel417.Name = "panel417";

            this.cboStreamType35.DisplayMember = "ItemName";
            this.cboStreamType35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType35, "cboStreamType35");
            this.cboStreamType35.FormattingEnabled = true;
            this.cboStreamType35.Name = "cboStreamType35";
            this.cboStreamType35.ValueMember = "ItemValue";

            this.panel418.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel418.Controls.Add(this.cboStreamType36);
            resources.ApplyResources(this.panel418, "panel418");
            this.panel418.Name = "panel418";

            this.cboStreamType36.DisplayMember = "ItemName";
            this.cboStreamType36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType36, "cboStreamType36");
            this.cboStreamType36.FormattingEnabled = true;
            this.cboStreamType36.Name = "cboStreamType36";
            this.cboStreamType36.ValueMember = "ItemValue";

            this.panel419.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel419.Controls.Add(this.cboStreamType37);
            resources.ApplyResources(this.panel419, "panel419");
            this.panel419.Name = "panel419";

            this.cboStreamType37.DisplayMember = "ItemName";
            this.cboStreamType37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType37, "cboStreamType37");
            this.cboStreamType37.FormattingEnabled = true;
            this.cboStreamType37.Name = "cboStreamType37";
            this.cboStreamType37.ValueMember = "ItemValue";

            this.panel420.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel420.Controls.Add(this.cboStreamType38);
            resources.ApplyResources(this.panel420, "panel420");
            this.panel420.Name = "panel420";

            this.cboStreamType38.DisplayMember = "ItemName";
            this.cboStreamType38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType38, "cboStreamType38");
            this.cboStreamType38.FormattingEnabled = true;
            this.cboStreamType38.Name = "cboStreamType38";
            this.cboStreamType38.ValueMember = "ItemValue";

            this.panel421.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel421.Controls.Add(this.cboStreamType39);
            resources.ApplyResources(this.panel421, "panel421");
            this.panel421.Name = "panel421";

            this.cboStreamType39.DisplayMember = "ItemName";
            this.cboStreamType39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType39, "cboStreamType39");
            this.cboStreamType39.FormattingEnabled = true;
            this.cboStreamType39.Name = "cboStreamType39";
            this.cboStreamType39.ValueMember = "ItemValue";

            this.panel422.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel422.Controls.Add(this.cboStreamType40);
            resources.ApplyResources(this.panel422, "panel422");
            this.panel422.Name = "panel422";

            this.cboStreamType40.DisplayMember = "ItemName";
            this.cboStreamType40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType40, "cboStreamType40");
            this.cboStreamType40.FormattingEnabled = true;
            this.cboStreamType40.Name = "cboStreamType40";
            this.cboStreamType40.ValueMember = "ItemValue";

            this.panel423.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel423.Controls.Add(this.cboStreamType41);
            resources.ApplyResources(this.panel423, "panel423");
            this.panel423.Name = "panel423";

            this.cboStreamType41.DisplayMember = "ItemName";
            this.cboStreamType41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType41, "cboStreamType41");
            this.cboStreamType41.FormattingEnabled = true;
            this.cboStreamType41.Name = "cboStreamType41";
            this.cboStreamType41.ValueMember = "ItemValue";

            this.panel424.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel424.Controls.Add(this.cboStreamType42);
            resources.ApplyResources(this.panel424, "panel424");
            this.panel424.Name = "panel424";

            this.cboStreamType42.DisplayMember = "ItemName";
            this.cboStreamType42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType42, "cboStreamType42");
            this.cboStreamType42.FormattingEnabled = true;
            this.cboStreamType42.Name = "cboStreamType42";
            this.cboStreamType42.ValueMember = "ItemValue";

            this.panel425.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel425.Controls.Add(this.cboStreamType43);
            resources.ApplyResources(this.panel425, "panel425");
            this.panel425.Name = "panel425";

            this.cboStreamType43.DisplayMember = "ItemName";
            this.cboStreamType43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType43, "cboStreamType43");
            this.cboStreamType43.FormattingEnabled = true;
            this.cboStreamType43.Name = "cboStreamType43";
            this.cboStreamType43.ValueMember = "ItemValue";

            this.panel426.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel426.Controls.Add(this.cboStreamType44);
            resources.ApplyResources(this.panel426, "panel426");
            this.panel426.Name = "panel426";

            this.cboStreamType44.DisplayMember = "ItemName";
            this.cboStreamType44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType44, "cboStreamType44");
            this.cboStreamType44.FormattingEnabled = true;
            this.cboStreamType44.Name = "cboStreamType44";
            this.cboStreamType44.ValueMember = "ItemValue";

            this.panel427.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel427.Controls.Add(this.cboStreamType45);
            resources.ApplyResources(this.panel427, "panel427");
            this.panel427.Name = "panel427";

            this.cboStreamType45.DisplayMember = "ItemName";
            this.cboStreamType45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType45, "cboStreamType45");
            this.cboStreamType45.FormattingEnabled = true;
            this.cboStreamType45.Name = "cboStreamType45";
            this.cboStreamType45.ValueMember = "ItemValue";

            this.panel428.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel428.Controls.Add(this.cboStreamType46);
            resources.ApplyResources(this.panel428, "panel428");
            this.panel428.Name = "panel428";

            this.cboStreamType46.DisplayMember = "ItemName";
            this.cboStreamType46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType46, "cboStreamType46");
            this.cboStreamType46.FormattingEnabled = true;
            this.cboStreamType46.Name = "cboStreamType46";
            this.cboStreamType46.ValueMember = "ItemValue";

            this.panel429.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel429.Controls.Add(this.cboStreamType47);
            resources.ApplyResources(this.panel429, "panel429");
            this.panel429.Name = "panel429";

            this.cboStreamType47.DisplayMember = "ItemName";
            this.cboStreamType47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType47, "cboStreamType47");
            this.cboStreamType47.FormattingEnabled = true;
            this.cboStreamType47.Name = "cboStreamType47";
            this.cboStreamType47.ValueMember = "ItemValue";

            this.panel430.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel430.Controls.Add(this.cboStreamType48);
            resources.ApplyResources(this.panel430, "panel430");
            this.panel430.Name = "panel430";

            this.cboStreamType48.DisplayMember = "ItemName";
            this.cboStreamType48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType48, "cboStreamType48");
            this.cboStreamType48.FormattingEnabled = true;
            this.cboStreamType48.Name = "cboStreamType48";
            this.cboStreamType48.ValueMember = "ItemValue";

            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";

            this.panel190.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel190.Controls.Add(this.cboPanTiltType48);
            resources.ApplyResources(this.panel190, "panel190");
            this.panel190.Name = "panel190";

            this.cboPanTiltType48.DisplayMember = "ItemName";
            this.cboPanTiltType48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType48, "cboPanTiltType48");
            this.cboPanTiltType48.FormattingEnabled = true;
            this.cboPanTiltType48.Name = "cboPanTiltType48";
            this.cboPanTiltType48.ValueMember = "ItemValue";

            this.panel191.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel191.Controls.Add(this.cboPanTiltType47);
            resources.ApplyResources(this.panel191, "panel191");
            this.panel191.Name = "panel191";

            this.cboPanTiltType47.DisplayMember = "ItemName";
            this.cboPanTiltType47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType47, "cboPanTiltType47");
            this.cboPanTiltType47.FormattingEnabled = true;
            this.cboPanTiltType47.Name = "cboPanTiltType47";
            this.cboPanTiltType47.ValueMember = "ItemValue";

            this.panel192.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel192.Controls.Add(this.cboPanTiltType46);
            resources.ApplyResources(this.panel192, "panel192");
            this.panel192.Name = "panel192";

            this.cboPanTiltType46.DisplayMember = "ItemName";
            this.cboPanTiltType46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType46, "cboPanTiltType46");
            this.cboPanTiltType46.FormattingEnabled = true;
            this.cboPanTiltType46.Name = "cboPanTiltType46";
            this.cboPanTiltType46.ValueMember = "ItemValue";

            this.panel193.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel193.Controls.Add(this.cboPanTiltType45);
            resources.ApplyResources(this.panel193, "panel193");
            this.panel193.Name = "panel193";

            this.cboPanTiltType45.DisplayMember = "ItemName";
            this.cboPanTiltType45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType45, "cboPanTiltType45");
            this.cboPanTiltType45.FormattingEnabled = true;
            this.cboPanTiltType45.Name = "cboPanTiltType45";
            this.cboPanTiltType45.ValueMember = "ItemValue";

            this.panel194.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel194.Controls.Add(this.cboPanTiltType44);
            resources.ApplyResources(this.panel194, "panel194");
            this.panel194.Name = "panel194";

            this.cboPanTiltType44.DisplayMember = "ItemName";
            this.cboPanTiltType44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType44, "cboPanTiltType44");
            this.cboPanTiltType44.FormattingEnabled = true;
            this.cboPanTiltType44.Name = "cboPanTiltType44";
            this.cboPanTiltType44.ValueMember = "ItemValue";

            this.panel195.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel195.Controls.Add(this.cboPanTiltType43);
            resources.ApplyResources(this.panel195, "panel195");
            this.panel195.Name = "panel195";

            this.cboPanTiltType43.DisplayMember = "ItemName";
            this.cboPanTiltType43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType43, "cboPanTiltType43");
            this.cboPanTiltType43.FormattingEnabled = true;
            this.cboPanTiltType43.Name = "cboPanTiltType43";
            this.cboPanTiltType43.ValueMember = "ItemValue";

            this.panel196.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel196.Controls.Add(this.cboPanTiltType42);
            resources.ApplyResources(this.panel196, "panel196");
            this.panel196.Name = "panel196";

            this.cboPanTiltType42.DisplayMember = "ItemName";
            this.cboPanTiltType42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType42, "cboPanTiltType42");
            this.cboPanTiltType42.FormattingEnabled = true;
            this.cboPanTiltType42.Name = "cboPanTiltType42";
            this.cboPanTiltType42.ValueMember = "ItemValue";

            this.panel197.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel197.Controls.Add(this.cboPanTiltType41);
            resources.ApplyResources(this.panel197, "panel197");
            this.panel197.Name = "panel197";

            this.cboPanTiltType41.DisplayMember = "ItemName";
            this.cboPanTiltType41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType41, "cboPanTiltType41");
            this.cboPanTiltType41.FormattingEnabled = true;
            this.cboPanTiltType41.Name = "cboPanTiltType41";
            this.cboPanTiltType41.ValueMember = "ItemValue";

            this.panel198.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel198.Controls.Add(this.cboPanTiltType40);
        }
    }
}
