/*
 * Sets or clears the supergroup number objGroupNr_S1 on objects in Model.objM. OK reads the first
 * radio set and passes its scope code and the range fields to GroupToSupergroup. The ungroup
 * button reads the second set, asks for confirmation, then calls UngroupSupergroup. Both methods
 * return null on success or a message, which the handlers show while keeping the dialog open. Only
 * on success do the handlers close the dialog and call ObjectTool.RebuildObjectTool.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// Supergroup twin of EditObjGroup: sets or clears objGroupNr_S1 of a range, the selection,
    /// a supergroup or all objects; a new supergroup gets Model.lastMicrobeGroupNr_S1 + 1.
    /// </summary>
    public partial class EditObjSupergroup : Form
    {
        public EditObjSupergroup()
        {
            InitializeComponent();
        }

        private void EditObjSupergroup_Load(object sender, EventArgs e)
        {
            LoadVariables();
        }

        /// <summary>
        /// Preselects the selection scope when Model.objM[0].countNumberOfSelected() reports at
        /// least one object, otherwise the number range; the four ungroup radios start unchecked,
        /// so ungrouping needs an explicit choice.
        /// </summary>
        private void LoadVariables()
        {
            int i;

            i = Model.objM[0].countNumberOfSelected();
            if (i >= 1)
            {
                radio1_ObjSelection.Checked = true;
            }
            else
            {
                radio1_ObjFromTo.Checked = true;
            }

            radio2_All.Checked = false;
            radio2_ObjFromTo.Checked = false;
            radio2_ObjMember.Checked = false;
            radio2_ObjSelection.Checked = false;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The scope codes are 1 range, 2 selection, 3 all; with no radio checked, scope stays
            // 0 and GroupToSupergroup returns its 'no group-option' message.
            int scope = 0;
            if (radio1_ObjFromTo.Checked) scope = 1;
            else if (radio1_ObjSelection.Checked) scope = 2;
            else if (radio1_All.Checked) scope = 3;

            string msg = GroupToSupergroup(scope, fld_objNrFrom.Text, fld_objNrTo.Text);
            if (msg != null)
            {
                MessageBox.Show(msg);
                return;
            }
            // Reached only on success, so the object tool is rebuilt with the new numbers.
            Close();
            ObjectTool.RebuildObjectTool();
        }

        private void btn_Ungroup_Click(object sender, EventArgs e)
        {
            DialogResult dlgr;
            int scope = 0;
            if (radio2_ObjFromTo.Checked) scope = 1;
            else if (radio2_ObjSelection.Checked) scope = 2;
            else if (radio2_All.Checked) scope = 3;
            else if (radio2_ObjMember.Checked) scope = 4;

            // Tested before the confirmation box, so no question is asked when no option is
            // chosen.
            if (scope == 0)
            {
                MessageBox.Show("Information: there is no ungroup-option selectd?");
                return;
            }
            dlgr = MessageBox.Show("Do you really want to reset Supergroup-Numbers of some objects?\n" +
                            "related Supergroup-Numbers are set to zero. (cannot be undone)",
                                "Information", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dlgr != DialogResult.OK)
            {
                return;
            }
            // textBox2 gives the first and textBox1 the last object number; both are read only for
            // scope 1, and a cancelled confirmation never gets here.
            string msg = UngroupSupergroup(scope, textBox2.Text, textBox1.Text);
            if (msg != null)
            {
                MessageBox.Show(msg);
                return;
            }
            Close();
            ObjectTool.RebuildObjectTool();
        }

        /// <summary>
        /// OK logic of 'OK -> group': gives the objects of scope (1 = object numbers fromText to
        /// toText, clamped to 1..lastMicrobe; 2 = the selected objects; 3 = all objects) one new
        /// supergroup number, Model.lastMicrobeGroupNr_S1 + 1, and advances the counter. Returns
        /// null when done, otherwise the message that refuses the entry, with nothing changed.
        /// </summary>
        public string GroupToSupergroup(int scope, string fromText, string toText)
        {
            int i, j, j1;
            // Stored back only at the end, so a refused entry uses up no number; with the counter
            // at 7, the objects get 8 and the counter becomes 8.
            int k = Model.lastMicrobeGroupNr_S1 + 1;
            bool found = false;

            switch (scope)
            {
                case 1:
                    // Group Object Number
                    if (!int.TryParse(fromText, out j) || !int.TryParse(toText, out j1))
                    {
                        return "error: unexpected input in text fields 'from...to'?";
                    }
                    // Only the outer ends are clamped: with lastMicrobe 40, 'from -3 to 500'
                    // becomes 1..40, while 'from 50 to 60' becomes 50..40 and is refused.
                    if (j < 1) { j = 1; }
                    if (j1 > Model.lastMicrobe) { j1 = Model.lastMicrobe; }
                    if (j > j1)
                    {
                        return "error: unexpected input in text fields 'from...to' (from > to)?";
                    }
                    // Objects already in another supergroup move into the new one, and members
                    // outside the range keep the old number.
                    for (i = j; i <= j1; i++)
                    {
                        Model.objM[i].objGroupNr_S1 = k;
                    }
                    break;
                case 2:
                    // Group Selected Objects
                    for (i = 1; i <= Model.lastMicrobe; i++)
                    {
                        // Object numbers run from 1 to lastMicrobe inclusive; no loop in this file
                        // visits entry 0.
                        if (Model.objM[i].selected)
                        {
                            Model.objM[i].objGroupNr_S1 = k;
                            found = true;
                        }
                    }
                    if (found == false)
                    {
                        return "information: there are no objects selected?";
                    }
                    break;
                case 3:
                    // Group All Objects
                    for (i = 1; i <= Model.lastMicrobe; i++)
                    {
                        Model.objM[i].objGroupNr_S1 = k;
                    }
                    break;
                default:
                    return "Information: there is no group-option selectd?";
            }
            // Each success raises the counter by one, however many objects were grouped.
            Model.lastMicrobeGroupNr_S1 = k;
            return null;
        }

        /// <summary>
        /// OK logic of 'OK -> ungroup': sets objGroupNr_S1 to 0 for scope 1 = object numbers
        /// fromText to toText, 2 = the selected objects, 3 = all objects, 4 = every member of the
        /// selected object's supergroup. Returns null when done, otherwise the message that
        /// refuses the entry, with nothing changed.
        /// </summary>
        public string UngroupSupergroup(int scope, string fromText, string toText)
        {
            int i, j, j1;
            bool found = false;

            switch (scope)
            {
                case 1:
                    // Ungroup Object Number
                    if (!int.TryParse(fromText, out j) || !int.TryParse(toText, out j1))
                    {
                        return "error: unexpected input in text fields 'from...to'?";
                    }
                    if (j < 1) { j = 1; }
                    if (j1 > Model.lastMicrobe) { j1 = Model.lastMicrobe; }
                    if (j > j1)
                    {
                        return "error: unexpected input in text fields 'from...to' (from > to)?";
                    }
                    // The same parse and clamp rules apply as for grouping; members of the
                    // affected supergroups that lie outside the range keep their numbers.
                    for (i = j; i <= j1; i++)
                    {
                        Model.objM[i].objGroupNr_S1 = 0;
                    }
                    break;
                case 2:
                    // Ungroup Selected Objects
                    for (i = 1; i <= Model.lastMicrobe; i++)
                    {
                        if (Model.objM[i].selected)
                        {
                            Model.objM[i].objGroupNr_S1 = 0;
                            found = true;
                        }
                    }
                    if (found == false)
                    {
                        return "information: there are no objects selected?";
                    }
                    break;
                case 3:
                    // Ungroup All Objects
                    for (i = 1; i <= Model.lastMicrobe; i++)
                    {
                        Model.objM[i].objGroupNr_S1 = 0;
                    }
                    break;
                case 4:
                    // Ungroup Object Supergroup by selected member
                    if (Model.selectedObj <= 0)
                    {
                        return "information: there is no object selected?";
                    }
                    // Supergroup number 0 means no supergroup, so only a positive number
                    // identifies one to dissolve.
                    j1 = Model.objM[Model.selectedObj].objGroupNr_S1;
                    if (j1 <= 0)
                    {
                        return "information: the selected object has no supergroup number?";
                    }
                    // Every object carrying j1 is reset, including the selected one; with object 5
                    // selected and holding number 3, all objects numbered 3 get 0.
                    for (i = 1; i <= Model.lastMicrobe; i++)
                    {
                        if (Model.objM[i].objGroupNr_S1 == j1)
                        {
                            Model.objM[i].objGroupNr_S1 = 0;
                        }
                    }
                    break;
                default:
                    return "Information: there is no ungroup-option selectd?";
            }
            // Ungrouping never lowers Model.lastMicrobeGroupNr_S1, so numbers freed here are not
            // handed out again.
            return null;
        }
    }
}
