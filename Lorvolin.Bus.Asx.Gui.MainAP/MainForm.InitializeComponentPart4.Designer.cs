using Lorvolin.Bus.Asx.Gui.MainAP.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
public partial class MainForm : System.Windows.Forms.Form
{
    private void InitializeComponentPart4()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.cboAux.Items.AddRange(new object[] {
            resources.GetString("cboAux.Items"),
            resources.GetString("cboAux.Items1"),
            resources.GetString("cboAux.Items2")});
        this.cboAux.Name = "cboAux";
        this.cboAux.TabStop = false;
//
// lblOpenAux
//
        this.lblOpenAux.AccessibleDescription = null;
        this.lblOpenAux.AccessibleName = null;
        resources.ApplyResources(this.lblOpenAux, "lblOpenAux");
        this.lblOpenAux.BackColor = System.Drawing.Color.Transparent;
        this.uiPermissionController1.SetCommandCategoryName(this.lblOpenAux, "");
        this.lblOpenAux.ForeColor = System.Drawing.SystemColors.ControlText;
        this.uiPermissionController1.SetIsManageTarget(this.lblOpenAux, false);
        this.lblOpenAux.Name = "lblOpenAux";
        this.lblOpenAux.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picOpenAux_MouseClick);
//
// lblCloseAux
//
        this.lblCloseAux.AccessibleDescription = null;
        this.lblCloseAux.AccessibleName = null;
        resources.ApplyResources(this.lblCloseAux, "lblCloseAux");
        this.lblCloseAux.BackColor = System.Drawing.Color.Transparent;
        this.uiPermissionController1.SetCommandCategoryName(this.lblCloseAux, "");
        this.lblCloseAux.ForeColor = System.Drawing.SystemColors.ControlText;
        this.uiPermissionController1.SetIsManageTarget(this.lblCloseAux, false);
        this.lblCloseAux.Name = "lblCloseAux";
        this.lblCloseAux.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picCloseAux_MouseClick);
//
// lblAux
//
        this.lblAux.AccessibleDescription = null;
        this.lblAux.AccessibleName = null;
        resources.ApplyResources(this.lblAux, "lblAux");
        this.uiPermissionController1.SetCommandCategoryName(this.lblAux, "");
        this.lblAux.ForeColor = System.Drawing.Color.White;
        this.uiPermissionController1.SetIsManageTarget(this.lblAux, false);
        this.lblAux.Name = "lblAux";
//
// picCloseAux
//
        this.picCloseAux.AccessibleDescription = null;
        this.picCloseAux.AccessibleName = null;
        resources.ApplyResources(this.picCloseAux, "picCloseAux");
        this.picCloseAux.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picCloseAux, "");
        this.picCloseAux.Font = null;
        this.picCloseAux.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_set;
        this.picCloseAux.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picCloseAux, false);
        this.picCloseAux.Name = "picCloseAux";
        this.picCloseAux.TabStop = false;
        this.picCloseAux.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picCloseAux_MouseClick);
//
// picOpenAux
//
        this.picOpenAux.AccessibleDescription = null;
        this.picOpenAux.AccessibleName = null;
        resources.ApplyResources(this.picOpenAux, "picOpenAux");
        this.picOpenAux.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picOpenAux, "");
        this.picOpenAux.Font = null;
        this.picOpenAux.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_set;
        this.picOpenAux.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picOpenAux, false);
        this.picOpenAux.Name = "picOpenAux";
        this.picOpenAux.TabStop = false;
        this.picOpenAux.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picOpenAux_MouseClick);
//
// pnlLuminosity
//
        this.pnlLuminosity.AccessibleDescription = null;
        this.pnlLuminosity.AccessibleName = null;
        resources.ApplyResources(this.pnlLuminosity, "pnlLuminosity");
        this.pnlLuminosity.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
        this.pnlLuminosity.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.pnlLuminosity, "");
        this.pnlLuminosity.Controls.Add(this.lblUpLuminosity);
        this.pnlLuminosity.Controls.Add(this.lblDownLuminosity);
        this.pnlLuminosity.Controls.Add(this.lblNormalLuminosity);
        this.pnlLuminosity.Controls.Add(this.lblLuminosity);
        this.pnlLuminosity.Controls.Add(this.picUpLuminosity);
        this.pnlLuminosity.Controls.Add(this.picNormalLuminosity);
        this.pnlLuminosity.Controls.Add(this.picDownLuminosity);
        this.pnlLuminosity.Font = null;
        this.uiPermissionController1.SetIsManageTarget(this.pnlLuminosity, false);
        this.pnlLuminosity.Name = "pnlLuminosity";
//
// lblUpLuminosity
//
        this.lblUpLuminosity.AccessibleDescription = null;
        this.lblUpLuminosity.AccessibleName = null;
        resources.ApplyResources(this.lblUpLuminosity, "lblUpLuminosity");
        this.lblUpLuminosity.BackColor = System.Drawing.Color.Transparent;
        this.uiPermissionController1.SetCommandCategoryName(this.lblUpLuminosity, "");
        this.lblUpLuminosity.ForeColor = System.Drawing.SystemColors.ControlText;
        this.uiPermissionController1.SetIsManageTarget(this.lblUpLuminosity, false);
        this.lblUpLuminosity.Name = "lblUpLuminosity";
        this.lblUpLuminosity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picUpLuminosity_MouseDown);
        this.lblUpLuminosity.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picLuminosity_MouseUp);
//
// lblDownLuminosity
//
        this.lblDownLuminosity.AccessibleDescription = null;
        this.lblDownLuminosity.AccessibleName = null;
        resources.ApplyResources(this.lblDownLuminosity, "lblDownLuminosity");
        this.lblDownLuminosity.BackColor = System.Drawing.Color.Transparent;
        this.uiPermissionController1.SetCommandCategoryName(this.lblDownLuminosity, "");
        this.lblDownLuminosity.ForeColor = System.Drawing.SystemColors.ControlText;
        this.uiPermissionController1.SetIsManageTarget(this.lblDownLuminosity, false);
        this.lblDownLuminosity.Name = "lblDownLuminosity";
        this.lblDownLuminosity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDownLuminosity_MouseDown);
        this.lblDownLuminosity.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picLuminosity_MouseUp);
//
// lblNormalLuminosity
//
        this.lblNormalLuminosity.AccessibleDescription = null;
        this.lblNormalLuminosity.AccessibleName = null;
        resources.ApplyResources(this.lblNormalLuminosity, "lblNormalLuminosity");
        this.lblNormalLuminosity.BackColor = System.Drawing.Color.Transparent;
        this.uiPermissionController1.SetCommandCategoryName(this.lblNormalLuminosity, "");
        this.lblNormalLuminosity.ForeColor = System.Drawing.SystemColors.ControlText;
        this.uiPermissionController1.SetIsManageTarget(this.lblNormalLuminosity, false);
        this.lblNormalLuminosity.Name = "lblNormalLuminosity";
        this.lblNormalLuminosity.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picNormalLuminosity_MouseClick);
