using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial   class MiddleItemEquipmentCameraSettingForm : Form
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentCameraSettingForm));
            resources.ApplyResources(this.panel198, "panel198");
            this.panel198.Name = "panel198";
            // 
            // cboPanTiltType40
            // 
            this.cboPanTiltType40.DisplayMember = "ItemName";
            this.cboPanTiltType40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType40, "cboPanTiltType40");
            this.cboPanTiltType40.FormattingEnabled = true;
            this.cboPanTiltType40.Name = "cboPanTiltType40";
            this.cboPanTiltType40.ValueMember = "ItemValue";
            // 
            // panel199
            // 
            this.panel199.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel199.Controls.Add(this.cboPanTiltType39);
            resources.ApplyResources(this.panel199, "panel199");
            this.panel199.Name = "panel199";
            // 
            // cboPanTiltType39
            // 
            this.cboPanTiltType39.DisplayMember = "ItemName";
            this.cboPanTiltType39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType39, "cboPanTiltType39");
            this.cboPanTiltType39.FormattingEnabled = true;
            this.cboPanTiltType39.Name = "cboPanTiltType39";
            this.cboPanTiltType39.ValueMember = "ItemValue";
            // 
            // panel200
            // 
            this.panel200.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel200.Controls.Add(this.cboPanTiltType38);
            resources.ApplyResources(this.panel200, "panel200");
            this.panel200.Name = "panel200";
            // 
            // cboPanTiltType38
            // 
            this.cboPanTiltType38.DisplayMember = "ItemName";
            this.cboPanTiltType38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType38, "cboPanTiltType38");
            this.cboPanTiltType38.FormattingEnabled = true;
            this.cboPanTiltType38.Name = "cboPanTiltType38";
            this.cboPanTiltType38.ValueMember = "ItemValue";
            // 
            // panel201
            // 
            this.panel201.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel201.Controls.Add(this.cboPanTiltType37);
            resources.ApplyResources(this.panel201, "panel201");
            this.panel201.Name = "panel201";
            // 
            // cboPanTiltType37
            // 
            this.cboPanTiltType37.DisplayMember = "ItemName";
            this.cboPanTiltType37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType37, "cboPanTiltType37");
            this.cboPanTiltType37.FormattingEnabled = true;
            this.cboPanTiltType37.Name = "cboPanTiltType37";
            this.cboPanTiltType37.ValueMember = "ItemValue";
            // 
            // panel202
            // 
            this.panel202.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel202.Controls.Add(this.cboPanTiltType36);
            resources.ApplyResources(this.panel202, "panel202");
            this.panel202.Name = "panel202";
            // 
            // cboPanTiltType36
            // 
            this.cboPanTiltType36.DisplayMember = "ItemName";
            this.cboPanTiltType36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType36, "cboPanTiltType36");
            this.cboPanTiltType36.FormattingEnabled = true;
            this.cboPanTiltType36.Name = "cboPanTiltType36";
            this.cboPanTiltType36.ValueMember = "ItemValue";
            // 
            // panel203
            // 
            this.panel203.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel203.Controls.Add(this.cboPanTiltType35);
            resources.ApplyResources(this.panel203, "panel203");
            this.panel203.Name = "panel203";
            // 
            // cboPanTiltType35
            // 
            this.cboPanTiltType35.DisplayMember = "ItemName";
            this.cboPanTiltType35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType35, "cboPanTiltType35");
            this.cboPanTiltType35.FormattingEnabled = true;
            this.cboPanTiltType35.Name = "cboPanTiltType35";
            this.cboPanTiltType35.ValueMember = "ItemValue";
            // 
            // panel204
            // 
            this.panel204.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel204.Controls.Add(this.cboPanTiltType34);
            resources.ApplyResources(this.panel204, "panel204");
            this.panel204.Name = "panel204";
            // 
            // cboPanTiltType34
            // 
            this.cboPanTiltType34.DisplayMember = "ItemName";
            this.cboPanTiltType34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType34, "cboPanTiltType34");
            this.cboPanTiltType34.FormattingEnabled = true;
            this.cboPanTiltType34.Name = "cboPanTiltType34";
            this.cboPanTiltType34.ValueMember = "ItemValue";
            // 
            // panel205
            // 
            this.panel205.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel205.Controls.Add(this.cboFrameRate48);
            resources.ApplyResources(this.panel205, "panel205");
            this.panel205.Name = "panel205";
            // 
            // cboFrameRate48
            // 
            this.cboFrameRate48.DisplayMember = "ItemName";
            this.cboFrameRate48.DropDownHeight = 500;
            this.cboFrameRate48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate48, "cboFrameRate48");
            this.cboFrameRate48.FormattingEnabled = true;
            this.cboFrameRate48.Name = "cboFrameRate48";
            this.cboFrameRate48.ValueMember = "ItemValue";
            // 
            // panel206
            // 
            this.panel206.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel206.Controls.Add(this.cboResolutionType48);
            resources.ApplyResources(this.panel206, "panel206");
            this.panel206.Name = "panel206";
            // 
            // cboResolutionType48
            // 
            this.cboResolutionType48.DisplayMember = "ItemName";
            this.cboResolutionType48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType48, "cboResolutionType48");
            this.cboResolutionType48.FormattingEnabled = true;
            this.cboResolutionType48.Name = "cboResolutionType48";
            this.cboResolutionType48.ValueMember = "ItemValue";
            // 
            // panel207
            // 
            this.panel207.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel207.Controls.Add(this.cboFrameRate47);
            resources.ApplyResources(this.panel207, "panel207");
            this.panel207.Name = "panel207";
            // 
            // cboFrameRate47
            // 
            this.cboFrameRate47.DisplayMember = "ItemName";
            this.cboFrameRate47.DropDownHeight = 500;
            this.cboFrameRate47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate47, "cboFrameRate47");
            this.cboFrameRate47.FormattingEnabled = true;
            this.cboFrameRate47.Name = "cboFrameRate47";
            this.cboFrameRate47.ValueMember = "ItemValue";
            // 
            // panel208
            // 
            this.panel208.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel208.Controls.Add(this.cboResolutionType47);
            resources.ApplyResources(this.panel208, "panel208");
            this.panel208.Name = "panel208";
            // 
            // cboResolutionType47
            // 
            this.cboResolutionType47.DisplayMember = "ItemName";
            this.cboResolutionType47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType47, "cboResolutionType47");
            this.cboResolutionType47.FormattingEnabled = true;
            this.cboResolutionType47.Name = "cboResolutionType47";
            this.cboResolutionType47.ValueMember = "ItemValue";
            // 
            // panel209
            // 
            this.panel209.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel209.Controls.Add(this.cboFrameRate46);
            resources.ApplyResources(this.panel209, "panel209");
            this.panel209.Name = "panel209";
            // 
            // cboFrameRate46
            // 
            this.cboFrameRate46.DisplayMember = "ItemName";
            this.cboFrameRate46.DropDownHeight = 500;
            this.cboFrameRate46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate46, "cboFrameRate46");
            this.cboFrameRate46.FormattingEnabled = true;
            this.cboFrameRate46.Name = "cboFrameRate46";
            this.cboFrameRate46.ValueMember = "ItemValue";
            // 
            // panel210
            // 
            this.panel210.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel210.Controls.Add(this.cboResolutionType46);
            resources.ApplyResources(this.panel210, "panel210");
            this.panel210.Name = "panel210";
            // 
            // cboResolutionType46
            // 
            this.cboResolutionType46.DisplayMember = "ItemName";
            this.cboResolutionType46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType46, "cboResolutionType46");
            this.cboResolutionType46.FormattingEnabled = true;
            this.cboResolutionType46.Name = "cboResolutionType46";
            this.cboResolutionType46.ValueMember = "ItemValue";
            // 
            // panel211
            // 
            this.panel211.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel211.Controls.Add(this.cboFrameRate45);
            resources.ApplyResources(this.panel211, "panel211");
            this.panel211.Name = "panel211";
            // 
            // cboFrameRate45
            // 
            this.cboFrameRate45.DisplayMember = "ItemName";
            this.cboFrameRate45.DropDownHeight = 500;
            this.cboFrameRate45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate45, "cboFrameRate45");
            this.cboFrameRate45.FormattingEnabled = true;
            this.cboFrameRate45.Name = "cboFrameRate45";
            this.cboFrameRate45.ValueMember = "ItemValue";
            // 
            // panel212
            // 
            this.panel212.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel212.Controls.Add(this.cboResolutionType45);
            resources.ApplyResources(this.panel212, "panel212");
            this.panel212.Name = "panel212";
            // 
            // cboResolutionType45
            // 
            this.cboResolutionType45.DisplayMember = "ItemName";
            this.cboResolutionType45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType45, "cboResolutionType45");
            this.cboResolutionType45.FormattingEnabled = true;
            this.cboResolutionType45.Name = "cboResolutionType45";
            this.cboResolutionType45.ValueMember = "ItemValue";
            // 
            // panel213
            // 
            this.panel213.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel213.Controls.Add(this.cboFrameRate44);
            resources.ApplyResources(this.panel213, "panel213");
            this.panel213.Name = "panel213";
            // 
            // cboFrameRate44
            // 
            this.cboFrameRate44.DisplayMember = "ItemName";
            this.cboFrameRate44.DropDownHeight = 500;
            this.cboFrameRate44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate44, "cboFrameRate44");
            this.cboFrameRate44.FormattingEnabled = true;
            this.cboFrameRate44.Name = "cboFrameRate44";
            this.cboFrameRate44.ValueMember = "ItemValue";
            // 
            // panel214
            // 
            this.panel214.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel214.Controls.Add(this.cboResolutionType44);
            resources.ApplyResources(this.panel214, "panel214");
            this.panel214.Name = "panel214";
            // 
            // cboResolutionType44
            // 
            this.cboResolutionType44.DisplayMember = "ItemName";
            this.cboResolutionType44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType44, "cboResolutionType44");
            this.cboResolutionType44.FormattingEnabled = true;
            this.cboResolutionType44.Name = "cboResolutionType44";
            this.cboResolutionType44.ValueMember = "ItemValue";
            // 
            // panel215
            // 
            this.panel215.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel215.Controls.Add(this.cboFrameRate43);
            resources.ApplyResources(this.panel215, "panel215");
            this.panel215.Name = "panel215";
            // 
            // cboFrameRate43
            // 
            this.cboFrameRate43.DisplayMember = "ItemName";
            this.cboFrameRate43.DropDownHeight = 500;
            this.cboFrameRate43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate43, "cboFrameRate43");
            this.cboFrameRate43.FormattingEnabled = true;
            this.cboFrameRate43.Name = "cboFrameRate43";
            this.cboFrameRate43.ValueMember = "ItemValue";
            // 
            // panel216
            // 
            this.panel216.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel216.Controls.Add(this.cboResolutionType43);
            resources.ApplyResources(this.panel216, "panel216");
            this.panel216.Name = "panel216";
            // 
            // cboResolutionType43
            // 
            this.cboResolutionType43.DisplayMember = "ItemName";
            this.cboResolutionType43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType43, "cboResolutionType43");
            this.cboResolutionType43.FormattingEnabled = true;
            this.cboResolutionType43.Name = "cboResolutionType43";
            this.cboResolutionType43.ValueMember = "ItemValue";
            // 
            // panel217
            // 
            this.panel217.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel217.Controls.Add(this.cboFrameRate42);
            resources.ApplyResources(this.panel217, "panel217");
            this.panel217.Name = "panel217";
            // 
            // cboFrameRate42
            // 
            this.cboFrameRate42.DisplayMember = "ItemName";
            this.cboFrameRate42.DropDownHeight = 500;
            this.cboFrameRate42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate42, "cboFrameRate42");
            this.cboFrameRate42.FormattingEnabled = true;
            this.cboFrameRate42.Name = "cboFrameRate42";
            this.cboFrameRate42.ValueMember = "ItemValue";
            // 
            // panel218
            // 
            this.panel218.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel218.Controls.Add(this.cboResolutionType42);
            resources.ApplyResources(this.panel218, "panel218");
            this.panel218.Name = "panel218";
            // 
            // cboResolutionType42
            // 
            this.cboResolutionType42.DisplayMember = "ItemName";
            this.cboResolutionType42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType42, "cboResolutionType42");
            this.cboResolutionType42.FormattingEnabled = true;
            this.cboResolutionType42.Name = "cboResolutionType42";
            this.cboResolutionType42.ValueMember = "ItemValue";
            // 
            // panel219
            // 
            this.panel219.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel219.Controls.Add(this.cboFrameRate41);
            resources.ApplyResources(this.panel219, "panel219");
            this.panel219.Name = "panel219";
            // 
            // cboFrameRate41
            // 
            this.cboFrameRate41.DisplayMember = "ItemName";
            this.cboFrameRate41.DropDownHeight = 500;
            this.cboFrameRate41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate41, "cboFrameRate41");
            this.cboFrameRate41.FormattingEnabled = true;
            this.cboFrameRate41.Name = "cboFrameRate41";
            this.cboFrameRate41.ValueMember = "ItemValue";
            // 
            // panel220
            // 
            this.panel220.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel220.Controls.Add(this.cboResolutionType41);
            resources.ApplyResources(this.panel220, "panel220");
            this.panel220.Name = "panel220";
            // 
            // cboResolutionType41
            // 
            this.cboResolutionType41.DisplayMember = "ItemName";
            this.cboResolutionType41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType41, "cboResolutionType41");
            this.cboResolutionType41.FormattingEnabled = true;
            this.cboResolutionType41.Name = "cboResolutionType41";
            this.cboResolutionType41.ValueMember = "ItemValue";
            // 
            // panel221
            // 
            this.panel221.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel221.Controls.Add(this.cboFrameRate40);
            resources.ApplyResources(this.panel221, "panel221");
            this.panel221.Name = "panel221";
            // 
            // cboFrameRate40
            // 
            this.cboFrameRate40.DisplayMember = "ItemName";
            this.cboFrameRate40.DropDownHeight = 500;
            this.cboFrameRate40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate40, "cboFrameRate40");
            this.cboFrameRate40.FormattingEnabled = true;
            this.cboFrameRate40.Name = "cboFrameRate40";
            this.cboFrameRate40.ValueMember = "ItemValue";
            // 
            // panel222
            // 
            this.panel222.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel222.Controls.Add(this.cboResolutionType40);
            resources.ApplyResources(this.panel222, "panel222");
            this.panel222.Name = "panel222";
            // 
            // cboResolutionType40
            // 
            this.cboResolutionType40.DisplayMember = "ItemName";
            this.cboResolutionType40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType40, "cboResolutionType40");
            this.cboResolutionType40.FormattingEnabled = true;
            this.cboResolutionType40.Name = "cboResolutionType40";
            this.cboResolutionType40.ValueMember = "ItemValue";
            // 
            // panel223
            // 
            this.panel223.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel223.Controls.Add(this.cboFrameRate39);
            resources.ApplyResources(this.panel223, "panel223");
            this.panel223.Name = "panel223";
            // 
            // cboFrameRate39
            // 
            this.cboFrameRate39.DisplayMember = "ItemName";
            this.cboFrameRate39.DropDownHeight = 500;
            this.cboFrameRate39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate39, "cboFrameRate39");
            this.cboFrameRate39.FormattingEnabled = true;
            this.cboFrameRate39.Name = "cboFrameRate39";
            this.cboFrameRate39.ValueMember = "ItemValue";
            // 
            // panel224
            // 
            this.panel224.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel224.Controls.Add(this.cboResolutionType39);
            resources.ApplyResources(this.panel224, "panel224");
            this.panel224.Name = "panel224";
            // 
            // cboResolutionType39
            // 
            this.cboResolutionType39.DisplayMember = "ItemName";
            this.cboResolutionType39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType39, "cboResolutionType39");
            this.cboResolutionType39.FormattingEnabled = true;
            this.cboResolutionType39.Name = "cboResolutionType39";
            this.cboResolutionType39.ValueMember = "ItemValue";
            // 
            // panel225
            // 
            this.panel225.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel225.Controls.Add(this.cboFrameRate38);
            resources.ApplyResources(this.panel225, "panel225");
            this.panel225.Name = "panel225";
            // 
            // cboFrameRate38
            // 
            this.cboFrameRate38.DisplayMember = "ItemName";
            this.cboFrameRate38.DropDownHeight = 500;
            this.cboFrameRate38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate38, "cboFrameRate38");
            this.cboFrameRate38.FormattingEnabled = true;
            this.cboFrameRate38.Name = "cboFrameRate38";
            this.cboFrameRate38.ValueMember = "ItemValue";
            // 
            // panel226
            // 
            this.panel226.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel226.Controls.Add(this.cboResolutionType38);
            resources.ApplyResources(this.panel226, "panel226");
            this.panel226.Name = "panel226";
            // 
            // cboResolutionType38
            // 
            this.cboResolutionType38.DisplayMember = "ItemName";
            this.cboResolutionType38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType38, "cboResolutionType38");
            this.cboResolutionType38.FormattingEnabled = true;
            this.cboResolutionType38.Name = "cboResolutionType38";
            this.cboResolutionType38.ValueMember = "ItemValue";
            // 
            // panel227
            // 
            this.panel227.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel227.Controls.Add(this.cboFrameRate37);
            resources.ApplyResources(this.panel227, "panel227");
            this.panel227.Name = "panel227";
            // 
            // cboFrameRate37
            // 
            this.cboFrameRate37.DisplayMember = "ItemName";
            this.cboFrameRate37.DropDownHeight = 500;
            this.cboFrameRate37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate37, "cboFrameRate37");
            this.cboFrameRate37.FormattingEnabled = true;
            this.cboFrameRate37.Name = "cboFrameRate37";
            this.cboFrameRate37.ValueMember = "ItemValue";
            // 
            // panel228
            // 
            this.panel228.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel228.Controls.Add(this.cboResolutionType37);
            resources.ApplyResources(this.panel228, "panel228");
            this.panel228.Name = "panel228";
            // 
            // cboResolutionType37
            // 
            this.cboResolutionType37.DisplayMember = "ItemName";
            this.cboResolutionType37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType37, "cboResolutionType37");
            this.cboResolutionType37.FormattingEnabled = true;
            this.cboResolutionType37.Name = "cboResolutionType37";
            this.cboResolutionType37.ValueMember = "ItemValue";
            // 
            // panel229
            // 
            this.panel229.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel229.Controls.Add(this.cboFrameRate36);
            resources.ApplyResources(this.panel229, "panel229");
            this.panel229.Name = "panel229";
            // 
            // cboFrameRate36
            // 
            this.cboFrameRate36.DisplayMember = "ItemName";
            this.cboFrameRate36.DropDownHeight = 500;
            this.cboFrameRate36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate36, "cboFrameRate36");
            this.cboFrameRate36.FormattingEnabled = true;
            this.cboFrameRate36.Name = "cboFrameRate36";
            this.cboFrameRate36.ValueMember = "ItemValue";
            // 
            // panel230
            // 
            this.panel230.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel230.Controls.Add(this.cboResolutionType36);
            resources.ApplyResources(this.panel230, "panel230");
            this.panel230.Name = "panel230";
            // 
            // cboResolutionType36
            // 
            this.cboResolutionType36.DisplayMember = "ItemName";
            this.cboResolutionType36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType36, "cboResolutionType36");
            this.cboResolutionType36.FormattingEnabled = true;
            this.cboResolutionType36.Name = "cboResolutionType36";
            this.cboResolutionType36.ValueMember = "ItemValue";
            // 
            // panel231
            // 
            this.panel231.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel231.Controls.Add(this.cboFrameRate35);
            resources.ApplyResources(this.panel231, "panel231");
            this.panel231.Name = "panel231";
            // 
            // cboFrameRate35
            // 
            this.cboFrameRate35.DisplayMember = "ItemName";
            this.cboFrameRate35.DropDownHeight = 500;
            this.cboFrameRate35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate35, "cboFrameRate35");
            this.cboFrameRate35.FormattingEnabled = true;
            this.cboFrameRate35.Name = "cboFrameRate35";
            this.cboFrameRate35.ValueMember = "ItemValue";
            // 
            // panel232
            // 
            this.panel232.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel232.Controls.Add(this.cboResolutionType35);
            resources.ApplyResources(this.panel232, "panel232");
            this.panel232.Name = "panel232";
            // 
            // cboResolutionType35
            // 
            this.cboResolutionType35.DisplayMember = "ItemName";
            this.cboResolutionType35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType35, "cboResolutionType35");
            this.cboResolutionType35.FormattingEnabled = true;
            this.cboResolutionType35.Name = "cboResolutionType35";
            this.cboResolutionType35.ValueMember = "ItemValue";
            // 
            // panel233
            // 
            this.panel233.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel233.Controls.Add(this.cboFrameRate34);
            resources.ApplyResources(this.panel233, "panel233");
            this.panel233.Name = "panel233";
            // 
            // cboFrameRate34
            // 
            this.cboFrameRate34.DisplayMember = "ItemName";
            this.cboFrameRate34.DropDownHeight = 500;
            this.cboFrameRate34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate34, "cboFrameRate34");
            this.cboFrameRate34.FormattingEnabled = true;
            this.cboFrameRate34.Name = "cboFrameRate34";
            this.cboFrameRate34.ValueMember = "ItemValue";
            // 
            // panel234
            // 
            this.panel234.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel234.Controls.Add(this.cboResolutionType34);
            resources.ApplyResources(this.panel234, "panel234");
            this.panel234.Name = "panel234";
            // 
            // cboResolutionType34
            // 
            this.cboResolutionType34.DisplayMember = "ItemName";
            this.cboResolutionType34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType34, "cboResolutionType34");
            this.cboResolutionType34.FormattingEnabled = true;
            this.cboResolutionType34.Name = "cboResolutionType34";
            this.cboResolutionType34.ValueMember = "ItemValue";
            // 
            // panel235
            // 
            this.panel235.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel235.Controls.Add(this.cboFrameRate33);
            resources.ApplyResources(this.panel235, "panel235");
            this.panel235.Name = "panel235";
            // 
            // cboFrameRate33
            // 
            this.cboFrameRate33.DisplayMember = "ItemName";
            this.cboFrameRate33.DropDownHeight = 500;
            this.cboFrameRate33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate33, "cboFrameRate33");
            this.cboFrameRate33.FormattingEnabled = true;
            this.cboFrameRate33.Name = "cboFrameRate33";
            this.cboFrameRate33.ValueMember = "ItemValue";
            // 
            // panel236
            // 
            this.panel236.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel236.Controls.Add(this.cboResolutionType33);
            resources.ApplyResources(this.panel236, "panel236");
            this.panel236.Name = "panel236";
            // 
            // cboResolutionType33
            // 
            this.cboResolutionType33.DisplayMember = "ItemName";
            this.cboResolutionType33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType33, "cboResolutionType33");
            this.cboResolutionType33.FormattingEnabled = true;
            this.cboResolutionType33.Name = "cboResolutionType33";
            this.cboResolutionType33.ValueMember = "ItemValue";
            // 
            // lblIpAddress48
            // 
            this.lblIpAddress48.AutoEllipsis = true;
            this.lblIpAddress48.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress48, "lblIpAddress48");
            this.lblIpAddress48.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress48.Name = "lblIpAddress48";
            // 
            // lblIpAddress47
            // 
            this.lblIpAddress47.AutoEllipsis = true;
            this.lblIpAddress47.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress47, "lblIpAddress47");
            this.lblIpAddress47.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress47.Name = "lblIpAddress47";
            // 
            // lblIpAddress46
            // 
            this.lblIpAddress46.AutoEllipsis = true;
            this.lblIpAddress46.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress46, "lblIpAddress46");
            this.lblIpAddress46.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress46.Name = "lblIpAddress46";
            // 
            // lblIpAddress45
            // 
            this.lblIpAddress45.AutoEllipsis = true;
            this.lblIpAddress45.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress45, "lblIpAddress45");
            this.lblIpAddress45.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress45.Name = "lblIpAddress45";
            // 
            // lblIpAddress44
            // 
            this.lblIpAddress44.AutoEllipsis = true;
            this.lblIpAddress44.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress44, "lblIpAddress44");
            this.lblIpAddress44.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress44.Name = "lblIpAddress44";
            // 
            // lblIpAddress43
            // 
            this.lblIpAddress43.AutoEllipsis = true;
            this.lblIpAddress43.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress43, "lblIpAddress43");
            this.lblIpAddress43.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress43.Name = "lblIpAddress43";
            // 
            // lblIpAddress42
            // 
            this.lblIpAddress42.AutoEllipsis = true;
            this.lblIpAddress42.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress42, "lblIpAddress42");
            this.lblIpAddress42.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress42.Name = "lblIpAddress42";
            // 
            // lblIpAddress41
            // 
            this.lblIpAddress41.AutoEllipsis = true;
            this.lblIpAddress41.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress41, "lblIpAddress41");
            this.lblIpAddress41.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress41.Name = "lblIpAddress41";
            // 
            // lblIpAddress40
            // 
            this.lblIpAddress40.AutoEllipsis = true;
            this.lblIpAddress40.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress40, "lblIpAddress40");
            this.lblIpAddress40.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress40.Name = "lblIpAddress40";
            // 
            // lblIpAddress39
            // 
            this.lblIpAddress39.AutoEllipsis = true;
            this.lblIpAddress39.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress39, "lblIpAddress39");
            this.lblIpAddress39.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress39.Name = "lblIpAddress39";
            // 
            // lblIpAddress38
            // 
            this.lblIpAddress38.AutoEllipsis = true;
            this.lblIpAddress38.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress38, "lblIpAddress38");
            this.lblIpAddress38.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress38.Name = "lblIpAddress38";
            // 
            // lblIpAddress37
            // 
            this.lblIpAddress37.AutoEllipsis = true;
            this.lblIpAddress37.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress37, "lblIpAddress37");
            this.lblIpAddress37.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress37.Name = "lblIpAddress37";
            // 
            // lblIpAddress36
            // 
            this.lblIpAddress36.AutoEllipsis = true;
            this.lblIpAddress36.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress36, "lblIpAddress36");
            this.lblIpAddress36.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress36.Name = "lblIpAddress36";
            // 
            // lblIpAddress35
            // 
            this.lblIpAddress35.AutoEllipsis = true;
            this.lblIpAddress35.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress35, "lblIpAddress35");
            this.lblIpAddress35.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress35.Name = "lblIpAddress35";
            // 
            // lblIpAddress34
            // 
            this.lblIpAddress34.AutoEllipsis = true;
            this.lblIpAddress34.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress34, "lblIpAddress34");
            this.lblIpAddress34.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress34.Name = "lblIpAddress34";
            // 
            // lblDispCatalogName48
            // 
            this.lblDispCatalogName48.AutoEllipsis = true;
            this.lblDispCatalogName48.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName48, "lblDispCatalogName48");
            this.lblDispCatalogName48.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName48.Name = "lblDispCatalogName48";
            // 
            // lblDispCatalogName47
            // 
            this.lblDispCatalogName47.AutoEllipsis = true;
            this.lblDispCatalogName47.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName47, "lblDispCatalogName47");
            this.lblDispCatalogName47.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName47.Name = "lblDispCatalogName47";
            // 
            // lblDispCatalogName46
            // 
            this.lblDispCatalogName46.AutoEllipsis = true;
            this.lblDispCatalogName46.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName46, "lblDispCatalogName46");
            this.lblDispCatalogName46.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName46.Name = "lblDispCatalogName46";
            // 
            // lblDispCatalogName45
            // 
            this.lblDispCatalogName45.AutoEllipsis = true;
            this.lblDispCatalogName45.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName45, "lblDispCatalogName45");
            this.lblDispCatalogName45.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName45.Name = "lblDispCatalogName45";
            // 
            // lblDispCatalogName44
            // 
            this.lblDispCatalogName44.AutoEllipsis = true;
            this.lblDispCatalogName44.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName44, "lblDispCatalogName44");
            this.lblDispCatalogName44.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName44.Name = "lblDispCatalogName44";
            // 
            // lblDispCatalogName43
            // 
            this.lblDispCatalogName43.AutoEllipsis = true;
            this.lblDispCatalogName43.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName43, "lblDispCatalogName43");
            this.lblDispCatalogName43.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName43.Name = "lblDispCatalogName43";
            // 
            // lblDispCatalogName42
            // 
            this.lblDispCatalogName42.AutoEllipsis = true;
            this.lblDispCatalogName42.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName42, "lblDispCatalogName42");
            this.lblDispCatalogName42.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName42.Name = "lblDispCatalogName42";
            // 
            // lblDispCatalogName41
            // 
            this.lblDispCatalogName41.AutoEllipsis = true;
            this.lblDispCatalogName41.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName41, "lblDispCatalogName41");
            this.lblDispCatalogName41.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName41.Name = "lblDispCatalogName41";
            // 
            // lblDispCatalogName40
            // 
            this.lblDispCatalogName40.AutoEllipsis = true;
            this.lblDispCatalogName40.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName40, "lblDispCatalogName40");
            this.lblDispCatalogName40.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName40.Name = "lblDispCatalogName40";
            // 
            // lblDispCatalogName39
            // 
            this.lblDispCatalogName39.AutoEllipsis = true;
            this.lblDispCatalogName39.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName39, "lblDispCatalogName39");
            this.lblDispCatalogName39.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName39.Name = "lblDispCatalogName39";
            // 
            // lblDispCatalogName38
            // 
            this.lblDispCatalogName38.AutoEllipsis = true;
            this.lblDispCatalogName38.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName38, "lblDispCatalogName38");
            this.lblDispCatalogName38.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName38.Name = "lblDispCatalogName38";
            // 
            // lblDispCatalogName37
            // 
            this.lblDispCatalogName37.AutoEllipsis = true;
            this.lblDispCatalogName37.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName37, "lblDispCatalogName37");
            this.lblDispCatalogName37.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName37.Name = "lblDispCatalogName37";
            // 
            // lblDispCatalogName36
            // 
            this.lblDispCatalogName36.AutoEllipsis = true;
            this.lblDispCatalogName36.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName36, "lblDispCatalogName36");
            this.lblDispCatalogName36.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName36.Name = "lblDispCatalogName36";
            // 
            // lblDispCatalogName35
            // 
            this.lblDispCatalogName35.AutoEllipsis = true;
            this.lblDispCatalogName35.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName35, "lblDispCatalogName35");
            this.lblDispCatalogName35.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName35.Name = "lblDispCatalogName35";
            // 
            // lblDispCatalogName34
            // 
            this.lblDispCatalogName34.AutoEllipsis = true;
            this.lblDispCatalogName34.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName34, "lblDispCatalogName34");
            this.lblDispCatalogName34.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName34.Name = "lblDispCatalogName34";
            // 
            // label31
            // 
            this.label31.AutoEllipsis = true;
            this.label31.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label31, "label31");
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Name = "label31";
            // 
            // lblIpAddress33
            // 
            this.lblIpAddress33.AutoEllipsis = true;
            this.lblIpAddress33.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress33, "lblIpAddress33");
            this.lblIpAddress33.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress33.Name = "lblIpAddress33";
            // 
            // lblDispCatalogName33
            // 
            this.lblDispCatalogName33.AutoEllipsis = true;
            this.lblDispCatalogName33.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName33, "lblDispCatalogName33");
            this.lblDispCatalogName33.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName33.Name = "lblDispCatalogName33";
            // 
            // lblCh48
            // 
            this.lblCh48.AutoEllipsis = true;
            this.lblCh48.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh48, "lblCh48");
            this.lblCh48.ForeColor = System.Drawing.Color.White;
            this.lblCh48.Name = "lblCh48";
            // 
            // lblCh47
            // 
            this.lblCh47.AutoEllipsis = true;
            this.lblCh47.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh47, "lblCh47");
            this.lblCh47.ForeColor = System.Drawing.Color.White;
            this.lblCh47.Name = "lblCh47";
            // 
            // lblCh46
            // 
            this.lblCh46.AutoEllipsis = true;
            this.lblCh46.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh46, "lblCh46");
            this.lblCh46.ForeColor = System.Drawing.Color.White;
            this.lblCh46.Name = "lblCh46";
            // 
            // lblCh45
            // 
            this.lblCh45.AutoEllipsis = true;
            this.lblCh45.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh45, "lblCh45");
            this.lblCh45.ForeColor = System.Drawing.Color.White;
            this.lblCh45.Name = "lblCh45";
            // 
            // lblCh44
            // 
            this.lblCh44.AutoEllipsis = true;
            this.lblCh44.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh44, "lblCh44");
            this.lblCh44.ForeColor = System.Drawing.Color.White;
            this.lblCh44.Name = "lblCh44";
            // 
            // lblCh43
            // 
            this.lblCh43.AutoEllipsis = true;
            this.lblCh43.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh43, "lblCh43");
            this.lblCh43.ForeColor = System.Drawing.Color.White;
            this.lblCh43.Name = "lblCh43";
            // 
            // lblCh42
            // 
            this.lblCh42.AutoEllipsis = true;
            this.lblCh42.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh42, "lblCh42");
            this.lblCh42.ForeColor = System.Drawing.Color.White;
            this.lblCh42.Name = "lblCh42";
            // 
            // lblCh41
            // 
            this.lblCh41.AutoEllipsis = true;
            this.lblCh41.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh41, "lblCh41");
            this.lblCh41.ForeColor = System.Drawing.Color.White;
            this.lblCh41.Name = "lblCh41";
            // 
            // lblCh40
            // 
            this.lblCh40.AutoEllipsis = true;
            this.lblCh40.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh40, "lblCh40");
            this.lblCh40.ForeColor = System.Drawing.Color.White;
            this.lblCh40.Name = "lblCh40";
            // 
            // lblCh39
            // 
            this.lblCh39.AutoEllipsis = true;
            this.lblCh39.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh39, "lblCh39");
            this.lblCh39.ForeColor = System.Drawing.Color.White;
            this.lblCh39.Name = "lblCh39";
            // 
            // lblCh38
            // 
            this.lblCh38.AutoEllipsis = true;
            this.lblCh38.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh38, "lblCh38");
            this.lblCh38.ForeColor = System.Drawing.Color.White;
            this.lblCh38.Name = "lblCh38";
            // 
            // lblCh37
            // 
            this.lblCh37.AutoEllipsis = true;
            this.lblCh37.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh37, "lblCh37");
            this.lblCh37.ForeColor = System.Drawing.Color.White;
            this.lblCh37.Name = "lblCh37";
            // 
            // lblCh36
            // 
            this.lblCh36.AutoEllipsis = true;
            this.lblCh36.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh36, "lblCh36");
            this.lblCh36.ForeColor = System.Drawing.Color.White;
            this.lblCh36.Name = "lblCh36";
            // 
            // lblCh35
            // 
            this.lblCh35.AutoEllipsis = true;
            this.lblCh35.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh35, "lblCh35");
            this.lblCh35.ForeColor = System.Drawing.Color.White;
            this.lblCh35.Name = "lblCh35";
            // 
            // lblCh34
            // 
            this.lblCh34.AutoEllipsis = true;
            this.lblCh34.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh34, "lblCh34");
            this.lblCh34.ForeColor = System.Drawing.Color.White;
            this.lblCh34.Name = "lblCh34";
            // 
            // lblCh33
            // 
            this.lblCh33.AutoEllipsis = true;
            this.lblCh33.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh33, "lblCh33");
            this.lblCh33.ForeColor = System.Drawing.Color.White;
            this.lblCh33.Name = "lblCh33";
            // 
            // label50
            // 
            this.label50.AutoEllipsis = true;
            this.label50.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label50, "label50");
            this.label50.ForeColor = System.Drawing.Color.White;
            this.label50.Name = "label50";
            // 
            // label51
            // 
            this.label51.AutoEllipsis = true;
            this.label51.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label51, "label51");
            this.label51.ForeColor = System.Drawing.Color.White;
            this.label51.Name = "label51";
            // 
            // label52
            // 
            this.label52.AutoEllipsis = true;
            this.label52.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label52, "label52");
            this.label52.ForeColor = System.Drawing.Color.White;
            this.label52.Name = "label52";
            // 
            // label53
            // 
            this.label53.AutoEllipsis = true;
            this.label53.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label53, "label53");
            this.label53.ForeColor = System.Drawing.Color.White;
            this.label53.Name = "label53";
            // 
            // label54
            // 
            this.label54.AutoEllipsis = true;
            this.label54.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label54, "label54");
            this.label54.ForeColor = System.Drawing.Color.White;
            this.label54.Name = "label54";
            // 
            // panel237
            // 
            this.panel237.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel237.Controls.Add(this.cboCompressType48);
            resources.ApplyResources(this.panel237, "panel237");
            this.panel237.Name = "panel237";
            // 
            // cboCompressType48
            // 
            this.cboCompressType48.DisplayMember = "ItemName";
            this.cboCompressType48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType48, "cboCompressType48");
            this.cboCompressType48.FormattingEnabled = true;
            this.cboCompressType48.Name = "cboCompressType48";
            this.cboCompressType48.ValueMember = "ItemValue";
            // 
            // panel238
            // 
            this.panel238.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel238.Controls.Add(this.cboGetTarget48);
            resources.ApplyResources(this.panel238, "panel238");
            this.panel238.Name = "panel238";
            // 
            // cboGetTarget48
            // 
            this.cboGetTarget48.DisplayMember = "ItemName";
            this.cboGetTarget48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget48, "cboGetTarget48");
            this.cboGetTarget48.FormattingEnabled = true;
            this.cboGetTarget48.Name = "cboGetTarget48";
            this.cboGetTarget48.ValueMember = "ItemValue";
            // 
            // panel239
            // 
            this.panel239.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel239.Controls.Add(this.txtCameraName48);
            resources.ApplyResources(this.panel239, "panel239");
            this.panel239.Name = "panel239";
            // 
            // txtCameraName48
            // 
            resources.ApplyResources(this.txtCameraName48, "txtCameraName48");
            this.txtCameraName48.Name = "txtCameraName48";
            // 
            // panel240
            // 
            this.panel240.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel240.Controls.Add(this.cboCompressType47);
            resources.ApplyResources(this.panel240, "panel240");
            this.panel240.Name = "panel240";
            // 
            // cboCompressType47
            // 
            this.cboCompressType47.DisplayMember = "ItemName";
            this.cboCompressType47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType47, "cboCompressType47");
            this.cboCompressType47.FormattingEnabled = true;
            this.cboCompressType47.Name = "cboCompressType47";
            this.cboCompressType47.ValueMember = "ItemValue";
            // 
            // panel241
            // 
            this.panel241.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel241.Controls.Add(this.cboGetTarget47);
            resources.ApplyResources(this.panel241, "panel241");
            this.panel241.Name = "panel241";
            // 
            // cboGetTarget47
            // 
            this.cboGetTarget47.DisplayMember = "ItemName";
            this.cboGetTarget47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget47, "cboGetTarget47");
            this.cboGetTarget47.FormattingEnabled = true;
            this.cboGetTarget47.Name = "cboGetTarget47";
            this.cboGetTarget47.ValueMember = "ItemValue";
            // 
            // panel242
            // 
            this.panel242.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel242.Controls.Add(this.txtCameraName47);
            resources.ApplyResources(this.panel242, "panel242");
            this.panel242.Name = "panel242";
            // 
            // txtCameraName47
            // 
            resources.ApplyResources(this.txtCameraName47, "txtCameraName47");
            this.txtCameraName47.Name = "txtCameraName47";
            // 
            // panel243
            // 
            this.panel243.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel243.Controls.Add(this.cboCompressType46);
            resources.ApplyResources(this.panel243, "panel243");
            this.panel243.Name = "panel243";
            // 
            // cboCompressType46
            // 
            this.cboCompressType46.DisplayMember = "ItemName";
            this.cboCompressType46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType46, "cboCompressType46");
            this.cboCompressType46.FormattingEnabled = true;
            this.cboCompressType46.Name = "cboCompressType46";
            this.cboCompressType46.ValueMember = "ItemValue";
            // 
            // panel244
            // 
            this.panel244.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel244.Controls.Add(this.cboGetTarget46);
            resources.ApplyResources(this.panel244, "panel244");
            this.panel244.Name = "panel244";
            // 
            // cboGetTarget46
            // 
            this.cboGetTarget46.DisplayMember = "ItemName";
            this.cboGetTarget46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget46, "cboGetTarget46");
            this.cboGetTarget46.FormattingEnabled = true;
            this.cboGetTarget46.Name = "cboGetTarget46";
            this.cboGetTarget46.ValueMember = "ItemValue";
            // 
            // panel245
            // 
            this.panel245.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel245.Controls.Add(this.txtCameraName46);
            resources.ApplyResources(this.panel245, "panel245");
            this.panel245.Name = "panel245";
            // 
            // txtCameraName46
            // 
            resources.ApplyResources(this.txtCameraName46, "txtCameraName46");
            this.txtCameraName46.Name = "txtCameraName46";
            // 
            // panel246
            // 
            this.panel246.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel246.Controls.Add(this.cboCompressType45);
            resources.ApplyResources(this.panel246, "panel246");
            this.panel246.Name = "panel246";
            // 
            // cboCompressType45
            // 
            this.cboCompressType45.DisplayMember = "ItemName";
            this.cboCompressType45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType45, "cboCompressType45");
            this.cboCompressType45.FormattingEnabled = true;
            this.cboCompressType45.Name = "cboCompressType45";
            this.cboCompressType45.ValueMember = "ItemValue";
            // 
            // panel247
            // 
            this.panel247.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel247.Controls.Add(this.cboGetTarget45);
            resources.ApplyResources(this.panel247, "panel247");
            this.panel247.Name = "panel247";
            // 
            // cboGetTarget45
            // 
            this.cboGetTarget45.DisplayMember = "ItemName";
            this.cboGetTarget45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget45, "cboGetTarget45");
            this.cboGetTarget45.FormattingEnabled = true;
            this.cboGetTarget45.Name = "cboGetTarget45";
            this.cboGetTarget45.ValueMember = "ItemValue";
            // 
            // panel248
            // 
            this.panel248.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel248.Controls.Add(this.txtCameraName45);
            resources.ApplyResources(this.panel248, "panel248");
            this.panel248.Name = "panel248";
            // 
            // txtCameraName45
            // 
            resources.ApplyResources(this.txtCameraName45, "txtCameraName45");
            this.txtCameraName45.Name = "txtCameraName45";
            // 
            // panel249
            // 
            this.panel249.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel249.Controls.Add(this.cboCompressType44);
            resources.ApplyResources(this.panel249, "panel249");
            this.panel249.Name = "panel249";
            // 
            // cboCompressType44
            // 
            this.cboCompressType44.DisplayMember = "ItemName";
            this.cboCompressType44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType44, "cboCompressType44");
            this.cboCompressType44.FormattingEnabled = true;
            this.cboCompressType44.Name = "cboCompressType44";
            this.cboCompressType44.ValueMember = "ItemValue";
            // 
            // panel250
            // 
            this.panel250.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel250.Controls.Add(this.cboGetTarget44);
            resources.ApplyResources(this.panel250, "panel250");
            this.panel250.Name = "panel250";
            // 
            // cboGetTarget44
            // 
            this.cboGetTarget44.DisplayMember = "ItemName";
            this.cboGetTarget44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget44, "cboGetTarget44");
            this.cboGetTarget44.FormattingEnabled = true;
            this.cboGetTarget44.Name = "cboGetTarget44";
            this.cboGetTarget44.ValueMember = "ItemValue";
            // 
            // panel251
            // 
            this.panel251.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel251.Controls.Add(this.txtCameraName44);
            resources.ApplyResources(this.panel251, "panel251");
            this.panel251.Name = "panel251";
            // 
            // txtCameraName44
            // 
            resources.ApplyResources(this.txtCameraName44, "txtCameraName44");
            this.txtCameraName44.Name = "txtCameraName44";
            // 
            // panel252
            // 
            this.panel252.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel252.Controls.Add(this.cboCompressType43);
            resources.ApplyResources(this.panel252, "panel252");
            this.panel252.Name = "panel252";
            // 
            // cboCompressType43
            // 
            this.cboCompressType43.DisplayMember = "ItemName";
            this.cboCompressType43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType43, "cboCompressType43");
            this.cboCompressType43.FormattingEnabled = true;
            this.cboCompressType43.Name = "cboCompressType43";
            this.cboCompressType43.ValueMember = "ItemValue";
            // 
            // panel253
            // 
            this.panel253.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel253.Controls.Add(this.cboGetTarget43);
            resources.ApplyResources(this.panel253, "panel253");
            this.panel253.Name = "panel253";
            // 
            // cboGetTarget43
            // 
            this.cboGetTarget43.DisplayMember = "ItemName";
            this.cboGetTarget43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget43, "cboGetTarget43");
            this.cboGetTarget43.FormattingEnabled = true;
            this.cboGetTarget43.Name = "cboGetTarget43";
            this.cboGetTarget43.ValueMember = "ItemValue";
            // 
            // panel254
            // 
            this.panel254.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel254.Controls.Add(this.txtCameraName43);
            resources.ApplyResources(this.panel254, "panel254");
            this.panel254.Name = "panel254";
            // 
            // txtCameraName43
            // 
            resources.ApplyResources(this.txtCameraName43, "txtCameraName43");
            this.txtCameraName43.Name = "txtCameraName43";
            // 
            // panel255
            // 
            this.panel255.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel255.Controls.Add(this.cboCompressType42);
            resources.ApplyResources(this.panel255, "panel255");
            this.panel255.Name = "panel255";
            // 
            // cboCompressType42
            // 
            this.cboCompressType42.DisplayMember = "ItemName";
            this.cboCompressType42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType42, "cboCompressType42");
            this.cboCompressType42.FormattingEnabled = true;
            this.cboCompressType42.Name = "cboCompressType42";
            this.cboCompressType42.ValueMember = "ItemValue";
            // 
            // panel256
            // 
            this.panel256.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel256.Controls.Add(this.cboGetTarget42);
            resources.ApplyResources(this.panel256, "panel256");
            this.panel256.Name = "panel256";
            // 
            // cboGetTarget42
            // 
            this.cboGetTarget42.DisplayMember = "ItemName";
            this.cboGetTarget42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget42, "cboGetTarget42");
            this.cboGetTarget42.FormattingEnabled = true;
            this.cboGetTarget42.Name = "cboGetTarget42";
            this.cboGetTarget42.ValueMember = "ItemValue";
            // 
            // panel257
            // 
            this.panel257.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel257.Controls.Add(this.txtCameraName42);
            resources.ApplyResources(this.panel257, "panel257");
            this.panel257.Name = "panel257";
            // 
            // txtCameraName42
            // 
            resources.ApplyResources(this.txtCameraName42, "txtCameraName42");
            this.txtCameraName42.Name = "txtCameraName42";
            // 
            // panel258
            // 
            this.panel258.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel258.Controls.Add(this.cboCompressType41);
            resources.ApplyResources(this.panel258, "panel258");
            this.panel258.Name = "panel258";
            // 
            // cboCompressType41
            // 
            this.cboCompressType41.DisplayMember = "ItemName";
            this.cboCompressType41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType41, "cboCompressType41");
            this.cboCompressType41.FormattingEnabled = true;
            this.cboCompressType41.Name = "cboCompressType41";
            this.cboCompressType41.ValueMember = "ItemValue";
            // 
            // panel259
            // 
            this.panel259.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel259.Controls.Add(this.cboGetTarget41);
            resources.ApplyResources(this.panel259, "panel259");
            this.panel259.Name = "panel259";
            // 
            // cboGetTarget41
            // 
            this.cboGetTarget41.DisplayMember = "ItemName";
            this.cboGetTarget41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget41, "cboGetTarget41");
            this.cboGetTarget41.FormattingEnabled = true;
            this.cboGetTarget41.Name = "cboGetTarget41";
            this.cboGetTarget41.ValueMember = "ItemValue";
            // 
            // panel260
            // 
            this.panel260.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel260.Controls.Add(this.txtCameraName41);
            resources.ApplyResources(this.panel260, "panel260");
            this.panel260.Name = "panel260";
            // 
            // txtCameraName41
            // 
            resources.ApplyResources(this.txtCameraName41, "txtCameraName41");
            this.txtCameraName41.Name = "txtCameraName41";
            // 
            // panel261
            // 
            this.panel261.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel261.Controls.Add(this.cboCompressType40);
            resources.ApplyResources(this.panel261, "panel261");
            this.panel261.Name = "panel261";
            // 
            // cboCompressType40
            // 
            this.cboCompressType40.DisplayMember = "ItemName";
            this.cboCompressType40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType40, "cboCompressType40");
            this.cboCompressType40.FormattingEnabled = true;
            this.cboCompressType40.Name = "cboCompressType40";
            this.cboCompressType40.ValueMember = "ItemValue";
            // 
            // panel262
            // 
            this.panel262.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel262.Controls.Add(this.cboGetTarget40);
            resources.ApplyResources(this.panel262, "panel262");
            this.panel262.Name = "panel262";
            // 
            // cboGetTarget40
            // 
            this.cboGetTarget40.DisplayMember = "ItemName";
            this.cboGetTarget40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget40, "cboGetTarget40");
            this.cboGetTarget40.FormattingEnabled = true;
            this.cboGetTarget40.Name = "cboGetTarget40";
            this.cboGetTarget40.ValueMember = "ItemValue";
            // 
            // panel263
            // 
            this.panel263.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel263.Controls.Add(this.txtCameraName40);
            resources.ApplyResources(this.panel263, "panel263");
            this.panel263.Name = "panel263";
            // 
            // txtCameraName40
            // 
            resources.ApplyResources(this.txtCameraName40, "txtCameraName40");
            this.txtCameraName40.Name = "txtCameraName40";
            // 
            // panel264
            // 
            this.panel264.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel264.Controls.Add(this.cboCompressType39);
            resources.ApplyResources(this.panel264, "panel264");
            this.panel264.Name = "panel264";
            // 
            // cboCompressType39
            // 
            this.cboCompressType39.DisplayMember = "ItemName";
            this.cboCompressType39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType39, "cboCompressType39");
            this.cboCompressType39.FormattingEnabled = true;
            this.cboCompressType39.Name = "cboCompressType39";
            this.cboCompressType39.ValueMember = "ItemValue";
            // 
            // panel265
            // 
            this.panel265.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel265.Controls.Add(this.cboGetTarget39);
            resources.ApplyResources(this.panel265, "panel265");
            this.panel265.Name = "panel265";
            // 
            // cboGetTarget39
            // 
            this.cboGetTarget39.DisplayMember = "ItemName";
            this.cboGetTarget39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGetTarget39.DropDownWidth = 100;
            resources.ApplyResources(this.cboGetTarget39, "cboGetTarget39");
            this.cboGetTarget39.FormattingEnabled = true;
            this.cboGetTarget39.Name = "cboGetTarget39";
            this.cboGetTarget39.ValueMember = "ItemValue";
            // 
            // panel266
            // 
            this.panel266.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel266.Controls.Add(this.txtCameraName39);
            resources.ApplyResources(this.panel266, "panel266");
            this.panel266.Name = "panel266";
            // 
            // txtCameraName39
            // 
            resources.ApplyResources(this.txtCameraName39, "txtCameraName39");
            this.txtCameraName39.Name = "txtCameraName39";
            // 
            // panel267
            // 
            this.panel267.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel267.Controls.Add(this.cboCompressType38);
            resources.ApplyResources(this.panel267, "panel267");
            this.panel267.Name = "panel267";
            // 
            // cboCompressType38
            // 
            this.cboCompressType38.DisplayMember = "ItemName";
            this.cboCompressType38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType38, "cboCompressType38");
            this.cboCompressType38.FormattingEnabled = true;
            this.cboCompressType38.Name = "cboCompressType38";
            this.cboCompressType38.ValueMember = "ItemValue";
            // 
            // panel268
            // 
            this.panel268.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel268.Controls.Add(this.cboGetTarget38);
            resources.ApplyResources(this.panel268, "panel268");
            this.panel268.Name = "panel268";
            // 
            // cboGetTarget38
            // 
            this.cboGetTarget38.DisplayMember = "ItemName";
            this.cboGetTarget38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget38, "cboGetTarget38");
            this.cboGetTarget38.FormattingEnabled = true;
            this.cboGetTarget38.Name = "cboGetTarget38";
            this.cboGetTarget38.ValueMember = "ItemValue";
            // 
            // panel269
            // 
            this.panel269.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel269.Controls.Add(this.txtCameraName38);
            resources.ApplyResources(this.panel269, "panel269");
            this.panel269.Name = "panel269";
            // 
            // txtCameraName38
            // 
            resources.ApplyResources(this.txtCameraName38, "txtCameraName38");
            this.txtCameraName38.Name = "txtCameraName38";
            // 
            // panel270
            // 
            this.panel270.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel270.Controls.Add(this.cboCompressType37);
            resources.ApplyResources(this.panel270, "panel270");
            this.panel270.Name = "panel270";
            // 
            // cboCompressType37
            // 
            this.cboCompressType37.DisplayMember = "ItemName";
            this.cboCompressType37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType37, "cboCompressType37");
            this.cboCompressType37.FormattingEnabled = true;
            this.cboCompressType37.Name = "cboCompressType37";
            this.cboCompressType37.ValueMember = "ItemValue";
            // 
            // panel271
            // 
            this.panel271.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel271.Controls.Add(this.cboGetTarget37);
            resources.ApplyResources(this.panel271, "panel271");
            this.panel271.Name = "panel271";
            // 
            // cboGetTarget37
            // 
            this.cboGetTarget37.DisplayMember = "ItemName";
            this.cboGetTarget37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget37, "cboGetTarget37");
            this.cboGetTarget37.FormattingEnabled = true;
            this.cboGetTarget37.Name = "cboGetTarget37";
            this.cboGetTarget37.ValueMember = "ItemValue";
            // 
            // panel272
            // 
            this.panel272.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel272.Controls.Add(this.txtCameraName37);
            resources.ApplyResources(this.panel272, "panel272");
            this.panel272.Name = "panel272";
            // 
            // txtCameraName37
            // 
            resources.ApplyResources(this.txtCameraName37, "txtCameraName37");
            this.txtCameraName37.Name = "txtCameraName37";
            // 
            // panel273
            // 
            this.panel273.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel273.Controls.Add(this.cboCompressType36);
            resources.ApplyResources(this.panel273, "panel273");
            this.panel273.Name = "panel273";
            // 
            // cboCompressType36
            // 
            this.cboCompressType36.DisplayMember = "ItemName";
            this.cboCompressType36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType36, "cboCompressType36");
            this.cboCompressType36.FormattingEnabled = true;
            this.cboCompressType36.Name = "cboCompressType36";
            this.cboCompressType36.ValueMember = "ItemValue";
            // 
            // panel274
            // 
            this.panel274.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel274.Controls.Add(this.cboGetTarget36);
            resources.ApplyResources(this.panel274, "panel274");
            this.panel274.Name = "panel274";
            // 
            // cboGetTarget36
            // 
            this.cboGetTarget36.DisplayMember = "ItemName";
            this.cboGetTarget36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget36, "cboGetTarget36");
            this.cboGetTarget36.FormattingEnabled = true;
            this.cboGetTarget36.Name = "cboGetTarget36";
            this.cboGetTarget36.ValueMember = "ItemValue";
            // 
            // panel275
            // 
            this.panel275.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel275.Controls.Add(this.txtCameraName36);
            resources.ApplyResources(this.panel275, "panel275");
            this.panel275.Name = "panel275";
            // 
            // txtCameraName36
            // 
            resources.ApplyResources(this.txtCameraName36, "txtCameraName36");
            this.txtCameraName36.Name = "txtCameraName36";
            // 
            // panel276
            // 
            this.panel276.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel276.Controls.Add(this.cboCompressType35);
            resources.ApplyResources(this.panel276, "panel276");
        }
    }
}
