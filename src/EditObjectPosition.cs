/*
 * Edits the base point and rotation of one object, Model.objM[objNr]. On load and on each change
 * of the unit combo, the fields are filled from the object: the base point is converted into the
 * dialog's unit system and the rotation matrix RT is turned into angles in degrees. OK passes the
 * texts to ApplyPosition, which converts them back, rewrites bPt, ang, RT and RT_INV and records
 * an undo event. On success the dialog closes and Model.UpdateAllViews runs.
 */
namespace sonar
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class EditObjectPosition : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label UnitX;
        private Label UnitY;
        private Label UnitZ;
        private ComboBox cbo_UnitSystem;
        private TextBox fld_object;
        private TextBox fld_x;
        private TextBox fld_y;
        private TextBox fld_z;
        private TextBox fld_angX;
        private TextBox fld_angY;
        private TextBox fld_angZ;
        private Button btn_OK;
        private Button btn_cancel;
        private string[] unitsystem = new string[3];
        /// <summary>
        /// Index into Model.objM of the edited object, set once by the constructor.
        /// </summary>
        private int objNr;
        /// <summary>
        /// Unit system of the fields, numbered by cbo_UnitSystem's item order; only the combo
        /// changes it, and it is not written back to Model.Pref_userUnitSystem.
        /// </summary>
        private int dlgUnitSystem;

        /// <summary>
        /// nr must index an existing object, because Load reads its name and values.
        /// </summary>
        public EditObjectPosition(int nr)
        {
            this.InitializeComponent();
            objNr = nr;
            this.dlgUnitSystem = Model.Pref_userUnitSystem;
        }

        private void EditObjectPosition_Load(object sender, EventArgs e)
        {
            this.unitsystem = Model.unitSystem_model_Text;
            this.dlgUnitSystem = Model.Pref_userUnitSystem;
            this.cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
            this.fld_object.Text = objNr.ToString() + "  " + Model.objM[objNr].name;
            this.setupAllUnits();
            this.setupAllVariables();
            this.btn_OK.Focus();
        }

        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The fields are refilled from the object, so entries not yet confirmed are dropped.
            this.dlgUnitSystem = this.cbo_UnitSystem.SelectedIndex;
            this.setupAllUnits();
            this.setupAllVariables();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string msg = this.ApplyPosition(this.fld_x.Text, this.fld_y.Text, this.fld_z.Text, this.fld_angX.Text, this.fld_angY.Text, this.fld_angZ.Text);
            // A refused entry keeps the dialog open for correction.
            if (msg != null)
            {
                MessageBox.Show(msg, "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            base.Close();
            Model.UpdateAllViews();
        }

        /// <summary>
        /// Shows the base point in the dialog's unit system and the angles that Matrix3D.RotXYZ
        /// turns back into RT, in degrees.
        /// </summary>
        private void setupAllVariables()
        {
            ext3D ang;
            // Converts from the model's calculation system into the dialog system; ApplyPosition
            // calls SysFactor with the two systems swapped for the way back.
            double f = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 3);
            this.fld_x.Text = (Model.objM[objNr].bPt.x * f).ToString();
            this.fld_y.Text = (Model.objM[objNr].bPt.y * f).ToString();
            this.fld_z.Text = (Model.objM[objNr].bPt.z * f).ToString();
            Model.objM[objNr].RT.getAnglesFromMatrix(out ang);
            // Radians become degrees, so π/2 shows as 90; ToString here and TryParse in
            // ApplyPosition both use the current culture, so the shown texts parse back.
            this.fld_angX.Text = (ang.x * 180.0 / Math.PI).ToString();
            this.fld_angY.Text = (ang.y * 180.0 / Math.PI).ToString();
            this.fld_angZ.Text = (ang.z * 180.0 / Math.PI).ToString();
        }

        private void setupAllUnits()
        {
            // Index 0 is the m-kg-s system and 1 and 2 are the cm systems; any other value leaves
            // the labels unchanged.
            switch (this.dlgUnitSystem)
            {
                case 0:
                    this.UnitX.Text = "[m]";
                    this.UnitY.Text = "[m]";
                    this.UnitZ.Text = "[m]";
                    break;

                case 1:
                case 2:
                    this.UnitX.Text = "[cm]";
                    this.UnitY.Text = "[cm]";
                    this.UnitZ.Text = "[cm]";
                    break;
            }
        }

        /// <summary>
        /// OK logic: sets the object's base point (dialog unit system) and its rotation angles in
        /// degrees, which build RT = RotXYZ and RT_INV = RotInvXYZ as the create dialogs do with
        /// ang (the object turns about z first, then y, then x); ang keeps the angles. Writes an
        /// undo line of the old and new position and rotation. Returns null when done, otherwise
        /// the message that refuses the entry, with nothing changed.
        /// </summary>
        public string ApplyPosition(string xText, string yText, string zText, string angXText, string angYText, string angZText)
        {
            double x, y, z, ax, ay, az;
            // Both parse checks finish before the object is written, so a refusal leaves position,
            // angles and matrices unchanged.
            if (!double.TryParse(xText, out x) || !double.TryParse(yText, out y) || !double.TryParse(zText, out z))
            {
                return "error: unexpected input in text fields 'position'?";
            }
            if (!double.TryParse(angXText, out ax) || !double.TryParse(angYText, out ay) || !double.TryParse(angZText, out az))
            {
                return "error: unexpected input in text fields 'rotation angles'?";
            }
            double f = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 3);
            // Degrees go back to radians, the unit getAnglesFromMatrix returns; 90 gives about
            // 1.5708.
            ax = ax * Math.PI / 180.0;
            ay = ay * Math.PI / 180.0;
            az = az * Math.PI / 180.0;

            Microbe obj = Model.objM[objNr];
            // The old position and rotation are read before the writes below, so the undo line can
            // carry both old and new states.
            ext3D oldPos = obj.bPt;
            Matrix3D oldRT = obj.RT.Clone();
            obj.bPt.x = x * f;
            obj.bPt.y = y * f;
            obj.bPt.z = z * f;
            obj.bPt.inUse = true;
            obj.ang.x = ax;
            obj.ang.y = ay;
            obj.ang.z = az;
            // RT and RT_INV are built from the same three angles, so the matrix and its inverse
            // stay paired.
            obj.RT.RotXYZ(ax, ay, az);
            obj.RT_INV.RotInvXYZ(ax, ay, az);
            // Position edits are recorded as EVT_OBJECT_ROTATE too, with objNr as both first and
            // last object.
            Undo.NewEventLine(event_ID.EVT_OBJECT_ROTATE, objectClass.OBJECT, objNr, objNr, oldPos, obj.bPt, oldRT, obj.RT, 0.0, 0.0, 0, 0, 0, undo_Method.EVENT_RECORD);
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The item order of cbo_UnitSystem fixes the indexes 0..2 used as unit-system numbers;
        /// with ControlBox off, the title bar has no close box and Cancel closes without changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.UnitX = new Label();
            this.UnitY = new Label();
            this.UnitZ = new Label();
            this.cbo_UnitSystem = new ComboBox();
            this.fld_object = new TextBox();
            this.fld_x = new TextBox();
            this.fld_y = new TextBox();
            this.fld_z = new TextBox();
            this.fld_angX = new TextBox();
            this.fld_angY = new TextBox();
            this.fld_angZ = new TextBox();
            this.btn_OK = new Button();
            this.btn_cancel = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(330, 26);
            this.label1.TabIndex = 20;
            this.label1.Text = "purpose : position and rotation angles of the object\r\n(the angles turn the object about z first, then about y, then about x)";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(44, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "object :";
            this.fld_object.Location = new Point(117, 45);
            this.fld_object.Name = "fld_object";
            this.fld_object.ReadOnly = true;
            this.fld_object.Size = new Size(252, 20);
            this.fld_object.TabIndex = 22;
            this.fld_object.TabStop = false;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 78);
            this.label3.Name = "label3";
            this.label3.Size = new Size(87, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Use unit system :";
            this.cbo_UnitSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_UnitSystem.DropDownWidth = 170;
            this.cbo_UnitSystem.FormattingEnabled = true;
            this.cbo_UnitSystem.Items.AddRange(new object[] { "m-kg-s  system", "cm-g-µs  system", "cm-g-s  system" });
            this.cbo_UnitSystem.Location = new Point(117, 75);
            this.cbo_UnitSystem.Name = "cbo_UnitSystem";
            this.cbo_UnitSystem.Size = new Size(166, 21);
            this.cbo_UnitSystem.TabIndex = 0;
            this.cbo_UnitSystem.SelectedIndexChanged += new EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(154, 108);
            this.label4.Name = "label4";
            this.label4.Size = new Size(12, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "x";
            this.UnitX.AutoSize = true;
            this.UnitX.Location = new Point(167, 108);
            this.UnitX.Name = "UnitX";
            this.UnitX.Size = new Size(30, 13);
            this.UnitX.TabIndex = 25;
            this.UnitX.Text = "[cm]";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(239, 108);
            this.label5.Name = "label5";
            this.label5.Size = new Size(12, 13);
            this.label5.TabIndex = 26;
            this.label5.Text = "y";
            this.UnitY.AutoSize = true;
            this.UnitY.Location = new Point(253, 108);
            this.UnitY.Name = "UnitY";
            this.UnitY.Size = new Size(30, 13);
            this.UnitY.TabIndex = 27;
            this.UnitY.Text = "[cm]";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(325, 108);
            this.label6.Name = "label6";
            this.label6.Size = new Size(12, 13);
            this.label6.TabIndex = 28;
            this.label6.Text = "z";
            this.UnitZ.AutoSize = true;
            this.UnitZ.Location = new Point(339, 108);
            this.UnitZ.Name = "UnitZ";
            this.UnitZ.Size = new Size(30, 13);
            this.UnitZ.TabIndex = 29;
            this.UnitZ.Text = "[cm]";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 127);
            this.label7.Name = "label7";
            this.label7.Size = new Size(50, 13);
            this.label7.TabIndex = 30;
            this.label7.Text = "position :";
            this.fld_x.Location = new Point(117, 124);
            this.fld_x.Name = "fld_x";
            this.fld_x.Size = new Size(80, 20);
            this.fld_x.TabIndex = 1;
            this.fld_y.Location = new Point(203, 124);
            this.fld_y.Name = "fld_y";
            this.fld_y.Size = new Size(80, 20);
            this.fld_y.TabIndex = 2;
            this.fld_z.Location = new Point(289, 124);
            this.fld_z.Name = "fld_z";
            this.fld_z.Size = new Size(80, 20);
            this.fld_z.TabIndex = 3;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(12, 157);
            this.label8.Name = "label8";
            this.label8.Size = new Size(85, 13);
            this.label8.TabIndex = 31;
            this.label8.Text = "rotation angles :";
            this.fld_angX.Location = new Point(117, 154);
            this.fld_angX.Name = "fld_angX";
            this.fld_angX.Size = new Size(80, 20);
            this.fld_angX.TabIndex = 4;
            this.fld_angY.Location = new Point(203, 154);
            this.fld_angY.Name = "fld_angY";
            this.fld_angY.Size = new Size(80, 20);
            this.fld_angY.TabIndex = 5;
            this.fld_angZ.Location = new Point(289, 154);
            this.fld_angZ.Name = "fld_angZ";
            this.fld_angZ.Size = new Size(80, 20);
            this.fld_angZ.TabIndex = 6;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(372, 157);
            this.label9.Name = "label9";
            this.label9.Size = new Size(17, 13);
            this.label9.TabIndex = 32;
            this.label9.Text = "[°]";
            this.btn_cancel.Location = new Point(203, 196);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(80, 24);
            this.btn_cancel.TabIndex = 8;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            this.btn_OK.Location = new Point(289, 196);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(80, 24);
            this.btn_OK.TabIndex = 7;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(400, 236);
            base.ControlBox = false;
            base.Controls.Add(this.btn_OK);
            base.Controls.Add(this.btn_cancel);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.fld_angZ);
            base.Controls.Add(this.fld_angY);
            base.Controls.Add(this.fld_angX);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.fld_z);
            base.Controls.Add(this.fld_y);
            base.Controls.Add(this.fld_x);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.UnitZ);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.UnitY);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.UnitX);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.cbo_UnitSystem);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.fld_object);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "EditObjectPosition";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Object Rotation and Position";
            base.TopMost = true;
            base.Load += new EventHandler(this.EditObjectPosition_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