//
// lblLuminosity
//
        this.lblLuminosity.AccessibleDescription = null;
        this.lblLuminosity.AccessibleName = null;
        resources.ApplyResources(this.lblLuminosity, "lblLuminosity");
        this.uiPermissionController1.SetCommandCategoryName(this.lblLuminosity, "");
        this.lblLuminosity.ForeColor = System.Drawing.Color.White;
        this.uiPermissionController1.SetIsManageTarget(this.lblLuminosity, false);
        this.lblLuminosity.Name = "lblLuminosity";
//
// picUpLuminosity
//
        this.picUpLuminosity.AccessibleDescription = null;
        this.picUpLuminosity.AccessibleName = null;
        resources.ApplyResources(this.picUpLuminosity, "picUpLuminosity");
        this.picUpLuminosity.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picUpLuminosity, "");
        this.picUpLuminosity.Font = null;
        this.picUpLuminosity.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_set;
        this.picUpLuminosity.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picUpLuminosity, false);
        this.picUpLuminosity.Name = "picUpLuminosity";
        this.picUpLuminosity.TabStop = false;
        this.picUpLuminosity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picUpLuminosity_MouseDown);
        this.picUpLuminosity.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picLuminosity_MouseUp);
//
// picNormalLuminosity
//
        this.picNormalLuminosity.AccessibleDescription = null;
        this.picNormalLuminosity.AccessibleName = null;
        resources.ApplyResources(this.picNormalLuminosity, "picNormalLuminosity");
        this.picNormalLuminosity.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picNormalLuminosity, "");
        this.picNormalLuminosity.Font = null;
        this.picNormalLuminosity.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_set;
        this.picNormalLuminosity.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picNormalLuminosity, false);
        this.picNormalLuminosity.Name = "picNormalLuminosity";
        this.picNormalLuminosity.TabStop = false;
        this.picNormalLuminosity.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picNormalLuminosity_MouseClick);
//
// picDownLuminosity
//
        this.picDownLuminosity.AccessibleDescription = null;
        this.picDownLuminosity.AccessibleName = null;
        resources.ApplyResources(this.picDownLuminosity, "picDownLuminosity");
        this.picDownLuminosity.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picDownLuminosity, "");
        this.picDownLuminosity.Font = null;
        this.picDownLuminosity.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_set;
        this.picDownLuminosity.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picDownLuminosity, false);
        this.picDownLuminosity.Name = "picDownLuminosity";
        this.picDownLuminosity.TabStop = false;
        this.picDownLuminosity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDownLuminosity_MouseDown);
        this.picDownLuminosity.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picLuminosity_MouseUp);
//
// pnlPreset
//
        this.pnlPreset.AccessibleDescription = null;
        this.pnlPreset.AccessibleName = null;
        resources.ApplyResources(this.pnlPreset, "pnlPreset");
        this.pnlPreset.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
        this.pnlPreset.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.pnlPreset, "");
        this.pnlPreset.Controls.Add(this.cboPreset);
        this.pnlPreset.Controls.Add(this.lblSetPreset);
        this.pnlPreset.Controls.Add(this.picSetPreset);
        this.pnlPreset.Controls.Add(this.lblPreset);
        this.pnlPreset.Font = null;
        this.uiPermissionController1.SetIsManageTarget(this.pnlPreset, false);
        this.pnlPreset.Name = "pnlPreset";
