/*
 * Styles the label, panel and combo box rows, loads their layout from resources, hooks the OK and
 * Load events, then resumes container layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui;
using Lorvolin.Bus.Asx.Gui.SetupAp;
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemEquipmentCameraSettingForm : Form
    {
        /// <summary>
        /// Needs every referenced control field to exist already, because each statement here
        /// dereferences them.
        /// </summary>
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentCameraSettingForm));

            // lblIpAddress63
            this.lblIpAddress63.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress63.Name = "lblIpAddress63";
            // 
            // lblIpAddress62
            // 
            this.lblIpAddress62.AutoEllipsis = true;
            this.lblIpAddress62.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress62, "lblIpAddress62");
            this.lblIpAddress62.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress62.Name = "lblIpAddress62";
            // 
            // lblIpAddress61
            // 
            this.lblIpAddress61.AutoEllipsis = true;
            this.lblIpAddress61.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress61, "lblIpAddress61");
            this.lblIpAddress61.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress61.Name = "lblIpAddress61";
            // 
            // lblIpAddress60
            // 
            this.lblIpAddress60.AutoEllipsis = true;
            this.lblIpAddress60.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress60, "lblIpAddress60");
            this.lblIpAddress60.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress60.Name = "lblIpAddress60";
            // 
            // lblIpAddress59
            // 
            this.lblIpAddress59.AutoEllipsis = true;
            this.lblIpAddress59.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress59, "lblIpAddress59");
            this.lblIpAddress59.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress59.Name = "lblIpAddress59";
            // 
            // lblIpAddress58
            // 
            this.lblIpAddress58.AutoEllipsis = true;
            this.lblIpAddress58.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress58, "lblIpAddress58");
            this.lblIpAddress58.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress58.Name = "lblIpAddress58";
            // 
            // lblIpAddress57
            // 
            this.lblIpAddress57.AutoEllipsis = true;
            this.lblIpAddress57.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress57, "lblIpAddress57");
            this.lblIpAddress57.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress57.Name = "lblIpAddress57";
            // 
            // lblIpAddress56
            // 
            this.lblIpAddress56.AutoEllipsis = true;
            this.lblIpAddress56.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress56, "lblIpAddress56");
            this.lblIpAddress56.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress56.Name = "lblIpAddress56";
            // 
            // lblIpAddress55
            // 
            this.lblIpAddress55.AutoEllipsis = true;
            this.lblIpAddress55.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress55, "lblIpAddress55");
            this.lblIpAddress55.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress55.Name = "lblIpAddress55";
            // 
            // lblIpAddress54
            // 
            this.lblIpAddress54.AutoEllipsis = true;
            this.lblIpAddress54.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress54, "lblIpAddress54");
            this.lblIpAddress54.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress54.Name = "lblIpAddress54";
            // 
            // lblIpAddress53
            // 
            this.lblIpAddress53.AutoEllipsis = true;
            this.lblIpAddress53.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress53, "lblIpAddress53");
            this.lblIpAddress53.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress53.Name = "lblIpAddress53";
            // 
            // lblIpAddress52
            // 
            this.lblIpAddress52.AutoEllipsis = true;
            this.lblIpAddress52.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress52, "lblIpAddress52");
            this.lblIpAddress52.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress52.Name = "lblIpAddress52";
            // 
            // lblIpAddress51
            // 
            this.lblIpAddress51.AutoEllipsis = true;
            this.lblIpAddress51.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress51, "lblIpAddress51");
            this.lblIpAddress51.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress51.Name = "lblIpAddress51";
            // 
            // lblIpAddress50
            // 
            this.lblIpAddress50.AutoEllipsis = true;
            this.lblIpAddress50.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress50, "lblIpAddress50");
            this.lblIpAddress50.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress50.Name = "lblIpAddress50";
            // 
            // lblDispCatalogName64
            // 
            this.lblDispCatalogName64.AutoEllipsis = true;
            this.lblDispCatalogName64.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName64, "lblDispCatalogName64");
            this.lblDispCatalogName64.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName64.Name = "lblDispCatalogName64";
            // 
            // lblDispCatalogName63
            // 
            this.lblDispCatalogName63.AutoEllipsis = true;
            this.lblDispCatalogName63.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName63, "lblDispCatalogName63");
            this.lblDispCatalogName63.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName63.Name = "lblDispCatalogName63";
            // 
            // lblDispCatalogName62
            // 
            this.lblDispCatalogName62.AutoEllipsis = true;
            this.lblDispCatalogName62.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName62, "lblDispCatalogName62");
            this.lblDispCatalogName62.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName62.Name = "lblDispCatalogName62";
            // 
            // lblDispCatalogName61
            // 
            this.lblDispCatalogName61.AutoEllipsis = true;
            this.lblDispCatalogName61.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName61, "lblDispCatalogName61");
            this.lblDispCatalogName61.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName61.Name = "lblDispCatalogName61";
            // 
            // lblDispCatalogName60
            // 
            this.lblDispCatalogName60.AutoEllipsis = true;
            this.lblDispCatalogName60.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName60, "lblDispCatalogName60");
            this.lblDispCatalogName60.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName60.Name = "lblDispCatalogName60";
            // 
            // lblDispCatalogName59
            // 
            this.lblDispCatalogName59.AutoEllipsis = true;
            this.lblDispCatalogName59.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName59, "lblDispCatalogName59");
            this.lblDispCatalogName59.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName59.Name = "lblDispCatalogName59";
            // 
            // lblDispCatalogName58
            // 
            this.lblDispCatalogName58.AutoEllipsis = true;
            this.lblDispCatalogName58.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName58, "lblDispCatalogName58");
            this.lblDispCatalogName58.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName58.Name = "lblDispCatalogName58";
            // 
            // lblDispCatalogName57
            // 
            this.lblDispCatalogName57.AutoEllipsis = true;
            this.lblDispCatalogName57.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName57, "lblDispCatalogName57");
            this.lblDispCatalogName57.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName57.Name = "lblDispCatalogName57";
            // 
            // lblDispCatalogName56
            // 
            this.lblDispCatalogName56.AutoEllipsis = true;
            this.lblDispCatalogName56.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName56, "lblDispCatalogName56");
            this.lblDispCatalogName56.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName56.Name = "lblDispCatalogName56";
            // 
            // lblDispCatalogName55
            // 
            this.lblDispCatalogName55.AutoEllipsis = true;
            this.lblDispCatalogName55.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName55, "lblDispCatalogName55");
            this.lblDispCatalogName55.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName55.Name = "lblDispCatalogName55";
            // 
            // lblDispCatalogName54
            // 
            this.lblDispCatalogName54.AutoEllipsis = true;
            this.lblDispCatalogName54.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName54, "lblDispCatalogName54");
            this.lblDispCatalogName54.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName54.Name = "lblDispCatalogName54";
            // 
            // lblDispCatalogName53
            // 
            this.lblDispCatalogName53.AutoEllipsis = true;
            this.lblDispCatalogName53.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName53, "lblDispCatalogName53");
            this.lblDispCatalogName53.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName53.Name = "lblDispCatalogName53";
            // 
            // lblDispCatalogName52
            // 
            this.lblDispCatalogName52.AutoEllipsis = true;
            this.lblDispCatalogName52.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName52, "lblDispCatalogName52");
            this.lblDispCatalogName52.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName52.Name = "lblDispCatalogName52";
            // 
            // lblDispCatalogName51
            // 
            this.lblDispCatalogName51.AutoEllipsis = true;
            this.lblDispCatalogName51.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName51, "lblDispCatalogName51");
            this.lblDispCatalogName51.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName51.Name = "lblDispCatalogName51";
            // 
            // lblDispCatalogName50
            // 
            this.lblDispCatalogName50.AutoEllipsis = true;
            this.lblDispCatalogName50.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName50, "lblDispCatalogName50");
            this.lblDispCatalogName50.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName50.Name = "lblDispCatalogName50";
            // 
            // label88
            // 
            this.label88.AutoEllipsis = true;
            this.label88.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label88, "label88");
            this.label88.ForeColor = System.Drawing.Color.White;
            this.label88.Name = "label88";
            // 
            // lblIpAddress49
            // 
            this.lblIpAddress49.AutoEllipsis = true;
            this.lblIpAddress49.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblIpAddress49, "lblIpAddress49");
            this.lblIpAddress49.ForeColor = System.Drawing.Color.Black;
            this.lblIpAddress49.Name = "lblIpAddress49";
            // 
            // lblDispCatalogName49
            // 
            this.lblDispCatalogName49.AutoEllipsis = true;
            this.lblDispCatalogName49.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblDispCatalogName49, "lblDispCatalogName49");
            this.lblDispCatalogName49.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName49.Name = "lblDispCatalogName49";
            // 
            // lblCh64
            // 
            this.lblCh64.AutoEllipsis = true;
            this.lblCh64.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh64, "lblCh64");
            this.lblCh64.ForeColor = System.Drawing.Color.White;
            this.lblCh64.Name = "lblCh64";
            // 
            // lblCh63
            // 
            this.lblCh63.AutoEllipsis = true;
            this.lblCh63.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh63, "lblCh63");
            this.lblCh63.ForeColor = System.Drawing.Color.White;
            this.lblCh63.Name = "lblCh63";
            // 
            // lblCh62
            // 
            this.lblCh62.AutoEllipsis = true;
            this.lblCh62.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh62, "lblCh62");
            this.lblCh62.ForeColor = System.Drawing.Color.White;
            this.lblCh62.Name = "lblCh62";
            // 
            // lblCh61
            // 
            this.lblCh61.AutoEllipsis = true;
            this.lblCh61.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh61, "lblCh61");
            this.lblCh61.ForeColor = System.Drawing.Color.White;
            this.lblCh61.Name = "lblCh61";
            // 
            // lblCh60
            // 
            this.lblCh60.AutoEllipsis = true;
            this.lblCh60.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh60, "lblCh60");
            this.lblCh60.ForeColor = System.Drawing.Color.White;
            this.lblCh60.Name = "lblCh60";
            // 
            // lblCh59
            // 
            this.lblCh59.AutoEllipsis = true;
            this.lblCh59.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh59, "lblCh59");
            this.lblCh59.ForeColor = System.Drawing.Color.White;
            this.lblCh59.Name = "lblCh59";
            // 
            // lblCh58
            // 
            this.lblCh58.AutoEllipsis = true;
            this.lblCh58.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh58, "lblCh58");
            this.lblCh58.ForeColor = System.Drawing.Color.White;
            this.lblCh58.Name = "lblCh58";
            // 
            // lblCh57
            // 
            this.lblCh57.AutoEllipsis = true;
            this.lblCh57.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh57, "lblCh57");
            this.lblCh57.ForeColor = System.Drawing.Color.White;
            this.lblCh57.Name = "lblCh57";
            // 
            // lblCh56
            // 
            this.lblCh56.AutoEllipsis = true;
            this.lblCh56.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh56, "lblCh56");
            this.lblCh56.ForeColor = System.Drawing.Color.White;
            this.lblCh56.Name = "lblCh56";
            // 
            // lblCh55
            // 
            this.lblCh55.AutoEllipsis = true;
            this.lblCh55.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh55, "lblCh55");
            this.lblCh55.ForeColor = System.Drawing.Color.White;
            this.lblCh55.Name = "lblCh55";
            // 
            // lblCh54
            // 
            this.lblCh54.AutoEllipsis = true;
            this.lblCh54.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh54, "lblCh54");
            this.lblCh54.ForeColor = System.Drawing.Color.White;
            this.lblCh54.Name = "lblCh54";
            // 
            // lblCh53
            // 
            this.lblCh53.AutoEllipsis = true;
            this.lblCh53.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh53, "lblCh53");
            this.lblCh53.ForeColor = System.Drawing.Color.White;
            this.lblCh53.Name = "lblCh53";
            // 
            // lblCh52
            // 
            this.lblCh52.AutoEllipsis = true;
            this.lblCh52.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh52, "lblCh52");
            this.lblCh52.ForeColor = System.Drawing.Color.White;
            this.lblCh52.Name = "lblCh52";
            // 
            // lblCh51
            // 
            this.lblCh51.AutoEllipsis = true;
            this.lblCh51.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh51, "lblCh51");
            this.lblCh51.ForeColor = System.Drawing.Color.White;
            this.lblCh51.Name = "lblCh51";
            // 
            // lblCh50
            // 
            this.lblCh50.AutoEllipsis = true;
            this.lblCh50.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh50, "lblCh50");
            this.lblCh50.ForeColor = System.Drawing.Color.White;
            this.lblCh50.Name = "lblCh50";
            // 
            // lblCh49
            // 
            this.lblCh49.AutoEllipsis = true;
            this.lblCh49.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCh49, "lblCh49");
            this.lblCh49.ForeColor = System.Drawing.Color.White;
            this.lblCh49.Name = "lblCh49";
            // 
            // label107
            // 
            this.label107.AutoEllipsis = true;
            this.label107.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label107, "label107");
            this.label107.ForeColor = System.Drawing.Color.White;
            this.label107.Name = "label107";
            // 
            // label108
            // 
            this.label108.AutoEllipsis = true;
            this.label108.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label108, "label108");
            this.label108.ForeColor = System.Drawing.Color.White;
            this.label108.Name = "label108";
            // 
            // label109
            // 
            this.label109.AutoEllipsis = true;
            this.label109.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label109, "label109");
            this.label109.ForeColor = System.Drawing.Color.White;
            this.label109.Name = "label109";
            // 
            // label110
            // 
            this.label110.AutoEllipsis = true;
            this.label110.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label110, "label110");
            this.label110.ForeColor = System.Drawing.Color.White;
            this.label110.Name = "label110";
            // 
            // label111
            // 
            this.label111.AutoEllipsis = true;
            this.label111.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label111, "label111");
            this.label111.ForeColor = System.Drawing.Color.White;
            this.label111.Name = "label111";
            // 
            // panel334
            // 
            this.panel334.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel334.Controls.Add(this.cboCompressType64);
            resources.ApplyResources(this.panel334, "panel334");
            this.panel334.Name = "panel334";
            // 
            // cboCompressType64
            // 
            this.cboCompressType64.DisplayMember = "ItemName";
            this.cboCompressType64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType64, "cboCompressType64");
            this.cboCompressType64.FormattingEnabled = true;
            this.cboCompressType64.Name = "cboCompressType64";
            this.cboCompressType64.ValueMember = "ItemValue";
            // 
            // panel335
            // 
            this.panel335.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel335.Controls.Add(this.cboGetTarget64);
            resources.ApplyResources(this.panel335, "panel335");
            this.panel335.Name = "panel335";
            // 
            // cboGetTarget64
            // 
            this.cboGetTarget64.DisplayMember = "ItemName";
            this.cboGetTarget64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget64, "cboGetTarget64");
            this.cboGetTarget64.FormattingEnabled = true;
            this.cboGetTarget64.Name = "cboGetTarget64";
            this.cboGetTarget64.ValueMember = "ItemValue";
            // 
            // panel336
            // 
            this.panel336.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel336.Controls.Add(this.txtCameraName64);
            resources.ApplyResources(this.panel336, "panel336");
            this.panel336.Name = "panel336";
            // 
            // txtCameraName64
            // 
            resources.ApplyResources(this.txtCameraName64, "txtCameraName64");
            this.txtCameraName64.Name = "txtCameraName64";
            // 
            // panel337
            // 
            this.panel337.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel337.Controls.Add(this.cboCompressType63);
            resources.ApplyResources(this.panel337, "panel337");
            this.panel337.Name = "panel337";
            // 
            // cboCompressType63
            // 
            this.cboCompressType63.DisplayMember = "ItemName";
            this.cboCompressType63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType63, "cboCompressType63");
            this.cboCompressType63.FormattingEnabled = true;
            this.cboCompressType63.Name = "cboCompressType63";
            this.cboCompressType63.ValueMember = "ItemValue";
            // 
            // panel338
            // 
            this.panel338.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel338.Controls.Add(this.cboGetTarget63);
            resources.ApplyResources(this.panel338, "panel338");
            this.panel338.Name = "panel338";
            // 
            // cboGetTarget63
            // 
            this.cboGetTarget63.DisplayMember = "ItemName";
            this.cboGetTarget63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget63, "cboGetTarget63");
            this.cboGetTarget63.FormattingEnabled = true;
            this.cboGetTarget63.Name = "cboGetTarget63";
            this.cboGetTarget63.ValueMember = "ItemValue";
            // 
            // panel339
            // 
            this.panel339.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel339.Controls.Add(this.txtCameraName63);
            resources.ApplyResources(this.panel339, "panel339");
            this.panel339.Name = "panel339";
            // 
            // txtCameraName63
            // 
            resources.ApplyResources(this.txtCameraName63, "txtCameraName63");
            this.txtCameraName63.Name = "txtCameraName63";
            // 
            // panel340
            // 
            this.panel340.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel340.Controls.Add(this.cboCompressType62);
            resources.ApplyResources(this.panel340, "panel340");
            this.panel340.Name = "panel340";
            // 
            // cboCompressType62
            // 
            this.cboCompressType62.DisplayMember = "ItemName";
            this.cboCompressType62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType62, "cboCompressType62");
            this.cboCompressType62.FormattingEnabled = true;
            this.cboCompressType62.Name = "cboCompressType62";
            this.cboCompressType62.ValueMember = "ItemValue";
            // 
            // panel341
            // 
            this.panel341.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel341.Controls.Add(this.cboGetTarget62);
            resources.ApplyResources(this.panel341, "panel341");
            this.panel341.Name = "panel341";
            // 
            // cboGetTarget62
            // 
            this.cboGetTarget62.DisplayMember = "ItemName";
            this.cboGetTarget62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget62, "cboGetTarget62");
            this.cboGetTarget62.FormattingEnabled = true;
            this.cboGetTarget62.Name = "cboGetTarget62";
            this.cboGetTarget62.ValueMember = "ItemValue";
            // 
            // panel342
            // 
            this.panel342.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel342.Controls.Add(this.txtCameraName62);
            resources.ApplyResources(this.panel342, "panel342");
            this.panel342.Name = "panel342";
            // 
            // txtCameraName62
            // 
            resources.ApplyResources(this.txtCameraName62, "txtCameraName62");
            this.txtCameraName62.Name = "txtCameraName62";
            // 
            // panel343
            // 
            this.panel343.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel343.Controls.Add(this.cboCompressType61);
            resources.ApplyResources(this.panel343, "panel343");
            this.panel343.Name = "panel343";
            // 
            // cboCompressType61
            // 
            this.cboCompressType61.DisplayMember = "ItemName";
            this.cboCompressType61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType61, "cboCompressType61");
            this.cboCompressType61.FormattingEnabled = true;
            this.cboCompressType61.Name = "cboCompressType61";
            this.cboCompressType61.ValueMember = "ItemValue";
            // 
            // panel344
            // 
            this.panel344.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel344.Controls.Add(this.cboGetTarget61);
            resources.ApplyResources(this.panel344, "panel344");
            this.panel344.Name = "panel344";
            // 
            // cboGetTarget61
            // 
            this.cboGetTarget61.DisplayMember = "ItemName";
            this.cboGetTarget61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget61, "cboGetTarget61");
            this.cboGetTarget61.FormattingEnabled = true;
            this.cboGetTarget61.Name = "cboGetTarget61";
            this.cboGetTarget61.ValueMember = "ItemValue";
            // 
            // panel345
            // 
            this.panel345.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel345.Controls.Add(this.txtCameraName61);
            resources.ApplyResources(this.panel345, "panel345");
            this.panel345.Name = "panel345";
            // 
            // txtCameraName61
            // 
            resources.ApplyResources(this.txtCameraName61, "txtCameraName61");
            this.txtCameraName61.Name = "txtCameraName61";
            // 
            // panel346
            // 
            this.panel346.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel346.Controls.Add(this.cboCompressType60);
            resources.ApplyResources(this.panel346, "panel346");
            this.panel346.Name = "panel346";
            // 
            // cboCompressType60
            // 
            this.cboCompressType60.DisplayMember = "ItemName";
            this.cboCompressType60.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType60, "cboCompressType60");
            this.cboCompressType60.FormattingEnabled = true;
            this.cboCompressType60.Name = "cboCompressType60";
            this.cboCompressType60.ValueMember = "ItemValue";
            // 
            // panel347
            // 
            this.panel347.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel347.Controls.Add(this.cboGetTarget60);
            resources.ApplyResources(this.panel347, "panel347");
            this.panel347.Name = "panel347";
            // 
            // cboGetTarget60
            // 
            this.cboGetTarget60.DisplayMember = "ItemName";
            this.cboGetTarget60.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget60, "cboGetTarget60");
            this.cboGetTarget60.FormattingEnabled = true;
            this.cboGetTarget60.Name = "cboGetTarget60";
            this.cboGetTarget60.ValueMember = "ItemValue";
            // 
            // panel348
            // 
            this.panel348.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel348.Controls.Add(this.txtCameraName60);
            resources.ApplyResources(this.panel348, "panel348");
            this.panel348.Name = "panel348";
            // 
            // txtCameraName60
            // 
            resources.ApplyResources(this.txtCameraName60, "txtCameraName60");
            this.txtCameraName60.Name = "txtCameraName60";
            // 
            // panel349
            // 
            this.panel349.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel349.Controls.Add(this.cboCompressType59);
            resources.ApplyResources(this.panel349, "panel349");
            this.panel349.Name = "panel349";
            // 
            // cboCompressType59
            // 
            this.cboCompressType59.DisplayMember = "ItemName";
            this.cboCompressType59.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType59, "cboCompressType59");
            this.cboCompressType59.FormattingEnabled = true;
            this.cboCompressType59.Name = "cboCompressType59";
            this.cboCompressType59.ValueMember = "ItemValue";
            // 
            // panel350
            // 
            this.panel350.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel350.Controls.Add(this.cboGetTarget59);
            resources.ApplyResources(this.panel350, "panel350");
            this.panel350.Name = "panel350";
            // 
            // cboGetTarget59
            // 
            this.cboGetTarget59.DisplayMember = "ItemName";
            this.cboGetTarget59.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget59, "cboGetTarget59");
            this.cboGetTarget59.FormattingEnabled = true;
            this.cboGetTarget59.Name = "cboGetTarget59";
            this.cboGetTarget59.ValueMember = "ItemValue";
            // 
            // panel351
            // 
            this.panel351.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel351.Controls.Add(this.txtCameraName59);
            resources.ApplyResources(this.panel351, "panel351");
            this.panel351.Name = "panel351";
            // 
            // txtCameraName59
            // 
            resources.ApplyResources(this.txtCameraName59, "txtCameraName59");
            this.txtCameraName59.Name = "txtCameraName59";
            // 
            // panel352
            // 
            this.panel352.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel352.Controls.Add(this.cboCompressType58);
            resources.ApplyResources(this.panel352, "panel352");
            this.panel352.Name = "panel352";
            // 
            // cboCompressType58
            // 
            this.cboCompressType58.DisplayMember = "ItemName";
            this.cboCompressType58.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType58, "cboCompressType58");
            this.cboCompressType58.FormattingEnabled = true;
            this.cboCompressType58.Name = "cboCompressType58";
            this.cboCompressType58.ValueMember = "ItemValue";
            // 
            // panel353
            // 
            this.panel353.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel353.Controls.Add(this.cboGetTarget58);
            resources.ApplyResources(this.panel353, "panel353");
            this.panel353.Name = "panel353";
            // 
            // cboGetTarget58
            // 
            this.cboGetTarget58.DisplayMember = "ItemName";
            this.cboGetTarget58.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget58, "cboGetTarget58");
            this.cboGetTarget58.FormattingEnabled = true;
            this.cboGetTarget58.Name = "cboGetTarget58";
            this.cboGetTarget58.ValueMember = "ItemValue";
            // 
            // panel354
            // 
            this.panel354.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel354.Controls.Add(this.txtCameraName58);
            resources.ApplyResources(this.panel354, "panel354");
            this.panel354.Name = "panel354";
            // 
            // txtCameraName58
            // 
            resources.ApplyResources(this.txtCameraName58, "txtCameraName58");
            this.txtCameraName58.Name = "txtCameraName58";
            // 
            // panel355
            // 
            this.panel355.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel355.Controls.Add(this.cboCompressType57);
            resources.ApplyResources(this.panel355, "panel355");
            this.panel355.Name = "panel355";
            // 
            // cboCompressType57
            // 
            this.cboCompressType57.DisplayMember = "ItemName";
            this.cboCompressType57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType57, "cboCompressType57");
            this.cboCompressType57.FormattingEnabled = true;
            this.cboCompressType57.Name = "cboCompressType57";
            this.cboCompressType57.ValueMember = "ItemValue";
            // 
            // panel356
            // 
            this.panel356.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel356.Controls.Add(this.cboGetTarget57);
            resources.ApplyResources(this.panel356, "panel356");
            this.panel356.Name = "panel356";
            // 
            // cboGetTarget57
            // 
            this.cboGetTarget57.DisplayMember = "ItemName";
            this.cboGetTarget57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget57, "cboGetTarget57");
            this.cboGetTarget57.FormattingEnabled = true;
            this.cboGetTarget57.Name = "cboGetTarget57";
            this.cboGetTarget57.ValueMember = "ItemValue";
            // 
            // panel357
            // 
            this.panel357.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel357.Controls.Add(this.txtCameraName57);
            resources.ApplyResources(this.panel357, "panel357");
            this.panel357.Name = "panel357";
            // 
            // txtCameraName57
            // 
            resources.ApplyResources(this.txtCameraName57, "txtCameraName57");
            this.txtCameraName57.Name = "txtCameraName57";
            // 
            // panel358
            // 
            this.panel358.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel358.Controls.Add(this.cboCompressType56);
            resources.ApplyResources(this.panel358, "panel358");
            this.panel358.Name = "panel358";
            // 
            // cboCompressType56
            // 
            this.cboCompressType56.DisplayMember = "ItemName";
            this.cboCompressType56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType56, "cboCompressType56");
            this.cboCompressType56.FormattingEnabled = true;
            this.cboCompressType56.Name = "cboCompressType56";
            this.cboCompressType56.ValueMember = "ItemValue";
            // 
            // panel359
            // 
            this.panel359.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel359.Controls.Add(this.cboGetTarget56);
            resources.ApplyResources(this.panel359, "panel359");
            this.panel359.Name = "panel359";
            // 
            // cboGetTarget56
            // 
            this.cboGetTarget56.DisplayMember = "ItemName";
            this.cboGetTarget56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget56, "cboGetTarget56");
            this.cboGetTarget56.FormattingEnabled = true;
            this.cboGetTarget56.Name = "cboGetTarget56";
            this.cboGetTarget56.ValueMember = "ItemValue";
            // 
            // panel360
            // 
            this.panel360.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel360.Controls.Add(this.txtCameraName56);
            resources.ApplyResources(this.panel360, "panel360");
            this.panel360.Name = "panel360";
            // 
            // txtCameraName56
            // 
            resources.ApplyResources(this.txtCameraName56, "txtCameraName56");
            this.txtCameraName56.Name = "txtCameraName56";
            // 
            // panel361
            // 
            this.panel361.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel361.Controls.Add(this.cboCompressType55);
            resources.ApplyResources(this.panel361, "panel361");
            this.panel361.Name = "panel361";
            // 
            // cboCompressType55
            // 
            this.cboCompressType55.DisplayMember = "ItemName";
            this.cboCompressType55.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType55, "cboCompressType55");
            this.cboCompressType55.FormattingEnabled = true;
            this.cboCompressType55.Name = "cboCompressType55";
            this.cboCompressType55.ValueMember = "ItemValue";
            // 
            // panel362
            // 
            this.panel362.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel362.Controls.Add(this.cboGetTarget55);
            resources.ApplyResources(this.panel362, "panel362");
            this.panel362.Name = "panel362";
            // 
            // cboGetTarget55
            // 
            this.cboGetTarget55.DisplayMember = "ItemName";
            this.cboGetTarget55.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGetTarget55.DropDownWidth = 100;
            resources.ApplyResources(this.cboGetTarget55, "cboGetTarget55");
            this.cboGetTarget55.FormattingEnabled = true;
            this.cboGetTarget55.Name = "cboGetTarget55";
            this.cboGetTarget55.ValueMember = "ItemValue";
            // 
            // panel363
            // 
            this.panel363.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel363.Controls.Add(this.txtCameraName55);
            resources.ApplyResources(this.panel363, "panel363");
            this.panel363.Name = "panel363";
            // 
            // txtCameraName55
            // 
            resources.ApplyResources(this.txtCameraName55, "txtCameraName55");
            this.txtCameraName55.Name = "txtCameraName55";
            // 
            // panel364
            // 
            this.panel364.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel364.Controls.Add(this.cboCompressType54);
            resources.ApplyResources(this.panel364, "panel364");
            this.panel364.Name = "panel364";
            // 
            // cboCompressType54
            // 
            this.cboCompressType54.DisplayMember = "ItemName";
            this.cboCompressType54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType54, "cboCompressType54");
            this.cboCompressType54.FormattingEnabled = true;
            this.cboCompressType54.Name = "cboCompressType54";
            this.cboCompressType54.ValueMember = "ItemValue";
            // 
            // panel365
            // 
            this.panel365.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel365.Controls.Add(this.cboGetTarget54);
            resources.ApplyResources(this.panel365, "panel365");
            this.panel365.Name = "panel365";
            // 
            // cboGetTarget54
            // 
            this.cboGetTarget54.DisplayMember = "ItemName";
            this.cboGetTarget54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget54, "cboGetTarget54");
            this.cboGetTarget54.FormattingEnabled = true;
            this.cboGetTarget54.Name = "cboGetTarget54";
            this.cboGetTarget54.ValueMember = "ItemValue";
            // 
            // panel366
            // 
            this.panel366.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel366.Controls.Add(this.txtCameraName54);
            resources.ApplyResources(this.panel366, "panel366");
            this.panel366.Name = "panel366";
            // 
            // txtCameraName54
            // 
            resources.ApplyResources(this.txtCameraName54, "txtCameraName54");
            this.txtCameraName54.Name = "txtCameraName54";
            // 
            // panel367
            // 
            this.panel367.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel367.Controls.Add(this.cboCompressType53);
            resources.ApplyResources(this.panel367, "panel367");
            this.panel367.Name = "panel367";
            // 
            // cboCompressType53
            // 
            this.cboCompressType53.DisplayMember = "ItemName";
            this.cboCompressType53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType53, "cboCompressType53");
            this.cboCompressType53.FormattingEnabled = true;
            this.cboCompressType53.Name = "cboCompressType53";
            this.cboCompressType53.ValueMember = "ItemValue";
            // 
            // panel368
            // 
            this.panel368.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel368.Controls.Add(this.cboGetTarget53);
            resources.ApplyResources(this.panel368, "panel368");
            this.panel368.Name = "panel368";
            // 
            // cboGetTarget53
            // 
            this.cboGetTarget53.DisplayMember = "ItemName";
            this.cboGetTarget53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget53, "cboGetTarget53");
            this.cboGetTarget53.FormattingEnabled = true;
            this.cboGetTarget53.Name = "cboGetTarget53";
            this.cboGetTarget53.ValueMember = "ItemValue";
            // 
            // panel369
            // 
            this.panel369.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel369.Controls.Add(this.txtCameraName53);
            resources.ApplyResources(this.panel369, "panel369");
            this.panel369.Name = "panel369";
            // 
            // txtCameraName53
            // 
            resources.ApplyResources(this.txtCameraName53, "txtCameraName53");
            this.txtCameraName53.Name = "txtCameraName53";
            // 
            // panel370
            // 
            this.panel370.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel370.Controls.Add(this.cboCompressType52);
            resources.ApplyResources(this.panel370, "panel370");
            this.panel370.Name = "panel370";
            // 
            // cboCompressType52
            // 
            this.cboCompressType52.DisplayMember = "ItemName";
            this.cboCompressType52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType52, "cboCompressType52");
            this.cboCompressType52.FormattingEnabled = true;
            this.cboCompressType52.Name = "cboCompressType52";
            this.cboCompressType52.ValueMember = "ItemValue";
            // 
            // panel371
            // 
            this.panel371.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel371.Controls.Add(this.cboGetTarget52);
            resources.ApplyResources(this.panel371, "panel371");
            this.panel371.Name = "panel371";
            // 
            // cboGetTarget52
            // 
            this.cboGetTarget52.DisplayMember = "ItemName";
            this.cboGetTarget52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget52, "cboGetTarget52");
            this.cboGetTarget52.FormattingEnabled = true;
            this.cboGetTarget52.Name = "cboGetTarget52";
            this.cboGetTarget52.ValueMember = "ItemValue";
            // 
            // panel372
            // 
            this.panel372.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel372.Controls.Add(this.txtCameraName52);
            resources.ApplyResources(this.panel372, "panel372");
            this.panel372.Name = "panel372";
            // 
            // txtCameraName52
            // 
            resources.ApplyResources(this.txtCameraName52, "txtCameraName52");
            this.txtCameraName52.Name = "txtCameraName52";
            // 
            // panel373
            // 
            this.panel373.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel373.Controls.Add(this.cboCompressType51);
            resources.ApplyResources(this.panel373, "panel373");
            this.panel373.Name = "panel373";
            // 
            // cboCompressType51
            // 
            this.cboCompressType51.DisplayMember = "ItemName";
            this.cboCompressType51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType51, "cboCompressType51");
            this.cboCompressType51.FormattingEnabled = true;
            this.cboCompressType51.Name = "cboCompressType51";
            this.cboCompressType51.ValueMember = "ItemValue";
            // 
            // panel374
            // 
            this.panel374.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel374.Controls.Add(this.cboGetTarget51);
            resources.ApplyResources(this.panel374, "panel374");
            this.panel374.Name = "panel374";
            // 
            // cboGetTarget51
            // 
            this.cboGetTarget51.DisplayMember = "ItemName";
            this.cboGetTarget51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget51, "cboGetTarget51");
            this.cboGetTarget51.FormattingEnabled = true;
            this.cboGetTarget51.Name = "cboGetTarget51";
            this.cboGetTarget51.ValueMember = "ItemValue";
            // 
            // panel375
            // 
            this.panel375.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel375.Controls.Add(this.txtCameraName51);
            resources.ApplyResources(this.panel375, "panel375");
            this.panel375.Name = "panel375";
            // 
            // txtCameraName51
            // 
            resources.ApplyResources(this.txtCameraName51, "txtCameraName51");
            this.txtCameraName51.Name = "txtCameraName51";
            // 
            // panel376
            // 
            this.panel376.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel376.Controls.Add(this.cboCompressType50);
            resources.ApplyResources(this.panel376, "panel376");
            this.panel376.Name = "panel376";
            // 
            // cboCompressType50
            // 
            this.cboCompressType50.DisplayMember = "ItemName";
            this.cboCompressType50.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType50, "cboCompressType50");
            this.cboCompressType50.FormattingEnabled = true;
            this.cboCompressType50.Name = "cboCompressType50";
            this.cboCompressType50.ValueMember = "ItemValue";
            // 
            // panel377
            // 
            this.panel377.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel377.Controls.Add(this.cboGetTarget50);
            resources.ApplyResources(this.panel377, "panel377");
            this.panel377.Name = "panel377";
            // 
            // cboGetTarget50
            // 
            this.cboGetTarget50.DisplayMember = "ItemName";
            this.cboGetTarget50.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget50, "cboGetTarget50");
            this.cboGetTarget50.FormattingEnabled = true;
            this.cboGetTarget50.Name = "cboGetTarget50";
            this.cboGetTarget50.ValueMember = "ItemValue";
            // 
            // panel378
            // 
            this.panel378.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel378.Controls.Add(this.txtCameraName50);
            resources.ApplyResources(this.panel378, "panel378");
            this.panel378.Name = "panel378";
            // 
            // txtCameraName50
            // 
            resources.ApplyResources(this.txtCameraName50, "txtCameraName50");
            this.txtCameraName50.Name = "txtCameraName50";
            // 
            // panel379
            // 
            this.panel379.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel379.Controls.Add(this.cboCompressType49);
            resources.ApplyResources(this.panel379, "panel379");
            this.panel379.Name = "panel379";
            // 
            // cboCompressType49
            // 
            this.cboCompressType49.DisplayMember = "ItemName";
            this.cboCompressType49.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType49, "cboCompressType49");
            this.cboCompressType49.FormattingEnabled = true;
            this.cboCompressType49.Name = "cboCompressType49";
            this.cboCompressType49.ValueMember = "ItemValue";
            // 
            // panel380
            // 
            this.panel380.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel380.Controls.Add(this.cboGetTarget49);
            resources.ApplyResources(this.panel380, "panel380");
            this.panel380.Name = "panel380";
            // 
            // cboGetTarget49
            // 
            this.cboGetTarget49.DisplayMember = "ItemName";
            this.cboGetTarget49.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget49, "cboGetTarget49");
            this.cboGetTarget49.FormattingEnabled = true;
            this.cboGetTarget49.Name = "cboGetTarget49";
            this.cboGetTarget49.ValueMember = "ItemValue";
            // 
            // panel381
            // 
            this.panel381.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel381.Controls.Add(this.txtCameraName49);
            resources.ApplyResources(this.panel381, "panel381");
            this.panel381.Name = "panel381";
            // 
            // txtCameraName49
            // 
            resources.ApplyResources(this.txtCameraName49, "txtCameraName49");
            this.txtCameraName49.Name = "txtCameraName49";
            // 
            // label112
            // 
            this.label112.AutoEllipsis = true;
            this.label112.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label112, "label112");
            this.label112.ForeColor = System.Drawing.Color.White;
            this.label112.Name = "label112";
            // 
            // label113
            // 
            this.label113.AutoEllipsis = true;
            this.label113.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label113, "label113");
            this.label113.ForeColor = System.Drawing.Color.White;
            this.label113.Name = "label113";
            // 
            // label114
            // 
            this.label114.AutoEllipsis = true;
            this.label114.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label114, "label114");
            this.label114.ForeColor = System.Drawing.Color.White;
            this.label114.Name = "label114";
            // 
            // panel382
            // 
            this.panel382.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel382.Controls.Add(this.cboPanTiltType49);
            resources.ApplyResources(this.panel382, "panel382");
            this.panel382.Name = "panel382";
            // 
            // cboPanTiltType49
            // 
            this.cboPanTiltType49.DisplayMember = "ItemName";
            this.cboPanTiltType49.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType49, "cboPanTiltType49");
            this.cboPanTiltType49.FormattingEnabled = true;
            this.cboPanTiltType49.Name = "cboPanTiltType49";
            this.cboPanTiltType49.ValueMember = "ItemValue";
            // 
            // pnlRegistButton
            // 
            this.pnlRegistButton.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.pnlRegistButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRegistButton.Controls.Add(this.btnOk);
            resources.ApplyResources(this.pnlRegistButton, "pnlRegistButton");
            this.pnlRegistButton.Name = "pnlRegistButton";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // MiddleItemEquipmentCameraSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemEquipmentCameraSettingForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemEquipmentCameraSettingForm_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel1.PerformLayout();
            this.splTop.Panel2.ResumeLayout(false);
            this.splTop.ResumeLayout(false);
            this.tabCameraList.ResumeLayout(false);
            this.tpgCameraListPage1.ResumeLayout(false);
            this.pnlMain1.ResumeLayout(false);
            this.pnlMain1.PerformLayout();
            this.tblMain1.ResumeLayout(false);
            this.panel383.ResumeLayout(false);
            this.panel384.ResumeLayout(false);
            this.panel385.ResumeLayout(false);
            this.panel386.ResumeLayout(false);
            this.panel387.ResumeLayout(false);
            this.panel388.ResumeLayout(false);
            this.panel389.ResumeLayout(false);
            this.panel390.ResumeLayout(false);
            this.panel391.ResumeLayout(false);
            this.panel392.ResumeLayout(false);
            this.panel393.ResumeLayout(false);
            this.panel394.ResumeLayout(false);
            this.panel395.ResumeLayout(false);
            this.panel396.ResumeLayout(false);
            this.panel397.ResumeLayout(false);
            this.panel398.ResumeLayout(false);
            this.panel172.ResumeLayout(false);
            this.panel171.ResumeLayout(false);
            this.panel170.ResumeLayout(false);
            this.panel169.ResumeLayout(false);
            this.panel168.ResumeLayout(false);
            this.panel167.ResumeLayout(false);
            this.panel166.ResumeLayout(false);
            this.panel165.ResumeLayout(false);
            this.panel164.ResumeLayout(false);
            this.panel163.ResumeLayout(false);
            this.panel162.ResumeLayout(false);
            this.panel161.ResumeLayout(false);
            this.panel160.ResumeLayout(false);
            this.panel159.ResumeLayout(false);
            this.panel158.ResumeLayout(false);
            this.panel47.ResumeLayout(false);
            this.panel46.ResumeLayout(false);
            this.panel44.ResumeLayout(false);
            this.panel43.ResumeLayout(false);
            this.panel40.ResumeLayout(false);
            this.panel39.ResumeLayout(false);
            this.panel37.ResumeLayout(false);
            this.panel36.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.panel32.ResumeLayout(false);
            this.panel30.ResumeLayout(false);
            this.panel29.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.panel25.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel121.ResumeLayout(false);
            this.panel120.ResumeLayout(false);
            this.panel117.ResumeLayout(false);
            this.panel117.PerformLayout();
            this.panel114.ResumeLayout(false);
            this.panel113.ResumeLayout(false);
            this.panel110.ResumeLayout(false);
            this.panel110.PerformLayout();
            this.panel107.ResumeLayout(false);
            this.panel106.ResumeLayout(false);
            this.panel103.ResumeLayout(false);
            this.panel103.PerformLayout();
            this.panel100.ResumeLayout(false);
            this.panel99.ResumeLayout(false);
            this.panel96.ResumeLayout(false);
            this.panel96.PerformLayout();
            this.panel93.ResumeLayout(false);
            this.panel92.ResumeLayout(false);
            this.panel89.ResumeLayout(false);
            this.panel89.PerformLayout();
            this.panel86.ResumeLayout(false);
            this.panel85.ResumeLayout(false);
            this.panel82.ResumeLayout(false);
            this.panel82.PerformLayout();
            this.panel79.ResumeLayout(false);
            this.panel78.ResumeLayout(false);
            this.panel75.ResumeLayout(false);
            this.panel75.PerformLayout();
            this.panel72.ResumeLayout(false);
            this.panel71.ResumeLayout(false);
            this.panel68.ResumeLayout(false);
            this.panel68.PerformLayout();
            this.panel65.ResumeLayout(false);
            this.panel64.ResumeLayout(false);
            this.panel61.ResumeLayout(false);
            this.panel61.PerformLayout();
            this.panel58.ResumeLayout(false);
            this.panel57.ResumeLayout(false);
            this.panel54.ResumeLayout(false);
            this.panel54.PerformLayout();
            this.panel49.ResumeLayout(false);
            this.panel48.ResumeLayout(false);
            this.panel45.ResumeLayout(false);
            this.panel45.PerformLayout();
            this.panel42.ResumeLayout(false);
            this.panel41.ResumeLayout(false);
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel34.ResumeLayout(false);
            this.pnlTitle04.ResumeLayout(false);
            this.pnlTitle04.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.pnlTitle03.ResumeLayout(false);
            this.pnlTitle03.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.pnlTitle02.ResumeLayout(false);
            this.pnlTitle02.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.pnlTitle01.ResumeLayout(false);
            this.pnlTitle01.PerformLayout();
            this.panel157.ResumeLayout(false);
            this.tpgCameraListPage2.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
        }
    }
}
