/*
 * Rotates every selected object about the x, y or z axis through a centre entered in the dialog.
 * The centre is stored in center in Model.calcSystem units, and the x, y and z fields show it
 * converted to the unit system chosen in the combo box. setupAllVariables converts one way and
 * readCenter the other, while dlgUnitSystem records which system the fields are currently in. On
 * OK, ApplyRotation parses the fields and builds the matrix for the undo line with axisRotation.
 * It then turns the selection with the static rotateObjectSelection and writes the undo line, and
 * btnOK_Click closes the dialog, deselects and repaints each view window.
 */
namespace sonar
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class EditRotation : Form
    {
        private IContainer components;
        private Label UnitZ;
        private Label UnitY;
        private Label UnitX;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private ComboBox cbo_UnitSystem;
        private TextBox fldZ;
        private TextBox fldY;
        private TextBox fldX;
        private Label label1;
        private Button btnCancel;
        private Button btnOK;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label9;
        private Label label10;
        private TextBox fld_Angle;
        private RadioButton radio_X;
        private RadioButton radio_Y;
        private RadioButton radio_Z;
        private string[] unitsystem = new string[3];
        /// <summary>
        /// Index into the combo box's three systems (0, 1, 2); it must name the system the fields
        /// were written in until readCenter has read them.
        /// </summary>
        private int dlgUnitSystem;
        // rotation centre in Model.calcSystem; the fields show it in the dialog's unit system
        private ext3D center;

        /// <summary>
        /// nr is an object index; outside 1..Model.lastMicrobe the centre keeps its default value
        /// instead of an object's base point.
        /// </summary>
        public EditRotation(int nr)
        {
            this.InitializeComponent();
            this.dlgUnitSystem = Model.Pref_userUnitSystem;
            // The centre starts at the base point of the object the dialog was opened for.
            if ((nr > 0) && (nr <= Model.lastMicrobe))
            {
                center = Model.objM[nr].bPt;
            }
            center.inUse = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string msg = this.ApplyRotation(this.fld_Angle.Text, this.selectedAxis(), this.fldX.Text, this.fldY.Text, this.fldZ.Text);
            // A refused entry keeps the dialog open for correction.
            if (msg != null)
            {
                MessageBox.Show(msg, "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            base.Close();
            Model.DeselectAll();
            // Each window in Model.viewWindow is invalidated so it repaints with the rotated
            // objects and the cleared selection.
            int count = Model.viewWindow.Count;
            for (int i = 0; i < count; i++)
            {
                Model.viewWindow[i].Invalidate();
            }
        }

        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The centre typed so far is read in the old unit system and shown again in the new
            // one, so the point itself does not change with the unit system.
            this.readCenter();
            this.dlgUnitSystem = this.cbo_UnitSystem.SelectedIndex;
            this.setupAllVariables();
            this.setupAllUnits();
        }

        private void EditRotation_Load(object sender, EventArgs e)
        {
            this.unitsystem = Model.unitSystem_model_Text;
            this.dlgUnitSystem = Model.Pref_userUnitSystem;
            // Setting SelectedIndex can raise SelectedIndexChanged before the fields hold numbers;
            // readCenter then fails to parse the empty fields and leaves center as set by the
            // constructor, which is why dlgUnitSystem is assigned first.
            this.cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
            this.setupAllUnits();
            this.setupAllVariables();
            // Starts at 0 degrees, so pressing OK straight away parses cleanly.
            this.fld_Angle.Text = "0";
            // z is the axis of the front view, the one the mirror's line rotation uses as well.
            this.radio_Z.Checked = true;
        }

        /// <summary>
        /// The combo items are listed in the order of the indices 0..2 that dlgUnitSystem,
        /// setupAllUnits and SystemFactor.SysFactor use, so reordering them changes which system an
        /// index means.
        /// </summary>
        private void InitializeComponent()
        {
            this.UnitZ = new Label();
            this.UnitY = new Label();
            this.UnitX = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.cbo_UnitSystem = new ComboBox();
            this.fldZ = new TextBox();
            this.fldY = new TextBox();
            this.fldX = new TextBox();
            this.label1 = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.fld_Angle = new TextBox();
            this.radio_X = new RadioButton();
            this.radio_Y = new RadioButton();
            this.radio_Z = new RadioButton();
            base.SuspendLayout();
            this.UnitZ.AutoSize = true;
            this.UnitZ.Location = new Point(339, 177);
            this.UnitZ.Name = "UnitZ";
            this.UnitZ.Size = new Size(30, 13);
            this.UnitZ.TabIndex = 51;
            this.UnitZ.Text = " [cm]";
            this.UnitZ.TextAlign = ContentAlignment.MiddleRight;
            this.UnitY.AutoSize = true;
            this.UnitY.Location = new Point(253, 177);
            this.UnitY.Name = "UnitY";
            this.UnitY.Size = new Size(30, 13);
            this.UnitY.TabIndex = 50;
            this.UnitY.Text = " [cm]";
            this.UnitY.TextAlign = ContentAlignment.MiddleRight;
            this.UnitX.AutoSize = true;
            this.UnitX.Location = new Point(167, 177);
            this.UnitX.Name = "UnitX";
            this.UnitX.Size = new Size(30, 13);
            this.UnitX.TabIndex = 46;
            this.UnitX.Text = " [cm]";
            this.UnitX.TextAlign = ContentAlignment.MiddleRight;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(325, 177);
            this.label8.Name = "label8";
            this.label8.Size = new Size(12, 13);
            this.label8.TabIndex = 45;
            this.label8.Text = "z";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(239, 177);
            this.label7.Name = "label7";
            this.label7.Size = new Size(12, 13);
            this.label7.TabIndex = 44;
            this.label7.Text = "y";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(154, 177);
            this.label6.Name = "label6";
            this.label6.Size = new Size(12, 13);
            this.label6.TabIndex = 43;
            this.label6.Text = "x";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(14, 67);
            this.label5.Name = "label5";
            this.label5.Size = new Size(87, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "Use unit system :";
            this.cbo_UnitSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_UnitSystem.DropDownWidth = 170;
            this.cbo_UnitSystem.FormattingEnabled = true;
            this.cbo_UnitSystem.Items.AddRange(new object[] { "m-kg-s  system", "cm-g-µs  system", "cm-g-s  system" });
            this.cbo_UnitSystem.Location = new Point(117, 64);
            this.cbo_UnitSystem.Name = "cbo_UnitSystem";
            this.cbo_UnitSystem.Size = new Size(166, 21);
            this.cbo_UnitSystem.TabIndex = 41;
            this.cbo_UnitSystem.SelectedIndexChanged += new EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            this.fldZ.Location = new Point(289, 193);
            this.fldZ.Name = "fldZ";
            this.fldZ.Size = new Size(80, 20);
            this.fldZ.TabIndex = 40;
            this.fldY.Location = new Point(203, 193);
            this.fldY.Name = "fldY";
            this.fldY.Size = new Size(80, 20);
            this.fldY.TabIndex = 39;
            this.fldX.Location = new Point(117, 193);
            this.fldX.Name = "fldX";
            this.fldX.Size = new Size(80, 20);
            this.fldX.TabIndex = 38;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 97);
            this.label1.Name = "label1";
            this.label1.Size = new Size(128, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Rotate selected Objects...\r\n";
            this.btnCancel.Location = new Point(203, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.Location = new Point(289, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.TabIndex = 31;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(14, 196);
            this.label2.Name = "label2";
            this.label2.Size = new Size(83, 13);
            this.label2.TabIndex = 52;
            this.label2.Text = "Rotation Center";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(14, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(340, 26);
            this.label3.TabIndex = 53;
            this.label3.Text = "Purpose :  rotation of all selected objects about an axis through a center.\r\nA positive angle turns counter-clockwise about the axis (right-hand rule).";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(199, 149);
            this.label4.Name = "label4";
            this.label4.Size = new Size(17, 13);
            this.label4.TabIndex = 54;
            this.label4.Text = "[°]";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(14, 121);
            this.label9.Name = "label9";
            this.label9.Size = new Size(70, 13);
            this.label9.TabIndex = 55;
            this.label9.Text = "Rotation Axis";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(14, 149);
            this.label10.Name = "label10";
            this.label10.Size = new Size(77, 13);
            this.label10.TabIndex = 56;
            this.label10.Text = "Rotation Angle";
            this.fld_Angle.Location = new Point(117, 146);
            this.fld_Angle.Name = "fld_Angle";
            this.fld_Angle.Size = new Size(80, 20);
            this.fld_Angle.TabIndex = 37;
            this.radio_X.AutoSize = true;
            this.radio_X.Location = new Point(117, 119);
            this.radio_X.Name = "radio_X";
            this.radio_X.Size = new Size(30, 17);
            this.radio_X.TabIndex = 34;
            this.radio_X.TabStop = true;
            this.radio_X.Text = "x";
            this.radio_X.UseVisualStyleBackColor = true;
            this.radio_Y.AutoSize = true;
            this.radio_Y.Location = new Point(203, 119);
            this.radio_Y.Name = "radio_Y";
            this.radio_Y.Size = new Size(30, 17);
            this.radio_Y.TabIndex = 35;
            this.radio_Y.TabStop = true;
            this.radio_Y.Text = "y";
            this.radio_Y.UseVisualStyleBackColor = true;
            this.radio_Z.AutoSize = true;
            this.radio_Z.Location = new Point(289, 119);
            this.radio_Z.Name = "radio_Z";
            this.radio_Z.Size = new Size(30, 17);
            this.radio_Z.TabIndex = 36;
            this.radio_Z.TabStop = true;
            this.radio_Z.Text = "z";
            this.radio_Z.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(386, 278);
            base.ControlBox = false;
            base.Controls.Add(this.radio_Z);
            base.Controls.Add(this.radio_Y);
            base.Controls.Add(this.radio_X);
            base.Controls.Add(this.fld_Angle);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.UnitZ);
            base.Controls.Add(this.UnitY);
            base.Controls.Add(this.UnitX);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.cbo_UnitSystem);
            base.Controls.Add(this.fldZ);
            base.Controls.Add(this.fldY);
            base.Controls.Add(this.fldX);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "EditRotation";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Rotate Objects";
            base.TopMost = true;
            base.Load += new EventHandler(this.EditRotation_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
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
        /// Index 0 gets metres and 1 and 2 get centimetres; any other index leaves the labels as
        /// they are.
        /// </summary>
        private void setupAllUnits()
        {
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
        /// f converts from Model.calcSystem to the dialog's system; if f were 100, a center.x of
        /// 0.5 would be shown as 50.
        /// </summary>
        private void setupAllVariables()
        {
            double f = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 3);
            this.fldX.Text = (this.center.x * f).ToString();
            this.fldY.Text = (this.center.y * f).ToString();
            this.fldZ.Text = (this.center.z * f).ToString();
        }

        /// <summary>
        /// Takes the centre from the fields (dialog unit system) into center (Model.calcSystem); a
        /// field that does not parse leaves its component unchanged.
        /// </summary>
        private void readCenter()
        {
            double num;
            double f = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 3);
            if (double.TryParse(this.fldX.Text, out num)) this.center.x = num * f;
            if (double.TryParse(this.fldY.Text, out num)) this.center.y = num * f;
            if (double.TryParse(this.fldZ.Text, out num)) this.center.z = num * f;
        }

        /// <summary>
        /// Returns the 1/2/3 code that ApplyRotation and axisRotation expect; with no button
        /// checked the 0 makes ApplyRotation refuse the entry.
        /// </summary>
        private int selectedAxis()
        {
            if (this.radio_X.Checked) return 1;
            if (this.radio_Y.Checked) return 2;
            if (this.radio_Z.Checked) return 3;
            return 0;
        }

        /// <summary>
        /// OK logic: rotates the selected objects by angleText degrees about axis (1 = x, 2 = y,
        /// 3 = z) through the centre given in the dialog's unit system, and writes the undo line.
        /// A positive angle turns counter-clockwise seen from the positive axis (right-hand rule):
        /// 90 degrees about z take a body at (1,0,0) to (0,1,0). Returns null when done, otherwise
        /// the message that refuses the entry, with nothing changed.
        /// </summary>
        public string ApplyRotation(string angleText, int axis, string xText, string yText, string zText)
        {
            double angle, x, y, z;
            // The angle is checked first, then x, y and z in order, so the first field that fails
            // decides the message and nothing has been changed yet.
            if (!double.TryParse(angleText, out angle))
            {
                return "error: unexpected input in text field 'Rotation Angle'?";
            }
            if (!double.TryParse(xText, out x) || !double.TryParse(yText, out y) || !double.TryParse(zText, out z))
            {
                return "error: unexpected input in text fields 'Rotation Center'?";
            }
            // This is the reverse of setupAllVariables' factor: the typed centre is turned back
            // into Model.calcSystem units before use.
            double f = SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 3);
            ext3D ctr = new ext3D(x * f, y * f, z * f);
            // Matrix3D.RotX/RotY/RotZ(a) turn a row vector by -a in the right-hand sense (RotZ(a)
            // takes (1,0,0) to (cos a, -sin a, 0)), and rotateObjectSelection keeps that sign for
            // the mirror's paired calls; so the dialog's angle is handed over negated.
            double angleRad = -angle * Math.PI / 180.0;
            // e.g. 90 entered gives angleRad = -π/2 ≈ -1.5708; R is only needed for the multi undo
            // line, but a null R also refuses a missing axis before anything moves.
            Matrix3D R = axisRotation(axis, angleRad);
            if (R == null)
            {
                return "information: there is no rotation axis selected?";
            }
            // The undo line needs the single object's old state, or for several objects the
            // selection, which must still be set when the line is written.
            int num = Model.objM[0].countNumberOfSelected();
            int single = 0;
            // Stops at the lowest-index selected object; with exactly one selected, that object is
            // the one the undo line records.
            for (int i = 1; (single == 0) && (i <= Model.lastMicrobe); i++)
            {
                if (Model.objM[i].selected) single = i;
            }
            ext3D oldPos = Model.objM[single].bPt;
            // The matrix is cloned before the rotation, so the undo line gets the orientation the
            // object had before rotate changed RT.
            Matrix3D oldRT = Model.objM[single].RT.Clone();
            rotateObjectSelection(ctr, axis, angleRad);
            // When nothing is selected, num is 0: no undo line is written and the method still
            // returns null.
            if (num == 1)
            {
                Undo.NewEventLine(event_ID.EVT_OBJECT_ROTATE, objectClass.OBJECT, single, single, oldPos, Model.objM[single].bPt, oldRT, Model.objM[single].RT, 0.0, 0.0, 0, 0, 0, undo_Method.EVENT_RECORD);
            }
            else if (num > 1)
            {
                // A multi line is undone about the pivot coord2 with the inverse of RT2.
                Undo.NewEventLine(event_ID.EVT_OBJECT_ROTATE, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, ctr, ctr, R, R, 0.0, 0.0, 0, 0, 0, undo_Method.EVENT_RECORD_MULTI);
            }
            return null;
        }

        /// <summary>
        /// Rotates every selected object (indices 1..Model.lastMicrobe) about the axis through
        /// center, axis 1 = x, 2 = y, 3 = z, with Microbe.rotate: its RotXYZ of one angle is
        /// RotX/RotY/RotZ of angleRad, so a positive angle turns clockwise seen from the positive
        /// axis. The selection stays and no undo line is written (EditObjectMirror rotates,
        /// mirrors and rotates back). Any other axis returns false with nothing changed.
        /// </summary>
        public static bool rotateObjectSelection(ext3D center, int axis, double angleRad)
        {
            // The axis is checked before any object is touched, so a bad axis leaves the selection
            // exactly as it was.
            if (axis < 1 || axis > 3)
            {
                return false;
            }
            // Only the chosen axis gets the angle: axis 2 with 0.3 gives (0, 0.3, 0) for
            // Microbe.rotate.
            ext3D ang = new ext3D(axis == 1 ? angleRad : 0.0, axis == 2 ? angleRad : 0.0, axis == 3 ? angleRad : 0.0);
            // The loop starts at 1, so entry 0 of Model.objM is never rotated.
            for (int n = 1; n <= Model.lastMicrobe; n++)
            {
                if (Model.objM[n].selected)
                {
                    Model.objM[n].rotate(center, ang);
                }
            }
            return true;
        }

        /// <summary>
        /// Builds R from a fresh Matrix3D with the single rotation for the axis code; any code
        /// other than 1..3 gives null, which ApplyRotation turns into its information message.
        /// </summary>
        private static Matrix3D axisRotation(int axis, double angleRad)
        {
            Matrix3D R = new Matrix3D();
            switch (axis)
            {
                case 1:
                    R.RotX(angleRad);
                    break;
                case 2:
                    R.RotY(angleRad);
                    break;
                case 3:
                    R.RotZ(angleRad);
                    break;
                default:
                    return null;
            }
            return R;
        }
    }
}