//
// cboPreset
//
        this.cboPreset.AccessibleDescription = null;
        this.cboPreset.AccessibleName = null;
        resources.ApplyResources(this.cboPreset, "cboPreset");
        this.cboPreset.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.cboPreset, "");
        this.cboPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboPreset.FormattingEnabled = true;
        this.uiPermissionController1.SetIsManageTarget(this.cboPreset, false);
        this.cboPreset.Items.AddRange(new object[] {
            resources.GetString("cboPreset.Items"),
            resources.GetString("cboPreset.Items1"),
            resources.GetString("cboPreset.Items2"),
            resources.GetString("cboPreset.Items3"),
            resources.GetString("cboPreset.Items4"),
            resources.GetString("cboPreset.Items5"),
            resources.GetString("cboPreset.Items6"),
            resources.GetString("cboPreset.Items7"),
            resources.GetString("cboPreset.Items8"),
            resources.GetString("cboPreset.Items9"),
            resources.GetString("cboPreset.Items10"),
            resources.GetString("cboPreset.Items11"),
            resources.GetString("cboPreset.Items12"),
            resources.GetString("cboPreset.Items13"),
            resources.GetString("cboPreset.Items14"),
            resources.GetString("cboPreset.Items15"),
            resources.GetString("cboPreset.Items16"),
            resources.GetString("cboPreset.Items17"),
            resources.GetString("cboPreset.Items18"),
            resources.GetString("cboPreset.Items19"),
            resources.GetString("cboPreset.Items20"),
            resources.GetString("cboPreset.Items21"),
            resources.GetString("cboPreset.Items22"),
            resources.GetString("cboPreset.Items23"),
            resources.GetString("cboPreset.Items24"),
            resources.GetString("cboPreset.Items25"),
            resources.GetString("cboPreset.Items26"),
            resources.GetString("cboPreset.Items27"),
            resources.GetString("cboPreset.Items28"),
            resources.GetString("cboPreset.Items29"),
            resources.GetString("cboPreset.Items30"),
            resources.GetString("cboPreset.Items31"),
            resources.GetString("cboPreset.Items32"),
            resources.GetString("cboPreset.Items33"),
            resources.GetString("cboPreset.Items34"),
            resources.GetString("cboPreset.Items35"),
            resources.GetString("cboPreset.Items36"),
            resources.GetString("cboPreset.Items37"),
            resources.GetString("cboPreset.Items38"),
            resources.GetString("cboPreset.Items39"),
            resources.GetString("cboPreset.Items40"),
            resources.GetString("cboPreset.Items41"),
            resources.GetString("cboPreset.Items42"),
            resources.GetString("cboPreset.Items43"),
            resources.GetString("cboPreset.Items44"),
            resources.GetString("cboPreset.Items45"),
            resources.GetString("cboPreset.Items46"),
            resources.GetString("cboPreset.Items47"),
            resources.GetString("cboPreset.Items48"),
            resources.GetString("cboPreset.Items49"),
            resources.GetString("cboPreset.Items50"),
            resources.GetString("cboPreset.Items51"),
            resources.GetString("cboPreset.Items52"),
            resources.GetString("cboPreset.Items53"),
            resources.GetString("cboPreset.Items54"),
            resources.GetString("cboPreset.Items55"),
            resources.GetString("cboPreset.Items56"),
            resources.GetString("cboPreset.Items57"),
            resources.GetString("cboPreset.Items58"),
            resources.GetString("cboPreset.Items59"),
            resources.GetString("cboPreset.Items60"),
            resources.GetString("cboPreset.Items61"),
            resources.GetString("cboPreset.Items62"),
            resources.GetString("cboPreset.Items63"),
            resources.GetString("cboPreset.Items64"),
            resources.GetString("cboPreset.Items65"),
            resources.GetString("cboPreset.Items66"),
            resources.GetString("cboPreset.Items67"),
            resources.GetString("cboPreset.Items68"),
            resources.GetString("cboPreset.Items69"),
            resources.GetString("cboPreset.Items70"),
            resources.GetString("cboPreset.Items71"),
            resources.GetString("cboPreset.Items72"),
            resources.GetString("cboPreset.Items73"),
            resources.GetString("cboPreset.Items74"),
            resources.GetString("cboPreset.Items75"),
            resources.GetString("cboPreset.Items76"),
            resources.GetString("cboPreset.Items77"),
            resources.GetString("cboPreset.Items78"),
            resources.GetString("cboPreset.Items79"),
            resources.GetString("cboPreset.Items80"),
            resources.GetString("cboPreset.Items81"),
            resources.GetString("cboPreset.Items82"),
            resources.GetString("cboPreset.Items83"),
            resources.GetString("cboPreset.Items84"),
            resources.GetString("cboPreset.Items85"),
            resources.GetString("cboPreset.Items86"),
            resources.GetString("cboPreset.Items87"),
            resources.GetString("cboPreset.Items88"),
            resources.GetString("cboPreset.Items89"),
            resources.GetString("cboPreset.Items90"),
            resources.GetString("cboPreset.Items91"),
            resources.GetString("cboPreset.Items92"),
            resources.GetString("cboPreset.Items93"),
            resources.GetString("cboPreset.Items94"),
            resources.GetString("cboPreset.Items95"),
            resources.GetString("cboPreset.Items96"),
            resources.GetString("cboPreset.Items97"),
            resources.GetString("cboPreset.Items98"),
            resources.GetString("cboPreset.Items99"),
            resources.GetString("cboPreset.Items100"),
            resources.GetString("cboPreset.Items101"),
            resources.GetString("cboPreset.Items102"),
            resources.GetString("cboPreset.Items103"),
            resources.GetString("cboPreset.Items104"),
            resources.GetString("cboPreset.Items105"),
            resources.GetString("cboPreset.Items106"),
            resources.GetString("cboPreset.Items107"),
            resources.GetString("cboPreset.Items108"),
            resources.GetString("cboPreset.Items109"),
            resources.GetString("cboPreset.Items110"),
            resources.GetString("cboPreset.Items111"),
            resources.GetString("cboPreset.Items112"),
            resources.GetString("cboPreset.Items113"),
            resources.GetString("cboPreset.Items114"),
            resources.GetString("cboPreset.Items115"),
            resources.GetString("cboPreset.Items116"),
            resources.GetString("cboPreset.Items117"),
            resources.GetString("cboPreset.Items118"),
            resources.GetString("cboPreset.Items119"),
            resources.GetString("cboPreset.Items120"),
            resources.GetString("cboPreset.Items121"),
            resources.GetString("cboPreset.Items122"),
            resources.GetString("cboPreset.Items123"),
            resources.GetString("cboPreset.Items124"),
            resources.GetString("cboPreset.Items125"),
            resources.GetString("cboPreset.Items126"),
            resources.GetString("cboPreset.Items127"),
            resources.GetString("cboPreset.Items128"),
            resources.GetString("cboPreset.Items129"),
            resources.GetString("cboPreset.Items130"),
            resources.GetString("cboPreset.Items131"),
            resources.GetString("cboPreset.Items132"),
            resources.GetString("cboPreset.Items133"),
            resources.GetString("cboPreset.Items134"),
            resources.GetString("cboPreset.Items135"),
            resources.GetString("cboPreset.Items136"),
            resources.GetString("cboPreset.Items137"),
            resources.GetString("cboPreset.Items138"),
            resources.GetString("cboPreset.Items139"),
            resources.GetString("cboPreset.Items140"),
            resources.GetString("cboPreset.Items141"),
            resources.GetString("cboPreset.Items142"),
            resources.GetString("cboPreset.Items143"),
            resources.GetString("cboPreset.Items144"),
            resources.GetString("cboPreset.Items145"),
            resources.GetString("cboPreset.Items146"),
            resources.GetString("cboPreset.Items147"),
            resources.GetString("cboPreset.Items148"),
            resources.GetString("cboPreset.Items149"),
            resources.GetString("cboPreset.Items150"),
            resources.GetString("cboPreset.Items151"),
            resources.GetString("cboPreset.Items152"),
            resources.GetString("cboPreset.Items153"),
            resources.GetString("cboPreset.Items154"),
            resources.GetString("cboPreset.Items155"),
            resources.GetString("cboPreset.Items156"),
            resources.GetString("cboPreset.Items157"),
            resources.GetString("cboPreset.Items158"),
            resources.GetString("cboPreset.Items159"),
            resources.GetString("cboPreset.Items160"),
            resources.GetString("cboPreset.Items161"),
            resources.GetString("cboPreset.Items162"),
            resources.GetString("cboPreset.Items163"),
            resources.GetString("cboPreset.Items164"),
            resources.GetString("cboPreset.Items165"),
            resources.GetString("cboPreset.Items166"),
            resources.GetString("cboPreset.Items167"),
            resources.GetString("cboPreset.Items168"),
            resources.GetString("cboPreset.Items169"),
            resources.GetString("cboPreset.Items170"),
            resources.GetString("cboPreset.Items171"),
            resources.GetString("cboPreset.Items172"),
            resources.GetString("cboPreset.Items173"),
            resources.GetString("cboPreset.Items174"),
            resources.GetString("cboPreset.Items175"),
            resources.GetString("cboPreset.Items176"),
            resources.GetString("cboPreset.Items177"),
            resources.GetString("cboPreset.Items178"),
            resources.GetString("cboPreset.Items179"),
            resources.GetString("cboPreset.Items180"),
            resources.GetString("cboPreset.Items181"),
            resources.GetString("cboPreset.Items182"),
            resources.GetString("cboPreset.Items183"),
            resources.GetString("cboPreset.Items184"),
            resources.GetString("cboPreset.Items185"),
            resources.GetString("cboPreset.Items186"),
            resources.GetString("cboPreset.Items187"),
            resources.GetString("cboPreset.Items188"),
            resources.GetString("cboPreset.Items189"),
            resources.GetString("cboPreset.Items190"),
            resources.GetString("cboPreset.Items191"),
            resources.GetString("cboPreset.Items192"),
            resources.GetString("cboPreset.Items193"),
            resources.GetString("cboPreset.Items194"),
            resources.GetString("cboPreset.Items195"),
            resources.GetString("cboPreset.Items196"),
            resources.GetString("cboPreset.Items197"),
            resources.GetString("cboPreset.Items198"),
            resources.GetString("cboPreset.Items199"),
            resources.GetString("cboPreset.Items200"),
            resources.GetString("cboPreset.Items201"),
            resources.GetString("cboPreset.Items202"),
            resources.GetString("cboPreset.Items203"),
            resources.GetString("cboPreset.Items204"),
            resources.GetString("cboPreset.Items205"),
            resources.GetString("cboPreset.Items206"),
            resources.GetString("cboPreset.Items207"),
            resources.GetString("cboPreset.Items208"),
            resources.GetString("cboPreset.Items209"),
            resources.GetString("cboPreset.Items210"),
            resources.GetString("cboPreset.Items211"),
            resources.GetString("cboPreset.Items212"),
            resources.GetString("cboPreset.Items213"),
            resources.GetString("cboPreset.Items214"),
            resources.GetString("cboPreset.Items215"),
            resources.GetString("cboPreset.Items216"),
            resources.GetString("cboPreset.Items217"),
            resources.GetString("cboPreset.Items218"),
            resources.GetString("cboPreset.Items219"),
            resources.GetString("cboPreset.Items220"),
            resources.GetString("cboPreset.Items221"),
            resources.GetString("cboPreset.Items222"),
            resources.GetString("cboPreset.Items223"),
            resources.GetString("cboPreset.Items224"),
            resources.GetString("cboPreset.Items225"),
            resources.GetString("cboPreset.Items226"),
            resources.GetString("cboPreset.Items227"),
            resources.GetString("cboPreset.Items228"),
            resources.GetString("cboPreset.Items229"),
            resources.GetString("cboPreset.Items230"),
            resources.GetString("cboPreset.Items231"),
            resources.GetString("cboPreset.Items232"),
            resources.GetString("cboPreset.Items233"),
            resources.GetString("cboPreset.Items234"),
            resources.GetString("cboPreset.Items235"),
            resources.GetString("cboPreset.Items236"),
            resources.GetString("cboPreset.Items237"),
            resources.GetString("cboPreset.Items238"),
            resources.GetString("cboPreset.Items239"),
            resources.GetString("cboPreset.Items240"),
            resources.GetString("cboPreset.Items241"),
            resources.GetString("cboPreset.Items242"),
            resources.GetString("cboPreset.Items243"),
            resources.GetString("cboPreset.Items244"),
            resources.GetString("cboPreset.Items245"),
            resources.GetString("cboPreset.Items246"),
            resources.GetString("cboPreset.Items247"),
            resources.GetString("cboPreset.Items248"),
            resources.GetString("cboPreset.Items249"),
            resources.GetString("cboPreset.Items250"),
            resources.GetString("cboPreset.Items251"),
            resources.GetString("cboPreset.Items252"),
            resources.GetString("cboPreset.Items253"),
            resources.GetString("cboPreset.Items254"),
            resources.GetString("cboPreset.Items255"),
            resources.GetString("cboPreset.Items256")});
        this.cboPreset.Name = "cboPreset";
        this.cboPreset.TabStop = false;
