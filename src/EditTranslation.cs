/*
 * Dialog for shifting every selected object by one 3D vector typed in a chosen unit system. Each
 * coordinate box converts its value into the model's calculation system when it loses focus and
 * stores it in the static transVec, which Load resets to zero. OK passes that vector to
 * translateObjectSelection, which moves the objects and records undo. Both buttons then close the
 * dialog, clear the selection and repaint every view window.
 */
namespace sonar
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class EditTranslation : Form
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
        private string[] unitsystem = new string[3];
        private static int objNr;
        private int dlgUnitSystem;
        /// <summary>
        /// Static, so the vector outlives a dialog instance; Load must zero it or a new dialog
        /// would start with the previous offset.
        /// </summary>
        private static ext3D transVec;
        private Label label2;
        private Label label3;

        public EditTranslation(int nr)
        {
            this.InitializeComponent();
            objNr = nr;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
            Model.DeselectAll();
            int count = Model.viewWindow.Count;
            // Every view is invalidated so the cleared selection is redrawn, not only the active
            // window.
            for (int i = 0; i < count; i++)
            {
                Model.viewWindow[i].Invalidate();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            translateObjectSelection(transVec);
            base.Close();
            Model.DeselectAll();
            int count = Model.viewWindow.Count;
            for (int i = 0; i < count; i++)
            {
                Model.viewWindow[i].Invalidate();
            }
        }

        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the unit system reconverts transVec from the shown field values with the
            // new factor.
            this.dlgUnitSystem = this.cbo_UnitSystem.SelectedIndex;
            // Each handler reparses its box; text that fails to parse leaves that component at its
            // previous converted value.
            this.fldX_Leave(sender, e);
            this.fldY_Leave(sender, e);
            this.fldZ_Leave(sender, e);
            this.setupAllVariables();
            this.setupAllUnits();
        }

        private void EditTranslation_Load(object sender, EventArgs e)
        {
            this.unitsystem = Model.unitSystem_model_Text;
            this.dlgUnitSystem = Model.Pref_userUnitSystem;
            this.cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
            this.setupAllUnits();
            this.setupAllVariables();
            this.fldX.Text = "0";
            this.fldY.Text = "0";
            this.fldZ.Text = "0";
            // The boxes read 0 and transVec is zeroed to match, so pressing OK at once moves
            // nothing.
            transVec.x = transVec.y = transVec.z = 0.0;
        }

        private void fldX_Leave(object sender, EventArgs e)
        {
            double num;
            // TryParse uses the current culture, so the decimal separator follows the user's
            // locale settings.
            if (double.TryParse(this.fldX.Text, out num))
            {
                // The typed value is scaled into the calculation system; for example, 2.5 becomes
                // 2.5 times the factor returned for the dialog's unit system.
                transVec.x = num * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 3);
                this.setupAllVariables();
            }
        }

        private void fldY_Leave(object sender, EventArgs e)
        {
            double num;
            if (double.TryParse(this.fldY.Text, out num))
            {
                transVec.y = num * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 3);
                this.setupAllVariables();
            }
        }

        private void fldZ_Leave(object sender, EventArgs e)
        {
            double num;
            if (double.TryParse(this.fldZ.Text, out num))
            {
                transVec.z = num * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 3);
                this.setupAllVariables();
            }
        }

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
            base.SuspendLayout();
            this.UnitZ.AutoSize = true;
            this.UnitZ.Location = new Point(339, 126);
            this.UnitZ.Name = "UnitZ";
            this.UnitZ.Size = new Size(30, 13);
            this.UnitZ.TabIndex = 0x33;
            this.UnitZ.Text = " [cm]";
            this.UnitZ.TextAlign = ContentAlignment.MiddleRight;
            this.UnitY.AutoSize = true;
            this.UnitY.Location = new Point(253, 126);
            this.UnitY.Name = "UnitY";
            this.UnitY.Size = new Size(30, 13);
            this.UnitY.TabIndex = 50;
            this.UnitY.Text = " [cm]";
            this.UnitY.TextAlign = ContentAlignment.MiddleRight;
            this.UnitX.AutoSize = true;
            this.UnitX.Location = new Point(167, 126);
            this.UnitX.Name = "UnitX";
            this.UnitX.Size = new Size(30, 13);
            this.UnitX.TabIndex = 0x2e;
            this.UnitX.Text = " [cm]";
            this.UnitX.TextAlign = ContentAlignment.MiddleRight;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(325, 126);
            this.label8.Name = "label8";
            this.label8.Size = new Size(12, 13);
            this.label8.TabIndex = 0x2d;
            this.label8.Text = "z";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0xef, 0x7d);
            this.label7.Name = "label7";
            this.label7.Size = new Size(12, 13);
            this.label7.TabIndex = 0x2c;
            this.label7.Text = "y";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x9a, 0x7e);
            this.label6.Name = "label6";
            this.label6.Size = new Size(12, 13);
            this.label6.TabIndex = 0x2b;
            this.label6.Text = "x";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(14, 0x43);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x57, 13);
            this.label5.TabIndex = 0x2a;
            this.label5.Text = "Use unit system :";
            this.cbo_UnitSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_UnitSystem.DropDownWidth = 170;
            this.cbo_UnitSystem.FormattingEnabled = true;
            this.cbo_UnitSystem.Items.AddRange(new object[] { "m-kg-s  system", "cm-g-µs  system", "cm-g-s  system" });
            this.cbo_UnitSystem.Location = new Point(0x75, 0x40);
            this.cbo_UnitSystem.Name = "cbo_UnitSystem";
            this.cbo_UnitSystem.Size = new Size(0xa6, 0x15);
            this.cbo_UnitSystem.TabIndex = 0x29;
            this.cbo_UnitSystem.SelectedIndexChanged += new EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            this.fldZ.Location = new Point(0x121, 0x8e);
            this.fldZ.Name = "fldZ";
            this.fldZ.Size = new Size(80, 20);
            this.fldZ.TabIndex = 40;
            this.fldZ.Leave += new EventHandler(this.fldZ_Leave);
            this.fldY.Location = new Point(0xcb, 0x8e);
            this.fldY.Name = "fldY";
            this.fldY.Size = new Size(80, 20);
            this.fldY.TabIndex = 0x27;
            this.fldY.Leave += new EventHandler(this.fldY_Leave);
            this.fldX.Location = new Point(0x75, 0x8e);
            this.fldX.Name = "fldX";
            this.fldX.Size = new Size(80, 20);
            this.fldX.TabIndex = 0x26;
            this.fldX.Leave += new EventHandler(this.fldX_Leave);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 0x69);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x77, 13);
            this.label1.TabIndex = 0x23;
            this.label1.Text = "Shift selected Objects...\r\n";
            this.btnCancel.Location = new Point(0xcb, 0xca);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 0x18);
            this.btnCancel.TabIndex = 0x20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.Location = new Point(0x121, 0xca);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 0x18);
            this.btnOK.TabIndex = 0x1f;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(14, 0x91);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x5b, 13);
            this.label2.TabIndex = 0x34;
            this.label2.Text = "Relative Distance";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(14, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x127, 13);
            this.label3.TabIndex = 0x35;
            this.label3.Text = "Purpose :  uniform shift of all selected objects by a 3D-vector.\r\n";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x182, 0xf4);
            base.ControlBox = false;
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
            base.Name = "EditTranslation";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Shift Objects";
            base.TopMost = true;
            base.Load += new EventHandler(this.EditTranslation_Load);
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
        /// Index 0 shows metres, and indices 1 and 2 both show centimetres, matching the order of
        /// the combo items; any other index leaves the labels unchanged.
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

        private void setupAllVariables()
        {
        }

        /// <summary>
        /// Adds vec to the base point of each selected object and records a single undo line for
        /// the reference object Model.selectedObj. That line carries its start and end points and
        /// passes the same RT as both before and after, since only position changes. It returns
        /// true in every case.
        /// </summary>
        private static bool translateObjectSelection(ext3D vec)
        {
            Matrix3D matrix = new Matrix3D();
            matrix.CopyCoeffFrom(Model.objM[Model.selectedObj].RT);
            Matrix3D idMat = new Matrix3D();
            idMat.Reset();
            // Read before the loop so the undo line gets the reference object's position before
            // the shift.
            ext3D bPt = Model.objM[Model.selectedObj].bPt;
            // The loop covers indices 1 through lastMicrobe; entry 0 is not moved and is only used
            // below to count the selection.
            for (int i = 1; i <= Model.lastMicrobe; i++)
            {
                if (Model.objM[i].selected)
                {
                    Model.objM[i].bPt.x += vec.x;
                    Model.objM[i].bPt.y += vec.y;
                    Model.objM[i].bPt.z += vec.z;
                }
            }
            int num2 = Model.objM[0].countNumberOfSelected();
            ext3D end = Model.objM[Model.selectedObj].bPt;
            // One selected object records a plain event and several record a multi event; with
            // none selected, no undo line is written.
            if (num2 == 1)
            {
                Undo.NewEventLine(event_ID.EVT_OBJECT_MOVE, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, bPt, end, Model.objM[Model.selectedObj].RT, Model.objM[Model.selectedObj].RT, 0.0, 0.0, 0, 0, 0, undo_Method.EVENT_RECORD);
            }
            else if (num2 > 1)
            {
                Undo.NewEventLine(event_ID.EVT_OBJECT_MOVE, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, bPt, end, Model.objM[Model.selectedObj].RT, Model.objM[Model.selectedObj].RT, 0.0, 0.0, 0, 0, 0, undo_Method.EVENT_RECORD_MULTI);
            }
            Model.DeselectAll();
            return true;
        }
    }
}
