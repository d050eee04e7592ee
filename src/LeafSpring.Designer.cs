namespace sonar
{
    partial class LeafSpring
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeafSpring));
            this.label15 = new System.Windows.Forms.Label();
            this.combo_color = new System.Windows.Forms.ComboBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.combo_iActMethod = new System.Windows.Forms.ComboBox();
            this.combo_iActMode = new System.Windows.Forms.ComboBox();
            this.txt_C2 = new System.Windows.Forms.TextBox();
            this.txt_C1 = new System.Windows.Forms.TextBox();
            this.combo_C2 = new System.Windows.Forms.ComboBox();
            this.combo_C1 = new System.Windows.Forms.ComboBox();
            this.txt_nElem = new System.Windows.Forms.TextBox();
            this.txt_Gmodul = new System.Windows.Forms.TextBox();
            this.txt_Emodul = new System.Windows.Forms.TextBox();
            this.txt_density = new System.Windows.Forms.TextBox();
            this.txt_diam = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.fld_Gmodul = new System.Windows.Forms.TextBox();
            this.fld_Emodul = new System.Windows.Forms.TextBox();
            this.fld_density = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.fld_width = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.fld_nElem = new System.Windows.Forms.TextBox();
            this.fld_z2 = new System.Windows.Forms.TextBox();
            this.fld_y2 = new System.Windows.Forms.TextBox();
            this.fld_x2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txt_unit_z = new System.Windows.Forms.TextBox();
            this.txt_unit_y = new System.Windows.Forms.TextBox();
            this.fld_z1 = new System.Windows.Forms.TextBox();
            this.fld_y1 = new System.Windows.Forms.TextBox();
            this.fld_x1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txt_unit_x = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
            this.fld_thickness = new System.Windows.Forms.TextBox();
            this.fld_length = new System.Windows.Forms.TextBox();
            this.label_L = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.fld_normalVec_z = new System.Windows.Forms.TextBox();
            this.fld_normalVec_y = new System.Windows.Forms.TextBox();
            this.fld_normalVec_x = new System.Windows.Forms.TextBox();
            this.btn_TestSpring = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(18, 560);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(91, 13);
            this.label15.TabIndex = 210;
            this.label15.Text = "spring color .........";
            // 
            // combo_color
            // 
            this.combo_color.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combo_color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_color.FormattingEnabled = true;
            this.combo_color.Location = new System.Drawing.Point(115, 557);
            this.combo_color.Name = "combo_color";
            this.combo_color.Size = new System.Drawing.Size(121, 21);
            this.combo_color.TabIndex = 209;
            this.combo_color.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_color_DrawItem);
            this.combo_color.SelectedIndexChanged += new System.EventHandler(this.combo_color_SelectedIndexChanged);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Location = new System.Drawing.Point(242, 501);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(142, 13);
            this.textBox2.TabIndex = 208;
            this.textBox2.TabStop = false;
            this.textBox2.Text = "(interaction mechanism)";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(242, 524);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(142, 13);
            this.textBox1.TabIndex = 207;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "(elastic-plastic behaviour)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 524);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(94, 13);
            this.label14.TabIndex = 206;
            this.label14.Text = "interaction method";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(18, 501);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 13);
            this.label13.TabIndex = 205;
            this.label13.Text = "interaction mode";
            // 
            // combo_iActMethod
            // 
            this.combo_iActMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_iActMethod.FormattingEnabled = true;
            this.combo_iActMethod.Location = new System.Drawing.Point(115, 521);
            this.combo_iActMethod.Name = "combo_iActMethod";
            this.combo_iActMethod.Size = new System.Drawing.Size(121, 21);
            this.combo_iActMethod.TabIndex = 204;
            // 
            // combo_iActMode
            // 
            this.combo_iActMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_iActMode.FormattingEnabled = true;
            this.combo_iActMode.Location = new System.Drawing.Point(115, 498);
            this.combo_iActMode.Name = "combo_iActMode";
            this.combo_iActMode.Size = new System.Drawing.Size(121, 21);
            this.combo_iActMode.TabIndex = 203;
            // 
            // txt_C2
            // 
            this.txt_C2.BackColor = System.Drawing.SystemColors.Control;
            this.txt_C2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_C2.Location = new System.Drawing.Point(242, 478);
            this.txt_C2.Name = "txt_C2";
            this.txt_C2.ReadOnly = true;
            this.txt_C2.Size = new System.Drawing.Size(89, 13);
            this.txt_C2.TabIndex = 202;
            this.txt_C2.TabStop = false;
            this.txt_C2.Text = "(quadratic)";
            // 
            // txt_C1
            // 
            this.txt_C1.BackColor = System.Drawing.SystemColors.Control;
            this.txt_C1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_C1.Location = new System.Drawing.Point(242, 455);
            this.txt_C1.Name = "txt_C1";
            this.txt_C1.ReadOnly = true;
            this.txt_C1.Size = new System.Drawing.Size(77, 13);
            this.txt_C1.TabIndex = 201;
            this.txt_C1.TabStop = false;
            this.txt_C1.Text = "(linear)";
            // 
            // combo_C2
            // 
            this.combo_C2.DropDownHeight = 120;
            this.combo_C2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_C2.IntegralHeight = false;
            this.combo_C2.Location = new System.Drawing.Point(115, 475);
            this.combo_C2.MaxDropDownItems = 10;
            this.combo_C2.Name = "combo_C2";
            this.combo_C2.Size = new System.Drawing.Size(121, 21);
            this.combo_C2.TabIndex = 200;
            // 
            // combo_C1
            // 
            this.combo_C1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_C1.Location = new System.Drawing.Point(115, 452);
            this.combo_C1.MaxDropDownItems = 10;
            this.combo_C1.Name = "combo_C1";
            this.combo_C1.Size = new System.Drawing.Size(121, 21);
            this.combo_C1.TabIndex = 199;
            // 
            // txt_nElem
            // 
            this.txt_nElem.BackColor = System.Drawing.SystemColors.Control;
            this.txt_nElem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_nElem.Location = new System.Drawing.Point(201, 346);
            this.txt_nElem.Name = "txt_nElem";
            this.txt_nElem.ReadOnly = true;
            this.txt_nElem.Size = new System.Drawing.Size(158, 13);
            this.txt_nElem.TabIndex = 198;
            this.txt_nElem.TabStop = false;
            this.txt_nElem.Text = "(in length-direction)";
            // 
            // txt_Gmodul
            // 
            this.txt_Gmodul.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Gmodul.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Gmodul.Location = new System.Drawing.Point(201, 422);
            this.txt_Gmodul.Name = "txt_Gmodul";
            this.txt_Gmodul.ReadOnly = true;
            this.txt_Gmodul.Size = new System.Drawing.Size(93, 13);
            this.txt_Gmodul.TabIndex = 197;
            this.txt_Gmodul.TabStop = false;
            this.txt_Gmodul.Text = "[N/m2] = [Pa]";
            // 
            // txt_Emodul
            // 
            this.txt_Emodul.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Emodul.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Emodul.Location = new System.Drawing.Point(201, 400);
            this.txt_Emodul.Name = "txt_Emodul";
            this.txt_Emodul.ReadOnly = true;
            this.txt_Emodul.Size = new System.Drawing.Size(105, 13);
            this.txt_Emodul.TabIndex = 196;
            this.txt_Emodul.TabStop = false;
            this.txt_Emodul.Text = "[N/m2] = [Pa]";
            // 
            // txt_density
            // 
            this.txt_density.BackColor = System.Drawing.SystemColors.Control;
            this.txt_density.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_density.Location = new System.Drawing.Point(201, 378);
            this.txt_density.Name = "txt_density";
            this.txt_density.ReadOnly = true;
            this.txt_density.Size = new System.Drawing.Size(76, 13);
            this.txt_density.TabIndex = 195;
            this.txt_density.TabStop = false;
            this.txt_density.Text = "kg/m3";
            // 
            // txt_diam
            // 
            this.txt_diam.BackColor = System.Drawing.SystemColors.Control;
            this.txt_diam.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_diam.Location = new System.Drawing.Point(329, 306);
            this.txt_diam.Name = "txt_diam";
            this.txt_diam.ReadOnly = true;
            this.txt_diam.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_diam.Size = new System.Drawing.Size(29, 13);
            this.txt_diam.TabIndex = 194;
            this.txt_diam.TabStop = false;
            this.txt_diam.Text = "[m]";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(18, 478);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 13);
            this.label12.TabIndex = 193;
            this.label12.Text = "interaction const.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 455);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 13);
            this.label11.TabIndex = 192;
            this.label11.Text = "interaction const.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(18, 422);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 13);
            this.label10.TabIndex = 191;
            this.label10.Text = "shear modulus   G";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(18, 400);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 13);
            this.label9.TabIndex = 190;
            this.label9.Text = "young modulus  E";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 378);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 189;
            this.label8.Text = "density ............ ro";
            // 
            // fld_Gmodul
            // 
            this.fld_Gmodul.Location = new System.Drawing.Point(115, 419);
            this.fld_Gmodul.Name = "fld_Gmodul";
            this.fld_Gmodul.Size = new System.Drawing.Size(80, 20);
            this.fld_Gmodul.TabIndex = 188;
            this.fld_Gmodul.Leave += new System.EventHandler(this.fld_Gmodul_Leave);
            // 
            // fld_Emodul
            // 
            this.fld_Emodul.Location = new System.Drawing.Point(115, 397);
            this.fld_Emodul.Name = "fld_Emodul";
            this.fld_Emodul.Size = new System.Drawing.Size(80, 20);
            this.fld_Emodul.TabIndex = 187;
            this.fld_Emodul.Leave += new System.EventHandler(this.fld_Emodul_Leave);
            // 
            // fld_density
            // 
            this.fld_density.Location = new System.Drawing.Point(115, 375);
            this.fld_density.Name = "fld_density";
            this.fld_density.Size = new System.Drawing.Size(80, 20);
            this.fld_density.TabIndex = 186;
            this.fld_density.Leave += new System.EventHandler(this.fld_density_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 324);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 13);
            this.label7.TabIndex = 185;
            this.label7.Text = "dimension ..........";
            // 
            // fld_width
            // 
            this.fld_width.Location = new System.Drawing.Point(115, 321);
            this.fld_width.Name = "fld_width";
            this.fld_width.Size = new System.Drawing.Size(80, 20);
            this.fld_width.TabIndex = 184;
            this.fld_width.Leave += new System.EventHandler(this.fld_width_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 346);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 183;
            this.label6.Text = "number of elem. n";
            // 
            // fld_nElem
            // 
            this.fld_nElem.Location = new System.Drawing.Point(115, 343);
            this.fld_nElem.Name = "fld_nElem";
            this.fld_nElem.Size = new System.Drawing.Size(80, 20);
            this.fld_nElem.TabIndex = 182;
            this.fld_nElem.Leave += new System.EventHandler(this.fld_nElem_Leave);
            // 
            // fld_z2
            // 
            this.fld_z2.Location = new System.Drawing.Point(279, 241);
            this.fld_z2.Name = "fld_z2";
            this.fld_z2.Size = new System.Drawing.Size(80, 20);
            this.fld_z2.TabIndex = 181;
            this.fld_z2.Leave += new System.EventHandler(this.fld_z2_Leave);
            // 
            // fld_y2
            // 
            this.fld_y2.Location = new System.Drawing.Point(197, 241);
            this.fld_y2.Name = "fld_y2";
            this.fld_y2.ReadOnly = true;
            this.fld_y2.Size = new System.Drawing.Size(80, 20);
            this.fld_y2.TabIndex = 180;
            this.fld_y2.Leave += new System.EventHandler(this.fld_y2_Leave);
            // 
            // fld_x2
            // 
            this.fld_x2.Location = new System.Drawing.Point(115, 241);
            this.fld_x2.Name = "fld_x2";
            this.fld_x2.ReadOnly = true;
            this.fld_x2.Size = new System.Drawing.Size(80, 20);
            this.fld_x2.TabIndex = 179;
            this.fld_x2.Leave += new System.EventHandler(this.fld_x2_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 244);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 178;
            this.label5.Text = "Point 2 ...............";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(388, 554);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 177;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(469, 554);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(125, 24);
            this.btnOK.TabIndex = 176;
            this.btnOK.Text = "OK  create spring";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txt_unit_z
            // 
            this.txt_unit_z.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_z.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_z.Location = new System.Drawing.Point(312, 203);
            this.txt_unit_z.Name = "txt_unit_z";
            this.txt_unit_z.ReadOnly = true;
            this.txt_unit_z.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_z.TabIndex = 175;
            this.txt_unit_z.TabStop = false;
            this.txt_unit_z.Text = "[m]";
            // 
            // txt_unit_y
            // 
            this.txt_unit_y.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_y.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_y.Location = new System.Drawing.Point(232, 203);
            this.txt_unit_y.Name = "txt_unit_y";
            this.txt_unit_y.ReadOnly = true;
            this.txt_unit_y.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_y.TabIndex = 174;
            this.txt_unit_y.TabStop = false;
            this.txt_unit_y.Text = "[m]";
            // 
            // fld_z1
            // 
            this.fld_z1.Location = new System.Drawing.Point(279, 219);
            this.fld_z1.Name = "fld_z1";
            this.fld_z1.ReadOnly = true;
            this.fld_z1.Size = new System.Drawing.Size(80, 20);
            this.fld_z1.TabIndex = 173;
            this.fld_z1.Leave += new System.EventHandler(this.fld_z1_Leave);
            // 
            // fld_y1
            // 
            this.fld_y1.Location = new System.Drawing.Point(197, 219);
            this.fld_y1.Name = "fld_y1";
            this.fld_y1.ReadOnly = true;
            this.fld_y1.Size = new System.Drawing.Size(80, 20);
            this.fld_y1.TabIndex = 172;
            this.fld_y1.Leave += new System.EventHandler(this.fld_y1_Leave);
            // 
            // fld_x1
            // 
            this.fld_x1.Location = new System.Drawing.Point(115, 219);
            this.fld_x1.Name = "fld_x1";
            this.fld_x1.ReadOnly = true;
            this.fld_x1.Size = new System.Drawing.Size(80, 20);
            this.fld_x1.TabIndex = 171;
            this.fld_x1.Leave += new System.EventHandler(this.fld_x1_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(294, 203);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 13);
            this.label3.TabIndex = 170;
            this.label3.Text = "z";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(214, 203);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 13);
            this.label4.TabIndex = 169;
            this.label4.Text = "y";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(133, 203);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(12, 13);
            this.label37.TabIndex = 168;
            this.label37.Text = "x";
            // 
            // txt_unit_x
            // 
            this.txt_unit_x.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_x.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_x.Location = new System.Drawing.Point(151, 203);
            this.txt_unit_x.Name = "txt_unit_x";
            this.txt_unit_x.ReadOnly = true;
            this.txt_unit_x.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_x.TabIndex = 167;
            this.txt_unit_x.TabStop = false;
            this.txt_unit_x.Text = "[m]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 222);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 166;
            this.label2.Text = "Point 1 ...............";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(394, 203);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 165;
            this.label1.Text = "use unit system :";
            // 
            // cbo_UnitSystem
            // 
            this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_UnitSystem.DropDownWidth = 170;
            this.cbo_UnitSystem.FormattingEnabled = true;
            this.cbo_UnitSystem.Items.AddRange(new object[] {
            "m-kg-s  system",
            "cm-g-µs  system",
            "cm-g-s  system"});
            this.cbo_UnitSystem.Location = new System.Drawing.Point(388, 219);
            this.cbo_UnitSystem.Name = "cbo_UnitSystem";
            this.cbo_UnitSystem.Size = new System.Drawing.Size(206, 21);
            this.cbo_UnitSystem.TabIndex = 164;
            this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            // 
            // fld_thickness
            // 
            this.fld_thickness.Location = new System.Drawing.Point(197, 321);
            this.fld_thickness.Name = "fld_thickness";
            this.fld_thickness.Size = new System.Drawing.Size(80, 20);
            this.fld_thickness.TabIndex = 211;
            this.fld_thickness.Leave += new System.EventHandler(this.fld_thickness_Leave);
            // 
            // fld_length
            // 
            this.fld_length.Location = new System.Drawing.Point(279, 321);
            this.fld_length.Name = "fld_length";
            this.fld_length.Size = new System.Drawing.Size(80, 20);
            this.fld_length.TabIndex = 212;
            this.fld_length.Leave += new System.EventHandler(this.fld_length_Leave);
            // 
            // label_L
            // 
            this.label_L.AutoSize = true;
            this.label_L.Location = new System.Drawing.Point(279, 306);
            this.label_L.Name = "label_L";
            this.label_L.Size = new System.Drawing.Size(52, 13);
            this.label_L.TabIndex = 213;
            this.label_L.Text = "Length  L";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(115, 306);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 13);
            this.label17.TabIndex = 214;
            this.label17.Text = "Width  b";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(197, 306);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 13);
            this.label18.TabIndex = 215;
            this.label18.Text = "Thickness  d";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(18, 203);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(86, 13);
            this.label16.TabIndex = 216;
            this.label16.Text = "position in space";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(18, 265);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(91, 26);
            this.label19.TabIndex = 217;
            this.label19.Text = "normal vector on\r\nspring  N .............\r\n";
            // 
            // fld_normalVec_z
            // 
            this.fld_normalVec_z.Location = new System.Drawing.Point(279, 271);
            this.fld_normalVec_z.Name = "fld_normalVec_z";
            this.fld_normalVec_z.ReadOnly = true;
            this.fld_normalVec_z.Size = new System.Drawing.Size(80, 20);
            this.fld_normalVec_z.TabIndex = 220;
            this.fld_normalVec_z.Leave += new System.EventHandler(this.fld_normalVec_z_Leave);
            // 
            // fld_normalVec_y
            // 
            this.fld_normalVec_y.Location = new System.Drawing.Point(197, 271);
            this.fld_normalVec_y.Name = "fld_normalVec_y";
            this.fld_normalVec_y.ReadOnly = true;
            this.fld_normalVec_y.Size = new System.Drawing.Size(80, 20);
            this.fld_normalVec_y.TabIndex = 219;
            this.fld_normalVec_y.Leave += new System.EventHandler(this.fld_normalVec_y_Leave);
            // 
            // fld_normalVec_x
            // 
            this.fld_normalVec_x.Location = new System.Drawing.Point(115, 271);
            this.fld_normalVec_x.Name = "fld_normalVec_x";
            this.fld_normalVec_x.ReadOnly = true;
            this.fld_normalVec_x.Size = new System.Drawing.Size(80, 20);
            this.fld_normalVec_x.TabIndex = 218;
            this.fld_normalVec_x.Leave += new System.EventHandler(this.fld_normalVec_x_Leave);
            // 
            // btn_TestSpring
            // 
            this.btn_TestSpring.Location = new System.Drawing.Point(388, 156);
            this.btn_TestSpring.Name = "btn_TestSpring";
            this.btn_TestSpring.Size = new System.Drawing.Size(206, 24);
            this.btn_TestSpring.TabIndex = 221;
            this.btn_TestSpring.Text = "Set Data for Test Spring";
            this.btn_TestSpring.UseVisualStyleBackColor = true;
            this.btn_TestSpring.Click += new System.EventHandler(this.btn_TestSpring_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(377, 21);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(242, 130);
            this.label20.TabIndex = 222;
            this.label20.Text = resources.GetString("label20.Text");
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = global::sonar.Properties.Resources.Blattfeder_5_small;
            this.pictureBox1.Location = new System.Drawing.Point(20, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(338, 146);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 223;
            this.pictureBox1.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(6, 45);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(68, 13);
            this.label22.TabIndex = 225;
            this.label22.Text = "Iy = b d³ / 12";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 64);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(157, 13);
            this.label23.TabIndex = 226;
            this.label23.Text = "Iy : axial area moment 2. degree";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(6, 26);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(87, 13);
            this.label24.TabIndex = 227;
            this.label24.Text = "h = F L³ / (3 E Iy)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Location = new System.Drawing.Point(388, 264);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(206, 92);
            this.groupBox1.TabIndex = 229;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "calculations : ";
            // 
            // LeafSpring
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 601);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.btn_TestSpring);
            this.Controls.Add(this.fld_normalVec_z);
            this.Controls.Add(this.fld_normalVec_y);
            this.Controls.Add(this.fld_normalVec_x);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label_L);
            this.Controls.Add(this.fld_length);
            this.Controls.Add(this.fld_thickness);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.combo_color);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.combo_iActMethod);
            this.Controls.Add(this.combo_iActMode);
            this.Controls.Add(this.txt_C2);
            this.Controls.Add(this.txt_C1);
            this.Controls.Add(this.combo_C2);
            this.Controls.Add(this.combo_C1);
            this.Controls.Add(this.txt_nElem);
            this.Controls.Add(this.txt_Gmodul);
            this.Controls.Add(this.txt_Emodul);
            this.Controls.Add(this.txt_density);
            this.Controls.Add(this.txt_diam);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.fld_Gmodul);
            this.Controls.Add(this.fld_Emodul);
            this.Controls.Add(this.fld_density);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.fld_width);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.fld_nElem);
            this.Controls.Add(this.fld_z2);
            this.Controls.Add(this.fld_y2);
            this.Controls.Add(this.fld_x2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txt_unit_z);
            this.Controls.Add(this.txt_unit_y);
            this.Controls.Add(this.fld_z1);
            this.Controls.Add(this.fld_y1);
            this.Controls.Add(this.fld_x1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.txt_unit_x);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbo_UnitSystem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LeafSpring";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Create Leaf Spring";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.LeafSpring_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox combo_color;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox combo_iActMethod;
        private System.Windows.Forms.ComboBox combo_iActMode;
        private System.Windows.Forms.TextBox txt_C2;
        private System.Windows.Forms.TextBox txt_C1;
        private System.Windows.Forms.ComboBox combo_C2;
        private System.Windows.Forms.TextBox txt_nElem;
        private System.Windows.Forms.TextBox txt_Gmodul;
        private System.Windows.Forms.TextBox txt_Emodul;
        private System.Windows.Forms.TextBox txt_density;
        private System.Windows.Forms.TextBox txt_diam;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox fld_Gmodul;
        private System.Windows.Forms.TextBox fld_Emodul;
        private System.Windows.Forms.TextBox fld_density;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox fld_width;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox fld_nElem;
        private System.Windows.Forms.TextBox fld_z2;
        private System.Windows.Forms.TextBox fld_y2;
        private System.Windows.Forms.TextBox fld_x2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txt_unit_z;
        private System.Windows.Forms.TextBox txt_unit_y;
        private System.Windows.Forms.TextBox fld_z1;
        private System.Windows.Forms.TextBox fld_y1;
        private System.Windows.Forms.TextBox fld_x1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txt_unit_x;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbo_UnitSystem;
        private System.Windows.Forms.TextBox fld_thickness;
        private System.Windows.Forms.TextBox fld_length;
        private System.Windows.Forms.Label label_L;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox fld_normalVec_z;
        private System.Windows.Forms.TextBox fld_normalVec_y;
        private System.Windows.Forms.TextBox fld_normalVec_x;
        private System.Windows.Forms.Button btn_TestSpring;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox combo_C1;
    }
}
