/*
 * Edits the x, y and z position of a single point element, either creating a new one (element
 * number 0) or editing an existing one. Slot 0 of Model.pData and element 0 of Model.objED act as
 * a working record. On load it is either filled from the edited element's point or cleared. The
 * text fields show that record in the unit system chosen in the combo box, and leaving a field
 * converts the typed value back to calculation units and stores it. OK copies slot 0 into the
 * element's own point record, adding a new element when needed, then updates the object tree. Both
 * buttons close the dialog, deselect everything and repaint every view window.
 */
namespace sonar {
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    // This dialog is used to create a spot source
    public class CreatePoint : Form {
        //Deklaration
        string[] unitsystem = new string[3];                                    // unit systems
        /// <summary>
        /// Index 0 to 2 matching the combo box items; it is the display side of every SysFactor
        /// conversion in this dialog.
        /// </summary>
        int dlgUnitSystem;                                                      // unit system in the dialog

        // Variables of the parental form ElemData
        static int elemDataNr;                                                  // element number

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbo_UnitSystem;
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
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    #endregion

        // This initializes the CreatePoint dialog
        public CreatePoint(int nr) {
            InitializeComponent();
            // elemDataNr is static, so it is shared by all instances of this dialog; 0 means a new
            // point is being created.
            elemDataNr = nr;
        } //

        // setup the source if the data is available when the source is created
        private void CreatePoint_Load(object sender, EventArgs e) {
            // Only a positive number selects edit mode; 0 or a negative number clears record 0 and
            // the dialog keeps its " New Point" title.
            if (elemDataNr > 0) {
                Transfer_toZeroRecord();                                // edit a spot source
                this.Text = " Edit Point";                              // edit spot source
            } else Model.objED[0].ClearRecord();                        // new spot source

            // init for data from model object; user unit will be used inside form main window
            unitsystem = Model.unitSystem_model_Text;
            // Assigning SelectedIndex below can raise SelectedIndexChanged, which already fills
            // the fields; the explicit setup calls after it repeat that work.
            dlgUnitSystem = Model.Pref_userUnitSystem;
            cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;

            // call setup procedures
            setupAllVariables();
            setupAllUnits();
        } // CreatePoint_Load

        // transfer all values of the spot source to the temporary memory (local record) so that changes
        // can be considered to be reused or not (either the user changes or cancels the operation)
        private void Transfer_toZeroRecord() {
            // Copies the edited element's point record into slot 0, so OK can later write slot 0
            // back to the element.
            int a = Model.objED[elemDataNr].pDataIdx;
            Model.pData[0] = Model.pData[a];
        } // Transfer_toZeroRecord

        // transfer the data to the global set of spot sources if the user decides to use the changes
        private void Transfer_toElement(int eNr) {
            // Copies slot 0 back into the point record owned by element eNr; eNr must be a valid
            // index into Model.objED.
            int a = Model.objED[eNr].pDataIdx;
            Model.pData[a] = Model.pData[0];
        } // Transfer_toElement

        // Function to setup the screen with values
        private void setupAllVariables() {
            double factor;                                                  // internal / external unit system convert factor
            // Reads the record that element 0 points at. Stored values are in calculation units
            // and are multiplied by the calc-to-display factor; for instance with a factor of 100,
            // an x of 1.5 is shown as "150". The cast to float shortens the printed digits.
            int pNr = Model.objED[0].pDataIdx;                              // short access

            // internal / external unit system convert factor (length)
            factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
            // update position of source
            fld_x1.Text = ((float)(Model.pData[pNr].x * factor)).ToString();
            fld_y1.Text = ((float)(Model.pData[pNr].y * factor)).ToString();
            fld_z1.Text = ((float)(Model.pData[pNr].z * factor)).ToString();
        } // setupAllVariables