//
// lblSetPreset
//
        this.lblSetPreset.AccessibleDescription = null;
        this.lblSetPreset.AccessibleName = null;
        resources.ApplyResources(this.lblSetPreset, "lblSetPreset");
        this.lblSetPreset.BackColor = System.Drawing.Color.Transparent;
        this.uiPermissionController1.SetCommandCategoryName(this.lblSetPreset, "");
        this.lblSetPreset.ForeColor = System.Drawing.SystemColors.ControlText;
        this.uiPermissionController1.SetIsManageTarget(this.lblSetPreset, false);
        this.lblSetPreset.Name = "lblSetPreset";
        this.lblSetPreset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSetPreset_MouseClick);
//
// picSetPreset
//
        this.picSetPreset.AccessibleDescription = null;
        this.picSetPreset.AccessibleName = null;
        resources.ApplyResources(this.picSetPreset, "picSetPreset");
        this.picSetPreset.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picSetPreset, "");
        this.picSetPreset.Font = null;
        this.picSetPreset.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_set;
        this.picSetPreset.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picSetPreset, false);
        this.picSetPreset.Name = "picSetPreset";
        this.picSetPreset.TabStop = false;
        this.picSetPreset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSetPreset_MouseClick);
//
// lblPreset
//
        this.lblPreset.AccessibleDescription = null;
        this.lblPreset.AccessibleName = null;
        resources.ApplyResources(this.lblPreset, "lblPreset");
        this.uiPermissionController1.SetCommandCategoryName(this.lblPreset, "");
        this.lblPreset.ForeColor = System.Drawing.Color.White;
        this.uiPermissionController1.SetIsManageTarget(this.lblPreset, false);
        this.lblPreset.Name = "lblPreset";
//
// pnlFocus
//
        this.pnlFocus.AccessibleDescription = null;
        this.pnlFocus.AccessibleName = null;
        resources.ApplyResources(this.pnlFocus, "pnlFocus");
        this.pnlFocus.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
        this.pnlFocus.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.pnlFocus, "");
        this.pnlFocus.Controls.Add(this.lblFarFocus);
        this.pnlFocus.Controls.Add(this.lblNearFocus);
        this.pnlFocus.Controls.Add(this.lblAutoFocus);
        this.pnlFocus.Controls.Add(this.lblFocus);
        this.pnlFocus.Controls.Add(this.picFarFocus);
        this.pnlFocus.Controls.Add(this.picNearFocus);
        this.pnlFocus.Controls.Add(this.picAutoFocus);
        this.pnlFocus.Font = null;
        this.uiPermissionController1.SetIsManageTarget(this.pnlFocus, false);
        this.pnlFocus.Name = "pnlFocus";
//
// lblFarFocus
//
        this.lblFarFocus.AccessibleDescription = null;
        this.lblFarFocus.AccessibleName = null;
        resources.ApplyResources(this.lblFarFocus, "lblFarFocus");
        this.lblFarFocus.BackColor = System.Drawing.Color.Transparent;
        this.uiPermissionController1.SetCommandCategoryName(this.lblFarFocus, "");
        this.lblFarFocus.ForeColor = System.Drawing.SystemColors.ControlText;
        this.uiPermissionController1.SetIsManageTarget(this.lblFarFocus, false);
        this.lblFarFocus.Name = "lblFarFocus";
        this.lblFarFocus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFarFocus_MouseDown);
        this.lblFarFocus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFocus_MouseUp);
