/*
 * Presents a fixed dialog that changes one property of many simulation objects in Model.objM at
 * once. On load it fills the unit-system list and builds the 'change what' list, which is reduced
 * when a spring group is selected. It then enables the 'Apply to' scopes that fit the current
 * selection. Choosing a feature in cbo_What enables the matching inputs, sets the unit label,
 * fills cbo_Var and shows the current value of a first matching object; some cbo_Var choices store
 * a preset in Model.objM[0], which serves as a holding record. Pressing OK runs
 * CollectiveChange_putValues, which walks the object index range, filters it by the chosen scope
 * and writes the converted value into each object; the dialog closes only when that call returns
 * true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace sonar
{
	/// <summary>
	/// Dialog window whose object changes happen only in CollectiveChange_putValues, apart from the
	/// presets that cbo_Var_SelectedIndexChanged writes into Model.objM[0].
	/// </summary>
	public class CollectiveChange_Microbes : Form
	{
		/// <summary>
		/// Names of the three unit systems shown in cbo_UnitSystem; on load the array created here
		/// is replaced by the reference held in Model.unitSystem_model_Text.
		/// </summary>
		public string[] unitSystem = new string[3];
		/// <summary>
		/// Position chosen in cbo_UnitSystem (0, 1 or 2); it selects the unit labels in setupUnits
		/// and is the source system of the SysFactor conversions applied to input in
		/// CollectiveChange_putValues.
		/// </summary>
		private int dlgUnitSystem;


		#region MemberVar
		/// <summary>
		/// Designer component container, released in Dispose when it is not null.
		/// </summary>
		private IContainer components;
        #endregion

        #region NonClientVar
        // non-client variables
        //
        static string resFolder = "C:/sonarLab/Resources/";
        #endregion

        #region VariablesDeclarations


        // VarToChange_...
        //
        static int lastVarToChangeItem = 17;
		/// <summary>
		/// Texts for the 17 entries of cbo_What; an entry's position is the feature code that the
		/// switches on cbo_What.SelectedIndex use. Being static, the array is shared by all
		/// instances and is rewritten by each call of CollectiveChange_SetupCombo.
		/// </summary>
		static string[] VarToChange_Text = new string[lastVarToChangeItem];

        #endregion

        #region FormDesign

		/// <summary>
		/// Feature list; its SelectedIndex is the feature code, with 0 as the 'change what?...'
		/// placeholder.
		/// </summary>
		private ComboBox cbo_What;
		private GroupBox groupBox1;
		private CheckBox checkBox1;
		/// <summary>
		/// Single-value input; it also shows the current value for density, the interaction
		/// constants and transparency.
		/// </summary>
		private TextBox fld_abs;
		private TextBox fld_z;
		private TextBox fld_y;
		/// <summary>
		/// x component input; for the interaction method it holds the elastic percentage, and fld_y
		/// holds the plastic one.
		/// </summary>
		private TextBox fld_x;
		/// <summary>
		/// Second-level choice for list-type features (material, interaction constant presets,
		/// mode, method, color), filled by setupCombo_Var.
		/// </summary>
		private ComboBox cbo_Var;
		/// <summary>
		/// Scope radio buttons share groupBox2, so checking one unchecks the others;
		/// CollectiveChange_SetupApplyTo relies on this when it checks several of them in turn.
		/// </summary>
		private RadioButton radioBtn_All;
		private RadioButton radioBtn_Selection;
		private RadioButton radioBtn_IndexRange;
		/// <summary>
		/// Bounds of the index range; they are read only while radioBtn_IndexRange is checked, and
		/// CollectiveChange_putValues parses and clamps them.
		/// </summary>
		private TextBox fld_idxFrom;
		private TextBox fld_idxTo;
		private GroupBox groupBox2;
		private Label label3;
		private Button btn_OK;
		private Button btn_Cancel;
		private Label label_abs;
		private Label label_z;
		private Label label_y;
		private Label label_x;
		private ComboBox cbo_UnitSystem;
		private Label label8;
		/// <summary>
		/// Unit label whose text setupUnits sets for the current feature and unit system.
		/// </summary>
		private Label unit;
		private Label label1;
		/// <summary>
		/// Multiply-by factor; a positive number here makes CollectiveChange_putValues scale the
		/// current values instead of reading the absolute fields, for the features that have a
		/// factor path.
		/// </summary>
		private TextBox fld_multFac;
		private RadioButton radioBtn_Supergroup;
		private RadioButton radioBtn_Group;
		private Label label2;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label9;


		/// <summary>
		/// When disposing from managed code, releases the designer container first, then lets the
		/// Form base release the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Creates and lays out all controls and wires the event handlers. Layout is suspended
		/// while controls are added and resumed at the end, so the form is arranged once.
		/// ControlBox is false, so the title bar shows no close button, and OK and Cancel are the
		/// buttons that call Close.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbo_What = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.fld_multFac = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.unit = new System.Windows.Forms.Label();
			this.label_abs = new System.Windows.Forms.Label();
			this.label_z = new System.Windows.Forms.Label();
			this.label_y = new System.Windows.Forms.Label();
			this.label_x = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.fld_abs = new System.Windows.Forms.TextBox();
			this.fld_z = new System.Windows.Forms.TextBox();
			this.fld_y = new System.Windows.Forms.TextBox();
			this.fld_x = new System.Windows.Forms.TextBox();
			this.cbo_Var = new System.Windows.Forms.ComboBox();
			this.radioBtn_All = new System.Windows.Forms.RadioButton();
			this.radioBtn_Selection = new System.Windows.Forms.RadioButton();
			this.radioBtn_IndexRange = new System.Windows.Forms.RadioButton();
			this.fld_idxFrom = new System.Windows.Forms.TextBox();
			this.fld_idxTo = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioBtn_Supergroup = new System.Windows.Forms.RadioButton();
			this.radioBtn_Group = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbo_What
			// 
			this.cbo_What.DropDownHeight = 250;
			this.cbo_What.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_What.FormattingEnabled = true;
			this.cbo_What.IntegralHeight = false;
			this.cbo_What.Location = new System.Drawing.Point(15, 208);
			this.cbo_What.Name = "cbo_What";
			this.cbo_What.Size = new System.Drawing.Size(159, 21);
			this.cbo_What.TabIndex = 0;
			this.cbo_What.SelectedIndexChanged += new System.EventHandler(this.cbo_What_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.fld_multFac);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.unit);
			this.groupBox1.Controls.Add(this.label_abs);
			this.groupBox1.Controls.Add(this.label_z);
			this.groupBox1.Controls.Add(this.label_y);
			this.groupBox1.Controls.Add(this.label_x);
			this.groupBox1.Controls.Add(this.checkBox1);
			this.groupBox1.Controls.Add(this.fld_abs);
			this.groupBox1.Controls.Add(this.fld_z);
			this.groupBox1.Controls.Add(this.fld_y);
			this.groupBox1.Controls.Add(this.fld_x);
			this.groupBox1.Controls.Add(this.cbo_Var);
			this.groupBox1.Location = new System.Drawing.Point(179, 170);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(359, 137);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Variables";
			// 
			// fld_multFac
			// 
			this.fld_multFac.Location = new System.Drawing.Point(120, 106);
			this.fld_multFac.Name = "fld_multFac";
			this.fld_multFac.Size = new System.Drawing.Size(56, 20);
			this.fld_multFac.TabIndex = 14;
			this.fld_multFac.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.fld_multFac.Leave += new System.EventHandler(this.fld_multFac_Leave);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 109);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(116, 13);
			this.label1.TabIndex = 13;
			this.label1.Text = "Multiply by a factor of...";
			// 
			// unit
			// 
			this.unit.Location = new System.Drawing.Point(185, 82);
			this.unit.Name = "unit";
			this.unit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.unit.Size = new System.Drawing.Size(167, 16);
			this.unit.TabIndex = 12;
			this.unit.Text = "[ - ]";
			// 
			// label_abs
			// 
			this.label_abs.Location = new System.Drawing.Point(270, 41);
			this.label_abs.Name = "label_abs";
			this.label_abs.Size = new System.Drawing.Size(82, 13);
			this.label_abs.TabIndex = 11;
			this.label_abs.Text = "abs. value";
			this.label_abs.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label_z
			// 
			this.label_z.Location = new System.Drawing.Point(182, 41);
			this.label_z.Name = "label_z";
			this.label_z.Size = new System.Drawing.Size(82, 13);
			this.label_z.TabIndex = 10;
			this.label_z.Text = "z";
			this.label_z.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label_y
			// 
			this.label_y.Location = new System.Drawing.Point(94, 41);
			this.label_y.Name = "label_y";
			this.label_y.Size = new System.Drawing.Size(82, 13);
			this.label_y.TabIndex = 9;
			this.label_y.Text = "y";
			this.label_y.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label_x
			// 
			this.label_x.Location = new System.Drawing.Point(6, 41);
			this.label_x.Name = "label_x";
			this.label_x.Size = new System.Drawing.Size(82, 13);
			this.label_x.TabIndex = 8;
			this.label_x.Text = "x";
			this.label_x.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(6, 81);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(65, 17);
			this.checkBox1.TabIndex = 7;
			this.checkBox1.Text = "(yes/no)";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// fld_abs
			// 
			this.fld_abs.Location = new System.Drawing.Point(270, 55);
			this.fld_abs.Name = "fld_abs";
			this.fld_abs.Size = new System.Drawing.Size(82, 20);
			this.fld_abs.TabIndex = 6;
			this.fld_abs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.fld_abs.Leave += new System.EventHandler(this.fld_abs_Leave);
			// 
			// fld_z
			// 
			this.fld_z.Location = new System.Drawing.Point(182, 55);
			this.fld_z.Name = "fld_z";
			this.fld_z.Size = new System.Drawing.Size(82, 20);
			this.fld_z.TabIndex = 5;
			this.fld_z.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.fld_z.Leave += new System.EventHandler(this.fld_z_Leave);
			// 
			// fld_y
			// 
			this.fld_y.Location = new System.Drawing.Point(94, 55);
			this.fld_y.Name = "fld_y";
			this.fld_y.Size = new System.Drawing.Size(82, 20);
			this.fld_y.TabIndex = 4;
			this.fld_y.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.fld_y.Leave += new System.EventHandler(this.fld_y_Leave);
			// 
			// fld_x
			// 
			this.fld_x.Location = new System.Drawing.Point(6, 55);
			this.fld_x.Name = "fld_x";
			this.fld_x.Size = new System.Drawing.Size(82, 20);
			this.fld_x.TabIndex = 3;
			this.fld_x.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.fld_x.Leave += new System.EventHandler(this.fld_x_Leave);
			// 
			// cbo_Var
			// 
			this.cbo_Var.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Var.FormattingEnabled = true;
			this.cbo_Var.Location = new System.Drawing.Point(6, 19);
			this.cbo_Var.Name = "cbo_Var";
			this.cbo_Var.Size = new System.Drawing.Size(170, 21);
			this.cbo_Var.TabIndex = 2;
			this.cbo_Var.SelectedIndexChanged += new System.EventHandler(this.cbo_Var_SelectedIndexChanged);
			// 
			// radioBtn_All
			// 
			this.radioBtn_All.AutoSize = true;
			this.radioBtn_All.Location = new System.Drawing.Point(20, 98);
			this.radioBtn_All.Name = "radioBtn_All";
			this.radioBtn_All.Size = new System.Drawing.Size(36, 17);
			this.radioBtn_All.TabIndex = 0;
			this.radioBtn_All.TabStop = true;
			this.radioBtn_All.Text = "All";
			this.radioBtn_All.UseVisualStyleBackColor = true;
			this.radioBtn_All.MouseClick += new System.Windows.Forms.MouseEventHandler(this.radioBtn_All_MouseClick);
			// 
			// radioBtn_Selection
			// 
			this.radioBtn_Selection.AutoSize = true;
			this.radioBtn_Selection.Location = new System.Drawing.Point(20, 41);
			this.radioBtn_Selection.Name = "radioBtn_Selection";
			this.radioBtn_Selection.Size = new System.Drawing.Size(69, 17);
			this.radioBtn_Selection.TabIndex = 1;
			this.radioBtn_Selection.TabStop = true;
			this.radioBtn_Selection.Text = "Selection";
			this.radioBtn_Selection.UseVisualStyleBackColor = true;
			this.radioBtn_Selection.MouseClick += new System.Windows.Forms.MouseEventHandler(this.radioBtn_Selection_MouseClick);
			// 
			// radioBtn_IndexRange
			// 
			this.radioBtn_IndexRange.AutoSize = true;
			this.radioBtn_IndexRange.Location = new System.Drawing.Point(20, 22);
			this.radioBtn_IndexRange.Name = "radioBtn_IndexRange";
			this.radioBtn_IndexRange.Size = new System.Drawing.Size(146, 17);
			this.radioBtn_IndexRange.TabIndex = 8;
			this.radioBtn_IndexRange.TabStop = true;
			this.radioBtn_IndexRange.Text = "Index Range ...................";
			this.radioBtn_IndexRange.UseVisualStyleBackColor = true;
			this.radioBtn_IndexRange.MouseClick += new System.Windows.Forms.MouseEventHandler(this.radioBtn_IndexRange_MouseClick);
			// 
			// fld_idxFrom
			// 
			this.fld_idxFrom.Location = new System.Drawing.Point(172, 21);
			this.fld_idxFrom.Name = "fld_idxFrom";
			this.fld_idxFrom.Size = new System.Drawing.Size(56, 20);
			this.fld_idxFrom.TabIndex = 9;
			// 
			// fld_idxTo
			// 
			this.fld_idxTo.Location = new System.Drawing.Point(286, 21);
			this.fld_idxTo.Name = "fld_idxTo";
			this.fld_idxTo.Size = new System.Drawing.Size(56, 20);
			this.fld_idxTo.TabIndex = 10;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioBtn_Supergroup);
			this.groupBox2.Controls.Add(this.radioBtn_Group);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.fld_idxTo);
			this.groupBox2.Controls.Add(this.fld_idxFrom);
			this.groupBox2.Controls.Add(this.radioBtn_IndexRange);
			this.groupBox2.Controls.Add(this.radioBtn_Selection);
			this.groupBox2.Controls.Add(this.radioBtn_All);
			this.groupBox2.Location = new System.Drawing.Point(13, 313);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(524, 128);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Apply to...?";
			// 
			// radioBtn_Supergroup
			// 
			this.radioBtn_Supergroup.AutoSize = true;
			this.radioBtn_Supergroup.Location = new System.Drawing.Point(20, 79);
			this.radioBtn_Supergroup.Name = "radioBtn_Supergroup";
			this.radioBtn_Supergroup.Size = new System.Drawing.Size(80, 17);
			this.radioBtn_Supergroup.TabIndex = 19;
			this.radioBtn_Supergroup.TabStop = true;
			this.radioBtn_Supergroup.Text = "Supergroup";
			this.radioBtn_Supergroup.UseVisualStyleBackColor = true;
			// 
			// radioBtn_Group
			// 
			this.radioBtn_Group.AutoSize = true;
			this.radioBtn_Group.Location = new System.Drawing.Point(20, 60);
			this.radioBtn_Group.Name = "radioBtn_Group";
			this.radioBtn_Group.Size = new System.Drawing.Size(54, 17);
			this.radioBtn_Group.TabIndex = 18;
			this.radioBtn_Group.TabStop = true;
			this.radioBtn_Group.Text = "Group";
			this.radioBtn_Group.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(231, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 13);
			this.label3.TabIndex = 17;
			this.label3.Text = "from ... to";
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(450, 457);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(87, 27);
			this.btn_OK.TabIndex = 6;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new System.Drawing.Point(356, 457);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(87, 27);
			this.btn_Cancel.TabIndex = 7;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// cbo_UnitSystem
			// 
			this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_UnitSystem.FormattingEnabled = true;
			this.cbo_UnitSystem.Location = new System.Drawing.Point(185, 133);
			this.cbo_UnitSystem.Name = "cbo_UnitSystem";
			this.cbo_UnitSystem.Size = new System.Drawing.Size(170, 21);
			this.cbo_UnitSystem.TabIndex = 8;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(118, 136);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(63, 13);
			this.label8.TabIndex = 9;
			this.label8.Text = "Unit System";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(321, 13);
			this.label2.TabIndex = 10;
			this.label2.Text = "purpose : change a selected feature for several objects in common";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(62, 63);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(463, 13);
			this.label4.TabIndex = 11;
			this.label4.Text = "> only one feature is changed at a time when the <ok> button is pressed  > the fea" +
    "ture displayed.";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 190);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(43, 13);
			this.label5.TabIndex = 12;
			this.label5.Text = "Feature";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(62, 37);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(180, 13);
			this.label6.TabIndex = 13;
			this.label6.Text = "> 1st step : choose the Unit System. \r\n";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(62, 50);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(427, 13);
			this.label7.TabIndex = 14;
			this.label7.Text = "> changing the Unit System after Input doesn\'t recalculate automatically the Inpu" +
    "t Values.";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(15, 88);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(471, 13);
			this.label9.TabIndex = 15;
			this.label9.Text = "attention : Apply to All or Apply to Index Range > may destroy object groups like" +
    " springs if they exist";
			// 
			// CollectiveChange_Microbes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(558, 504);
			this.ControlBox = false;
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.cbo_UnitSystem);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.cbo_What);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CollectiveChange_Microbes";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Collective Change of Objects";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.CollectiveChange_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion

        /// <summary>
        /// Builds only the controls; everything that reads Model state waits for the Load handler.
        /// </summary>
        public CollectiveChange_Microbes()
		{
			this.InitializeComponent();
		}

        #region FormLoad
        /// <summary>
        /// Runs the setup in a fixed order: unit systems first, then the feature list, then the
        /// scopes. Setting cbo_What.SelectedIndex inside CollectiveChange_SetupCombo raises
        /// cbo_What_SelectedIndexChanged, so the variable inputs are already disabled before the
        /// scope radios are configured.
        /// </summary>
        private void CollectiveChange_Load(object sender, EventArgs e)
		{
			// Array assignment takes the model's name array by reference; no copy is made.
			unitSystem = Model.unitSystem_model_Text;
			dlgUnitSystem = Model.Pref_userUnitSystem;

			cbo_UnitSystem.Items.Add(unitSystem[0]);
			cbo_UnitSystem.Items.Add(unitSystem[1]);
			cbo_UnitSystem.Items.Add(unitSystem[2]);
			// Raises cbo_UnitSystem_SelectedIndexChanged, which sets dlgUnitSystem to 0 and so
			// replaces the preference read above. cbo_What has no items yet, so the setupUnits
			// call inside that handler gets -1 and matches no case.
			cbo_UnitSystem.SelectedIndex = 0;


			// setting the comboboxes
			//
			this.CollectiveChange_SetupCombo();
			//
			// put the model variable values into the dlg fields of 'Variables'
			//
			this.CollectiveChange_SetupVarValues();
			//
			// put the ApplyTo values into the Dlg
			//
			this.CollectiveChange_SetupApplyTo();

			// Keeps Selection unavailable when no object is selected.
			if (Model.selectedObj <= 0)
			{
				this.radioBtn_Selection.Enabled = false;
			}
		}
        #endregion

        #region CollectiveChange_SetupCombo
        /// <summary>
        /// Builds the 17 feature entries and loads them into cbo_What. If a selected group property
        /// is a helical tension or compression spring, the per-object entries (mass, inertia,
        /// velocity, forces, fixed, visibility) show as '---' and only material and interaction
        /// features keep their names. Otherwise the full list is used. The '---' entries stay
        /// selectable, and cbo_What_SelectedIndexChanged rejects exactly those codes whenever a
        /// group is selected.
        /// </summary>
        private void CollectiveChange_SetupCombo()
		{
			int a, b;
			bool done;



			done = false;
			if (Model.lastGroupProperty > 0)
			{
				b = 1;
				// Scans group properties from 1 up to Model.lastGroupProperty and stops at the
				// first selected spring group.
				while ((b <= Model.lastGroupProperty) && (done == false))
				{
					if (Model.groupProp[b].selected == true)
					{
						switch (Model.groupProp[b].grpType)
						{
							case groupType.GROUP_SPRING_HELICAL_TENSION: ;break;
							case groupType.GROUP_SPRING_HELICAL_COMPRESSION: ;break;
							// Any other group type: the continue inside the switch continues the
							// while loop after advancing to the next group.
							default: { b++; continue; }
						}


						VarToChange_Text[0] = "change what?...";
						//
						// Var depending on obj type
						//
						//
						VarToChange_Text[1] = "---"; // Mass
						 VarToChange_Text[2] = "---"; // Moment of Inertia
						if (done == false)
						{
							VarToChange_Text[3] = "Material"; // Material
							VarToChange_Text[4] = "Density"; // Density
						}
						VarToChange_Text[5] = "---"; // Velocity
						 VarToChange_Text[6] = "---"; // Angular Velocity
						 VarToChange_Text[7] = "---"; // External Force
						 VarToChange_Text[8] = "---"; // External Moment of Force
							VarToChange_Text[9] = "Interaction Constant Linear"; // cIact
							VarToChange_Text[10] = "Interaction Mode (Active, Passive)"; // iActMode
							VarToChange_Text[11] = "Interaction Method (Elastic/Plastic)"; // iActMethod
						VarToChange_Text[12] = "---"; // simMember
						 VarToChange_Text[13] = "---"; // visibility
						if (done == false)
						{
							VarToChange_Text[14] = "Color"; // colorIndex
							VarToChange_Text[15] = "Interaction Constant Quad."; // cIactQuad
							VarToChange_Text[16] = "Transparency"; // cTrans
						}
						// Marks the reduced list as built, which ends the scan and skips the full
						// list below.
						done = true;
						b++;
						continue;
					}
					b++;
				}
			}

			//
			// else varibales depending only on model data
			if (done == false)
			{
				// set up the Var string array
				VarToChange_Text[0] = "change what?...";
				//
				// Var depending on obj type
				//
				VarToChange_Text[1] = "Mass";
				 VarToChange_Text[2] = "Moment of Inertia";
				VarToChange_Text[3] = "Material";
				VarToChange_Text[4] = "Density";
				 VarToChange_Text[5] = "Velocity";
				 VarToChange_Text[6] = "Angular Velocity";
				 VarToChange_Text[7] = "External Force";
				 VarToChange_Text[8] = "Moment of Force";
				VarToChange_Text[9] = "Interaction Constant Linear"; // cIact
				VarToChange_Text[10] = "Interaction Mode (Active, Passive)"; // iActMode
				VarToChange_Text[11] = "Interaction Method (Elastic/Plastic)"; // iActMethod
				 VarToChange_Text[12] = "Fixed in Space";
				 VarToChange_Text[13] = "Visibility";
				VarToChange_Text[14] = "Color";
				VarToChange_Text[15] = "Interaction Constant Quad."; // cIactQuad
				VarToChange_Text[16] = "Transparency";
			}

			// Adds entries 0 to 16 in array order, so a list position equals its feature code.
			for (a = 0; a < lastVarToChangeItem; a++)
			{
				this.cbo_What.Items.Add(VarToChange_Text[a]);
            }
			// Selects the placeholder; this raises cbo_What_SelectedIndexChanged with code 0,
			// which disables all variable inputs.
			this.cbo_What.SelectedIndex = 0;
		}
        #endregion

        #region CollectiveChange_SetupVarValues
        private void CollectiveChange_SetupVarValues()
		{
		}
        #endregion

        #region CollectiveChange_SetupApplyTo
        /// <summary>
        /// Enables the scope radio buttons that fit the current selection and checks one of them.
        /// Each later rule can override the check made by an earlier one, so the precedence from
        /// weakest to strongest is All, Selection, Group, Supergroup. Example: for a selected
        /// object with objGroupNr 3 and objGroupNr_S1 2, Selection, Group and Supergroup are
        /// checked in turn, and Supergroup stays checked.
        /// </summary>
        private void CollectiveChange_SetupApplyTo()
		{
			int a;

			//
			// Apply To ...
			//
			this.radioBtn_Selection.Enabled = false;
			this.radioBtn_Group.Enabled = false;
			this.radioBtn_Supergroup.Enabled = false;
			this.radioBtn_All.Enabled = false;
			this.radioBtn_IndexRange.Enabled = false;
			this.radioBtn_All.Checked = true;


			if (Model.selectedObj > 0)
			{
				this.radioBtn_Selection.Enabled = true;
				this.radioBtn_Selection.Checked = true;

				this.radioBtn_All.Enabled = true;
				this.radioBtn_IndexRange.Enabled = true;
			}

			// Any selected group property enables Group and checks it; the loop runs on, but
			// further hits change nothing.
			if (Model.lastGroupProperty > 0)
			{
				a = 1;
				while (a <= Model.lastGroupProperty)
				{
					if (Model.groupProp[a].selected == true)
					{
						this.radioBtn_Group.Enabled = true; // choose group typ rather than condition type
						this.radioBtn_Group.Checked = true;
					}
					a++;
				}
			}

			// A selected object that belongs to a group opens Group scope as well as Selection,
			// All and Index Range.
			if ((Model.selectedObj > 0) && (Model.objM[Model.selectedObj].objGroupNr > 0))
			{
				this.radioBtn_Selection.Enabled = true; // choose group typ rather than condition type
				this.radioBtn_Group.Enabled = true;

				this.radioBtn_Group.Checked = true;
				
				this.radioBtn_All.Enabled = true;
				this.radioBtn_IndexRange.Enabled = true;
			}


			// Membership in a supergroup makes Supergroup the checked scope, because this rule
			// runs last.
			if ((Model.selectedObj > 0) && (Model.objM[Model.selectedObj].objGroupNr_S1 > 0))
			{
				this.radioBtn_Selection.Enabled = true; // choose group typ rather than condition type
				this.radioBtn_Supergroup.Enabled = true;

				this.radioBtn_Supergroup.Checked = true;
				
				this.radioBtn_All.Enabled = true;
				this.radioBtn_IndexRange.Enabled = true;
			}

			// b stays true unless no object is selected and at least one group property is; only
			// in that case do All and Index Range remain disabled.
			var b = true;
			if (Model.selectedObj == 0)
			{
				a = 1;

				while (a <= Model.lastGroupProperty)
				{
					if (Model.groupProp[a].selected == true)
					{
						b = false;
						break;
					}
					a++;
				}


			}

			if (b == true)
			{
				this.radioBtn_All.Enabled = true;
				this.radioBtn_IndexRange.Enabled = true;
			}
		}
        #endregion

        #region cbo_What_SelectedIndexChanged
        /// <summary>
        /// Reacts to a new feature choice. It first rejects features that cannot be changed while a
        /// group is selected, then configures the inputs, the unit label and cbo_Var. The setupVar
        /// call must come before setupCombo_Var, because every setupVar method empties cbo_Var
        /// through inactivateAllVarInput. setupUnits must also follow it, since that method blanks
        /// the unit label.
        /// </summary>
        private void cbo_What_SelectedIndexChanged(object sender, EventArgs e)
		{
			//
			// here any value is added to the combobox 'var'
			// which is calling another event, so be carefull to call cbo_Var methods directely 
			// the next step is to enter a combo Var; changes of the combobox have to be separate !!
			//
			var valid = true;
			//
			// some feature may not be changed by collective change
			//
			if (Model.lastGroupProperty > 0)
			{
				// The check runs once per selected group, so a rejected feature beeps once for
				// each selected group; break leaves only the switch, not the loop.
				for (var a = 1; a <= Model.lastGroupProperty; a++)
				{
					if (Model.groupProp[a].selected == true)
					{
						var idx = cbo_What.SelectedIndex;
						switch (idx)
						{
							case 1: // mass
							case 2: // MOI
							case 5: // Velocity
							case 6: // Omega
							case 7: // extern forces
							case 8: // moment of forces
							case 12: // SimMember
							case 13: // visibility
								Model.Beep();
								valid = false;
								break;
							// Allowed feature: continue moves to the next group with no further
							// effect.
							default: { continue; }
						}
					}
				}
			}

			if (valid == false)
			{
				// Resetting to 0 raises this handler again with code 0, which is allowed and
				// disables all inputs; the outer call then skips the setup below because valid is
				// false.
				cbo_What.SelectedIndex = 0;
			}


			if (valid == true)
			{
				// Clears the absolute value of the previous feature; setupCombo_Var may refill it
				// with the current value of an object.
				fld_abs.Text = "";
				switch (this.cbo_What.SelectedIndex)
				{
					// inputlooks by type of change
					//
					// unchanged
					case 0: { this.inactivateAllVarInput(); break; }
					//
					// mass
					//
					case 1: { this.setupVar_Mass(); break; }
					//
					// moment of inertia
					//
					case 2: { this.setupVar_MOI(); break; }
					//
					// material
					//
					case 3: { this.setupVar_Material(); break; }
					//
					// density
					//
					case 4: { this.setupVar_Density(); break; }
					//
					// velocity
					//
					case 5: { this.setupVar_Velocity(); break; }
					//
					// omega
					//
					case 6: { this.setupVar_Omega(); break; }
					//
					// external Force
					//
					case 7: { this.setupVar_Fext(); break; }
					//
					// moment of Forces
					//
					case 8: { this.setupVar_MOF(); break; }
					//
					// iActConst
					//
					case 9: { this.setupVar_iActConst(); break; }
					//
					// iActMode
					//
					case 10: { this.setupVar_iActMode(); break; }
					//
					// iActMethod
					//
					case 11: { this.setupVar_iActMethod(); break; }
					//
					// simMember
					//
					case 12: { this.setupVar_simMember(); break; }
					//
					// visibility
					//
					case 13: { this.setupVar_Visibility(); break; }
					//
					// set color
					//
					case 14: { this.setupVar_Color(); break; }
					//
					// iActQuad
					//
					case 15: { this.setupVar_iActConstQuad(); break; }
					//
					// transparency
					//
					case 16: { this.setupVar_Transparency(); break; }
				}

				this.setupUnits(this.cbo_What.SelectedIndex);
				//
				if (this.cbo_What.SelectedIndex > 0)
				{
					// Code 0 needs no list and no current value.
					this.setupCombo_Var(this.cbo_What.SelectedIndex);
				}
			}
		}
        #endregion

        #region cbo_UnitSystem_SelectedIndexChanged
        /// <summary>
        /// Switching the unit system only relabels the unit, and values already typed are not
        /// converted. The chosen system is still the one CollectiveChange_putValues converts from
        /// when OK is pressed.
        /// </summary>
        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.dlgUnitSystem = this.cbo_UnitSystem.SelectedIndex;

			this.setupUnits(this.cbo_What.SelectedIndex);
		}
        #endregion

        #region setupCombo_Var
        /// <summary>
        /// Fills cbo_Var with the option texts for the feature code index, then shows the current
        /// value of one object. That object is the first one by index that belongs to a selected
        /// group, checked group by group, or, when no such value was shown, the first object whose
        /// own selected flag is set. List features are shown by setting cbo_Var.SelectedIndex,
        /// which raises cbo_Var_SelectedIndexChanged; numeric features go into fld_abs, or into
        /// fld_x and fld_y for the interaction method.
        /// </summary>
        private void setupCombo_Var(int index)
		{
			int a, b, c;
			bool done;


			// Clearing also drops the list selection, so no stale position survives from the
			// previous feature.
			this.cbo_Var.Items.Clear();
			done = false;
			switch (index)
			{
				case 3: // material
				{
					for (a = 0; a < Model.lastStdMaterialTextItem; a++)
					{
						this.cbo_Var.Items.Add(Model.standardMaterial_Text[a]);
					}

					break;
				}

				// Both interaction-constant features share one preset list.
				case 9: // iActConst
				case 15: // iActConstQuad
				{
					for (a = 0; a < Model.last_iActConstTextItem; a++)
					{
						this.cbo_Var.Items.Add(Model.iActConst_Text[a]);
					}

					break;
				}

				case 10: // iActMode
				{
					for (a = 0; a < Model.last_iActModeText; a++)
					{
						this.cbo_Var.Items.Add(Model.iActMode_Text[a]);
					}

					break;
				}
				case 11: // iActMethod
				{
					for (a = 0; a < Model.last_iActMethodText; a++)
					{
						this.cbo_Var.Items.Add(Model.iActMethod_Text[a]);
					}

					break;
				}
				case 14: // color
				{
					for (a = 0; a < Model.lastStdColorTextItem; a++)
					{
						this.cbo_Var.Items.Add(Model.standardColor_Text[a]);
					}
					break;

				}
					

				// These codes have no list; their input is checkBox1.
				case 12:
				{

					break;
				}


				case 13:
				{

					break;
				}
			}


			// we take the first selected item in the tree and show its actual attr through the combobox
			if (Model.lastGroupProperty > 0)
			{
				a = 1;
				// Both loops test done, so the search stops at the first value shown.
				while ((a <= Model.lastGroupProperty) && (done == false))
				{
					if (Model.groupProp[a].selected == true)
					{
						b = 1;
						while ((b <= Model.lastMicrobe) && (done == false))
						{
							// Group membership is matched by comparing the object's objGroupNr
							// with the group's grpNr.
							if (Model.groupProp[a].grpNr == Model.objM[b].objGroupNr)
							{
								switch (index)
								{
									case 3:
									{
										c = Model.objM[b].matRefNr;
										// matRefNr is used directly as the list position; a value
										// outside the list makes the SelectedIndex setter throw
										// ArgumentOutOfRangeException.
										this.cbo_Var.SelectedIndex = c;
										done = true;

										break;
									}
									case 4:
									{
										double sysfactorro;
										// Converts the stored density from Model.calcSystem into
										// the dialog's unit system for display;
										// CollectiveChange_putValues calls SysFactor with the two
										// systems swapped to convert input back. The float cast
										// shortens the printed digits.
										sysfactorro = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 13);
										double ro;
										ro = Model.objM[b].ro;
										this.fld_abs.Text = Convert.ToString((float)(sysfactorro * ro));
										done = true;

										break;
									}
									case 9:
									{ 
										double sysfactorconst;
										sysfactorconst = 1;
										double cConst;
										cConst = Model.objM[b].c_iActLinear;
										// Interaction constants are shown without unit conversion
										// (factor 1).
										this.fld_abs.Text = Convert.ToString((float)(sysfactorconst * cConst));
										done = true;

										break;

									}
									case 15:
									{ 
										double sysfactorconst;
										sysfactorconst = 1;
										double cConst;
										cConst = Model.objM[b].c_iActQuad;
										this.fld_abs.Text = Convert.ToString((float)(sysfactorconst * cConst));
										done = true;

										break;

									}
									case 10:
									{ 
										// The mode enum value is used as the list position; the
										// resulting SelectedIndexChanged stores the mode for that
										// position in Model.objM[0].
										c = (int)Model.objM[b].iActMode;
										this.cbo_Var.SelectedIndex = c;
										done = true;
										
										break;

									}
									case 11:
									{ 
										double sysfactoriAct;
										sysfactoriAct = 100;
										double iAct;
										// Splits the absorb factor f into percentages: elastic (1
										// - f) * 100 goes to fld_x and plastic f * 100 to fld_y.
										// For example, f = 0.25 shows 75 and 25.
										iAct = 1 - Model.objM[b].iActAbsorbFactor;
										this.fld_x.Text = Convert.ToString((float)(sysfactoriAct * iAct));
										iAct = Model.objM[b].iActAbsorbFactor;
										this.fld_y.Text = Convert.ToString((float)(sysfactoriAct * iAct));
										done = true;
										break;
									}
									case 14: // combobox : ColorList
									{ 
										c = Model.objM[b].colorIndex;
										this.cbo_Var.SelectedIndex = c;
										done = true;

										break;
									}
									case 16:
									{
										double sysfactorcTrans;
										sysfactorcTrans = 1;
										double cTrans;
										cTrans = Model.objM[b].cTrans;
										// Transparency is shown as stored, without a unit factor.
										this.fld_abs.Text = Convert.ToString((float)(sysfactorcTrans * cTrans));
										done = true;
										break;
									}									
								}
							}
							b++;
						}
					}
					a++;
				}
			}



			// Fallback when no selected group yielded a value: the first object with its own
			// selected flag set decides, using the same per-feature rules as above.
			if (done == false)
			{
				b = 1;
				while ((b <= Model.lastMicrobe) && (done == false))
				{
					if (Model.objM[b].selected == true)
					{
						switch (index)
						{
							case 3:
							{
								c = Model.objM[b].matRefNr;
								this.cbo_Var.SelectedIndex = c;
								done = true;

								break;
							}
							case 4:
							{
								double sysfactorro;
								sysfactorro = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 13);
								double ro;
								ro = Model.objM[b].ro;
								this.fld_abs.Text = Convert.ToString((float)(sysfactorro * ro));
								done = true;

								break;
							}
							case 9:
							{
								double sysfactorconst;
								sysfactorconst = 1;
								double cConst;
								cConst = Model.objM[b].c_iActLinear;
								this.fld_abs.Text = Convert.ToString((float)(sysfactorconst * cConst));
								done = true;

								break;
							}
							case 15:
							{ 
								double sysfactorconst;
								sysfactorconst = 1;
								double cConst;
								cConst = Model.objM[b].c_iActQuad;
								this.fld_abs.Text = Convert.ToString((float)(sysfactorconst * cConst));
								done = true;

								break;

							}
							case 10:
							{ 
								c = (int)Model.objM[b].iActMode;
								this.cbo_Var.SelectedIndex = c;
								done = true;

								break;

							}
							case 11:
							{ 
								double sysfactoriAct;
								sysfactoriAct = 100;
								double iAct;
								iAct = 1 - Model.objM[b].iActAbsorbFactor;
								this.fld_x.Text = Convert.ToString((float)(sysfactoriAct * iAct));
								iAct = Model.objM[b].iActAbsorbFactor;
								this.fld_y.Text = Convert.ToString((float)(sysfactoriAct * iAct));
								done = true;
								break;
							}
							case 14: // combobox : ColorList
							{ 
								c = Model.objM[b].colorIndex;
								this.cbo_Var.SelectedIndex = c;
								done = true;

								break;
							}
							case 16:
							{
								double sysfactorcTrans;
								sysfactorcTrans = 1;
								double cTrans;
								cTrans = Model.objM[b].cTrans;
								this.fld_abs.Text = Convert.ToString((float)(sysfactorcTrans * cTrans));
								done = true;
								break;
							}
						}
					}
					b++;
				}
			}
		}
        #endregion
        #region setupUnits
        /// <summary>
        /// Sets only the unit label for feature code index under dlgUnitSystem. System 0 uses kg
        /// and m, system 1 uses g, cm and µs, and system 2 uses g, cm and s. Codes without a unit
        /// get an empty label, and an index outside 0 to 16 (such as -1 before cbo_What has items)
        /// leaves the label unchanged. No value is converted here.
        /// </summary>
        private void setupUnits(int index)
		{int a;
			switch (this.dlgUnitSystem)
			{
				case 0: // metric
				{
					a = index;
					switch (a)
					{
						case 0:
						{
							this.unit.Text = "";

							break;
						}
						case 1:
						{
							this.unit.Text = "[kg]";

							break;
						}
						case 2:
						{
							this.unit.Text = "[kg m2]";

							break;
						}
						case 3:
						{
							this.unit.Text = "";

							break;
						}
						case 4:
						{
							this.unit.Text = "[kg/m3]";

							break;
						}
						case 5:
						{
							this.unit.Text = "[m/s]";

							break;
						}
						case 6:
						{
							this.unit.Text = "[rad/s]";

							break;
						}
						case 7:
						{
							this.unit.Text = "[N]";

							break;
						}
						case 8:
						{
							this.unit.Text = "[m kg]";

							break;
						}
					case 9:
							{
								this.unit.Text = "[-]";

								break;
							}
					case 10:
							{
								this.unit.Text = "";

								break;
							}
					case 11:
							{
								this.unit.Text = "";

								break;
							}
					case 12:
							{
								this.unit.Text = "";

								break;
							}
					case 13:
							{
								this.unit.Text = "";

								break;
							}
					case 14:
							{
								this.unit.Text = "";

								break;
							}
					case 15:
							{
								this.unit.Text = "[-]";

								break;
							}
					case 16:
							{
								this.unit.Text = "[%]";

								break;
							}
				}

					break;
				}
				case 1: // cm
				{
					a = index;
					switch (a)
					{
						case 0:
						{
							this.unit.Text = "";

							break;
						}
						case 1:
						{
							this.unit.Text = "[g]";

							break;
						}
						case 2:
						{
							this.unit.Text = "[g cm2]";

							break;
						}
						case 3:
						{
							this.unit.Text = "";

							break;
						}
						case 4:
						{
							this.unit.Text = "[g/cm3]";

							break;
						}
						case 5:
						{
							this.unit.Text = "[cm/µs]";

							break;
						}
						case 6:
						{
							this.unit.Text = "[rad/µs]";

							break;
						}
						case 7:
						{
							this.unit.Text = "[g cm/µs2]";

							break;
						}
						case 8:
						{
							this.unit.Text = "[cm g]";

							break;
						}
					case 9:
							{
								this.unit.Text = "[-]";

								break;
							}
					case 10:
							{
								this.unit.Text = "";

								break;
							}
					case 11:
							{
								this.unit.Text = "";

								break;
							}
					case 12:
							{
								this.unit.Text = "";

								break;
							}
					case 13:
							{
								this.unit.Text = "";

								break;
							}
					case 14:
							{
								this.unit.Text = "";

								break;
							}
					case 15:
							{
								this.unit.Text = "[-]";

								break;
							}
					case 16:
							{
								this.unit.Text = "[%]";

								break;
							}
				}

					break;
				}
				case 2: // SI type
				{
					a = index;
					switch (a)
					{
						case 0:
						{
							this.unit.Text = "";

							break;
						}
						case 1:
						{
							this.unit.Text = "[g]";

							break;
						}
						case 2:
						{
							this.unit.Text = "[g cm2]";

							break;
						}
						case 3:
						{
							this.unit.Text = "";

							break;
						}
						case 4:
						{
							this.unit.Text = "[g/cm3]";

							break;
						}
						case 5:
						{
							this.unit.Text = "[cm/s]";

							break;
						}
						case 6:
						{
							this.unit.Text = "[rad/s]";

							break;
						}
						case 7:
						{
							this.unit.Text = "[g cm/s2]";

							break;
						}
						case 8:
						{
							this.unit.Text = "[cm g]";

							break;
						}
					case 9:
							{
								this.unit.Text = "[-]";

								break;
							}
					case 10:
							{
								this.unit.Text = "";

								break;
							}
					case 11:
							{
								this.unit.Text = "";

								break;
							}
					case 12:
							{
								this.unit.Text = "";

								break;
							}
					case 13:
							{
								this.unit.Text = "";

								break;
							}
					case 14:
							{
								this.unit.Text = "";

								break;
							}
					case 15:
							{
								this.unit.Text = "[-]";

								break;
							}
					case 16:
							{
								this.unit.Text = "[%]";

								break;
							}
				}

					break;
				}
			}
			// end switch
		}
        #endregion

        #region CollectiveChange_SetupInput
        /// <summary>
        /// Returns the Variables group to a neutral state: it empties cbo_Var, disables every
        /// input, and blanks the axis labels, the check box text and the unit label. Each setupVar
        /// method calls it first and then enables only its own controls, so nothing enabled for the
        /// previous feature stays active. Text already in fld_x, fld_y, fld_z and fld_multFac, and
        /// the check box state, are kept.
        /// </summary>
        private void inactivateAllVarInput()
		{
			this.cbo_Var.Items.Clear();
			this.cbo_Var.Enabled = false;
			this.fld_x.Enabled = false;
			this.fld_y.Enabled = false;
			this.fld_z.Enabled = false;
			this.fld_abs.Enabled = false;
            this.fld_multFac.Enabled = false;
			this.label_x.Enabled = false;
			this.label_y.Enabled = false;
			this.label_z.Enabled = false;
			this.label_abs.Enabled = false;
			this.label_x.Text = "";
			this.label_y.Text = "";
			this.label_z.Text = "";
			this.label_abs.Text = "";
			this.checkBox1.Text = "";
			this.checkBox1.Enabled = false;
			this.unit.Text = "";
			this.unit.Enabled = false;
		}
        #endregion

        #region Inputlooks
        #region setupVar_Mass
        /// <summary>
        /// Mass takes one absolute value or a multiplication factor.
        /// </summary>
        private void setupVar_Mass()
		{
			this.inactivateAllVarInput();
			this.fld_abs.Enabled = true;
			this.label_abs.Text = "abs";
			this.label_abs.Enabled = true;
			this.unit.Enabled = true;
			this.fld_multFac.Enabled = true;
		}
        #endregion
        #region setupVar_MOI
        /// <summary>
        /// Inertia takes three components or a factor; fld_abs stays disabled although its label is
        /// enabled.
        /// </summary>
        private void setupVar_MOI()
		{
			this.inactivateAllVarInput();
			this.fld_x.Enabled = true;
			this.fld_y.Enabled = true;
			this.fld_z.Enabled = true;
			this.label_x.Text = "x";
			this.label_y.Text = "y";
			this.label_z.Text = "z";
			this.label_abs.Text = "abs";
			this.label_x.Enabled = true;
			this.label_y.Enabled = true;
			this.label_z.Enabled = true;
			this.label_abs.Enabled = true;
			this.unit.Enabled = true;
			this.fld_multFac.Enabled = true;
		}
        #endregion
        #region setupVar_Material
        /// <summary>
        /// Material is chosen from the list only.
        /// </summary>
        private void setupVar_Material()
		{
			this.inactivateAllVarInput();
			this.cbo_Var.Enabled = true;
		}
        #endregion
        #region setupVar_Density
        /// <summary>
        /// Density uses the same layout as mass: one absolute value or a factor.
        /// </summary>
        private void setupVar_Density()
		{
			this.inactivateAllVarInput();
			this.fld_abs.Enabled = true;
			this.label_abs.Text = "abs";
			this.label_abs.Enabled = true;
			this.unit.Enabled = true;
			this.fld_multFac.Enabled = true;
		}
        #endregion
        #region setupVar_Velocity
        /// <summary>
        /// Velocity takes three components only; the factor field stays disabled, and
        /// CollectiveChange_putValues has no factor path for this feature.
        /// </summary>
        private void setupVar_Velocity()
		{
			this.inactivateAllVarInput();
			this.fld_x.Enabled = true;
			this.fld_y.Enabled = true;
			this.fld_z.Enabled = true;
			this.label_x.Text = "x";
			this.label_y.Text = "y";
			this.label_z.Text = "z";
			this.label_abs.Text = "abs";
			this.label_x.Enabled = true;
			this.label_y.Enabled = true;
			this.label_z.Enabled = true;
			this.label_abs.Enabled = true;
			this.unit.Enabled = true;
		}
        #endregion
        #region setupVar_Omega
        /// <summary>
        /// Same layout as velocity; the magnitude is computed on OK, not entered.
        /// </summary>
        private void setupVar_Omega()
		{
			this.inactivateAllVarInput();
			this.fld_x.Enabled = true;
			this.fld_y.Enabled = true;
			this.fld_z.Enabled = true;
			this.label_x.Text = "x";
			this.label_y.Text = "y";
			this.label_z.Text = "z";
			this.label_abs.Text = "abs";
			this.label_x.Enabled = true;
			this.label_y.Enabled = true;
			this.label_z.Enabled = true;
			this.label_abs.Enabled = true;
			this.unit.Enabled = true;
		}
        #endregion
        #region setupVar_Fext
        /// <summary>
        /// Same three-component layout, with no factor.
        /// </summary>
        private void setupVar_Fext()
		{
		this.inactivateAllVarInput();
			this.fld_x.Enabled = true;
			this.fld_y.Enabled = true;
			this.fld_z.Enabled = true;
			this.label_x.Text = "x";
			this.label_y.Text = "y";
			this.label_z.Text = "z";
			this.label_abs.Text = "abs";
			this.label_x.Enabled = true;
			this.label_y.Enabled = true;
			this.label_z.Enabled = true;
			this.label_abs.Enabled = true;
			this.unit.Enabled = true;
		}
        #endregion
        #region setupVar_MOF
        /// <summary>
        /// Same three-component layout, with no factor.
        /// </summary>
        private void setupVar_MOF()
		{
			this.inactivateAllVarInput();
			this.fld_x.Enabled = true;
			this.fld_y.Enabled = true;
			this.fld_z.Enabled = true;
			this.label_x.Text = "x";
			this.label_y.Text = "y";
			this.label_z.Text = "z";
			this.label_abs.Text = "abs";
			this.label_x.Enabled = true;
			this.label_y.Enabled = true;
			this.label_z.Enabled = true;
			this.label_abs.Enabled = true;
			this.unit.Enabled = true;
		}
        #endregion
        #region setupVar_iActConst
        /// <summary>
        /// Preset list, absolute value and factor are all open; picking a preset writes its value
        /// into fld_abs through cbo_Var_SelectedIndexChanged.
        /// </summary>
        private void setupVar_iActConst()
		{
			this.inactivateAllVarInput();
			this.cbo_Var.Enabled = true;
			this.fld_abs.Enabled = true;
			this.label_abs.Text = "abs";
			this.label_abs.Enabled = true;
			this.unit.Enabled = true;
			this.fld_multFac.Enabled = true;
		}
        #endregion
        #region setupVar_iActConstQuad
        /// <summary>
        /// Same inputs as the linear interaction constant.
        /// </summary>
        private void setupVar_iActConstQuad()
		{
			this.inactivateAllVarInput();
			this.cbo_Var.Enabled = true;
			this.fld_abs.Enabled = true;
			this.label_abs.Text = "abs";
			this.label_abs.Enabled = true;
			this.unit.Enabled = true;
			this.fld_multFac.Enabled = true;
		}
        #endregion
        #region setupVar_iActMode
        /// <summary>
        /// Mode is a list choice only; OK copies the mode that cbo_Var_SelectedIndexChanged stored
        /// in Model.objM[0].
        /// </summary>
        private void setupVar_iActMode()
		{
			this.inactivateAllVarInput();
			this.cbo_Var.Enabled = true;
		}
        #endregion
        #region setupVar_iActMethod
        /// <summary>
        /// List plus two percentage fields labelled elastic and plastic. A list choice fills the
        /// fields, and on OK the absorb factor comes from the list position.
        /// </summary>
        private void setupVar_iActMethod()
		{
			this.inactivateAllVarInput();
			this.cbo_Var.Enabled = true;
			this.fld_x.Enabled = true;
			this.fld_y.Enabled = true;
			this.label_x.Text = "Elastic [%]";
			this.label_y.Text = "Plastic [%]";
			this.label_x.Enabled = true;
			this.label_y.Enabled = true;
		}
        #endregion
        #region setupVar_simMember
        /// <summary>
        /// For the 'Fixed in Space' entry, a checked box clears simMember on OK.
        /// </summary>
        private void setupVar_simMember()
		{
			this.inactivateAllVarInput();
			this.checkBox1.Enabled = true;
		}
        #endregion
        #region setupVar_Visibility
        /// <summary>
        /// Defaults to checked, so pressing OK without touching the box makes the objects visible.
        /// </summary>
        private void setupVar_Visibility()
		{
			this.inactivateAllVarInput();
			this.checkBox1.Enabled = true;
			this.checkBox1.Checked = true;
		}
        #endregion
        #region setupVar_Transparency
        /// <summary>
        /// Takes an integer percentage in fld_abs, which is limited to 0 to 100 on OK.
        /// </summary>
        private void setupVar_Transparency()
		{
			this.inactivateAllVarInput();
			this.checkBox1.Enabled = true;
			this.fld_abs.Enabled = true;
			this.label_abs.Enabled = true;
			this.label_abs.Text = "[0..100%]";
			this.unit.Enabled = true;
		}

        #endregion
        #region setupVar_Color
        /// <summary>
        /// Color is picked from the standard color list.
        /// </summary>
        private void setupVar_Color() 
		{
			this.inactivateAllVarInput();
			this.cbo_Var.Enabled = true;
		}
        #endregion
        #endregion

        #region radioBtn_All_MouseClick
        private void radioBtn_All_MouseClick(object sender, MouseEventArgs e)
		{
		}
        #endregion
        #region radioBtn_Selection_MouseClick
        private void radioBtn_Selection_MouseClick(object sender, MouseEventArgs e)
		{
		}
        #endregion
        #region radioBtn_IndexRange_MouseClick
        private void radioBtn_IndexRange_MouseClick(object sender, MouseEventArgs e)
		{
		}
        #endregion


        #region btn_Cancel_Click
        /// <summary>
        /// Closes without calling CollectiveChange_putValues, so objects from index 1 upward keep
        /// their values; presets already stored in Model.objM[0] by cbo_Var choices remain.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
        #endregion
        #region btn_OK_Click
        /// <summary>
        /// Keeps the dialog open when CollectiveChange_putValues reports input it cannot parse, so
        /// the user can correct the named field.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
			bool result;
			result = this.CollectiveChange_putValues();
			if (result == true)
			{
				this.Close();
			}
        }
        #endregion

        #region CollectiveChange_Calc_MomentOfInertia
        private void CollectiveChange_Calc_MomentOfInertia(int oNr)
		{

			switch (Model.objM[oNr].primType)
			{
				case primitives.INPUT_3DS: { break; } // error
				case primitives.INPUT_OBJ: { break; } // error
				case primitives.PRIM_BOX: { break; }
				case primitives.PRIM_CYLINDER: { break; }
				case primitives.PRIM_SPHERE: { break; }
				case primitives.PRIM_TUBE: { break; }
				case primitives.PRIM_CONE: { break; }
				case primitives.DRAW_TRIANGLE_3D: { break; }
				case primitives.DRAW_TRIANGLE_2D: { break; }
				case primitives.DRAW_LINE_3D: { break; }
				case primitives.DRAW_LINE_2D: { break; }
				case primitives.DRAW_POINT_3D: { break; }
				case primitives.DRAW_POINT_2D: { break; }
			}
		}
        #endregion

        #region CollectiveChange_SetMaterialData
        /// <summary>
        /// Copies the density ro and modulus Emodul of the standard material numbered by the
        /// object's matRefNr into that object. Cases that set only ro keep the object's previous
        /// Emodul. matRefNr 0 (custom), or any number without a case, leaves both values unchanged.
        /// The caller recomputes mass from the new ro.
        /// </summary>
        private void CollectiveChange_SetMaterialData(int idx)
		{
			var selItem = Model.objM[idx].matRefNr;
			switch (selItem)
			{
				// choose some common materials
				//
				case 1: // steel
				{
					Model.objM[idx].ro = 7.8; // g/cm3
					Model.objM[idx].Emodul = 2.1; //  x10^6 Nmm/cm2 = 210 kN/mm2 = 210 GPa
					break;
				}
				case 2: // aluminium
				{
					Model.objM[idx].ro = 2.7; 
					Model.objM[idx].Emodul = 0.7; //  x10^6 Nmm/cm2 = 70 kN/mm2 = 70 GPa
					break;
				}
				case 3: // brass
				{
					Model.objM[idx].ro = 4.5; 
					Model.objM[idx].Emodul = 1.052;
					break;
				}
				case 4: // bronze
				{
					Model.objM[idx].ro = 8.3; 
					Model.objM[idx].Emodul = 1.04;
					break;
				}
				case 5: // cupfer
				{
					Model.objM[idx].ro = 8.8; 
					Model.objM[idx].Emodul = 1.16;
					break;
				}
				case 6: // nickel
				{
					Model.objM[idx].ro = 8.9; 
					Model.objM[idx].Emodul = 1;
					break;
				}
				case 7: // lead
				{
					Model.objM[idx].ro = 11.34; 
					Model.objM[idx].Emodul = 0.16;
					break;
				}
				case 8: // zinc
				{
					Model.objM[idx].ro = 7.29; 
					Model.objM[idx].Emodul = 0.55;
					break;
				}
				case 9: // tin
				{
					Model.objM[idx].ro = 7.14; 
					Model.objM[idx].Emodul = 0.94;
					break;
				}
				case 10: // molybdenum
				{
					Model.objM[idx].ro = 8.86; 
					Model.objM[idx].Emodul = 1.97;
					break;
				}
				case 11: // magnesium
				{
					Model.objM[idx].ro = 1.74; 
					Model.objM[idx].Emodul = 0.4515;
					break;
				}
				case 12: // neodyme
				{
					Model.objM[idx].ro = 8.9;
					break;
				}
				case 13: // polystyrol
				{
					Model.objM[idx].ro = 1.06; 
					Model.objM[idx].Emodul = 0.03;
					break;
				}
				case 14: // rubber
				{
					Model.objM[idx].ro = 2.15; 
					Model.objM[idx].Emodul = 0.006;
					break;
				}
				case 15: // nylon
				{
					Model.objM[idx].ro = 1.05; 
					Model.objM[idx].Emodul = 0.033;
					break;
				}
				case 16: // vinyl
				{
					Model.objM[idx].ro = 1.75; 
					Model.objM[idx].Emodul = 0.11;
					break;
				}
				case 17: // acrylic
				{
					Model.objM[idx].ro = 1.7; 
					Model.objM[idx].Emodul = 0.125;
					break;
				}
				case 18: // kork
				{
					Model.objM[idx].ro = 0.7; 
					break;
				}
				case 19: // carbon
				{
					Model.objM[idx].ro = 2.4;
					break;
				}
				case 20: // glass
				{
					Model.objM[idx].ro = 2.5; 
					Model.objM[idx].Emodul = 0.6;
					break;
				}
				case 21: // gold
				{
					Model.objM[idx].ro = 3.15;
					Model.objM[idx].Emodul = 4;
					break;
				}
			}
		}
        #endregion

        #region CollectiveChange_putValues
        /// <summary>
        /// Writes the feature chosen in cbo_What into every object from applyFrom to applyTo that
        /// passes the scope filters. Each object gets the typed value converted from dlgUnitSystem
        /// to Model.calcSystem or, where a positive factor was entered and the feature has a factor
        /// path, its current value multiplied. When a needed field does not parse, the method shows
        /// a message and returns false; objects handled before that point keep their new values.
        /// Otherwise it returns true, either at the end or early on the custom material choice.
        /// </summary>
        private bool CollectiveChange_putValues()
		{
			int a, b, c;
			int lastItem;
			int applyFrom, applyTo;
			int from_Int, to_Int;
			int index;
			int objNr, obj_S1_Nr;
			bool end;
			double interim, factor;
			double multiFac;

			end = false;

			//
			// here we have to send the variables 'ChangeVarValue' to the specific
			// objects belonging to the range.
			//
			lastItem = Model.lastMicrobe; // the last item of the range

			// Without Index Range the loop covers every object from 1 to Model.lastMicrobe, and
			// only the scope filters below narrow it.
			applyFrom = 1; // the first item of the range
			applyTo = lastItem;

			if (this.radioBtn_IndexRange.Checked == true)
			{
				applyFrom = 1;
				applyTo = lastItem;
				//
				// user definded range
				//
				if (int.TryParse(this.fld_idxFrom.Text, out from_Int) == true)
				{
					applyFrom = from_Int;
				}
				else
				{
					MessageBox.Show("error:\runallowed value in field 'Index Range (from)'?");
					return (false);
				}

				if (int.TryParse(this.fld_idxTo.Text, out to_Int) == true)
				{
					applyTo = to_Int;
				}
				else
				{
					MessageBox.Show("error:\runallowed value in field 'Index Range (to)'?");
					return (false);
				}

				// Clamping order matters. From 10 to 4 gives 4 to 4. From 5 to 0 first sets the
				// start to 0 and then to 1, so the range 1 to 0 runs over no object. From -2 to 50
				// with 20 objects gives 1 to 20.
				if (applyFrom > applyTo)
				{
					applyFrom = applyTo;
				}

				if (applyFrom < 1)
				{
					applyFrom = 1;
				}

				if (applyTo > lastItem)
				{
					applyTo = lastItem;
				}
			}

			// Only a positive number counts as a factor; empty, unparsable, zero or negative text
			// gives 0, which selects the absolute-value path of each feature.
			if ((this.fld_multFac.Text != "") && (double.TryParse(this.fld_multFac.Text, out factor) == true) && (factor > 0))
			{
				multiFac = factor;
			}
			else
			{
				multiFac = 0;
			}


			objNr = 0;
			obj_S1_Nr = 0;

			// The selected object's group and supergroup numbers are the defaults for the Group
			// and Supergroup filters.
			if (Model.selectedObj > 0)
			{
				objNr = Model.objM[Model.selectedObj].objGroupNr;
				obj_S1_Nr = Model.objM[Model.selectedObj].objGroupNr_S1;
			}

			if (Model.lastGroupProperty > 0)
			{
				// A selected group property replaces the group number; if several are selected,
				// the loop runs to the end and the last one wins.
				for (c = 1; c <= Model.lastGroupProperty; c++)
				{
					if (Model.groupProp[c].selected == true)
					{
						objNr = Model.groupProp[c].grpNr;
					}
				}
			}


			// If no scope is checked, nothing is changed and the method still returns true.
			if ((this.radioBtn_All.Checked == true) || (this.radioBtn_Selection.Checked == true) ||
				(this.radioBtn_IndexRange.Checked == true) || (this.radioBtn_Group.Checked == true) ||
				(this.radioBtn_Supergroup.Checked == true))
			{
				for (b = applyFrom; (b <= applyTo) && (end == false); b++)
				{
					// Three filters run in sequence, and each applies only while its radio is
					// checked, so with All or Index Range every object in the range passes.
					if ((this.radioBtn_Selection.Checked == false) || (Model.objM[b].selected == true))
					{
						if ((this.radioBtn_Group.Checked == false) || (Model.objM[b].objGroupNr == objNr))
						{
							if ((this.radioBtn_Supergroup.Checked == false) || (Model.objM[b].objGroupNr_S1 == obj_S1_Nr))
							{
								// All three branches pick b, so index always equals the loop
								// position.
								if (this.radioBtn_All.Checked == true)
								{
									index = b;
								}
								else
								{
									if (this.radioBtn_IndexRange.Checked == true)
									{
										index = b; // range
									}
									else
									{
										index = b;
									}
								}

								// Dispatch on the feature code; code 0, or any code without a
								// case, changes nothing.
								switch (this.cbo_What.SelectedIndex)
								{
									#region Mass
									case 1: // mass
									{
										// The factor path scales mass and inertia by the same
										// factor and recomputes density as M / V; factor 2 turns M
										// 3 and tta.x 5 into 6 and 10.
										if (multiFac > 0)
										{
											Model.objM[index].M = Model.objM[index].M * multiFac; // mass
											Model.objM[index].ro = Model.objM[index].M / Model.objM[index].V;
											Model.objM[index].tta.x = Model.objM[index].tta.x * multiFac; // MOI.x
											Model.objM[index].tta.y = Model.objM[index].tta.y * multiFac; // MOI.y
											Model.objM[index].tta.z = Model.objM[index].tta.z * multiFac; // MOI.z

										}
										else
										{
											// Absolute path: the typed value is converted to the
											// calculation system, density follows as M / V, and
											// inertia is scaled by the mass ratio. M 2 set to 3
											// gives ratio 1.5, so tta.x 4 becomes 6. An old mass
											// of 0 makes the ratio infinite or NaN under double
											// arithmetic.
											factor = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 14);
											if (double.TryParse(this.fld_abs.Text, out interim) == true)
											{
												double oldMass;
												double massRatio;

												oldMass = Model.objM[index].M;
												Model.objM[index].M = interim * factor;
												Model.objM[index].ro = Model.objM[index].M / Model.objM[index].V;
												massRatio = Model.objM[index].M / oldMass;

												Model.objM[index].tta.x = Model.objM[index].tta.x * massRatio; // MOI.x
												Model.objM[index].tta.y = Model.objM[index].tta.y * massRatio; // MOI.y
												Model.objM[index].tta.z = Model.objM[index].tta.z * massRatio; // MOI.z
											}
											else
											{
												MessageBox.Show("error:\runallowed value in field 'abs.value'?");
												return (false);
											}
										}
										break;
									}
									#endregion Mass
									#region MOI
									case 2: // moment of inertia
									{
										// Both paths mark the inertia as user-set by zeroing
										// tta_abs and turning off tta_AutoCalc.
										if (multiFac > 0)
										{
											Model.objM[index].tta.x = Model.objM[index].tta.x * multiFac; // MOI.x
											Model.objM[index].tta.y = Model.objM[index].tta.y * multiFac; // MOI.y
											Model.objM[index].tta.z = Model.objM[index].tta.z * multiFac; // MOI.z
											Model.objM[index].tta_abs = 0;
											Model.objM[index].tta_AutoCalc = false;
										}
										else
										{
											// Components are parsed and stored one at a time, so a
											// bad y leaves the current object with its new x
											// already stored.
											factor = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 12);
											if (double.TryParse(this.fld_x.Text, out interim) == true)
											{
												Model.objM[index].tta.x = interim * factor; // MOI.x
											}
											else
											{
												MessageBox.Show("error:\runallowed value in field 'x'?");
												return (false);
											}
											if (double.TryParse(this.fld_y.Text, out interim) == true)
											{
												Model.objM[index].tta.y = interim * factor; // MOI.y
											}
											else
											{
												MessageBox.Show("error:\runallowed value in field 'y'?");
												return (false);
											}
											if (double.TryParse(this.fld_z.Text, out interim) == true)
											{
												Model.objM[index].tta.z = interim * factor; // MOI.z
											}
											else
											{
												MessageBox.Show("error:\runallowed value in field 'z'?");
												return (false);
											}

											Model.objM[index].tta_abs = 0;
											Model.objM[index].tta_AutoCalc = false;
										}
										break;
									}
									#endregion MOI
									#region Material
									case 3: // material
									{	
										// Position 0 of the material list means custom: matRefNr
										// is set to 0 and the method returns true at once, so only
										// the first matching object changes and the dialog closes.
										if (this.cbo_Var.SelectedIndex > 0)
										{
											Model.objM[index].matRefNr = this.cbo_Var.SelectedIndex; // takes the density and the emodul from the stdMaterial
											CollectiveChange_SetMaterialData(index);
											double oldMass;
											oldMass = Model.objM[index].M;
											// Mass follows the new density at unchanged volume,
											// and inertia is scaled by the new-to-old mass ratio,
											// which is kept in multiFac.
											Model.objM[index].M = Model.objM[index].ro * Model.objM[index].V;
											multiFac = Model.objM[index].M / oldMass;

											Model.objM[index].tta.x = Model.objM[index].tta.x * multiFac; // MOI.x
											Model.objM[index].tta.y = Model.objM[index].tta.y * multiFac; // MOI.y
											Model.objM[index].tta.z = Model.objM[index].tta.z * multiFac; // MOI.z
										}
										else
										{
											Model.objM[index].matRefNr = 0; // custom
											return (true);  // abort it here
										}
										
										break;
									}
									#endregion Material
									#region Density
									case 4: // density
									{
										// Density is multiplied, mass is recomputed as ro * V, and
										// inertia is scaled by new over old mass; multiFac is
										// reused to hold that ratio.
										if (multiFac > 0)
										{
											double oldMass;

											oldMass = Model.objM[index].M;
											Model.objM[index].ro = Model.objM[index].ro * multiFac;
											Model.objM[index].M = Model.objM[index].ro * Model.objM[index].V;
											multiFac = Model.objM[index].M / oldMass;
											Model.objM[index].tta.x = Model.objM[index].tta.x * multiFac; // MOI.x
											Model.objM[index].tta.y = Model.objM[index].tta.y * multiFac; // MOI.y
											Model.objM[index].tta.z = Model.objM[index].tta.z * multiFac; // MOI.z
										}
										else
										{
											// Absolute density, converted from the dialog's unit
											// system; mass and inertia then follow as in the
											// factor path.
											factor = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 13);
											if (double.TryParse(this.fld_abs.Text, out interim) == true)
											{
												double oldMass;
												double massRatio;

												oldMass = Model.objM[index].M;
												Model.objM[index].ro = interim * factor;
												Model.objM[index].M = Model.objM[index].ro * Model.objM[index].V;
												massRatio = Model.objM[index].M / oldMass;
												Model.objM[index].tta.x = Model.objM[index].tta.x * massRatio; // MOI.x
												Model.objM[index].tta.y = Model.objM[index].tta.y * massRatio; // MOI.y
												Model.objM[index].tta.z = Model.objM[index].tta.z * massRatio; // MOI.z
											}
											else
											{
												MessageBox.Show("error:\runallowed value in field 'abs.value'?");
												return (false);
											}
										}
										break;
									}
									#endregion Density
									#region Velocity
									case 5: // velocity
									{
										// Velocity components are converted one by one; this
										// feature has no factor path.
										factor = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 2);
										if (double.TryParse(this.fld_x.Text, out interim) == true)
										{
											Model.objM[index].u.x = interim * factor;
										}
										else
										{
											MessageBox.Show("error:\runallowed value in field 'x'?");
											return (false);
										}
										if (double.TryParse(this.fld_y.Text, out interim) == true)
										{
											Model.objM[index].u.y = interim * factor;
										}
										else
										{
											MessageBox.Show("error:\runallowed value in field 'y'?");
											return (false);
										}
										if (double.TryParse(this.fld_z.Text, out interim) == true)
										{
											Model.objM[index].u.z = interim * factor;
										}
										else
										{
											MessageBox.Show("error:\runallowed value in field 'z'?");
											return (false);
										}
										break;
									}
									#endregion Velocity
									#region Omega
									case 6: // omega
									{
										factor = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 6);
										if (double.TryParse(this.fld_x.Text, out interim) == true)
										{
											Model.objM[index].omg.x = interim * factor;
										}
										else
										{
											MessageBox.Show("error:\runallowed value in field 'x'?");
											return (false);
										}
										if (double.TryParse(this.fld_y.Text, out interim) == true)
										{
											Model.objM[index].omg.y = interim * factor;
										}
										else
										{
											MessageBox.Show("error:\runallowed value in field 'y'?");
											return (false);
										}
										if (double.TryParse(this.fld_z.Text, out interim) == true)
										{
											Model.objM[index].omg.z = interim * factor;
										}
										else
										{
											MessageBox.Show("error:\runallowed value in field 'z'?");
											return (false);
										}
										// Stores the magnitude of the new vector as its distance
										// from Model.nullPoint_3D.
										Model.objM[index].omg_abs = Model.calc3D.VectorLength(Model.nullPoint_3D, Model.objM[index].omg);
										break;
									}
									#endregion Omega
									#region Extern Force
									case 7: // external force
									{
										factor = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 0);
										if (double.TryParse(this.fld_x.Text, out interim) == true)
										{
											Model.objM[index].f_extern.x = interim * factor;
										}
										else
										{
											MessageBox.Show("error:\runallowed value in field 'x'?");
											return (false);
										}
										if (double.TryParse(this.fld_y.Text, out interim) == true)
										{
											Model.objM[index].f_extern.y = interim * factor;
										}
										else
										{
											MessageBox.Show("error:\runallowed value in field 'y'?");
											return (false);
										}
										if (double.TryParse(this.fld_z.Text, out interim) == true)
										{
											Model.objM[index].f_extern.z = interim * factor;
										}
										else
										{
											MessageBox.Show("error:\runallowed value in field 'z'?");
											return (false);
										}
										// The magnitude is recomputed from the three new
										// components in the same way.
										Model.objM[index].f_extern_abs = Model.calc3D.VectorLength(Model.nullPoint_3D, Model.objM[index].f_extern);
										break;
									}
									#endregion Extern Force
									#region MOF
									case 8: // moment of forces
									{
										factor = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 4);
										if (double.TryParse(this.fld_x.Text, out interim) == true)
										{
											Model.objM[index].dm.x = interim * factor;
										}
										else
										{
											MessageBox.Show("error:\runallowed value in field 'x'?");
											return (false);
										}
										if (double.TryParse(this.fld_y.Text, out interim) == true)
										{
											Model.objM[index].dm.y = interim * factor;
										}
										else
										{
											MessageBox.Show("error:\runallowed value in field 'y'?");
											return (false);
										}
										if (double.TryParse(this.fld_z.Text, out interim) == true)
										{
											Model.objM[index].dm.z = interim * factor;
										}
										else
										{
											MessageBox.Show("error:\runallowed value in field 'z'?");
											return (false);
										}
										// The magnitude is recomputed from the three new
										// components in the same way.
										Model.objM[index].dm_abs = Model.calc3D.VectorLength(Model.nullPoint_3D, Model.objM[index].dm);
										break;
									}
									#endregion MOF

									#region iActConst
									case 9: // iActConst
									{
										// Interaction constants are stored without unit
										// conversion; a positive factor scales the current value,
										// otherwise fld_abs is stored as typed.
										if (multiFac > 0)
										{
											Model.objM[index].c_iActLinear = Model.objM[index].c_iActLinear * multiFac;
										}
										else
										{
											if (double.TryParse(this.fld_abs.Text, out interim) == true)
											{
												Model.objM[index].c_iActLinear = interim;
											}
											else
											{
												MessageBox.Show("error:\runallowed value in field 'abs'?");
												return (false);
											}
										}
										break;
									}
									#endregion iActConst
									#region iActMode
									case 10: // iActMode
									{
										// Takes the mode that cbo_Var_SelectedIndexChanged stored
										// in Model.objM[0] rather than the list position.
										Model.objM[index].iActMode = Model.objM[0].iActMode;

										break;
									}
									#endregion iActMode
									#region iActMethod
									case 11: // iActMethod
									{
										// The list position is stored as the method and also picks
										// the absorb factor: positions 1 to 7 map to 0, 0.10,
										// 0.25, 0.50, 0.75, 0.90 and 1. Position 0 leaves the
										// factor as it was. fld_x and fld_y are not read here.
										Model.objM[index].iActMethod = this.cbo_Var.SelectedIndex;
										switch (this.cbo_Var.SelectedIndex)
									{
										case 1:
										{
											Model.objM[index].iActAbsorbFactor = 0;

											break;
										}
										case 2:
										{
											Model.objM[index].iActAbsorbFactor = 0.10;
											break;
										}
										case 3:
										{
											Model.objM[index].iActAbsorbFactor = 0.25;
											break;
										}
										case 4:
										{
											Model.objM[index].iActAbsorbFactor = 0.50;
											break;
										}
										case 5:
										{
											Model.objM[index].iActAbsorbFactor = 0.75;
											break;
										}
										case 6:
										{
											Model.objM[index].iActAbsorbFactor = 0.90;
											break;
										}
										case 7:
										{
											Model.objM[index].iActAbsorbFactor = 1; // means totally plastic

											break;
										}
									}

										break;
									}
									#endregion iActMethod

									#region simMember
									case 12: // simulation member
									{
										// The check box stands for 'Fixed in Space', so checked
										// means the object is not a simulation member.
										Model.objM[index].simMember = !(this.checkBox1.Checked); // negate the checkbox

										break;
									}
									#endregion simMember
									#region Visibility
									case 13: // visibility
									{
										// Checked means visible.
										Model.objM[index].visible = this.checkBox1.Checked;
										break;
									}
									#endregion Visibility
									#region Color
									case 14: // colorIndex
									{

										Model.objM[index].colorIndex = this.cbo_Var.SelectedIndex;
										// Stores the index first, then lets the object derive its
										// actual color from it.
										Model.objM[index].SetMicrobeColor_byColorIndex(Model.objM[index].colorIndex);


										break;
									}
									#endregion Color
									#region iActQuad
									case 15: // iActConstQuad
									{
										if (multiFac > 0)
										{
											Model.objM[index].c_iActQuad = Model.objM[index].c_iActQuad * multiFac;
										}
										else
										{
											if (double.TryParse(this.fld_abs.Text, out interim) == true)
											{
												Model.objM[index].c_iActQuad = interim;
											}
											else
											{
												MessageBox.Show("error:\runallowed value in field 'abs'?");
												return (false);
											}
										}
										break;
									}
									#endregion iActQuad
									#region Transparency
									case 16: // transparency
									{
										// When parsing fails, TryParse leaves a at 0, so
										// unreadable text stores 0. The value is then clamped: -5
										// gives 0 and 150 gives 100.
										if (int.TryParse(this.fld_abs.Text, out a) == true)
										{
											if (a < 0)
											{
												a = 0;
											}
										}

										if (a > 100)
										{
											a = 100;
										}

										Model.objM[index].cTrans = a;
										Model.objM[index].displayMode = prefDisplay.SELECTION_ALPHA;
										break;
									}
										#endregion Transparency
								}
							}
						}
					}
				}
			}

			return (true);
		}
        #endregion

		
        #region cbo_Var_SelectedIndexChanged
        /// <summary>
        /// Turns a list choice into a value for the current feature. Interaction constants and mode
        /// are stored in Model.objM[0]. For the constants, OK reads fld_abs, so the stored preset
        /// matters only through the text shown there. The method choice fills the two percentage
        /// fields. This handler also runs when setupCombo_Var sets SelectedIndex to show a current
        /// value.
        /// </summary>
        private void cbo_Var_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (this.cbo_What.SelectedIndex)
			{
				case 9: // iActConst
				{
					// Position n from 1 to 9 gives 10 to the power -(n-1): 1 gives 1, 3 gives 0.01
					// and 9 gives 0.00000001; position 0 changes nothing.
					switch (this.cbo_Var.SelectedIndex)
					{
						case 1:
						{
							Model.objM[0].c_iActLinear = 1;
							break;
						}

						case 2:
						{
							Model.objM[0].c_iActLinear = .1;
							break;
						}

						case 3:
						{
							Model.objM[0].c_iActLinear = .01;
							break;
						}

						case 4:
						{
							Model.objM[0].c_iActLinear = .001;
							break;
						}

						case 5:
						{
							Model.objM[0].c_iActLinear = .0001;
							break;
						}

						case 6:
						{
							Model.objM[0].c_iActLinear = .00001;
							break;
						}

						case 7:
						{
							Model.objM[0].c_iActLinear = .000001;
							break;
						}

						case 8:
						{
							Model.objM[0].c_iActLinear = .0000001;
							break;
						}

						case 9:
						{
							Model.objM[0].c_iActLinear = .00000001;
							break;
						}
					}

					// Shows the preset in fld_abs and replaces any value typed there.
					if (this.cbo_Var.SelectedIndex > 0)
					{
						this.fld_abs.Text = Convert.ToString(Model.objM[0].c_iActLinear);
					}

					break;
				}
				case 10: // iActMode  (for the entire system)
				{
					// Positions 1 (active) and 2 (passive) both switch interaction on, and
					// position 0 switches it off; OK copies this mode to each object in scope.
					switch (this.cbo_Var.SelectedIndex)
					{
						case 1:
						{
							Model.objM[0].iActMode = interactionMode.ACTIVE;
							Model.objM[0].iAct = true;
							break;
						}
						case 2:
						{
							Model.objM[0].iActMode = interactionMode.PASSIVE;
							Model.objM[0].iAct = true;
							break;
						}
						case 0:
						{
							Model.objM[0].iActMode = interactionMode.NO_INTERACTION;
							Model.objM[0].iAct = false;
							break;
						}
					}

					break;
				}
				case 11: // iActMethod
				{
					// Fills elastic and plastic percentages that mirror the absorb factors set on
					// OK. Position 3 gives 75 and 25, matching factor 0.25, and each pair adds up
					// to 100.
					switch (this.cbo_Var.SelectedIndex)
					{
						case 7:
						{
							this.fld_x.Text = Convert.ToString(0) + ".0";
							this.fld_y.Text = Convert.ToString(100) + ".0";
							break;
						}
						case 6:
						{
							this.fld_x.Text = Convert.ToString(10) + ".0";
							this.fld_y.Text = Convert.ToString(90) + ".0";
							break;
						}
						case 5:
						{
							this.fld_x.Text = Convert.ToString(25) + ".0";
							this.fld_y.Text = Convert.ToString(75) + ".0";
							break;
						}
						case 4:
						{
							this.fld_x.Text = Convert.ToString(50) + ".0";
							this.fld_y.Text = Convert.ToString(50) + ".0";
							break;
						}
						case 3:
						{
							this.fld_x.Text = Convert.ToString(75) + ".0";
							this.fld_y.Text = Convert.ToString(25) + ".0";
							break;
						}
						case 2:
						{
							this.fld_x.Text = Convert.ToString(90) + ".0";
							this.fld_y.Text = Convert.ToString(10) + ".0";
							break;
						}
						case 1:
						{
							this.fld_x.Text = Convert.ToString(100) + ".0";
							this.fld_y.Text = Convert.ToString(0) + ".0";
							break;
						}
					}

					break;

				}
				case 15: // iActConstQuad
				{
					// Same powers-of-ten presets as the linear constant, stored in c_iActQuad.
					switch (this.cbo_Var.SelectedIndex)
					{
						case 1:
						{
							Model.objM[0].c_iActQuad = 1;
							break;
						}
						case 2:
						{
							Model.objM[0].c_iActQuad = .1;
							break;
						}
						case 3:
						{
							Model.objM[0].c_iActQuad = .01;
							break;
						}
						case 4:
						{
							Model.objM[0].c_iActQuad = .001;
							break;
						}
						case 5:
						{
							Model.objM[0].c_iActQuad = .0001;
							break;
						}
						case 6:
						{
							Model.objM[0].c_iActQuad = .00001;
							break;
						}
						case 7:
						{
							Model.objM[0].c_iActQuad = .000001;
							break;
						}
						case 8:
						{
							Model.objM[0].c_iActQuad = .0000001;
							break;
						}
						case 9:
						{
							Model.objM[0].c_iActQuad = .00000001;
							break;
						}
					}

					if (this.cbo_Var.SelectedIndex > 0)
					{
						this.fld_abs.Text = Convert.ToString(Model.objM[0].c_iActQuad);
					}

					break;
				}


			}
		}
        #endregion

        #region fld_x_Leave
        /// <summary>
        /// Leaving a filled component field clears the factor, so CollectiveChange_putValues takes
        /// the absolute path; an empty field leaves the factor alone.
        /// </summary>
        private void fld_x_Leave(object sender, EventArgs e)
		{
			if (this.fld_x.Text != "")
			{
				this.fld_multFac.Text = "";
			}

		}
#endregion
        #region fld_y_Leave
        /// <summary>
        /// Same rule for the y component.
        /// </summary>
        private void fld_y_Leave(object sender, EventArgs e)
		{
			if (this.fld_y.Text != "")
			{
				this.fld_multFac.Text = "";
			}

		}
#endregion
        #region fld_z_Leave
        /// <summary>
        /// Same rule for the z component.
        /// </summary>
        private void fld_z_Leave(object sender, EventArgs e)
		{
			if (this.fld_z.Text != "")
			{
				this.fld_multFac.Text = "";
			}

		}
#endregion
        #region fld_abs_Leave
        /// <summary>
        /// Same rule for the absolute field.
        /// </summary>
        private void fld_abs_Leave(object sender, EventArgs e)
		{
			if (this.fld_abs.Text != "")
			{
				this.fld_multFac.Text = "";
			}
		}
#endregion
        #region fld_multFac_Leave
        /// <summary>
        /// A filled factor clears every absolute input, including the interaction-method
        /// percentages in fld_x and fld_y, so only one input path holds text at a time.
        /// </summary>
        private void fld_multFac_Leave(object sender, EventArgs e)
		{
			if (this.fld_multFac.Text != "")
			{
				this.fld_x.Text = "";
				this.fld_y.Text = "";
				this.fld_z.Text = "";
				this.fld_abs.Text ="";
			}
		}
        #endregion 
	}
}
