using System.ComponentModel;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// Partial Class EditIactProperties
    /// </summary>
    public partial class EditIactProperties : Form
    {
        /// <summary>
        /// Functions the components container.
        /// IContainer components = null;
        /// </summary>
        /// <value>
        /// The components.
        /// </value>
        private IContainer components = null;

        /// <summary>
        /// resources dispose.
        /// Overloads Protected Overrides Sub Dispose(ByVal disposing As Boolean)
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose( bool disposing )
        {
            // clean up any resources that are being used.

            if(disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);

        } // Dispose()

        #region Windows Form Designer generated code

        /// <summary>
        /// Private Sub InitializeComponent()
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.fld_Plastic = new System.Windows.Forms.TextBox();
            this.fld_Elastic = new System.Windows.Forms.TextBox();
            this.cbo_iActMethod = new System.Windows.Forms.ComboBox();
            this.cbo_iActMode = new System.Windows.Forms.ComboBox();
            this.cbo_iActConst = new System.Windows.Forms.ComboBox();
            this.fld_iActConst_Quad = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.fld_iActConst_Linear = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.radio_Group = new System.Windows.Forms.RadioButton();
            this.radio_Supergroup = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(341, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "this dialog sets the common interaction properties of a group of objects.\r\n";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(321, 106);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(16, 13);
            this.label26.TabIndex = 95;
            this.label26.Text = "[-]";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(321, 84);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(16, 13);
            this.label24.TabIndex = 94;
            this.label24.Text = "[-]";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(321, 181);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(21, 13);
            this.label23.TabIndex = 93;
            this.label23.Text = "[%]";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(321, 156);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(21, 13);
            this.label22.TabIndex = 92;
            this.label22.Text = "[%]";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(111, 181);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(129, 13);
            this.label20.TabIndex = 91;
            this.label20.Text = "Percentage Plastic ..........";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(111, 159);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(129, 13);
            this.label21.TabIndex = 90;
            this.label21.Text = "Percentage Elastic ..........";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 62);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(102, 13);
            this.label17.TabIndex = 89;
            this.label17.Text = "Interaction Constant";
            // 
            // fld_Plastic
            // 
            this.fld_Plastic.Location = new System.Drawing.Point(241, 178);
            this.fld_Plastic.Name = "fld_Plastic";
            this.fld_Plastic.Size = new System.Drawing.Size(74, 20);
            this.fld_Plastic.TabIndex = 88;
            this.fld_Plastic.Leave += new System.EventHandler(this.fld_Plastic_Leave);
            // 
            // fld_Elastic
            // 
            this.fld_Elastic.Location = new System.Drawing.Point(241, 156);
            this.fld_Elastic.Name = "fld_Elastic";
            this.fld_Elastic.Size = new System.Drawing.Size(74, 20);
            this.fld_Elastic.TabIndex = 87;
            this.fld_Elastic.Leave += new System.EventHandler(this.fld_Elastic_Leave);
            // 
            // cbo_iActMethod
            // 
            this.cbo_iActMethod.FormattingEnabled = true;
            this.cbo_iActMethod.Location = new System.Drawing.Point(114, 134);
            this.cbo_iActMethod.Name = "cbo_iActMethod";
            this.cbo_iActMethod.Size = new System.Drawing.Size(121, 21);
            this.cbo_iActMethod.TabIndex = 86;
            this.cbo_iActMethod.SelectedIndexChanged += new System.EventHandler(this.cbo_iActMethod_SelectedIndexChanged);
            // 
            // cbo_iActMode
            // 
            this.cbo_iActMode.FormattingEnabled = true;
            this.cbo_iActMode.Location = new System.Drawing.Point(114, 214);
            this.cbo_iActMode.Name = "cbo_iActMode";
            this.cbo_iActMode.Size = new System.Drawing.Size(121, 21);
            this.cbo_iActMode.TabIndex = 85;
            this.cbo_iActMode.SelectedIndexChanged += new System.EventHandler(this.cbo_iActMode_SelectedIndexChanged);
            // 
            // cbo_iActConst
            // 
            this.cbo_iActConst.FormattingEnabled = true;
            this.cbo_iActConst.Location = new System.Drawing.Point(114, 59);
            this.cbo_iActConst.Name = "cbo_iActConst";
            this.cbo_iActConst.Size = new System.Drawing.Size(121, 21);
            this.cbo_iActConst.TabIndex = 84;
            this.cbo_iActConst.SelectedIndexChanged += new System.EventHandler(this.cbo_iActConst_SelectedIndexChanged);
            // 
            // fld_iActConst_Quad
            // 
            this.fld_iActConst_Quad.Location = new System.Drawing.Point(241, 103);
            this.fld_iActConst_Quad.Name = "fld_iActConst_Quad";
            this.fld_iActConst_Quad.Size = new System.Drawing.Size(74, 20);
            this.fld_iActConst_Quad.TabIndex = 82;
            this.fld_iActConst_Quad.Leave += new System.EventHandler(this.fld_iActConst_Quad_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 137);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 13);
            this.label19.TabIndex = 81;
            this.label19.Text = "Interaction Method";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 217);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(87, 13);
            this.label18.TabIndex = 80;
            this.label18.Text = "Interaction Mode";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(111, 106);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(128, 13);
            this.label15.TabIndex = 78;
            this.label15.Text = "Const. Quadratic .............";
            // 
            // fld_iActConst_Linear
            // 
            this.fld_iActConst_Linear.Location = new System.Drawing.Point(241, 81);
            this.fld_iActConst_Linear.Name = "fld_iActConst_Linear";
            this.fld_iActConst_Linear.Size = new System.Drawing.Size(74, 20);
            this.fld_iActConst_Linear.TabIndex = 77;
            this.fld_iActConst_Linear.Leave += new System.EventHandler(this.fld_iActConst_Linear_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(111, 84);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(129, 13);
            this.label14.TabIndex = 76;
            this.label14.Text = "Const. Linear ...................";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(241, 317);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 23);
            this.btnCancel.TabIndex = 97;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(321, 317);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 23);
            this.btnOK.TabIndex = 96;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // radio_Group
            // 
            this.radio_Group.AutoSize = true;
            this.radio_Group.Location = new System.Drawing.Point(114, 252);
            this.radio_Group.Name = "radio_Group";
            this.radio_Group.Size = new System.Drawing.Size(54, 17);
            this.radio_Group.TabIndex = 98;
            this.radio_Group.TabStop = true;
            this.radio_Group.Text = "Group";
            this.radio_Group.UseVisualStyleBackColor = true;
            // 
            // radio_Supergroup
            // 
            this.radio_Supergroup.AutoSize = true;
            this.radio_Supergroup.Location = new System.Drawing.Point(114, 274);
            this.radio_Supergroup.Name = "radio_Supergroup";
            this.radio_Supergroup.Size = new System.Drawing.Size(80, 17);
            this.radio_Supergroup.TabIndex = 99;
            this.radio_Supergroup.TabStop = true;
            this.radio_Supergroup.Text = "Supergroup";
            this.radio_Supergroup.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 254);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 100;
            this.label2.Text = "apply to...............";
            // 
            // EditIactProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 355);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.radio_Supergroup);
            this.Controls.Add(this.radio_Group);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.fld_Plastic);
            this.Controls.Add(this.fld_Elastic);
            this.Controls.Add(this.cbo_iActMethod);
            this.Controls.Add(this.cbo_iActMode);
            this.Controls.Add(this.cbo_iActConst);
            this.Controls.Add(this.fld_iActConst_Quad);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.fld_iActConst_Linear);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditIactProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Edit Interaction Properties";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.EditIactProperties_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        } // InitializeComponent()

        #endregion // Windows Form Designer generated code

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox fld_Plastic;
        private System.Windows.Forms.TextBox fld_Elastic;
        private System.Windows.Forms.ComboBox cbo_iActMethod;
        private System.Windows.Forms.ComboBox cbo_iActMode;
        private System.Windows.Forms.ComboBox cbo_iActConst;
        private System.Windows.Forms.TextBox fld_iActConst_Quad;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox fld_iActConst_Linear;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RadioButton radio_Group;
        private System.Windows.Forms.RadioButton radio_Supergroup;
        private System.Windows.Forms.Label label2;

    } // class EditIactProperties


} // namespace sonar
