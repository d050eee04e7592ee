/*
 * Provides a fixed dialog that assigns or clears the object group numbers stored in Model.objM. On
 * load it preselects a grouping option and unchecks every ungroup option, so the ungroup button
 * refuses to act until the user picks one. Grouping writes one new number, one above
 * Model.lastMicrobeGroupNr, to the chosen objects and then advances that counter; ungrouping sets
 * objGroupNr to zero after a confirmation. On their success paths both handlers close the dialog
 * and call ObjectTool.RebuildObjectTool() so the object tree shows the new numbers. Object indices
 * are walked from 1 to Model.lastMicrobe inclusive.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
    public partial class EditObjGroup : Form
    {
        public EditObjGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form loads, before the user can press a button, so the radio defaults
        /// below are set before either handler can read them.
        /// </summary>
        private void EditObjGroup_Load(object sender, EventArgs e)
        {
            LoadVariables();
        }

        private void LoadVariables()
        {
            int i;

            // The count is requested through the entry at index 0, while the loops below touch
            // only indices 1 and up.
            i = Model.objM[0].countNumberOfSelected();
            if (i >= 1) 
            { 
                // there are selected objects (otherwise we do not integrate this option)
                radio1_ObjSelection.Checked = true;
            }
            else
            {
                radio1_ObjFromTo.Checked = true;
            }

            // All four ungroup options start unchecked, so the user must choose one before
            // btn_Ungroup_Click will do anything.
            radio2_All.Checked = false;
            radio2_ObjFromTo.Checked = false ;
            radio2_ObjMember.Checked = false;
            radio2_ObjSelection.Checked = false;
        }

        private void btn_Ungroup_Click(object sender, EventArgs e)
        {
            DialogResult dlgr;
            int i, n, j, j1;
            bool ok, found;
            bool b = false;

            // With no option checked, b stays true and the confirmation and all changes are
            // skipped.
            if ((radio2_ObjMember.Checked == false)
                && (radio2_ObjSelection.Checked == false)
                && (radio2_All.Checked == false)
                && (radio2_ObjFromTo.Checked == false))
            {
                MessageBox.Show("Information: there is no ungroup-option selectd?");
                b = true;
            }
            if (b == false)
            {
                // Nothing is changed unless the user answers OK; Cancel leaves every group number
                // as it was.
                dlgr = MessageBox.Show("Do you really want to reset Group-Numbers of some objects?\n" +
                                "related Group- and Supergroup-Numbers are set to zero. (cannot be undone)",
                                    "Information", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dlgr == DialogResult.OK)
                {
                    n = Model.objM[0].countNumberOfSelected();

                    found = false;

                    if (radio2_ObjMember.Checked)
                    {
                        // Ungroup Object Group by selected member object
                        if (Model.selectedObj > 0)
                        {
                            // The group of the selected object becomes the key; every object with
                            // that same group number is cleared, e.g. with j1 = 3 all objects
                            // whose objGroupNr is 3 become 0.
                            j1 = Model.objM[Model.selectedObj].objGroupNr;

                            // A group number of zero means the object is not grouped, so nothing
                            // is cleared, found stays false and the message below is shown.
                            if (j1 > 0)
                            {
                                // Ungroup All Related Objects

                                for (i = 1; i <= Model.lastMicrobe; i++)
                                {
                                    if (Model.objM[i].objGroupNr == j1)
                                    {
                                        Model.objM[i].objGroupNr = 0;
                                        found = true;
                                    }
                                }
                                Close();
                                ObjectTool.RebuildObjectTool();
                            }

                            if (found == false)
                            {
                                MessageBox.Show("information: the selected object has no group number?");
                            }
                        }
                        else
                        {
                            MessageBox.Show("information: there is no object selected?");
                        }
                    }
                    else if (radio2_ObjSelection.Checked)
                    {
                        // Ungroup Selected Objects

                        for (i = 1; i <= Model.lastMicrobe; i++)
                        {
                            if (Model.objM[i].selected)
                            {
                                Model.objM[i].objGroupNr = 0;
                                found = true;
                            }
                        }
                        // When nothing was selected the dialog stays open, so the user can pick
                        // another option.
                        if (found == false)
                        {
                            MessageBox.Show("information: there are no objects selected?");
                        }
                        else
                        {
                            Close();
                            ObjectTool.RebuildObjectTool();
                        }
                    }
                    else if (radio2_All.Checked)
                    {
                        // Ungroup All Objcts

                        for (i = 1; i <= Model.lastMicrobe; i++)
                        {
                            // Every object from 1 to Model.lastMicrobe is cleared with no test of
                            // its current value.
                            Model.objM[i].objGroupNr = 0;
                            found = true;
                        }
                        Close();
                        ObjectTool.RebuildObjectTool();
                    }

                    else if (radio2_ObjFromTo.Checked)
                    {
                        // Ungroup Object Number

                        j = j1 = 0;

                        // textBox2 is the left "from" field and textBox1 the right "to" field; if
                        // either fails to parse, ok is false and the error message below is shown.
                        ok = int.TryParse(textBox2.Text, out j);
                        if (ok)
                        {
                            ok = int.TryParse(textBox1.Text, out j1);
                        }
                        if (ok)
                        {
                            // The range is clamped to the valid indices, e.g. from 0 to 500 with
                            // Model.lastMicrobe = 120 clears objects 1 through 120.
                            if (j < 1) { j = 1; }

                            if (j1 > Model.lastMicrobe) { j1 = Model.lastMicrobe; }

                            // A reversed range such as 10 to 5 shows an error and skips the loop.
                            if (j > j1)
                            {
                                MessageBox.Show("error: unexpected input in text fields 'from...to' (from > to)?");
                                ok = false;
                            }

                            if (ok)
                            {
                                for (i = j; i <= j1; i++)
                                {
                                    Model.objM[i].objGroupNr = 0;
                                    found = true;
                                }
                            }

                            // Once both fields parse, the dialog closes and the tree is rebuilt
                            // whether or not the range was applied.
                            Close();
                            ObjectTool.RebuildObjectTool();
                        }
                        else
                        {
                            MessageBox.Show("error: unexpected input in text fields 'from...to'?");
                        }
                    }
                    // Once any group number has been cleared, the Exit button is disabled.
                    if (found == true)
                    {
                        btn_Cancel.Enabled = false; // prevent further use
                    }
                }
            }
        }

        

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            int i, j, j1;
            // k is the new group number, e.g. with Model.lastMicrobeGroupNr = 4 the chosen objects
            // get 5; the counter itself advances only if the grouping is committed below.
            int k = Model.lastMicrobeGroupNr + 1;
            bool ok;
            bool found = false;
            bool b = false;

            // Any earlier group number of an affected object is overwritten by k.
            if (radio1_ObjSelection.Checked)
            {
                // Group Selected Objects

                for (i = 1; i <= Model.lastMicrobe; i++)
                {
                    if (Model.objM[i].selected)
                    {
                        Model.objM[i].objGroupNr = k;
                        found = true;
                    }
                }
                // b marks a failed attempt; it keeps the counter unchanged and the dialog open.
                if (found == false)
                {
                    MessageBox.Show("information: there are no objects selected?");
                    b = true;
                }

            }
            else if (radio1_All.Checked)
            {
                // Group All Objects

                for (i = 1; i <= Model.lastMicrobe; i++)
                {
                    Model.objM[i].objGroupNr = k;
                    found = true;
                }
            }



            else if (radio1_ObjFromTo.Checked)
            {
                // Group Object Number

                j = j1 = 0;

                // fld_objNrFrom and fld_objNrTo are parsed as the inclusive range; clamping below
                // limits it to 1 through Model.lastMicrobe.
                ok = int.TryParse(fld_objNrFrom.Text, out j);
                if (ok)
                {
                    ok = int.TryParse(fld_objNrTo.Text, out j1);
                }
                if (ok)
                {
                    if (j < 1) { j = 1; }

                    if (j1 > Model.lastMicrobe) { j1 = Model.lastMicrobe; }

                    // A reversed range is rejected before any object is changed, so no partial
                    // group is written.
                    if (j > j1)
                    {
                        MessageBox.Show("error: unexpected input in text fields 'from...to' (from > to)?");
                        ok = false;
                        b = true;   // prevent RebuildObjectTool()
                    }

                    if (ok)
                    {
                        for (i = j; i <= j1; i++)
                        {
                            Model.objM[i].objGroupNr = k;
                            found = true;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("error: unexpected input in text fields 'from...to'?");
                    b = true;   // prevent RebuildObjectTool()
                }
            }
            // When no error set b, k is used up: the counter moves to k so the next grouping gets
            // a new number, then the tree is rebuilt.
            if (b == false)
            {
                Model.lastMicrobeGroupNr = Model.lastMicrobeGroupNr + 1;
                Close();
                ObjectTool.RebuildObjectTool();
            }
        }
    }
}
