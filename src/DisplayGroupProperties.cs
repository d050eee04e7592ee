/*
 * Shows a read-only dialog that sums physical properties over one set of objects taken from the
 * static Model tables objM and objK. The set is either the selected objects, the selected object's
 * group or supergroup, or every object in use. Load copies the unit system into the form, enables
 * and pre-checks the radio buttons, then runs setupValues and setupUnits. setupValues scans
 * objects and links for the checked radio, converts the sums with SystemFactor and writes them to
 * text boxes. Each radio click and each unit-system change simply reruns these steps; none of them
 * writes anything back to Model.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace sonar
{
    /// <summary>
    /// Dialog that totals density, volume, mass, centre of mass and moments of inertia (sum M d²)
    /// for one set of objects: the selection, the selected object's group or supergroup, or all
    /// objects in use. It reads Model directly and writes nothing back to it.
    /// </summary>
    public class DisplayGroupProperties : Form
    {
        /// <summary>
        /// Set from Model.Pref_userUnitSystem in Load and afterwards changed only by the combo box,
        /// so picking a unit here never alters the user preference in Model.
        /// </summary>
        private int dlgUnitSystem = 0; // local copy of active unit system for dialog
        /// <summary>
        /// Load replaces this placeholder array with Model.unitSystem_model_Text, so both names
        /// then refer to one shared array.
        /// </summary>
        public string[] unitSystem = new string[3];

        /// <summary>
        /// Only builds the controls here; everything that reads Model waits for the Load event.
        /// </summary>
        public DisplayGroupProperties()
        {
            InitializeComponent();
        }

        private void DisplayGroupProperties_Load(object sender, EventArgs e) //loads when form is called for
        {
            // get values in Model that should be adjustable from Dialog
            unitSystem = Model.unitSystem_model_Text;
            dlgUnitSystem = Model.Pref_userUnitSystem;

            // setup combo box for unit system
            combo_UnitSystem.Items.Add(unitSystem[0]);
            combo_UnitSystem.Items.Add(unitSystem[1]);
            combo_UnitSystem.Items.Add(unitSystem[2]);
            // Moving SelectedIndex away from -1 raises SelectedIndexChanged at once, so setupUnits
            // and setupValues first run here, before any radio is checked. The calls below then
            // produce the real figures.
            combo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;

            // initial setup to defaults
            setupRadios();
            // setupRadios has to come first, because setupValues only sums for a checked radio.
            setupValues();
            setupUnits();
        }

        private void DisplayGroupProperties_Paint(object sender, PaintEventArgs e)
        {
            // All coordinates below are fixed pixel positions that match the designer layout and
            // are not scaled.
            Graphics g = CreateGraphics();
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Alpha 160 makes the grey two-pixel line partly transparent.
            Pen p2 = new Pen(Color.FromArgb(160, 160, 160, 160));
            p2.Width = 2.0F;

            // Draws a vertical bracket at x 594 from y 54 to 446, between the radio column and the
            // value column, with a notch out to x 588 at about y 250 beside the radio buttons.
            g.DrawLine(p2, 600, 54, 594, 60);
            g.DrawLine(p2, 594, 60, 594, 245);
            g.DrawLine(p2, 594, 245, 588, 250);
            g.DrawLine(p2, 588, 249, 594, 254);
            g.DrawLine(p2, 594, 254, 594, 440);
            g.DrawLine(p2, 594, 440, 600, 446);

        }

        private void setupRadios()  // Sets up the radios as active or unactive
        {
            // Every choice except "all objects" starts disabled and is enabled only when the Model
            // data supports it.
            radio_selected.Enabled = false;
            radio_group.Enabled = false;
            radio_supergroup.Enabled = false;
            radio_all.Enabled = true;

            if (Model.selectedObj > 0)
                radio_selected.Enabled = true;

            // When selectedObj is 0 this reads objM[0], which the loops in setupValues never
            // visit, so that slot's group numbers alone decide the group and supergroup radios.
            if (Model.objM[Model.selectedObj].objGroupNr > 0)
                radio_group.Enabled = true;

            if (Model.objM[Model.selectedObj].objGroupNr_S1 > 0)
                radio_supergroup.Enabled = true;

            // The group and supergroup radios may be enabled, but neither is ever pre-checked;
            // only "selected" or "all" starts checked.
            if (Model.selectedObj > 0)
            {
                radio_selected.Checked = true;
            }
            else
            {
                radio_all.Checked = true;
            }
        }

        private void setupValues()
        {
            int i, sO, gNr, sNr;
            // Counts of objects and links in the chosen set; both are shown even when the mass
            // guard below fails.
            int numPrimNo = 0;
            int numLin_On = 0;
            int numLink_One_Off = 0;

            int obj1, obj2;

            // The running sums are density×mass, volume, mass and mass×position per axis; they are
            // divided by the total mass only at display time.
            double sigRoM = 0;
            double sigV = 0;
            double sigM = 0;
            double miPos_x = 0;
            double miPos_y = 0;
            double miPos_z = 0;

            double displ_x;
            double displ_y;
            double displ_z;

            double sigMOI_x = 0;
            double sigMOI_y = 0;
            double sigMOI_z = 0;

            // The chosen set is defined by the group numbers of the current selectedObj, read once
            // here; with no selection these come from objM[0].
            sO = Model.selectedObj;
            gNr = Model.objM[sO].objGroupNr;
            sNr = Model.objM[sO].objGroupNr_S1;

            // The four radio branches are separate ifs, so when no radio is checked (as in the
            // first call during Load) every sum stays zero.
            if (radio_supergroup.Checked == true)
            {
                // Objects are indexed 1 through lastMicrobe inclusive; index 0 is never summed.
                for (i = 1; i <= Model.lastMicrobe; i++)
                {
                    if ((Model.objM[i].inUse == true) && (Model.objM[i].objGroupNr_S1 == sNr))
                    {
                        // Rewritten for each matching object, and then replaced once more with gNr
                        // and sNr after the branches.
                        fld_gNr.Text = Model.objM[i].objGroupNr.ToString();
                        fld_sNr.Text = Model.objM[i].objGroupNr_S1.ToString();
                        numPrimNo++;
                        // Collected as ro·M, so the displayed density is mass-weighted rather than
                        // a plain mean.
                        sigRoM += Model.objM[i].ro * Model.objM[i].M;
                        sigV += Model.objM[i].V;
                        sigM += Model.objM[i].M;
                        // An object's position is the sum of its bPt and sPt, here and in the
                        // inertia terms below.
                        miPos_x += Model.objM[i].M * (Model.objM[i].bPt.x + Model.objM[i].sPt.x);
                        miPos_y += Model.objM[i].M * (Model.objM[i].bPt.y + Model.objM[i].sPt.y);
                        miPos_z += Model.objM[i].M * (Model.objM[i].bPt.z + Model.objM[i].sPt.z);

                        displ_x = Model.objM[i].bPt.x + Model.objM[i].sPt.x;
                        displ_y = Model.objM[i].bPt.y + Model.objM[i].sPt.y;
                        displ_z = Model.objM[i].bPt.z + Model.objM[i].sPt.z;

                        // Each axis sum adds M times the squared distance from that axis through
                        // the origin, not through the centre of mass. For example, M 2 at (3, 4,
                        // 0) adds 32 to x (distance 4), 18 to y (distance 3) and 50 to z (distance
                        // 5).
                        sigMOI_x += Model.objM[i].M * ((displ_y * displ_y) + (displ_z * displ_z));
                        sigMOI_y += Model.objM[i].M * ((displ_x * displ_x) + (displ_z * displ_z));
                        sigMOI_z += Model.objM[i].M * ((displ_x * displ_x) + (displ_y * displ_y));

                    }
                }

                // A link counts only when both of its ends lie in the supergroup. A link from a
                // supergroup member to an outside object is left out.
                for (i = 1; i <= Model.lastLink; i++)
                {
                    if (Model.objK[i].inUse == true)
                    {
                        obj1 = Model.objK[i].obj1;
                        obj2 = Model.objK[i].obj2;
                        // The link's endpoint numbers are used directly as indexes into objM.
                        if ((Model.objM[obj1].objGroupNr_S1 == sNr) && (Model.objM[obj2].objGroupNr_S1 == sNr))
                        {
                            numLin_On += 1;
                        }
                    }
                }
            }

            // Repeats the supergroup branch, but matches objGroupNr against gNr for both objects
            // and links.
            if (radio_group.Checked == true)
            {
                for (i = 1; i <= Model.lastMicrobe; i++)
                {
                    if ((Model.objM[i].inUse == true) && (Model.objM[i].objGroupNr == gNr))
                    {
                        fld_gNr.Text = Model.objM[i].objGroupNr.ToString();
                        fld_sNr.Text = Model.objM[i].objGroupNr_S1.ToString();
                        numPrimNo++;
                        sigRoM += Model.objM[i].ro * Model.objM[i].M;
                        sigV += Model.objM[i].V;
                        sigM += Model.objM[i].M;
                        miPos_x += Model.objM[i].M * (Model.objM[i].bPt.x + Model.objM[i].sPt.x);
                        miPos_y += Model.objM[i].M * (Model.objM[i].bPt.y + Model.objM[i].sPt.y);
                        miPos_z += Model.objM[i].M * (Model.objM[i].bPt.z + Model.objM[i].sPt.z);

                        displ_x = Model.objM[i].bPt.x + Model.objM[i].sPt.x;
                        displ_y = Model.objM[i].bPt.y + Model.objM[i].sPt.y;
                        displ_z = Model.objM[i].bPt.z + Model.objM[i].sPt.z;

                        // The same origin-axis sums as in the supergroup branch.
                        sigMOI_x += Model.objM[i].M * ((displ_y * displ_y) + (displ_z * displ_z));
                        sigMOI_y += Model.objM[i].M * ((displ_x * displ_x) + (displ_z * displ_z));
                        sigMOI_z += Model.objM[i].M * ((displ_x * displ_x) + (displ_y * displ_y));
                    }
                }

                for (i = 1; i <= Model.lastLink; i++)
                {
                    if (Model.objK[i].inUse == true)
                    {
                        obj1 = Model.objK[i].obj1;
                        obj2 = Model.objK[i].obj2;
                        if ((Model.objM[obj1].objGroupNr == gNr) && (Model.objM[obj2].objGroupNr == gNr))
                        {
                            numLin_On += 1;
                        }
                    }
                }
            }

            // Membership depends on each object's own selected flag, not on selectedObj alone, so
            // several objects can be summed together.
            if (radio_selected.Checked == true)
            {
                for (i = 1; i <= Model.lastMicrobe; i++)
                {
                    if ((Model.objM[i].inUse == true) && (Model.objM[i].selected == true))
                    {
                        fld_gNr.Text = Model.objM[i].objGroupNr.ToString();
                        fld_sNr.Text = Model.objM[i].objGroupNr_S1.ToString();
                        numPrimNo++;
                        sigRoM += Model.objM[i].ro * Model.objM[i].M;
                        sigV += Model.objM[i].V;
                        sigM += Model.objM[i].M;
                        miPos_x += Model.objM[i].M * (Model.objM[i].bPt.x + Model.objM[i].sPt.x);
                        miPos_y += Model.objM[i].M * (Model.objM[i].bPt.y + Model.objM[i].sPt.y);
                        miPos_z += Model.objM[i].M * (Model.objM[i].bPt.z + Model.objM[i].sPt.z);

                        displ_x = Model.objM[i].bPt.x + Model.objM[i].sPt.x;
                        displ_y = Model.objM[i].bPt.y + Model.objM[i].sPt.y;
                        displ_z = Model.objM[i].bPt.z + Model.objM[i].sPt.z;

                        sigMOI_x += Model.objM[i].M * ((displ_y * displ_y) + (displ_z * displ_z));
                        sigMOI_y += Model.objM[i].M * ((displ_x * displ_x) + (displ_z * displ_z));
                        sigMOI_z += Model.objM[i].M * ((displ_x * displ_x) + (displ_y * displ_y));
                    }
                }

                for (i = 1; i <= Model.lastLink; i++)
                {
                    if (Model.objK[i].inUse == true)
                    {
                        obj1 = Model.objK[i].obj1;
                        obj2 = Model.objK[i].obj2;
                        // As with groups, the link count shown counts only links whose two ends
                        // are both selected.
                        if ((Model.objM[obj1].selected == true) && (Model.objM[obj2].selected == true))
                        {
                            numLin_On += 1;
                        }

                        if ((Model.objM[obj1].selected == true) || (Model.objM[obj2].selected == true))
                        {
                            numLink_One_Off += 1;
                        }
                    }
                }
            }

            // In this branch every in-use object and every in-use link is counted, whatever its
            // group, and the group fields are blanked.
            if (radio_all.Checked == true)
            {
                for (i = 1; i <= Model.lastMicrobe; i++)
                {
                    if (Model.objM[i].inUse == true)
                    {
                        fld_gNr.Text = "";
                        fld_sNr.Text = "";
                        numPrimNo++;
                        sigRoM += Model.objM[i].ro * Model.objM[i].M;
                        sigV += Model.objM[i].V;
                        sigM += Model.objM[i].M;
                        miPos_x += Model.objM[i].M * (Model.objM[i].bPt.x + Model.objM[i].sPt.x);
                        miPos_y += Model.objM[i].M * (Model.objM[i].bPt.y + Model.objM[i].sPt.y);
                        miPos_z += Model.objM[i].M * (Model.objM[i].bPt.z + Model.objM[i].sPt.z);

                        displ_x = Model.objM[i].bPt.x + Model.objM[i].sPt.x;
                        displ_y = Model.objM[i].bPt.y + Model.objM[i].sPt.y;
                        displ_z = Model.objM[i].bPt.z + Model.objM[i].sPt.z;

                        sigMOI_x += Model.objM[i].M * ((displ_y * displ_y) + (displ_z * displ_z));
                        sigMOI_y += Model.objM[i].M * ((displ_x * displ_x) + (displ_z * displ_z));
                        sigMOI_z += Model.objM[i].M * ((displ_x * displ_x) + (displ_y * displ_y));
                    }
                }

                for (i = 1; i <= Model.lastLink; i++)
                {
                    if (Model.objK[i].inUse == true)
                        numLin_On += 1;
                }
            }

            // For the three restricted choices, the group fields show the selected object's
            // numbers, even when the selected objects belong to different groups.
            if (!radio_all.Checked)
            {
                fld_gNr.Text = gNr.ToString();
                fld_sNr.Text = sNr.ToString();
            }

            // update number values of primitives and links
            fld_nPrim.Text = numPrimNo.ToString();
            // The counts are written even when the set is empty, so they read 0 in that case.
            fld_nLinks.Text = numLin_On.ToString();

            // update values for weighted average
            if (sigM > 0)
            {
                // Each quantity gets its own factor from Model.calcSystem to the unit system
                // picked in the dialog; the last argument selects the quantity.
                double factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 13);  //ro
                // Example: masses 1 and 3 with densities 2 and 6 give (2·1 + 6·3) / 4 = 5. Casting
                // to float shortens the printed digits.
                fld_ro.Text = ((float)(factor * sigRoM / sigM)).ToString();

                factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 15);  // Vol
                fld_V.Text = ((float)(factor * (sigV))).ToString();

                factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 14);  //mass
                fld_M.Text = ((float)(factor * (sigM))).ToString();

                // A single factor scales all three centre-of-mass coordinates.
                factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
                // Example: mass 1 at x 0 and mass 3 at x 4 give (0 + 12) / 4 = 3.
                fld_com_x.Text = ((float)(factor * miPos_x / sigM)).ToString();
                fld_com_y.Text = ((float)(factor * miPos_y / sigM)).ToString();
                fld_com_z.Text = ((float)(factor * miPos_z / sigM)).ToString();

                // The inertia sums are scaled, not divided, and stay about axes through the
                // origin.
                factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 12);
                fld_moi_x.Text = ((float)(factor * (sigMOI_x))).ToString();
                fld_moi_y.Text = ((float)(factor * (sigMOI_y))).ToString();
                fld_moi_z.Text = ((float)(factor * (sigMOI_z))).ToString();
            }
        }

        private void setupUnits()
        {
            // The label text depends only on dlgUnitSystem. An index outside 0–2 matches no case
            // and leaves the labels as they were, which at first is the designer's "[ ]".
            switch (dlgUnitSystem)
            {
                case 0: //[SI]
                    unit_ro.Text = "[kg/m3]";
                    unit_V.Text = "[m3]";
                    unit_M.Text = "[kg]";
                    unit_COM_x.Text = "[m]";
                    unit_COM_y.Text = "[m]";
                    unit_COM_z.Text = "[m]";
                    unit_MOI_x.Text = "[kg m2]";
                    unit_MOI_y.Text = "[kg m2]";
                    unit_MOI_z.Text = "[kg m2]";
                    break;
                // Cases 1 and 2 show identical labels; the numbers can still differ, since
                // SystemFactor receives the index.
                case 1://[cm-g-µs]
                    unit_ro.Text = "[g/cm3]";
                    unit_V.Text = "[cm3]";
                    unit_M.Text = "[g]";
                    unit_COM_x.Text = "[cm]";
                    unit_COM_y.Text = "[cm]";
                    unit_COM_z.Text = "[cm]";
                    unit_MOI_x.Text = "[g cm2]";
                    unit_MOI_y.Text = "[g cm2]";
                    unit_MOI_z.Text = "[g cm2]";
                    break;
                case 2://[cm-g-s]
                    unit_ro.Text = "[g/cm3]";
                    unit_V.Text = "[cm3]";
                    unit_M.Text = "[g]";
                    unit_COM_x.Text = "[cm]";
                    unit_COM_y.Text = "[cm]";
                    unit_COM_z.Text = "[cm]";
                    unit_MOI_x.Text = "[g cm2]";
                    unit_MOI_y.Text = "[g cm2]";
                    unit_MOI_z.Text = "[g cm2]";
                    break;

            }
        }


        #region "Boring stuff"

        /// <summary>
        /// Wired to btn_exit, the form's Close button; it closes the dialog without changing Model.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The radio's Checked state has already changed when Click fires, so setupValues sees the
        /// new choice. The other three handlers work the same way.
        /// </summary>
        private void radio_selected_Click(object sender, EventArgs e)
        {
            setupValues();
        }

        private void radio_group_Click(object sender, EventArgs e)
        {
            setupValues();
        }

        private void radio_supergroup_Click(object sender, EventArgs e)
        {
            setupValues();
        }

        private void radio_all_Click(object sender, EventArgs e)
        {
            setupValues();
        }

        private void combo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Update user preference unit system
            dlgUnitSystem = combo_UnitSystem.SelectedIndex;

            // Both calls read dlgUnitSystem, which is already updated, so the labels and the
            // converted numbers change together.
            setupUnits();
            setupValues();
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; the base class handles the controls added to
            // the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.radio_supergroup = new System.Windows.Forms.RadioButton();
            this.radio_group = new System.Windows.Forms.RadioButton();
            this.btn_exit = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.radio_all = new System.Windows.Forms.RadioButton();
            this.radio_selected = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.fld_com_x = new System.Windows.Forms.TextBox();
            this.fld_com_y = new System.Windows.Forms.TextBox();
            this.fld_com_z = new System.Windows.Forms.TextBox();
            this.fld_moi_z = new System.Windows.Forms.TextBox();
            this.fld_moi_y = new System.Windows.Forms.TextBox();
            this.fld_moi_x = new System.Windows.Forms.TextBox();
            this.fld_M = new System.Windows.Forms.TextBox();
            this.fld_V = new System.Windows.Forms.TextBox();
            this.fld_ro = new System.Windows.Forms.TextBox();
            this.fld_gNr = new System.Windows.Forms.TextBox();
            this.fld_sNr = new System.Windows.Forms.TextBox();
            this.fld_nPrim = new System.Windows.Forms.TextBox();
            this.fld_nLinks = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.combo_UnitSystem = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.unit_ro = new System.Windows.Forms.Label();
            this.unit_V = new System.Windows.Forms.Label();
            this.unit_M = new System.Windows.Forms.Label();
            this.unit_COM_x = new System.Windows.Forms.Label();
            this.unit_COM_y = new System.Windows.Forms.Label();
            this.unit_COM_z = new System.Windows.Forms.Label();
            this.unit_MOI_x = new System.Windows.Forms.Label();
            this.unit_MOI_y = new System.Windows.Forms.Label();
            this.unit_MOI_z = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radio_supergroup
            // 
            this.radio_supergroup.AutoSize = true;
            this.radio_supergroup.Location = new System.Drawing.Point(452, 249);
            this.radio_supergroup.Name = "radio_supergroup";
            this.radio_supergroup.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radio_supergroup.Size = new System.Drawing.Size(110, 17);
            this.radio_supergroup.TabIndex = 22;
            this.radio_supergroup.TabStop = true;
            this.radio_supergroup.Text = "object supergroup";
            this.radio_supergroup.UseVisualStyleBackColor = true;
            this.radio_supergroup.Click += new System.EventHandler(this.radio_supergroup_Click);
            // 
            // radio_group
            // 
            this.radio_group.AutoSize = true;
            this.radio_group.Location = new System.Drawing.Point(478, 231);
            this.radio_group.Name = "radio_group";
            this.radio_group.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radio_group.Size = new System.Drawing.Size(84, 17);
            this.radio_group.TabIndex = 21;
            this.radio_group.TabStop = true;
            this.radio_group.Text = "object group";
            this.radio_group.UseVisualStyleBackColor = true;
            this.radio_group.Click += new System.EventHandler(this.radio_group_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(600, 482);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(203, 24);
            this.btn_exit.TabIndex = 19;
            this.btn_exit.Text = "Close";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(409, 26);
            this.label2.TabIndex = 18;
            this.label2.Text = "purpose : calculate and display different physical properties for a group or super" +
    "group.\r\n\r\n";
            // 
            // radio_all
            // 
            this.radio_all.AutoSize = true;
            this.radio_all.Location = new System.Drawing.Point(490, 267);
            this.radio_all.Name = "radio_all";
            this.radio_all.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radio_all.Size = new System.Drawing.Size(72, 17);
            this.radio_all.TabIndex = 17;
            this.radio_all.TabStop = true;
            this.radio_all.Text = "all objects";
            this.radio_all.UseVisualStyleBackColor = true;
            this.radio_all.Click += new System.EventHandler(this.radio_all_Click);
            // 
            // radio_selected
            // 
            this.radio_selected.AutoSize = true;
            this.radio_selected.Location = new System.Drawing.Point(460, 213);
            this.radio_selected.Name = "radio_selected";
            this.radio_selected.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radio_selected.Size = new System.Drawing.Size(102, 17);
            this.radio_selected.TabIndex = 16;
            this.radio_selected.TabStop = true;
            this.radio_selected.Text = "selected objects";
            this.radio_selected.UseVisualStyleBackColor = true;
            this.radio_selected.Click += new System.EventHandler(this.radio_selected_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(18, 59);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(402, 390);
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(600, 184);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "avg. density";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(600, 236);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "sum of mass";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(600, 280);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "center of mass";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(600, 376);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "moment of inertia ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(600, 210);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 13);
            this.label6.TabIndex = 28;
            this.label6.Text = "sum of volume";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(600, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "group number";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(600, 87);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 13);
            this.label8.TabIndex = 30;
            this.label8.Text = "supergroup number";
            // 
            // fld_com_x
            // 
            this.fld_com_x.Location = new System.Drawing.Point(713, 277);
            this.fld_com_x.Name = "fld_com_x";
            this.fld_com_x.ReadOnly = true;
            this.fld_com_x.Size = new System.Drawing.Size(90, 20);
            this.fld_com_x.TabIndex = 31;
            // 
            // fld_com_y
            // 
            this.fld_com_y.Location = new System.Drawing.Point(713, 303);
            this.fld_com_y.Name = "fld_com_y";
            this.fld_com_y.ReadOnly = true;
            this.fld_com_y.Size = new System.Drawing.Size(90, 20);
            this.fld_com_y.TabIndex = 32;
            // 
            // fld_com_z
            // 
            this.fld_com_z.Location = new System.Drawing.Point(713, 329);
            this.fld_com_z.Name = "fld_com_z";
            this.fld_com_z.ReadOnly = true;
            this.fld_com_z.Size = new System.Drawing.Size(90, 20);
            this.fld_com_z.TabIndex = 33;
            // 
            // fld_moi_z
            // 
            this.fld_moi_z.Location = new System.Drawing.Point(713, 425);
            this.fld_moi_z.Name = "fld_moi_z";
            this.fld_moi_z.ReadOnly = true;
            this.fld_moi_z.Size = new System.Drawing.Size(90, 20);
            this.fld_moi_z.TabIndex = 36;
            // 
            // fld_moi_y
            // 
            this.fld_moi_y.Location = new System.Drawing.Point(713, 399);
            this.fld_moi_y.Name = "fld_moi_y";
            this.fld_moi_y.ReadOnly = true;
            this.fld_moi_y.Size = new System.Drawing.Size(90, 20);
            this.fld_moi_y.TabIndex = 35;
            // 
            // fld_moi_x
            // 
            this.fld_moi_x.Location = new System.Drawing.Point(713, 373);
            this.fld_moi_x.Name = "fld_moi_x";
            this.fld_moi_x.ReadOnly = true;
            this.fld_moi_x.Size = new System.Drawing.Size(90, 20);
            this.fld_moi_x.TabIndex = 34;
            // 
            // fld_M
            // 
            this.fld_M.Location = new System.Drawing.Point(713, 233);
            this.fld_M.Name = "fld_M";
            this.fld_M.ReadOnly = true;
            this.fld_M.Size = new System.Drawing.Size(90, 20);
            this.fld_M.TabIndex = 37;
            // 
            // fld_V
            // 
            this.fld_V.Location = new System.Drawing.Point(713, 207);
            this.fld_V.Name = "fld_V";
            this.fld_V.ReadOnly = true;
            this.fld_V.Size = new System.Drawing.Size(90, 20);
            this.fld_V.TabIndex = 38;
            // 
            // fld_ro
            // 
            this.fld_ro.Location = new System.Drawing.Point(713, 181);
            this.fld_ro.Name = "fld_ro";
            this.fld_ro.ReadOnly = true;
            this.fld_ro.Size = new System.Drawing.Size(90, 20);
            this.fld_ro.TabIndex = 39;
            // 
            // fld_gNr
            // 
            this.fld_gNr.Location = new System.Drawing.Point(713, 58);
            this.fld_gNr.Name = "fld_gNr";
            this.fld_gNr.ReadOnly = true;
            this.fld_gNr.Size = new System.Drawing.Size(90, 20);
            this.fld_gNr.TabIndex = 43;
            // 
            // fld_sNr
            // 
            this.fld_sNr.Location = new System.Drawing.Point(713, 84);
            this.fld_sNr.Name = "fld_sNr";
            this.fld_sNr.ReadOnly = true;
            this.fld_sNr.Size = new System.Drawing.Size(90, 20);
            this.fld_sNr.TabIndex = 44;
            // 
            // fld_nPrim
            // 
            this.fld_nPrim.Location = new System.Drawing.Point(713, 110);
            this.fld_nPrim.Name = "fld_nPrim";
            this.fld_nPrim.ReadOnly = true;
            this.fld_nPrim.Size = new System.Drawing.Size(90, 20);
            this.fld_nPrim.TabIndex = 45;
            // 
            // fld_nLinks
            // 
            this.fld_nLinks.Location = new System.Drawing.Point(713, 136);
            this.fld_nLinks.Name = "fld_nLinks";
            this.fld_nLinks.ReadOnly = true;
            this.fld_nLinks.Size = new System.Drawing.Size(90, 20);
            this.fld_nLinks.TabIndex = 46;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(600, 113);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 47;
            this.label9.Text = "sum of primitives";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(600, 139);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 13);
            this.label10.TabIndex = 48;
            this.label10.Text = "sum of links";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(695, 306);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(12, 13);
            this.label11.TabIndex = 49;
            this.label11.Text = "y";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(695, 332);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(12, 13);
            this.label12.TabIndex = 50;
            this.label12.Text = "z";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(695, 280);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(12, 13);
            this.label13.TabIndex = 51;
            this.label13.Text = "x";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(695, 376);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 13);
            this.label14.TabIndex = 54;
            this.label14.Text = "x";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(695, 428);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(12, 13);
            this.label15.TabIndex = 53;
            this.label15.Text = "z";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(695, 402);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(12, 13);
            this.label16.TabIndex = 52;
            this.label16.Text = "y";
            // 
            // combo_UnitSystem
            // 
            this.combo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_UnitSystem.FormattingEnabled = true;
            this.combo_UnitSystem.Location = new System.Drawing.Point(600, 20);
            this.combo_UnitSystem.Name = "combo_UnitSystem";
            this.combo_UnitSystem.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.combo_UnitSystem.Size = new System.Drawing.Size(203, 21);
            this.combo_UnitSystem.TabIndex = 55;
            this.combo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.combo_UnitSystem_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label17.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label17.Location = new System.Drawing.Point(153, 249);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(139, 13);
            this.label17.TabIndex = 56;
            this.label17.Text = "graphic not yet implemented";
            // 
            // unit_ro
            // 
            this.unit_ro.AutoSize = true;
            this.unit_ro.Location = new System.Drawing.Point(809, 184);
            this.unit_ro.Name = "unit_ro";
            this.unit_ro.Size = new System.Drawing.Size(16, 13);
            this.unit_ro.TabIndex = 57;
            this.unit_ro.Text = "[ ]";
            // 
            // unit_V
            // 
            this.unit_V.AutoSize = true;
            this.unit_V.Location = new System.Drawing.Point(809, 210);
            this.unit_V.Name = "unit_V";
            this.unit_V.Size = new System.Drawing.Size(16, 13);
            this.unit_V.TabIndex = 58;
            this.unit_V.Text = "[ ]";
            // 
            // unit_M
            // 
            this.unit_M.AutoSize = true;
            this.unit_M.Location = new System.Drawing.Point(809, 236);
            this.unit_M.Name = "unit_M";
            this.unit_M.Size = new System.Drawing.Size(16, 13);
            this.unit_M.TabIndex = 59;
            this.unit_M.Text = "[ ]";
            // 
            // unit_COM_x
            // 
            this.unit_COM_x.AutoSize = true;
            this.unit_COM_x.Location = new System.Drawing.Point(809, 280);
            this.unit_COM_x.Name = "unit_COM_x";
            this.unit_COM_x.Size = new System.Drawing.Size(16, 13);
            this.unit_COM_x.TabIndex = 60;
            this.unit_COM_x.Text = "[ ]";
            // 
            // unit_COM_y
            // 
            this.unit_COM_y.AutoSize = true;
            this.unit_COM_y.Location = new System.Drawing.Point(809, 306);
            this.unit_COM_y.Name = "unit_COM_y";
            this.unit_COM_y.Size = new System.Drawing.Size(16, 13);
            this.unit_COM_y.TabIndex = 61;
            this.unit_COM_y.Text = "[ ]";
            // 
            // unit_COM_z
            // 
            this.unit_COM_z.AutoSize = true;
            this.unit_COM_z.Location = new System.Drawing.Point(809, 332);
            this.unit_COM_z.Name = "unit_COM_z";
            this.unit_COM_z.Size = new System.Drawing.Size(16, 13);
            this.unit_COM_z.TabIndex = 62;
            this.unit_COM_z.Text = "[ ]";
            // 
            // unit_MOI_x
            // 
            this.unit_MOI_x.AutoSize = true;
            this.unit_MOI_x.Location = new System.Drawing.Point(809, 376);
            this.unit_MOI_x.Name = "unit_MOI_x";
            this.unit_MOI_x.Size = new System.Drawing.Size(16, 13);
            this.unit_MOI_x.TabIndex = 63;
            this.unit_MOI_x.Text = "[ ]";
            // 
            // unit_MOI_y
            // 
            this.unit_MOI_y.AutoSize = true;
            this.unit_MOI_y.Location = new System.Drawing.Point(809, 402);
            this.unit_MOI_y.Name = "unit_MOI_y";
            this.unit_MOI_y.Size = new System.Drawing.Size(16, 13);
            this.unit_MOI_y.TabIndex = 64;
            this.unit_MOI_y.Text = "[ ]";
            // 
            // unit_MOI_z
            // 
            this.unit_MOI_z.AutoSize = true;
            this.unit_MOI_z.Location = new System.Drawing.Point(809, 428);
            this.unit_MOI_z.Name = "unit_MOI_z";
            this.unit_MOI_z.Size = new System.Drawing.Size(16, 13);
            this.unit_MOI_z.TabIndex = 65;
            this.unit_MOI_z.Text = "[ ]";
            // 
            // DisplayGroupProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(883, 522);
            this.ControlBox = false;
            this.Controls.Add(this.unit_MOI_z);
            this.Controls.Add(this.unit_MOI_y);
            this.Controls.Add(this.unit_MOI_x);
            this.Controls.Add(this.unit_COM_z);
            this.Controls.Add(this.unit_COM_y);
            this.Controls.Add(this.unit_COM_x);
            this.Controls.Add(this.unit_M);
            this.Controls.Add(this.unit_V);
            this.Controls.Add(this.unit_ro);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.combo_UnitSystem);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.fld_nLinks);
            this.Controls.Add(this.fld_nPrim);
            this.Controls.Add(this.fld_sNr);
            this.Controls.Add(this.fld_gNr);
            this.Controls.Add(this.fld_ro);
            this.Controls.Add(this.fld_V);
            this.Controls.Add(this.fld_M);
            this.Controls.Add(this.fld_moi_z);
            this.Controls.Add(this.fld_moi_y);
            this.Controls.Add(this.fld_moi_x);
            this.Controls.Add(this.fld_com_z);
            this.Controls.Add(this.fld_com_y);
            this.Controls.Add(this.fld_com_x);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.radio_supergroup);
            this.Controls.Add(this.radio_group);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.radio_all);
            this.Controls.Add(this.radio_selected);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisplayGroupProperties";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Display Group Properties";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DisplayGroupProperties_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DisplayGroupProperties_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Checked by Dispose; the InitializeComponent shown here never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.RadioButton radio_supergroup;
        private System.Windows.Forms.RadioButton radio_group;
        /// <summary>
        /// The designer sets ControlBox to false, so this button is the dialog's only on-screen way
        /// to close.
        /// </summary>
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radio_all;
        private System.Windows.Forms.RadioButton radio_selected;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox fld_com_x;
        private System.Windows.Forms.TextBox fld_com_y;
        private System.Windows.Forms.TextBox fld_com_z;
        private System.Windows.Forms.TextBox fld_moi_z;
        private System.Windows.Forms.TextBox fld_moi_y;
        private System.Windows.Forms.TextBox fld_moi_x;
        private System.Windows.Forms.TextBox fld_M;
        private System.Windows.Forms.TextBox fld_V;
        private System.Windows.Forms.TextBox fld_ro;
        /// <summary>
        /// Read-only, like every value box here; setupValues is the only code that writes them.
        /// </summary>
        private System.Windows.Forms.TextBox fld_gNr;
        private System.Windows.Forms.TextBox fld_sNr;
        private System.Windows.Forms.TextBox fld_nPrim;
        private System.Windows.Forms.TextBox fld_nLinks;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Set to DropDownList, so only the three entries added in Load can be chosen; their
        /// indexes 0–2 are the cases setupUnits handles.
        /// </summary>
        private System.Windows.Forms.ComboBox combo_UnitSystem;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label unit_ro;
        private System.Windows.Forms.Label unit_V;
        private System.Windows.Forms.Label unit_M;
        private System.Windows.Forms.Label unit_COM_x;
        private System.Windows.Forms.Label unit_COM_y;
        private System.Windows.Forms.Label unit_COM_z;
        private System.Windows.Forms.Label unit_MOI_x;
        private System.Windows.Forms.Label unit_MOI_y;
        private System.Windows.Forms.Label unit_MOI_z;
    }
}
