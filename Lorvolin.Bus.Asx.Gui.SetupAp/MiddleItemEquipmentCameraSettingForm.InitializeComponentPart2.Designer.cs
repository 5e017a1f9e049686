namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// MiddleItemEquipmentCameraSettingForm フォーム
    /// </summary>
    public partial class MiddleItemEquipmentCameraSettingForm
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナーサポートに必要なメソッドです。このメソッドの内容をコードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentCameraSettingForm));
            this.panel341 = new System.Windows.Forms.Panel();
            this.cboGetTarget62 = new System.Windows.Forms.ComboBox();
            this.panel342 = new System.Windows.Forms.Panel();
            this.txtCameraName62 = new System.Windows.Forms.TextBox();
            this.panel343 = new System.Windows.Forms.Panel();
            this.cboCompressType61 = new System.Windows.Forms.ComboBox();
            this.panel344 = new System.Windows.Forms.Panel();
            this.cboGetTarget61 = new System.Windows.Forms.ComboBox();
            this.panel345 = new System.Windows.Forms.Panel();
            this.txtCameraName61 = new System.Windows.Forms.TextBox();
            this.panel346 = new System.Windows.Forms.Panel();
            this.cboCompressType60 = new System.Windows.Forms.ComboBox();
            this.panel347 = new System.Windows.Forms.Panel();
            this.cboGetTarget60 = new System.Windows.Forms.ComboBox();
            this.panel348 = new System.Windows.Forms.Panel();
            this.txtCameraName60 = new System.Windows.Forms.TextBox();
            this.panel349 = new System.Windows.Forms.Panel();
            this.cboCompressType59 = new System.Windows.Forms.ComboBox();
            this.panel350 = new System.Windows.Forms.Panel();
            this.cboGetTarget59 = new System.Windows.Forms.ComboBox();
            this.panel351 = new System.Windows.Forms.Panel();
            this.txtCameraName59 = new System.Windows.Forms.TextBox();
            this.panel352 = new System.Windows.Forms.Panel();
            this.cboCompressType58 = new System.Windows.Forms.ComboBox();
            this.panel353 = new System.Windows.Forms.Panel();
            this.cboGetTarget58 = new System.Windows.Forms.ComboBox();
            this.panel354 = new System.Windows.Forms.Panel();
            this.txtCameraName58 = new System.Windows.Forms.TextBox();
            this.panel355 = new System.Windows.Forms.Panel();
            this.cboCompressType57 = new System.Windows.Forms.ComboBox();
            this.panel356 = new System.Windows.Forms.Panel();
            this.cboGetTarget57 = new System.Windows.Forms.ComboBox();
            this.panel357 = new System.Windows.Forms.Panel();
            this.txtCameraName57 = new System.Windows.Forms.TextBox();
            this.panel358 = new System.Windows.Forms.Panel();
            this.cboCompressType56 = new System.Windows.Forms.ComboBox();
            this.panel359 = new System.Windows.Forms.Panel();
            this.cboGetTarget56 = new System.Windows.Forms.ComboBox();
            this.panel360 = new System.Windows.Forms.Panel();
            this.txtCameraName56 = new System.Windows.Forms.TextBox();
            this.panel361 = new System.Windows.Forms.Panel();
            this.cboCompressType55 = new System.Windows.Forms.ComboBox();
            this.panel362 = new System.Windows.Forms.Panel();
            this.cboGetTarget55 = new System.Windows.Forms.ComboBox();
            this.panel363 = new System.Windows.Forms.Panel();
            this.txtCameraName55 = new System.Windows.Forms.TextBox();
            this.panel364 = new System.Windows.Forms.Panel();
            this.cboCompressType54 = new System.Windows.Forms.ComboBox();
            this.panel365 = new System.Windows.Forms.Panel();
            this.cboGetTarget54 = new System.Windows.Forms.ComboBox();
            this.panel366 = new System.Windows.Forms.Panel();
            this.txtCameraName54 = new System.Windows.Forms.TextBox();
            this.panel367 = new System.Windows.Forms.Panel();
            this.cboCompressType53 = new System.Windows.Forms.ComboBox();
            this.panel368 = new System.Windows.Forms.Panel();
            this.cboGetTarget53 = new System.Windows.Forms.ComboBox();
            this.panel369 = new System.Windows.Forms.Panel();
            this.txtCameraName53 = new System.Windows.Forms.TextBox();
            this.panel370 = new System.Windows.Forms.Panel();
            this.cboCompressType52 = new System.Windows.Forms.ComboBox();
            this.panel371 = new System.Windows.Forms.Panel();
            this.cboGetTarget52 = new System.Windows.Forms.ComboBox();
            this.panel372 = new System.Windows.Forms.Panel();
            this.txtCameraName52 = new System.Windows.Forms.TextBox();
            this.panel373 = new System.Windows.Forms.Panel();
            this.cboCompressType51 = new System.Windows.Forms.ComboBox();
            this.panel374 = new System.Windows.Forms.Panel();
            this.cboGetTarget51 = new System.Windows.Forms.ComboBox();
            this.panel375 = new System.Windows.Forms.Panel();
            this.txtCameraName51 = new System.Windows.Forms.TextBox();
            this.panel376 = new System.Windows.Forms.Panel();
            this.cboCompressType50 = new System.Windows.Forms.ComboBox();
            this.panel377 = new System.Windows.Forms.Panel();
            this.cboGetTarget50 = new System.Windows.Forms.ComboBox();
            this.panel378 = new System.Windows.Forms.Panel();
            this.txtCameraName50 = new System.Windows.Forms.TextBox();
            this.panel379 = new System.Windows.Forms.Panel();
            this.cboCompressType49 = new System.Windows.Forms.ComboBox();
            this.panel380 = new System.Windows.Forms.Panel();
            this.cboGetTarget49 = new System.Windows.Forms.ComboBox();
            this.panel381 = new System.Windows.Forms.Panel();
            this.txtCameraName49 = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.panel382 = new System.Windows.Forms.Panel();
            this.cboPanTiltType49 = new System.Windows.Forms.ComboBox();
            this.pnlRegistButton = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.tabCameraList.SuspendLayout();
            this.tpgCameraListPage1.SuspendLayout();
            this.pnlMain1.SuspendLayout();
            this.tblMain1.SuspendLayout();
            this.panel383.SuspendLayout();
            this.panel384.SuspendLayout();
            this.panel385.SuspendLayout();
            this.panel386.SuspendLayout();
            this.panel387.SuspendLayout();
            this.panel388.SuspendLayout();
            this.panel389.SuspendLayout();
            this.panel390.SuspendLayout();
            this.panel391.SuspendLayout();
            this.panel392.SuspendLayout();
            this.panel393.SuspendLayout();
            this.panel394.SuspendLayout();
            this.panel395.SuspendLayout();
            this.panel396.SuspendLayout();
            this.panel397.SuspendLayout();
            this.panel398.SuspendLayout();
            this.panel172.SuspendLayout();
            this.panel171.SuspendLayout();
            this.panel170.SuspendLayout();
            this.panel169.SuspendLayout();
            this.panel168.SuspendLayout();
            this.panel167.SuspendLayout();
            this.panel166.SuspendLayout();
            this.panel165.SuspendLayout();
            this.panel164.SuspendLayout();
            this.panel163.SuspendLayout();
            this.panel162.SuspendLayout();
            this.panel161.SuspendLayout();
            this.panel160.SuspendLayout();
            this.panel159.SuspendLayout();
            this.panel158.SuspendLayout();
            this.panel47.SuspendLayout();
            this.panel46.SuspendLayout();
            this.panel44.SuspendLayout();
            this.panel43.SuspendLayout();
            this.panel40.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel37.SuspendLayout();
            this.panel36.SuspendLayout();
            this.panel33.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel121.SuspendLayout();
            this.panel120.SuspendLayout();
            this.panel117.SuspendLayout();
            this.panel114.SuspendLayout();
            this.panel113.SuspendLayout();
            this.panel110.SuspendLayout();
            this.panel107.SuspendLayout();
            this.panel106.SuspendLayout();
            this.panel103.SuspendLayout();
            this.panel100.SuspendLayout();
            this.panel99.SuspendLayout();
            this.panel96.SuspendLayout();
            this.panel93.SuspendLayout();
            this.panel92.SuspendLayout();
            this.panel89.SuspendLayout();
            this.panel86.SuspendLayout();
            this.panel85.SuspendLayout();
            this.panel82.SuspendLayout();
            this.panel79.SuspendLayout();
            this.panel78.SuspendLayout();
            this.panel75.SuspendLayout();
            this.panel72.SuspendLayout();
            this.panel71.SuspendLayout();
            this.panel68.SuspendLayout();
            this.panel65.SuspendLayout();
            this.panel64.SuspendLayout();
            this.panel61.SuspendLayout();
            this.panel58.SuspendLayout();
            this.panel57.SuspendLayout();
            this.panel54.SuspendLayout();
            this.panel49.SuspendLayout();
            this.panel48.SuspendLayout();
            this.panel45.SuspendLayout();
            this.panel42.SuspendLayout();
            this.panel41.SuspendLayout();
            this.panel38.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel34.SuspendLayout();
            this.pnlTitle04.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel27.SuspendLayout();
            this.pnlTitle03.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel20.SuspendLayout();
            this.pnlTitle02.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.pnlTitle01.SuspendLayout();
            this.panel157.SuspendLayout();
            this.tpgCameraListPage2.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            this.tblMain2.SuspendLayout();
            this.panel399.SuspendLayout();
            this.panel400.SuspendLayout();
            this.panel401.SuspendLayout();
            this.panel402.SuspendLayout();
            this.panel403.SuspendLayout();
            this.panel404.SuspendLayout();
            this.panel405.SuspendLayout();
            this.panel406.SuspendLayout();
            this.panel407.SuspendLayout();
            this.panel408.SuspendLayout();
            this.panel409.SuspendLayout();
            this.panel410.SuspendLayout();
            this.panel411.SuspendLayout();
            this.panel412.SuspendLayout();
            this.panel413.SuspendLayout();
            this.panel414.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel50.SuspendLayout();
            this.panel51.SuspendLayout();
            this.panel52.SuspendLayout();
            this.panel53.SuspendLayout();
            this.panel55.SuspendLayout();
            this.panel56.SuspendLayout();
            this.panel59.SuspendLayout();
            this.panel60.SuspendLayout();
            this.panel62.SuspendLayout();
            this.panel63.SuspendLayout();
            this.panel66.SuspendLayout();
            this.panel67.SuspendLayout();
            this.panel69.SuspendLayout();
            this.panel70.SuspendLayout();
            this.panel73.SuspendLayout();
            this.panel74.SuspendLayout();
            this.panel76.SuspendLayout();
            this.panel77.SuspendLayout();
            this.panel80.SuspendLayout();
            this.panel81.SuspendLayout();
            this.panel83.SuspendLayout();
            this.panel84.SuspendLayout();
            this.panel87.SuspendLayout();
            this.panel88.SuspendLayout();
            this.panel90.SuspendLayout();
            this.panel91.SuspendLayout();
            this.panel94.SuspendLayout();
            this.panel95.SuspendLayout();
            this.panel97.SuspendLayout();
            this.panel98.SuspendLayout();
            this.panel101.SuspendLayout();
            this.panel102.SuspendLayout();
            this.panel104.SuspendLayout();
            this.panel105.SuspendLayout();
            this.panel108.SuspendLayout();
            this.panel109.SuspendLayout();
            this.panel111.SuspendLayout();
            this.panel112.SuspendLayout();
            this.panel115.SuspendLayout();
            this.panel116.SuspendLayout();
            this.panel118.SuspendLayout();
            this.panel119.SuspendLayout();
            this.panel122.SuspendLayout();
            this.panel123.SuspendLayout();
            this.panel124.SuspendLayout();
            this.panel125.SuspendLayout();
            this.panel126.SuspendLayout();
            this.panel127.SuspendLayout();
            this.panel128.SuspendLayout();
            this.panel129.SuspendLayout();
            this.panel130.SuspendLayout();
            this.panel131.SuspendLayout();
            this.panel132.SuspendLayout();
            this.panel133.SuspendLayout();
            this.panel134.SuspendLayout();
            this.panel135.SuspendLayout();
            this.panel136.SuspendLayout();
            this.panel137.SuspendLayout();
            this.panel138.SuspendLayout();
            this.panel139.SuspendLayout();
            this.panel140.SuspendLayout();
            this.panel141.SuspendLayout();
            this.panel142.SuspendLayout();
            this.panel143.SuspendLayout();
            this.panel144.SuspendLayout();
            this.panel145.SuspendLayout();
            this.panel146.SuspendLayout();
            this.panel147.SuspendLayout();
            this.panel148.SuspendLayout();
            this.panel149.SuspendLayout();
            this.panel150.SuspendLayout();
            this.panel151.SuspendLayout();
            this.panel152.SuspendLayout();
            this.panel153.SuspendLayout();
            this.panel154.SuspendLayout();
            this.panel155.SuspendLayout();
            this.panel156.SuspendLayout();
            this.panel173.SuspendLayout();
            this.panel174.SuspendLayout();
            this.panel175.SuspendLayout();
            this.panel176.SuspendLayout();
            this.panel177.SuspendLayout();
            this.panel178.SuspendLayout();
            this.panel179.SuspendLayout();
            this.panel180.SuspendLayout();
            this.panel181.SuspendLayout();
            this.panel182.SuspendLayout();
            this.panel183.SuspendLayout();
            this.panel184.SuspendLayout();
            this.panel185.SuspendLayout();
            this.panel186.SuspendLayout();
            this.panel187.SuspendLayout();
            this.panel188.SuspendLayout();
            this.tpgCameraListPage3.SuspendLayout();
            this.panel189.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel415.SuspendLayout();
            this.panel416.SuspendLayout();
            this.panel417.SuspendLayout();
            this.panel418.SuspendLayout();
            this.panel419.SuspendLayout();
            this.panel420.SuspendLayout();
            this.panel421.SuspendLayout();
            this.panel422.SuspendLayout();
            this.panel423.SuspendLayout();
            this.panel424.SuspendLayout();
            this.panel425.SuspendLayout();
            this.panel426.SuspendLayout();
            this.panel427.SuspendLayout();
            this.panel428.SuspendLayout();
            this.panel429.SuspendLayout();
            this.panel430.SuspendLayout();
            this.panel190.SuspendLayout();
            this.panel191.SuspendLayout();
            this.panel192.SuspendLayout();
            this.panel193.SuspendLayout();
            this.panel194.SuspendLayout();
            this.panel195.SuspendLayout();
            this.panel196.SuspendLayout();
            this.panel197.SuspendLayout();
            this.panel198.SuspendLayout();
            this.panel199.SuspendLayout();
            this.panel200.SuspendLayout();
            this.panel201.SuspendLayout();
            this.panel202.SuspendLayout();
            this.panel203.SuspendLayout();
            this.panel204.SuspendLayout();
            this.panel205.SuspendLayout();
            this.panel206.SuspendLayout();
            this.panel207.SuspendLayout();
            this.panel208.SuspendLayout();
            this.panel209.SuspendLayout();
            this.panel210.SuspendLayout();
            this.panel211.SuspendLayout();
            this.panel212.SuspendLayout();
            this.panel213.SuspendLayout();
            this.panel214.SuspendLayout();
            this.panel215.SuspendLayout();
            this.panel216.SuspendLayout();
            this.panel217.SuspendLayout();
            this.panel218.SuspendLayout();
            this.panel219.SuspendLayout();
            this.panel220.SuspendLayout();
            this.panel221.SuspendLayout();
            this.panel222.SuspendLayout();
            this.panel223.SuspendLayout();
            this.panel224.SuspendLayout();
            this.panel225.SuspendLayout();
            this.panel226.SuspendLayout();
            this.panel227.SuspendLayout();
            this.panel228.SuspendLayout();
            this.panel229.SuspendLayout();
            this.panel230.SuspendLayout();
            this.panel231.SuspendLayout();
            this.panel232.SuspendLayout();
            this.panel233.SuspendLayout();
            this.panel234.SuspendLayout();
            this.panel235.SuspendLayout();
            this.panel236.SuspendLayout();
            this.panel237.SuspendLayout();
            this.panel238.SuspendLayout();
            this.panel239.SuspendLayout();
            this.panel240.SuspendLayout();
            this.panel241.SuspendLayout();
            this.panel242.SuspendLayout();
            this.panel243.SuspendLayout();
            this.panel244.SuspendLayout();
            this.panel245.SuspendLayout();
            this.panel246.SuspendLayout();
            this.panel247.SuspendLayout();
            this.panel248.SuspendLayout();
            this.panel249.SuspendLayout();
            this.panel250.SuspendLayout();
            this.panel251.SuspendLayout();
            this.panel252.SuspendLayout();
            this.panel253.SuspendLayout();
            this.panel254.SuspendLayout();
            this.panel255.SuspendLayout();
            this.panel256.SuspendLayout();
            this.panel257.SuspendLayout();
            this.panel258.SuspendLayout();
            this.panel259.SuspendLayout();
            this.panel260.SuspendLayout();
            this.panel261.SuspendLayout();
            this.panel262.SuspendLayout();
            this.panel263.SuspendLayout();
            this.panel264.SuspendLayout();
            this.panel265.SuspendLayout();
            this.panel266.SuspendLayout();
            this.panel267.SuspendLayout();
            this.panel268.SuspendLayout();
            this.panel269.SuspendLayout();
            this.panel270.SuspendLayout();
            this.panel271.SuspendLayout();
            this.panel272.SuspendLayout();
            this.panel273.SuspendLayout();
            this.panel274.SuspendLayout();
            this.panel275.SuspendLayout();
            this.panel276.SuspendLayout();
            this.panel277.SuspendLayout();
            this.panel278.SuspendLayout();
            this.panel279.SuspendLayout();
            this.panel280.SuspendLayout();
            this.panel281.SuspendLayout();
            this.panel282.SuspendLayout();
            this.panel283.SuspendLayout();
            this.panel284.SuspendLayout();
            this.panel285.SuspendLayout();
            this.tpgCameraListPage4.SuspendLayout();
            this.panel286.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel431.SuspendLayout();
            this.panel432.SuspendLayout();
            this.panel433.SuspendLayout();
            this.panel434.SuspendLayout();
            this.panel435.SuspendLayout();
            this.panel436.SuspendLayout();
            this.panel437.SuspendLayout();
            this.panel438.SuspendLayout();
            this.panel439.SuspendLayout();
            this.panel440.SuspendLayout();
            this.panel441.SuspendLayout();
            this.panel442.SuspendLayout();
            this.panel443.SuspendLayout();
            this.panel444.SuspendLayout();
            this.panel445.SuspendLayout();
            this.panel446.SuspendLayout();
            this.panel287.SuspendLayout();
            this.panel288.SuspendLayout();
            this.panel289.SuspendLayout();
            this.panel290.SuspendLayout();
            this.panel291.SuspendLayout();
            this.panel292.SuspendLayout();
            this.panel293.SuspendLayout();
            this.panel294.SuspendLayout();
            this.panel295.SuspendLayout();
            this.panel296.SuspendLayout();
            this.panel297.SuspendLayout();
            this.panel298.SuspendLayout();
            this.panel299.SuspendLayout();
            this.panel300.SuspendLayout();
            this.panel301.SuspendLayout();
            this.panel302.SuspendLayout();
            this.panel303.SuspendLayout();
            this.panel304.SuspendLayout();
            this.panel305.SuspendLayout();
            this.panel306.SuspendLayout();
            this.panel307.SuspendLayout();
            this.panel308.SuspendLayout();
            this.panel309.SuspendLayout();
            this.panel310.SuspendLayout();
            this.panel311.SuspendLayout();
            this.panel312.SuspendLayout();
            this.panel313.SuspendLayout();
            this.panel314.SuspendLayout();
            this.panel315.SuspendLayout();
            this.panel316.SuspendLayout();
            this.panel317.SuspendLayout();
            this.panel318.SuspendLayout();
            this.panel319.SuspendLayout();
            this.panel320.SuspendLayout();
            this.panel321.SuspendLayout();
            this.panel322.SuspendLayout();
            this.panel323.SuspendLayout();
            this.panel324.SuspendLayout();
            this.panel325.SuspendLayout();
            this.panel326.SuspendLayout();
            this.panel327.SuspendLayout();
            this.panel328.SuspendLayout();
            this.panel329.SuspendLayout();
            this.panel330.SuspendLayout();
            this.panel331.SuspendLayout();
            this.panel332.SuspendLayout();
            this.panel333.SuspendLayout();
            this.panel334.SuspendLayout();
            this.panel335.SuspendLayout();
            this.panel336.SuspendLayout();
            this.panel337.SuspendLayout();
            this.panel338.SuspendLayout();
            this.panel339.SuspendLayout();
            this.panel340.SuspendLayout();
            this.panel341.SuspendLayout();
            this.panel342.SuspendLayout();
            this.panel343.SuspendLayout();
            this.panel344.SuspendLayout();
            this.panel345.SuspendLayout();
            this.panel346.SuspendLayout();
            this.panel347.SuspendLayout();
            this.panel348.SuspendLayout();
            this.panel349.SuspendLayout();
            this.panel350.SuspendLayout();
            this.panel351.SuspendLayout();
            this.panel352.SuspendLayout();
            this.panel353.SuspendLayout();
            this.panel354.SuspendLayout();
            this.panel355.SuspendLayout();
            this.panel356.SuspendLayout();
            this.panel357.SuspendLayout();
            this.panel358.SuspendLayout();
            this.panel359.SuspendLayout();
            this.panel360.SuspendLayout();
            this.panel361.SuspendLayout();
            this.panel362.SuspendLayout();
            this.panel363.SuspendLayout();
            this.panel364.SuspendLayout();
            this.panel365.SuspendLayout();
            this.panel366.SuspendLayout();
            this.panel367.SuspendLayout();
            this.panel368.SuspendLayout();
            this.panel369.SuspendLayout();
            this.panel370.SuspendLayout();
            this.panel371.SuspendLayout();
            this.panel372.SuspendLayout();
            this.panel373.SuspendLayout();
            this.panel374.SuspendLayout();
            this.panel375.SuspendLayout();
            this.panel376.SuspendLayout();
            this.panel377.SuspendLayout();
            this.panel378.SuspendLayout();
            this.panel379.SuspendLayout();
            this.panel380.SuspendLayout();
            this.panel381.SuspendLayout();
            this.panel382.SuspendLayout();
            this.pnlRegistButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            this.splTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.splTop.Panel1.Controls.Add(this.lblTitle);
            // 
            // splTop.Panel2
            // 
            this.splTop.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BackGraund;
            this.splTop.Panel2.Controls.Add(this.tabCameraList);
            this.splTop.Panel2.Controls.Add(this.pnlRegistButton);
            this.splTop.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // tabCameraList
            // 
            this.tabCameraList.Controls.Add(this.tpgCameraListPage1);
            this.tabCameraList.Controls.Add(this.tpgCameraListPage2);
            this.tabCameraList.Controls.Add(this.tpgCameraListPage3);
            this.tabCameraList.Controls.Add(this.tpgCameraListPage4);
            resources.ApplyResources(this.tabCameraList, "tabCameraList");
            this.tabCameraList.Name = "tabCameraList";
            this.tabCameraList.SelectedIndex = 0;
            this.tabCameraList.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tpgCameraListPage1
            // 
            this.tpgCameraListPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.tpgCameraListPage1.Controls.Add(this.pnlMain1);
            resources.ApplyResources(this.tpgCameraListPage1, "tpgCameraListPage1");
            this.tpgCameraListPage1.Name = "tpgCameraListPage1";
            // 
            // pnlMain1
            // 
            resources.ApplyResources(this.pnlMain1, "pnlMain1");
            this.pnlMain1.Controls.Add(this.tblMain1);
            this.pnlMain1.Name = "pnlMain1";
            // 
            // tblMain1
            // 
            resources.ApplyResources(this.tblMain1, "tblMain1");
            this.tblMain1.Controls.Add(this.panel383, 8, 1);
            this.tblMain1.Controls.Add(this.panel384, 8, 2);
            this.tblMain1.Controls.Add(this.panel385, 8, 3);
            this.tblMain1.Controls.Add(this.panel386, 8, 4);
            this.tblMain1.Controls.Add(this.panel387, 8, 5);
            this.tblMain1.Controls.Add(this.panel388, 8, 6);
            this.tblMain1.Controls.Add(this.panel389, 8, 7);
            this.tblMain1.Controls.Add(this.panel390, 8, 8);
            this.tblMain1.Controls.Add(this.panel391, 8, 9);
            this.tblMain1.Controls.Add(this.panel392, 8, 10);
            this.tblMain1.Controls.Add(this.panel393, 8, 11);
            this.tblMain1.Controls.Add(this.panel394, 8, 12);
            this.tblMain1.Controls.Add(this.panel395, 8, 13);
            this.tblMain1.Controls.Add(this.panel396, 8, 14);
            this.tblMain1.Controls.Add(this.panel397, 8, 15);
            this.tblMain1.Controls.Add(this.panel398, 8, 16);
            this.tblMain1.Controls.Add(this.label1, 8, 0);
            this.tblMain1.Controls.Add(this.panel172, 3, 16);
            this.tblMain1.Controls.Add(this.panel171, 3, 15);
            this.tblMain1.Controls.Add(this.panel170, 3, 14);
            this.tblMain1.Controls.Add(this.panel169, 3, 13);
            this.tblMain1.Controls.Add(this.panel168, 3, 12);
            this.tblMain1.Controls.Add(this.panel167, 3, 11);
            this.tblMain1.Controls.Add(this.panel166, 3, 10);
            this.tblMain1.Controls.Add(this.panel165, 3, 9);
            this.tblMain1.Controls.Add(this.panel164, 3, 8);
            this.tblMain1.Controls.Add(this.panel163, 3, 7);
            this.tblMain1.Controls.Add(this.panel162, 3, 6);
            this.tblMain1.Controls.Add(this.panel161, 3, 5);
            this.tblMain1.Controls.Add(this.panel160, 3, 4);
            this.tblMain1.Controls.Add(this.panel159, 3, 3);
            this.tblMain1.Controls.Add(this.panel158, 3, 2);
            this.tblMain1.Controls.Add(this.panel47, 7, 16);
            this.tblMain1.Controls.Add(this.panel46, 6, 16);
            this.tblMain1.Controls.Add(this.panel44, 7, 15);
            this.tblMain1.Controls.Add(this.panel43, 6, 15);
            this.tblMain1.Controls.Add(this.panel40, 7, 14);
            this.tblMain1.Controls.Add(this.panel39, 6, 14);
            this.tblMain1.Controls.Add(this.panel37, 7, 13);
            this.tblMain1.Controls.Add(this.panel36, 6, 13);
            this.tblMain1.Controls.Add(this.panel33, 7, 12);
            this.tblMain1.Controls.Add(this.panel32, 6, 12);
            this.tblMain1.Controls.Add(this.panel30, 7, 11);
            this.tblMain1.Controls.Add(this.panel29, 6, 11);
            this.tblMain1.Controls.Add(this.panel26, 7, 10);
            this.tblMain1.Controls.Add(this.panel25, 6, 10);
            this.tblMain1.Controls.Add(this.panel23, 7, 9);
            this.tblMain1.Controls.Add(this.panel22, 6, 9);
            this.tblMain1.Controls.Add(this.panel19, 7, 8);
            this.tblMain1.Controls.Add(this.panel18, 6, 8);
            this.tblMain1.Controls.Add(this.panel16, 7, 7);
            this.tblMain1.Controls.Add(this.panel15, 6, 7);
            this.tblMain1.Controls.Add(this.panel14, 7, 6);
            this.tblMain1.Controls.Add(this.panel11, 6, 6);
            this.tblMain1.Controls.Add(this.panel10, 7, 5);
            this.tblMain1.Controls.Add(this.panel9, 6, 5);
            this.tblMain1.Controls.Add(this.panel8, 7, 4);
            this.tblMain1.Controls.Add(this.panel7, 6, 4);
            this.tblMain1.Controls.Add(this.panel6, 7, 3);
            this.tblMain1.Controls.Add(this.panel4, 6, 3);
            this.tblMain1.Controls.Add(this.panel3, 7, 2);
            this.tblMain1.Controls.Add(this.panel2, 6, 2);
            this.tblMain1.Controls.Add(this.panel5, 7, 1);
            this.tblMain1.Controls.Add(this.panel1, 6, 1);
            this.tblMain1.Controls.Add(this.lblIpAddress16, 9, 16);
            this.tblMain1.Controls.Add(this.lblIpAddress15, 9, 15);
            this.tblMain1.Controls.Add(this.lblIpAddress14, 9, 14);
            this.tblMain1.Controls.Add(this.lblIpAddress13, 9, 13);
            this.tblMain1.Controls.Add(this.lblIpAddress12, 9, 12);
            this.tblMain1.Controls.Add(this.lblIpAddress11, 9, 11);
            this.tblMain1.Controls.Add(this.lblIpAddress10, 9, 10);
            this.tblMain1.Controls.Add(this.lblIpAddress09, 9, 9);
            this.tblMain1.Controls.Add(this.lblIpAddress08, 9, 8);
            this.tblMain1.Controls.Add(this.lblIpAddress07, 9, 7);
            this.tblMain1.Controls.Add(this.lblIpAddress06, 9, 6);
            this.tblMain1.Controls.Add(this.lblIpAddress05, 9, 5);
            this.tblMain1.Controls.Add(this.lblIpAddress04, 9, 4);
            this.tblMain1.Controls.Add(this.lblIpAddress03, 9, 3);
            this.tblMain1.Controls.Add(this.lblIpAddress02, 9, 2);
            this.tblMain1.Controls.Add(this.lblDispCatalogName16, 2, 16);
            this.tblMain1.Controls.Add(this.lblDispCatalogName15, 2, 15);
            this.tblMain1.Controls.Add(this.lblDispCatalogName14, 2, 14);
            this.tblMain1.Controls.Add(this.lblDispCatalogName13, 2, 13);
            this.tblMain1.Controls.Add(this.lblDispCatalogName12, 2, 12);
            this.tblMain1.Controls.Add(this.lblDispCatalogName11, 2, 11);
            this.tblMain1.Controls.Add(this.lblDispCatalogName10, 2, 10);
            this.tblMain1.Controls.Add(this.lblDispCatalogName09, 2, 9);
            this.tblMain1.Controls.Add(this.lblDispCatalogName08, 2, 8);
            this.tblMain1.Controls.Add(this.lblDispCatalogName07, 2, 7);
            this.tblMain1.Controls.Add(this.lblDispCatalogName06, 2, 6);
            this.tblMain1.Controls.Add(this.lblDispCatalogName05, 2, 5);
            this.tblMain1.Controls.Add(this.lblDispCatalogName04, 2, 4);
            this.tblMain1.Controls.Add(this.lblDispCatalogName03, 2, 3);
            this.tblMain1.Controls.Add(this.lblDispCatalogName02, 2, 2);
            this.tblMain1.Controls.Add(this.lblTitle1, 0, 0);
            this.tblMain1.Controls.Add(this.lblIpAddress01, 9, 1);
            this.tblMain1.Controls.Add(this.lblDispCatalogName01, 2, 1);
            this.tblMain1.Controls.Add(this.lblCh16, 0, 16);
            this.tblMain1.Controls.Add(this.lblCh15, 0, 15);
            this.tblMain1.Controls.Add(this.lblCh14, 0, 14);
            this.tblMain1.Controls.Add(this.lblCh13, 0, 13);
            this.tblMain1.Controls.Add(this.lblCh12, 0, 12);
            this.tblMain1.Controls.Add(this.lblCh11, 0, 11);
            this.tblMain1.Controls.Add(this.lblCh10, 0, 10);
            this.tblMain1.Controls.Add(this.lblCh09, 0, 9);
            this.tblMain1.Controls.Add(this.lblCh08, 0, 8);
            this.tblMain1.Controls.Add(this.lblCh07, 0, 7);
            this.tblMain1.Controls.Add(this.lblCh06, 0, 6);
            this.tblMain1.Controls.Add(this.lblCh05, 0, 5);
            this.tblMain1.Controls.Add(this.lblCh04, 0, 4);
            this.tblMain1.Controls.Add(this.lblCh03, 0, 3);
            this.tblMain1.Controls.Add(this.lblCh02, 0, 2);
            this.tblMain1.Controls.Add(this.lblCh01, 0, 1);
            this.tblMain1.Controls.Add(this.lblTitle9, 9, 0);
            this.tblMain1.Controls.Add(this.lblTitle6, 5, 0);
            this.tblMain1.Controls.Add(this.lblTitle5, 4, 0);
            this.tblMain1.Controls.Add(this.lblTitle2, 1, 0);
            this.tblMain1.Controls.Add(this.lblTitle3, 2, 0);
            this.tblMain1.Controls.Add(this.panel121, 5, 16);
            this.tblMain1.Controls.Add(this.panel120, 4, 16);
            this.tblMain1.Controls.Add(this.panel117, 1, 16);
            this.tblMain1.Controls.Add(this.panel114, 5, 15);
            this.tblMain1.Controls.Add(this.panel113, 4, 15);
            this.tblMain1.Controls.Add(this.panel110, 1, 15);
            this.tblMain1.Controls.Add(this.panel107, 5, 14);
            this.tblMain1.Controls.Add(this.panel106, 4, 14);
            this.tblMain1.Controls.Add(this.panel103, 1, 14);
            this.tblMain1.Controls.Add(this.panel100, 5, 13);
            this.tblMain1.Controls.Add(this.panel99, 4, 13);
            this.tblMain1.Controls.Add(this.panel96, 1, 13);
            this.tblMain1.Controls.Add(this.panel93, 5, 12);
            this.tblMain1.Controls.Add(this.panel92, 4, 12);
            this.tblMain1.Controls.Add(this.panel89, 1, 12);
            this.tblMain1.Controls.Add(this.panel86, 5, 11);
            this.tblMain1.Controls.Add(this.panel85, 4, 11);
            this.tblMain1.Controls.Add(this.panel82, 1, 11);
            this.tblMain1.Controls.Add(this.panel79, 5, 10);
            this.tblMain1.Controls.Add(this.panel78, 4, 10);
            this.tblMain1.Controls.Add(this.panel75, 1, 10);
            this.tblMain1.Controls.Add(this.panel72, 5, 9);
            this.tblMain1.Controls.Add(this.panel71, 4, 9);
            this.tblMain1.Controls.Add(this.panel68, 1, 9);
            this.tblMain1.Controls.Add(this.panel65, 5, 8);
            this.tblMain1.Controls.Add(this.panel64, 4, 8);
            this.tblMain1.Controls.Add(this.panel61, 1, 8);
            this.tblMain1.Controls.Add(this.panel58, 5, 7);
            this.tblMain1.Controls.Add(this.panel57, 4, 7);
            this.tblMain1.Controls.Add(this.panel54, 1, 7);
            this.tblMain1.Controls.Add(this.panel49, 5, 6);
            this.tblMain1.Controls.Add(this.panel48, 4, 6);
            this.tblMain1.Controls.Add(this.panel45, 1, 6);
            this.tblMain1.Controls.Add(this.panel42, 5, 5);
            this.tblMain1.Controls.Add(this.panel41, 4, 5);
            this.tblMain1.Controls.Add(this.panel38, 1, 5);
            this.tblMain1.Controls.Add(this.panel35, 5, 4);
            this.tblMain1.Controls.Add(this.panel34, 4, 4);
            this.tblMain1.Controls.Add(this.pnlTitle04, 1, 4);
            this.tblMain1.Controls.Add(this.panel28, 5, 3);
            this.tblMain1.Controls.Add(this.panel27, 4, 3);
            this.tblMain1.Controls.Add(this.pnlTitle03, 1, 3);
            this.tblMain1.Controls.Add(this.panel21, 5, 2);
            this.tblMain1.Controls.Add(this.panel20, 4, 2);
            this.tblMain1.Controls.Add(this.pnlTitle02, 1, 2);
            this.tblMain1.Controls.Add(this.panel13, 5, 1);
            this.tblMain1.Controls.Add(this.panel12, 4, 1);
            this.tblMain1.Controls.Add(this.pnlTitle01, 1, 1);
            this.tblMain1.Controls.Add(this.lblTitle7, 6, 0);
            this.tblMain1.Controls.Add(this.lblTitle8, 7, 0);
            this.tblMain1.Controls.Add(this.lblTitle4, 3, 0);
            this.tblMain1.Controls.Add(this.panel157, 3, 1);
            this.tblMain1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblMain1.Name = "tblMain1";
            // 
            // panel383
            // 
            this.panel383.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel383.Controls.Add(this.cboStreamType01);
            resources.ApplyResources(this.panel383, "panel383");
            this.panel383.Name = "panel383";
            // 
            // cboStreamType01
            // 
            this.cboStreamType01.DisplayMember = "ItemName";
            this.cboStreamType01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType01, "cboStreamType01");
            this.cboStreamType01.FormattingEnabled = true;
            this.cboStreamType01.Name = "cboStreamType01";
            this.cboStreamType01.ValueMember = "ItemValue";
            // 
            // panel384
            // 
            this.panel384.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel384.Controls.Add(this.cboStreamType02);
            resources.ApplyResources(this.panel384, "panel384");
            this.panel384.Name = "panel384";
            // 
            // cboStreamType02
            // 
            this.cboStreamType02.DisplayMember = "ItemName";
            this.cboStreamType02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType02, "cboStreamType02");
            this.cboStreamType02.FormattingEnabled = true;
            this.cboStreamType02.Name = "cboStreamType02";
            this.cboStreamType02.ValueMember = "ItemValue";
            // 
            // panel385
            // 
            this.panel385.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel385.Controls.Add(this.cboStreamType03);
            resources.ApplyResources(this.panel385, "panel385");
            this.panel385.Name = "panel385";
            // 
            // cboStreamType03
            // 
            this.cboStreamType03.DisplayMember = "ItemName";
            this.cboStreamType03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType03, "cboStreamType03");
            this.cboStreamType03.FormattingEnabled = true;
            this.cboStreamType03.Name = "cboStreamType03";
            this.cboStreamType03.ValueMember = "ItemValue";
            // 
            // panel386
            // 
            this.panel386.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel386.Controls.Add(this.cboStreamType04);
            resources.ApplyResources(this.panel386, "panel386");
            this.panel386.Name = "panel386";
            // 
            // cboStreamType04
            // 
            this.cboStreamType04.DisplayMember = "ItemName";
            this.cboStreamType04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType04, "cboStreamType04");
            this.cboStreamType04.FormattingEnabled = true;
            this.cboStreamType04.Name = "cboStreamType04";
            this.cboStreamType04.ValueMember = "ItemValue";
            // 
            // panel387
            // 
            this.panel387.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel387.Controls.Add(this.cboStreamType05);
            resources.ApplyResources(this.panel387, "panel387");
            this.panel387.Name = "panel387";
            // 
            // cboStreamType05
            // 
            this.cboStreamType05.DisplayMember = "ItemName";
            this.cboStreamType05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType05, "cboStreamType05");
            this.cboStreamType05.FormattingEnabled = true;
            this.cboStreamType05.Name = "cboStreamType05";
            this.cboStreamType05.ValueMember = "ItemValue";
            // 
            // panel388
            // 
            this.panel388.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel388.Controls.Add(this.cboStreamType06);
            resources.ApplyResources(this.panel388, "panel388");
            this.panel388.Name = "panel388";
            // 
            // cboStreamType06
            // 
            this.cboStreamType06.DisplayMember = "ItemName";
            this.cboStreamType06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType06, "cboStreamType06");
            this.cboStreamType06.FormattingEnabled = true;
            this.cboStreamType06.Name = "cboStreamType06";
            this.cboStreamType06.ValueMember = "ItemValue";
            // 
            // panel389
            // 
            this.panel389.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel389.Controls.Add(this.cboStreamType07);
            resources.ApplyResources(this.panel389, "panel389");
            this.panel389.Name = "panel389";
            // 
            // cboStreamType07
            // 
            this.cboStreamType07.DisplayMember = "ItemName";
            this.cboStreamType07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType07, "cboStreamType07");
            this.cboStreamType07.FormattingEnabled = true;
            this.cboStreamType07.Name = "cboStreamType07";
            this.cboStreamType07.ValueMember = "ItemValue";
            // 
            // panel390
            // 
            this.panel390.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel390.Controls.Add(this.cboStreamType08);
            resources.ApplyResources(this.panel390, "panel390");
            this.panel390.Name = "panel390";
            // 
            // cboStreamType08
            // 
            this.cboStreamType08.DisplayMember = "ItemName";
            this.cboStreamType08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType08, "cboStreamType08");
            this.cboStreamType08.FormattingEnabled = true;
            this.cboStreamType08.Name = "cboStreamType08";
            this.cboStreamType08.ValueMember = "ItemValue";
            // 
            // panel391
            // 
            this.panel391.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel391.Controls.Add(this.cboStreamType09);
            resources.ApplyResources(this.panel391, "panel391");
            this.panel391.Name = "panel391";
            // 
            // cboStreamType09
            // 
            this.cboStreamType09.DisplayMember = "ItemName";
            this.cboStreamType09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType09, "cboStreamType09");
            this.cboStreamType09.FormattingEnabled = true;
            this.cboStreamType09.Name = "cboStreamType09";
            this.cboStreamType09.ValueMember = "ItemValue";
            // 
            // panel392
            // 
            this.panel392.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel392.Controls.Add(this.cboStreamType10);
            resources.ApplyResources(this.panel392, "panel392");
            this.panel392.Name = "panel392";
            // 
            // cboStreamType10
            // 
            this.cboStreamType10.DisplayMember = "ItemName";
            this.cboStreamType10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType10, "cboStreamType10");
            this.cboStreamType10.FormattingEnabled = true;
            this.cboStreamType10.Name = "cboStreamType10";
            this.cboStreamType10.ValueMember = "ItemValue";
            // 
            // panel393
            // 
            this.panel393.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel393.Controls.Add(this.cboStreamType11);
            resources.ApplyResources(this.panel393, "panel393");
            this.panel393.Name = "panel393";
            // 
            // cboStreamType11
            // 
            this.cboStreamType11.DisplayMember = "ItemName";
            this.cboStreamType11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType11, "cboStreamType11");
            this.cboStreamType11.FormattingEnabled = true;
            this.cboStreamType11.Name = "cboStreamType11";
            this.cboStreamType11.ValueMember = "ItemValue";
            // 
            // panel394
            // 
            this.panel394.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel394.Controls.Add(this.cboStreamType12);
            resources.ApplyResources(this.panel394, "panel394");
            this.panel394.Name = "panel394";
            // 
            // cboStreamType12
            // 
            this.cboStreamType12.DisplayMember = "ItemName";
            this.cboStreamType12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType12, "cboStreamType12");
            this.cboStreamType12.FormattingEnabled = true;
            this.cboStreamType12.Name = "cboStreamType12";
            this.cboStreamType12.ValueMember = "ItemValue";
            // 
            // panel395
            // 
            this.panel395.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel395.Controls.Add(this.cboStreamType13);
            resources.ApplyResources(this.panel395, "panel395");
            this.panel395.Name = "panel395";
            // 
            // cboStreamType13
            // 
            this.cboStreamType13.DisplayMember = "ItemName";
            this.cboStreamType13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType13, "cboStreamType13");
            this.cboStreamType13.FormattingEnabled = true;
            this.cboStreamType13.Name = "cboStreamType13";
            this.cboStreamType13.ValueMember = "ItemValue";
            // 
            // panel396
            // 
            this.panel396.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel396.Controls.Add(this.cboStreamType14);
            resources.ApplyResources(this.panel396, "panel396");
            this.panel396.Name = "panel396";
            // 
            // cboStreamType14
            // 
            this.cboStreamType14.DisplayMember = "ItemName";
            this.cboStreamType14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType14, "cboStreamType14");
            this.cboStreamType14.FormattingEnabled = true;
            this.cboStreamType14.Name = "cboStreamType14";
            this.cboStreamType14.ValueMember = "ItemValue";
            // 
            // panel397
            // 
            this.panel397.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel397.Controls.Add(this.cboStreamType15);
            resources.ApplyResources(this.panel397, "panel397");
            this.panel397.Name = "panel397";
            // 
            // cboStreamType15
            // 
            this.cboStreamType15.DisplayMember = "ItemName";
            this.cboStreamType15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType15, "cboStreamType15");
            this.cboStreamType15.FormattingEnabled = true;
            this.cboStreamType15.Name = "cboStreamType15";
            this.cboStreamType15.ValueMember = "ItemValue";
            // 
            // panel398
            // 
            this.panel398.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel398.Controls.Add(this.cboStreamType16);
            resources.ApplyResources(this.panel398, "panel398");
            this.panel398.Name = "panel398";
            // 
            // cboStreamType16
            // 
            this.cboStreamType16.DisplayMember = "ItemName";
            this.cboStreamType16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType16, "cboStreamType16");
            this.cboStreamType16.FormattingEnabled = true;
            this.cboStreamType16.Name = "cboStreamType16";
            this.cboStreamType16.ValueMember = "ItemValue";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // panel172
            // 
            this.panel172.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel172.Controls.Add(this.cboPanTiltType16);
            resources.ApplyResources(this.panel172, "panel172");
            this.panel172.Name = "panel172";
            // 
            // cboPanTiltType16
            // 
            this.cboPanTiltType16.DisplayMember = "ItemName";
            this.cboPanTiltType16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType16, "cboPanTiltType16");
            this.cboPanTiltType16.FormattingEnabled = true;
            this.cboPanTiltType16.Name = "cboPanTiltType16";
            this.cboPanTiltType16.ValueMember = "ItemValue";
            // 
            // panel171
            // 
            this.panel171.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel171.Controls.Add(this.cboPanTiltType15);
            resources.ApplyResources(this.panel171, "panel171");
            this.panel171.Name = "panel171";
            // 
            // cboPanTiltType15
            // 
            this.cboPanTiltType15.DisplayMember = "ItemName";
            this.cboPanTiltType15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType15, "cboPanTiltType15");
            this.cboPanTiltType15.FormattingEnabled = true;
            this.cboPanTiltType15.Name = "cboPanTiltType15";
            this.cboPanTiltType15.ValueMember = "ItemValue";
            // 
            // panel170
            // 
            this.panel170.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel170.Controls.Add(this.cboPanTiltType14);
            resources.ApplyResources(this.panel170, "panel170");
            this.panel170.Name = "panel170";
            // 
            // cboPanTiltType14
            // 
            this.cboPanTiltType14.DisplayMember = "ItemName";
            this.cboPanTiltType14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType14, "cboPanTiltType14");
            this.cboPanTiltType14.FormattingEnabled = true;
            this.cboPanTiltType14.Name = "cboPanTiltType14";
            this.cboPanTiltType14.ValueMember = "ItemValue";
            // 
            // panel169
            // 
            this.panel169.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel169.Controls.Add(this.cboPanTiltType13);
            resources.ApplyResources(this.panel169, "panel169");
            this.panel169.Name = "panel169";
            // 
            // cboPanTiltType13
            // 
            this.cboPanTiltType13.DisplayMember = "ItemName";
            this.cboPanTiltType13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType13, "cboPanTiltType13");
            this.cboPanTiltType13.FormattingEnabled = true;
            this.cboPanTiltType13.Name = "cboPanTiltType13";
            this.cboPanTiltType13.ValueMember = "ItemValue";
            // 
            // panel168
            // 
            this.panel168.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel168.Controls.Add(this.cboPanTiltType12);
            resources.ApplyResources(this.panel168, "panel168");
            this.panel168.Name = "panel168";
            // 
            // cboPanTiltType12
            // 
            this.cboPanTiltType12.DisplayMember = "ItemName";
            this.cboPanTiltType12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType12, "cboPanTiltType12");
            this.cboPanTiltType12.FormattingEnabled = true;
            this.cboPanTiltType12.Name = "cboPanTiltType12";
            this.cboPanTiltType12.ValueMember = "ItemValue";
            // 
            // panel167
            // 
            this.panel167.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel167.Controls.Add(this.cboPanTiltType11);
            resources.ApplyResources(this.panel167, "panel167");
            this.panel167.Name = "panel167";
            // 
            // cboPanTiltType11
            // 
            this.cboPanTiltType11.DisplayMember = "ItemName";
            this.cboPanTiltType11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType11, "cboPanTiltType11");
            this.cboPanTiltType11.FormattingEnabled = true;
            this.cboPanTiltType11.Name = "cboPanTiltType11";
            this.cboPanTiltType11.ValueMember = "ItemValue";
            // 
            // panel166
            // 
            this.panel166.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel166.Controls.Add(this.cboPanTiltType10);
            resources.ApplyResources(this.panel166, "panel166");
            this.panel166.Name = "panel166";
            // 
            // cboPanTiltType10
            // 
            this.cboPanTiltType10.DisplayMember = "ItemName";
            this.cboPanTiltType10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType10, "cboPanTiltType10");
            this.cboPanTiltType10.FormattingEnabled = true;
            this.cboPanTiltType10.Name = "cboPanTiltType10";
            this.cboPanTiltType10.ValueMember = "ItemValue";
            // 
            // panel165
            // 
            this.panel165.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel165.Controls.Add(this.cboPanTiltType09);
            resources.ApplyResources(this.panel165, "panel165");
            this.panel165.Name = "panel165";
            // 
            // cboPanTiltType09
            // 
            this.cboPanTiltType09.DisplayMember = "ItemName";
            this.cboPanTiltType09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType09, "cboPanTiltType09");
            this.cboPanTiltType09.FormattingEnabled = true;
            this.cboPanTiltType09.Name = "cboPanTiltType09";
            this.cboPanTiltType09.ValueMember = "ItemValue";
            // 
            // panel164
            // 
            this.panel164.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel164.Controls.Add(this.cboPanTiltType08);
            resources.ApplyResources(this.panel164, "panel164");
            this.panel164.Name = "panel164";
            // 
            // cboPanTiltType08
            // 
            this.cboPanTiltType08.DisplayMember = "ItemName";
            this.cboPanTiltType08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType08, "cboPanTiltType08");
            this.cboPanTiltType08.FormattingEnabled = true;
            this.cboPanTiltType08.Name = "cboPanTiltType08";
            this.cboPanTiltType08.ValueMember = "ItemValue";
            // 
            // panel163
            // 
            this.panel163.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel163.Controls.Add(this.cboPanTiltType07);
            resources.ApplyResources(this.panel163, "panel163");
            this.panel163.Name = "panel163";
            // 
            // cboPanTiltType07
            // 
            this.cboPanTiltType07.DisplayMember = "ItemName";
            this.cboPanTiltType07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType07, "cboPanTiltType07");
            this.cboPanTiltType07.FormattingEnabled = true;
            this.cboPanTiltType07.Name = "cboPanTiltType07";
            this.cboPanTiltType07.ValueMember = "ItemValue";
            // 
            // panel162
            // 
            this.panel162.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel162.Controls.Add(this.cboPanTiltType06);
            resources.ApplyResources(this.panel162, "panel162");
            this.panel162.Name = "panel162";
            // 
            // cboPanTiltType06
            // 
            this.cboPanTiltType06.DisplayMember = "ItemName";
            this.cboPanTiltType06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType06, "cboPanTiltType06");
            this.cboPanTiltType06.FormattingEnabled = true;
            this.cboPanTiltType06.Name = "cboPanTiltType06";
            this.cboPanTiltType06.ValueMember = "ItemValue";
            // 
            // panel161
            // 
            this.panel161.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel161.Controls.Add(this.cboPanTiltType05);
            resources.ApplyResources(this.panel161, "panel161");
            this.panel161.Name = "panel161";
            // 
            // cboPanTiltType05
            // 
            this.cboPanTiltType05.DisplayMember = "ItemName";
            this.cboPanTiltType05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType05, "cboPanTiltType05");
            this.cboPanTiltType05.FormattingEnabled = true;
            this.cboPanTiltType05.Name = "cboPanTiltType05";
            this.cboPanTiltType05.ValueMember = "ItemValue";
            // 
            // panel160
            // 
            this.panel160.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel160.Controls.Add(this.cboPanTiltType04);
            resources.ApplyResources(this.panel160, "panel160");
            this.panel160.Name = "panel160";
            // 
            // cboPanTiltType04
            // 
            this.cboPanTiltType04.DisplayMember = "ItemName";
            this.cboPanTiltType04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType04, "cboPanTiltType04");
            this.cboPanTiltType04.FormattingEnabled = true;
            this.cboPanTiltType04.Name = "cboPanTiltType04";
            this.cboPanTiltType04.ValueMember = "ItemValue";
            // 
            // panel159
            // 
            this.panel159.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel159.Controls.Add(this.cboPanTiltType03);
            resources.ApplyResources(this.panel159, "panel159");
            this.panel159.Name = "panel159";
            // 
            // cboPanTiltType03
            // 
            this.cboPanTiltType03.DisplayMember = "ItemName";
            this.cboPanTiltType03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType03, "cboPanTiltType03");
            this.cboPanTiltType03.FormattingEnabled = true;
            this.cboPanTiltType03.Name = "cboPanTiltType03";
            this.cboPanTiltType03.ValueMember = "ItemValue";
            // 
            // panel158
            // 
            this.panel158.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel158.Controls.Add(this.cboPanTiltType02);
            resources.ApplyResources(this.panel158, "panel158");
            this.panel158.Name = "panel158";
            // 
            // cboPanTiltType02
            // 
            this.cboPanTiltType02.DisplayMember = "ItemName";
            this.cboPanTiltType02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType02, "cboPanTiltType02");
            this.cboPanTiltType02.FormattingEnabled = true;
            this.cboPanTiltType02.Name = "cboPanTiltType02";
            this.cboPanTiltType02.ValueMember = "ItemValue";
            // 
            // panel47
            // 
            this.panel47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel47.Controls.Add(this.cboFrameRate16);
            resources.ApplyResources(this.panel47, "panel47");
            this.panel47.Name = "panel47";
            // 
            // cboFrameRate16
            // 
            this.cboFrameRate16.DisplayMember = "ItemName";
            this.cboFrameRate16.DropDownHeight = 500;
            this.cboFrameRate16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate16, "cboFrameRate16");
            this.cboFrameRate16.FormattingEnabled = true;
            this.cboFrameRate16.Name = "cboFrameRate16";
            this.cboFrameRate16.ValueMember = "ItemValue";
            // 
            // panel46
            // 
            this.panel46.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel46.Controls.Add(this.cboResolutionType16);
            resources.ApplyResources(this.panel46, "panel46");
            this.panel46.Name = "panel46";
            // 
            // cboResolutionType16
            // 
            this.cboResolutionType16.DisplayMember = "ItemName";
            this.cboResolutionType16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType16, "cboResolutionType16");
            this.cboResolutionType16.FormattingEnabled = true;
            this.cboResolutionType16.Name = "cboResolutionType16";
            this.cboResolutionType16.ValueMember = "ItemValue";
            // 
            // panel44
            // 
            this.panel44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel44.Controls.Add(this.cboFrameRate15);
            resources.ApplyResources(this.panel44, "panel44");
            this.panel44.Name = "panel44";
            // 
            // cboFrameRate15
            // 
            this.cboFrameRate15.DisplayMember = "ItemName";
            this.cboFrameRate15.DropDownHeight = 500;
            this.cboFrameRate15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate15, "cboFrameRate15");
            this.cboFrameRate15.FormattingEnabled = true;
            this.cboFrameRate15.Name = "cboFrameRate15";
            this.cboFrameRate15.ValueMember = "ItemValue";
            // 
            // panel43
            // 
            this.panel43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel43.Controls.Add(this.cboResolutionType15);
            resources.ApplyResources(this.panel43, "panel43");
            this.panel43.Name = "panel43";
            // 
            // cboResolutionType15
            // 
            this.cboResolutionType15.DisplayMember = "ItemName";
            this.cboResolutionType15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType15, "cboResolutionType15");
            this.cboResolutionType15.FormattingEnabled = true;
            this.cboResolutionType15.Name = "cboResolutionType15";
            this.cboResolutionType15.ValueMember = "ItemValue";
            // 
            // panel40
            // 
            this.panel40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel40.Controls.Add(this.cboFrameRate14);
            resources.ApplyResources(this.panel40, "panel40");
            this.panel40.Name = "panel40";
            // 
            // cboFrameRate14
            // 
            this.cboFrameRate14.DisplayMember = "ItemName";
            this.cboFrameRate14.DropDownHeight = 500;
            this.cboFrameRate14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate14, "cboFrameRate14");
            this.cboFrameRate14.FormattingEnabled = true;
            this.cboFrameRate14.Name = "cboFrameRate14";
            this.cboFrameRate14.ValueMember = "ItemValue";
            // 
            // panel39
            // 
            this.panel39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel39.Controls.Add(this.cboResolutionType14);
            resources.ApplyResources(this.panel39, "panel39");
            this.panel39.Name = "panel39";
            // 
            // cboResolutionType14
            // 
            this.cboResolutionType14.DisplayMember = "ItemName";
            this.cboResolutionType14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType14, "cboResolutionType14");
            this.cboResolutionType14.FormattingEnabled = true;
            this.cboResolutionType14.Name = "cboResolutionType14";
            this.cboResolutionType14.ValueMember = "ItemValue";
            // 
            // panel37
            // 
            this.panel37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel37.Controls.Add(this.cboFrameRate13);
            resources.ApplyResources(this.panel37, "panel37");
            this.panel37.Name = "panel37";
            // 
            // cboFrameRate13
            // 
            this.cboFrameRate13.DisplayMember = "ItemName";
            this.cboFrameRate13.DropDownHeight = 500;
            this.cboFrameRate13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate13, "cboFrameRate13");
            this.cboFrameRate13.FormattingEnabled = true;
            this.cboFrameRate13.Name = "cboFrameRate13";
            this.cboFrameRate13.ValueMember = "ItemValue";
            // 
            // panel36
            // 
            this.panel36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel36.Controls.Add(this.cboResolutionType13);
            resources.ApplyResources(this.panel36, "panel36");
            this.panel36.Name = "panel36";
            // 
            // cboResolutionType13
            // 
            this.cboResolutionType13.DisplayMember = "ItemName";
            this.cboResolutionType13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType13, "cboResolutionType13");
            this.cboResolutionType13.FormattingEnabled = true;
            this.cboResolutionType13.Name = "cboResolutionType13";
            this.cboResolutionType13.ValueMember = "ItemValue";
            // 
            // panel33
            // 
            this.panel33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel33.Controls.Add(this.cboFrameRate12);
        }

        #endregion
    }
}
