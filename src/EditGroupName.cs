/*
 * Renames a chosen set of objects in Model.objM to the trimmed text typed by the user. On load,
 * LoadVariables enables and checks the scope radio buttons from the selection count and the group
 * numbers of Model.selectedObj. On OK, the checked scope decides which objects receive the name.
 * If no error message was shown, the dialog closes and the object tool is rebuilt. Cancel only
 * closes.
 */
using System;
using System.Windows.Forms;

namespace sonar {
    // Dialog for setting one object name for a selection, a group or a range of objects
    public partial class EditGroupName : Form {
        private static int objectNr;
        public EditGroupName(int nr) {
            InitializeComponent();
            objectNr = nr;
        }
        private void EditGroupName_Load(object sender, EventArgs e) {
            LoadVariables();
        }
        private void LoadVariables() {
            radio1_ObjSelection.Checked = false;
            radio1_ObjSupergroup.Checked = false;
            radio1_ObjGroup.Checked = false;
            // Radio buttons in one group box uncheck each other, so each later Checked = true
            // below replaces the earlier one. The final choice is Group if the selected object has
            // a group, else Supergroup, else Selection, else from...to.
            radio1_ObjFromTo.Checked = true;
            //
            radio1_ObjSelection.Enabled = false;
            radio1_ObjSupergroup.Enabled = false;
            radio1_ObjGroup.Enabled = false;
            radio1_ObjFromTo.Enabled = true;
            // The selection count comes from the method on objM[0]; any count of one or more
            // unlocks the selection scope.
            int a = Model.objM[0].countNumberOfSelected();
            if (a >= 1) {
                radio1_ObjSelection.Checked = true;
                radio1_ObjSelection.Enabled = true;
                // Group and supergroup scopes also need a selected object index above zero and a
                // nonzero group number on that object.
                if (Model.selectedObj > 0) {
                    if (Model.objM[Model.selectedObj].objGroupNr_S1 > 0) {
                        radio1_ObjSupergroup.Checked = true;
                        radio1_ObjSupergroup.Enabled = true;
                    }
                    if (Model.objM[Model.selectedObj].objGroupNr > 0) {
                        radio1_ObjGroup.Checked = true;
                        radio1_ObjGroup.Enabled = true;
                    }
                }
            }
        }
        private void btn_Cancel_Click(object sender, EventArgs e) {
            Close();
        }
        private void btn_OK_Click(object sender, EventArgs e) {
            int b, c;
            bool d;
            bool objectFound = false;
            bool errorOccured = false;
            string s = textBox1.Text;
            // The trimmed text is assigned as is; an empty field gives every affected object an
            // empty name.
            s = s.Trim();
            if (radio1_ObjSelection.Checked) {
                // selection: scan all objects
                for (int a = 1; a <= Model.lastMicrobe; a++) {
                    if (Model.objM[a].selected) {
                        Model.objM[a].name = s;
                        objectFound = true;
                    }
                }
                if (!objectFound) {
                    MessageBox.Show("there are no objects selected?", "sonar",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    errorOccured = true;
                }
            }
            else if (radio1_ObjGroup.Checked) {
                // object Group: find the group
                for (int a = 1; a <= Model.lastMicrobe; a++) {
                    // Every object whose group number equals that of the selected object gets the
                    // name, including the selected object itself.
                    if (Model.objM[a].objGroupNr == Model.objM[Model.selectedObj].objGroupNr) {
                        Model.objM[a].name = s;
                        objectFound = true;
                    }
                }
            }
            else if (radio1_ObjSupergroup.Checked) {
                // object Super group: find the group
                for (int a = 1; a <= Model.lastMicrobe; a++) {
                    if (Model.objM[a].objGroupNr_S1 == Model.objM[Model.selectedObj].objGroupNr_S1) {
                        Model.objM[a].name = s;
                        objectFound = true;
                    }
                }
            }
            else if (radio1_ObjFromTo.Checked) {
                // Objects from ... to
                b = c = 0;
                // The to-field is parsed only if the from-field parsed; either failure leads to
                // the message at the else branch.
                d = Int32.TryParse(fld_objNrFrom.Text, out b);
                if (d) {
                    d = Int32.TryParse(fld_objNrTo.Text, out c);
                }
                if (d) {
                    // The range is clamped to 1..lastMicrobe. For example, with lastMicrobe 50,
                    // input 0 to 999 becomes 1..50, while 60 to 999 becomes 60..50 and fails the
                    // from > to check.
                    if (b < 1) {
                        b = 1;
                    }
                    if (c > Model.lastMicrobe) {
                        c = Model.lastMicrobe;
                    }
                    if (b > c) {
                        MessageBox.Show("unexpected input in text fields 'from...to' (from > to)?", "sonar",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        d = false;
                        errorOccured = true;
                    }
                    if (d) {
                        for (int a = b; a <= c; a++) {
                            Model.objM[a].name = s;
                            objectFound = true;
                        }
                    }
                }
                else {
                    MessageBox.Show("unexpected input in text fields 'from...to'?", "sonar",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    errorOccured = true;
                }
            }
            // Each error path has already shown a message, so the dialog stays open for correction
            // and the tool is not rebuilt.
            if (!errorOccured) {
                Close();
                // rebuild the Object Tool
                ObjectTool.RebuildObjectTool();
            }
        }
    }
}
