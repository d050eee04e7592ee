/*
 * A dialog that extrudes a polygon or a closed contour along z. On load it reads the preferred
 * unit system, sets the unit label and reports which source it found. Changing the combo box
 * switches the unit system used both for the label and for converting the depth. On OK,
 * ApplyExtrude checks the depth, converts it into Model.calcSystem and calls the matching creation
 * method on Model.objM[0]; a polygon takes precedence over a contour. A returned message keeps the
 * dialog open; otherwise the dialog closes, clears the selection and refreshes the views.
 */
namespace sonar
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Extrudes the selected polygon (to a PRISM) or the selected closed contour (to a
    /// PRISM_LINE_ARC, circles selected with it become holes) along z by a depth.
    /// </summary>
    public class EditExtrude : Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label txt_unit;
        private ComboBox cbo_UnitSystem;
        private TextBox fld_source;
        private TextBox fld_depth;
        private Button btn_OK;
        private Button btn_Cancel;
        private string[] unitsystem = new string[3];
        /// <summary>
        /// Index of the unit system the dialog uses, matching the combo box order: 0 is m-kg-s, 1
        /// and 2 are the cm systems.
        /// </summary>
        private int dlgUnitSystem;

        public EditExtrude()
        {
            this.InitializeComponent();
            // Set here as well as on load, so the field holds the preferred system from
            // construction on.
            this.dlgUnitSystem = Model.Pref_userUnitSystem;
        }

        private void EditExtrude_Load(object sender, EventArgs e)
        {
            this.unitsystem = Model.unitSystem_model_Text;
            this.dlgUnitSystem = Model.Pref_userUnitSystem;
            // Assigning SelectedIndex can raise SelectedIndexChanged, which repeats the assignment
            // of dlgUnitSystem and the label setup below; doing them twice is harmless.
            this.cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
            this.setupAllUnits();
            this.fld_depth.Text = "1";
            // Both sources are looked up, but the polygon wins in the text below, the same order
            // ApplyExtrude uses.
            int e1 = sourcePolygon();
            int c1 = sourceContour();
            if (e1 > 0)
            {
                this.fld_source.Text = "polygon (element " + e1.ToString() + ")";
            }
            else if (c1 > 0)
            {
                this.fld_source.Text = "contour " + c1.ToString();
            }
            else
            {
                this.fld_source.Text = "no polygon or contour selected";
            }
        }

        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the label changes here; the depth text is not converted, so the entered number
            // is read in the newly chosen system.
            this.dlgUnitSystem = this.cbo_UnitSystem.SelectedIndex;
            this.setupAllUnits();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string msg = this.ApplyExtrude(this.fld_depth.Text);
            // A refused entry keeps the dialog open for correction.
            if (msg != null)
            {
                MessageBox.Show(msg, "sonar", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            base.Close();
            // Clearing the selection after creation leaves the source polygon or contour
            // unselected.
            Model.DeselectAll();
            Model.UpdateAllViews();
        }

        private void setupAllUnits()
        {
            // Index 0 shows [m], and 1 or 2 show [cm]; any other index leaves the label as it was,
            // which starts as "[cm]".
            switch (this.dlgUnitSystem)
            {
                case 0:
                    this.txt_unit.Text = "[m]";
                    break;

                case 1:
                case 2:
                    this.txt_unit.Text = "[cm]";
                    break;
            }
        }

        /// <summary>
        /// The selected element when it is a polygon in use, otherwise 0.
        /// </summary>
        private static int sourcePolygon()
        {
            int e = Model.selectedElem;
            // The range check runs before indexing, so 0 or an index past lastobjED returns 0
            // without touching objED.
            if ((e > 0) && (e <= Model.lastobjED) && Model.objED[e].inUse && (Model.objED[e].elemType == elementType.POLYGON))
            {
                return e;
            }
            return 0;
        }

        /// <summary>
        /// The selected contour, or else the contour of the first selected line or arc, as
        /// Microbe.CreateExtrudeContour_FromSelection looks it up; 0 if there is none.
        /// </summary>
        private static int sourceContour()
        {
            if (Model.selectedContour > 0)
            {
                return Model.selectedContour;
            }
            // Returns the contour of the first selected line or arc that has a positive contour
            // index; a selected element with index 0 is skipped and the scan goes on.
            for (int i = 1; i <= Model.lastobjED; i++)
            {
                if (Model.objED[i].selected)
                {
                    switch (Model.objED[i].elemType)
                    {
                        case elementType.LINE:
                        case elementType.ARC:
                        case elementType.ARC2:
                            int c = Model.objED[i].getConturIndex();
                            if (c > 0)
                            {
                                return c;
                            }
                            break;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// OK logic: extrudes the selected polygon, or else the selected contour, along z by the
        /// depth given in the dialog's unit system; the body is appended to Model.objM and shown
        /// in the Object Tool and the views. Returns null when done, otherwise the message that
        /// refuses the entry, with nothing changed.
        /// </summary>
        public string ApplyExtrude(string depthText)
        {
            double depth;
            // double.TryParse without a format provider follows the current culture's decimal
            // separator.
            if (!double.TryParse(depthText, out depth))
            {
                return "error: unexpected input in text field 'depth'?";
            }
            // Zero would give a flat body and a negative depth would turn it inside out.
            if (depth <= 0)
            {
                return "the extrusion depth must be a positive nonzero number";
            }
            // Both checks above apply to the entered value, before conversion into
            // Model.calcSystem.
            depth = depth * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 3);

            int e1 = sourcePolygon();
            if (e1 > 0)
            {
                // When a polygon and a contour are both selected, only the polygon is extruded.
                Model.objM[0].CreateExtrudeObj(e1, depth);
                return null;
            }
            if (sourceContour() > 0)
            {
                // Here sourceContour only decides whether there is anything to extrude; the
                // creation call finds the contour from the selection itself.
                Model.objM[0].CreateExtrudeContour_FromSelection(depth);
                return null;
            }
            return "please select an existing contour or polygon prior calling this function";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txt_unit = new Label();
            this.cbo_UnitSystem = new ComboBox();
            this.fld_source = new TextBox();
            this.fld_depth = new TextBox();
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(330, 39);
            this.label1.TabIndex = 10;
            this.label1.Text = "purpose : the selected polygon or closed contour is extruded\r\nalong z to a prism; circles selected together with a contour\r\nbecome holes.";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 63);
            this.label2.Name = "label2";
            this.label2.Size = new Size(45, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "source :";
            this.fld_source.Location = new Point(117, 60);
            this.fld_source.Name = "fld_source";
            this.fld_source.ReadOnly = true;
            this.fld_source.Size = new Size(220, 20);
            this.fld_source.TabIndex = 12;
            this.fld_source.TabStop = false;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 93);
            this.label3.Name = "label3";
            this.label3.Size = new Size(87, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Use unit system :";
            this.cbo_UnitSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_UnitSystem.DropDownWidth = 170;
            this.cbo_UnitSystem.FormattingEnabled = true;
            this.cbo_UnitSystem.Items.AddRange(new object[] { "m-kg-s  system", "cm-g-µs  system", "cm-g-s  system" });
            this.cbo_UnitSystem.Location = new Point(117, 90);
            this.cbo_UnitSystem.Name = "cbo_UnitSystem";
            this.cbo_UnitSystem.Size = new Size(166, 21);
            this.cbo_UnitSystem.TabIndex = 0;
            this.cbo_UnitSystem.SelectedIndexChanged += new EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 123);
            this.label4.Name = "label4";
            this.label4.Size = new Size(90, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "extrusion depth ...";
            this.fld_depth.Location = new Point(117, 120);
            this.fld_depth.Name = "fld_depth";
            this.fld_depth.Size = new Size(80, 20);
            this.fld_depth.TabIndex = 1;
            this.txt_unit.AutoSize = true;
            this.txt_unit.Location = new Point(203, 123);
            this.txt_unit.Name = "txt_unit";
            this.txt_unit.Size = new Size(27, 13);
            this.txt_unit.TabIndex = 15;
            this.txt_unit.Text = "[cm]";
            this.btn_Cancel.Location = new Point(163, 160);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(84, 24);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            this.btn_OK.Location = new Point(253, 160);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(84, 24);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(352, 200);
            base.ControlBox = false;
            base.Controls.Add(this.btn_OK);
            base.Controls.Add(this.btn_Cancel);
            base.Controls.Add(this.txt_unit);
            base.Controls.Add(this.fld_depth);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.cbo_UnitSystem);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.fld_source);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "EditExtrude";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Extrude Contour";
            base.TopMost = true;
            base.Load += new EventHandler(this.EditExtrude_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