        // Function to setup the screen according to the unit system
        private void setupAllUnits() {
            // update source display format
            switch (dlgUnitSystem) {
                // Only the unit labels change here; the numbers are converted in
                // setupAllVariables. A value outside 0 to 2 leaves the labels as they were.
                case 0:                                                     // m-kg-s
                    txt_unit_x.Text = "[m]";
                    txt_unit_y.Text = "[m]";
                    txt_unit_z.Text = "[m]";
                    break;
                case 1:                                                     // cm-g-µs
                case 2:                                                     // cm-g-s
                    txt_unit_x.Text = "[cm]";
                    txt_unit_y.Text = "[cm]";
                    txt_unit_z.Text = "[cm]";
                    break;
            }
        } // setupAllUnits

        // --------- form events ---------------
        // user has changed unit system
        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e) {
            // Converts the stored position again for the new unit system, so the fields always
            // show the same physical position in the chosen units.
            dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
            setupAllVariables();
            setupAllUnits();
        }

        // user has changed the position of the point
        private void fld_x1_Leave(object sender, EventArgs e) {
            double v;                                                       // tmp value
            int pNr;                                                        // point number
            ext3D p = default(ext3D);

            // If the text does not parse, the stored value stays unchanged, while the field keeps
            // showing the invalid text.
            if (double.TryParse(fld_x1.Text, out v)) {                      // only if a correct string
                // The factor runs in the reverse direction, display to calculation units, so a
                // value typed here is scaled back into the units that setupAllVariables divides
                // out. Writing p back stores the change in the array.
                pNr = Model.objED[0].pDataIdx;                              // short access
                p = Model.pData[pNr];

                // convert to calculation unit system
                p.x = v * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                Model.pData[pNr] = p;
            }
        }

        // user has changed the position of the point
        private void fld_y1_Leave(object sender, EventArgs e) {
            double v;                                                       // tmp value
            int pNr;                                                        // point number
            ext3D p = default(ext3D);

            // Same parse and convert steps as for x, applied to the y coordinate.
            if (double.TryParse(fld_y1.Text, out v)) {                      // only if a correct string
                pNr = Model.objED[0].pDataIdx;                              // short access
                p = Model.pData[pNr];

                // convert to calculation unit system
                p.y = v * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                Model.pData[pNr] = p;
            }
        }

        // user has changed the position of the point
        private void fld_z1_Leave(object sender, EventArgs e) {
            double v;                                                       // tmp value
            int pNr;                                                        // point number
            ext3D p = default(ext3D);

            // Same parse and convert steps as for x, applied to the z coordinate.
            if (double.TryParse(fld_z1.Text, out v)) {                      // only if a correct string
                pNr = Model.objED[0].pDataIdx;                              // short access
                p = Model.pData[pNr];

                // convert to calculation unit system
                p.z = v * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                Model.pData[pNr] = p;
            }
        }

        // user has leaved the dialog in any way
        private void btnCancel_Click(object sender, EventArgs e) {
            // No copy to the element happens here. Values already stored by the Leave handlers
            // stay in the record they were written to.
            Close();
            Model.DeselectAll();
            // Each view window is invalidated so that it repaints without the selection.
            int nWindows = Model.viewWindow.Count;
            for (int i = 0; i < nWindows; i++)
                Model.viewWindow[i].Invalidate();
        }

        // user has leaved the dialog in any way
        private void btnOK_Click(object sender, EventArgs e) {
            if (elemDataNr == 0) {
                // The ID is incremented before use, so the new element gets the previous
                // Model.elemDataID plus one. lastobjED then indexes the element just appended.
                Model.objED.Add(new ElemData(++Model.elemDataID));
                Model.lastobjED = Model.objED.Count - 1;

                // setupNewPoint runs first. Transfer_toElement then reads this element's pDataIdx
                // and copies slot 0 into that record.
                Model.objED[Model.lastobjED].setupNewPoint(0, 0, 0);
                Transfer_toElement(Model.lastobjED);
                                        
                // sonarObjectTool: create object source in the object treeview
                if (ObjectTool.Active)
                    ObjectTool.treeView1_AddElement(
                        Model.objED[Model.lastobjED].elemType.ToString());
            } else {
                // Edit mode writes slot 0 back to the existing element, then replaces its tree
                // entry at the same element number.
                Transfer_toElement(elemDataNr);

                // sonarObjectTool: edit object source in the object treeview
                ObjectTool.treeView1_ReplaceElement(
                    Model.objED[elemDataNr].elemType.ToString(), elemDataNr);
            }
            // Same teardown as Cancel: close, deselect and repaint every view window.
            Close();
            Model.DeselectAll();
            int nWindows = Model.viewWindow.Count;
            for (int i = 0; i < nWindows; i++)
                Model.viewWindow[i].Invalidate();
        }

