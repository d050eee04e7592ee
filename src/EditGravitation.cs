namespace sonar
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// editor for the gravitation field instance
	/// </summary>
	public class EditGravitation : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components; //Required designer variable.
		private System.Windows.Forms.TextBox fld_dir_x;
		private System.Windows.Forms.ComboBox combo_UnitSystem;
		private System.Windows.Forms.TextBox fld_dir_y;
		private System.Windows.Forms.TextBox fld_dir_z;
		private System.Windows.Forms.TextBox fld_unitVector;
		private System.Windows.Forms.TextBox fld_Acceleration;
		private System.Windows.Forms.ComboBox combo_StandardValues;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_Defaults;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lbl_Unit_Accel;
		private System.Windows.Forms.Label lbl_direction_x;
		private System.Windows.Forms.Label lbl_direction_y;
		private System.Windows.Forms.Label lbl_direction_z;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.CheckBox checkbox_activation;
		private double acceleration_user;
		private double dRes;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fld_dir_x = new System.Windows.Forms.TextBox();
			this.combo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.fld_dir_y = new System.Windows.Forms.TextBox();
			this.fld_dir_z = new System.Windows.Forms.TextBox();
			this.fld_unitVector = new System.Windows.Forms.TextBox();
			this.fld_Acceleration = new System.Windows.Forms.TextBox();
			this.combo_StandardValues = new System.Windows.Forms.ComboBox();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_Defaults = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lbl_Unit_Accel = new System.Windows.Forms.Label();
			this.lbl_direction_x = new System.Windows.Forms.Label();
			this.lbl_direction_y = new System.Windows.Forms.Label();
			this.lbl_direction_z = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer( this.components );
			this.checkbox_activation = new System.Windows.Forms.CheckBox();
			( (System.ComponentModel.ISupportInitialize) ( this.pictureBox1 ) ).BeginInit();
			this.SuspendLayout();
			// 
			// fld_dir_x
			// 
			this.fld_dir_x.AcceptsTab = true;
			this.fld_dir_x.Location = new System.Drawing.Point( 309, 119 );
			this.fld_dir_x.Name = "fld_dir_x";
			this.fld_dir_x.Size = new System.Drawing.Size( 60, 20 );
			this.fld_dir_x.TabIndex = 3;
			this.fld_dir_x.Text = "0.0";
			this.fld_dir_x.MouseLeave += new System.EventHandler( this.fld_dir_x_MouseLeave );
			// 
			// combo_UnitSystem
			// 
			this.combo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_UnitSystem.FormattingEnabled = true;
			this.combo_UnitSystem.Location = new System.Drawing.Point( 309, 77 );
			this.combo_UnitSystem.Name = "combo_UnitSystem";
			this.combo_UnitSystem.Size = new System.Drawing.Size( 192, 21 );
			this.combo_UnitSystem.TabIndex = 2;
			this.combo_UnitSystem.SelectedIndexChanged += new System.EventHandler( this.combo_UnitSystem_SelectedIndexChanged );
			// 
			// fld_dir_y
			// 
			this.fld_dir_y.AcceptsTab = true;
			this.fld_dir_y.Location = new System.Drawing.Point( 375, 119 );
			this.fld_dir_y.Name = "fld_dir_y";
			this.fld_dir_y.Size = new System.Drawing.Size( 60, 20 );
			this.fld_dir_y.TabIndex = 4;
			this.fld_dir_y.Text = "0.0";
			this.fld_dir_y.MouseLeave += new System.EventHandler( this.fld_dir_y_MouseLeave );
			// 
			// fld_dir_z
			// 
			this.fld_dir_z.AcceptsTab = true;
			this.fld_dir_z.Location = new System.Drawing.Point( 441, 119 );
			this.fld_dir_z.Name = "fld_dir_z";
			this.fld_dir_z.Size = new System.Drawing.Size( 60, 20 );
			this.fld_dir_z.TabIndex = 5;
			this.fld_dir_z.Text = "0.0";
			this.fld_dir_z.MouseLeave += new System.EventHandler( this.fld_dir_z_MouseLeave );
			// 
			// fld_unitVector
			// 
			this.fld_unitVector.Location = new System.Drawing.Point( 309, 145 );
			this.fld_unitVector.Name = "fld_unitVector";
			this.fld_unitVector.ReadOnly = true;
			this.fld_unitVector.Size = new System.Drawing.Size( 192, 20 );
			this.fld_unitVector.TabIndex = 5;
			this.fld_unitVector.TabStop = false;
			// 
			// fld_Acceleration
			// 
			this.fld_Acceleration.AcceptsTab = true;
			this.fld_Acceleration.Location = new System.Drawing.Point( 309, 187 );
			this.fld_Acceleration.Name = "fld_Acceleration";
			this.fld_Acceleration.Size = new System.Drawing.Size( 126, 20 );
			this.fld_Acceleration.TabIndex = 6;
			this.fld_Acceleration.Text = "0.0";
			this.fld_Acceleration.TextChanged += new System.EventHandler( this.fld_Acceleration_TextChanged );
			this.fld_Acceleration.Leave += new System.EventHandler( this.fld_Acceleration_Leave );
			// 
			// combo_StandardValues
			// 
			this.combo_StandardValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_StandardValues.FormattingEnabled = true;
			this.combo_StandardValues.Items.AddRange( new object[] {
				"no Gravitation",
				"(User Specific)",
				"Earth Standard",
				"Earth Equator (Sea Level)",
				"Earth 45° Latitude (Sea Level)",
				"Pole (Sea Level)",
				"Washington",
				"Berlin",
				"London",
				"Zurich",
				"Moon",
				"Mars",
				"Phobos",
				"Deimos"} );
			this.combo_StandardValues.Location = new System.Drawing.Point( 309, 213 );
			this.combo_StandardValues.Name = "combo_StandardValues";
			this.combo_StandardValues.Size = new System.Drawing.Size( 192, 21 );
			this.combo_StandardValues.TabIndex = 7;
			this.combo_StandardValues.SelectedIndexChanged += new System.EventHandler( this.combo_StandardValues_SelectedIndexChanged );
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point( 409, 284 );
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size( 92, 23 );
			this.btn_OK.TabIndex = 9;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler( this.btn_OK_Click );
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new System.Drawing.Point( 309, 284 );
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size( 94, 23 );
			this.btn_Cancel.TabIndex = 8;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler( this.btn_Cancel_Click );
			// 
			// btn_Defaults
			// 
			this.btn_Defaults.Location = new System.Drawing.Point( 309, 9 );
			this.btn_Defaults.Name = "btn_Defaults";
			this.btn_Defaults.Size = new System.Drawing.Size( 192, 23 );
			this.btn_Defaults.TabIndex = 1;
			this.btn_Defaults.Text = "Set Defaults";
			this.btn_Defaults.UseVisualStyleBackColor = true;
			this.btn_Defaults.Click += new System.EventHandler( this.btn_Defaults_Click );
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 212, 80 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 69, 13 );
			this.label1.TabIndex = 11;
			this.label1.Text = "Unit System :";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 212, 122 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 82, 13 );
			this.label2.TabIndex = 12;
			this.label2.Text = "Direction (Point)";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 212, 152 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 66, 13 );
			this.label3.TabIndex = 13;
			this.label3.Text = "Unit Vector :";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 212, 190 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 72, 13 );
			this.label4.TabIndex = 14;
			this.label4.Text = "Acceleration :";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point( 212, 216 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 91, 13 );
			this.label5.TabIndex = 15;
			this.label5.Text = "Standard Values :";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 12, 9 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 256, 13 );
			this.label6.TabIndex = 16;
			this.label6.Text = "purpose : gravitation field with the following features :";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point( 12, 22 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 121, 13 );
			this.label7.TabIndex = 17;
			this.label7.Text = "-> constant acceleration";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point( 12, 35 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 211, 13 );
			this.label8.TabIndex = 18;
			this.label8.Text = "-> constant direction vector (0,0,0) -> (x,y,z)";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point( 12, 48 );
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size( 199, 13 );
			this.label9.TabIndex = 19;
			this.label9.Text = "-> for models within laboratory extensions";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Image = global::sonar.Properties.Resources.aqua_sphere;
			this.pictureBox1.Location = new System.Drawing.Point( 12, 77 );
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size( 175, 196 );
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler( this.pictureBox1_Click );
			// 
			// lbl_Unit_Accel
			// 
			this.lbl_Unit_Accel.AutoSize = true;
			this.lbl_Unit_Accel.Location = new System.Drawing.Point( 441, 190 );
			this.lbl_Unit_Accel.Name = "lbl_Unit_Accel";
			this.lbl_Unit_Accel.Size = new System.Drawing.Size( 22, 13 );
			this.lbl_Unit_Accel.TabIndex = 20;
			this.lbl_Unit_Accel.Text = "[...]";
			// 
			// lbl_direction_x
			// 
			this.lbl_direction_x.AutoSize = true;
			this.lbl_direction_x.Location = new System.Drawing.Point( 323, 103 );
			this.lbl_direction_x.Name = "lbl_direction_x";
			this.lbl_direction_x.Size = new System.Drawing.Size( 30, 13 );
			this.lbl_direction_x.TabIndex = 21;
			this.lbl_direction_x.Text = "x [...]";
			// 
			// lbl_direction_y
			// 
			this.lbl_direction_y.AutoSize = true;
			this.lbl_direction_y.Location = new System.Drawing.Point( 389, 103 );
			this.lbl_direction_y.Name = "lbl_direction_y";
			this.lbl_direction_y.Size = new System.Drawing.Size( 30, 13 );
			this.lbl_direction_y.TabIndex = 22;
			this.lbl_direction_y.Text = "y [...]";
			// 
			// lbl_direction_z
			// 
			this.lbl_direction_z.AutoSize = true;
			this.lbl_direction_z.Location = new System.Drawing.Point( 455, 103 );
			this.lbl_direction_z.Name = "lbl_direction_z";
			this.lbl_direction_z.Size = new System.Drawing.Size( 30, 13 );
			this.lbl_direction_z.TabIndex = 23;
			this.lbl_direction_z.Text = "z [...]";
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler( this.timer1_Tick );
			// 
			// checkbox_activation
			// 
			this.checkbox_activation.AutoSize = true;
			this.checkbox_activation.Location = new System.Drawing.Point( 410, 260 );
			this.checkbox_activation.Name = "checkbox_activation";
			this.checkbox_activation.Size = new System.Drawing.Size( 83, 17 );
			this.checkbox_activation.TabIndex = 24;
			this.checkbox_activation.Text = "switched on";
			this.checkbox_activation.UseVisualStyleBackColor = true;
			this.checkbox_activation.CheckedChanged += new System.EventHandler( this.checkbox_activation_CheckedChanged );
			// 
			// EditGravitation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 513, 319 );
			this.ControlBox = false;
			this.Controls.Add( this.checkbox_activation );
			this.Controls.Add( this.lbl_direction_z );
			this.Controls.Add( this.lbl_direction_y );
			this.Controls.Add( this.lbl_direction_x );
			this.Controls.Add( this.lbl_Unit_Accel );
			this.Controls.Add( this.label9 );
			this.Controls.Add( this.label8 );
			this.Controls.Add( this.label7 );
			this.Controls.Add( this.label6 );
			this.Controls.Add( this.label5 );
			this.Controls.Add( this.label4 );
			this.Controls.Add( this.label3 );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.btn_Defaults );
			this.Controls.Add( this.btn_Cancel );
			this.Controls.Add( this.btn_OK );
			this.Controls.Add( this.combo_StandardValues );
			this.Controls.Add( this.fld_Acceleration );
			this.Controls.Add( this.fld_unitVector );
			this.Controls.Add( this.fld_dir_z );
			this.Controls.Add( this.fld_dir_y );
			this.Controls.Add( this.combo_UnitSystem );
			this.Controls.Add( this.fld_dir_x );
			this.Controls.Add( this.pictureBox1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditGravitation";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Edit Gravitation";
			this.TopMost = true;
			this.Load += new System.EventHandler( this.EditGravitation_Load );
			this.Activated += new System.EventHandler( this.EditGravitation_Activated );
			this.LocationChanged += new System.EventHandler( this.EditGravitation_LocationChanged );
			( (System.ComponentModel.ISupportInitialize) ( this.pictureBox1 ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		public string[] unitSystem = new string[3];

		public EditGravitation()
		{
			InitializeComponent();
		}
		// here we initialize		
		public void EditGravitation_Load(object sender, System.EventArgs e)
		{
			// This refers to the model's array rather than a copy. At least three entries are read
			// below.
			unitSystem = Model.unitSystem_model_Text;			
			// we add all the displayable unit systems
			combo_UnitSystem.Items.Add( unitSystem[0] );
			combo_UnitSystem.Items.Add( unitSystem[1] );
			combo_UnitSystem.Items.Add( unitSystem[2] );
			// Setting the index raises combo_UnitSystem_SelectedIndexChanged. That handler fills
			// the labels and reruns the preset handler while no preset is selected yet. The text
			// written there is overwritten further down.
			combo_UnitSystem.SelectedIndex = 0;
			// we set the current selection in the standard values list
			combo_StandardValues.SelectedIndex = Model.gField.menuIndex;
			// we set the regarded values for gobal direction vector and acceleration
			fld_dir_x.Text = Model.gField.bPt.x.ToString();
			fld_dir_y.Text = Model.gField.bPt.y.ToString();
			fld_dir_z.Text = Model.gField.bPt.z.ToString();
			calc_unitVector_ext3D( Model.gField.bPt );
			// Model.gField.g is held in cm/µs², and 1 m/s² = 1e-10 cm/µs², so multiplying by 1e10
			// shows it in m/s². This matches unit index 0, which was selected just above. Example:
			// 9.80665e-10 becomes 9.80665.
			double valStr = 1e+10 * Model.gField.g;
			// Raises fld_Acceleration_TextChanged, which already stores this value in
			// acceleration_user as m/s².
			fld_Acceleration.Text = valStr.ToString();
			acceleration_user = (double) valStr;
			// we set the regarded values for activation
			checkbox_activation.Checked = Model.gField.inUse;
			// we start updating the graphical window
			timer1.Start();
		}

		/// <summary>
		/// Purpose:		calculates unit vector to a given direction vector
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'pt' is the given direction vector
		/// Return value:	none
		/// </summary>
		private void calc_unitVector_ext3D( ext3D pt )
		{
			// The result is written straight into the model's normVector, and rounded to 6
			// decimals only for display.
			double mult, xVal, yVal, zVal, norm;
			// we regard the length of the given direction vector
			norm = (double) Math.Sqrt( pt.x * pt.x + pt.y * pt.y + pt.z * pt.z );
			// we calculate the multiplicator with which the given vector's
			// components must be multiplied, which means calculation of the
			// reciprocal of the given vector's length
			if ( norm > 0 ) 
				mult = (double) ( 1 / Math.Sqrt( pt.x * pt.x + pt.y * pt.y + pt.z * pt.z ) );
			else
				mult = 0;
			// we perform the calculation
			xVal = (double) ( mult * pt.x );
            yVal = (double) ( mult * pt.y );
            zVal = (double) ( mult * pt.z );
			// we give the result to the global gravitation field
			Model.gField.normVector.x = xVal;
			Model.gField.normVector.y = yVal;
			Model.gField.normVector.z = zVal;
			// and for output we state rounded values
			xVal = Math.Round( xVal, 6 );
			yVal = Math.Round( yVal, 6 );
			zVal = Math.Round( zVal, 6 );
			fld_unitVector.Text = "( " + xVal + " , " + yVal + " , " + zVal + " )";
		}

		/// <summary>
		/// Purpose:		makes all the edited values valid
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'sender' and 'e' are the sending object and the occured event
		/// Return value:	none
		/// </summary>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			double mult;
			// we translate the selected menu item into the gravitation fields
			// internal value format
			int selectValue = combo_StandardValues.SelectedIndex;
			// Indices 0 to 13 are stored as they are. Any other index, including -1 for no
			// selection, stores 2 ("Earth Standard").
			switch ( selectValue )
			{
				case 0:		Model.gField.menuIndex = 0; break;	//"no Gravitation";
				case 1:		Model.gField.menuIndex = 1; break;	//"(User Specific)";
				case 2:		Model.gField.menuIndex = 2; break;	//"Earth Standard";
				case 3:		Model.gField.menuIndex = 3; break;	//"Earth Equator (Sea Level)";
				case 4:		Model.gField.menuIndex = 4; break;	//"Earth 45° Latitude (Sea Level)";
				case 5:		Model.gField.menuIndex = 5; break;	//"Pole (Sea Level)";
				case 6:		Model.gField.menuIndex = 6; break;	//"Washington";
				case 7:		Model.gField.menuIndex = 7; break;	//"Berlin";
				case 8:		Model.gField.menuIndex = 8; break;	//"London";
				case 9:		Model.gField.menuIndex = 9; break;	//"Zurich";
				case 10:	Model.gField.menuIndex = 10; break;	//"Moon";
				case 11:	Model.gField.menuIndex = 11; break;	//"Mars";
				case 12:	Model.gField.menuIndex = 12; break;	//"Phobos";
				case 13:	Model.gField.menuIndex = 13; break;	//"Deimos";
				default:	Model.gField.menuIndex = 2; break;	//"Earth Standard";
			}
			// we regard all the edited fields
			if ( Double.TryParse( fld_dir_x.Text, out dRes ) )
				Model.gField.bPt.x = dRes;
			if ( Double.TryParse( fld_dir_y.Text,  out dRes ) )
				Model.gField.bPt.y = dRes;
			if ( Double.TryParse( fld_dir_z.Text,  out dRes ) )
				Model.gField.bPt.z = dRes;
			// For a zero-length direction, mult stays 0, so normVector becomes (0,0,0) instead of
			// a division by zero.
			mult = (double) Math.Sqrt( Model.gField.bPt.x * Model.gField.bPt.x +
                Model.gField.bPt.y * Model.gField.bPt.y + Model.gField.bPt.z *
                Model.gField.bPt.z );
			if ( mult > 0 )
				mult = 1 / mult;
            Model.gField.normVector.x = mult * Model.gField.bPt.x;
            Model.gField.normVector.y = mult * Model.gField.bPt.y;
            Model.gField.normVector.z = mult * Model.gField.bPt.z;
			Model.gField.fldType = global::sonar.gravitationFieldType.UNIFORM;
			Model.gField.gamma = 6.67e-20;
			Model.gField.visibility = false;
			Model.gField.simMember = true;
			Model.gField.inUse = true;
            // we regard the possibly changed activation status
			Model.gField.inUse = checkbox_activation.Checked;
			// we perform the right resizing according to the unit system
			switch ( combo_UnitSystem.SelectedIndex )
			{
				// The internal unit is cm/µs², so the entry is stored unscaled. Unparsable text
				// leaves g unchanged.
				case 1:	// [cm/µs²]
					if ( Double.TryParse( fld_Acceleration.Text, out dRes ) )
						Model.gField.g = dRes;
					break;
				// Converts m/s² to cm/µs². Example: 9.80665 m/s² becomes 9.80665e-10.
				case 0:	// [m/s²]
					if ( Double.TryParse( fld_Acceleration.Text, out dRes ) )
						Model.gField.g = (double) ( 0.0000000001 * dRes );
					break;
				// Converts cm/s² to cm/µs² (1 cm/s² = 1e-12 cm/µs²). Example: 980.665 becomes
				// 9.80665e-10.
				case 2: // [cm/s²]
					if ( Double.TryParse( fld_Acceleration.Text, out dRes ) )
						Model.gField.g = (double) ( 0.000000000001 * dRes );
					break;
			}
			// we transmit the new gravitational field state to the object tree
			if ( ObjectTool.Active )
				ObjectTool.treeView1_ReplaceField( "gravitation", 1 );
			Close();
		}

		/// <summary>
		/// Purpose:		set the acceleration to the selected standard value
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'sender' and 'e' are the sending object and the
		///					occured event
		/// Return value:	none
		/// </summary>
		private void combo_StandardValues_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			double tVal;
			int selectValue = combo_StandardValues.SelectedIndex;
			switch ( selectValue )
			{
				case 2:		tVal = (double) 9.80665; break;
				case 3:		tVal = (double) 9.78052; break;
				case 4:		tVal = (double) 9.80620; break;
				case 5:		tVal = (double) 9.83233; break;
				case 6:		tVal = (double) 9.80082; break;
				case 7:		tVal = (double) 9.81263; break;
				case 8:		tVal = (double) 9.81183; break;
				case 9:		tVal = (double) 9.80665; break;
				case 10:	tVal = (double) 1.62790; break;
				case 11:	tVal = (double) 3.71800; break;
				case 12:	tVal = (double) 0.00510; break;
				case 13:	tVal = (double) 0.00320; break;
				// Indices 0 and 1, and -1 for no selection, fall back to the last user value,
				// which is kept in m/s².
				default:	tVal = (double) acceleration_user; break;
			}
			// we resize to the selected unit system
			switch ( combo_UnitSystem.SelectedIndex )
			{
				// Converts m/s² to cm/µs². Example: 9.80665 becomes 9.80665e-10.
				case 1:	tVal *= (double) 0.0000000001; break;	// [cm/µs²]
				// Converts m/s² to cm/s². Example: 9.80665 becomes 980.665.
				case 2:	tVal *= (double) 100; break;			// [cm/s²]
				case 0: break;
			}
			// Raises fld_Acceleration_TextChanged, which converts the shown value back to m/s² in
			// acceleration_user.
			fld_Acceleration.Text = tVal.ToString();
		}

		/// <summary>
		/// Purpose:		finish editing the gravitation field, no storing of
		///					modification
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'sender' and 'e' are the sending object and the occured event
		/// Return value:	none
		/// </summary>
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			calc_unitVector_ext3D( Model.gField.bPt );
			Close();
		}

		/// <summary>
		/// Purpose:		sets the editor's field values to the selected unitsystem
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'sender' and 'e' are the sending object and the occured event
		/// Return value:	none
		/// </summary>
		private void combo_UnitSystem_SelectedIndexChanged(object sender,
			System.EventArgs e)
		{
			setUnitSystemText( combo_UnitSystem.SelectedIndex );
			// This re-shows the current preset, or the user value, in the newly chosen unit. It
			// works because acceleration_user is independent of the unit.
			combo_StandardValues_SelectedIndexChanged( sender, e );
		}

		/// <summary>
		/// Purpose:		sets the unit system text for all relevant fields
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'theSystem' is the unit system index
		/// Return value:	none
		/// </summary>
		private void setUnitSystemText( int theSystem )
		{
			// we update the labels corresponding to the selected unit system
			switch( theSystem )
			{
				case 2:
					lbl_direction_x.Text = "x [cm]";
					lbl_direction_y.Text = "y [cm]";
					lbl_direction_z.Text = "z [cm]";
					lbl_Unit_Accel.Text = "[cm/s²]";
					break;
				case 1:
					lbl_direction_x.Text = "x [cm]";
					lbl_direction_y.Text = "y [cm]";
					lbl_direction_z.Text = "z [cm]";
					lbl_Unit_Accel.Text = "[cm/µs²]";
					break;
				case 0:
					lbl_direction_x.Text = "x [m]";
					lbl_direction_y.Text = "y [m]";
					lbl_direction_z.Text = "z [m]";
					lbl_Unit_Accel.Text = "[m/s²]";
					break;
			}
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Purpose:		updates the displayed graphical gravitation field representation
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'sender' and 'e' are the sending object and the occured event
		/// Return value:	none
		/// </summary>
		private void EditGravitation_Paint(object sender, System.EventArgs e)
		{
			// Refresh repaints the form and clears earlier drawing, because drawing through
			// CreateGraphics is not kept. The timer redraws every 1000 ms.
			this.Refresh();
			// we create a graphical context object belonging to the field
			Graphics grPict = pictureBox1.CreateGraphics();
			grPict.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// and create pens and brushes for painting a 90% transparent white
			// 3D coordinate system
			Pen penClear = new Pen( Color.FromArgb( 96, Color.White ) );
			penClear.Width = 3.0F;
			penClear.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			Pen penClearT = new Pen( Color.FromArgb( 96, Color.White ) );
			penClearT.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			Brush brushClear = new SolidBrush( Color.FromArgb( 96, Color.White ) );
			// we draw the lines
			grPict.DrawLine( penClear, 83, 80, 83, 20 );
			grPict.DrawLine( penClear, 83, 80, 140, 95 );
			grPict.DrawLine( penClear, 83, 80, 50, 105 );
			grPict.DrawLine( penClearT, 83, 80, 83, 140 );
			grPict.DrawLine( penClearT, 83, 80, 26, 65 );
			grPict.DrawLine( penClearT, 83, 80, 116, 55 );
			Font fontText = new Font( "Courier New", 10F );
			grPict.DrawString( "x", fontText, brushClear, 125, 95 );
			grPict.DrawString( "y", fontText, brushClear, 88, 18 );
			grPict.DrawString( "z", fontText, brushClear, 41, 85 );
			// we dispose the drawing objects and the graphical context
			fontText.Dispose();
			brushClear.Dispose();
			penClearT.Dispose();
			penClear.Dispose();
			grPict.Dispose();
		}

		/// <summary>
		/// Purpose:		set all values to default 
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'sender' and 'e' are the sending object and the occured event
		/// Return value:	none
		/// </summary>
		private void btn_Defaults_Click(object sender, System.EventArgs e)
		{
			// Raises the preset handler, which shows 9.80665 m/s² converted to the current unit.
			combo_StandardValues.SelectedIndex = 2; // "Earth Standard"
			fld_dir_x.Text = "0";
			fld_dir_y.Text = "-1";
			fld_dir_z.Text = "0";
			// The direction (0,-1,0) points along negative y and already has length 1.
			ext3D pt = new ext3D();
			pt.y = -1;
			calc_unitVector_ext3D( pt );
		}

		/// <summary>
		/// Purpose:		paints the gravitation field icon
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'sender' and 'e' are the sending object and the occured event
		/// Return value:	none
		/// </summary>
		private void EditGravitation_LocationChanged(object sender, System.EventArgs e)
		{
			// we paint the Icon immediately
			EditGravitation_Paint( sender, e );
		}

		/// <summary>
		/// Purpose:		paints the gravitation field icon
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'sender' and 'e' are the sending object and the occured event
		/// Return value:	none
		/// </summary>
		private void EditGravitation_Activated(object sender, System.EventArgs e)
		{
			// we paint the Icon immediately
			EditGravitation_LocationChanged( sender, e );
		}

		/// <summary>
		/// Purpose:		updates unit vector after X is specified and mouse is
		///					moved away
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'sender' and 'e' are the sending object and the occured event
		/// Return value:	none
		/// </summary>
		private void fld_dir_x_MouseLeave(object sender, System.EventArgs e)
		{
			ext3D pt = new ext3D();
			// we handle empty fields as zeroed fields
			if ( fld_dir_x.Text == "" )
				fld_dir_x.Text = "0";
			if ( fld_dir_y.Text == "" )
				fld_dir_y.Text = "0";
			if ( fld_dir_z.Text == "" )
				fld_dir_z.Text = "0";
			// we calculate the new unit vector and display it
			if ( Double.TryParse( fld_dir_x.Text, out dRes ) )
				pt.x = dRes;
			if ( Double.TryParse( fld_dir_y.Text, out dRes ) )
				pt.y = dRes;
			if ( Double.TryParse( fld_dir_z.Text, out dRes ) )
				pt.z = dRes;
			calc_unitVector_ext3D( pt );
		}

		/// <summary>
		/// Purpose:		updates unit vector after Y is specified and mouse is
		///					moved away
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'sender' and 'e' are the sending object and the occured event
		/// Return value:	none
		/// </summary>
		private void fld_dir_y_MouseLeave(object sender, System.EventArgs e)
		{
			ext3D pt = new ext3D();
			// we handle empty fields as zeroed fields
			if ( fld_dir_x.Text == "" )
				fld_dir_x.Text = "0";
			if ( fld_dir_y.Text == "" )
				fld_dir_y.Text = "0";
			if ( fld_dir_z.Text == "" )
				fld_dir_z.Text = "0";
			// we calculate the new unit vector and display it
			if ( Double.TryParse( fld_dir_x.Text, out dRes ) )
				pt.x = dRes;
			if ( Double.TryParse( fld_dir_y.Text, out dRes ) )
				pt.y = dRes;
			if ( Double.TryParse( fld_dir_z.Text, out dRes ) )
				pt.z = dRes;
			calc_unitVector_ext3D( pt );
		}

		/// <summary>
		/// Purpose:		updates unit vector after Z is specified and mouse is
		///					moved away
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'sender' and 'e' are the sending object and the occured event
		/// Return value:	none
		/// </summary>
		private void fld_dir_z_MouseLeave(object sender, System.EventArgs e)
		{
			ext3D pt = new ext3D();
			// we handle empty fields as zeroed fields
			if ( fld_dir_x.Text == "" )
				fld_dir_x.Text = "0";
			if ( fld_dir_y.Text == "" )
				fld_dir_y.Text = "0";
			if ( fld_dir_z.Text == "" )
				fld_dir_z.Text = "0";
			// we calculate the new unit vector and display it
			if ( Double.TryParse( fld_dir_x.Text, out dRes ) )
				pt.x = dRes;
			if ( Double.TryParse( fld_dir_y.Text, out dRes ) )
				pt.y = dRes;
			if ( Double.TryParse( fld_dir_z.Text, out dRes ) )
				pt.z = dRes;
			calc_unitVector_ext3D( pt );
		}

		/// <summary>
		/// Purpose:		update the gravitation field editor when timeslice is over
		/// Language:		C#
		/// Date:			02.04.2010
		/// Parameter:		'sender' and 'e' are the sending object and the occured event
		/// Return value:	none
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			EditGravitation_Paint( sender, e );
		}

		/// <summary>
		/// Purpose:		don't go below zero
		/// Language:		C#
		/// Date:			20.06.2010
		/// Parameter:		'sender' and 'e' are the sending object and the occured event
		/// Return value:	none
		/// </summary>
		private void fld_Acceleration_Leave(object sender, System.EventArgs e)
		{
			// we set free 
			combo_StandardValues.SelectedIndex = 1;
			// Any manual edit first switches to "(User Specific)". That reruns the preset handler,
			// which rewrites the text from acceleration_user in the current unit.
			double gVal;
			// While the field is switched on, a value of zero or below is replaced by "Earth
			// Standard". Text that does not parse is left as it is.
			if ( ( checkbox_activation.Checked ) &&
				( ( Double.TryParse( fld_Acceleration.Text, out gVal ) ) && ( ( gVal <= 0 ) ) ) )
				combo_StandardValues.SelectedIndex = 2;
		}

        /// <summary>
        /// Purpose:		regard the acceleration value
        /// Language:		C#
        /// Date:			20.06.2010
        /// Parameter:		'sender' and 'e' are the sending object and the occured event
        /// Return value:	none
        /// </summary>
		private void fld_Acceleration_TextChanged(object sender, System.EventArgs e)
		{
			// Unparsable or empty text counts as 0 m/s².
			double gAccel = 0;
			if ( ( Double.TryParse( fld_Acceleration.Text, out dRes ) ) )
				gAccel = dRes;
			// we resize to [m/s²]
			switch ( combo_UnitSystem.SelectedIndex )
			{
				// This is the inverse of the preset scaling, so acceleration_user is always in
				// m/s². Example: 9.80665e-10 cm/µs² becomes 9.80665.
				case 1:	gAccel *= (double) 10000000000; break;	// [cm/µs²]
				case 2:	gAccel *= (double) 0.01; break;			// [cm/s²]
				case 0: break;
			}
			acceleration_user = gAccel;
		}

		/// <summary>
		/// Purpose:		set the acceleration value to earth default when activated
		/// Language:		C#
		/// Date:			20.06.2010
		/// Parameter:		'sender' and 'e' are the sending object and the occured event
		/// Return value:	none
		/// </summary>
		private void checkbox_activation_CheckedChanged(object sender, System.EventArgs e)
		{
			// we reset the acceleration value to earth default in case of simulator activation
			if ( checkbox_activation.Checked )
			{
				// sVal holds the index from before any change made here. After a switch from 0 to
				// 2 the text is positive, so the check below does not switch again.
				int sVal = combo_StandardValues.SelectedIndex;
				// when no gravitation is desired
				if ( sVal == 0 )
					combo_StandardValues.SelectedIndex = 2;
				// Both "no Gravitation" and "(User Specific)" are checked for a value that is not
				// positive.
				if ( ( sVal <= 1 ) )
				{
					double gVal;
					if ( ( Double.TryParse( fld_Acceleration.Text, out gVal ) ) &&
						( ( gVal <= 0 ) ) )
						combo_StandardValues.SelectedIndex = 2;
				}
			}
		}
	}
}
