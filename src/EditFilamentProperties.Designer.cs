namespace sonar
{
    partial class EditFilamentProperties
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
            this.txt_Gmodul = new System.Windows.Forms.TextBox();
            this.txt_Emodul = new System.Windows.Forms.TextBox();
            this.txt_density = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.fld_Gmodul = new System.Windows.Forms.TextBox();
            this.fld_Emodul = new System.Windows.Forms.TextBox();
            this.fld_density = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
            this.btn_MaterialProperties = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Location = new System.Drawing.Point(211, 225);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(142, 13);
            this.textBox2.TabIndex = 188;
            this.textBox2.TabStop = false;
            this.textBox2.Text = "(interaction mechanism)";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(211, 248);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(142, 13);
            this.textBox1.TabIndex = 187;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "(elastic-plastic behaviour)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 248);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(94, 13);
            this.label14.TabIndex = 186;
            this.label14.Text = "interaction method";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 225);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 13);
            this.label13.TabIndex = 185;
            this.label13.Text = "interaction mode";
            // 
            // combo_iActMethod
            // 
            this.combo_iActMethod.FormattingEnabled = true;
            this.combo_iActMethod.Location = new System.Drawing.Point(109, 245);
            this.combo_iActMethod.Name = "combo_iActMethod";
            this.combo_iActMethod.Size = new System.Drawing.Size(96, 21);
            this.combo_iActMethod.TabIndex = 184;
            // 
            // combo_iActMode
            // 
            this.combo_iActMode.FormattingEnabled = true;
            this.combo_iActMode.Location = new System.Drawing.Point(109, 222);
            this.combo_iActMode.Name = "combo_iActMode";
            this.combo_iActMode.Size = new System.Drawing.Size(96, 21);
            this.combo_iActMode.TabIndex = 183;
            // 
            // txt_C2
            // 
            this.txt_C2.BackColor = System.Drawing.SystemColors.Control;
            this.txt_C2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_C2.Location = new System.Drawing.Point(211, 202);
            this.txt_C2.Name = "txt_C2";
            this.txt_C2.ReadOnly = true;
            this.txt_C2.Size = new System.Drawing.Size(89, 13);
            this.txt_C2.TabIndex = 182;
            this.txt_C2.TabStop = false;
            this.txt_C2.Text = "(quadratic)";
            // 
            // txt_C1
            // 
            this.txt_C1.BackColor = System.Drawing.SystemColors.Control;
            this.txt_C1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_C1.Location = new System.Drawing.Point(211, 179);
            this.txt_C1.Name = "txt_C1";
            this.txt_C1.ReadOnly = true;
            this.txt_C1.Size = new System.Drawing.Size(77, 13);
            this.txt_C1.TabIndex = 181;
            this.txt_C1.TabStop = false;
            this.txt_C1.Text = "(linear)";
            // 
            // combo_C2
            // 
            this.combo_C2.FormattingEnabled = true;
            this.combo_C2.Location = new System.Drawing.Point(109, 199);
            this.combo_C2.Name = "combo_C2";
            this.combo_C2.Size = new System.Drawing.Size(96, 21);
            this.combo_C2.TabIndex = 180;
            // 
            // combo_C1
            // 
            this.combo_C1.FormattingEnabled = true;
            this.combo_C1.Location = new System.Drawing.Point(109, 176);
            this.combo_C1.Name = "combo_C1";
            this.combo_C1.Size = new System.Drawing.Size(96, 21);
            this.combo_C1.TabIndex = 179;
            // 
            // txt_Gmodul
            // 
            this.txt_Gmodul.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Gmodul.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Gmodul.Location = new System.Drawing.Point(200, 71);
            this.txt_Gmodul.Name = "txt_Gmodul";
            this.txt_Gmodul.ReadOnly = true;
            this.txt_Gmodul.Size = new System.Drawing.Size(122, 13);
            this.txt_Gmodul.TabIndex = 178;
            this.txt_Gmodul.TabStop = false;
            this.txt_Gmodul.Text = "[N/m2] = [Pa]";
            // 
            // txt_Emodul
            // 
            this.txt_Emodul.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Emodul.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Emodul.Location = new System.Drawing.Point(200, 49);
            this.txt_Emodul.Name = "txt_Emodul";
            this.txt_Emodul.ReadOnly = true;
            this.txt_Emodul.Size = new System.Drawing.Size(119, 13);
            this.txt_Emodul.TabIndex = 177;
            this.txt_Emodul.TabStop = false;
            this.txt_Emodul.Text = "[N/m2] = [Pa]";
            // 
            // txt_density
            // 
            this.txt_density.BackColor = System.Drawing.SystemColors.Control;
            this.txt_density.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_density.Location = new System.Drawing.Point(200, 27);
            this.txt_density.Name = "txt_density";
            this.txt_density.ReadOnly = true;
            this.txt_density.Size = new System.Drawing.Size(122, 13);
            this.txt_density.TabIndex = 176;
            this.txt_density.TabStop = false;
            this.txt_density.Text = "kg/m3";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 202);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 13);
            this.label12.TabIndex = 175;
            this.label12.Text = "interaction const.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 179);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 13);
            this.label11.TabIndex = 174;
            this.label11.Text = "interaction const.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 13);
            this.label10.TabIndex = 173;
            this.label10.Text = "shear modulus";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 13);
            this.label9.TabIndex = 172;
            this.label9.Text = "young modulus";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 13);
            this.label8.TabIndex = 171;
            this.label8.Text = "density ..............";
            // 
            // fld_Gmodul
            // 
            this.fld_Gmodul.Location = new System.Drawing.Point(98, 68);
            this.fld_Gmodul.Name = "fld_Gmodul";
            this.fld_Gmodul.Size = new System.Drawing.Size(96, 20);
            this.fld_Gmodul.TabIndex = 170;
            this.fld_Gmodul.Leave += new System.EventHandler(this.fld_Gmodul_Leave);
            // 
            // fld_Emodul
            // 
            this.fld_Emodul.Location = new System.Drawing.Point(98, 46);
            this.fld_Emodul.Name = "fld_Emodul";
            this.fld_Emodul.Size = new System.Drawing.Size(96, 20);
            this.fld_Emodul.TabIndex = 169;
            this.fld_Emodul.Leave += new System.EventHandler(this.fld_Emodul_Leave);
            // 
            // fld_density
            // 
            this.fld_density.Location = new System.Drawing.Point(98, 24);
            this.fld_density.Name = "fld_density";
            this.fld_density.Size = new System.Drawing.Size(96, 20);
            this.fld_density.TabIndex = 168;
            this.fld_density.Leave += new System.EventHandler(this.fld_density_Leave);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(168, 288);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 167;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(250, 288);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 166;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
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
            this.cbo_UnitSystem.Location = new System.Drawing.Point(109, 15);
            this.cbo_UnitSystem.Name = "cbo_UnitSystem";
            this.cbo_UnitSystem.Size = new System.Drawing.Size(162, 21);
            this.cbo_UnitSystem.TabIndex = 164;
            this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            // 
            // btn_MaterialProperties
            // 
            this.btn_MaterialProperties.Location = new System.Drawing.Point(109, 42);
            this.btn_MaterialProperties.Name = "btn_MaterialProperties";
            this.btn_MaterialProperties.Size = new System.Drawing.Size(162, 23);
            this.btn_MaterialProperties.TabIndex = 189;
            this.btn_MaterialProperties.Text = "Select Material Properties...";
            this.btn_MaterialProperties.UseVisualStyleBackColor = true;
            this.btn_MaterialProperties.Click += new System.EventHandler(this.btn_MaterialProperties_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_Gmodul);
            this.groupBox1.Controls.Add(this.txt_Emodul);
            this.groupBox1.Controls.Add(this.txt_density);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.fld_Gmodul);
            this.groupBox1.Controls.Add(this.fld_Emodul);
            this.groupBox1.Controls.Add(this.fld_density);
            this.groupBox1.Location = new System.Drawing.Point(11, 71);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(322, 99);
            this.groupBox1.TabIndex = 190;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Material Properties";
            // 
            // EditFilamentProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 330);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_MaterialProperties);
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
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbo_UnitSystem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EditFilamentProperties";
            this.Text = " Edit Filament Properties";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.EditFilamentProperties_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox combo_iActMethod;
        private System.Windows.Forms.ComboBox combo_iActMode;
        private System.Windows.Forms.TextBox txt_C2;
        private System.Windows.Forms.TextBox txt_C1;
        private System.Windows.Forms.ComboBox combo_C2;
        private System.Windows.Forms.ComboBox combo_C1;
        private System.Windows.Forms.TextBox txt_Gmodul;
        private System.Windows.Forms.TextBox txt_Emodul;
        private System.Windows.Forms.TextBox txt_density;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox fld_Gmodul;
        private System.Windows.Forms.TextBox fld_Emodul;
        private System.Windows.Forms.TextBox fld_density;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbo_UnitSystem;
        private System.Windows.Forms.Button btn_MaterialProperties;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
