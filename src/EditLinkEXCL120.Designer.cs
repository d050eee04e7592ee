namespace sonar
{
    partial class EditLinkEXCL120
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditLinkEXCL120));
            this.label8 = new System.Windows.Forms.Label();
            this.iObj3 = new System.Windows.Forms.Label();
            this.iObj2 = new System.Windows.Forms.Label();
            this.iObj1 = new System.Windows.Forms.Label();
            this.fld_A_linkNr3 = new System.Windows.Forms.TextBox();
            this.fld_B_linkNr3 = new System.Windows.Forms.TextBox();
            this.fld_A_linkNr2 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tabObjects = new System.Windows.Forms.TabPage();
            this.fld_B_linkNr2 = new System.Windows.Forms.TextBox();
            this.fld_LinkNr3 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txt_Pos = new System.Windows.Forms.Label();
            this.fld_PosZ = new System.Windows.Forms.TextBox();
            this.fld_PosX = new System.Windows.Forms.TextBox();
            this.fld_PosY = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.fld_LinkName = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.fld_LinkNr1 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.fld_A_linkNr1 = new System.Windows.Forms.TextBox();
            this.fld_B_linkNr1 = new System.Windows.Forms.TextBox();
            this.fld_B_name = new System.Windows.Forms.TextBox();
            this.fld_A_name = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fld_A_Nr = new System.Windows.Forms.TextBox();
            this.fld_B_Nr = new System.Windows.Forms.TextBox();
            this.fld_B_class = new System.Windows.Forms.TextBox();
            this.fld_A_class = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_maxStrain = new System.Windows.Forms.Label();
            this.tabProperties = new System.Windows.Forms.TabPage();
            this.txt_unit_LinkConst_Sum = new System.Windows.Forms.Label();
            this.txt_unit_LinkConst_3 = new System.Windows.Forms.Label();
            this.txt_unit_LinkConst_2 = new System.Windows.Forms.Label();
            this.txt_unit_LinkConst_1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.fld_LinkConst3 = new System.Windows.Forms.TextBox();
            this.fld_LinkConst2 = new System.Windows.Forms.TextBox();
            this.fld_LinkConst1 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.fld_LinkFct = new System.Windows.Forms.TextBox();
            this.txt_unit_Elongation = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.fld_LinkElongation = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.fld_LinkType = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbo_LinkConst = new System.Windows.Forms.ComboBox();
            this.fld_DampingConst = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.fld_LinkConstSum = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabMatModel = new System.Windows.Forms.TabPage();
            this.txt_Emodul = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.fld_Emodul = new System.Windows.Forms.TextBox();
            this.checkBoxUnlimited = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txt_unit_StrengthLimit = new System.Windows.Forms.Label();
            this.fld_StrainLimit = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_actualStress = new System.Windows.Forms.Label();
            this.txt_yieldStrain = new System.Windows.Forms.Label();
            this.txt_tensileStrength = new System.Windows.Forms.Label();
            this.txt_yieldStrength = new System.Windows.Forms.Label();
            this.fld_actualYield = new System.Windows.Forms.TextBox();
            this.fld_maxStrain = new System.Windows.Forms.TextBox();
            this.fld_yieldStrain = new System.Windows.Forms.TextBox();
            this.fld_tensileStrength = new System.Windows.Forms.TextBox();
            this.fld_yieldStrength = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.fld_yieldModel = new System.Windows.Forms.TextBox();
            this.fld_matModel = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.tabObjects.SuspendLayout();
            this.tabProperties.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabMatModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(268, 170);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 13);
            this.label8.TabIndex = 136;
            this.label8.Text = "Link Index";
            // 
            // iObj3
            // 
            this.iObj3.AutoSize = true;
            this.iObj3.Location = new System.Drawing.Point(267, 229);
            this.iObj3.Name = "iObj3";
            this.iObj3.Size = new System.Drawing.Size(13, 13);
            this.iObj3.TabIndex = 134;
            this.iObj3.Text = "3";
            // 
            // iObj2
            // 
            this.iObj2.AutoSize = true;
            this.iObj2.Location = new System.Drawing.Point(267, 208);
            this.iObj2.Name = "iObj2";
            this.iObj2.Size = new System.Drawing.Size(13, 13);
            this.iObj2.TabIndex = 133;
            this.iObj2.Text = "2";
            // 
            // iObj1
            // 
            this.iObj1.AutoSize = true;
            this.iObj1.Location = new System.Drawing.Point(267, 187);
            this.iObj1.Name = "iObj1";
            this.iObj1.Size = new System.Drawing.Size(13, 13);
            this.iObj1.TabIndex = 132;
            this.iObj1.Text = "1";
            // 
            // fld_A_linkNr3
            // 
            this.fld_A_linkNr3.BackColor = System.Drawing.SystemColors.Control;
            this.fld_A_linkNr3.Location = new System.Drawing.Point(99, 226);
            this.fld_A_linkNr3.Name = "fld_A_linkNr3";
            this.fld_A_linkNr3.ReadOnly = true;
            this.fld_A_linkNr3.Size = new System.Drawing.Size(46, 20);
            this.fld_A_linkNr3.TabIndex = 129;
            // 
            // fld_B_linkNr3
            // 
            this.fld_B_linkNr3.BackColor = System.Drawing.SystemColors.Control;
            this.fld_B_linkNr3.Location = new System.Drawing.Point(181, 226);
            this.fld_B_linkNr3.Name = "fld_B_linkNr3";
            this.fld_B_linkNr3.ReadOnly = true;
            this.fld_B_linkNr3.Size = new System.Drawing.Size(45, 20);
            this.fld_B_linkNr3.TabIndex = 128;
            // 
            // fld_A_linkNr2
            // 
            this.fld_A_linkNr2.BackColor = System.Drawing.SystemColors.Control;
            this.fld_A_linkNr2.Location = new System.Drawing.Point(100, 205);
            this.fld_A_linkNr2.Name = "fld_A_linkNr2";
            this.fld_A_linkNr2.ReadOnly = true;
            this.fld_A_linkNr2.Size = new System.Drawing.Size(45, 20);
            this.fld_A_linkNr2.TabIndex = 127;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(169, 28);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(22, 13);
            this.label29.TabIndex = 125;
            this.label29.Text = ". . .";
            // 
            // tabObjects
            // 
            this.tabObjects.BackColor = System.Drawing.SystemColors.Control;
            this.tabObjects.Controls.Add(this.label8);
            this.tabObjects.Controls.Add(this.iObj3);
            this.tabObjects.Controls.Add(this.iObj2);
            this.tabObjects.Controls.Add(this.iObj1);
            this.tabObjects.Controls.Add(this.fld_A_linkNr3);
            this.tabObjects.Controls.Add(this.fld_B_linkNr3);
            this.tabObjects.Controls.Add(this.fld_A_linkNr2);
            this.tabObjects.Controls.Add(this.fld_B_linkNr2);
            this.tabObjects.Controls.Add(this.label29);
            this.tabObjects.Controls.Add(this.fld_LinkNr3);
            this.tabObjects.Controls.Add(this.label32);
            this.tabObjects.Controls.Add(this.label31);
            this.tabObjects.Controls.Add(this.label30);
            this.tabObjects.Controls.Add(this.txt_Pos);
            this.tabObjects.Controls.Add(this.fld_PosZ);
            this.tabObjects.Controls.Add(this.fld_PosX);
            this.tabObjects.Controls.Add(this.fld_PosY);
            this.tabObjects.Controls.Add(this.label28);
            this.tabObjects.Controls.Add(this.fld_LinkName);
            this.tabObjects.Controls.Add(this.label27);
            this.tabObjects.Controls.Add(this.fld_LinkNr1);
            this.tabObjects.Controls.Add(this.label26);
            this.tabObjects.Controls.Add(this.fld_A_linkNr1);
            this.tabObjects.Controls.Add(this.fld_B_linkNr1);
            this.tabObjects.Controls.Add(this.fld_B_name);
            this.tabObjects.Controls.Add(this.fld_A_name);
            this.tabObjects.Controls.Add(this.label3);
            this.tabObjects.Controls.Add(this.label6);
            this.tabObjects.Controls.Add(this.fld_A_Nr);
            this.tabObjects.Controls.Add(this.fld_B_Nr);
            this.tabObjects.Controls.Add(this.fld_B_class);
            this.tabObjects.Controls.Add(this.fld_A_class);
            this.tabObjects.Controls.Add(this.label4);
            this.tabObjects.Controls.Add(this.label37);
            this.tabObjects.Controls.Add(this.label10);
            this.tabObjects.Controls.Add(this.label9);
            this.tabObjects.Controls.Add(this.label5);
            this.tabObjects.Controls.Add(this.label2);
            this.tabObjects.Location = new System.Drawing.Point(4, 22);
            this.tabObjects.Name = "tabObjects";
            this.tabObjects.Padding = new System.Windows.Forms.Padding(3);
            this.tabObjects.Size = new System.Drawing.Size(352, 362);
            this.tabObjects.TabIndex = 0;
            this.tabObjects.Text = "Objects";
            // 
            // fld_B_linkNr2
            // 
            this.fld_B_linkNr2.BackColor = System.Drawing.SystemColors.Control;
            this.fld_B_linkNr2.Location = new System.Drawing.Point(181, 205);
            this.fld_B_linkNr2.Name = "fld_B_linkNr2";
            this.fld_B_linkNr2.ReadOnly = true;
            this.fld_B_linkNr2.Size = new System.Drawing.Size(45, 20);
            this.fld_B_linkNr2.TabIndex = 126;
            // 
            // fld_LinkNr3
            // 
            this.fld_LinkNr3.BackColor = System.Drawing.SystemColors.Control;
            this.fld_LinkNr3.Location = new System.Drawing.Point(195, 24);
            this.fld_LinkNr3.Name = "fld_LinkNr3";
            this.fld_LinkNr3.ReadOnly = true;
            this.fld_LinkNr3.Size = new System.Drawing.Size(66, 20);
            this.fld_LinkNr3.TabIndex = 124;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Location = new System.Drawing.Point(295, 273);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(12, 13);
            this.label32.TabIndex = 123;
            this.label32.Text = "z";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Location = new System.Drawing.Point(212, 273);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(12, 13);
            this.label31.TabIndex = 122;
            this.label31.Text = "y";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Location = new System.Drawing.Point(133, 273);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(12, 13);
            this.label30.TabIndex = 121;
            this.label30.Text = "x";
            // 
            // txt_Pos
            // 
            this.txt_Pos.AutoSize = true;
            this.txt_Pos.BackColor = System.Drawing.Color.Transparent;
            this.txt_Pos.Location = new System.Drawing.Point(68, 290);
            this.txt_Pos.Name = "txt_Pos";
            this.txt_Pos.Size = new System.Drawing.Size(21, 13);
            this.txt_Pos.TabIndex = 120;
            this.txt_Pos.Text = "[m]";
            // 
            // fld_PosZ
            // 
            this.fld_PosZ.BackColor = System.Drawing.SystemColors.Control;
            this.fld_PosZ.Location = new System.Drawing.Point(263, 287);
            this.fld_PosZ.Name = "fld_PosZ";
            this.fld_PosZ.ReadOnly = true;
            this.fld_PosZ.Size = new System.Drawing.Size(80, 20);
            this.fld_PosZ.TabIndex = 119;
            // 
            // fld_PosX
            // 
            this.fld_PosX.BackColor = System.Drawing.SystemColors.Control;
            this.fld_PosX.Location = new System.Drawing.Point(99, 287);
            this.fld_PosX.Name = "fld_PosX";
            this.fld_PosX.ReadOnly = true;
            this.fld_PosX.Size = new System.Drawing.Size(80, 20);
            this.fld_PosX.TabIndex = 118;
            // 
            // fld_PosY
            // 
            this.fld_PosY.BackColor = System.Drawing.SystemColors.Control;
            this.fld_PosY.Location = new System.Drawing.Point(181, 287);
            this.fld_PosY.Name = "fld_PosY";
            this.fld_PosY.ReadOnly = true;
            this.fld_PosY.Size = new System.Drawing.Size(80, 20);
            this.fld_PosY.TabIndex = 117;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 290);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(54, 26);
            this.label28.TabIndex = 116;
            this.label28.Text = "Link Pos. \r\n(avg.)";
            // 
            // fld_LinkName
            // 
            this.fld_LinkName.BackColor = System.Drawing.SystemColors.Window;
            this.fld_LinkName.Location = new System.Drawing.Point(99, 49);
            this.fld_LinkName.Name = "fld_LinkName";
            this.fld_LinkName.Size = new System.Drawing.Size(244, 20);
            this.fld_LinkName.TabIndex = 115;
            this.fld_LinkName.Leave += new System.EventHandler(this.fld_LinkName_Leave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(6, 52);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(58, 13);
            this.label27.TabIndex = 114;
            this.label27.Text = "Link Name";
            // 
            // fld_LinkNr1
            // 
            this.fld_LinkNr1.BackColor = System.Drawing.SystemColors.Control;
            this.fld_LinkNr1.Location = new System.Drawing.Point(99, 24);
            this.fld_LinkNr1.Name = "fld_LinkNr1";
            this.fld_LinkNr1.ReadOnly = true;
            this.fld_LinkNr1.Size = new System.Drawing.Size(66, 20);
            this.fld_LinkNr1.TabIndex = 113;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(6, 27);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(56, 13);
            this.label26.TabIndex = 112;
            this.label26.Text = "Link Index";
            // 
            // fld_A_linkNr1
            // 
            this.fld_A_linkNr1.BackColor = System.Drawing.SystemColors.Control;
            this.fld_A_linkNr1.Location = new System.Drawing.Point(99, 184);
            this.fld_A_linkNr1.Name = "fld_A_linkNr1";
            this.fld_A_linkNr1.ReadOnly = true;
            this.fld_A_linkNr1.Size = new System.Drawing.Size(45, 20);
            this.fld_A_linkNr1.TabIndex = 111;
            // 
            // fld_B_linkNr1
            // 
            this.fld_B_linkNr1.BackColor = System.Drawing.SystemColors.Control;
            this.fld_B_linkNr1.Location = new System.Drawing.Point(181, 184);
            this.fld_B_linkNr1.Name = "fld_B_linkNr1";
            this.fld_B_linkNr1.ReadOnly = true;
            this.fld_B_linkNr1.Size = new System.Drawing.Size(45, 20);
            this.fld_B_linkNr1.TabIndex = 110;
            // 
            // fld_B_name
            // 
            this.fld_B_name.BackColor = System.Drawing.SystemColors.Control;
            this.fld_B_name.Location = new System.Drawing.Point(181, 151);
            this.fld_B_name.Name = "fld_B_name";
            this.fld_B_name.ReadOnly = true;
            this.fld_B_name.Size = new System.Drawing.Size(80, 20);
            this.fld_B_name.TabIndex = 109;
            // 
            // fld_A_name
            // 
            this.fld_A_name.BackColor = System.Drawing.SystemColors.Control;
            this.fld_A_name.Location = new System.Drawing.Point(99, 151);
            this.fld_A_name.Name = "fld_A_name";
            this.fld_A_name.ReadOnly = true;
            this.fld_A_name.Size = new System.Drawing.Size(80, 20);
            this.fld_A_name.TabIndex = 108;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(6, 187);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 107;
            this.label3.Text = "Link Nr. in Obj.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(6, 154);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 106;
            this.label6.Text = "Object Name";
            // 
            // fld_A_Nr
            // 
            this.fld_A_Nr.BackColor = System.Drawing.SystemColors.Control;
            this.fld_A_Nr.Location = new System.Drawing.Point(99, 126);
            this.fld_A_Nr.Name = "fld_A_Nr";
            this.fld_A_Nr.ReadOnly = true;
            this.fld_A_Nr.Size = new System.Drawing.Size(80, 20);
            this.fld_A_Nr.TabIndex = 105;
            // 
            // fld_B_Nr
            // 
            this.fld_B_Nr.BackColor = System.Drawing.SystemColors.Control;
            this.fld_B_Nr.Location = new System.Drawing.Point(181, 126);
            this.fld_B_Nr.Name = "fld_B_Nr";
            this.fld_B_Nr.ReadOnly = true;
            this.fld_B_Nr.Size = new System.Drawing.Size(80, 20);
            this.fld_B_Nr.TabIndex = 104;
            // 
            // fld_B_class
            // 
            this.fld_B_class.BackColor = System.Drawing.SystemColors.Control;
            this.fld_B_class.Location = new System.Drawing.Point(181, 101);
            this.fld_B_class.Name = "fld_B_class";
            this.fld_B_class.ReadOnly = true;
            this.fld_B_class.Size = new System.Drawing.Size(80, 20);
            this.fld_B_class.TabIndex = 98;
            // 
            // fld_A_class
            // 
            this.fld_A_class.BackColor = System.Drawing.SystemColors.Control;
            this.fld_A_class.Location = new System.Drawing.Point(99, 101);
            this.fld_A_class.Name = "fld_A_class";
            this.fld_A_class.ReadOnly = true;
            this.fld_A_class.Size = new System.Drawing.Size(80, 20);
            this.fld_A_class.TabIndex = 97;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(183, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 95;
            this.label4.Text = "Object B";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Location = new System.Drawing.Point(101, 85);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(48, 13);
            this.label37.TabIndex = 94;
            this.label37.Text = "Object A";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(301, 109);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0, 13);
            this.label10.TabIndex = 53;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(6, 129);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 37;
            this.label9.Text = "Object Nr.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(144, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 33;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(6, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Object Class";
            // 
            // txt_maxStrain
            // 
            this.txt_maxStrain.AutoSize = true;
            this.txt_maxStrain.Location = new System.Drawing.Point(221, 271);
            this.txt_maxStrain.Name = "txt_maxStrain";
            this.txt_maxStrain.Size = new System.Drawing.Size(21, 13);
            this.txt_maxStrain.TabIndex = 17;
            this.txt_maxStrain.Text = "[m]";
            // 
            // tabProperties
            // 
            this.tabProperties.BackColor = System.Drawing.SystemColors.Control;
            this.tabProperties.Controls.Add(this.txt_unit_LinkConst_Sum);
            this.tabProperties.Controls.Add(this.txt_unit_LinkConst_3);
            this.tabProperties.Controls.Add(this.txt_unit_LinkConst_2);
            this.tabProperties.Controls.Add(this.txt_unit_LinkConst_1);
            this.tabProperties.Controls.Add(this.label11);
            this.tabProperties.Controls.Add(this.fld_LinkConst3);
            this.tabProperties.Controls.Add(this.fld_LinkConst2);
            this.tabProperties.Controls.Add(this.fld_LinkConst1);
            this.tabProperties.Controls.Add(this.label40);
            this.tabProperties.Controls.Add(this.fld_LinkFct);
            this.tabProperties.Controls.Add(this.txt_unit_Elongation);
            this.tabProperties.Controls.Add(this.label12);
            this.tabProperties.Controls.Add(this.fld_LinkElongation);
            this.tabProperties.Controls.Add(this.label7);
            this.tabProperties.Controls.Add(this.fld_LinkType);
            this.tabProperties.Controls.Add(this.label17);
            this.tabProperties.Controls.Add(this.cbo_LinkConst);
            this.tabProperties.Controls.Add(this.fld_DampingConst);
            this.tabProperties.Controls.Add(this.label15);
            this.tabProperties.Controls.Add(this.fld_LinkConstSum);
            this.tabProperties.Controls.Add(this.label14);
            this.tabProperties.Location = new System.Drawing.Point(4, 22);
            this.tabProperties.Name = "tabProperties";
            this.tabProperties.Padding = new System.Windows.Forms.Padding(3);
            this.tabProperties.Size = new System.Drawing.Size(352, 362);
            this.tabProperties.TabIndex = 3;
            this.tabProperties.Text = "Properties";
            // 
            // txt_unit_LinkConst_Sum
            // 
            this.txt_unit_LinkConst_Sum.AutoSize = true;
            this.txt_unit_LinkConst_Sum.BackColor = System.Drawing.Color.Transparent;
            this.txt_unit_LinkConst_Sum.Location = new System.Drawing.Point(256, 188);
            this.txt_unit_LinkConst_Sum.Name = "txt_unit_LinkConst_Sum";
            this.txt_unit_LinkConst_Sum.Size = new System.Drawing.Size(21, 13);
            this.txt_unit_LinkConst_Sum.TabIndex = 78;
            this.txt_unit_LinkConst_Sum.Text = "[m]";
            // 
            // txt_unit_LinkConst_3
            // 
            this.txt_unit_LinkConst_3.AutoSize = true;
            this.txt_unit_LinkConst_3.BackColor = System.Drawing.Color.Transparent;
            this.txt_unit_LinkConst_3.Location = new System.Drawing.Point(256, 164);
            this.txt_unit_LinkConst_3.Name = "txt_unit_LinkConst_3";
            this.txt_unit_LinkConst_3.Size = new System.Drawing.Size(21, 13);
            this.txt_unit_LinkConst_3.TabIndex = 77;
            this.txt_unit_LinkConst_3.Text = "[m]";
            // 
            // txt_unit_LinkConst_2
            // 
            this.txt_unit_LinkConst_2.AutoSize = true;
            this.txt_unit_LinkConst_2.BackColor = System.Drawing.Color.Transparent;
            this.txt_unit_LinkConst_2.Location = new System.Drawing.Point(256, 141);
            this.txt_unit_LinkConst_2.Name = "txt_unit_LinkConst_2";
            this.txt_unit_LinkConst_2.Size = new System.Drawing.Size(21, 13);
            this.txt_unit_LinkConst_2.TabIndex = 76;
            this.txt_unit_LinkConst_2.Text = "[m]";
            // 
            // txt_unit_LinkConst_1
            // 
            this.txt_unit_LinkConst_1.AutoSize = true;
            this.txt_unit_LinkConst_1.BackColor = System.Drawing.Color.Transparent;
            this.txt_unit_LinkConst_1.Location = new System.Drawing.Point(256, 118);
            this.txt_unit_LinkConst_1.Name = "txt_unit_LinkConst_1";
            this.txt_unit_LinkConst_1.Size = new System.Drawing.Size(21, 13);
            this.txt_unit_LinkConst_1.TabIndex = 75;
            this.txt_unit_LinkConst_1.Text = "[m]";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(6, 118);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 13);
            this.label11.TabIndex = 74;
            this.label11.Text = "Link Const. ";
            // 
            // fld_LinkConst3
            // 
            this.fld_LinkConst3.BackColor = System.Drawing.SystemColors.Control;
            this.fld_LinkConst3.Enabled = false;
            this.fld_LinkConst3.Location = new System.Drawing.Point(129, 161);
            this.fld_LinkConst3.Name = "fld_LinkConst3";
            this.fld_LinkConst3.ReadOnly = true;
            this.fld_LinkConst3.Size = new System.Drawing.Size(121, 20);
            this.fld_LinkConst3.TabIndex = 72;
            // 
            // fld_LinkConst2
            // 
            this.fld_LinkConst2.BackColor = System.Drawing.SystemColors.Control;
            this.fld_LinkConst2.Enabled = false;
            this.fld_LinkConst2.Location = new System.Drawing.Point(129, 138);
            this.fld_LinkConst2.Name = "fld_LinkConst2";
            this.fld_LinkConst2.ReadOnly = true;
            this.fld_LinkConst2.Size = new System.Drawing.Size(121, 20);
            this.fld_LinkConst2.TabIndex = 71;
            // 
            // fld_LinkConst1
            // 
            this.fld_LinkConst1.BackColor = System.Drawing.SystemColors.Control;
            this.fld_LinkConst1.Enabled = false;
            this.fld_LinkConst1.Location = new System.Drawing.Point(129, 115);
            this.fld_LinkConst1.Name = "fld_LinkConst1";
            this.fld_LinkConst1.ReadOnly = true;
            this.fld_LinkConst1.Size = new System.Drawing.Size(121, 20);
            this.fld_LinkConst1.TabIndex = 70;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Location = new System.Drawing.Point(6, 50);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(115, 13);
            this.label40.TabIndex = 69;
            this.label40.Text = "Link Combination ........";
            // 
            // fld_LinkFct
            // 
            this.fld_LinkFct.BackColor = System.Drawing.SystemColors.Control;
            this.fld_LinkFct.HideSelection = false;
            this.fld_LinkFct.Location = new System.Drawing.Point(129, 47);
            this.fld_LinkFct.Name = "fld_LinkFct";
            this.fld_LinkFct.ReadOnly = true;
            this.fld_LinkFct.Size = new System.Drawing.Size(121, 20);
            this.fld_LinkFct.TabIndex = 68;
            // 
            // txt_unit_Elongation
            // 
            this.txt_unit_Elongation.AutoSize = true;
            this.txt_unit_Elongation.BackColor = System.Drawing.Color.Transparent;
            this.txt_unit_Elongation.Location = new System.Drawing.Point(256, 254);
            this.txt_unit_Elongation.Name = "txt_unit_Elongation";
            this.txt_unit_Elongation.Size = new System.Drawing.Size(21, 13);
            this.txt_unit_Elongation.TabIndex = 63;
            this.txt_unit_Elongation.Text = "[m]";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(6, 254);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 26);
            this.label12.TabIndex = 60;
            this.label12.Text = "Link Elongation ...........\r\n(central)";
            // 
            // fld_LinkElongation
            // 
            this.fld_LinkElongation.BackColor = System.Drawing.SystemColors.Control;
            this.fld_LinkElongation.HideSelection = false;
            this.fld_LinkElongation.Location = new System.Drawing.Point(129, 251);
            this.fld_LinkElongation.Name = "fld_LinkElongation";
            this.fld_LinkElongation.ReadOnly = true;
            this.fld_LinkElongation.Size = new System.Drawing.Size(121, 20);
            this.fld_LinkElongation.TabIndex = 59;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(6, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 13);
            this.label7.TabIndex = 55;
            this.label7.Text = "Link Rate (Elasticity) ...";
            // 
            // fld_LinkType
            // 
            this.fld_LinkType.BackColor = System.Drawing.SystemColors.Control;
            this.fld_LinkType.HideSelection = false;
            this.fld_LinkType.Location = new System.Drawing.Point(129, 24);
            this.fld_LinkType.Name = "fld_LinkType";
            this.fld_LinkType.ReadOnly = true;
            this.fld_LinkType.Size = new System.Drawing.Size(121, 20);
            this.fld_LinkType.TabIndex = 54;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(6, 27);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(114, 13);
            this.label17.TabIndex = 45;
            this.label17.Text = "Link Type ...................";
            // 
            // cbo_LinkConst
            // 
            this.cbo_LinkConst.DropDownHeight = 200;
            this.cbo_LinkConst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_LinkConst.FormattingEnabled = true;
            this.cbo_LinkConst.IntegralHeight = false;
            this.cbo_LinkConst.Location = new System.Drawing.Point(129, 71);
            this.cbo_LinkConst.Name = "cbo_LinkConst";
            this.cbo_LinkConst.Size = new System.Drawing.Size(121, 21);
            this.cbo_LinkConst.TabIndex = 40;
            this.cbo_LinkConst.SelectedIndexChanged += new System.EventHandler(this.cbo_LinkConst_SelectedIndexChanged);
            // 
            // fld_DampingConst
            // 
            this.fld_DampingConst.BackColor = System.Drawing.SystemColors.Window;
            this.fld_DampingConst.HideSelection = false;
            this.fld_DampingConst.Location = new System.Drawing.Point(129, 208);
            this.fld_DampingConst.Name = "fld_DampingConst";
            this.fld_DampingConst.Size = new System.Drawing.Size(121, 20);
            this.fld_DampingConst.TabIndex = 38;
            this.fld_DampingConst.Leave += new System.EventHandler(this.fld_DampingConst_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(6, 211);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(82, 13);
            this.label15.TabIndex = 33;
            this.label15.Text = "Damping Const.";
            // 
            // fld_LinkConstSum
            // 
            this.fld_LinkConstSum.BackColor = System.Drawing.SystemColors.Control;
            this.fld_LinkConstSum.HideSelection = false;
            this.fld_LinkConstSum.Location = new System.Drawing.Point(129, 185);
            this.fld_LinkConstSum.Name = "fld_LinkConstSum";
            this.fld_LinkConstSum.ReadOnly = true;
            this.fld_LinkConstSum.Size = new System.Drawing.Size(121, 20);
            this.fld_LinkConstSum.TabIndex = 32;
            this.fld_LinkConstSum.Leave += new System.EventHandler(this.fld_LinkConst_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(6, 188);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 13);
            this.label14.TabIndex = 31;
            this.label14.Text = "Link Const. (Sum)";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabObjects);
            this.tabControl.Controls.Add(this.tabProperties);
            this.tabControl.Controls.Add(this.tabMatModel);
            this.tabControl.Location = new System.Drawing.Point(237, 108);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(360, 388);
            this.tabControl.TabIndex = 31;
            // 
            // tabMatModel
            // 
            this.tabMatModel.BackColor = System.Drawing.SystemColors.Control;
            this.tabMatModel.Controls.Add(this.txt_Emodul);
            this.tabMatModel.Controls.Add(this.label13);
            this.tabMatModel.Controls.Add(this.fld_Emodul);
            this.tabMatModel.Controls.Add(this.checkBoxUnlimited);
            this.tabMatModel.Controls.Add(this.label34);
            this.tabMatModel.Controls.Add(this.txt_unit_StrengthLimit);
            this.tabMatModel.Controls.Add(this.fld_StrainLimit);
            this.tabMatModel.Controls.Add(this.label16);
            this.tabMatModel.Controls.Add(this.txt_actualStress);
            this.tabMatModel.Controls.Add(this.txt_maxStrain);
            this.tabMatModel.Controls.Add(this.txt_yieldStrain);
            this.tabMatModel.Controls.Add(this.txt_tensileStrength);
            this.tabMatModel.Controls.Add(this.txt_yieldStrength);
            this.tabMatModel.Controls.Add(this.fld_actualYield);
            this.tabMatModel.Controls.Add(this.fld_maxStrain);
            this.tabMatModel.Controls.Add(this.fld_yieldStrain);
            this.tabMatModel.Controls.Add(this.fld_tensileStrength);
            this.tabMatModel.Controls.Add(this.fld_yieldStrength);
            this.tabMatModel.Controls.Add(this.label25);
            this.tabMatModel.Controls.Add(this.label24);
            this.tabMatModel.Controls.Add(this.label23);
            this.tabMatModel.Controls.Add(this.label22);
            this.tabMatModel.Controls.Add(this.label21);
            this.tabMatModel.Controls.Add(this.label20);
            this.tabMatModel.Controls.Add(this.fld_yieldModel);
            this.tabMatModel.Controls.Add(this.fld_matModel);
            this.tabMatModel.Controls.Add(this.label18);
            this.tabMatModel.Location = new System.Drawing.Point(4, 22);
            this.tabMatModel.Name = "tabMatModel";
            this.tabMatModel.Padding = new System.Windows.Forms.Padding(3);
            this.tabMatModel.Size = new System.Drawing.Size(352, 362);
            this.tabMatModel.TabIndex = 4;
            this.tabMatModel.Text = "Material Model";
            // 
            // txt_Emodul
            // 
            this.txt_Emodul.AutoSize = true;
            this.txt_Emodul.Location = new System.Drawing.Point(221, 330);
            this.txt_Emodul.Name = "txt_Emodul";
            this.txt_Emodul.Size = new System.Drawing.Size(40, 13);
            this.txt_Emodul.TabIndex = 81;
            this.txt_Emodul.Text = "[N/m2]";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(6, 330);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(78, 13);
            this.label13.TabIndex = 80;
            this.label13.Text = "young modulus";
            // 
            // fld_Emodul
            // 
            this.fld_Emodul.BackColor = System.Drawing.SystemColors.Control;
            this.fld_Emodul.Location = new System.Drawing.Point(114, 327);
            this.fld_Emodul.Name = "fld_Emodul";
            this.fld_Emodul.ReadOnly = true;
            this.fld_Emodul.Size = new System.Drawing.Size(101, 20);
            this.fld_Emodul.TabIndex = 79;
            // 
            // checkBoxUnlimited
            // 
            this.checkBoxUnlimited.AutoSize = true;
            this.checkBoxUnlimited.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxUnlimited.Location = new System.Drawing.Point(202, 293);
            this.checkBoxUnlimited.Name = "checkBoxUnlimited";
            this.checkBoxUnlimited.Size = new System.Drawing.Size(67, 17);
            this.checkBoxUnlimited.TabIndex = 75;
            this.checkBoxUnlimited.Text = "unlimited";
            this.checkBoxUnlimited.UseVisualStyleBackColor = false;
            this.checkBoxUnlimited.CheckedChanged += new System.EventHandler(this.checkBoxUnlimited_CheckedChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 20);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(335, 65);
            this.label34.TabIndex = 74;
            this.label34.Text = resources.GetString("label34.Text");
            // 
            // txt_unit_StrengthLimit
            // 
            this.txt_unit_StrengthLimit.AutoSize = true;
            this.txt_unit_StrengthLimit.BackColor = System.Drawing.Color.Transparent;
            this.txt_unit_StrengthLimit.Location = new System.Drawing.Point(167, 294);
            this.txt_unit_StrengthLimit.Name = "txt_unit_StrengthLimit";
            this.txt_unit_StrengthLimit.Size = new System.Drawing.Size(21, 13);
            this.txt_unit_StrengthLimit.TabIndex = 73;
            this.txt_unit_StrengthLimit.Text = "[%]";
            // 
            // fld_StrainLimit
            // 
            this.fld_StrainLimit.BackColor = System.Drawing.SystemColors.Control;
            this.fld_StrainLimit.Location = new System.Drawing.Point(114, 291);
            this.fld_StrainLimit.Name = "fld_StrainLimit";
            this.fld_StrainLimit.ReadOnly = true;
            this.fld_StrainLimit.Size = new System.Drawing.Size(47, 20);
            this.fld_StrainLimit.TabIndex = 72;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(6, 294);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 13);
            this.label16.TabIndex = 71;
            this.label16.Text = "strain limit";
            // 
            // txt_actualStress
            // 
            this.txt_actualStress.AutoSize = true;
            this.txt_actualStress.Location = new System.Drawing.Point(221, 217);
            this.txt_actualStress.Name = "txt_actualStress";
            this.txt_actualStress.Size = new System.Drawing.Size(21, 13);
            this.txt_actualStress.TabIndex = 18;
            this.txt_actualStress.Text = "[N]";
            // 
            // txt_yieldStrain
            // 
            this.txt_yieldStrain.AutoSize = true;
            this.txt_yieldStrain.Location = new System.Drawing.Point(221, 248);
            this.txt_yieldStrain.Name = "txt_yieldStrain";
            this.txt_yieldStrain.Size = new System.Drawing.Size(21, 13);
            this.txt_yieldStrain.TabIndex = 16;
            this.txt_yieldStrain.Text = "[m]";
            // 
            // txt_tensileStrength
            // 
            this.txt_tensileStrength.AutoSize = true;
            this.txt_tensileStrength.Location = new System.Drawing.Point(221, 191);
            this.txt_tensileStrength.Name = "txt_tensileStrength";
            this.txt_tensileStrength.Size = new System.Drawing.Size(21, 13);
            this.txt_tensileStrength.TabIndex = 15;
            this.txt_tensileStrength.Text = "[N]";
            // 
            // txt_yieldStrength
            // 
            this.txt_yieldStrength.AutoSize = true;
            this.txt_yieldStrength.Location = new System.Drawing.Point(221, 168);
            this.txt_yieldStrength.Name = "txt_yieldStrength";
            this.txt_yieldStrength.Size = new System.Drawing.Size(21, 13);
            this.txt_yieldStrength.TabIndex = 14;
            this.txt_yieldStrength.Text = "[N]";
            // 
            // fld_actualYield
            // 
            this.fld_actualYield.BackColor = System.Drawing.SystemColors.Control;
            this.fld_actualYield.Location = new System.Drawing.Point(114, 211);
            this.fld_actualYield.Name = "fld_actualYield";
            this.fld_actualYield.ReadOnly = true;
            this.fld_actualYield.Size = new System.Drawing.Size(101, 20);
            this.fld_actualYield.TabIndex = 13;
            // 
            // fld_maxStrain
            // 
            this.fld_maxStrain.BackColor = System.Drawing.SystemColors.Control;
            this.fld_maxStrain.Location = new System.Drawing.Point(114, 268);
            this.fld_maxStrain.Name = "fld_maxStrain";
            this.fld_maxStrain.ReadOnly = true;
            this.fld_maxStrain.Size = new System.Drawing.Size(101, 20);
            this.fld_maxStrain.TabIndex = 12;
            // 
            // fld_yieldStrain
            // 
            this.fld_yieldStrain.BackColor = System.Drawing.SystemColors.Control;
            this.fld_yieldStrain.Location = new System.Drawing.Point(114, 245);
            this.fld_yieldStrain.Name = "fld_yieldStrain";
            this.fld_yieldStrain.ReadOnly = true;
            this.fld_yieldStrain.Size = new System.Drawing.Size(101, 20);
            this.fld_yieldStrain.TabIndex = 11;
            // 
            // fld_tensileStrength
            // 
            this.fld_tensileStrength.BackColor = System.Drawing.SystemColors.Control;
            this.fld_tensileStrength.Location = new System.Drawing.Point(114, 188);
            this.fld_tensileStrength.Name = "fld_tensileStrength";
            this.fld_tensileStrength.ReadOnly = true;
            this.fld_tensileStrength.Size = new System.Drawing.Size(101, 20);
            this.fld_tensileStrength.TabIndex = 10;
            // 
            // fld_yieldStrength
            // 
            this.fld_yieldStrength.BackColor = System.Drawing.SystemColors.Control;
            this.fld_yieldStrength.Location = new System.Drawing.Point(114, 165);
            this.fld_yieldStrength.Name = "fld_yieldStrength";
            this.fld_yieldStrength.ReadOnly = true;
            this.fld_yieldStrength.Size = new System.Drawing.Size(101, 20);
            this.fld_yieldStrength.TabIndex = 9;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 271);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(100, 13);
            this.label25.TabIndex = 8;
            this.label25.Text = "strain max     ε_max";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 248);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(98, 13);
            this.label24.TabIndex = 7;
            this.label24.Text = "yield strain        ε_0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 214);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(99, 13);
            this.label23.TabIndex = 6;
            this.label23.Text = "actual  strength    σ";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 191);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(103, 13);
            this.label22.TabIndex = 5;
            this.label22.Text = "strength limit  σ_max";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 168);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(100, 13);
            this.label21.TabIndex = 4;
            this.label21.Text = "yield strength    σ_0";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 133);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 13);
            this.label20.TabIndex = 3;
            this.label20.Text = "yield model";
            // 
            // fld_yieldModel
            // 
            this.fld_yieldModel.BackColor = System.Drawing.SystemColors.Control;
            this.fld_yieldModel.Location = new System.Drawing.Point(114, 130);
            this.fld_yieldModel.Name = "fld_yieldModel";
            this.fld_yieldModel.ReadOnly = true;
            this.fld_yieldModel.Size = new System.Drawing.Size(214, 20);
            this.fld_yieldModel.TabIndex = 2;
            // 
            // fld_matModel
            // 
            this.fld_matModel.BackColor = System.Drawing.SystemColors.Control;
            this.fld_matModel.Location = new System.Drawing.Point(114, 107);
            this.fld_matModel.Name = "fld_matModel";
            this.fld_matModel.ReadOnly = true;
            this.fld_matModel.Size = new System.Drawing.Size(214, 20);
            this.fld_matModel.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 110);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(74, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "material model";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "unit system";
            // 
            // cbo_UnitSystem
            // 
            this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_UnitSystem.DropDownWidth = 170;
            this.cbo_UnitSystem.FormattingEnabled = true;
            this.cbo_UnitSystem.IntegralHeight = false;
            this.cbo_UnitSystem.Location = new System.Drawing.Point(70, 108);
            this.cbo_UnitSystem.Name = "cbo_UnitSystem";
            this.cbo_UnitSystem.Size = new System.Drawing.Size(157, 21);
            this.cbo_UnitSystem.TabIndex = 35;
            this.cbo_UnitSystem.TabStop = false;
            this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(441, 502);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 33;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(12, 150);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(215, 226);
            this.pictureBox1.TabIndex = 34;
            this.pictureBox1.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(522, 502);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 32;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 17);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(556, 65);
            this.label33.TabIndex = 37;
            this.label33.Text = resources.GetString("label33.Text");
            // 
            // EditLinkEXCL120
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 537);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbo_UnitSystem);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label33);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EditLinkEXCL120";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Display Link Combination (EXCL120)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.EditLinkEXCL120_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EditLinkExcl120_Paint);
            this.tabObjects.ResumeLayout(false);
            this.tabObjects.PerformLayout();
            this.tabProperties.ResumeLayout(false);
            this.tabProperties.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabMatModel.ResumeLayout(false);
            this.tabMatModel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label iObj3;
        private System.Windows.Forms.Label iObj2;
        private System.Windows.Forms.Label iObj1;
        private System.Windows.Forms.TextBox fld_A_linkNr3;
        private System.Windows.Forms.TextBox fld_B_linkNr3;
        private System.Windows.Forms.TextBox fld_A_linkNr2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabPage tabObjects;
        private System.Windows.Forms.TextBox fld_B_linkNr2;
        private System.Windows.Forms.TextBox fld_LinkNr3;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label txt_Pos;
        private System.Windows.Forms.TextBox fld_PosZ;
        private System.Windows.Forms.TextBox fld_PosX;
        private System.Windows.Forms.TextBox fld_PosY;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox fld_LinkName;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox fld_LinkNr1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox fld_A_linkNr1;
        private System.Windows.Forms.TextBox fld_B_linkNr1;
        private System.Windows.Forms.TextBox fld_B_name;
        private System.Windows.Forms.TextBox fld_A_name;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox fld_A_Nr;
        private System.Windows.Forms.TextBox fld_B_Nr;
        private System.Windows.Forms.TextBox fld_B_class;
        private System.Windows.Forms.TextBox fld_A_class;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label txt_maxStrain;
        private System.Windows.Forms.TabPage tabProperties;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox fld_LinkConst3;
        private System.Windows.Forms.TextBox fld_LinkConst2;
        private System.Windows.Forms.TextBox fld_LinkConst1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox fld_LinkFct;
        private System.Windows.Forms.Label txt_unit_Elongation;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox fld_LinkElongation;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox fld_LinkType;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbo_LinkConst;
        private System.Windows.Forms.TextBox fld_DampingConst;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox fld_LinkConstSum;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabMatModel;
        private System.Windows.Forms.CheckBox checkBoxUnlimited;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label txt_unit_StrengthLimit;
        private System.Windows.Forms.TextBox fld_StrainLimit;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label txt_actualStress;
        private System.Windows.Forms.Label txt_yieldStrain;
        private System.Windows.Forms.Label txt_tensileStrength;
        private System.Windows.Forms.Label txt_yieldStrength;
        private System.Windows.Forms.TextBox fld_actualYield;
        private System.Windows.Forms.TextBox fld_maxStrain;
        private System.Windows.Forms.TextBox fld_yieldStrain;
        private System.Windows.Forms.TextBox fld_tensileStrength;
        private System.Windows.Forms.TextBox fld_yieldStrength;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox fld_yieldModel;
        private System.Windows.Forms.TextBox fld_matModel;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbo_UnitSystem;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label txt_unit_LinkConst_Sum;
        private System.Windows.Forms.Label txt_unit_LinkConst_3;
        private System.Windows.Forms.Label txt_unit_LinkConst_2;
        private System.Windows.Forms.Label txt_unit_LinkConst_1;
        private System.Windows.Forms.Label txt_Emodul;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox fld_Emodul;
    }
}