//
// lblNearFocus
//
        this.lblNearFocus.AccessibleDescription = null;
        this.lblNearFocus.AccessibleName = null;
        resources.ApplyResources(this.lblNearFocus, "lblNearFocus");
        this.lblNearFocus.BackColor = System.Drawing.Color.Transparent;
        this.uiPermissionController1.SetCommandCategoryName(this.lblNearFocus, "");
        this.lblNearFocus.ForeColor = System.Drawing.SystemColors.ControlText;
        this.uiPermissionController1.SetIsManageTarget(this.lblNearFocus, false);
        this.lblNearFocus.Name = "lblNearFocus";
        this.lblNearFocus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picNearFocus_MouseDown);
        this.lblNearFocus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFocus_MouseUp);
//
// lblAutoFocus
//
        this.lblAutoFocus.AccessibleDescription = null;
        this.lblAutoFocus.AccessibleName = null;
        resources.ApplyResources(this.lblAutoFocus, "lblAutoFocus");
        this.lblAutoFocus.BackColor = System.Drawing.Color.Transparent;
        this.uiPermissionController1.SetCommandCategoryName(this.lblAutoFocus, "");
        this.lblAutoFocus.ForeColor = System.Drawing.SystemColors.ControlText;
        this.uiPermissionController1.SetIsManageTarget(this.lblAutoFocus, false);
        this.lblAutoFocus.Name = "lblAutoFocus";
        this.lblAutoFocus.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAutoFocus_MouseClick);
//
// lblFocus
//
        this.lblFocus.AccessibleDescription = null;
        this.lblFocus.AccessibleName = null;
        resources.ApplyResources(this.lblFocus, "lblFocus");
        this.uiPermissionController1.SetCommandCategoryName(this.lblFocus, "");
        this.lblFocus.ForeColor = System.Drawing.Color.White;
        this.uiPermissionController1.SetIsManageTarget(this.lblFocus, false);
        this.lblFocus.Name = "lblFocus";
//
// picFarFocus
//
        this.picFarFocus.AccessibleDescription = null;
        this.picFarFocus.AccessibleName = null;
        resources.ApplyResources(this.picFarFocus, "picFarFocus");
        this.picFarFocus.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picFarFocus, "");
        this.picFarFocus.Font = null;
        this.picFarFocus.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_set;
        this.picFarFocus.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picFarFocus, false);
        this.picFarFocus.Name = "picFarFocus";
        this.picFarFocus.TabStop = false;
        this.picFarFocus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFarFocus_MouseDown);
        this.picFarFocus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFocus_MouseUp);
//
// picNearFocus
//
        this.picNearFocus.AccessibleDescription = null;
        this.picNearFocus.AccessibleName = null;
        resources.ApplyResources(this.picNearFocus, "picNearFocus");
        this.picNearFocus.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picNearFocus, "");
        this.picNearFocus.Font = null;
        this.picNearFocus.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_set;
        this.picNearFocus.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picNearFocus, false);
        this.picNearFocus.Name = "picNearFocus";
        this.picNearFocus.TabStop = false;
        this.picNearFocus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picNearFocus_MouseDown);
        this.picNearFocus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFocus_MouseUp);
//
// picAutoFocus
//
        this.picAutoFocus.AccessibleDescription = null;
        this.picAutoFocus.AccessibleName = null;
        resources.ApplyResources(this.picAutoFocus, "picAutoFocus");
        this.picAutoFocus.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picAutoFocus, "");
        this.picAutoFocus.Font = null;
        this.picAutoFocus.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_set;
        this.picAutoFocus.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picAutoFocus, false);
        this.picAutoFocus.Name = "picAutoFocus";
        this.picAutoFocus.TabStop = false;
        this.picAutoFocus.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAutoFocus_MouseClick);
//
// pnlAuto
//
        this.pnlAuto.AccessibleDescription = null;
        this.pnlAuto.AccessibleName = null;
        resources.ApplyResources(this.pnlAuto, "pnlAuto");
        this.pnlAuto.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
        this.pnlAuto.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.pnlAuto, "");
        this.pnlAuto.Controls.Add(this.cboAuto);
        this.pnlAuto.Controls.Add(this.lblStartAuto);
        this.pnlAuto.Controls.Add(this.lblStopAuto);
        this.pnlAuto.Controls.Add(this.lblAuto);
        this.pnlAuto.Controls.Add(this.picStopAuto);
        this.pnlAuto.Controls.Add(this.picStartAuto);
        this.pnlAuto.Font = null;
        this.uiPermissionController1.SetIsManageTarget(this.pnlAuto, false);
        this.pnlAuto.Name = "pnlAuto";
//
// cboAuto
//
        this.cboAuto.AccessibleDescription = null;
        this.cboAuto.AccessibleName = null;
        resources.ApplyResources(this.cboAuto, "cboAuto");
        this.cboAuto.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.cboAuto, "");
        this.cboAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboAuto.DropDownWidth = 300;
        this.cboAuto.FormattingEnabled = true;
        this.uiPermissionController1.SetIsManageTarget(this.cboAuto, false);
        this.cboAuto.Items.AddRange(new object[] {
            resources.GetString("cboAuto.Items"),
            resources.GetString("cboAuto.Items1"),
            resources.GetString("cboAuto.Items2"),
            resources.GetString("cboAuto.Items3"),
            resources.GetString("cboAuto.Items4"),
            resources.GetString("cboAuto.Items5"),
            resources.GetString("cboAuto.Items6"),
            resources.GetString("cboAuto.Items7")});
        this.cboAuto.Name = "cboAuto";
        this.cboAuto.TabStop = false;
//
// lblStartAuto
//
        this.lblStartAuto.AccessibleDescription = null;
        this.lblStartAuto.AccessibleName = null;
        resources.ApplyResources(this.lblStartAuto, "lblStartAuto");
        this.lblStartAuto.BackColor = System.Drawing.Color.Transparent;
        this.uiPermissionController1.SetCommandCategoryName(this.lblStartAuto, "");
        this.lblStartAuto.ForeColor = System.Drawing.SystemColors.ControlText;
        this.uiPermissionController1.SetIsManageTarget(this.lblStartAuto, false);
        this.lblStartAuto.Name = "lblStartAuto";
        this.lblStartAuto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picStartAuto_MouseClick);
//
// lblStopAuto
//
        this.lblStopAuto.AccessibleDescription = null;
        this.lblStopAuto.AccessibleName = null;
        resources.ApplyResources(this.lblStopAuto, "lblStopAuto");
        this.lblStopAuto.BackColor = System.Drawing.Color.Transparent;
        this.uiPermissionController1.SetCommandCategoryName(this.lblStopAuto, "");
        this.lblStopAuto.ForeColor = System.Drawing.SystemColors.ControlText;
        this.uiPermissionController1.SetIsManageTarget(this.lblStopAuto, false);
        this.lblStopAuto.Name = "lblStopAuto";
        this.lblStopAuto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picEndAuto_MouseClick);