        // ------ MUST BE AT END OF FORM ------
        // clean up any used resources @exit of the code
        protected override void Dispose(bool disposing) {
            // disposing is true only for an explicit Dispose, the only case in which the designer
            // component container is released.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // -------------------------------------------

        #region Windows Form Designer generated code
        //Initialisierung
        void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 19;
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
            this.cbo_UnitSystem.Location = new System.Drawing.Point(102, 12);
            this.cbo_UnitSystem.Name = "cbo_UnitSystem";
            this.cbo_UnitSystem.Size = new System.Drawing.Size(127, 21);
            this.cbo_UnitSystem.TabIndex = 18;
            this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            // 
            // txt_unit_z
            // 
            this.txt_unit_z.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_z.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_z.Location = new System.Drawing.Point(299, 60);
            this.txt_unit_z.Name = "txt_unit_z";
            this.txt_unit_z.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_z.TabIndex = 112;
            this.txt_unit_z.TabStop = false;
            this.txt_unit_z.Text = "[m]";
            // 
            // txt_unit_y
            // 
            this.txt_unit_y.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_y.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_y.Location = new System.Drawing.Point(219, 60);
            this.txt_unit_y.Name = "txt_unit_y";
            this.txt_unit_y.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_y.TabIndex = 111;
            this.txt_unit_y.TabStop = false;
            this.txt_unit_y.Text = "[m]";
            // 
            // fld_z1
            // 
            this.fld_z1.Location = new System.Drawing.Point(266, 76);
            this.fld_z1.Name = "fld_z1";
            this.fld_z1.Size = new System.Drawing.Size(80, 20);
            this.fld_z1.TabIndex = 110;
            this.fld_z1.Leave += new System.EventHandler(this.fld_z1_Leave);
            // 
            // fld_y1
            // 
            this.fld_y1.Location = new System.Drawing.Point(184, 76);
            this.fld_y1.Name = "fld_y1";
            this.fld_y1.Size = new System.Drawing.Size(80, 20);
            this.fld_y1.TabIndex = 109;
            this.fld_y1.Leave += new System.EventHandler(this.fld_y1_Leave);
            // 
            // fld_x1
            // 
            this.fld_x1.Location = new System.Drawing.Point(102, 76);
            this.fld_x1.Name = "fld_x1";
            this.fld_x1.Size = new System.Drawing.Size(80, 20);
            this.fld_x1.TabIndex = 108;
            this.fld_x1.Leave += new System.EventHandler(this.fld_x1_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(281, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 13);
            this.label3.TabIndex = 107;
            this.label3.Text = "z";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(201, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 13);
            this.label4.TabIndex = 106;
            this.label4.Text = "y";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(120, 60);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(12, 13);
            this.label37.TabIndex = 105;
            this.label37.Text = "x";
            // 
            // txt_unit_x
            // 
            this.txt_unit_x.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_x.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_x.Location = new System.Drawing.Point(138, 60);
            this.txt_unit_x.Name = "txt_unit_x";
            this.txt_unit_x.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_x.TabIndex = 104;
            this.txt_unit_x.TabStop = false;
            this.txt_unit_x.Text = "[m]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 103;
            this.label2.Text = "Point Position ......";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(184, 137);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 114;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(266, 137);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 113;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // CreatePoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(361, 175);
            this.ControlBox = false;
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
            this.Name = "CreatePoint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " New Point";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CreatePoint_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
