namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    using System.Drawing;
    using System.Windows.Forms;
    partial class MiddleItemEquipmentCameraSettingForm
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentCameraSettingForm));
            this.tblMain2.Controls.Add(this.panel87, 7, 11);
            this.tblMain2.Controls.Add(this.panel88, 6, 11);
            this.tblMain2.Controls.Add(this.panel90, 7, 10);
            this.tblMain2.Controls.Add(this.panel91, 6, 10);
            this.tblMain2.Controls.Add(this.panel94, 7, 9);
            this.tblMain2.Controls.Add(this.panel95, 6, 9);
            this.tblMain2.Controls.Add(this.panel97, 7, 8);
            this.tblMain2.Controls.Add(this.panel98, 6, 8);
            this.tblMain2.Controls.Add(this.panel101, 7, 7);
            this.tblMain2.Controls.Add(this.panel102, 6, 7);
            this.tblMain2.Controls.Add(this.panel104, 7, 6);
            this.tblMain2.Controls.Add(this.panel105, 6, 6);
            this.tblMain2.Controls.Add(this.panel108, 7, 5);
            this.tblMain2.Controls.Add(this.panel109, 6, 5);
            this.tblMain2.Controls.Add(this.panel111, 7, 4);
            this.tblMain2.Controls.Add(this.panel112, 6, 4);
            this.tblMain2.Controls.Add(this.panel115, 7, 3);
            this.tblMain2.Controls.Add(this.panel116, 6, 3);
            this.tblMain2.Controls.Add(this.panel118, 7, 2);
            this.tblMain2.Controls.Add(this.panel119, 6, 2);
            this.tblMain2.Controls.Add(this.panel122, 7, 1);
            this.tblMain2.Controls.Add(this.panel123, 6, 1);
            this.tblMain2.Controls.Add(this.lblIpAddress32, 9, 16);
            this.tblMain2.Controls.Add(this.lblIpAddress31, 9, 15);
            this.tblMain2.Controls.Add(this.lblIpAddress30, 9, 14);
            this.tblMain2.Controls.Add(this.lblIpAddress29, 9, 13);
            this.tblMain2.Controls.Add(this.lblIpAddress28, 9, 12);
            this.tblMain2.Controls.Add(this.lblIpAddress27, 9, 11);
            this.tblMain2.Controls.Add(this.lblIpAddress26, 9, 10);
            this.tblMain2.Controls.Add(this.lblIpAddress25, 9, 9);
            this.tblMain2.Controls.Add(this.lblIpAddress24, 9, 8);
            this.tblMain2.Controls.Add(this.lblIpAddress23, 9, 7);
            this.tblMain2.Controls.Add(this.lblIpAddress22, 9, 6);
            this.tblMain2.Controls.Add(this.lblIpAddress21, 9, 5);
            this.tblMain2.Controls.Add(this.lblIpAddress20, 9, 4);
            this.tblMain2.Controls.Add(this.lblIpAddress19, 9, 3);
            this.tblMain2.Controls.Add(this.lblIpAddress18, 9, 2);
            this.tblMain2.Controls.Add(this.lblDispCatalogName32, 2, 16);
            this.tblMain2.Controls.Add(this.lblDispCatalogName31, 2, 15);
            this.tblMain2.Controls.Add(this.lblDispCatalogName30, 2, 14);
            this.tblMain2.Controls.Add(this.lblDispCatalogName29, 2, 13);
            this.tblMain2.Controls.Add(this.lblDispCatalogName28, 2, 12);
            this.tblMain2.Controls.Add(this.lblDispCatalogName27, 2, 11);
            this.tblMain2.Controls.Add(this.lblDispCatalogName26, 2, 10);
            this.tblMain2.Controls.Add(this.lblDispCatalogName25, 2, 9);
            this.tblMain2.Controls.Add(this.lblDispCatalogName24, 2, 8);
            this.tblMain2.Controls.Add(this.lblDispCatalogName23, 2, 7);
            this.tblMain2.Controls.Add(this.lblDispCatalogName22, 2, 6);
            this.tblMain2.Controls.Add(this.lblDispCatalogName21, 2, 5);
            this.tblMain2.Controls.Add(this.lblDispCatalogName20, 2, 4);
            this.tblMain2.Controls.Add(this.lblDispCatalogName19, 2, 3);
            this.tblMain2.Controls.Add(this.lblDispCatalogName18, 2, 2);
            this.tblMain2.Controls.Add(this.lblTitle10, 0, 0);
            this.tblMain2.Controls.Add(this.lblIpAddress17, 9, 1);
            this.tblMain2.Controls.Add(this.lblDispCatalogName17, 2, 1);
            this.tblMain2.Controls.Add(this.lblCh32, 0, 16);
            this.tblMain2.Controls.Add(this.lblCh31, 0, 15);
            this.tblMain2.Controls.Add(this.lblCh30, 0, 14);
            this.tblMain2.Controls.Add(this.lblCh29, 0, 13);
            this.tblMain2.Controls.Add(this.lblCh28, 0, 12);
            this.tblMain2.Controls.Add(this.lblCh27, 0, 11);
            this.tblMain2.Controls.Add(this.lblCh26, 0, 10);
            this.tblMain2.Controls.Add(this.lblCh25, 0, 9);
            this.tblMain2.Controls.Add(this.lblCh24, 0, 8);
            this.tblMain2.Controls.Add(this.lblCh23, 0, 7);
            this.tblMain2.Controls.Add(this.lblCh22, 0, 6);
            this.tblMain2.Controls.Add(this.lblCh21, 0, 5);
            this.tblMain2.Controls.Add(this.lblCh20, 0, 4);
            this.tblMain2.Controls.Add(this.lblCh19, 0, 3);
            this.tblMain2.Controls.Add(this.lblCh18, 0, 2);
            this.tblMain2.Controls.Add(this.lblCh17, 0, 1);
            this.tblMain2.Controls.Add(this.lblTitle18, 9, 0);
            this.tblMain2.Controls.Add(this.lblTitle15, 5, 0);
            this.tblMain2.Controls.Add(this.lblTitle14, 4, 0);
            this.tblMain2.Controls.Add(this.lblTitle11, 1, 0);
            this.tblMain2.Controls.Add(this.lblTitle12, 2, 0);
            this.tblMain2.Controls.Add(this.panel124, 5, 16);
            this.tblMain2.Controls.Add(this.panel125, 4, 16);
            this.tblMain2.Controls.Add(this.panel126, 1, 16);
            this.tblMain2.Controls.Add(this.panel127, 5, 15);
            this.tblMain2.Controls.Add(this.panel128, 4, 15);
            this.tblMain2.Controls.Add(this.panel129, 1, 15);
            this.tblMain2.Controls.Add(this.panel130, 5, 14);
            this.tblMain2.Controls.Add(this.panel131, 4, 14);
            this.tblMain2.Controls.Add(this.panel132, 1, 14);
            this.tblMain2.Controls.Add(this.panel133, 5, 13);
            this.tblMain2.Controls.Add(this.panel134, 4, 13);
            this.tblMain2.Controls.Add(this.panel135, 1, 13);
            this.tblMain2.Controls.Add(this.panel136, 5, 12);
            this.tblMain2.Controls.Add(this.panel137, 4, 12);
            this.tblMain2.Controls.Add(this.panel138, 1, 12);
            this.tblMain2.Controls.Add(this.panel139, 5, 11);
            this.tblMain2.Controls.Add(this.panel140, 4, 11);
            this.tblMain2.Controls.Add(this.panel141, 1, 11);
            this.tblMain2.Controls.Add(this.panel142, 5, 10);
            this.tblMain2.Controls.Add(this.panel143, 4, 10);
            this.tblMain2.Controls.Add(this.panel144, 1, 10);
            this.tblMain2.Controls.Add(this.panel145, 5, 9);
            this.tblMain2.Controls.Add(this.panel146, 4, 9);
            this.tblMain2.Controls.Add(this.panel147, 1, 9);
            this.tblMain2.Controls.Add(this.panel148, 5, 8);
            this.tblMain2.Controls.Add(this.panel149, 4, 8);
            this.tblMain2.Controls.Add(this.panel150, 1, 8);
            this.tblMain2.Controls.Add(this.panel151, 5, 7);
            this.tblMain2.Controls.Add(this.panel152, 4, 7);
            this.tblMain2.Controls.Add(this.panel153, 1, 7);
            this.tblMain2.Controls.Add(this.panel154, 5, 6);
            this.tblMain2.Controls.Add(this.panel155, 4, 6);
            this.tblMain2.Controls.Add(this.panel156, 1, 6);
            this.tblMain2.Controls.Add(this.panel173, 5, 5);
            this.tblMain2.Controls.Add(this.panel174, 4, 5);
            this.tblMain2.Controls.Add(this.panel175, 1, 5);
            this.tblMain2.Controls.Add(this.panel176, 5, 4);
            this.tblMain2.Controls.Add(this.panel177, 4, 4);
            this.tblMain2.Controls.Add(this.panel178, 1, 4);
            this.tblMain2.Controls.Add(this.panel179, 5, 3);
            this.tblMain2.Controls.Add(this.panel180, 4, 3);
            this.tblMain2.Controls.Add(this.panel181, 1, 3);
            this.tblMain2.Controls.Add(this.panel182, 5, 2);
            this.tblMain2.Controls.Add(this.panel183, 4, 2);
            this.tblMain2.Controls.Add(this.panel184, 1, 2);
            this.tblMain2.Controls.Add(this.panel185, 5, 1);
            this.tblMain2.Controls.Add(this.panel186, 4, 1);
            this.tblMain2.Controls.Add(this.panel187, 1, 1);
            this.tblMain2.Controls.Add(this.lblTitle16, 6, 0);
            this.tblMain2.Controls.Add(this.lblTitle17, 7, 0);
            this.tblMain2.Controls.Add(this.lblTitle13, 3, 0);
            this.tblMain2.Controls.Add(this.panel188, 3, 1);
            this.tblMain2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblMain2.Name = "tblMain2";
            // 
            // panel399
            // 
            this.panel399.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel399.Controls.Add(this.cboStreamType17);
            resources.ApplyResources(this.panel399, "panel399");
            this.panel399.Name = "panel399";
            //
            // cboStreamType17
            //
            this.cboStreamType17.DisplayMember = "ItemName";
            this.cboStreamType17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType17, "cboStreamType17");
            this.cboStreamType17.FormattingEnabled = true;
            this.cboStreamType17.Name = "cboStreamType17";
            this.cboStreamType17.ValueMember = "ItemValue";
            // 
            // panel400
            // 
            this.panel400.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel400.Controls.Add(this.cboStreamType18);
            resources.ApplyResources(this.panel400, "panel400");
            this.panel400.Name = "panel400";
            //
            // cboStreamType18
            //
            this.cboStreamType18.DisplayMember = "ItemName";
            this.cboStreamType18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType18, "cboStreamType18");
            this.cboStreamType18.FormattingEnabled = true;
            this.cboStreamType18.Name = "cboStreamType18";
            this.cboStreamType18.ValueMember = "ItemValue";
            // 
            // panel401
            // 
            this.panel401.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel401.Controls.Add(this.cboStreamType19);
            resources.ApplyResources(this.panel401, "panel401");
            this.panel401.Name = "panel401";
            //
            // cboStreamType19
            //
            this.cboStreamType19.DisplayMember = "ItemName";
            this.cboStreamType19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType19, "cboStreamType19");
            this.cboStreamType19.FormattingEnabled = true;
            this.cboStreamType19.Name = "cboStreamType19";
            this.cboStreamType19.ValueMember = "ItemValue";
            // 
            // panel402
            // 
            this.panel402.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel402.Controls.Add(this.cboStreamType20);
            resources.ApplyResources(this.panel402, "panel402");
            this.panel402.Name = "panel402";
            //
            // cboStreamType20
            //
            this.cboStreamType20.DisplayMember = "ItemName";
            this.cboStreamType20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType20, "cboStreamType20");
            this.cboStreamType20.FormattingEnabled = true;
            this.cboStreamType20.Name = "cboStreamType20";
            this.cboStreamType20.ValueMember = "ItemValue";
            // 
            // panel403
            // 
            this.panel403.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel403.Controls.Add(this.cboStreamType21);
            resources.ApplyResources(this.panel403, "panel403");
            this.panel403.Name = "panel403";
            //
            // cboStreamType21
            //
            this.cboStreamType21.DisplayMember = "ItemName";
            this.cboStreamType21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType21, "cboStreamType21");
            this.cboStreamType21.FormattingEnabled = true;
            this.cboStreamType21.Name = "cboStreamType21";
            this.cboStreamType21.ValueMember = "ItemValue";
            // 
            // panel404
            // 
            this.panel404.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel404.Controls.Add(this.cboStreamType22);
            resources.ApplyResources(this.panel404, "panel404");
            this.panel404.Name = "panel404";
            //
            // cboStreamType22
            //
            this.cboStreamType22.DisplayMember = "ItemName";
            this.cboStreamType22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType22, "cboStreamType22");
            this.cboStreamType22.FormattingEnabled = true;
            this.cboStreamType22.Name = "cboStreamType22";
            this.cboStreamType22.ValueMember = "ItemValue";
            // 
            // panel405
            // 
            this.panel405.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel405.Controls.Add(this.cboStreamType23);
            resources.ApplyResources(this.panel405, "panel405");
            this.panel405.Name = "panel405";
            //
            // cboStreamType23
            //
            this.cboStreamType23.DisplayMember = "ItemName";
            this.cboStreamType23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType23, "cboStreamType23");
            this.cboStreamType23.FormattingEnabled = true;
            this.cboStreamType23.Name = "cboStreamType23";
            this.cboStreamType23.ValueMember = "ItemValue";
            // 
            // panel406
            // 
            this.panel406.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel406.Controls.Add(this.cboStreamType24);
            resources.ApplyResources(this.panel406, "panel406");
            this.panel406.Name = "panel406";
            //
            // cboStreamType24
            //
            this.cboStreamType24.DisplayMember = "ItemName";
            this.cboStreamType24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType24, "cboStreamType24");
            this.cboStreamType24.FormattingEnabled = true;
            this.cboStreamType24.Name = "cboStreamType24";
            this.cboStreamType24.ValueMember = "ItemValue";
            // 
            // panel407
            // 
            this.panel407.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel407.Controls.Add(this.cboStreamType25);
            resources.ApplyResources(this.panel407, "panel407");
            this.panel407.Name = "panel407";
            //
            // cboStreamType25
            //
            this.cboStreamType25.DisplayMember = "ItemName";
            this.cboStreamType25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType25, "cboStreamType25");
            this.cboStreamType25.FormattingEnabled = true;
            this.cboStreamType25.Name = "cboStreamType25";
            this.cboStreamType25.ValueMember = "ItemValue";
            // 
            // panel408
            // 
            this.panel408.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel408.Controls.Add(this.cboStreamType26);
            resources.ApplyResources(this.panel408, "panel408");
            this.panel408.Name = "panel408";
            //
            // cboStreamType26
            //
            this.cboStreamType26.DisplayMember = "ItemName";
            this.cboStreamType26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType26, "cboStreamType26");
            this.cboStreamType26.FormattingEnabled = true;
            this.cboStreamType26.Name = "cboStreamType26";
            this.cboStreamType26.ValueMember = "ItemValue";
            // 
            // panel409
            // 
            this.panel409.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel409.Controls.Add(this.cboStreamType27);
            resources.ApplyResources(this.panel409, "panel409");
            this.panel409.Name = "panel409";
            //
            // cboStreamType27
            //
            this.cboStreamType27.DisplayMember = "ItemName";
            this.cboStreamType27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType27, "cboStreamType27");
            this.cboStreamType27.FormattingEnabled = true;
            this.cboStreamType27.Name = "cboStreamType27";
            this.cboStreamType27.ValueMember = "ItemValue";
            // 
            // panel410
            // 
            this.panel410.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel410.Controls.Add(this.cboStreamType28);
            resources.ApplyResources(this.panel410, "panel410");
            this.panel410.Name = "panel410";
            //
            // cboStreamType28
            //
            this.cboStreamType28.DisplayMember = "ItemName";
            this.cboStreamType28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType28, "cboStreamType28");
            this.cboStreamType28.FormattingEnabled = true;
            this.cboStreamType28.Name = "cboStreamType28";
            this.cboStreamType28.ValueMember = "ItemValue";
            // 
            // panel411
            // 
            this.panel411.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel411.Controls.Add(this.cboStreamType29);
            resources.ApplyResources(this.panel411, "panel411");
            this.panel411.Name = "panel411";
            //
            // cboStreamType29
            //
            this.cboStreamType29.DisplayMember = "ItemName";
            this.cboStreamType29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType29, "cboStreamType29");
            this.cboStreamType29.FormattingEnabled = true;
            this.cboStreamType29.Name = "cboStreamType29";
            this.cboStreamType29.ValueMember = "ItemValue";
            // 
            // panel412
            // 
            this.panel412.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel412.Controls.Add(this.cboStreamType30);
            resources.ApplyResources(this.panel412, "panel412");
            this.panel412.Name = "panel412";
            //
            // cboStreamType30
            //
            this.cboStreamType30.DisplayMember = "ItemName";
            this.cboStreamType30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType30, "cboStreamType30");
            this.cboStreamType30.FormattingEnabled = true;
            this.cboStreamType30.Name = "cboStreamType30";
            this.cboStreamType30.ValueMember = "ItemValue";
            // 
            // panel413
            // 
            this.panel413.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel413.Controls.Add(this.cboStreamType31);
            resources.ApplyResources(this.panel413, "panel413");
            this.panel413.Name = "panel413";
            //
            // cboStreamType31
            //
            this.cboStreamType31.DisplayMember = "ItemName";
            this.cboStreamType31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType31, "cboStreamType31");
            this.cboStreamType31.FormattingEnabled = true;
            this.cboStreamType31.Name = "cboStreamType31";
            this.cboStreamType31.ValueMember = "ItemValue";
            // 
            // panel414
            // 
            this.panel414.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel414.Controls.Add(this.cboStreamType32);
            resources.ApplyResources(this.panel414, "panel414");
            this.panel414.Name = "panel414";
            //
            // cboStreamType32
            //
            this.cboStreamType32.DisplayMember = "ItemName";
            this.cboStreamType32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType32, "cboStreamType32");
            this.cboStreamType32.FormattingEnabled = true;
            this.cboStreamType32.Name = "cboStreamType32";
            this.cboStreamType32.ValueMember = "ItemValue";
            // 
            // label2
            //
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel17.Controls.Add(this.cboPanTiltType32);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            //
            // cboPanTiltType32
            //
            this.cboPanTiltType32.DisplayMember = "ItemName";
            this.cboPanTiltType32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType32, "cboPanTiltType32");
            this.cboPanTiltType32.FormattingEnabled = true;
            this.cboPanTiltType32.Name = "cboPanTiltType32";
            this.cboPanTiltType32.ValueMember = "ItemValue";
            // 
            // panel24
            // 
            this.panel24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel24.Controls.Add(this.cboPanTiltType31);
            resources.ApplyResources(this.panel24, "panel24");
            this.panel24.Name = "panel24";
            //
            // cboPanTiltType31
            //
            this.cboPanTiltType31.DisplayMember = "ItemName";
            this.cboPanTiltType31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType31, "cboPanTiltType31");
            this.cboPanTiltType31.FormattingEnabled = true;
            this.cboPanTiltType31.Name = "cboPanTiltType31";
            this.cboPanTiltType31.ValueMember = "ItemValue";
            // 
            // panel31
            // 
            this.panel31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel31.Controls.Add(this.cboPanTiltType30);
            resources.ApplyResources(this.panel31, "panel31");
            this.panel31.Name = "panel31";
            //
            // cboPanTiltType30
            //
            this.cboPanTiltType30.DisplayMember = "ItemName";
            this.cboPanTiltType30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType30, "cboPanTiltType30");
            this.cboPanTiltType30.FormattingEnabled = true;
            this.cboPanTiltType30.Name = "cboPanTiltType30";
            this.cboPanTiltType30.ValueMember = "ItemValue";
            // 
            // panel50
            // 
            this.panel50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel50.Controls.Add(this.cboPanTiltType29);
            resources.ApplyResources(this.panel50, "panel50");
            this.panel50.Name = "panel50";
            //
            // cboPanTiltType29
            //
            this.cboPanTiltType29.DisplayMember = "ItemName";
            this.cboPanTiltType29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType29, "cboPanTiltType29");
            this.cboPanTiltType29.FormattingEnabled = true;
            this.cboPanTiltType29.Name = "cboPanTiltType29";
            this.cboPanTiltType29.ValueMember = "ItemValue";
            // 
            // panel51
            // 
            this.panel51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel51.Controls.Add(this.cboPanTiltType28);
            resources.ApplyResources(this.panel51, "panel51");
            this.panel51.Name = "panel51";
            //
            // cboPanTiltType28
            //
            this.cboPanTiltType28.DisplayMember = "ItemName";
            this.cboPanTiltType28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType28, "cboPanTiltType28");
            this.cboPanTiltType28.FormattingEnabled = true;
            this.cboPanTiltType28.Name = "cboPanTiltType28";
            this.cboPanTiltType28.ValueMember = "ItemValue";
            // 
            // panel52
            // 
            this.panel52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel52.Controls.Add(this.cboPanTiltType27);
            resources.ApplyResources(this.panel52, "panel52");
            this.panel52.Name = "panel52";
            //
            // cboPanTiltType27
            //
            this.cboPanTiltType27.DisplayMember = "ItemName";
            this.cboPanTiltType27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType27, "cboPanTiltType27");
            this.cboPanTiltType27.FormattingEnabled = true;
            this.cboPanTiltType27.Name = "cboPanTiltType27";
            this.cboPanTiltType27.ValueMember = "ItemValue";
            // 
            // panel53
            // 
            this.panel53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel53.Controls.Add(this.cboPanTiltType26);
            resources.ApplyResources(this.panel53, "panel53");
            this.panel53.Name = "panel53";
            //
            // cboPanTiltType26
            //
            this.cboPanTiltType26.DisplayMember = "ItemName";
            this.cboPanTiltType26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType26, "cboPanTiltType26");
            this.cboPanTiltType26.FormattingEnabled = true;
            this.cboPanTiltType26.Name = "cboPanTiltType26";
            this.cboPanTiltType26.ValueMember = "ItemValue";

            // 
            // panel55
            // 
            this.panel55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel55.Controls.Add(this.cboPanTiltType25);
            resources.ApplyResources(this.panel55, "panel55");
            this.panel55.Name = "panel55";
            //
            // cboPanTiltType25
            //
            this.cboPanTiltType25.DisplayMember = "ItemName";
            this.cboPanTiltType25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType25, "cboPanTiltType25");
            this.cboPanTiltType25.FormattingEnabled = true;
            this.cboPanTiltType25.Name = "cboPanTiltType25";
            this.cboPanTiltType25.ValueMember = "ItemValue";
            // 
            // panel56
            // 
            this.panel56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel56.Controls.Add(this.cboPanTiltType24);
            resources.ApplyResources(this.panel56, "panel56");
            this.panel56.Name = "panel56";
            //
            // cboPanTiltType24
            //
            this.cboPanTiltType24.DisplayMember = "ItemName";
            this.cboPanTiltType24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType24, "cboPanTiltType24");
            this.cboPanTiltType24.FormattingEnabled = true;
            this.cboPanTiltType24.Name = "cboPanTiltType24";
            this.cboPanTiltType24.ValueMember = "ItemValue";
            // 
            // panel59
            // 
            this.panel59.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel59.Controls.Add(this.cboPanTiltType23);
            resources.ApplyResources(this.panel59, "panel59");
            this.panel59.Name = "panel59";
            //
            // cboPanTiltType23
            //
            this.cboPanTiltType23.DisplayMember = "ItemName";
            this.cboPanTiltType23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType23, "cboPanTiltType23");
            this.cboPanTiltType23.FormattingEnabled = true;
            this.cboPanTiltType23.Name = "cboPanTiltType23";
            this.cboPanTiltType23.ValueMember = "ItemValue";
            // 
            // panel60
            // 
            this.panel60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel60.Controls.Add(this.cboPanTiltType22);
            resources.ApplyResources(this.panel60, "panel60");
            this.panel60.Name = "panel60";
            //
            // cboPanTiltType22
            //
            this.cboPanTiltType22.DisplayMember = "ItemName";
            this.cboPanTiltType22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType22, "cboPanTiltType22");
            this.cboPanTiltType22.FormattingEnabled = true;
            this.cboPanTiltType22.Name = "cboPanTiltType22";
            this.cboPanTiltType22.ValueMember = "ItemValue";
            // 
            // panel62
            // 
            this.panel62.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel62.Controls.Add(this.cboPanTiltType21);
            resources.ApplyResources(this.panel62, "panel62");
            this.panel62.Name = "panel62";
            //
            // cboPanTiltType21
            //
            this.cboPanTiltType21.DisplayMember = "ItemName";
            this.cboPanTiltType21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType21, "cboPanTiltType21");
            this.cboPanTiltType21.FormattingEnabled = true;
            this.cboPanTiltType21.Name = "cboPanTiltType21";
            this.cboPanTiltType21.ValueMember = "ItemValue";
            // 
            // panel63
            // 
            this.panel63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel63.Controls.Add(this.cboPanTiltType20);
            resources.ApplyResources(this.panel63, "panel63");
            this.panel63.Name = "panel63";
            //
            // cboPanTiltType20
            //
            this.cboPanTiltType20.DisplayMember = "ItemName";
            this.cboPanTiltType20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType20, "cboPanTiltType20");
            this.cboPanTiltType20.FormattingEnabled = true;
            this.cboPanTiltType20.Name = "cboPanTiltType20";
            this.cboPanTiltType20.ValueMember = "ItemValue";
            // 
            // panel66
            // 
            this.panel66.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel66.Controls.Add(this.cboPanTiltType19);
            resources.ApplyResources(this.panel66, "panel66");
            this.panel66.Name = "panel66";
            //
            // cboPanTiltType19
            //
            this.cboPanTiltType19.DisplayMember = "ItemName";
            this.cboPanTiltType19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType19, "cboPanTiltType19");
            this.cboPanTiltType19.FormattingEnabled = true;
            this.cboPanTiltType19.Name = "cboPanTiltType19";
            this.cboPanTiltType19.ValueMember = "ItemValue";
            // 
            // panel67
            // 
            this.panel67.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel67.Controls.Add(this.cboPanTiltType18);
            resources.ApplyResources(this.panel67, "panel67");
            this.panel67.Name = "panel67";
            //
            // cboPanTiltType18
            //
            this.cboPanTiltType18.DisplayMember = "ItemName";
            this.cboPanTiltType18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType18, "cboPanTiltType18");
            this.cboPanTiltType18.FormattingEnabled = true;
            this.cboPanTiltType18.Name = "cboPanTiltType18";
            this.cboPanTiltType18.ValueMember = "ItemValue";
            // 
            // panel69
            // 
            this.panel69.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel69.Controls.Add(this.cboFrameRate32);
            resources.ApplyResources(this.panel69, "panel69");
            this.panel69.Name = "panel69";
            //
            // cboFrameRate32
            //
            this.cboFrameRate32.DisplayMember = "ItemName";
            this.cboFrameRate32.DropDownHeight = 500;
            this.cboFrameRate32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate32, "cboFrameRate32");
            this.cboFrameRate32.FormattingEnabled = true;
            this.cboFrameRate32.Name = "cboFrameRate32";
            this.cboFrameRate32.ValueMember = "ItemValue";
            // 
            // panel70
            // 
            this.panel70.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel70.Controls.Add(this.cboResolutionType32);
            resources.ApplyResources(this.panel70, "panel70");
            this.panel70.Name = "panel70";
            //
            // cboResolutionType32
            //
            this.cboResolutionType32.DisplayMember = "ItemName";
            this.cboResolutionType32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType32, "cboResolutionType32");
            this.cboResolutionType32.FormattingEnabled = true;
            this.cboResolutionType32.Name = "cboResolutionType32";
            this.cboResolutionType32.ValueMember = "ItemValue";
            // 
            // panel73
            // 
            this.panel73.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel73.Controls.Add(this.cboFrameRate31);
            resources.ApplyResources(this.panel73, "panel73");
            this.panel73.Name = "panel73";
            //
            // cboFrameRate31
            //
            this.cboFrameRate31.DisplayMember = "ItemName";
            this.cboFrameRate31.DropDownHeight = 500;
            this.cboFrameRate31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate31, "cboFrameRate31");
            this.cboFrameRate31.FormattingEnabled = true;
            this.cboFrameRate31.Name = "cboFrameRate31";
            this.cboFrameRate31.ValueMember = "ItemValue";
            // 
            // panel74
            // 
            this.panel74.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel74.Controls.Add(this.cboResolutionType31);
            resources.ApplyResources(this.panel74, "panel74");
            this.panel74.Name = "panel74";
            //
            // cboResolutionType31
            //
            this.cboResolutionType31.DisplayMember = "ItemName";
            this.cboResolutionType31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType31, "cboResolutionType31");
            this.cboResolutionType31.FormattingEnabled = true;
            this.cboResolutionType31.Name = "cboResolutionType31";
            this.cboResolutionType31.ValueMember = "ItemValue";
            // 
            // panel76
            // 
            this.panel76.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel76.Controls.Add(this.cboFrameRate30);
            resources.ApplyResources(this.panel76, "panel76");
            this.panel76.Name = "panel76";
            //
            // cboFrameRate30
            //
            this.cboFrameRate30.DisplayMember = "ItemName";
            this.cboFrameRate30.DropDownHeight = 500;
            this.cboFrameRate30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate30, "cboFrameRate30");
            this.cboFrameRate30.FormattingEnabled = true;
            this.cboFrameRate30.Name = "cboFrameRate30";
            this.cboFrameRate30.ValueMember = "ItemValue";
            // 
            // panel77
            // 
            this.panel77.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel77.Controls.Add(this.cboResolutionType30);
            resources.ApplyResources(this.panel77, "panel77");
            this.panel77.Name = "panel77";
            //
            // cboResolutionType30
            //
            this.cboResolutionType30.DisplayMember = "ItemName";
            this.cboResolutionType30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType30, "cboResolutionType30");
            this.cboResolutionType30.FormattingEnabled = true;
            this.cboResolutionType30.Name = "cboResolutionType30";
            this.cboResolutionType30.ValueMember = "ItemValue";
            // 
            // panel80
            // 
            this.panel80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel80.Controls.Add(this.cboFrameRate29);
            resources.ApplyResources(this.panel80, "panel80");
            this.panel80.Name = "panel80";
            //
            // cboFrameRate29
            //
            this.cboFrameRate29.DisplayMember = "ItemName";
            this.cboFrameRate29.DropDownHeight = 500;
            this.cboFrameRate29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate29, "cboFrameRate29");
            this.cboFrameRate29.FormattingEnabled = true;
            this.cboFrameRate29.Name = "cboFrameRate29";
            this.cboFrameRate29.ValueMember = "ItemValue";
            // 
            // panel81
            // 
            this.panel81.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel81.Controls.Add(this.cboResolutionType29);
            resources.ApplyResources(this.panel81, "panel81");
            this.panel81.Name = "panel81";
            //
            // cboResolutionType29
            //
            this.cboResolutionType29.DisplayMember = "ItemName";
            this.cboResolutionType29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType29, "cboResolutionType29");
            this.cboResolutionType29.FormattingEnabled = true;
            this.cboResolutionType29.Name = "cboResolutionType29";
            this.cboResolutionType29.ValueMember = "ItemValue";
            // 
            // panel83
            // 
            this.panel83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel83.Controls.Add(this.cboFrameRate28);
            resources.ApplyResources(this.panel83, "panel83");
            this.panel83.Name = "panel83";
            //
            // cboFrameRate28
            //
            this.cboFrameRate28.DisplayMember = "ItemName";
            this.cboFrameRate28.DropDownHeight = 500;
            this.cboFrameRate28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate28, "cboFrameRate28");
            this.cboFrameRate28.FormattingEnabled = true;
            this.cboFrameRate28.Name = "cboFrameRate28";
            this.cboFrameRate28.ValueMember = "ItemValue";
            // 
            // panel84
            // 
            this.panel84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel84.Controls.Add(this.cboResolutionType28);
            resources.ApplyResources(this.panel84, "panel84");
            this.panel84.Name = "panel84";
            //
            // cboResolutionType28
            //
            this.cboResolutionType28.DisplayMember = "ItemName";
            this.cboResolutionType28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType28, "cboResolutionType28");
            this.cboResolutionType28.FormattingEnabled = true;
            this.cboResolutionType28.Name = "cboResolutionType28";
            this.cboResolutionType28.ValueMember = "ItemValue";
            // 
            // panel87
            // 
            this.panel87.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel87.Controls.Add(this.cboFrameRate27);
            resources.ApplyResources(this.panel87, "panel87");
            this.panel87.Name = "panel87";
            //
            // cboFrameRate27
            //
            this.cboFrameRate27.DisplayMember = "ItemName";
            this.cboFrameRate27.DropDownHeight = 500;
            this.cboFrameRate27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate27, "cboFrameRate27");
            this.cboFrameRate27.FormattingEnabled = true;
            this.cboFrameRate27.Name = "cboFrameRate27";
            this.cboFrameRate27.ValueMember = "ItemValue";
            // 
            // panel88
            // 
            this.panel88.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel88.Controls.Add(this.cboResolutionType27);
            resources.ApplyResources(this.panel88, "panel88");
            this.panel88.Name = "panel88";
            //
            // cboResolutionType27
            //
            this.cboResolutionType27.DisplayMember = "ItemName";
            this.cboResolutionType27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType27, "cboResolutionType27");
            this.cboResolutionType27.FormattingEnabled = true;
            this.cboResolutionType27.Name = "cboResolutionType27";
            this.cboResolutionType27.ValueMember = "ItemValue";
            // 
            // panel90
            // 
            this.panel90.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel90.Controls.Add(this.cboFrameRate26);
            resources.ApplyResources(this.panel90, "panel90");
            this.panel90.Name = "panel90";
            //
            // cboFrameRate26
            //
            this.cboFrameRate26.DisplayMember = "ItemName";
            this.cboFrameRate26.DropDownHeight = 500;
            this.cboFrameRate26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate26, "cboFrameRate26");
            this.cboFrameRate26.FormattingEnabled = true;
            this.cboFrameRate26.Name = "cboFrameRate26";
            this.cboFrameRate26.ValueMember = "ItemValue";
            // 
            // panel91
            // 
            this.panel91.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel91.Controls.Add(this.cboResolutionType26);
            resources.ApplyResources(this.panel91, "panel91");
            this.panel91.Name = "panel91";
            //
            // cboResolutionType26
            //
            this.cboResolutionType26.DisplayMember = "ItemName";
            this.cboResolutionType26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType26, "cboResolutionType26");
            this.cboResolutionType26.FormattingEnabled = true;
            this.cboResolutionType26.Name = "cboResolutionType26";
            this.cboResolutionType26.ValueMember = "ItemValue";
            // 
            // panel94
            // 
            this.panel94.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel94.Controls.Add(this.cboFrameRate25);
            resources.ApplyResources(this.panel94, "panel94");
            this.panel94.Name = "panel94";
            //
            // cboFrameRate25
            //
            this.cboFrameRate25.DisplayMember = "ItemName";
            this.cboFrameRate25.DropDownHeight = 500;
            this.cboFrameRate25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate25, "cboFrameRate25");
            this.cboFrameRate25.FormattingEnabled = true;
            this.cboFrameRate25.Name = "cboFrameRate25";
            this.cboFrameRate25.ValueMember = "ItemValue";
            // 
            // panel95
            // 
            this.panel95.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel95.Controls.Add(this.cboResolutionType25);
            resources.ApplyResources(this.panel95, "panel95");
            this.panel95.Name = "panel95";
            //
            // cboResolutionType25
            //
            this.cboResolutionType25.DisplayMember = "ItemName";
            this.cboResolutionType25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType25, "cboResolutionType25");
            this.cboResolutionType25.FormattingEnabled = true;
            this.cboResolutionType25.Name = "cboResolutionType25";
            this.cboResolutionType25.ValueMember = "ItemValue";
            // 
            // panel97
            // 
            this.panel97.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel97.Controls.Add(this.cboFrameRate24);
            resources.ApplyResources(this.panel97, "panel97");
            this.panel97.Name = "panel97";
            //
            // cboFrameRate24
            //
            this.cboFrameRate24.DisplayMember = "ItemName";
            this.cboFrameRate24.DropDownHeight = 500;
            this.cboFrameRate24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate24, "cboFrameRate24");
            this.cboFrameRate24.FormattingEnabled = true;
            this.cboFrameRate24.Name = "cboFrameRate24";
            this.cboFrameRate24.ValueMember = "ItemValue";
            // 
            // panel98
            // 
            this.panel98.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel98.Controls.Add(this.cboResolutionType24);
            resources.ApplyResources(this.panel98, "panel98");
            this.panel98.Name = "panel98";
            //
            // cboResolutionType24
            //
            this.cboResolutionType24.DisplayMember = "ItemName";
            this.cboResolutionType24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType24, "cboResolutionType24");
            this.cboResolutionType24.FormattingEnabled = true;
            this.cboResolutionType24.Name = "cboResolutionType24";
            this.cboResolutionType24.ValueMember = "ItemValue";
            // 
            // panel101
            // 
            this.panel101.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel101.Controls.Add(this.cboFrameRate23);
            resources.ApplyResources(this.panel101, "panel101");
            this.panel101.Name = "panel101";
            //
            // cboFrameRate23
            //
            this.cboFrameRate23.DisplayMember = "ItemName";
            this.cboFrameRate23.DropDownHeight = 500;
            this.cboFrameRate23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate23, "cboFrameRate23");
            this.cboFrameRate23.FormattingEnabled = true;
            this.cboFrameRate23.Name = "cboFrameRate23";
            this.cboFrameRate23.ValueMember = "ItemValue";
            // 
            // panel102
            // 
            this.panel102.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel102.Controls.Add(this.cboResolutionType23);
            resources.ApplyResources(this.panel102, "panel102");
            this.panel102.Name = "panel102";
            //
            // cboResolutionType23
            //
            this.cboResolutionType23.DisplayMember = "ItemName";
            this.cboResolutionType23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType23, "cboResolutionType23");
            this.cboResolutionType23.FormattingEnabled = true;
            this.cboResolutionType23.Name = "cboResolutionType23";
            this.cboResolutionType23.ValueMember = "ItemValue";
            // 
            // panel104
            // 
            this.panel104.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel104.Controls.Add(this.cboFrameRate22);
            resources.ApplyResources(this.panel104, "panel104");
            this.panel104.Name = "panel104";
            //
            // cboFrameRate22
            //
            this.cboFrameRate22.DisplayMember = "ItemName";
            this.cboFrameRate22.DropDownHeight = 500;
            this.cboFrameRate22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate22, "cboFrameRate22");
            this.cboFrameRate22.FormattingEnabled = true;
            this.cboFrameRate22.Name = "cboFrameRate22";
            this.cboFrameRate22.ValueMember = "ItemValue";
            // 
            // panel105
            // 
            this.panel105.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel105.Controls.Add(this.cboResolutionType22);
            resources.ApplyResources(this.panel105, "panel105");
            this.panel105.Name = "panel105";
            //
            // cboResolutionType22
            //
            this.cboResolutionType22.DisplayMember = "ItemName";
            this.cboResolutionType22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType22, "cboResolutionType22");
            this.cboResolutionType22.FormattingEnabled = true;
            this.cboResolutionType22.Name = "cboResolutionType22";
            this.cboResolutionType22.ValueMember = "ItemValue";
            // 
            // panel108
            // 
            this.panel108.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel108.Controls.Add(this.cboFrameRate21);
            resources.ApplyResources(this.panel108, "panel108");
            this.panel108.Name = "panel108";
            //
            // cboFrameRate21
            //
            this.cboFrameRate21.DisplayMember = "ItemName";
            this.cboFrameRate21.DropDownHeight = 500;
            this.cboFrameRate21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate21, "cboFrameRate21");
            this.cboFrameRate21.FormattingEnabled = true;
            this.cboFrameRate21.Name = "cboFrameRate21";
            this.cboFrameRate21.ValueMember = "ItemValue";
            // 
            // panel109
            // 
            this.panel109.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel109.Controls.Add(this.cboResolutionType21);
            resources.ApplyResources(this.panel109, "panel109");
            this.panel109.Name = "panel109";
            //
            // cboResolutionType21
            //
            this.cboResolutionType21.DisplayMember = "ItemName";
            this.cboResolutionType21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType21, "cboResolutionType21");
            this.cboResolutionType21.FormattingEnabled = true;
            this.cboResolutionType21.Name = "cboResolutionType21";
            this.cboResolutionType21.ValueMember = "ItemValue";
            // 
            // panel111
            // 
            this.panel111.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel111.Controls.Add(this.cboFrameRate20);
            resources.ApplyResources(this.panel111, "panel111");
            this.panel111.Name = "panel111";
            //
            // cboFrameRate20
            //
            this.cboFrameRate20.DisplayMember = "ItemName";
            this.cboFrameRate20.DropDownHeight = 500;
            this.cboFrameRate20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate20, "cboFrameRate20");
            this.cboFrameRate20.FormattingEnabled = true;
            this.cboFrameRate20.Name = "cboFrameRate20";
            this.cboFrameRate20.ValueMember = "ItemValue";
            // 
            // panel112
            // 
            this.panel112.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel112.Controls.Add(this.cboResolutionType20);
            resources.ApplyResources(this.panel112, "panel112");
            this.panel112.Name = "panel112";
            //
            // cboResolutionType20
            //
            this.cboResolutionType20.DisplayMember = "ItemName";
            this.cboResolutionType20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType20, "cboResolutionType20");
            this.cboResolutionType20.FormattingEnabled = true;
            this.cboResolutionType20.Name = "cboResolutionType20";
            this.cboResolutionType20.ValueMember = "ItemValue";
            // 
            // panel115
            // 
            this.panel115.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel115.Controls.Add(this.cboFrameRate19);
            resources.ApplyResources(this.panel115, "panel115");
            this.panel115.Name = "panel115";
            //
            // cboFrameRate19
            //
            this.cboFrameRate19.DisplayMember = "ItemName";
            this.cboFrameRate19.DropDownHeight = 500;
            this.cboFrameRate19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate19, "cboFrameRate19");
            this.cboFrameRate19.FormattingEnabled = true;
            this.cboFrameRate19.Name = "cboFrameRate19";
            this.cboFrameRate19.ValueMember = "ItemValue";
            // 
            // panel116
            // 
            this.panel116.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel116.Controls.Add(this.cboResolutionType19);
            resources.ApplyResources(this.panel116, "panel116");
            this.panel116.Name = "panel116";
            //
            // cboResolutionType19
            //
            this.cboResolutionType19.DisplayMember = "ItemName";
            this.cboResolutionType19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType19, "cboResolutionType19");
            this.cboResolutionType19.FormattingEnabled = true;
            this.cboResolutionType19.Name = "cboResolutionType19";
            this.cboResolutionType19.ValueMember = "ItemValue";
            // 
            // panel118
            // 
            this.panel118.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel118.Controls.Add(this.cboFrameRate18);
            resources.ApplyResources(this.panel118, "panel118");
            this.panel118.Name = "panel118";
            //
            // cboFrameRate18
            //
            this.cboFrameRate18.DisplayMember = "ItemName";
            this.cboFrameRate18.DropDownHeight = 500;
            this.cboFrameRate18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate18, "cboFrameRate18");
            this.cboFrameRate18.FormattingEnabled = true;
            this.cboFrameRate18.Name = "cboFrameRate18";
            this.cboFrameRate18.ValueMember = "ItemValue";
            // 
            // panel119
            // 
            this.panel119.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel119.Controls.Add(this.cboResolutionType18);
            resources.ApplyResources(this.panel119, "panel119");
            this.panel119.Name = "panel119";
            //
            // cboResolutionType18
            //
            this.cboResolutionType18.DisplayMember = "ItemName";
            this.cboResolutionType18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType18, "cboResolutionType18");
            this.cboResolutionType18.FormattingEnabled = true;
            this.cboResolutionType18.Name = "cboResolutionType18";
            this.cboResolutionType18.ValueMember = "ItemValue";
            // 
            // panel122
            // 
            this.panel122.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel122.Controls.Add(this.cboFrameRate17);
            resources.ApplyResources(this.panel122, "panel122");
            this.panel122.Name = "panel122";
            //
            // cboFrameRate17
            //
            this.cboFrameRate17.DisplayMember = "ItemName";
            this.cboFrameRate17.DropDownHeight = 500;
            this.cboFrameRate17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate17, "cboFrameRate17");
            this.cboFrameRate17.FormattingEnabled = true;
            this.cboFrameRate17.Name = "cboFrameRate17";
            this.cboFrameRate17.ValueMember = "ItemValue";
            // 
            // panel123
            // 
            this.panel123.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel123.Controls.Add(this.cboResolutionType17);
            resources.ApplyResources(this.panel123, "panel123");
            this.panel123.Name = "panel123";
            //
            // cboResolutionType17
            //
            this.cboResolutionType17.DisplayMember = "ItemName";
            this.cboResolutionType17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType17, "cboResolutionType17");
            this.cboResolutionType17.FormattingEnabled = true;
            this.cboResolutionType17.Name = "cboResolutionType17";
            this.cboResolutionType17.ValueMember = "ItemValue";
            // 
            // lblIpAddress32
            //
            this.lblIpAddress32.AutoEllipsis = true;
            this.lblIpAddress32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress32, "lblIpAddress32");
            this.lblIpAddress32.ForeColor = Color.Black;
            this.lblIpAddress32.Name = "lblIpAddress32";
            // 
            // lblIpAddress31
            //
            this.lblIpAddress31.AutoEllipsis = true;
            this.lblIpAddress31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress31, "lblIpAddress31");
            this.lblIpAddress31.ForeColor = Color.Black;
            this.lblIpAddress31.Name = "lblIpAddress31";
            // 
            // lblIpAddress30
            //
            this.lblIpAddress30.AutoEllipsis = true;
            this.lblIpAddress30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress30, "lblIpAddress30");
            this.lblIpAddress30.ForeColor = Color.Black;
            this.lblIpAddress30.Name = "lblIpAddress30";
            // 
            // lblIpAddress29
            //
            this.lblIpAddress29.AutoEllipsis = true;
            this.lblIpAddress29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress29, "lblIpAddress29");
            this.lblIpAddress29.ForeColor = Color.Black;
            this.lblIpAddress29.Name = "lblIpAddress29";
            // 
            // lblIpAddress28
            //
            this.lblIpAddress28.AutoEllipsis = true;
            this.lblIpAddress28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress28, "lblIpAddress28");
            this.lblIpAddress28.ForeColor = Color.Black;
            this.lblIpAddress28.Name = "lblIpAddress28";
            // 
            // lblIpAddress27
            //
            this.lblIpAddress27.AutoEllipsis = true;
            this.lblIpAddress27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress27, "lblIpAddress27");
            this.lblIpAddress27.ForeColor = Color.Black;
            this.lblIpAddress27.Name = "lblIpAddress27";
            // 
            // lblIpAddress26
            //
            this.lblIpAddress26.AutoEllipsis = true;
            this.lblIpAddress26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress26, "lblIpAddress26");
            this.lblIpAddress26.ForeColor = Color.Black;
            this.lblIpAddress26.Name = "lblIpAddress26";
            // 
            // lblIpAddress25
            //
            this.lblIpAddress25.AutoEllipsis = true;
            this.lblIpAddress25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress25, "lblIpAddress25");
            this.lblIpAddress25.ForeColor = Color.Black;
            this.lblIpAddress25.Name = "lblIpAddress25";
            // 
            // lblIpAddress24
            //
            this.lblIpAddress24.AutoEllipsis = true;
            this.lblIpAddress24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress24, "lblIpAddress24");
            this.lblIpAddress24.ForeColor = Color.Black;
            this.lblIpAddress24.Name = "lblIpAddress24";
            // 
            // lblIpAddress23
            //
            this.lblIpAddress23.AutoEllipsis = true;
            this.lblIpAddress23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress23, "lblIpAddress23");
            this.lblIpAddress23.ForeColor = Color.Black;
            this.lblIpAddress23.Name = "lblIpAddress23";
            // 
            // lblIpAddress22
            //
            this.lblIpAddress22.AutoEllipsis = true;
            this.lblIpAddress22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress22, "lblIpAddress22");
            this.lblIpAddress22.ForeColor = Color.Black;
            this.lblIpAddress22.Name = "lblIpAddress22";
            // 
            // lblIpAddress21
            //
            this.lblIpAddress21.AutoEllipsis = true;
            this.lblIpAddress21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress21, "lblIpAddress21");
            this.lblIpAddress21.ForeColor = Color.Black;
            this.lblIpAddress21.Name = "lblIpAddress21";
            // 
            // lblIpAddress20
            //
            this.lblIpAddress20.AutoEllipsis = true;
            this.lblIpAddress20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress20, "lblIpAddress20");
            this.lblIpAddress20.ForeColor = Color.Black;
            this.lblIpAddress20.Name = "lblIpAddress20";
            // 
            // lblIpAddress19
            //
            this.lblIpAddress19.AutoEllipsis = true;
            this.lblIpAddress19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress19, "lblIpAddress19");
            this.lblIpAddress19.ForeColor = Color.Black;
            this.lblIpAddress19.Name = "lblIpAddress19";
            // 
            // lblIpAddress18
            //
            this.lblIpAddress18.AutoEllipsis = true;
            this.lblIpAddress18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress18, "lblIpAddress18");
            this.lblIpAddress18.ForeColor = Color.Black;
            this.lblIpAddress18.Name = "lblIpAddress18";
            // 
            // lblDispCatalogName32
            //
            this.lblDispCatalogName32.AutoEllipsis = true;
            this.lblDispCatalogName32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName32, "lblDispCatalogName32");
            this.lblDispCatalogName32.ForeColor = Color.Black;
            this.lblDispCatalogName32.Name = "lblDispCatalogName32";
            // 
            // lblDispCatalogName31
            //
            this.lblDispCatalogName31.AutoEllipsis = true;
            this.lblDispCatalogName31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName31, "lblDispCatalogName31");
            this.lblDispCatalogName31.ForeColor = Color.Black;
            this.lblDispCatalogName31.Name = "lblDispCatalogName31";
            // 
            // lblDispCatalogName30
            //
            this.lblDispCatalogName30.AutoEllipsis = true;
            this.lblDispCatalogName30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName30, "lblDispCatalogName30");
            this.lblDispCatalogName30.ForeColor = Color.Black;
            this.lblDispCatalogName30.Name = "lblDispCatalogName30";
            // 
            // lblDispCatalogName29
            //
            this.lblDispCatalogName29.AutoEllipsis = true;
            this.lblDispCatalogName29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName29, "lblDispCatalogName29");
            this.lblDispCatalogName29.ForeColor = Color.Black;
            this.lblDispCatalogName29.Name = "lblDispCatalogName29";
            // 
            // lblDispCatalogName28
            //
            this.lblDispCatalogName28.AutoEllipsis = true;
            this.lblDispCatalogName28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName28, "lblDispCatalogName28");
            this.lblDispCatalogName28.ForeColor = Color.Black;
            this.lblDispCatalogName28.Name = "lblDispCatalogName28";
            // 
            // lblDispCatalogName27
            //
            this.lblDispCatalogName27.AutoEllipsis = true;
            this.lblDispCatalogName27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName27, "lblDispCatalogName27");
            this.lblDispCatalogName27.ForeColor = Color.Black;
            this.lblDispCatalogName27.Name = "lblDispCatalogName27";
            // 
            // lblDispCatalogName26
            //
            this.lblDispCatalogName26.AutoEllipsis = true;
            this.lblDispCatalogName26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName26, "lblDispCatalogName26");
            this.lblDispCatalogName26.ForeColor = Color.Black;
            this.lblDispCatalogName26.Name = "lblDispCatalogName26";
            // 
            // lblDispCatalogName25
            //
            this.lblDispCatalogName25.AutoEllipsis = true;
            this.lblDispCatalogName25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName25, "lblDispCatalogName25");
            this.lblDispCatalogName25.ForeColor = Color.Black;
            this.lblDispCatalogName25.Name = "lblDispCatalogName25";
            // 
            // lblDispCatalogName24
            //
            this.lblDispCatalogName24.AutoEllipsis = true;
            this.lblDispCatalogName24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName24, "lblDispCatalogName24");
            this.lblDispCatalogName24.ForeColor = Color.Black;
            this.lblDispCatalogName24.Name = "lblDispCatalogName24";
            // 
            // lblDispCatalogName23
            //
            this.lblDispCatalogName23.AutoEllipsis = true;
            this.lblDispCatalogName23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName23, "lblDispCatalogName23");
            this.lblDispCatalogName23.ForeColor = Color.Black;
            this.lblDispCatalogName23.Name = "lblDispCatalogName23";
            // 
            // lblDispCatalogName22
            //
            this.lblDispCatalogName22.AutoEllipsis = true;
            this.lblDispCatalogName22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName22, "lblDispCatalogName22");
            this.lblDispCatalogName22.ForeColor = Color.Black;
            this.lblDispCatalogName22.Name = "lblDispCatalogName22";
            // 
            // lblDispCatalogName21
            //
            this.lblDispCatalogName21.AutoEllipsis = true;
            this.lblDispCatalogName21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName21, "lblDispCatalogName21");
            this.lblDispCatalogName21.ForeColor = Color.Black;
            this.lblDispCatalogName21.Name = "lblDispCatalogName21";
            // 
            // lblDispCatalogName20
            //
            this.lblDispCatalogName20.AutoEllipsis = true;
            this.lblDispCatalogName20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName20, "lblDispCatalogName20");
            this.lblDispCatalogName20.ForeColor = Color.Black;
            this.lblDispCatalogName20.Name = "lblDispCatalogName20";
            // 
            // lblDispCatalogName19
            //
            this.lblDispCatalogName19.AutoEllipsis = true;
            this.lblDispCatalogName19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName19, "lblDispCatalogName19");
            this.lblDispCatalogName19.ForeColor = Color.Black;
            this.lblDispCatalogName19.Name = "lblDispCatalogName19";
            // 
            // lblDispCatalogName18
            //
            this.lblDispCatalogName18.AutoEllipsis = true;
            this.lblDispCatalogName18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName18, "lblDispCatalogName18");
            this.lblDispCatalogName18.ForeColor = Color.Black;
            this.lblDispCatalogName18.Name = "lblDispCatalogName18";
            // 
            // lblTitle10
            //
            this.lblTitle10.AutoEllipsis = true;
            this.lblTitle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTitle10, "lblTitle10");
            this.lblTitle10.ForeColor = Color.White;
            this.lblTitle10.Name = "lblTitle10";
            // 
            // lblIpAddress17
            //
            this.lblIpAddress17.AutoEllipsis = true;
            this.lblIpAddress17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblIpAddress17, "lblIpAddress17");
            this.lblIpAddress17.ForeColor = Color.Black;
            this.lblIpAddress17.Name = "lblIpAddress17";
            // 
            // lblDispCatalogName17
            //
            this.lblDispCatalogName17.AutoEllipsis = true;
            this.lblDispCatalogName17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName17, "lblDispCatalogName17");
            this.lblDispCatalogName17.ForeColor = Color.Black;
            this.lblDispCatalogName17.Name = "lblDispCatalogName17";
            // 
            // lblCh32
            //
            this.lblCh32.AutoEllipsis = true;
            this.lblCh32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh32, "lblCh32");
            this.lblCh32.ForeColor = System.Drawing.Color.White;
            this.lblCh32.Name = "lblCh32";
            // 
            // lblCh31
            //
            this.lblCh31.AutoEllipsis = true;
            this.lblCh31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh31, "lblCh31");
            this.lblCh31.ForeColor = System.Drawing.Color.White;
            this.lblCh31.Name = "lblCh31";
            // 
            // lblCh30
            //
            this.lblCh30.AutoEllipsis = true;
            this.lblCh30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh30, "lblCh30");
            this.lblCh30.ForeColor = System.Drawing.Color.White;
            this.lblCh30.Name = "lblCh30";
            // 
            // lblCh29
            //
            this.lblCh29.AutoEllipsis = true;
            this.lblCh29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh29, "lblCh29");
            this.lblCh29.ForeColor = System.Drawing.Color.White;
            this.lblCh29.Name = "lblCh29";
            // 
            // lblCh28
            //
            this.lblCh28.AutoEllipsis = true;
            this.lblCh28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh28, "lblCh28");
        }
    }
}