//
// lblAuto
//
        this.lblAuto.AccessibleDescription = null;
        this.lblAuto.AccessibleName = null;
        resources.ApplyResources(this.lblAuto, "lblAuto");
        this.uiPermissionController1.SetCommandCategoryName(this.lblAuto, "");
        this.lblAuto.ForeColor = System.Drawing.Color.White;
        this.uiPermissionController1.SetIsManageTarget(this.lblAuto, false);
        this.lblAuto.Name = "lblAuto";
//
// picStopAuto
//
        this.picStopAuto.AccessibleDescription = null;
        this.picStopAuto.AccessibleName = null;
        resources.ApplyResources(this.picStopAuto, "picStopAuto");
        this.picStopAuto.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picStopAuto, "");
        this.picStopAuto.Font = null;
        this.picStopAuto.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_set;
        this.picStopAuto.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picStopAuto, false);
        this.picStopAuto.Name = "picStopAuto";
        this.picStopAuto.TabStop = false;
        this.picStopAuto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picEndAuto_MouseClick);
//
// picStartAuto
//
        this.picStartAuto.AccessibleDescription = null;
        this.picStartAuto.AccessibleName = null;
        resources.ApplyResources(this.picStartAuto, "picStartAuto");
        this.picStartAuto.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picStartAuto, "");
        this.picStartAuto.Font = null;
        this.picStartAuto.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_set;
        this.picStartAuto.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picStartAuto, false);
        this.picStartAuto.Name = "picStartAuto";
        this.picStartAuto.TabStop = false;
        this.picStartAuto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picStartAuto_MouseClick);
//
// pnlHddControl
//
        this.pnlHddControl.AccessibleDescription = null;
        this.pnlHddControl.AccessibleName = null;
        resources.ApplyResources(this.pnlHddControl, "pnlHddControl");
        this.pnlHddControl.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
        this.pnlHddControl.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.pnlHddControl, "");
        this.pnlHddControl.Controls.Add(this.picPanTilt);
        this.pnlHddControl.Font = null;
        this.uiPermissionController1.SetIsManageTarget(this.pnlHddControl, false);
        this.pnlHddControl.Name = "pnlHddControl";
//
// picPanTilt
//
        this.picPanTilt.AccessibleDescription = null;
        this.picPanTilt.AccessibleName = null;
        resources.ApplyResources(this.picPanTilt, "picPanTilt");
        this.picPanTilt.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
        this.picPanTilt.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picPanTilt, "");
        this.picPanTilt.Font = null;
        this.picPanTilt.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_cntl;
        this.picPanTilt.ImageLocation = null;
        this.picPanTilt.InitialImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_cntl;
        this.uiPermissionController1.SetIsManageTarget(this.picPanTilt, false);
        this.picPanTilt.Name = "picPanTilt";
        this.picPanTilt.TabStop = false;
        this.picPanTilt.MouseLeave += new System.EventHandler(this.picPanTilt_MouseLeave);
        this.picPanTilt.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picPanTilt_MouseMove);
        this.picPanTilt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPanTilt_MouseDown);
        this.picPanTilt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picPanTilt_MouseUp);
//
// pnlZoom
//
        this.pnlZoom.AccessibleDescription = null;
        this.pnlZoom.AccessibleName = null;
        resources.ApplyResources(this.pnlZoom, "pnlZoom");
        this.pnlZoom.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
        this.pnlZoom.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.pnlZoom, "");
        this.pnlZoom.Controls.Add(this.picResetZoom);
        this.pnlZoom.Controls.Add(this.lblZoom);
        this.pnlZoom.Controls.Add(this.picPlusZoom);
        this.pnlZoom.Controls.Add(this.picMinusZoom);
        this.pnlZoom.Font = null;
        this.uiPermissionController1.SetIsManageTarget(this.pnlZoom, false);
        this.pnlZoom.Name = "pnlZoom";
//
// picResetZoom
//
        this.picResetZoom.AccessibleDescription = null;
        this.picResetZoom.AccessibleName = null;
        resources.ApplyResources(this.picResetZoom, "picResetZoom");
        this.picResetZoom.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picResetZoom, "");
        this.picResetZoom.Font = null;
        this.picResetZoom.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_btn_zoom_reset;
        this.picResetZoom.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picResetZoom, false);
        this.picResetZoom.Name = "picResetZoom";
        this.picResetZoom.TabStop = false;
        this.picResetZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picResetZoom_MouseDown);
//
// lblZoom
//
        this.lblZoom.AccessibleDescription = null;
        this.lblZoom.AccessibleName = null;
        resources.ApplyResources(this.lblZoom, "lblZoom");
        this.uiPermissionController1.SetCommandCategoryName(this.lblZoom, "");
        this.lblZoom.ForeColor = System.Drawing.Color.White;
        this.uiPermissionController1.SetIsManageTarget(this.lblZoom, false);
        this.lblZoom.Name = "lblZoom";
//
// picPlusZoom
//
        this.picPlusZoom.AccessibleDescription = null;
        this.picPlusZoom.AccessibleName = null;
        resources.ApplyResources(this.picPlusZoom, "picPlusZoom");
        this.picPlusZoom.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picPlusZoom, "");
        this.picPlusZoom.Font = null;
        this.picPlusZoom.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_btn_zoom_up;
        this.picPlusZoom.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picPlusZoom, false);
        this.picPlusZoom.Name = "picPlusZoom";
        this.picPlusZoom.TabStop = false;
        this.picPlusZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPlusZoom_MouseDown);
        this.picPlusZoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picZoom_MouseUp);
//
// picMinusZoom
//
        this.picMinusZoom.AccessibleDescription = null;
        this.picMinusZoom.AccessibleName = null;
        resources.ApplyResources(this.picMinusZoom, "picMinusZoom");
        this.picMinusZoom.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picMinusZoom, "");
        this.picMinusZoom.Font = null;
        this.picMinusZoom.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_btn_zoom_down;
        this.picMinusZoom.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picMinusZoom, false);
        this.picMinusZoom.Name = "picMinusZoom";
        this.picMinusZoom.TabStop = false;
        this.picMinusZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMinusZoom_MouseDown);
        this.picMinusZoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picZoom_MouseUp);
