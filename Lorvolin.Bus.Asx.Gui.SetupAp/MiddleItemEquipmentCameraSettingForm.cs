/*
 * Declares the state of a Windows Forms form that shows and edits settings for up to 64 camera
 * channels: limit constants, a component container that starts as null, the split and tab layout,
 * one row of ten controls per channel spread over four tab pages, a single OK button and an int
 * channel count. Code in the class reaches a channel's control through the field whose name
 * carries that channel's two-digit number. Each control field is a reference that stays null until
 * it is assigned, so touching a control before then throws NullReferenceException. Declaration
 * order does not follow channel number or column order.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemEquipmentCameraSettingForm : Form
    {
        /// <summary>
        /// The form holds a fixed set of controls for 64 channels. Each channel has ten controls:
        /// IP address label, catalog name label, channel label, name text box, and combo boxes for
        /// acquisition target, compression, resolution, frame rate, pan-tilt type and stream type.
        /// That makes 64 × 10 = 640 per-channel fields. Every channel-related count in this class
        /// has to stay within this limit, because there is no control for a channel 65.
        /// </summary>
        private const int                                                   DISP_MAX_CAMERA_COUNT = 64;
        /// <summary>
        /// A 32-channel limit covers exactly the first two blocks of BORDER_CAMERA_COUNT channels
        /// (2 × 16 = 32), which are channels 01–32 on tab pages 1 and 2. Channels 33–64, on pages 3
        /// and 4, lie wholly beyond it. A limit of 32 therefore ends on a page boundary and never
        /// cuts a page in half.
        /// </summary>
        private const int                                                   DISP_ND300_CAMERA_COUNT = 32;
        /// <summary>
        /// This is the size of one block of channels and matches the per-page grouping of the
        /// fields. Channel n sits in block (n - 1) / 16 + 1 at row (n - 1) % 16 + 1, using integer
        /// division. For example, channel 17 gives 16 / 16 + 1 = block 2, row 1, and channel 64
        /// gives 63 / 16 + 1 = block 4, row 16. 64 / 16 = 4 blocks, one for each tab page. If this
        /// value changes, the per-page field sets and the two counts above no longer line up.
        /// </summary>
        private const int                                                   BORDER_CAMERA_COUNT = 16;
        /// <summary>
        /// A catalog name kept as a plain lowercase literal. C# string equality and string.Equals
        /// without a comparison option are ordinal and case-sensitive, so "Other" or "OTHER" would
        /// not match this value.
        /// </summary>
        private const string                                                CATALOG_NAME_OTHER = "other";

        /// <summary>
        /// Starts out null. Any code that disposes of it has to check for null first, because the
        /// form may never assign a container.
        /// </summary>
        private IContainer                               components = null;
        /// <summary>
        /// Separates the title area at the top of the form from the tabbed channel list below it.
        /// </summary>
        private System.Windows.Forms.SplitContainer                         splTop;
        /// <summary>
        /// Unlike lblTitle1 through lblTitle18, this label has no number, so it is not one of the
        /// per-page column labels. A search that matches field names by the prefix lblTitle also
        /// finds this field, so code that gathers column labels that way has to leave it out.
        /// </summary>
        private System.Windows.Forms.Label                                  lblTitle;
        /// <summary>
        /// Holds the four channel pages. Page n covers channels 16 × (n - 1) + 1 through 16 × n, so
        /// page 1 has 01–16, page 2 has 17–32, page 3 has 33–48 and page 4 has 49–64.
        /// </summary>
        private System.Windows.Forms.TabControl                             tabCameraList;
        /// <summary>
        /// Channels 01–16. The fields for this page are not declared in channel order. Name, target
        /// and compression run from 16 down to 01, and resolution and frame rate start at 01 and
        /// then run from 16 down to 02. So when you edit a range of channels, go by the number in
        /// the field name, not by where the field is declared.
        /// </summary>
        private System.Windows.Forms.TabPage                                tpgCameraListPage1;
        /// <summary>
        /// Page 1's table is declared right after its tab page, but pnlMain1, the page's other
        /// container, comes much later, just before page 1's pan-tilt panels. The class declares
        /// four TableLayoutPanel fields, one per tab page, and only tblMain1 and tblMain2 share a
        /// name pattern, so a page's table cannot be found by building a name from the page number.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel                       tblMain1;
        /// <summary>
        /// On this page a Panel field is declared right before each input control, but the panel
        /// numbers come from one shared pool and do not follow channel or column. Channel 16's
        /// compression combo comes after panel121, its target combo after panel120 and its name box
        /// after panel117. The only link between a panel and a channel that the declarations show
        /// is which field comes right after the panel.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel121;
        /// <summary>
        /// Each channel's control names end in its channel number padded to two digits: channel 5
        /// is cboCompressType05 and channel 16 is cboCompressType16. Any code that builds a control
        /// name from a channel number has to pad it the same way, or channels 1–9 will not be
        /// found.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboCompressType16;
        /// <summary>
        /// Within each channel, the three page 1 columns are declared in the order compression,
        /// target, name, each after its own panel. So one channel takes six consecutive
        /// declarations: channel 16 runs from panel121 to txtCameraName16. Channel 01 does not
        /// follow this pattern and is split up further down.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel120;
        private System.Windows.Forms.ComboBox                               cboGetTarget16;
        private System.Windows.Forms.Panel                                  panel117;
        /// <summary>
        /// The name column is the only per-channel input declared as a TextBox. The other six
        /// inputs are ComboBox fields, which makes 6 × 64 = 384 combos against 64 name boxes. Code
        /// that walks a channel's inputs by control type has to handle TextBox along with ComboBox,
        /// or it reaches only six of the seven inputs.
        /// </summary>
        private System.Windows.Forms.TextBox                                txtCameraName16;
        private System.Windows.Forms.Panel                                  panel114;
        /// <summary>
        /// Channel 15's triple begins here. The gaps between panel numbers change inside and
        /// between triples: channel 16 uses 121, 120 and 117, and channel 15 uses 114, 113 and 110.
        /// That gives steps of 1, 3, 3, 1, 3, so no formula on the channel number gives the panel
        /// name on this page.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboCompressType15;
        private System.Windows.Forms.Panel                                  panel113;
        private System.Windows.Forms.ComboBox                               cboGetTarget15;
        private System.Windows.Forms.Panel                                  panel110;
        private System.Windows.Forms.TextBox                                txtCameraName15;
        private System.Windows.Forms.Panel                                  panel107;
        private System.Windows.Forms.ComboBox                               cboCompressType14;
        private System.Windows.Forms.Panel                                  panel106;
        private System.Windows.Forms.ComboBox                               cboGetTarget14;
        private System.Windows.Forms.Panel                                  panel103;
        private System.Windows.Forms.TextBox                                txtCameraName14;
        private System.Windows.Forms.Panel                                  panel100;
        private System.Windows.Forms.ComboBox                               cboCompressType13;
        private System.Windows.Forms.Panel                                  panel99;
        private System.Windows.Forms.ComboBox                               cboGetTarget13;
        private System.Windows.Forms.Panel                                  panel96;
        private System.Windows.Forms.TextBox                                txtCameraName13;
        private System.Windows.Forms.Panel                                  panel93;
        private System.Windows.Forms.ComboBox                               cboCompressType12;
        private System.Windows.Forms.Panel                                  panel92;
        private System.Windows.Forms.ComboBox                               cboGetTarget12;
        private System.Windows.Forms.Panel                                  panel89;
        private System.Windows.Forms.TextBox                                txtCameraName12;
        private System.Windows.Forms.Panel                                  panel86;
        private System.Windows.Forms.ComboBox                               cboCompressType11;
        private System.Windows.Forms.Panel                                  panel85;
        private System.Windows.Forms.ComboBox                               cboGetTarget11;
        private System.Windows.Forms.Panel                                  panel82;
        private System.Windows.Forms.TextBox                                txtCameraName11;
        private System.Windows.Forms.Panel                                  panel79;
        private System.Windows.Forms.ComboBox                               cboCompressType10;
        private System.Windows.Forms.Panel                                  panel78;
        private System.Windows.Forms.ComboBox                               cboGetTarget10;
        private System.Windows.Forms.Panel                                  panel75;
        private System.Windows.Forms.TextBox                                txtCameraName10;
        private System.Windows.Forms.Panel                                  panel72;
        private System.Windows.Forms.ComboBox                               cboCompressType09;
        private System.Windows.Forms.Panel                                  panel71;
        private System.Windows.Forms.ComboBox                               cboGetTarget09;
        private System.Windows.Forms.Panel                                  panel68;
        private System.Windows.Forms.TextBox                                txtCameraName09;
        private System.Windows.Forms.Panel                                  panel65;
        private System.Windows.Forms.ComboBox                               cboCompressType08;
        private System.Windows.Forms.Panel                                  panel64;
        private System.Windows.Forms.ComboBox                               cboGetTarget08;
        private System.Windows.Forms.Panel                                  panel61;
        private System.Windows.Forms.TextBox                                txtCameraName08;
        private System.Windows.Forms.Panel                                  panel58;
        private System.Windows.Forms.ComboBox                               cboCompressType07;
        private System.Windows.Forms.Panel                                  panel57;
        private System.Windows.Forms.ComboBox                               cboGetTarget07;
        private System.Windows.Forms.Panel                                  panel54;
        private System.Windows.Forms.TextBox                                txtCameraName07;
        /// <summary>
        /// The numbering drops from panel54 straight to panel49. The numbers 50 to 53 belong to
        /// page 2, where they come before the pan-tilt combos for channels 29 down to 26. Panel
        /// numbers are shared across pages, so a number does not tell you which page a panel is on.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel49;
        private System.Windows.Forms.ComboBox                               cboCompressType06;
        private System.Windows.Forms.Panel                                  panel48;
        private System.Windows.Forms.ComboBox                               cboGetTarget06;
        private System.Windows.Forms.Panel                                  panel45;
        private System.Windows.Forms.TextBox                                txtCameraName06;
        /// <summary>
        /// Channel 05's triple uses panel42, panel41 and panel38. The numbers 40 and 39 in between
        /// come before channel 14's frame-rate and resolution combos further down, another case of
        /// the two page 1 groups sharing one range.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel42;
        private System.Windows.Forms.ComboBox                               cboCompressType05;
        private System.Windows.Forms.Panel                                  panel41;
        private System.Windows.Forms.ComboBox                               cboGetTarget05;
        private System.Windows.Forms.Panel                                  panel38;
        private System.Windows.Forms.TextBox                                txtCameraName05;
        private System.Windows.Forms.Panel                                  panel35;
        private System.Windows.Forms.ComboBox                               cboCompressType04;
        private System.Windows.Forms.Panel                                  panel34;
        private System.Windows.Forms.ComboBox                               cboGetTarget04;
        /// <summary>
        /// This field breaks the panelNN naming. It is the panel declared before channel 04's name
        /// box, while the panels before channel 04's target and compression combos keep plain
        /// numbers, panel34 and panel28.
        /// </summary>
        private System.Windows.Forms.Panel                                  pnlTitle04;
        private System.Windows.Forms.TextBox                                txtCameraName04;
        private System.Windows.Forms.Panel                                  panel28;
        private System.Windows.Forms.ComboBox                               cboCompressType03;
        private System.Windows.Forms.Panel                                  panel27;
        private System.Windows.Forms.ComboBox                               cboGetTarget03;
        private System.Windows.Forms.Panel                                  pnlTitle03;
        private System.Windows.Forms.TextBox                                txtCameraName03;
        private System.Windows.Forms.Panel                                  panel21;
        private System.Windows.Forms.ComboBox                               cboCompressType02;
        private System.Windows.Forms.Panel                                  panel20;
        private System.Windows.Forms.ComboBox                               cboGetTarget02;
        private System.Windows.Forms.Panel                                  pnlTitle02;
        private System.Windows.Forms.TextBox                                txtCameraName02;
        private System.Windows.Forms.Panel                                  panel13;
        /// <summary>
        /// Channel 01's compression and target combos end page 1's triple run, but its name box is
        /// not declared next to them. lblTitle9, lblDispCatalogName01, four more titles and
        /// pnlTitle01 come first, and only then txtCameraName01. Channel 01 is the only page 1
        /// channel whose triple is not six consecutive declarations.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboCompressType01;
        private System.Windows.Forms.Panel                                  panel12;
        private System.Windows.Forms.ComboBox                               cboGetTarget01;
        /// <summary>
        /// Page 1 has nine lblTitle labels (1–9) plus label1, which is declared after the
        /// stream-type combos. That gives ten labels, the same as the number of controls in each
        /// channel row.
        /// </summary>
        private System.Windows.Forms.Label                                  lblTitle9;
        /// <summary>
        /// The catalog name labels, like the IP address labels, only display values. The user edits
        /// the name, target, compression, resolution, frame rate, pan-tilt and stream combos and
        /// text boxes, not these labels.
        /// </summary>
        private System.Windows.Forms.Label                                  lblDispCatalogName01;
        /// <summary>
        /// lblTitle6, 5, 3 and 2 are declared as a falling run. lblTitle9 comes just before channel
        /// 01's catalog label, lblTitle1 among the IP labels, lblTitle7 and 8 before panel1, and
        /// lblTitle4 after the frame-rate block. With the numbers this scattered, the number in a
        /// title's name is the only thing these declarations give for matching it to a column.
        /// </summary>
        private System.Windows.Forms.Label                                  lblTitle6;
        private System.Windows.Forms.Label                                  lblTitle5;
        private System.Windows.Forms.Label                                  lblTitle3;
        private System.Windows.Forms.Label                                  lblTitle2;
        /// <summary>
        /// Channel 01's name box comes after a panel named pnlTitle01, and channels 02 to 04 use
        /// pnlTitle02 to pnlTitle04 in the same place. From channel 05 on, the panel before the
        /// name box is a plain panelNN field, for example panel38 for channel 05. A search for
        /// name-box panels by the panel prefix misses these four.
        /// </summary>
        private System.Windows.Forms.Panel                                  pnlTitle01;
        private System.Windows.Forms.TextBox                                txtCameraName01;
        /// <summary>
        /// Channels 17–32. Page 2 uses tblMain2 inside pnlMain2, while page 1's fields use tblMain1
        /// and pnlMain1.
        /// </summary>
        private System.Windows.Forms.TabPage                                tpgCameraListPage2;
        /// <summary>
        /// The register button area belongs to the form, not to any one tab page, so a single OK
        /// button covers all 64 channels.
        /// </summary>
        private System.Windows.Forms.Panel                                  pnlRegistButton;
        /// <summary>
        /// The only Button field in the class. pnlRegistButton, declared just before it, is the
        /// only Panel field whose name ties it to a button and not to a channel row.
        /// </summary>
        private System.Windows.Forms.Button                                 btnOk;
        /// <summary>
        /// Channel labels are numbered with the same two-digit suffix as the input controls.
        /// lblCh01 belongs to the same row as txtCameraName01 and cboGetTarget01.
        /// </summary>
        private System.Windows.Forms.Label                                  lblCh01;
        /// <summary>
        /// Page 1's channel labels are split like its other label columns: lblCh01 on its own, then
        /// 16 down to 02 in one run, making sixteen labels for 01 to 16. Pages 2, 3 and 4 each
        /// declare their channel labels as one falling run that includes the page's first channel,
        /// so page 1 is the exception.
        /// </summary>
        private System.Windows.Forms.Label                                  lblCh16;
        private System.Windows.Forms.Label                                  lblCh15;
        private System.Windows.Forms.Label                                  lblCh14;
        private System.Windows.Forms.Label                                  lblCh13;
        private System.Windows.Forms.Label                                  lblCh12;
        private System.Windows.Forms.Label                                  lblCh11;
        private System.Windows.Forms.Label                                  lblCh10;
        private System.Windows.Forms.Label                                  lblCh09;
        private System.Windows.Forms.Label                                  lblCh08;
        private System.Windows.Forms.Label                                  lblCh07;
        private System.Windows.Forms.Label                                  lblCh06;
        private System.Windows.Forms.Label                                  lblCh05;
        private System.Windows.Forms.Label                                  lblCh04;
        private System.Windows.Forms.Label                                  lblCh03;
        private System.Windows.Forms.Label                                  lblCh02;
        /// <summary>
        /// The IP address labels for page 1 are declared in three runs: 01 on its own, then 07 down
        /// to 02, then 16 down to 08. The declaration order does not tell you the row order.
        /// </summary>
        private System.Windows.Forms.Label                                  lblIpAddress01;
        /// <summary>
        /// lblTitle1 is declared between lblIpAddress01 and the IP run from 07 to 02, apart from
        /// every other numbered title. Going down the declarations, it is the sixth page 1 title to
        /// appear, not the first.
        /// </summary>
        private System.Windows.Forms.Label                                  lblTitle1;
        private System.Windows.Forms.Label                                  lblIpAddress07;
        private System.Windows.Forms.Label                                  lblIpAddress06;
        private System.Windows.Forms.Label                                  lblIpAddress05;
        private System.Windows.Forms.Label                                  lblIpAddress04;
        private System.Windows.Forms.Label                                  lblIpAddress03;
        private System.Windows.Forms.Label                                  lblIpAddress02;
        /// <summary>
        /// Catalog name labels 16 down to 02 are declared together, and 01 appears earlier with the
        /// column titles.
        /// </summary>
        private System.Windows.Forms.Label                                  lblDispCatalogName16;
        private System.Windows.Forms.Label                                  lblDispCatalogName15;
        private System.Windows.Forms.Label                                  lblDispCatalogName14;
        private System.Windows.Forms.Label                                  lblDispCatalogName13;
        private System.Windows.Forms.Label                                  lblDispCatalogName12;
        private System.Windows.Forms.Label                                  lblDispCatalogName11;
        private System.Windows.Forms.Label                                  lblDispCatalogName10;
        private System.Windows.Forms.Label                                  lblDispCatalogName09;
        private System.Windows.Forms.Label                                  lblDispCatalogName08;
        private System.Windows.Forms.Label                                  lblDispCatalogName07;
        private System.Windows.Forms.Label                                  lblDispCatalogName06;
        private System.Windows.Forms.Label                                  lblDispCatalogName05;
        private System.Windows.Forms.Label                                  lblDispCatalogName04;
        private System.Windows.Forms.Label                                  lblDispCatalogName03;
        private System.Windows.Forms.Label                                  lblDispCatalogName02;
        /// <summary>
        /// The third run of page 1 IP labels, 16 down to 08. It comes after the catalog run from 16
        /// to 02, so the two label columns are interleaved: IP 01, IP 07–02, catalog 16–02, IP
        /// 16–08. Catalog 01 is declared back near the top with lblTitle9.
        /// </summary>
        private System.Windows.Forms.Label                                  lblIpAddress16;
        private System.Windows.Forms.Label                                  lblIpAddress15;
        private System.Windows.Forms.Label                                  lblIpAddress14;
        private System.Windows.Forms.Label                                  lblIpAddress13;
        private System.Windows.Forms.Label                                  lblIpAddress12;
        private System.Windows.Forms.Label                                  lblIpAddress11;
        private System.Windows.Forms.Label                                  lblIpAddress10;
        private System.Windows.Forms.Label                                  lblIpAddress09;
        private System.Windows.Forms.Label                                  lblIpAddress08;
        /// <summary>
        /// The last of page 1's nine lblTitle labels. The stream-type column's label is declared
        /// later, as label1.
        /// </summary>
        private System.Windows.Forms.Label                                  lblTitle7;
        /// <summary>
        /// With lblTitle8 here and lblTitle4 after the frame-rate block, page 1's nine numbered
        /// titles appear in five separate places: 9 alone, 6–5–3–2, 1 alone, 7–8, and 4 alone.
        /// </summary>
        private System.Windows.Forms.Label                                  lblTitle8;
        /// <summary>
        /// panel1, the lowest panel number, is declared right before channel 01's resolution combo.
        /// The numbers 1 to 49 used by page 1's resolution and frame-rate panels are interleaved
        /// with those of its name, target and compression panels. panel48 and panel45 come before
        /// channel 06's target combo and name box, while panel47 and panel46 come before channel
        /// 16's frame-rate and resolution combos. A new panel name has to be checked against both
        /// groups.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel1;
        /// <summary>
        /// Page 1 declares resolution and frame rate for channel 01 first. Channels 16 down to 02
        /// follow in pairs, with frame rate before resolution.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboResolutionType01;
        private System.Windows.Forms.Panel                                  panel5;
        /// <summary>
        /// Channel 01's frame-rate combo comes after panel5, while its resolution combo comes after
        /// panel1. The three numbers in between go to channels 02 and 03 at the end of the run:
        /// panel2 before cboResolutionType02, panel3 before cboFrameRate02 and panel4 before
        /// cboResolutionType03.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboFrameRate01;
        private System.Windows.Forms.Panel                                  panel47;
        /// <summary>
        /// From here the pairs step down one channel at a time, and the panel before each combo
        /// takes the next lower number not yet used: 47 and 46 for channel 16, 44 and 43 for 15, 40
        /// and 39 for 14. The skipped numbers 45, 42, 41 and 38 come before the name, target and
        /// compression controls of channels 06 and 05.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboFrameRate16;
        private System.Windows.Forms.Panel                                  panel46;
        private System.Windows.Forms.ComboBox                               cboResolutionType16;
        private System.Windows.Forms.Panel                                  panel44;
        private System.Windows.Forms.ComboBox                               cboFrameRate15;
        private System.Windows.Forms.Panel                                  panel43;
        private System.Windows.Forms.ComboBox                               cboResolutionType15;
        private System.Windows.Forms.Panel                                  panel40;
        private System.Windows.Forms.ComboBox                               cboFrameRate14;
        private System.Windows.Forms.Panel                                  panel39;
        private System.Windows.Forms.ComboBox                               cboResolutionType14;
        private System.Windows.Forms.Panel                                  panel37;
        private System.Windows.Forms.ComboBox                               cboFrameRate13;
        private System.Windows.Forms.Panel                                  panel36;
        private System.Windows.Forms.ComboBox                               cboResolutionType13;
        private System.Windows.Forms.Panel                                  panel33;
        private System.Windows.Forms.ComboBox                               cboFrameRate12;
        private System.Windows.Forms.Panel                                  panel32;
        private System.Windows.Forms.ComboBox                               cboResolutionType12;
        private System.Windows.Forms.Panel                                  panel30;
        private System.Windows.Forms.ComboBox                               cboFrameRate11;
        private System.Windows.Forms.Panel                                  panel29;
        private System.Windows.Forms.ComboBox                               cboResolutionType11;
        private System.Windows.Forms.Panel                                  panel26;
        private System.Windows.Forms.ComboBox                               cboFrameRate10;
        private System.Windows.Forms.Panel                                  panel25;
        private System.Windows.Forms.ComboBox                               cboResolutionType10;
        private System.Windows.Forms.Panel                                  panel23;
        private System.Windows.Forms.ComboBox                               cboFrameRate09;
        private System.Windows.Forms.Panel                                  panel22;
        private System.Windows.Forms.ComboBox                               cboResolutionType09;
        private System.Windows.Forms.Panel                                  panel19;
        private System.Windows.Forms.ComboBox                               cboFrameRate08;
        private System.Windows.Forms.Panel                                  panel18;
        private System.Windows.Forms.ComboBox                               cboResolutionType08;
        private System.Windows.Forms.Panel                                  panel16;
        private System.Windows.Forms.ComboBox                               cboFrameRate07;
        private System.Windows.Forms.Panel                                  panel15;
        private System.Windows.Forms.ComboBox                               cboResolutionType07;
        private System.Windows.Forms.Panel                                  panel14;
        /// <summary>
        /// Channel 06's frame-rate combo comes after panel14 and its resolution combo after
        /// panel11. The two numbers skipped, 13 and 12, come before channel 01's compression and
        /// target combos near the top, another sign that the page 1 panel numbers mix two column
        /// groups.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboFrameRate06;
        private System.Windows.Forms.Panel                                  panel11;
        private System.Windows.Forms.ComboBox                               cboResolutionType06;
        private System.Windows.Forms.Panel                                  panel10;
        private System.Windows.Forms.ComboBox                               cboFrameRate05;
        private System.Windows.Forms.Panel                                  panel9;
        private System.Windows.Forms.ComboBox                               cboResolutionType05;
        private System.Windows.Forms.Panel                                  panel8;
        private System.Windows.Forms.ComboBox                               cboFrameRate04;
        private System.Windows.Forms.Panel                                  panel7;
        private System.Windows.Forms.ComboBox                               cboResolutionType04;
        private System.Windows.Forms.Panel                                  panel6;
        private System.Windows.Forms.ComboBox                               cboFrameRate03;
        private System.Windows.Forms.Panel                                  panel4;
        private System.Windows.Forms.ComboBox                               cboResolutionType03;
        private System.Windows.Forms.Panel                                  panel3;
        private System.Windows.Forms.ComboBox                               cboFrameRate02;
        private System.Windows.Forms.Panel                                  panel2;
        /// <summary>
        /// The last page 1 resolution combo to be declared. The panels just before this pair,
        /// panel3 and panel2, are near the bottom of the shared range, which ends at panel1 before
        /// channel 01's resolution combo.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboResolutionType02;
        /// <summary>
        /// Belongs with page 1's column labels even though it is declared after the resolution and
        /// frame-rate block.
        /// </summary>
        private System.Windows.Forms.Label                                  lblTitle4;
        /// <summary>
        /// The page 1 pan-tilt and stream-type columns are declared after this container, so
        /// pnlMain1 does not mark the end of page 1's fields. Anything that reads page 1 controls
        /// in declaration order has to continue past it.
        /// </summary>
        private System.Windows.Forms.Panel                                  pnlMain1;
        /// <summary>
        /// Sixteen panels are declared in one run, and page 1's pan-tilt combos follow as a
        /// separate run of sixteen. Unlike the other columns, these are not declared in panel–combo
        /// pairs.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel172;
        private System.Windows.Forms.Panel                                  panel171;
        private System.Windows.Forms.Panel                                  panel170;
        private System.Windows.Forms.Panel                                  panel169;
        private System.Windows.Forms.Panel                                  panel168;
        private System.Windows.Forms.Panel                                  panel167;
        private System.Windows.Forms.Panel                                  panel166;
        private System.Windows.Forms.Panel                                  panel165;
        private System.Windows.Forms.Panel                                  panel164;
        private System.Windows.Forms.Panel                                  panel163;
        private System.Windows.Forms.Panel                                  panel162;
        private System.Windows.Forms.Panel                                  panel161;
        private System.Windows.Forms.Panel                                  panel160;
        private System.Windows.Forms.Panel                                  panel159;
        private System.Windows.Forms.Panel                                  panel158;
        /// <summary>
        /// The lowest of the sixteen panels 172 down to 157. Page 2's name, target and compression
        /// panels run from 124 to 156 and then continue at 173, leaving out exactly these sixteen
        /// numbers.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel157;
        /// <summary>
        /// Page 1's pan-tilt combos, channels 16 down to 01, all in one run.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboPanTiltType16;
        private System.Windows.Forms.ComboBox                               cboPanTiltType15;
        private System.Windows.Forms.ComboBox                               cboPanTiltType14;
        private System.Windows.Forms.ComboBox                               cboPanTiltType13;
        private System.Windows.Forms.ComboBox                               cboPanTiltType12;
        private System.Windows.Forms.ComboBox                               cboPanTiltType11;
        private System.Windows.Forms.ComboBox                               cboPanTiltType10;
        private System.Windows.Forms.ComboBox                               cboPanTiltType09;
        private System.Windows.Forms.ComboBox                               cboPanTiltType08;
        private System.Windows.Forms.ComboBox                               cboPanTiltType07;
        private System.Windows.Forms.ComboBox                               cboPanTiltType06;
        private System.Windows.Forms.ComboBox                               cboPanTiltType05;
        private System.Windows.Forms.ComboBox                               cboPanTiltType04;
        private System.Windows.Forms.ComboBox                               cboPanTiltType03;
        private System.Windows.Forms.ComboBox                               cboPanTiltType02;
        /// <summary>
        /// Channel 01's pan-tilt combo ends page 1's run of sixteen. Page 1 is the only page whose
        /// pan-tilt run includes its first channel. On pages 2, 3 and 4, the pan-tilt combo for the
        /// first channel (17, 33, 49) is declared on its own.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboPanTiltType01;
        /// <summary>
        /// Page 2's container. Its controls carry channel numbers 17–32, not 01–16 again, so every
        /// control name is unique across all four pages.
        /// </summary>
        private System.Windows.Forms.Panel                                  pnlMain2;
        /// <summary>
        /// Page 2's table is declared directly after pnlMain2, unlike page 1, where tblMain1 and
        /// pnlMain1 are far apart. Code that pairs a page's container with its table cannot use the
        /// same relative position for both pages.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel                       tblMain2;
        /// <summary>
        /// Page 2's pan-tilt panels take numbers that page 1 left unused: 17, 24, 31, 50 to 53, 55,
        /// 56, 59, 60, 62, 63, 66 and 67, fifteen in all for channels 32 down to 18. A low panel
        /// number here does not mean page 1.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel17;
        /// <summary>
        /// Page 2's pan-tilt combos run from 32 down to 18. Channel 17's pan-tilt combo is declared
        /// on its own further down, so a search over this run alone misses it.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboPanTiltType32;
        private System.Windows.Forms.Panel                                  panel24;
        private System.Windows.Forms.ComboBox                               cboPanTiltType31;
        private System.Windows.Forms.Panel                                  panel31;
        private System.Windows.Forms.ComboBox                               cboPanTiltType30;
        private System.Windows.Forms.Panel                                  panel50;
        private System.Windows.Forms.ComboBox                               cboPanTiltType29;
        private System.Windows.Forms.Panel                                  panel51;
        private System.Windows.Forms.ComboBox                               cboPanTiltType28;
        private System.Windows.Forms.Panel                                  panel52;
        private System.Windows.Forms.ComboBox                               cboPanTiltType27;
        private System.Windows.Forms.Panel                                  panel53;
        private System.Windows.Forms.ComboBox                               cboPanTiltType26;
        private System.Windows.Forms.Panel                                  panel55;
        private System.Windows.Forms.ComboBox                               cboPanTiltType25;
        private System.Windows.Forms.Panel                                  panel56;
        private System.Windows.Forms.ComboBox                               cboPanTiltType24;
        private System.Windows.Forms.Panel                                  panel59;
        private System.Windows.Forms.ComboBox                               cboPanTiltType23;
        private System.Windows.Forms.Panel                                  panel60;
        private System.Windows.Forms.ComboBox                               cboPanTiltType22;
        private System.Windows.Forms.Panel                                  panel62;
        private System.Windows.Forms.ComboBox                               cboPanTiltType21;
        private System.Windows.Forms.Panel                                  panel63;
        private System.Windows.Forms.ComboBox                               cboPanTiltType20;
        private System.Windows.Forms.Panel                                  panel66;
        private System.Windows.Forms.ComboBox                               cboPanTiltType19;
        private System.Windows.Forms.Panel                                  panel67;
        private System.Windows.Forms.ComboBox                               cboPanTiltType18;
        /// <summary>
        /// panel69 ends the pan-tilt stretch but is declared before cboFrameRate32, so it opens the
        /// resolution and frame-rate run and does not come before a pan-tilt combo. Channel 17's
        /// pan-tilt panel is panel188, much further down.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel69;
        /// <summary>
        /// Page 2 resolution and frame rate for channels 32 down to 17, with frame rate before
        /// resolution for each channel. Here channel 17 is in the run.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboFrameRate32;
        private System.Windows.Forms.Panel                                  panel70;
        private System.Windows.Forms.ComboBox                               cboResolutionType32;
        private System.Windows.Forms.Panel                                  panel73;
        private System.Windows.Forms.ComboBox                               cboFrameRate31;
        private System.Windows.Forms.Panel                                  panel74;
        private System.Windows.Forms.ComboBox                               cboResolutionType31;
        private System.Windows.Forms.Panel                                  panel76;
        private System.Windows.Forms.ComboBox                               cboFrameRate30;
        private System.Windows.Forms.Panel                                  panel77;
        private System.Windows.Forms.ComboBox                               cboResolutionType30;
        private System.Windows.Forms.Panel                                  panel80;
        private System.Windows.Forms.ComboBox                               cboFrameRate29;
        private System.Windows.Forms.Panel                                  panel81;
        private System.Windows.Forms.ComboBox                               cboResolutionType29;
        private System.Windows.Forms.Panel                                  panel83;
        private System.Windows.Forms.ComboBox                               cboFrameRate28;
        private System.Windows.Forms.Panel                                  panel84;
        private System.Windows.Forms.ComboBox                               cboResolutionType28;
        private System.Windows.Forms.Panel                                  panel87;
        private System.Windows.Forms.ComboBox                               cboFrameRate27;
        private System.Windows.Forms.Panel                                  panel88;
        private System.Windows.Forms.ComboBox                               cboResolutionType27;
        private System.Windows.Forms.Panel                                  panel90;
        private System.Windows.Forms.ComboBox                               cboFrameRate26;
        private System.Windows.Forms.Panel                                  panel91;
        private System.Windows.Forms.ComboBox                               cboResolutionType26;
        private System.Windows.Forms.Panel                                  panel94;
        private System.Windows.Forms.ComboBox                               cboFrameRate25;
        private System.Windows.Forms.Panel                                  panel95;
        private System.Windows.Forms.ComboBox                               cboResolutionType25;
        private System.Windows.Forms.Panel                                  panel97;
        private System.Windows.Forms.ComboBox                               cboFrameRate24;
        private System.Windows.Forms.Panel                                  panel98;
        private System.Windows.Forms.ComboBox                               cboResolutionType24;
        private System.Windows.Forms.Panel                                  panel101;
        private System.Windows.Forms.ComboBox                               cboFrameRate23;
        private System.Windows.Forms.Panel                                  panel102;
        private System.Windows.Forms.ComboBox                               cboResolutionType23;
        private System.Windows.Forms.Panel                                  panel104;
        private System.Windows.Forms.ComboBox                               cboFrameRate22;
        private System.Windows.Forms.Panel                                  panel105;
        private System.Windows.Forms.ComboBox                               cboResolutionType22;
        private System.Windows.Forms.Panel                                  panel108;
        private System.Windows.Forms.ComboBox                               cboFrameRate21;
        private System.Windows.Forms.Panel                                  panel109;
        private System.Windows.Forms.ComboBox                               cboResolutionType21;
        private System.Windows.Forms.Panel                                  panel111;
        private System.Windows.Forms.ComboBox                               cboFrameRate20;
        private System.Windows.Forms.Panel                                  panel112;
        private System.Windows.Forms.ComboBox                               cboResolutionType20;
        private System.Windows.Forms.Panel                                  panel115;
        private System.Windows.Forms.ComboBox                               cboFrameRate19;
        private System.Windows.Forms.Panel                                  panel116;
        private System.Windows.Forms.ComboBox                               cboResolutionType19;
        private System.Windows.Forms.Panel                                  panel118;
        private System.Windows.Forms.ComboBox                               cboFrameRate18;
        private System.Windows.Forms.Panel                                  panel119;
        private System.Windows.Forms.ComboBox                               cboResolutionType18;
        private System.Windows.Forms.Panel                                  panel122;
        private System.Windows.Forms.ComboBox                               cboFrameRate17;
        private System.Windows.Forms.Panel                                  panel123;
        /// <summary>
        /// Channel 17's pair is the last of page 2's resolution run, so unlike its pan-tilt, IP and
        /// catalog fields it is declared in line with the rest of the page. Its panels, 122 and
        /// 123, are the highest numbers declared before page 2's triples begin at panel124.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboResolutionType17;
        /// <summary>
        /// IP address labels 32 down to 18. lblIpAddress17 is declared apart from this run,
        /// together with lblDispCatalogName17.
        /// </summary>
        private System.Windows.Forms.Label                                  lblIpAddress32;
        private System.Windows.Forms.Label                                  lblIpAddress31;
        private System.Windows.Forms.Label                                  lblIpAddress30;
        private System.Windows.Forms.Label                                  lblIpAddress29;
        private System.Windows.Forms.Label                                  lblIpAddress28;
        private System.Windows.Forms.Label                                  lblIpAddress27;
        private System.Windows.Forms.Label                                  lblIpAddress26;
        private System.Windows.Forms.Label                                  lblIpAddress25;
        private System.Windows.Forms.Label                                  lblIpAddress24;
        private System.Windows.Forms.Label                                  lblIpAddress23;
        private System.Windows.Forms.Label                                  lblIpAddress22;
        private System.Windows.Forms.Label                                  lblIpAddress21;
        private System.Windows.Forms.Label                                  lblIpAddress20;
        private System.Windows.Forms.Label                                  lblIpAddress19;
        private System.Windows.Forms.Label                                  lblIpAddress18;
        /// <summary>
        /// Catalog name labels 32 down to 18. Channel 17's label is declared a few fields later.
        /// </summary>
        private System.Windows.Forms.Label                                  lblDispCatalogName32;
        private System.Windows.Forms.Label                                  lblDispCatalogName31;
        private System.Windows.Forms.Label                                  lblDispCatalogName30;
        private System.Windows.Forms.Label                                  lblDispCatalogName29;
        private System.Windows.Forms.Label                                  lblDispCatalogName28;
        private System.Windows.Forms.Label                                  lblDispCatalogName27;
        private System.Windows.Forms.Label                                  lblDispCatalogName26;
        private System.Windows.Forms.Label                                  lblDispCatalogName25;
        private System.Windows.Forms.Label                                  lblDispCatalogName24;
        private System.Windows.Forms.Label                                  lblDispCatalogName23;
        private System.Windows.Forms.Label                                  lblDispCatalogName22;
        private System.Windows.Forms.Label                                  lblDispCatalogName21;
        private System.Windows.Forms.Label                                  lblDispCatalogName20;
        private System.Windows.Forms.Label                                  lblDispCatalogName19;
        private System.Windows.Forms.Label                                  lblDispCatalogName18;
        /// <summary>
        /// Page 2 has nine lblTitle labels (10–18) plus label2, ten in all, the same as page 1.
        /// </summary>
        private System.Windows.Forms.Label                                  lblTitle10;
        /// <summary>
        /// Channel 17 is the first row of page 2. Its IP and catalog labels are declared here,
        /// apart from the rest of the page.
        /// </summary>
        private System.Windows.Forms.Label                                  lblIpAddress17;
        private System.Windows.Forms.Label                                  lblDispCatalogName17;
        /// <summary>
        /// Channel labels 32 down to 17, all in one run.
        /// </summary>
        private System.Windows.Forms.Label                                  lblCh32;
        private System.Windows.Forms.Label                                  lblCh31;
        private System.Windows.Forms.Label                                  lblCh30;
        private System.Windows.Forms.Label                                  lblCh29;
        private System.Windows.Forms.Label                                  lblCh28;
        private System.Windows.Forms.Label                                  lblCh27;
        private System.Windows.Forms.Label                                  lblCh26;
        private System.Windows.Forms.Label                                  lblCh25;
        private System.Windows.Forms.Label                                  lblCh24;
        private System.Windows.Forms.Label                                  lblCh23;
        private System.Windows.Forms.Label                                  lblCh22;
        private System.Windows.Forms.Label                                  lblCh21;
        private System.Windows.Forms.Label                                  lblCh20;
        private System.Windows.Forms.Label                                  lblCh19;
        private System.Windows.Forms.Label                                  lblCh18;
        /// <summary>
        /// Channel 17's label is inside the run, like its triple, its frame-rate and resolution
        /// pair and its stream combo. Of the ten row controls for channel 17, three are declared
        /// apart from their runs: the IP label, the catalog label and the pan-tilt combo. Channels
        /// 33 and 49 follow the same three-way split on pages 3 and 4.
        /// </summary>
        private System.Windows.Forms.Label                                  lblCh17;
        /// <summary>
        /// Page 2's numbered titles are scattered in three places: lblTitle10 alone before channel
        /// 17's IP label, 18, 15, 14, 11 and 12 after the channel labels, and 16, 17 and 13 after
        /// the name boxes.
        /// </summary>
        private System.Windows.Forms.Label                                  lblTitle18;
        private System.Windows.Forms.Label                                  lblTitle15;
        private System.Windows.Forms.Label                                  lblTitle14;
        private System.Windows.Forms.Label                                  lblTitle11;
        private System.Windows.Forms.Label                                  lblTitle12;
        /// <summary>
        /// Page 2's triple panels are numbered in declaration order, three per channel, counting
        /// down from channel 32. For channels 32 to 22, the compression combo of channel c comes
        /// after panel 124 + 3 × (32 − c). For example, channel 25 gives 124 + 21 = panel145. From
        /// channel 21 the same formula plus 16 holds, so channel 17 gives 124 + 45 + 16 = panel185.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel124;
        /// <summary>
        /// Page 2's name, target and compression controls, channels 32 down to 17, declared as a
        /// compression–target–name triple per channel.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboCompressType32;
        private System.Windows.Forms.Panel                                  panel125;
        private System.Windows.Forms.ComboBox                               cboGetTarget32;
        private System.Windows.Forms.Panel                                  panel126;
        /// <summary>
        /// Within a page 2 triple, the target combo comes after the panel one above the compression
        /// panel, and the name box after the panel two above it. For channel 32 that is panel124,
        /// panel125 and panel126, which ends just before txtCameraName32.
        /// </summary>
        private System.Windows.Forms.TextBox                                txtCameraName32;
        private System.Windows.Forms.Panel                                  panel127;
        private System.Windows.Forms.ComboBox                               cboCompressType31;
        private System.Windows.Forms.Panel                                  panel128;
        private System.Windows.Forms.ComboBox                               cboGetTarget31;
        private System.Windows.Forms.Panel                                  panel129;
        private System.Windows.Forms.TextBox                                txtCameraName31;
        private System.Windows.Forms.Panel                                  panel130;
        private System.Windows.Forms.ComboBox                               cboCompressType30;
        private System.Windows.Forms.Panel                                  panel131;
        private System.Windows.Forms.ComboBox                               cboGetTarget30;
        private System.Windows.Forms.Panel                                  panel132;
        private System.Windows.Forms.TextBox                                txtCameraName30;
        private System.Windows.Forms.Panel                                  panel133;
        private System.Windows.Forms.ComboBox                               cboCompressType29;
        private System.Windows.Forms.Panel                                  panel134;
        private System.Windows.Forms.ComboBox                               cboGetTarget29;
        private System.Windows.Forms.Panel                                  panel135;
        private System.Windows.Forms.TextBox                                txtCameraName29;
        private System.Windows.Forms.Panel                                  panel136;
        private System.Windows.Forms.ComboBox                               cboCompressType28;
        private System.Windows.Forms.Panel                                  panel137;
        private System.Windows.Forms.ComboBox                               cboGetTarget28;
        private System.Windows.Forms.Panel                                  panel138;
        private System.Windows.Forms.TextBox                                txtCameraName28;
        private System.Windows.Forms.Panel                                  panel139;
        private System.Windows.Forms.ComboBox                               cboCompressType27;
        private System.Windows.Forms.Panel                                  panel140;
        private System.Windows.Forms.ComboBox                               cboGetTarget27;
        private System.Windows.Forms.Panel                                  panel141;
        private System.Windows.Forms.TextBox                                txtCameraName27;
        private System.Windows.Forms.Panel                                  panel142;
        private System.Windows.Forms.ComboBox                               cboCompressType26;
        private System.Windows.Forms.Panel                                  panel143;
        private System.Windows.Forms.ComboBox                               cboGetTarget26;
        private System.Windows.Forms.Panel                                  panel144;
        private System.Windows.Forms.TextBox                                txtCameraName26;
        private System.Windows.Forms.Panel                                  panel145;
        private System.Windows.Forms.ComboBox                               cboCompressType25;
        private System.Windows.Forms.Panel                                  panel146;
        private System.Windows.Forms.ComboBox                               cboGetTarget25;
        private System.Windows.Forms.Panel                                  panel147;
        private System.Windows.Forms.TextBox                                txtCameraName25;
        private System.Windows.Forms.Panel                                  panel148;
        private System.Windows.Forms.ComboBox                               cboCompressType24;
        private System.Windows.Forms.Panel                                  panel149;
        private System.Windows.Forms.ComboBox                               cboGetTarget24;
        private System.Windows.Forms.Panel                                  panel150;
        private System.Windows.Forms.TextBox                                txtCameraName24;
        private System.Windows.Forms.Panel                                  panel151;
        private System.Windows.Forms.ComboBox                               cboCompressType23;
        private System.Windows.Forms.Panel                                  panel152;
        private System.Windows.Forms.ComboBox                               cboGetTarget23;
        private System.Windows.Forms.Panel                                  panel153;
        private System.Windows.Forms.TextBox                                txtCameraName23;
        private System.Windows.Forms.Panel                                  panel154;
        private System.Windows.Forms.ComboBox                               cboCompressType22;
        private System.Windows.Forms.Panel                                  panel155;
        private System.Windows.Forms.ComboBox                               cboGetTarget22;
        private System.Windows.Forms.Panel                                  panel156;
        private System.Windows.Forms.TextBox                                txtCameraName22;
        /// <summary>
        /// Here the numbering jumps from panel156 to panel173, skipping the sixteen numbers used by
        /// page 1's pan-tilt panels. Channel 21's compression combo comes after this panel, 16 more
        /// than the 157 that the channel 22 step would give.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel173;
        private System.Windows.Forms.ComboBox                               cboCompressType21;
        private System.Windows.Forms.Panel                                  panel174;
        private System.Windows.Forms.ComboBox                               cboGetTarget21;
        private System.Windows.Forms.Panel                                  panel175;
        private System.Windows.Forms.TextBox                                txtCameraName21;
        private System.Windows.Forms.Panel                                  panel176;
        private System.Windows.Forms.ComboBox                               cboCompressType20;
        private System.Windows.Forms.Panel                                  panel177;
        private System.Windows.Forms.ComboBox                               cboGetTarget20;
        private System.Windows.Forms.Panel                                  panel178;
        private System.Windows.Forms.TextBox                                txtCameraName20;
        private System.Windows.Forms.Panel                                  panel179;
        private System.Windows.Forms.ComboBox                               cboCompressType19;
        private System.Windows.Forms.Panel                                  panel180;
        private System.Windows.Forms.ComboBox                               cboGetTarget19;
        private System.Windows.Forms.Panel                                  panel181;
        private System.Windows.Forms.TextBox                                txtCameraName19;
        private System.Windows.Forms.Panel                                  panel182;
        private System.Windows.Forms.ComboBox                               cboCompressType18;
        private System.Windows.Forms.Panel                                  panel183;
        private System.Windows.Forms.ComboBox                               cboGetTarget18;
        private System.Windows.Forms.Panel                                  panel184;
        private System.Windows.Forms.TextBox                                txtCameraName18;
        private System.Windows.Forms.Panel                                  panel185;
        private System.Windows.Forms.ComboBox                               cboCompressType17;
        private System.Windows.Forms.Panel                                  panel186;
        private System.Windows.Forms.ComboBox                               cboGetTarget17;
        private System.Windows.Forms.Panel                                  panel187;
        /// <summary>
        /// The last page 2 name box. Channel 17's triple ends at panel187, completing 48 triple
        /// panels for sixteen channels: 33 from 124 to 156 plus 15 from 173 to 187.
        /// </summary>
        private System.Windows.Forms.TextBox                                txtCameraName17;
        private System.Windows.Forms.Label                                  lblTitle16;
        private System.Windows.Forms.Label                                  lblTitle17;
        private System.Windows.Forms.Label                                  lblTitle13;
        /// <summary>
        /// panel188 is declared right before channel 17's pan-tilt combo, after the page's last
        /// titles. It follows panel187, the end of the triples, so page 2's pan-tilt panels are the
        /// fifteen low numbers for 32 to 18 plus this one for 17.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel188;
        /// <summary>
        /// Channel 17's pan-tilt combo, declared apart from 32–18 above. Together they make the
        /// full run 17–32.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboPanTiltType17;
        /// <summary>
        /// Channels 33–48. All of this page's channels are above the 32-channel limit in
        /// DISP_ND300_CAMERA_COUNT.
        /// </summary>
        private System.Windows.Forms.TabPage                                tpgCameraListPage3;
        /// <summary>
        /// Channels 49–64. The last row, channel 64, equals DISP_MAX_CAMERA_COUNT, so this page
        /// ends the fixed control set.
        /// </summary>
        private System.Windows.Forms.TabPage                                tpgCameraListPage4;
        /// <summary>
        /// From this panel to the end of the class, the Panel fields are numbered without gaps in
        /// declaration order, 189 up to 446, each one higher than the Panel declared before it.
        /// That makes pages 3 and 4 and the stream columns much easier to map than pages 1 and 2.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel189;
        /// <summary>
        /// Page 3's table. Its name does not follow the tblMain pattern of pages 1 and 2, so you
        /// cannot find it by counting up from tblMain2.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel                       tableLayoutPanel1;
        /// <summary>
        /// On page 3, the pan-tilt combo for channel c, from 48 down to 34, comes after panel 190 +
        /// (48 − c). Channel 40 gives 190 + 8 = panel198, and channel 34 gives panel204.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel190;
        /// <summary>
        /// Page 3's pan-tilt combos run from 48 down to 34, and channel 33's is declared on its own
        /// further down. This is the same split as channel 17 on page 2.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboPanTiltType48;
        private System.Windows.Forms.Panel                                  panel191;
        private System.Windows.Forms.ComboBox                               cboPanTiltType47;
        private System.Windows.Forms.Panel                                  panel192;
        private System.Windows.Forms.ComboBox                               cboPanTiltType46;
        private System.Windows.Forms.Panel                                  panel193;
        private System.Windows.Forms.ComboBox                               cboPanTiltType45;
        private System.Windows.Forms.Panel                                  panel194;
        private System.Windows.Forms.ComboBox                               cboPanTiltType44;
        private System.Windows.Forms.Panel                                  panel195;
        private System.Windows.Forms.ComboBox                               cboPanTiltType43;
        private System.Windows.Forms.Panel                                  panel196;
        private System.Windows.Forms.ComboBox                               cboPanTiltType42;
        private System.Windows.Forms.Panel                                  panel197;
        private System.Windows.Forms.ComboBox                               cboPanTiltType41;
        private System.Windows.Forms.Panel                                  panel198;
        private System.Windows.Forms.ComboBox                               cboPanTiltType40;
        private System.Windows.Forms.Panel                                  panel199;
        private System.Windows.Forms.ComboBox                               cboPanTiltType39;
        private System.Windows.Forms.Panel                                  panel200;
        private System.Windows.Forms.ComboBox                               cboPanTiltType38;
        private System.Windows.Forms.Panel                                  panel201;
        private System.Windows.Forms.ComboBox                               cboPanTiltType37;
        private System.Windows.Forms.Panel                                  panel202;
        private System.Windows.Forms.ComboBox                               cboPanTiltType36;
        private System.Windows.Forms.Panel                                  panel203;
        private System.Windows.Forms.ComboBox                               cboPanTiltType35;
        private System.Windows.Forms.Panel                                  panel204;
        private System.Windows.Forms.ComboBox                               cboPanTiltType34;
        /// <summary>
        /// panel205 ends the pan-tilt stretch and comes before cboFrameRate48. The frame-rate combo
        /// for channel c comes after panel 205 + 2 × (48 − c), and the resolution combo after the
        /// next number. For channel 40 that is 205 + 16 = panel221, then panel222.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel205;
        /// <summary>
        /// Page 3's resolution and frame-rate pairs, channels 48 down to 33, frame rate first.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboFrameRate48;
        private System.Windows.Forms.Panel                                  panel206;
        private System.Windows.Forms.ComboBox                               cboResolutionType48;
        private System.Windows.Forms.Panel                                  panel207;
        private System.Windows.Forms.ComboBox                               cboFrameRate47;
        private System.Windows.Forms.Panel                                  panel208;
        private System.Windows.Forms.ComboBox                               cboResolutionType47;
        private System.Windows.Forms.Panel                                  panel209;
        private System.Windows.Forms.ComboBox                               cboFrameRate46;
        private System.Windows.Forms.Panel                                  panel210;
        private System.Windows.Forms.ComboBox                               cboResolutionType46;
        private System.Windows.Forms.Panel                                  panel211;
        private System.Windows.Forms.ComboBox                               cboFrameRate45;
        private System.Windows.Forms.Panel                                  panel212;
        private System.Windows.Forms.ComboBox                               cboResolutionType45;
        private System.Windows.Forms.Panel                                  panel213;
        private System.Windows.Forms.ComboBox                               cboFrameRate44;
        private System.Windows.Forms.Panel                                  panel214;
        private System.Windows.Forms.ComboBox                               cboResolutionType44;
        private System.Windows.Forms.Panel                                  panel215;
        private System.Windows.Forms.ComboBox                               cboFrameRate43;
        private System.Windows.Forms.Panel                                  panel216;
        private System.Windows.Forms.ComboBox                               cboResolutionType43;
        private System.Windows.Forms.Panel                                  panel217;
        private System.Windows.Forms.ComboBox                               cboFrameRate42;
        private System.Windows.Forms.Panel                                  panel218;
        private System.Windows.Forms.ComboBox                               cboResolutionType42;
        private System.Windows.Forms.Panel                                  panel219;
        private System.Windows.Forms.ComboBox                               cboFrameRate41;
        private System.Windows.Forms.Panel                                  panel220;
        private System.Windows.Forms.ComboBox                               cboResolutionType41;
        private System.Windows.Forms.Panel                                  panel221;
        private System.Windows.Forms.ComboBox                               cboFrameRate40;
        private System.Windows.Forms.Panel                                  panel222;
        private System.Windows.Forms.ComboBox                               cboResolutionType40;
        private System.Windows.Forms.Panel                                  panel223;
        private System.Windows.Forms.ComboBox                               cboFrameRate39;
        private System.Windows.Forms.Panel                                  panel224;
        private System.Windows.Forms.ComboBox                               cboResolutionType39;
        private System.Windows.Forms.Panel                                  panel225;
        private System.Windows.Forms.ComboBox                               cboFrameRate38;
        private System.Windows.Forms.Panel                                  panel226;
        private System.Windows.Forms.ComboBox                               cboResolutionType38;
        private System.Windows.Forms.Panel                                  panel227;
        private System.Windows.Forms.ComboBox                               cboFrameRate37;
        private System.Windows.Forms.Panel                                  panel228;
        private System.Windows.Forms.ComboBox                               cboResolutionType37;
        private System.Windows.Forms.Panel                                  panel229;
        private System.Windows.Forms.ComboBox                               cboFrameRate36;
        private System.Windows.Forms.Panel                                  panel230;
        private System.Windows.Forms.ComboBox                               cboResolutionType36;
        private System.Windows.Forms.Panel                                  panel231;
        private System.Windows.Forms.ComboBox                               cboFrameRate35;
        private System.Windows.Forms.Panel                                  panel232;
        private System.Windows.Forms.ComboBox                               cboResolutionType35;
        private System.Windows.Forms.Panel                                  panel233;
        private System.Windows.Forms.ComboBox                               cboFrameRate34;
        private System.Windows.Forms.Panel                                  panel234;
        private System.Windows.Forms.ComboBox                               cboResolutionType34;
        private System.Windows.Forms.Panel                                  panel235;
        private System.Windows.Forms.ComboBox                               cboFrameRate33;
        private System.Windows.Forms.Panel                                  panel236;
        /// <summary>
        /// Channel 33's pair ends page 3's frame-rate and resolution run at panel236. From panel205
        /// that makes 32 panels, two for each of the sixteen channels.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboResolutionType33;
        /// <summary>
        /// IP address labels 48 down to 34. lblIpAddress33 is declared apart, next to label31.
        /// </summary>
        private System.Windows.Forms.Label                                  lblIpAddress48;
        private System.Windows.Forms.Label                                  lblIpAddress47;
        private System.Windows.Forms.Label                                  lblIpAddress46;
        private System.Windows.Forms.Label                                  lblIpAddress45;
        private System.Windows.Forms.Label                                  lblIpAddress44;
        private System.Windows.Forms.Label                                  lblIpAddress43;
        private System.Windows.Forms.Label                                  lblIpAddress42;
        private System.Windows.Forms.Label                                  lblIpAddress41;
        private System.Windows.Forms.Label                                  lblIpAddress40;
        private System.Windows.Forms.Label                                  lblIpAddress39;
        private System.Windows.Forms.Label                                  lblIpAddress38;
        private System.Windows.Forms.Label                                  lblIpAddress37;
        private System.Windows.Forms.Label                                  lblIpAddress36;
        private System.Windows.Forms.Label                                  lblIpAddress35;
        private System.Windows.Forms.Label                                  lblIpAddress34;
        /// <summary>
        /// Catalog name labels 48 down to 34. Channel 33's is declared separately, just after
        /// lblIpAddress33.
        /// </summary>
        private System.Windows.Forms.Label                                  lblDispCatalogName48;
        private System.Windows.Forms.Label                                  lblDispCatalogName47;
        private System.Windows.Forms.Label                                  lblDispCatalogName46;
        private System.Windows.Forms.Label                                  lblDispCatalogName45;
        private System.Windows.Forms.Label                                  lblDispCatalogName44;
        private System.Windows.Forms.Label                                  lblDispCatalogName43;
        private System.Windows.Forms.Label                                  lblDispCatalogName42;
        private System.Windows.Forms.Label                                  lblDispCatalogName41;
        private System.Windows.Forms.Label                                  lblDispCatalogName40;
        private System.Windows.Forms.Label                                  lblDispCatalogName39;
        private System.Windows.Forms.Label                                  lblDispCatalogName38;
        private System.Windows.Forms.Label                                  lblDispCatalogName37;
        private System.Windows.Forms.Label                                  lblDispCatalogName36;
        private System.Windows.Forms.Label                                  lblDispCatalogName35;
        private System.Windows.Forms.Label                                  lblDispCatalogName34;
        /// <summary>
        /// Page 3's column labels use generic labelNN names: label31, label50–label57 and label3,
        /// ten in all, the same as the ten lblTitle labels on page 1. Their names do not show which
        /// page they belong to.
        /// </summary>
        private System.Windows.Forms.Label                                  label31;
        /// <summary>
        /// Channel 33's IP and catalog labels are declared between label31 and the channel labels.
        /// That is the same place page 2 puts channel 17's, right after lblTitle10, and page 4 puts
        /// channel 49's, right after label88.
        /// </summary>
        private System.Windows.Forms.Label                                  lblIpAddress33;
        private System.Windows.Forms.Label                                  lblDispCatalogName33;
        /// <summary>
        /// Channel labels 48 down to 33, all in one run.
        /// </summary>
        private System.Windows.Forms.Label                                  lblCh48;
        private System.Windows.Forms.Label                                  lblCh47;
        private System.Windows.Forms.Label                                  lblCh46;
        private System.Windows.Forms.Label                                  lblCh45;
        private System.Windows.Forms.Label                                  lblCh44;
        private System.Windows.Forms.Label                                  lblCh43;
        private System.Windows.Forms.Label                                  lblCh42;
        private System.Windows.Forms.Label                                  lblCh41;
        private System.Windows.Forms.Label                                  lblCh40;
        private System.Windows.Forms.Label                                  lblCh39;
        private System.Windows.Forms.Label                                  lblCh38;
        private System.Windows.Forms.Label                                  lblCh37;
        private System.Windows.Forms.Label                                  lblCh36;
        private System.Windows.Forms.Label                                  lblCh35;
        private System.Windows.Forms.Label                                  lblCh34;
        private System.Windows.Forms.Label                                  lblCh33;
        /// <summary>
        /// More of page 3's column labels. The numbering jumps from label31 to label50, so the
        /// numbers do not follow a pattern.
        /// </summary>
        private System.Windows.Forms.Label                                  label50;
        private System.Windows.Forms.Label                                  label51;
        private System.Windows.Forms.Label                                  label52;
        private System.Windows.Forms.Label                                  label53;
        private System.Windows.Forms.Label                                  label54;
        /// <summary>
        /// Page 3's triple panels run from 237 to 284 with no gap. The compression combo of channel
        /// c comes after panel 237 + 3 × (48 − c), the target combo after the next number and the
        /// name box after the one after that. Channel 40 gives panel261, panel262 and panel263.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel237;
        /// <summary>
        /// Page 3's name, target and compression controls, channels 48 down to 33, one
        /// compression–target–name triple per channel.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboCompressType48;
        private System.Windows.Forms.Panel                                  panel238;
        private System.Windows.Forms.ComboBox                               cboGetTarget48;
        private System.Windows.Forms.Panel                                  panel239;
        private System.Windows.Forms.TextBox                                txtCameraName48;
        private System.Windows.Forms.Panel                                  panel240;
        private System.Windows.Forms.ComboBox                               cboCompressType47;
        private System.Windows.Forms.Panel                                  panel241;
        private System.Windows.Forms.ComboBox                               cboGetTarget47;
        private System.Windows.Forms.Panel                                  panel242;
        private System.Windows.Forms.TextBox                                txtCameraName47;
        private System.Windows.Forms.Panel                                  panel243;
        private System.Windows.Forms.ComboBox                               cboCompressType46;
        private System.Windows.Forms.Panel                                  panel244;
        private System.Windows.Forms.ComboBox                               cboGetTarget46;
        private System.Windows.Forms.Panel                                  panel245;
        private System.Windows.Forms.TextBox                                txtCameraName46;
        private System.Windows.Forms.Panel                                  panel246;
        private System.Windows.Forms.ComboBox                               cboCompressType45;
        private System.Windows.Forms.Panel                                  panel247;
        private System.Windows.Forms.ComboBox                               cboGetTarget45;
        private System.Windows.Forms.Panel                                  panel248;
        private System.Windows.Forms.TextBox                                txtCameraName45;
        private System.Windows.Forms.Panel                                  panel249;
        private System.Windows.Forms.ComboBox                               cboCompressType44;
        private System.Windows.Forms.Panel                                  panel250;
        private System.Windows.Forms.ComboBox                               cboGetTarget44;
        private System.Windows.Forms.Panel                                  panel251;
        private System.Windows.Forms.TextBox                                txtCameraName44;
        private System.Windows.Forms.Panel                                  panel252;
        private System.Windows.Forms.ComboBox                               cboCompressType43;
        private System.Windows.Forms.Panel                                  panel253;
        private System.Windows.Forms.ComboBox                               cboGetTarget43;
        private System.Windows.Forms.Panel                                  panel254;
        private System.Windows.Forms.TextBox                                txtCameraName43;
        private System.Windows.Forms.Panel                                  panel255;
        private System.Windows.Forms.ComboBox                               cboCompressType42;
        private System.Windows.Forms.Panel                                  panel256;
        private System.Windows.Forms.ComboBox                               cboGetTarget42;
        private System.Windows.Forms.Panel                                  panel257;
        private System.Windows.Forms.TextBox                                txtCameraName42;
        private System.Windows.Forms.Panel                                  panel258;
        private System.Windows.Forms.ComboBox                               cboCompressType41;
        private System.Windows.Forms.Panel                                  panel259;
        private System.Windows.Forms.ComboBox                               cboGetTarget41;
        private System.Windows.Forms.Panel                                  panel260;
        private System.Windows.Forms.TextBox                                txtCameraName41;
        private System.Windows.Forms.Panel                                  panel261;
        private System.Windows.Forms.ComboBox                               cboCompressType40;
        private System.Windows.Forms.Panel                                  panel262;
        private System.Windows.Forms.ComboBox                               cboGetTarget40;
        private System.Windows.Forms.Panel                                  panel263;
        private System.Windows.Forms.TextBox                                txtCameraName40;
        private System.Windows.Forms.Panel                                  panel264;
        private System.Windows.Forms.ComboBox                               cboCompressType39;
        private System.Windows.Forms.Panel                                  panel265;
        private System.Windows.Forms.ComboBox                               cboGetTarget39;
        private System.Windows.Forms.Panel                                  panel266;
        private System.Windows.Forms.TextBox                                txtCameraName39;
        private System.Windows.Forms.Panel                                  panel267;
        private System.Windows.Forms.ComboBox                               cboCompressType38;
        private System.Windows.Forms.Panel                                  panel268;
        private System.Windows.Forms.ComboBox                               cboGetTarget38;
        private System.Windows.Forms.Panel                                  panel269;
        private System.Windows.Forms.TextBox                                txtCameraName38;
        private System.Windows.Forms.Panel                                  panel270;
        private System.Windows.Forms.ComboBox                               cboCompressType37;
        private System.Windows.Forms.Panel                                  panel271;
        private System.Windows.Forms.ComboBox                               cboGetTarget37;
        private System.Windows.Forms.Panel                                  panel272;
        private System.Windows.Forms.TextBox                                txtCameraName37;
        private System.Windows.Forms.Panel                                  panel273;
        private System.Windows.Forms.ComboBox                               cboCompressType36;
        private System.Windows.Forms.Panel                                  panel274;
        private System.Windows.Forms.ComboBox                               cboGetTarget36;
        private System.Windows.Forms.Panel                                  panel275;
        private System.Windows.Forms.TextBox                                txtCameraName36;
        private System.Windows.Forms.Panel                                  panel276;
        private System.Windows.Forms.ComboBox                               cboCompressType35;
        private System.Windows.Forms.Panel                                  panel277;
        private System.Windows.Forms.ComboBox                               cboGetTarget35;
        private System.Windows.Forms.Panel                                  panel278;
        private System.Windows.Forms.TextBox                                txtCameraName35;
        private System.Windows.Forms.Panel                                  panel279;
        private System.Windows.Forms.ComboBox                               cboCompressType34;
        private System.Windows.Forms.Panel                                  panel280;
        private System.Windows.Forms.ComboBox                               cboGetTarget34;
        private System.Windows.Forms.Panel                                  panel281;
        private System.Windows.Forms.TextBox                                txtCameraName34;
        private System.Windows.Forms.Panel                                  panel282;
        private System.Windows.Forms.ComboBox                               cboCompressType33;
        private System.Windows.Forms.Panel                                  panel283;
        private System.Windows.Forms.ComboBox                               cboGetTarget33;
        private System.Windows.Forms.Panel                                  panel284;
        /// <summary>
        /// The last triple on page 3, ending at panel284. That gives 284 − 237 + 1 = 48 panels,
        /// three for each of the sixteen channels.
        /// </summary>
        private System.Windows.Forms.TextBox                                txtCameraName33;
        /// <summary>
        /// The remaining three of page 3's lblTitle-style labels, declared after the channel rows.
        /// </summary>
        private System.Windows.Forms.Label                                  label55;
        private System.Windows.Forms.Label                                  label56;
        private System.Windows.Forms.Label                                  label57;
        /// <summary>
        /// Declared just before channel 33's pan-tilt combo, one number after the last triple
        /// panel. This matches panel188 on page 2, which also comes right after its page's triples.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel285;
        /// <summary>
        /// Channel 33's pan-tilt combo. Together with 48–34 above it makes the full run 33–48.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboPanTiltType33;
        /// <summary>
        /// Declared between page 3's last combo and page 4's table, just as panel189 comes right
        /// before tableLayoutPanel1. Going by declaration position only, these two panels are where
        /// pnlMain2 is on page 2.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel286;
        /// <summary>
        /// Page 4's table. Like tableLayoutPanel1, its name does not follow tblMain1 and tblMain2.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel                       tableLayoutPanel2;
        /// <summary>
        /// Page 4 repeats page 3's layout with every panel number 97 higher and every channel
        /// number 16 higher. The pan-tilt combo for channel c, from 64 down to 50, comes after
        /// panel 287 + (64 − c), so channel 55 gives panel296, matching panel199 before channel 39
        /// on page 3.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel287;
        /// <summary>
        /// Page 4's pan-tilt combos run from 64 down to 50, and channel 49's is declared on its own
        /// further down.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboPanTiltType64;
        private System.Windows.Forms.Panel                                  panel288;
        private System.Windows.Forms.ComboBox                               cboPanTiltType63;
        private System.Windows.Forms.Panel                                  panel289;
        private System.Windows.Forms.ComboBox                               cboPanTiltType62;
        private System.Windows.Forms.Panel                                  panel290;
        private System.Windows.Forms.ComboBox                               cboPanTiltType61;
        private System.Windows.Forms.Panel                                  panel291;
        private System.Windows.Forms.ComboBox                               cboPanTiltType60;
        private System.Windows.Forms.Panel                                  panel292;
        private System.Windows.Forms.ComboBox                               cboPanTiltType59;
        private System.Windows.Forms.Panel                                  panel293;
        private System.Windows.Forms.ComboBox                               cboPanTiltType58;
        private System.Windows.Forms.Panel                                  panel294;
        private System.Windows.Forms.ComboBox                               cboPanTiltType57;
        private System.Windows.Forms.Panel                                  panel295;
        private System.Windows.Forms.ComboBox                               cboPanTiltType56;
        private System.Windows.Forms.Panel                                  panel296;
        private System.Windows.Forms.ComboBox                               cboPanTiltType55;
        private System.Windows.Forms.Panel                                  panel297;
        private System.Windows.Forms.ComboBox                               cboPanTiltType54;
        private System.Windows.Forms.Panel                                  panel298;
        private System.Windows.Forms.ComboBox                               cboPanTiltType53;
        private System.Windows.Forms.Panel                                  panel299;
        private System.Windows.Forms.ComboBox                               cboPanTiltType52;
        private System.Windows.Forms.Panel                                  panel300;
        private System.Windows.Forms.ComboBox                               cboPanTiltType51;
        private System.Windows.Forms.Panel                                  panel301;
        private System.Windows.Forms.ComboBox                               cboPanTiltType50;
        /// <summary>
        /// The frame-rate combo for channel c comes after panel 302 + 2 × (64 − c), and the
        /// resolution combo after the next panel. Channel 49, the last pair, gives 302 + 30 =
        /// panel332 and then panel333.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel302;
        /// <summary>
        /// Page 4's resolution and frame-rate pairs, channels 64 down to 49, frame rate first.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboFrameRate64;
        private System.Windows.Forms.Panel                                  panel303;
        private System.Windows.Forms.ComboBox                               cboResolutionType64;
        private System.Windows.Forms.Panel                                  panel304;
        private System.Windows.Forms.ComboBox                               cboFrameRate63;
        private System.Windows.Forms.Panel                                  panel305;
        private System.Windows.Forms.ComboBox                               cboResolutionType63;
        private System.Windows.Forms.Panel                                  panel306;
        private System.Windows.Forms.ComboBox                               cboFrameRate62;
        private System.Windows.Forms.Panel                                  panel307;
        private System.Windows.Forms.ComboBox                               cboResolutionType62;
        private System.Windows.Forms.Panel                                  panel308;
        private System.Windows.Forms.ComboBox                               cboFrameRate61;
        private System.Windows.Forms.Panel                                  panel309;
        private System.Windows.Forms.ComboBox                               cboResolutionType61;
        private System.Windows.Forms.Panel                                  panel310;
        private System.Windows.Forms.ComboBox                               cboFrameRate60;
        private System.Windows.Forms.Panel                                  panel311;
        private System.Windows.Forms.ComboBox                               cboResolutionType60;
        private System.Windows.Forms.Panel                                  panel312;
        private System.Windows.Forms.ComboBox                               cboFrameRate59;
        private System.Windows.Forms.Panel                                  panel313;
        private System.Windows.Forms.ComboBox                               cboResolutionType59;
        private System.Windows.Forms.Panel                                  panel314;
        private System.Windows.Forms.ComboBox                               cboFrameRate58;
        private System.Windows.Forms.Panel                                  panel315;
        private System.Windows.Forms.ComboBox                               cboResolutionType58;
        private System.Windows.Forms.Panel                                  panel316;
        private System.Windows.Forms.ComboBox                               cboFrameRate57;
        private System.Windows.Forms.Panel                                  panel317;
        private System.Windows.Forms.ComboBox                               cboResolutionType57;
        private System.Windows.Forms.Panel                                  panel318;
        private System.Windows.Forms.ComboBox                               cboFrameRate56;
        private System.Windows.Forms.Panel                                  panel319;
        private System.Windows.Forms.ComboBox                               cboResolutionType56;
        private System.Windows.Forms.Panel                                  panel320;
        private System.Windows.Forms.ComboBox                               cboFrameRate55;
        private System.Windows.Forms.Panel                                  panel321;
        private System.Windows.Forms.ComboBox                               cboResolutionType55;
        private System.Windows.Forms.Panel                                  panel322;
        private System.Windows.Forms.ComboBox                               cboFrameRate54;
        private System.Windows.Forms.Panel                                  panel323;
        private System.Windows.Forms.ComboBox                               cboResolutionType54;
        private System.Windows.Forms.Panel                                  panel324;
        private System.Windows.Forms.ComboBox                               cboFrameRate53;
        private System.Windows.Forms.Panel                                  panel325;
        private System.Windows.Forms.ComboBox                               cboResolutionType53;
        private System.Windows.Forms.Panel                                  panel326;
        private System.Windows.Forms.ComboBox                               cboFrameRate52;
        private System.Windows.Forms.Panel                                  panel327;
        private System.Windows.Forms.ComboBox                               cboResolutionType52;
        private System.Windows.Forms.Panel                                  panel328;
        private System.Windows.Forms.ComboBox                               cboFrameRate51;
        private System.Windows.Forms.Panel                                  panel329;
        private System.Windows.Forms.ComboBox                               cboResolutionType51;
        private System.Windows.Forms.Panel                                  panel330;
        private System.Windows.Forms.ComboBox                               cboFrameRate50;
        private System.Windows.Forms.Panel                                  panel331;
        private System.Windows.Forms.ComboBox                               cboResolutionType50;
        private System.Windows.Forms.Panel                                  panel332;
        private System.Windows.Forms.ComboBox                               cboFrameRate49;
        private System.Windows.Forms.Panel                                  panel333;
        private System.Windows.Forms.ComboBox                               cboResolutionType49;
        /// <summary>
        /// IP address labels 64 down to 50. lblIpAddress49 is declared apart, next to label88.
        /// </summary>
        private System.Windows.Forms.Label                                  lblIpAddress64;
        private System.Windows.Forms.Label                                  lblIpAddress63;
        private System.Windows.Forms.Label                                  lblIpAddress62;
        private System.Windows.Forms.Label                                  lblIpAddress61;
        private System.Windows.Forms.Label                                  lblIpAddress60;
        private System.Windows.Forms.Label                                  lblIpAddress59;
        private System.Windows.Forms.Label                                  lblIpAddress58;
        private System.Windows.Forms.Label                                  lblIpAddress57;
        private System.Windows.Forms.Label                                  lblIpAddress56;
        private System.Windows.Forms.Label                                  lblIpAddress55;
        private System.Windows.Forms.Label                                  lblIpAddress54;
        private System.Windows.Forms.Label                                  lblIpAddress53;
        private System.Windows.Forms.Label                                  lblIpAddress52;
        private System.Windows.Forms.Label                                  lblIpAddress51;
        private System.Windows.Forms.Label                                  lblIpAddress50;
        /// <summary>
        /// Catalog name labels 64 down to 50. Channel 49's follows lblIpAddress49.
        /// </summary>
        private System.Windows.Forms.Label                                  lblDispCatalogName64;
        private System.Windows.Forms.Label                                  lblDispCatalogName63;
        private System.Windows.Forms.Label                                  lblDispCatalogName62;
        private System.Windows.Forms.Label                                  lblDispCatalogName61;
        private System.Windows.Forms.Label                                  lblDispCatalogName60;
        private System.Windows.Forms.Label                                  lblDispCatalogName59;
        private System.Windows.Forms.Label                                  lblDispCatalogName58;
        private System.Windows.Forms.Label                                  lblDispCatalogName57;
        private System.Windows.Forms.Label                                  lblDispCatalogName56;
        private System.Windows.Forms.Label                                  lblDispCatalogName55;
        private System.Windows.Forms.Label                                  lblDispCatalogName54;
        private System.Windows.Forms.Label                                  lblDispCatalogName53;
        private System.Windows.Forms.Label                                  lblDispCatalogName52;
        private System.Windows.Forms.Label                                  lblDispCatalogName51;
        private System.Windows.Forms.Label                                  lblDispCatalogName50;
        /// <summary>
        /// Page 4's column labels are label88, label107–label114 and label4, ten in all, the same
        /// count as on the other pages.
        /// </summary>
        private System.Windows.Forms.Label                                  label88;
        private System.Windows.Forms.Label                                  lblIpAddress49;
        private System.Windows.Forms.Label                                  lblDispCatalogName49;
        /// <summary>
        /// Channel labels 64 down to 49, all in one run.
        /// </summary>
        private System.Windows.Forms.Label                                  lblCh64;
        private System.Windows.Forms.Label                                  lblCh63;
        private System.Windows.Forms.Label                                  lblCh62;
        private System.Windows.Forms.Label                                  lblCh61;
        private System.Windows.Forms.Label                                  lblCh60;
        private System.Windows.Forms.Label                                  lblCh59;
        private System.Windows.Forms.Label                                  lblCh58;
        private System.Windows.Forms.Label                                  lblCh57;
        private System.Windows.Forms.Label                                  lblCh56;
        private System.Windows.Forms.Label                                  lblCh55;
        private System.Windows.Forms.Label                                  lblCh54;
        private System.Windows.Forms.Label                                  lblCh53;
        private System.Windows.Forms.Label                                  lblCh52;
        private System.Windows.Forms.Label                                  lblCh51;
        private System.Windows.Forms.Label                                  lblCh50;
        private System.Windows.Forms.Label                                  lblCh49;
        /// <summary>
        /// More of page 4's column labels, with a numbering jump from label88 to label107.
        /// </summary>
        private System.Windows.Forms.Label                                  label107;
        private System.Windows.Forms.Label                                  label108;
        private System.Windows.Forms.Label                                  label109;
        private System.Windows.Forms.Label                                  label110;
        private System.Windows.Forms.Label                                  label111;
        /// <summary>
        /// Page 4's triples run from panel334 to panel381. The compression combo of channel c comes
        /// after panel 334 + 3 × (64 − c). Channel 60 gives 334 + 12 = panel346, with its target
        /// combo after panel347 and its name box after panel348.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel334;
        /// <summary>
        /// Page 4's name, target and compression controls, channels 64 down to 49, one
        /// compression–target–name triple per channel.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboCompressType64;
        private System.Windows.Forms.Panel                                  panel335;
        private System.Windows.Forms.ComboBox                               cboGetTarget64;
        private System.Windows.Forms.Panel                                  panel336;
        private System.Windows.Forms.TextBox                                txtCameraName64;
        private System.Windows.Forms.Panel                                  panel337;
        private System.Windows.Forms.ComboBox                               cboCompressType63;
        private System.Windows.Forms.Panel                                  panel338;
        private System.Windows.Forms.ComboBox                               cboGetTarget63;
        private System.Windows.Forms.Panel                                  panel339;
        private System.Windows.Forms.TextBox                                txtCameraName63;
        private System.Windows.Forms.Panel                                  panel340;
        private System.Windows.Forms.ComboBox                               cboCompressType62;
        private System.Windows.Forms.Panel                                  panel341;
        private System.Windows.Forms.ComboBox                               cboGetTarget62;
        private System.Windows.Forms.Panel                                  panel342;
        private System.Windows.Forms.TextBox                                txtCameraName62;
        private System.Windows.Forms.Panel                                  panel343;
        private System.Windows.Forms.ComboBox                               cboCompressType61;
        private System.Windows.Forms.Panel                                  panel344;
        private System.Windows.Forms.ComboBox                               cboGetTarget61;
        private System.Windows.Forms.Panel                                  panel345;
        private System.Windows.Forms.TextBox                                txtCameraName61;
        private System.Windows.Forms.Panel                                  panel346;
        private System.Windows.Forms.ComboBox                               cboCompressType60;
        private System.Windows.Forms.Panel                                  panel347;
        private System.Windows.Forms.ComboBox                               cboGetTarget60;
        private System.Windows.Forms.Panel                                  panel348;
        private System.Windows.Forms.TextBox                                txtCameraName60;
        private System.Windows.Forms.Panel                                  panel349;
        private System.Windows.Forms.ComboBox                               cboCompressType59;
        private System.Windows.Forms.Panel                                  panel350;
        private System.Windows.Forms.ComboBox                               cboGetTarget59;
        private System.Windows.Forms.Panel                                  panel351;
        private System.Windows.Forms.TextBox                                txtCameraName59;
        private System.Windows.Forms.Panel                                  panel352;
        private System.Windows.Forms.ComboBox                               cboCompressType58;
        private System.Windows.Forms.Panel                                  panel353;
        private System.Windows.Forms.ComboBox                               cboGetTarget58;
        private System.Windows.Forms.Panel                                  panel354;
        private System.Windows.Forms.TextBox                                txtCameraName58;
        private System.Windows.Forms.Panel                                  panel355;
        private System.Windows.Forms.ComboBox                               cboCompressType57;
        private System.Windows.Forms.Panel                                  panel356;
        private System.Windows.Forms.ComboBox                               cboGetTarget57;
        private System.Windows.Forms.Panel                                  panel357;
        private System.Windows.Forms.TextBox                                txtCameraName57;
        private System.Windows.Forms.Panel                                  panel358;
        private System.Windows.Forms.ComboBox                               cboCompressType56;
        private System.Windows.Forms.Panel                                  panel359;
        private System.Windows.Forms.ComboBox                               cboGetTarget56;
        private System.Windows.Forms.Panel                                  panel360;
        private System.Windows.Forms.TextBox                                txtCameraName56;
        private System.Windows.Forms.Panel                                  panel361;
        private System.Windows.Forms.ComboBox                               cboCompressType55;
        private System.Windows.Forms.Panel                                  panel362;
        private System.Windows.Forms.ComboBox                               cboGetTarget55;
        private System.Windows.Forms.Panel                                  panel363;
        private System.Windows.Forms.TextBox                                txtCameraName55;
        private System.Windows.Forms.Panel                                  panel364;
        private System.Windows.Forms.ComboBox                               cboCompressType54;
        private System.Windows.Forms.Panel                                  panel365;
        private System.Windows.Forms.ComboBox                               cboGetTarget54;
        private System.Windows.Forms.Panel                                  panel366;
        private System.Windows.Forms.TextBox                                txtCameraName54;
        private System.Windows.Forms.Panel                                  panel367;
        private System.Windows.Forms.ComboBox                               cboCompressType53;
        private System.Windows.Forms.Panel                                  panel368;
        private System.Windows.Forms.ComboBox                               cboGetTarget53;
        private System.Windows.Forms.Panel                                  panel369;
        private System.Windows.Forms.TextBox                                txtCameraName53;
        private System.Windows.Forms.Panel                                  panel370;
        private System.Windows.Forms.ComboBox                               cboCompressType52;
        private System.Windows.Forms.Panel                                  panel371;
        private System.Windows.Forms.ComboBox                               cboGetTarget52;
        private System.Windows.Forms.Panel                                  panel372;
        private System.Windows.Forms.TextBox                                txtCameraName52;
        private System.Windows.Forms.Panel                                  panel373;
        private System.Windows.Forms.ComboBox                               cboCompressType51;
        private System.Windows.Forms.Panel                                  panel374;
        private System.Windows.Forms.ComboBox                               cboGetTarget51;
        private System.Windows.Forms.Panel                                  panel375;
        private System.Windows.Forms.TextBox                                txtCameraName51;
        private System.Windows.Forms.Panel                                  panel376;
        private System.Windows.Forms.ComboBox                               cboCompressType50;
        private System.Windows.Forms.Panel                                  panel377;
        private System.Windows.Forms.ComboBox                               cboGetTarget50;
        private System.Windows.Forms.Panel                                  panel378;
        private System.Windows.Forms.TextBox                                txtCameraName50;
        private System.Windows.Forms.Panel                                  panel379;
        private System.Windows.Forms.ComboBox                               cboCompressType49;
        private System.Windows.Forms.Panel                                  panel380;
        private System.Windows.Forms.ComboBox                               cboGetTarget49;
        private System.Windows.Forms.Panel                                  panel381;
        /// <summary>
        /// The last TextBox declared in the class. Page 4's triples end at panel381, and together
        /// with the three earlier pages there is one name box for each of the 64 channels.
        /// </summary>
        private System.Windows.Forms.TextBox                                txtCameraName49;
        /// <summary>
        /// The last three of page 4's title-style labels, declared after the channel rows.
        /// </summary>
        private System.Windows.Forms.Label                                  label112;
        private System.Windows.Forms.Label                                  label113;
        private System.Windows.Forms.Label                                  label114;
        /// <summary>
        /// Declared before channel 49's pan-tilt combo, one number after the last triple panel.
        /// This matches panel285 on page 3 and panel188 on page 2.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel382;
        /// <summary>
        /// Channel 49's pan-tilt combo. Together with 64–50 above it makes the full run 49–64.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboPanTiltType49;
        /// <summary>
        /// panel383 comes before cboStreamType01, and from here the stream panels keep step with
        /// channel number: the panel before cboStreamTypeNN is panel 382 + NN. Channel 01 gives
        /// panel383, channel 17 gives panel399 and channel 64 gives panel446.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel383;
        /// <summary>
        /// The stream-type combos for all four pages are declared at the end, in ascending order
        /// (01–16, 17–32, 33–48, 49–64). Each block of sixteen is followed by its page's column
        /// label. They are the tenth control in each channel row, so a channel is fully set up only
        /// once its stream-type combo is handled along with the other nine.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboStreamType01;
        private System.Windows.Forms.Panel                                  panel384;
        private System.Windows.Forms.ComboBox                               cboStreamType02;
        private System.Windows.Forms.Panel                                  panel385;
        private System.Windows.Forms.ComboBox                               cboStreamType03;
        private System.Windows.Forms.Panel                                  panel386;
        private System.Windows.Forms.ComboBox                               cboStreamType04;
        private System.Windows.Forms.Panel                                  panel387;
        private System.Windows.Forms.ComboBox                               cboStreamType05;
        private System.Windows.Forms.Panel                                  panel388;
        private System.Windows.Forms.ComboBox                               cboStreamType06;
        private System.Windows.Forms.Panel                                  panel389;
        private System.Windows.Forms.ComboBox                               cboStreamType07;
        private System.Windows.Forms.Panel                                  panel390;
        private System.Windows.Forms.ComboBox                               cboStreamType08;
        private System.Windows.Forms.Panel                                  panel391;
        private System.Windows.Forms.ComboBox                               cboStreamType09;
        private System.Windows.Forms.Panel                                  panel392;
        private System.Windows.Forms.ComboBox                               cboStreamType10;
        private System.Windows.Forms.Panel                                  panel393;
        private System.Windows.Forms.ComboBox                               cboStreamType11;
        private System.Windows.Forms.Panel                                  panel394;
        private System.Windows.Forms.ComboBox                               cboStreamType12;
        private System.Windows.Forms.Panel                                  panel395;
        private System.Windows.Forms.ComboBox                               cboStreamType13;
        private System.Windows.Forms.Panel                                  panel396;
        private System.Windows.Forms.ComboBox                               cboStreamType14;
        private System.Windows.Forms.Panel                                  panel397;
        private System.Windows.Forms.ComboBox                               cboStreamType15;
        private System.Windows.Forms.Panel                                  panel398;
        /// <summary>
        /// Channel 16's stream combo ends page 1's block. The panels 383 to 398 make sixteen, one
        /// before each of the combos 01 to 16, and label1 comes between this combo and panel399.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboStreamType16;
        /// <summary>
        /// Page 1's column label for the stream-type column, the tenth label next to
        /// lblTitle1–lblTitle9.
        /// </summary>
        private System.Windows.Forms.Label                                  label1;
        /// <summary>
        /// Each page's stream-column label is declared between the last combo of one block and the
        /// first panel of the next. label1 sits between cboStreamType16 and panel399, label2
        /// between cboStreamType32 and panel415, and label3 between cboStreamType48 and panel431.
        /// </summary>
        private System.Windows.Forms.Panel                                  panel399;
        /// <summary>
        /// Page 2's stream-type combos, 17–32.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboStreamType17;
        private System.Windows.Forms.Panel                                  panel400;
        private System.Windows.Forms.ComboBox                               cboStreamType18;
        private System.Windows.Forms.Panel                                  panel401;
        private System.Windows.Forms.ComboBox                               cboStreamType19;
        private System.Windows.Forms.Panel                                  panel402;
        private System.Windows.Forms.ComboBox                               cboStreamType20;
        private System.Windows.Forms.Panel                                  panel403;
        private System.Windows.Forms.ComboBox                               cboStreamType21;
        private System.Windows.Forms.Panel                                  panel404;
        private System.Windows.Forms.ComboBox                               cboStreamType22;
        private System.Windows.Forms.Panel                                  panel405;
        private System.Windows.Forms.ComboBox                               cboStreamType23;
        private System.Windows.Forms.Panel                                  panel406;
        private System.Windows.Forms.ComboBox                               cboStreamType24;
        private System.Windows.Forms.Panel                                  panel407;
        private System.Windows.Forms.ComboBox                               cboStreamType25;
        private System.Windows.Forms.Panel                                  panel408;
        private System.Windows.Forms.ComboBox                               cboStreamType26;
        private System.Windows.Forms.Panel                                  panel409;
        private System.Windows.Forms.ComboBox                               cboStreamType27;
        private System.Windows.Forms.Panel                                  panel410;
        private System.Windows.Forms.ComboBox                               cboStreamType28;
        private System.Windows.Forms.Panel                                  panel411;
        private System.Windows.Forms.ComboBox                               cboStreamType29;
        private System.Windows.Forms.Panel                                  panel412;
        private System.Windows.Forms.ComboBox                               cboStreamType30;
        private System.Windows.Forms.Panel                                  panel413;
        private System.Windows.Forms.ComboBox                               cboStreamType31;
        private System.Windows.Forms.Panel                                  panel414;
        private System.Windows.Forms.ComboBox                               cboStreamType32;
        /// <summary>
        /// Page 2's stream-type column label, the tenth next to lblTitle10–lblTitle18.
        /// </summary>
        private System.Windows.Forms.Label                                  label2;
        private System.Windows.Forms.Panel                                  panel415;
        /// <summary>
        /// Page 3's stream-type combos, 33–48.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboStreamType33;
        private System.Windows.Forms.Panel                                  panel416;
        private System.Windows.Forms.ComboBox                               cboStreamType34;
        private System.Windows.Forms.Panel                                  panel417;
        private System.Windows.Forms.ComboBox                               cboStreamType35;
        private System.Windows.Forms.Panel                                  panel418;
        private System.Windows.Forms.ComboBox                               cboStreamType36;
        private System.Windows.Forms.Panel                                  panel419;
        private System.Windows.Forms.ComboBox                               cboStreamType37;
        private System.Windows.Forms.Panel                                  panel420;
        private System.Windows.Forms.ComboBox                               cboStreamType38;
        private System.Windows.Forms.Panel                                  panel421;
        private System.Windows.Forms.ComboBox                               cboStreamType39;
        private System.Windows.Forms.Panel                                  panel422;
        private System.Windows.Forms.ComboBox                               cboStreamType40;
        private System.Windows.Forms.Panel                                  panel423;
        private System.Windows.Forms.ComboBox                               cboStreamType41;
        private System.Windows.Forms.Panel                                  panel424;
        private System.Windows.Forms.ComboBox                               cboStreamType42;
        private System.Windows.Forms.Panel                                  panel425;
        private System.Windows.Forms.ComboBox                               cboStreamType43;
        private System.Windows.Forms.Panel                                  panel426;
        private System.Windows.Forms.ComboBox                               cboStreamType44;
        private System.Windows.Forms.Panel                                  panel427;
        private System.Windows.Forms.ComboBox                               cboStreamType45;
        private System.Windows.Forms.Panel                                  panel428;
        private System.Windows.Forms.ComboBox                               cboStreamType46;
        private System.Windows.Forms.Panel                                  panel429;
        private System.Windows.Forms.ComboBox                               cboStreamType47;
        private System.Windows.Forms.Panel                                  panel430;
        /// <summary>
        /// Channel 48's stream combo comes after panel430, which is 382 + 48, and ends page 3's
        /// block of sixteen.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboStreamType48;
        /// <summary>
        /// Page 3's stream-type column label.
        /// </summary>
        private System.Windows.Forms.Label                                  label3;
        private System.Windows.Forms.Panel                                  panel431;
        /// <summary>
        /// Page 4's stream-type combos, 49–64.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboStreamType49;
        private System.Windows.Forms.Panel                                  panel432;
        private System.Windows.Forms.ComboBox                               cboStreamType50;
        private System.Windows.Forms.Panel                                  panel433;
        private System.Windows.Forms.ComboBox                               cboStreamType51;
        private System.Windows.Forms.Panel                                  panel434;
        private System.Windows.Forms.ComboBox                               cboStreamType52;
        private System.Windows.Forms.Panel                                  panel435;
        private System.Windows.Forms.ComboBox                               cboStreamType53;
        private System.Windows.Forms.Panel                                  panel436;
        private System.Windows.Forms.ComboBox                               cboStreamType54;
        private System.Windows.Forms.Panel                                  panel437;
        private System.Windows.Forms.ComboBox                               cboStreamType55;
        private System.Windows.Forms.Panel                                  panel438;
        private System.Windows.Forms.ComboBox                               cboStreamType56;
        private System.Windows.Forms.Panel                                  panel439;
        private System.Windows.Forms.ComboBox                               cboStreamType57;
        private System.Windows.Forms.Panel                                  panel440;
        private System.Windows.Forms.ComboBox                               cboStreamType58;
        private System.Windows.Forms.Panel                                  panel441;
        private System.Windows.Forms.ComboBox                               cboStreamType59;
        private System.Windows.Forms.Panel                                  panel442;
        private System.Windows.Forms.ComboBox                               cboStreamType60;
        private System.Windows.Forms.Panel                                  panel443;
        private System.Windows.Forms.ComboBox                               cboStreamType61;
        private System.Windows.Forms.Panel                                  panel444;
        private System.Windows.Forms.ComboBox                               cboStreamType62;
        private System.Windows.Forms.Panel                                  panel445;
        private System.Windows.Forms.ComboBox                               cboStreamType63;
        private System.Windows.Forms.Panel                                  panel446;
        /// <summary>
        /// The last combo declared in the class. Channel 64 comes first in page 4's pan-tilt,
        /// frame-rate, IP, catalog, channel-label and triple runs, but last in this ascending
        /// stream run.
        /// </summary>
        private System.Windows.Forms.ComboBox                               cboStreamType64;
        /// <summary>
        /// Page 4's stream-type column label, the last of the 40 column labels (4 pages × 10).
        /// </summary>
        private System.Windows.Forms.Label                                  label4;

        /// <summary>
        /// Starts at 0 like any int field until it is assigned. The controls stop at channel 64
        /// (DISP_MAX_CAMERA_COUNT), so any value above 64 has no rows left to show, and 0 means no
        /// channels. The constants above line up with page boundaries: 16 is one page, 32 is two
        /// pages and 64 is all four.
        /// </summary>
        private int _maxCameraCount;
    }
}
