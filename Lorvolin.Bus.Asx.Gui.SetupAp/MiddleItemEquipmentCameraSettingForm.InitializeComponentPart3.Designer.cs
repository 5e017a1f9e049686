namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemEquipmentCameraSettingForm : System.Windows.Forms.Form
    {

		private void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentCameraSettingForm));
			resources.ApplyResources(this.panel33, "panel33");
			this.panel33.Name = "panel33";
			// 
			// cboFrameRate12
			// 
			this.cboFrameRate12.DisplayMember = "ItemName";
			this.cboFrameRate12.DropDownHeight = 500;
			this.cboFrameRate12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboFrameRate12, "cboFrameRate12");
			this.cboFrameRate12.FormattingEnabled = true;
			this.cboFrameRate12.Name = "cboFrameRate12";
			this.cboFrameRate12.ValueMember = "ItemValue";
			// 
			// panel32
			// 
			this.panel32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel32.Controls.Add(this.cboResolutionType12);
			resources.ApplyResources(this.panel32, "panel32");
			this.panel32.Name = "panel32";
			// 
			// cboResolutionType12
			// 
			this.cboResolutionType12.DisplayMember = "ItemName";
			this.cboResolutionType12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboResolutionType12, "cboResolutionType12");
			this.cboResolutionType12.FormattingEnabled = true;
			this.cboResolutionType12.Name = "cboResolutionType12";
			this.cboResolutionType12.ValueMember = "ItemValue";
			// 
			// panel30
			// 
			this.panel30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel30.Controls.Add(this.cboFrameRate11);
			resources.ApplyResources(this.panel30, "panel30");
			this.panel30.Name = "panel30";
			// 
			// cboFrameRate11
			// 
			this.cboFrameRate11.DisplayMember = "ItemName";
			this.cboFrameRate11.DropDownHeight = 500;
			this.cboFrameRate11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboFrameRate11, "cboFrameRate11");
			this.cboFrameRate11.FormattingEnabled = true;
			this.cboFrameRate11.Name = "cboFrameRate11";
			this.cboFrameRate11.ValueMember = "ItemValue";
			// 
			// panel29
			// 
			this.panel29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel29.Controls.Add(this.cboResolutionType11);
			resources.ApplyResources(this.panel29, "panel29");
			this.panel29.Name = "panel29";
			// 
			// cboResolutionType11
			// 
			this.cboResolutionType11.DisplayMember = "ItemName";
			this.cboResolutionType11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboResolutionType11, "cboResolutionType11");
			this.cboResolutionType11.FormattingEnabled = true;
			this.cboResolutionType11.Name = "cboResolutionType11";
			this.cboResolutionType11.ValueMember = "ItemValue";
			// 
			// panel26
			// 
			this.panel26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel26.Controls.Add(this.cboFrameRate10);
			resources.ApplyResources(this.panel26, "panel26");
			this.panel26.Name = "panel26";
			// 
			// cboFrameRate10
			// 
			this.cboFrameRate10.DisplayMember = "ItemName";
			this.cboFrameRate10.DropDownHeight = 500;
			this.cboFrameRate10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboFrameRate10, "cboFrameRate10");
			this.cboFrameRate10.FormattingEnabled = true;
			this.cboFrameRate10.Name = "cboFrameRate10";
			this.cboFrameRate10.ValueMember = "ItemValue";
			// 
			// panel25
			// 
			this.panel25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel25.Controls.Add(this.cboResolutionType10);
			resources.ApplyResources(this.panel25, "panel25");
			this.panel25.Name = "panel25";
			// 
			// cboResolutionType10
			// 
			this.cboResolutionType10.DisplayMember = "ItemName";
			this.cboResolutionType10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboResolutionType10, "cboResolutionType10");
			this.cboResolutionType10.FormattingEnabled = true;
			this.cboResolutionType10.Name = "cboResolutionType10";
			this.cboResolutionType10.ValueMember = "ItemValue";
			// 
			// panel23
			// 
			this.panel23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel23.Controls.Add(this.cboFrameRate09);
			resources.ApplyResources(this.panel23, "panel23");
			this.panel23.Name = "panel23";
			// 
			// cboFrameRate09
			// 
			this.cboFrameRate09.DisplayMember = "ItemName";
			this.cboFrameRate09.DropDownHeight = 500;
			this.cboFrameRate09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboFrameRate09, "cboFrameRate09");
			this.cboFrameRate09.FormattingEnabled = true;
			this.cboFrameRate09.Name = "cboFrameRate09";
			this.cboFrameRate09.ValueMember = "ItemValue";
			// 
			// panel22
			// 
			this.panel22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel22.Controls.Add(this.cboResolutionType09);
			resources.ApplyResources(this.panel22, "panel22");
			this.panel22.Name = "panel22";
			// 
			// cboResolutionType09
			// 
			this.cboResolutionType09.DisplayMember = "ItemName";
			this.cboResolutionType09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboResolutionType09, "cboResolutionType09");
			this.cboResolutionType09.FormattingEnabled = true;
			this.cboResolutionType09.Name = "cboResolutionType09";
			this.cboResolutionType09.ValueMember = "ItemValue";
			// 
			// panel19
			// 
			this.panel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel19.Controls.Add(this.cboFrameRate08);
			resources.ApplyResources(this.panel19, "panel19");
			this.panel19.Name = "panel19";
			// 
			// cboFrameRate08
			// 
			this.cboFrameRate08.DisplayMember = "ItemName";
			this.cboFrameRate08.DropDownHeight = 500;
			this.cboFrameRate08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboFrameRate08, "cboFrameRate08");
			this.cboFrameRate08.FormattingEnabled = true;
			this.cboFrameRate08.Name = "cboFrameRate08";
			this.cboFrameRate08.ValueMember = "ItemValue";
			// 
			// panel18
			// 
			this.panel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel18.Controls.Add(this.cboResolutionType08);
			resources.ApplyResources(this.panel18, "panel18");
			this.panel18.Name = "panel18";
			// 
			// cboResolutionType08
			// 
			this.cboResolutionType08.DisplayMember = "ItemName";
			this.cboResolutionType08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboResolutionType08, "cboResolutionType08");
			this.cboResolutionType08.FormattingEnabled = true;
			this.cboResolutionType08.Name = "cboResolutionType08";
			this.cboResolutionType08.ValueMember = "ItemValue";
			// 
			// panel16
			// 
			this.panel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel16.Controls.Add(this.cboFrameRate07);
			resources.ApplyResources(this.panel16, "panel16");
			this.panel16.Name = "panel16";
			// 
			// cboFrameRate07
			// 
			this.cboFrameRate07.DisplayMember = "ItemName";
			this.cboFrameRate07.DropDownHeight = 500;
			this.cboFrameRate07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboFrameRate07, "cboFrameRate07");
			this.cboFrameRate07.FormattingEnabled = true;
			this.cboFrameRate07.Name = "cboFrameRate07";
			this.cboFrameRate07.ValueMember = "ItemValue";
			// 
			// panel15
			// 
			this.panel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel15.Controls.Add(this.cboResolutionType07);
			resources.ApplyResources(this.panel15, "panel15");
			this.panel15.Name = "panel15";
			// 
			// cboResolutionType07
			// 
			this.cboResolutionType07.DisplayMember = "ItemName";
			this.cboResolutionType07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboResolutionType07, "cboResolutionType07");
			this.cboResolutionType07.FormattingEnabled = true;
			this.cboResolutionType07.Name = "cboResolutionType07";
			this.cboResolutionType07.ValueMember = "ItemValue";
			// 
			// panel14
			// 
			this.panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel14.Controls.Add(this.cboFrameRate06);
			resources.ApplyResources(this.panel14, "panel14");
			this.panel14.Name = "panel14";
			// 
			// cboFrameRate06
			// 
			this.cboFrameRate06.DisplayMember = "ItemName";
			this.cboFrameRate06.DropDownHeight = 500;
			this.cboFrameRate06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboFrameRate06, "cboFrameRate06");
			this.cboFrameRate06.FormattingEnabled = true;
			this.cboFrameRate06.Name = "cboFrameRate06";
			this.cboFrameRate06.ValueMember = "ItemValue";
			// 
			// panel11
			// 
			this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel11.Controls.Add(this.cboResolutionType06);
			resources.ApplyResources(this.panel11, "panel11");
			this.panel11.Name = "panel11";
			// 
			// cboResolutionType06
			// 
			this.cboResolutionType06.DisplayMember = "ItemName";
			this.cboResolutionType06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboResolutionType06, "cboResolutionType06");
			this.cboResolutionType06.FormattingEnabled = true;
			this.cboResolutionType06.Name = "cboResolutionType06";
			this.cboResolutionType06.ValueMember = "ItemValue";
			// 
			// panel10
			// 
			this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel10.Controls.Add(this.cboFrameRate05);
			resources.ApplyResources(this.panel10, "panel10");
			this.panel10.Name = "panel10";
			// 
			// cboFrameRate05
			// 
			this.cboFrameRate05.DisplayMember = "ItemName";
			this.cboFrameRate05.DropDownHeight = 500;
			this.cboFrameRate05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboFrameRate05, "cboFrameRate05");
			this.cboFrameRate05.FormattingEnabled = true;
			this.cboFrameRate05.Name = "cboFrameRate05";
			this.cboFrameRate05.ValueMember = "ItemValue";
			// 
			// panel9
			// 
			this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel9.Controls.Add(this.cboResolutionType05);
			resources.ApplyResources(this.panel9, "panel9");
			this.panel9.Name = "panel9";
			// 
			// cboResolutionType05
			// 
			this.cboResolutionType05.DisplayMember = "ItemName";
			this.cboResolutionType05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboResolutionType05, "cboResolutionType05");
			this.cboResolutionType05.FormattingEnabled = true;
			this.cboResolutionType05.Name = "cboResolutionType05";
			this.cboResolutionType05.ValueMember = "ItemValue";
			// 
			// panel8
			// 
			this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel8.Controls.Add(this.cboFrameRate04);
			resources.ApplyResources(this.panel8, "panel8");
			this.panel8.Name = "panel8";
			// 
			// cboFrameRate04
			// 
			this.cboFrameRate04.DisplayMember = "ItemName";
			this.cboFrameRate04.DropDownHeight = 500;
			this.cboFrameRate04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboFrameRate04, "cboFrameRate04");
			this.cboFrameRate04.FormattingEnabled = true;
			this.cboFrameRate04.Name = "cboFrameRate04";
			this.cboFrameRate04.ValueMember = "ItemValue";
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel7.Controls.Add(this.cboResolutionType04);
			resources.ApplyResources(this.panel7, "panel7");
			this.panel7.Name = "panel7";
			// 
			// cboResolutionType04
			// 
			this.cboResolutionType04.DisplayMember = "ItemName";
			this.cboResolutionType04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboResolutionType04, "cboResolutionType04");
			this.cboResolutionType04.FormattingEnabled = true;
			this.cboResolutionType04.Name = "cboResolutionType04";
			this.cboResolutionType04.ValueMember = "ItemValue";
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel6.Controls.Add(this.cboFrameRate03);
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Name = "panel6";
			// 
			// cboFrameRate03
			// 
			this.cboFrameRate03.DisplayMember = "ItemName";
			this.cboFrameRate03.DropDownHeight = 500;
			this.cboFrameRate03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboFrameRate03, "cboFrameRate03");
			this.cboFrameRate03.FormattingEnabled = true;
			this.cboFrameRate03.Name = "cboFrameRate03";
			this.cboFrameRate03.ValueMember = "ItemValue";
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel4.Controls.Add(this.cboResolutionType03);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// cboResolutionType03
			// 
			this.cboResolutionType03.DisplayMember = "ItemName";
			this.cboResolutionType03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboResolutionType03, "cboResolutionType03");
			this.cboResolutionType03.FormattingEnabled = true;
			this.cboResolutionType03.Name = "cboResolutionType03";
			this.cboResolutionType03.ValueMember = "ItemValue";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel3.Controls.Add(this.cboFrameRate02);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// cboFrameRate02
			// 
			this.cboFrameRate02.DisplayMember = "ItemName";
			this.cboFrameRate02.DropDownHeight = 500;
			this.cboFrameRate02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboFrameRate02, "cboFrameRate02");
			this.cboFrameRate02.FormattingEnabled = true;
			this.cboFrameRate02.Name = "cboFrameRate02";
			this.cboFrameRate02.ValueMember = "ItemValue";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel2.Controls.Add(this.cboResolutionType02);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// cboResolutionType02
			// 
			this.cboResolutionType02.DisplayMember = "ItemName";
			this.cboResolutionType02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboResolutionType02, "cboResolutionType02");
			this.cboResolutionType02.FormattingEnabled = true;
			this.cboResolutionType02.Name = "cboResolutionType02";
			this.cboResolutionType02.ValueMember = "ItemValue";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel5.Controls.Add(this.cboFrameRate01);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// cboFrameRate01
			// 
			this.cboFrameRate01.DisplayMember = "ItemName";
			this.cboFrameRate01.DropDownHeight = 500;
			this.cboFrameRate01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboFrameRate01, "cboFrameRate01");
			this.cboFrameRate01.FormattingEnabled = true;
			this.cboFrameRate01.Name = "cboFrameRate01";
			this.cboFrameRate01.ValueMember = "ItemValue";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel1.Controls.Add(this.cboResolutionType01);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// cboResolutionType01
			// 
			this.cboResolutionType01.DisplayMember = "ItemName";
			this.cboResolutionType01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboResolutionType01, "cboResolutionType01");
			this.cboResolutionType01.FormattingEnabled = true;
			this.cboResolutionType01.Name = "cboResolutionType01";
			this.cboResolutionType01.ValueMember = "ItemValue";
			// 
			// lblIpAddress16
			// 
			this.lblIpAddress16.AutoEllipsis = true;
			this.lblIpAddress16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress16, "lblIpAddress16");
			this.lblIpAddress16.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress16.Name = "lblIpAddress16";
			// 
			// lblIpAddress15
			// 
			this.lblIpAddress15.AutoEllipsis = true;
			this.lblIpAddress15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress15, "lblIpAddress15");
			this.lblIpAddress15.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress15.Name = "lblIpAddress15";
			// 
			// lblIpAddress14
			// 
			this.lblIpAddress14.AutoEllipsis = true;
			this.lblIpAddress14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress14, "lblIpAddress14");
			this.lblIpAddress14.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress14.Name = "lblIpAddress14";
			// 
			// lblIpAddress13
			// 
			this.lblIpAddress13.AutoEllipsis = true;
			this.lblIpAddress13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress13, "lblIpAddress13");
			this.lblIpAddress13.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress13.Name = "lblIpAddress13";
			// 
			// lblIpAddress12
			// 
			this.lblIpAddress12.AutoEllipsis = true;
			this.lblIpAddress12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress12, "lblIpAddress12");
			this.lblIpAddress12.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress12.Name = "lblIpAddress12";
			// 
			// lblIpAddress11
			// 
			this.lblIpAddress11.AutoEllipsis = true;
			this.lblIpAddress11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress11, "lblIpAddress11");
			this.lblIpAddress11.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress11.Name = "lblIpAddress11";
			// 
			// lblIpAddress10
			// 
			this.lblIpAddress10.AutoEllipsis = true;
			this.lblIpAddress10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress10, "lblIpAddress10");
			this.lblIpAddress10.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress10.Name = "lblIpAddress10";
			// 
			// lblIpAddress09
			// 
			this.lblIpAddress09.AutoEllipsis = true;
			this.lblIpAddress09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress09, "lblIpAddress09");
			this.lblIpAddress09.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress09.Name = "lblIpAddress09";
			// 
			// lblIpAddress08
			// 
			this.lblIpAddress08.AutoEllipsis = true;
			this.lblIpAddress08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress08, "lblIpAddress08");
			this.lblIpAddress08.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress08.Name = "lblIpAddress08";
			// 
			// lblIpAddress07
			// 
			this.lblIpAddress07.AutoEllipsis = true;
			this.lblIpAddress07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress07, "lblIpAddress07");
			this.lblIpAddress07.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress07.Name = "lblIpAddress07";
			// 
			// lblIpAddress06
			// 
			this.lblIpAddress06.AutoEllipsis = true;
			this.lblIpAddress06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress06, "lblIpAddress06");
			this.lblIpAddress06.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress06.Name = "lblIpAddress06";
			// 
			// lblIpAddress05
			// 
			this.lblIpAddress05.AutoEllipsis = true;
			this.lblIpAddress05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress05, "lblIpAddress05");
			this.lblIpAddress05.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress05.Name = "lblIpAddress05";
			// 
			// lblIpAddress04
			// 
			this.lblIpAddress04.AutoEllipsis = true;
			this.lblIpAddress04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress04, "lblIpAddress04");
			this.lblIpAddress04.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress04.Name = "lblIpAddress04";
			// 
			// lblIpAddress03
			// 
			this.lblIpAddress03.AutoEllipsis = true;
			this.lblIpAddress03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress03, "lblIpAddress03");
			this.lblIpAddress03.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress03.Name = "lblIpAddress03";
			// 
			// lblIpAddress02
			// 
			this.lblIpAddress02.AutoEllipsis = true;
			this.lblIpAddress02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress02, "lblIpAddress02");
			this.lblIpAddress02.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress02.Name = "lblIpAddress02";
			// 
			// lblDispCatalogName16
			// 
			this.lblDispCatalogName16.AutoEllipsis = true;
			this.lblDispCatalogName16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName16, "lblDispCatalogName16");
			this.lblDispCatalogName16.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName16.Name = "lblDispCatalogName16";
			// 
			// lblDispCatalogName15
			// 
			this.lblDispCatalogName15.AutoEllipsis = true;
			this.lblDispCatalogName15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName15, "lblDispCatalogName15");
			this.lblDispCatalogName15.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName15.Name = "lblDispCatalogName15";
			// 
			// lblDispCatalogName14
			// 
			this.lblDispCatalogName14.AutoEllipsis = true;
			this.lblDispCatalogName14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName14, "lblDispCatalogName14");
			this.lblDispCatalogName14.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName14.Name = "lblDispCatalogName14";
			// 
			// lblDispCatalogName13
			// 
			this.lblDispCatalogName13.AutoEllipsis = true;
			this.lblDispCatalogName13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName13, "lblDispCatalogName13");
			this.lblDispCatalogName13.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName13.Name = "lblDispCatalogName13";
			// 
			// lblDispCatalogName12
			// 
			this.lblDispCatalogName12.AutoEllipsis = true;
			this.lblDispCatalogName12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName12, "lblDispCatalogName12");
			this.lblDispCatalogName12.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName12.Name = "lblDispCatalogName12";
			// 
			// lblDispCatalogName11
			// 
			this.lblDispCatalogName11.AutoEllipsis = true;
			this.lblDispCatalogName11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName11, "lblDispCatalogName11");
			this.lblDispCatalogName11.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName11.Name = "lblDispCatalogName11";
			// 
			// lblDispCatalogName10
			// 
			this.lblDispCatalogName10.AutoEllipsis = true;
			this.lblDispCatalogName10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName10, "lblDispCatalogName10");
			this.lblDispCatalogName10.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName10.Name = "lblDispCatalogName10";
			// 
			// lblDispCatalogName09
			// 
			this.lblDispCatalogName09.AutoEllipsis = true;
			this.lblDispCatalogName09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName09, "lblDispCatalogName09");
			this.lblDispCatalogName09.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName09.Name = "lblDispCatalogName09";
			// 
			// lblDispCatalogName08
			// 
			this.lblDispCatalogName08.AutoEllipsis = true;
			this.lblDispCatalogName08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName08, "lblDispCatalogName08");
			this.lblDispCatalogName08.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName08.Name = "lblDispCatalogName08";
			// 
			// lblDispCatalogName07
			// 
			this.lblDispCatalogName07.AutoEllipsis = true;
			this.lblDispCatalogName07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName07, "lblDispCatalogName07");
			this.lblDispCatalogName07.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName07.Name = "lblDispCatalogName07";
			// 
			// lblDispCatalogName06
			// 
			this.lblDispCatalogName06.AutoEllipsis = true;
			this.lblDispCatalogName06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName06, "lblDispCatalogName06");
			this.lblDispCatalogName06.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName06.Name = "lblDispCatalogName06";
			// 
			// lblDispCatalogName05
			// 
			this.lblDispCatalogName05.AutoEllipsis = true;
			this.lblDispCatalogName05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName05, "lblDispCatalogName05");
			this.lblDispCatalogName05.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName05.Name = "lblDispCatalogName05";
			// 
			// lblDispCatalogName04
			// 
			this.lblDispCatalogName04.AutoEllipsis = true;
			this.lblDispCatalogName04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName04, "lblDispCatalogName04");
			this.lblDispCatalogName04.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName04.Name = "lblDispCatalogName04";
			// 
			// lblDispCatalogName03
			// 
			this.lblDispCatalogName03.AutoEllipsis = true;
			this.lblDispCatalogName03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName03, "lblDispCatalogName03");
			this.lblDispCatalogName03.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName03.Name = "lblDispCatalogName03";
			// 
			// lblDispCatalogName02
			// 
			this.lblDispCatalogName02.AutoEllipsis = true;
			this.lblDispCatalogName02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName02, "lblDispCatalogName02");
			this.lblDispCatalogName02.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName02.Name = "lblDispCatalogName02";
			// 
			// lblTitle1
			// 
			this.lblTitle1.AutoEllipsis = true;
			this.lblTitle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblTitle1, "lblTitle1");
			this.lblTitle1.ForeColor = System.Drawing.Color.White;
			this.lblTitle1.Name = "lblTitle1";
			// 
			// lblIpAddress01
			// 
			this.lblIpAddress01.AutoEllipsis = true;
			this.lblIpAddress01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblIpAddress01, "lblIpAddress01");
			this.lblIpAddress01.ForeColor = System.Drawing.Color.Black;
			this.lblIpAddress01.Name = "lblIpAddress01";
			// 
			// lblDispCatalogName01
			// 
			this.lblDispCatalogName01.AutoEllipsis = true;
			this.lblDispCatalogName01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			resources.ApplyResources(this.lblDispCatalogName01, "lblDispCatalogName01");
			this.lblDispCatalogName01.ForeColor = System.Drawing.Color.Black;
			this.lblDispCatalogName01.Name = "lblDispCatalogName01";
			// 
			// lblCh16
			// 
			this.lblCh16.AutoEllipsis = true;
			this.lblCh16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh16, "lblCh16");
			this.lblCh16.ForeColor = System.Drawing.Color.White;
			this.lblCh16.Name = "lblCh16";
			// 
			// lblCh15
			// 
			this.lblCh15.AutoEllipsis = true;
			this.lblCh15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh15, "lblCh15");
			this.lblCh15.ForeColor = System.Drawing.Color.White;
			this.lblCh15.Name = "lblCh15";
			// 
			// lblCh14
			// 
			this.lblCh14.AutoEllipsis = true;
			this.lblCh14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh14, "lblCh14");
			this.lblCh14.ForeColor = System.Drawing.Color.White;
			this.lblCh14.Name = "lblCh14";
			// 
			// lblCh13
			// 
			this.lblCh13.AutoEllipsis = true;
			this.lblCh13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh13, "lblCh13");
			this.lblCh13.ForeColor = System.Drawing.Color.White;
			this.lblCh13.Name = "lblCh13";
			// 
			// lblCh12
			// 
			this.lblCh12.AutoEllipsis = true;
			this.lblCh12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh12, "lblCh12");
			this.lblCh12.ForeColor = System.Drawing.Color.White;
			this.lblCh12.Name = "lblCh12";
			// 
			// lblCh11
			// 
			this.lblCh11.AutoEllipsis = true;
			this.lblCh11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh11, "lblCh11");
			this.lblCh11.ForeColor = System.Drawing.Color.White;
			this.lblCh11.Name = "lblCh11";
			// 
			// lblCh10
			// 
			this.lblCh10.AutoEllipsis = true;
			this.lblCh10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh10, "lblCh10");
			this.lblCh10.ForeColor = System.Drawing.Color.White;
			this.lblCh10.Name = "lblCh10";
			// 
			// lblCh09
			// 
			this.lblCh09.AutoEllipsis = true;
			this.lblCh09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh09, "lblCh09");
			this.lblCh09.ForeColor = System.Drawing.Color.White;
			this.lblCh09.Name = "lblCh09";
			// 
			// lblCh08
			// 
			this.lblCh08.AutoEllipsis = true;
			this.lblCh08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh08, "lblCh08");
			this.lblCh08.ForeColor = System.Drawing.Color.White;
			this.lblCh08.Name = "lblCh08";
			// 
			// lblCh07
			// 
			this.lblCh07.AutoEllipsis = true;
			this.lblCh07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh07, "lblCh07");
			this.lblCh07.ForeColor = System.Drawing.Color.White;
			this.lblCh07.Name = "lblCh07";
			// 
			// lblCh06
			// 
			this.lblCh06.AutoEllipsis = true;
			this.lblCh06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh06, "lblCh06");
			this.lblCh06.ForeColor = System.Drawing.Color.White;
			this.lblCh06.Name = "lblCh06";
			// 
			// lblCh05
			// 
			this.lblCh05.AutoEllipsis = true;
			this.lblCh05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh05, "lblCh05");
			this.lblCh05.ForeColor = System.Drawing.Color.White;
			this.lblCh05.Name = "lblCh05";
			// 
			// lblCh04
			// 
			this.lblCh04.AutoEllipsis = true;
			this.lblCh04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh04, "lblCh04");
			this.lblCh04.ForeColor = System.Drawing.Color.White;
			this.lblCh04.Name = "lblCh04";
			// 
			// lblCh03
			// 
			this.lblCh03.AutoEllipsis = true;
			this.lblCh03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh03, "lblCh03");
			this.lblCh03.ForeColor = System.Drawing.Color.White;
			this.lblCh03.Name = "lblCh03";
			// 
			// lblCh02
			// 
			this.lblCh02.AutoEllipsis = true;
			this.lblCh02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh02, "lblCh02");
			this.lblCh02.ForeColor = System.Drawing.Color.White;
			this.lblCh02.Name = "lblCh02";
			// 
			// lblCh01
			// 
			this.lblCh01.AutoEllipsis = true;
			this.lblCh01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblCh01, "lblCh01");
			this.lblCh01.ForeColor = System.Drawing.Color.White;
			this.lblCh01.Name = "lblCh01";
			// 
			// lblTitle9
			// 
			this.lblTitle9.AutoEllipsis = true;
			this.lblTitle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblTitle9, "lblTitle9");
			this.lblTitle9.ForeColor = System.Drawing.Color.White;
			this.lblTitle9.Name = "lblTitle9";
			// 
			// lblTitle6
			// 
			this.lblTitle6.AutoEllipsis = true;
			this.lblTitle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblTitle6, "lblTitle6");
			this.lblTitle6.ForeColor = System.Drawing.Color.White;
			this.lblTitle6.Name = "lblTitle6";
			// 
			// lblTitle5
			// 
			this.lblTitle5.AutoEllipsis = true;
			this.lblTitle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblTitle5, "lblTitle5");
			this.lblTitle5.ForeColor = System.Drawing.Color.White;
			this.lblTitle5.Name = "lblTitle5";
			// 
			// lblTitle2
			// 
			this.lblTitle2.AutoEllipsis = true;
			this.lblTitle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblTitle2, "lblTitle2");
			this.lblTitle2.ForeColor = System.Drawing.Color.White;
			this.lblTitle2.Name = "lblTitle2";
			// 
			// lblTitle3
			// 
			this.lblTitle3.AutoEllipsis = true;
			this.lblTitle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblTitle3, "lblTitle3");
			this.lblTitle3.ForeColor = System.Drawing.Color.White;
			this.lblTitle3.Name = "lblTitle3";
			// 
			// panel121
			// 
			this.panel121.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel121.Controls.Add(this.cboCompressType16);
			resources.ApplyResources(this.panel121, "panel121");
			this.panel121.Name = "panel121";
			// 
			// cboCompressType16
			// 
			this.cboCompressType16.DisplayMember = "ItemName";
			this.cboCompressType16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType16, "cboCompressType16");
			this.cboCompressType16.FormattingEnabled = true;
			this.cboCompressType16.Name = "cboCompressType16";
			this.cboCompressType16.ValueMember = "ItemValue";
			// 
			// panel120
			// 
			this.panel120.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel120.Controls.Add(this.cboGetTarget16);
			resources.ApplyResources(this.panel120, "panel120");
			this.panel120.Name = "panel120";
			// 
			// cboGetTarget16
			// 
			this.cboGetTarget16.DisplayMember = "ItemName";
			this.cboGetTarget16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget16, "cboGetTarget16");
			this.cboGetTarget16.FormattingEnabled = true;
			this.cboGetTarget16.Name = "cboGetTarget16";
			this.cboGetTarget16.ValueMember = "ItemValue";
			// 
			// panel117
			// 
			this.panel117.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel117.Controls.Add(this.txtCameraName16);
			resources.ApplyResources(this.panel117, "panel117");
			this.panel117.Name = "panel117";
			// 
			// txtCameraName16
			// 
			resources.ApplyResources(this.txtCameraName16, "txtCameraName16");
			this.txtCameraName16.Name = "txtCameraName16";
			// 
			// panel114
			// 
			this.panel114.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel114.Controls.Add(this.cboCompressType15);
			resources.ApplyResources(this.panel114, "panel114");
			this.panel114.Name = "panel114";
			// 
			// cboCompressType15
			// 
			this.cboCompressType15.DisplayMember = "ItemName";
			this.cboCompressType15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType15, "cboCompressType15");
			this.cboCompressType15.FormattingEnabled = true;
			this.cboCompressType15.Name = "cboCompressType15";
			this.cboCompressType15.ValueMember = "ItemValue";
			// 
			// panel113
			// 
			this.panel113.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel113.Controls.Add(this.cboGetTarget15);
			resources.ApplyResources(this.panel113, "panel113");
			this.panel113.Name = "panel113";
			// 
			// cboGetTarget15
			// 
			this.cboGetTarget15.DisplayMember = "ItemName";
			this.cboGetTarget15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget15, "cboGetTarget15");
			this.cboGetTarget15.FormattingEnabled = true;
			this.cboGetTarget15.Name = "cboGetTarget15";
			this.cboGetTarget15.ValueMember = "ItemValue";
			// 
			// panel110
			// 
			this.panel110.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel110.Controls.Add(this.txtCameraName15);
			resources.ApplyResources(this.panel110, "panel110");
			this.panel110.Name = "panel110";
			// 
			// txtCameraName15
			// 
			resources.ApplyResources(this.txtCameraName15, "txtCameraName15");
			this.txtCameraName15.Name = "txtCameraName15";
			// 
			// panel107
			// 
			this.panel107.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel107.Controls.Add(this.cboCompressType14);
			resources.ApplyResources(this.panel107, "panel107");
			this.panel107.Name = "panel107";
			// 
			// cboCompressType14
			// 
			this.cboCompressType14.DisplayMember = "ItemName";
			this.cboCompressType14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType14, "cboCompressType14");
			this.cboCompressType14.FormattingEnabled = true;
			this.cboCompressType14.Name = "cboCompressType14";
			this.cboCompressType14.ValueMember = "ItemValue";
			// 
			// panel106
			// 
			this.panel106.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel106.Controls.Add(this.cboGetTarget14);
			resources.ApplyResources(this.panel106, "panel106");
			this.panel106.Name = "panel106";
			// 
			// cboGetTarget14
			// 
			this.cboGetTarget14.DisplayMember = "ItemName";
			this.cboGetTarget14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget14, "cboGetTarget14");
			this.cboGetTarget14.FormattingEnabled = true;
			this.cboGetTarget14.Name = "cboGetTarget14";
			this.cboGetTarget14.ValueMember = "ItemValue";
			// 
			// panel103
			// 
			this.panel103.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel103.Controls.Add(this.txtCameraName14);
			resources.ApplyResources(this.panel103, "panel103");
			this.panel103.Name = "panel103";
			// 
			// txtCameraName14
			// 
			resources.ApplyResources(this.txtCameraName14, "txtCameraName14");
			this.txtCameraName14.Name = "txtCameraName14";
			// 
			// panel100
			// 
			this.panel100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel100.Controls.Add(this.cboCompressType13);
			resources.ApplyResources(this.panel100, "panel100");
			this.panel100.Name = "panel100";
			// 
			// cboCompressType13
			// 
			this.cboCompressType13.DisplayMember = "ItemName";
			this.cboCompressType13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType13, "cboCompressType13");
			this.cboCompressType13.FormattingEnabled = true;
			this.cboCompressType13.Name = "cboCompressType13";
			this.cboCompressType13.ValueMember = "ItemValue";
			// 
			// panel99
			// 
			this.panel99.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel99.Controls.Add(this.cboGetTarget13);
			resources.ApplyResources(this.panel99, "panel99");
			this.panel99.Name = "panel99";
			// 
			// cboGetTarget13
			// 
			this.cboGetTarget13.DisplayMember = "ItemName";
			this.cboGetTarget13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget13, "cboGetTarget13");
			this.cboGetTarget13.FormattingEnabled = true;
			this.cboGetTarget13.Name = "cboGetTarget13";
			this.cboGetTarget13.ValueMember = "ItemValue";
			// 
			// panel96
			// 
			this.panel96.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel96.Controls.Add(this.txtCameraName13);
			resources.ApplyResources(this.panel96, "panel96");
			this.panel96.Name = "panel96";
			// 
			// txtCameraName13
			// 
			resources.ApplyResources(this.txtCameraName13, "txtCameraName13");
			this.txtCameraName13.Name = "txtCameraName13";
			// 
			// panel93
			// 
			this.panel93.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel93.Controls.Add(this.cboCompressType12);
			resources.ApplyResources(this.panel93, "panel93");
			this.panel93.Name = "panel93";
			// 
			// cboCompressType12
			// 
			this.cboCompressType12.DisplayMember = "ItemName";
			this.cboCompressType12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType12, "cboCompressType12");
			this.cboCompressType12.FormattingEnabled = true;
			this.cboCompressType12.Name = "cboCompressType12";
			this.cboCompressType12.ValueMember = "ItemValue";
			// 
			// panel92
			// 
			this.panel92.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel92.Controls.Add(this.cboGetTarget12);
			resources.ApplyResources(this.panel92, "panel92");
			this.panel92.Name = "panel92";
			// 
			// cboGetTarget12
			// 
			this.cboGetTarget12.DisplayMember = "ItemName";
			this.cboGetTarget12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget12, "cboGetTarget12");
			this.cboGetTarget12.FormattingEnabled = true;
			this.cboGetTarget12.Name = "cboGetTarget12";
			this.cboGetTarget12.ValueMember = "ItemValue";
			// 
			// panel89
			// 
			this.panel89.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel89.Controls.Add(this.txtCameraName12);
			resources.ApplyResources(this.panel89, "panel89");
			this.panel89.Name = "panel89";
			// 
			// txtCameraName12
			// 
			resources.ApplyResources(this.txtCameraName12, "txtCameraName12");
			this.txtCameraName12.Name = "txtCameraName12";
			// 
			// panel86
			// 
			this.panel86.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel86.Controls.Add(this.cboCompressType11);
			resources.ApplyResources(this.panel86, "panel86");
			this.panel86.Name = "panel86";
			// 
			// cboCompressType11
			// 
			this.cboCompressType11.DisplayMember = "ItemName";
			this.cboCompressType11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType11, "cboCompressType11");
			this.cboCompressType11.FormattingEnabled = true;
			this.cboCompressType11.Name = "cboCompressType11";
			this.cboCompressType11.ValueMember = "ItemValue";
			// 
			// panel85
			// 
			this.panel85.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel85.Controls.Add(this.cboGetTarget11);
			resources.ApplyResources(this.panel85, "panel85");
			this.panel85.Name = "panel85";
			// 
			// cboGetTarget11
			// 
			this.cboGetTarget11.DisplayMember = "ItemName";
			this.cboGetTarget11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget11, "cboGetTarget11");
			this.cboGetTarget11.FormattingEnabled = true;
			this.cboGetTarget11.Name = "cboGetTarget11";
			this.cboGetTarget11.ValueMember = "ItemValue";
			// 
			// panel82
			// 
			this.panel82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel82.Controls.Add(this.txtCameraName11);
			resources.ApplyResources(this.panel82, "panel82");
			this.panel82.Name = "panel82";
			// 
			// txtCameraName11
			// 
			resources.ApplyResources(this.txtCameraName11, "txtCameraName11");
			this.txtCameraName11.Name = "txtCameraName11";
			// 
			// panel79
			// 
			this.panel79.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel79.Controls.Add(this.cboCompressType10);
			resources.ApplyResources(this.panel79, "panel79");
			this.panel79.Name = "panel79";
			// 
			// cboCompressType10
			// 
			this.cboCompressType10.DisplayMember = "ItemName";
			this.cboCompressType10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType10, "cboCompressType10");
			this.cboCompressType10.FormattingEnabled = true;
			this.cboCompressType10.Name = "cboCompressType10";
			this.cboCompressType10.ValueMember = "ItemValue";
			// 
			// panel78
			// 
			this.panel78.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel78.Controls.Add(this.cboGetTarget10);
			resources.ApplyResources(this.panel78, "panel78");
			this.panel78.Name = "panel78";
			// 
			// cboGetTarget10
			// 
			this.cboGetTarget10.DisplayMember = "ItemName";
			this.cboGetTarget10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget10, "cboGetTarget10");
			this.cboGetTarget10.FormattingEnabled = true;
			this.cboGetTarget10.Name = "cboGetTarget10";
			this.cboGetTarget10.ValueMember = "ItemValue";
			// 
			// panel75
			// 
			this.panel75.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel75.Controls.Add(this.txtCameraName10);
			resources.ApplyResources(this.panel75, "panel75");
			this.panel75.Name = "panel75";
			// 
			// txtCameraName10
			// 
			resources.ApplyResources(this.txtCameraName10, "txtCameraName10");
			this.txtCameraName10.Name = "txtCameraName10";
			// 
			// panel72
			// 
			this.panel72.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel72.Controls.Add(this.cboCompressType09);
			resources.ApplyResources(this.panel72, "panel72");
			this.panel72.Name = "panel72";
			// 
			// cboCompressType09
			// 
			this.cboCompressType09.DisplayMember = "ItemName";
			this.cboCompressType09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType09, "cboCompressType09");
			this.cboCompressType09.FormattingEnabled = true;
			this.cboCompressType09.Name = "cboCompressType09";
			this.cboCompressType09.ValueMember = "ItemValue";
			// 
			// panel71
			// 
			this.panel71.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel71.Controls.Add(this.cboGetTarget09);
			resources.ApplyResources(this.panel71, "panel71");
			this.panel71.Name = "panel71";
			// 
			// cboGetTarget09
			// 
			this.cboGetTarget09.DisplayMember = "ItemName";
			this.cboGetTarget09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget09, "cboGetTarget09");
			this.cboGetTarget09.FormattingEnabled = true;
			this.cboGetTarget09.Name = "cboGetTarget09";
			this.cboGetTarget09.ValueMember = "ItemValue";
			// 
			// panel68
			// 
			this.panel68.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel68.Controls.Add(this.txtCameraName09);
			resources.ApplyResources(this.panel68, "panel68");
			this.panel68.Name = "panel68";
			// 
			// txtCameraName09
			// 
			resources.ApplyResources(this.txtCameraName09, "txtCameraName09");
			this.txtCameraName09.Name = "txtCameraName09";
			// 
			// panel65
			// 
			this.panel65.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel65.Controls.Add(this.cboCompressType08);
			resources.ApplyResources(this.panel65, "panel65");
			this.panel65.Name = "panel65";
			// 
			// cboCompressType08
			// 
			this.cboCompressType08.DisplayMember = "ItemName";
			this.cboCompressType08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType08, "cboCompressType08");
			this.cboCompressType08.FormattingEnabled = true;
			this.cboCompressType08.Name = "cboCompressType08";
			this.cboCompressType08.ValueMember = "ItemValue";
			// 
			// panel64
			// 
			this.panel64.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel64.Controls.Add(this.cboGetTarget08);
			resources.ApplyResources(this.panel64, "panel64");
			this.panel64.Name = "panel64";
			// 
			// cboGetTarget08
			// 
			this.cboGetTarget08.DisplayMember = "ItemName";
			this.cboGetTarget08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget08, "cboGetTarget08");
			this.cboGetTarget08.FormattingEnabled = true;
			this.cboGetTarget08.Name = "cboGetTarget08";
			this.cboGetTarget08.ValueMember = "ItemValue";
			// 
			// panel61
			// 
			this.panel61.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel61.Controls.Add(this.txtCameraName08);
			resources.ApplyResources(this.panel61, "panel61");
			this.panel61.Name = "panel61";
			// 
			// txtCameraName08
			// 
			resources.ApplyResources(this.txtCameraName08, "txtCameraName08");
			this.txtCameraName08.Name = "txtCameraName08";
			// 
			// panel58
			// 
			this.panel58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel58.Controls.Add(this.cboCompressType07);
			resources.ApplyResources(this.panel58, "panel58");
			this.panel58.Name = "panel58";
			// 
			// cboCompressType07
			// 
			this.cboCompressType07.DisplayMember = "ItemName";
			this.cboCompressType07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType07, "cboCompressType07");
			this.cboCompressType07.FormattingEnabled = true;
			this.cboCompressType07.Name = "cboCompressType07";
			this.cboCompressType07.ValueMember = "ItemValue";
			// 
			// panel57
			// 
			this.panel57.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel57.Controls.Add(this.cboGetTarget07);
			resources.ApplyResources(this.panel57, "panel57");
			this.panel57.Name = "panel57";
			// 
			// cboGetTarget07
			// 
			this.cboGetTarget07.DisplayMember = "ItemName";
			this.cboGetTarget07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboGetTarget07.DropDownWidth = 100;
			resources.ApplyResources(this.cboGetTarget07, "cboGetTarget07");
			this.cboGetTarget07.FormattingEnabled = true;
			this.cboGetTarget07.Name = "cboGetTarget07";
			this.cboGetTarget07.ValueMember = "ItemValue";
			// 
			// panel54
			// 
			this.panel54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel54.Controls.Add(this.txtCameraName07);
			resources.ApplyResources(this.panel54, "panel54");
			this.panel54.Name = "panel54";
			// 
			// txtCameraName07
			// 
			resources.ApplyResources(this.txtCameraName07, "txtCameraName07");
			this.txtCameraName07.Name = "txtCameraName07";
			// 
			// panel49
			// 
			this.panel49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel49.Controls.Add(this.cboCompressType06);
			resources.ApplyResources(this.panel49, "panel49");
			this.panel49.Name = "panel49";
			// 
			// cboCompressType06
			// 
			this.cboCompressType06.DisplayMember = "ItemName";
			this.cboCompressType06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType06, "cboCompressType06");
			this.cboCompressType06.FormattingEnabled = true;
			this.cboCompressType06.Name = "cboCompressType06";
			this.cboCompressType06.ValueMember = "ItemValue";
			// 
			// panel48
			// 
			this.panel48.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel48.Controls.Add(this.cboGetTarget06);
			resources.ApplyResources(this.panel48, "panel48");
			this.panel48.Name = "panel48";
			// 
			// cboGetTarget06
			// 
			this.cboGetTarget06.DisplayMember = "ItemName";
			this.cboGetTarget06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget06, "cboGetTarget06");
			this.cboGetTarget06.FormattingEnabled = true;
			this.cboGetTarget06.Name = "cboGetTarget06";
			this.cboGetTarget06.ValueMember = "ItemValue";
			// 
			// panel45
			// 
			this.panel45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel45.Controls.Add(this.txtCameraName06);
			resources.ApplyResources(this.panel45, "panel45");
			this.panel45.Name = "panel45";
			// 
			// txtCameraName06
			// 
			resources.ApplyResources(this.txtCameraName06, "txtCameraName06");
			this.txtCameraName06.Name = "txtCameraName06";
			// 
			// panel42
			// 
			this.panel42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel42.Controls.Add(this.cboCompressType05);
			resources.ApplyResources(this.panel42, "panel42");
			this.panel42.Name = "panel42";
			// 
			// cboCompressType05
			// 
			this.cboCompressType05.DisplayMember = "ItemName";
			this.cboCompressType05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType05, "cboCompressType05");
			this.cboCompressType05.FormattingEnabled = true;
			this.cboCompressType05.Name = "cboCompressType05";
			this.cboCompressType05.ValueMember = "ItemValue";
			// 
			// panel41
			// 
			this.panel41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel41.Controls.Add(this.cboGetTarget05);
			resources.ApplyResources(this.panel41, "panel41");
			this.panel41.Name = "panel41";
			// 
			// cboGetTarget05
			// 
			this.cboGetTarget05.DisplayMember = "ItemName";
			this.cboGetTarget05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget05, "cboGetTarget05");
			this.cboGetTarget05.FormattingEnabled = true;
			this.cboGetTarget05.Name = "cboGetTarget05";
			this.cboGetTarget05.ValueMember = "ItemValue";
			// 
			// panel38
			// 
			this.panel38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel38.Controls.Add(this.txtCameraName05);
			resources.ApplyResources(this.panel38, "panel38");
			this.panel38.Name = "panel38";
			// 
			// txtCameraName05
			// 
			resources.ApplyResources(this.txtCameraName05, "txtCameraName05");
			this.txtCameraName05.Name = "txtCameraName05";
			// 
			// panel35
			// 
			this.panel35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel35.Controls.Add(this.cboCompressType04);
			resources.ApplyResources(this.panel35, "panel35");
			this.panel35.Name = "panel35";
			// 
			// cboCompressType04
			// 
			this.cboCompressType04.DisplayMember = "ItemName";
			this.cboCompressType04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType04, "cboCompressType04");
			this.cboCompressType04.FormattingEnabled = true;
			this.cboCompressType04.Name = "cboCompressType04";
			this.cboCompressType04.ValueMember = "ItemValue";
			// 
			// panel34
			// 
			this.panel34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel34.Controls.Add(this.cboGetTarget04);
			resources.ApplyResources(this.panel34, "panel34");
			this.panel34.Name = "panel34";
			// 
			// cboGetTarget04
			// 
			this.cboGetTarget04.DisplayMember = "ItemName";
			this.cboGetTarget04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget04, "cboGetTarget04");
			this.cboGetTarget04.FormattingEnabled = true;
			this.cboGetTarget04.Name = "cboGetTarget04";
			this.cboGetTarget04.ValueMember = "ItemValue";
			// 
			// pnlTitle04
			// 
			this.pnlTitle04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.pnlTitle04.Controls.Add(this.txtCameraName04);
			resources.ApplyResources(this.pnlTitle04, "pnlTitle04");
			this.pnlTitle04.Name = "pnlTitle04";
			// 
			// txtCameraName04
			// 
			resources.ApplyResources(this.txtCameraName04, "txtCameraName04");
			this.txtCameraName04.Name = "txtCameraName04";
			// 
			// panel28
			// 
			this.panel28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel28.Controls.Add(this.cboCompressType03);
			resources.ApplyResources(this.panel28, "panel28");
			this.panel28.Name = "panel28";
			// 
			// cboCompressType03
			// 
			this.cboCompressType03.DisplayMember = "ItemName";
			this.cboCompressType03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType03, "cboCompressType03");
			this.cboCompressType03.FormattingEnabled = true;
			this.cboCompressType03.Name = "cboCompressType03";
			this.cboCompressType03.ValueMember = "ItemValue";
			// 
			// panel27
			// 
			this.panel27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel27.Controls.Add(this.cboGetTarget03);
			resources.ApplyResources(this.panel27, "panel27");
			this.panel27.Name = "panel27";
			// 
			// cboGetTarget03
			// 
			this.cboGetTarget03.DisplayMember = "ItemName";
			this.cboGetTarget03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget03, "cboGetTarget03");
			this.cboGetTarget03.FormattingEnabled = true;
			this.cboGetTarget03.Name = "cboGetTarget03";
			this.cboGetTarget03.ValueMember = "ItemValue";
			// 
			// pnlTitle03
			// 
			this.pnlTitle03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.pnlTitle03.Controls.Add(this.txtCameraName03);
			resources.ApplyResources(this.pnlTitle03, "pnlTitle03");
			this.pnlTitle03.Name = "pnlTitle03";
			// 
			// txtCameraName03
			// 
			resources.ApplyResources(this.txtCameraName03, "txtCameraName03");
			this.txtCameraName03.Name = "txtCameraName03";
			// 
			// panel21
			// 
			this.panel21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel21.Controls.Add(this.cboCompressType02);
			resources.ApplyResources(this.panel21, "panel21");
			this.panel21.Name = "panel21";
			// 
			// cboCompressType02
			// 
			this.cboCompressType02.DisplayMember = "ItemName";
			this.cboCompressType02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType02, "cboCompressType02");
			this.cboCompressType02.FormattingEnabled = true;
			this.cboCompressType02.Name = "cboCompressType02";
			this.cboCompressType02.ValueMember = "ItemValue";
			// 
			// panel20
			// 
			this.panel20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel20.Controls.Add(this.cboGetTarget02);
			resources.ApplyResources(this.panel20, "panel20");
			this.panel20.Name = "panel20";
			// 
			// cboGetTarget02
			// 
			this.cboGetTarget02.DisplayMember = "ItemName";
			this.cboGetTarget02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget02, "cboGetTarget02");
			this.cboGetTarget02.FormattingEnabled = true;
			this.cboGetTarget02.Name = "cboGetTarget02";
			this.cboGetTarget02.ValueMember = "ItemValue";
			// 
			// pnlTitle02
			// 
			this.pnlTitle02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.pnlTitle02.Controls.Add(this.txtCameraName02);
			resources.ApplyResources(this.pnlTitle02, "pnlTitle02");
			this.pnlTitle02.Name = "pnlTitle02";
			// 
			// txtCameraName02
			// 
			resources.ApplyResources(this.txtCameraName02, "txtCameraName02");
			this.txtCameraName02.Name = "txtCameraName02";
			// 
			// panel13
			// 
			this.panel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel13.Controls.Add(this.cboCompressType01);
			resources.ApplyResources(this.panel13, "panel13");
			this.panel13.Name = "panel13";
			// 
			// cboCompressType01
			// 
			this.cboCompressType01.DisplayMember = "ItemName";
			this.cboCompressType01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType01, "cboCompressType01");
			this.cboCompressType01.FormattingEnabled = true;
			this.cboCompressType01.Name = "cboCompressType01";
			this.cboCompressType01.ValueMember = "ItemValue";
			// 
			// panel12
			// 
			this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel12.Controls.Add(this.cboGetTarget01);
			resources.ApplyResources(this.panel12, "panel12");
			this.panel12.Name = "panel12";
			// 
			// cboGetTarget01
			// 
			this.cboGetTarget01.DisplayMember = "ItemName";
			this.cboGetTarget01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget01, "cboGetTarget01");
			this.cboGetTarget01.FormattingEnabled = true;
			this.cboGetTarget01.Name = "cboGetTarget01";
			this.cboGetTarget01.ValueMember = "ItemValue";
			// 
			// pnlTitle01
			// 
			this.pnlTitle01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.pnlTitle01.Controls.Add(this.txtCameraName01);
			resources.ApplyResources(this.pnlTitle01, "pnlTitle01");
			this.pnlTitle01.Name = "pnlTitle01";
			// 
			// txtCameraName01
			// 
			resources.ApplyResources(this.txtCameraName01, "txtCameraName01");
			this.txtCameraName01.Name = "txtCameraName01";
			// 
			// lblTitle7
			// 
			this.lblTitle7.AutoEllipsis = true;
			this.lblTitle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblTitle7, "lblTitle7");
			this.lblTitle7.ForeColor = System.Drawing.Color.White;
			this.lblTitle7.Name = "lblTitle7";
			// 
			// lblTitle8
			// 
			this.lblTitle8.AutoEllipsis = true;
			this.lblTitle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblTitle8, "lblTitle8");
			this.lblTitle8.ForeColor = System.Drawing.Color.White;
			this.lblTitle8.Name = "lblTitle8";
			// 
			// lblTitle4
			// 
			this.lblTitle4.AutoEllipsis = true;
			this.lblTitle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			resources.ApplyResources(this.lblTitle4, "lblTitle4");
			this.lblTitle4.ForeColor = System.Drawing.Color.White;
			this.lblTitle4.Name = "lblTitle4";
			// 
			// panel157
			// 
			this.panel157.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.panel157.Controls.Add(this.cboPanTiltType01);
			resources.ApplyResources(this.panel157, "panel157");
			this.panel157.Name = "panel157";
			// 
			// cboPanTiltType01
			// 
			this.cboPanTiltType01.DisplayMember = "ItemName";
			this.cboPanTiltType01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboPanTiltType01, "cboPanTiltType01");
			this.cboPanTiltType01.FormattingEnabled = true;
			this.cboPanTiltType01.Name = "cboPanTiltType01";
			this.cboPanTiltType01.ValueMember = "ItemValue";
			// 
			// tpgCameraListPage2
			// 
			this.tpgCameraListPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
			this.tpgCameraListPage2.Controls.Add(this.pnlMain2);
			resources.ApplyResources(this.tpgCameraListPage2, "tpgCameraListPage2");
			this.tpgCameraListPage2.Name = "tpgCameraListPage2";
			// 
			// pnlMain2
			// 
			resources.ApplyResources(this.pnlMain2, "pnlMain2");
			this.pnlMain2.Controls.Add(this.tblMain2);
			this.pnlMain2.Name = "pnlMain2";
			// 
			// tblMain2
			// 
			resources.ApplyResources(this.tblMain2, "tblMain2");
			this.tblMain2.Controls.Add(this.panel399, 8, 1);
			this.tblMain2.Controls.Add(this.panel400, 8, 2);
			this.tblMain2.Controls.Add(this.panel401, 8, 3);
			this.tblMain2.Controls.Add(this.panel402, 8, 4);
			this.tblMain2.Controls.Add(this.panel403, 8, 5);
			this.tblMain2.Controls.Add(this.panel404, 8, 6);
			this.tblMain2.Controls.Add(this.panel405, 8, 7);
			this.tblMain2.Controls.Add(this.panel406, 8, 8);
			this.tblMain2.Controls.Add(this.panel407, 8, 9);
			this.tblMain2.Controls.Add(this.panel408, 8, 10);
			this.tblMain2.Controls.Add(this.panel409, 8, 11);
			this.tblMain2.Controls.Add(this.panel410, 8, 12);
			this.tblMain2.Controls.Add(this.panel411, 8, 13);
			this.tblMain2.Controls.Add(this.panel412, 8, 14);
			this.tblMain2.Controls.Add(this.panel413, 8, 15);
			this.tblMain2.Controls.Add(this.panel414, 8, 16);
			this.tblMain2.Controls.Add(this.label2, 8, 0);
			this.tblMain2.Controls.Add(this.panel17, 3, 16);
			this.tblMain2.Controls.Add(this.panel24, 3, 15);
			this.tblMain2.Controls.Add(this.panel31, 3, 14);
			this.tblMain2.Controls.Add(this.panel50, 3, 13);
			this.tblMain2.Controls.Add(this.panel51, 3, 12);
			this.tblMain2.Controls.Add(this.panel52, 3, 11);
			this.tblMain2.Controls.Add(this.panel53, 3, 10);
			this.tblMain2.Controls.Add(this.panel55, 3, 9);
			this.tblMain2.Controls.Add(this.panel56, 3, 8);
			this.tblMain2.Controls.Add(this.panel59, 3, 7);
			this.tblMain2.Controls.Add(this.panel60, 3, 6);
			this.tblMain2.Controls.Add(this.panel62, 3, 5);
			this.tblMain2.Controls.Add(this.panel63, 3, 4);
			this.tblMain2.Controls.Add(this.panel66, 3, 3);
			this.tblMain2.Controls.Add(this.panel67, 3, 2);
			this.tblMain2.Controls.Add(this.panel69, 7, 16);
			this.tblMain2.Controls.Add(this.panel70, 6, 16);
			this.tblMain2.Controls.Add(this.panel73, 7, 15);
			this.tblMain2.Controls.Add(this.panel74, 6, 15);
			this.tblMain2.Controls.Add(this.panel76, 7, 14);
			this.tblMain2.Controls.Add(this.panel77, 6, 14);
			this.tblMain2.Controls.Add(this.panel80, 7, 13);
			this.tblMain2.Controls.Add(this.panel81, 6, 13);
			this.tblMain2.Controls.Add(this.panel83, 7, 12);
			this.tblMain2.Controls.Add(this.panel84, 6, 12);
		}
    }
}