//
// pnlHddOperation
//
        this.pnlHddOperation.AccessibleDescription = null;
        this.pnlHddOperation.AccessibleName = null;
        resources.ApplyResources(this.pnlHddOperation, "pnlHddOperation");
        this.pnlHddOperation.BackColor = System.Drawing.Color.FromArgb(54, 84, 118);
        this.pnlHddOperation.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.pnlHddOperation, CATEGORY_TYPE_PLAY);
        this.pnlHddOperation.Controls.Add(this.pnlSpeedAdjust);
        this.pnlHddOperation.Controls.Add(this.pnlRecording);
        this.pnlHddOperation.Controls.Add(this.pnlInputText);
        this.pnlHddOperation.Controls.Add(this.pnlCameraOperationDetails);
        this.pnlHddOperation.Font = null;
        this.uiPermissionController1.SetIsManageTarget(this.pnlHddOperation, true);
        this.pnlHddOperation.Name = "pnlHddOperation";
//
// pnlSpeedAdjust
//
        this.pnlSpeedAdjust.AccessibleDescription = null;
        this.pnlSpeedAdjust.AccessibleName = null;
        resources.ApplyResources(this.pnlSpeedAdjust, "pnlSpeedAdjust");
        this.pnlSpeedAdjust.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
        this.pnlSpeedAdjust.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.pnlSpeedAdjust, "");
        this.pnlSpeedAdjust.Controls.Add(this.picSpeedup);
        this.pnlSpeedAdjust.Controls.Add(this.picSpeedDown);
        this.pnlSpeedAdjust.Controls.Add(this.lblSpeedAdjust);
        this.pnlSpeedAdjust.Font = null;
        this.uiPermissionController1.SetIsManageTarget(this.pnlSpeedAdjust, false);
        this.pnlSpeedAdjust.Name = "pnlSpeedAdjust";
//
// picSpeedup
//
        this.picSpeedup.AccessibleDescription = null;
        this.picSpeedup.AccessibleName = null;
        resources.ApplyResources(this.picSpeedup, "picSpeedup");
        this.picSpeedup.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picSpeedup, "");
        this.picSpeedup.Font = null;
        this.picSpeedup.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_SpeedUp;
        this.picSpeedup.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picSpeedup, false);
        this.picSpeedup.Name = "picSpeedup";
        this.picSpeedup.TabStop = false;
        this.picSpeedup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSpeedup_MouseClick);
//
// picSpeedDown
//
        this.picSpeedDown.AccessibleDescription = null;
        this.picSpeedDown.AccessibleName = null;
        resources.ApplyResources(this.picSpeedDown, "picSpeedDown");
        this.picSpeedDown.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picSpeedDown, "");
        this.picSpeedDown.Font = null;
        this.picSpeedDown.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_SpeedDown;
        this.picSpeedDown.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picSpeedDown, false);
        this.picSpeedDown.Name = "picSpeedDown";
        this.picSpeedDown.TabStop = false;
        this.picSpeedDown.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSpeedDown_MouseClick);
//
// lblSpeedAdjust
//
        this.lblSpeedAdjust.AccessibleDescription = null;
        this.lblSpeedAdjust.AccessibleName = null;
        resources.ApplyResources(this.lblSpeedAdjust, "lblSpeedAdjust");
        this.uiPermissionController1.SetCommandCategoryName(this.lblSpeedAdjust, "");
        this.lblSpeedAdjust.ForeColor = System.Drawing.Color.White;
        this.uiPermissionController1.SetIsManageTarget(this.lblSpeedAdjust, false);
        this.lblSpeedAdjust.Name = "lblSpeedAdjust";
//
// pnlRecording
//
        this.pnlRecording.AccessibleDescription = null;
        this.pnlRecording.AccessibleName = null;
        resources.ApplyResources(this.pnlRecording, "pnlRecording");
        this.pnlRecording.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
        this.pnlRecording.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.pnlRecording, "");
        this.pnlRecording.Controls.Add(this.pnl);
        this.pnlRecording.Controls.Add(this.lblRecording);
        this.pnlRecording.Controls.Add(this.picRecording);
        this.pnlRecording.Font = null;
        this.uiPermissionController1.SetIsManageTarget(this.pnlRecording, false);
        this.pnlRecording.Name = "pnlRecording";
//
// pnl
//
        this.pnl.AccessibleDescription = null;
        this.pnl.AccessibleName = null;
        resources.ApplyResources(this.pnl, "pnl");
        this.pnl.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
        this.pnl.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.pnl, "");
        this.pnl.Controls.Add(this.picRecordingStop);
        this.pnl.Controls.Add(this.picRecordingStart);
        this.pnl.Font = null;
        this.uiPermissionController1.SetIsManageTarget(this.pnl, false);
        this.pnl.Name = "pnl";
//
// picRecordingStop
//
        this.picRecordingStop.AccessibleDescription = null;
        this.picRecordingStop.AccessibleName = null;
        resources.ApplyResources(this.picRecordingStop, "picRecordingStop");
        this.picRecordingStop.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picRecordingStop, CATEGORY_TYPE_MANUALRECORDING);
        this.picRecordingStop.Font = null;
        this.picRecordingStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_7_but_rec;
        this.picRecordingStop.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picRecordingStop, true);
        this.picRecordingStop.Name = "picRecordingStop";
        this.picRecordingStop.TabStop = false;
        this.picRecordingStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picRecordingStop_MouseClick);
//
// picRecordingStart
//
        this.picRecordingStart.AccessibleDescription = null;
        this.picRecordingStart.AccessibleName = null;
        resources.ApplyResources(this.picRecordingStart, "picRecordingStart");
        this.picRecordingStart.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picRecordingStart, CATEGORY_TYPE_MANUALRECORDING);
        this.picRecordingStart.Font = null;
        this.picRecordingStart.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_7_but_rec2;
        this.picRecordingStart.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picRecordingStart, true);
        this.picRecordingStart.Name = "picRecordingStart";
        this.picRecordingStart.TabStop = false;
        this.picRecordingStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picRecordingStart_MouseClick);
//
// lblRecording
//
        this.lblRecording.AccessibleDescription = null;
        this.lblRecording.AccessibleName = null;
        resources.ApplyResources(this.lblRecording, "lblRecording");
        this.uiPermissionController1.SetCommandCategoryName(this.lblRecording, CATEGORY_TYPE_MANUALRECORDING);
        this.lblRecording.ForeColor = System.Drawing.Color.White;
        this.uiPermissionController1.SetIsManageTarget(this.lblRecording, true);
        this.lblRecording.Name = "lblRecording";
//
// picRecording
//
        this.picRecording.AccessibleDescription = null;
        this.picRecording.AccessibleName = null;
        resources.ApplyResources(this.picRecording, "picRecording");
        this.picRecording.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picRecording, CATEGORY_TYPE_MANUALRECORDING);
        this.picRecording.Font = null;
        this.picRecording.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picRecording, true);
        this.picRecording.Name = "picRecording";
        this.picRecording.TabStop = false;
        this.picRecording.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picRecording_MouseDown);
        this.picRecording.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picRecording_MouseUp);
//
// pnlInputText
//
        this.pnlInputText.AccessibleDescription = null;
        this.pnlInputText.AccessibleName = null;
        resources.ApplyResources(this.pnlInputText, "pnlInputText");
        this.pnlInputText.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
        this.pnlInputText.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.pnlInputText, "");
        this.pnlInputText.Controls.Add(this.lblInputText);
        this.pnlInputText.Controls.Add(this.picInputText);
        this.pnlInputText.Font = null;
        this.uiPermissionController1.SetIsManageTarget(this.pnlInputText, false);
        this.pnlInputText.Name = "pnlInputText";
//
// lblInputText
//
        this.lblInputText.AccessibleDescription = null;
        this.lblInputText.AccessibleName = null;
        resources.ApplyResources(this.lblInputText, "lblInputText");
        this.uiPermissionController1.SetCommandCategoryName(this.lblInputText, "");
        this.lblInputText.ForeColor = System.Drawing.Color.White;
        this.uiPermissionController1.SetIsManageTarget(this.lblInputText, false);
        this.lblInputText.Name = "lblInputText";
//
// picInputText
//
        this.picInputText.AccessibleDescription = null;
        this.picInputText.AccessibleName = null;
        resources.ApplyResources(this.picInputText, "picInputText");
        this.picInputText.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picInputText, "");
        this.picInputText.Font = null;
        this.picInputText.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_gray_s;
        this.picInputText.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picInputText, false);
        this.picInputText.Name = "picInputText";
        this.picInputText.TabStop = false;
        this.picInputText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picInputText_MouseClick);
//
// pnlCameraOperationDetails
//
        this.pnlCameraOperationDetails.AccessibleDescription = null;
        this.pnlCameraOperationDetails.AccessibleName = null;
        resources.ApplyResources(this.pnlCameraOperationDetails, "pnlCameraOperationDetails");
        this.pnlCameraOperationDetails.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
        this.pnlCameraOperationDetails.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.pnlCameraOperationDetails, "");
        this.pnlCameraOperationDetails.Controls.Add(this.cboJumpInterval);
        this.pnlCameraOperationDetails.Controls.Add(this.picHighSpeedPlay);
        this.pnlCameraOperationDetails.Controls.Add(this.picJump);
        this.pnlCameraOperationDetails.Controls.Add(this.picSkip);
        this.pnlCameraOperationDetails.Controls.Add(this.picReverseSkip);
        this.pnlCameraOperationDetails.Controls.Add(this.picReverseJump);
        this.pnlCameraOperationDetails.Controls.Add(this.picReverseSceneSending);
        this.pnlCameraOperationDetails.Controls.Add(this.picTemporaryStop);
        this.pnlCameraOperationDetails.Controls.Add(this.picStop);
        this.pnlCameraOperationDetails.Controls.Add(this.picSceneSending);
        this.pnlCameraOperationDetails.Controls.Add(this.picReversePlay);
        this.pnlCameraOperationDetails.Controls.Add(this.picPlay);
        this.pnlCameraOperationDetails.Controls.Add(this.lblJumpInterval);
        this.pnlCameraOperationDetails.Controls.Add(this.lblTemporaryStop);
        this.pnlCameraOperationDetails.Controls.Add(this.lblStop);
        this.pnlCameraOperationDetails.Controls.Add(this.lblSceneSending);
        this.pnlCameraOperationDetails.Controls.Add(this.lblJump);
        this.pnlCameraOperationDetails.Controls.Add(this.lblReversePlay);
        this.pnlCameraOperationDetails.Controls.Add(this.lblPlay);
        this.pnlCameraOperationDetails.Controls.Add(this.lblSkip);
        this.pnlCameraOperationDetails.Controls.Add(this.lblHighSpeedPlay);
        this.pnlCameraOperationDetails.Controls.Add(this.lblReverseJump);
        this.pnlCameraOperationDetails.Controls.Add(this.lblReverseSceneSending);
        this.pnlCameraOperationDetails.Controls.Add(this.lblReverseSkip);
        this.pnlCameraOperationDetails.Controls.Add(this.lblReversehighSpeedPlay);
        this.pnlCameraOperationDetails.Controls.Add(this.picReverseHighSpeedPlay);
        this.pnlCameraOperationDetails.Font = null;
        this.uiPermissionController1.SetIsManageTarget(this.pnlCameraOperationDetails, false);
        this.pnlCameraOperationDetails.Name = "pnlCameraOperationDetails";
//
// cboJumpInterval
//
        this.cboJumpInterval.AccessibleDescription = null;
        this.cboJumpInterval.AccessibleName = null;
        resources.ApplyResources(this.cboJumpInterval, "cboJumpInterval");
        this.cboJumpInterval.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.cboJumpInterval, "");
        this.cboJumpInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboJumpInterval.FormattingEnabled = true;
        this.uiPermissionController1.SetIsManageTarget(this.cboJumpInterval, false);
        this.cboJumpInterval.Items.AddRange(new object[] {
            resources.GetString("cboJumpInterval.Items"),
            resources.GetString("cboJumpInterval.Items1"),
            resources.GetString("cboJumpInterval.Items2"),
            resources.GetString("cboJumpInterval.Items3"),
            resources.GetString("cboJumpInterval.Items4"),
            resources.GetString("cboJumpInterval.Items5")});
        this.cboJumpInterval.Name = "cboJumpInterval";
        this.cboJumpInterval.TabStop = false;
//
// picHighSpeedPlay
//
        this.picHighSpeedPlay.AccessibleDescription = null;
        this.picHighSpeedPlay.AccessibleName = null;
        resources.ApplyResources(this.picHighSpeedPlay, "picHighSpeedPlay");
        this.picHighSpeedPlay.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picHighSpeedPlay, "");
        this.picHighSpeedPlay.Font = null;
        this.picHighSpeedPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_7_but_ff2;
        this.picHighSpeedPlay.ImageLocation = null;
        this.uiPermissionController1.SetIsManageTarget(this.picHighSpeedPlay, false);
        this.picHighSpeedPlay.Name = "picHighSpeedPlay";
        this.picHighSpeedPlay.TabStop = false;
        this.picHighSpeedPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picHighSpeedPlay_MouseClick);
//
// picJump
//
        this.picJump.AccessibleDescription = null;
        this.picJump.AccessibleName = null;
        resources.ApplyResources(this.picJump, "picJump");
        this.picJump.BackgroundImage = null;
        this.uiPermissionController1.SetCommandCategoryName(this.picJump, "");
        this.picJump.Font = null;
        this.picJump.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_jump2;
        this.picJump.ImageLocation = null;
    }
}
}
