/*
 * A fixed, topmost dialog picks one of seven yield criteria from a combo box. It writes the
 * matching yieldModel into yldModel of the normal links in Model.objK whose two ends are both
 * objects. On load it preselects the criterion from the first such link that touches a selected
 * object, and it picks a scope radio button from the selected object's group and supergroup
 * numbers. OK maps combo index 1..7 to a model and applies it to links touching the selection, the
 * group, the supergroup, or all links. setYieldCriteria does the same work without the form,
 * taking integer codes, so the combo order and every switch must stay aligned.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace sonar
{
    public class YieldCriteria : System.Windows.Forms.Form
    {
        #region windows creator

        private System.ComponentModel.IContainer components;

        #endregion

        #region declarations
        #region components
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;

        private System.Windows.Forms.RadioButton radioButton_Group;
        private System.Windows.Forms.RadioButton radioButton_Supergroup;
        private System.Windows.Forms.RadioButton radioButton_Selection;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The item index is the criterion code used by every switch in this class: 0 is the prompt
        /// and 1..7 are the criteria.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Read-only multiline box that shows the notes for the current combo choice.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RadioButton radioButton_All;
        #endregion components

        #endregion declarations

        #region private utilities

        /// <summary>
        /// Adds the prompt and then the seven criteria in index order. The switches in
        /// YieldCriteria_Load, btn_OK_Click, showTheCriteriaComment and setYieldCriteria depend on
        /// this order. Nothing is cleared first, so the list is built once per Load.
        /// </summary>
        private void setupAllCombo()
        {
            comboBox1.Items.Add("select a yield criteria");
            comboBox1.Items.Add("Rankine");           // 1
            comboBox1.Items.Add("St. Venant");        // 2
            comboBox1.Items.Add("Tresca");            // 3
            comboBox1.Items.Add("Beltrami-Haigh");    // 4
            comboBox1.Items.Add("Von Mises");         // 5
            comboBox1.Items.Add("Mohr-Coulomb");      // 6
            comboBox1.Items.Add("Drucker-Prager");    // 7
        }
        #endregion private utilities
        #region constructors
        public YieldCriteria()
        {
            InitializeComponent();
        }
        #endregion constructors
        #region methods
        //
        // events
        //
        private void YieldCriteria_Load(object sender, System.EventArgs e)
        {
            // l ends up as the combo index and u is the yield model it is derived from.
            int i, j, k, l;
            yieldModel u;
            bool Cont = false;

            // With only a link selected, the link's model is kept in u. l is overwritten by the
            // switch below, so only u from this branch reaches the combo.
            if (Model.selectedLink > 0 && Model.selectedObj <= 0)       // if a link is selected
            {
                l = (int)Model.objK[Model.selectedLink].yieldCriterion;      // retrieve the actual yield criteria
                u = Model.objK[Model.selectedLink].yldModel;
                MessageBox.Show("To display or change an existing yield model you rather select an object than a link", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Starts from no yield, which maps to index 0 (the prompt) unless a link of a
                // selected object is found below.
                l = 0;
                u = yieldModel.YIELDMODEL_000_NO_YIELD;
            }

            // Must run before SelectedIndex is set further down, or that index would not exist
            // yet.
            setupAllCombo();

            if (Model.selectedObj > 0) // object selected
            {
                // Stops at the first normal object-to-object link that has either end selected:
                // Cont ends the loop. If none matches, u keeps its earlier value.
                for (i = 1; i <= Model.lastLink && (Cont == false); i++) // look for a normal link belonging to the selected objects
                {
                    // Both ends must be of class OBJECT. This is the same filter that every
                    // assignment path uses.
                    if ((Model.objK[i].class1 == objectClass.OBJECT) && (Model.objK[i].class2 == objectClass.OBJECT))
                    {
                        j = Model.objK[i].obj1;
                        k = Model.objK[i].obj2;

                        if (Model.objM[j].selected || Model.objM[k].selected)
                        {
                            linkType lType = Model.objK[i].lType;
                            if (lType == linkType.NORMAL)
                            {
                                u = Model.objK[i].yldModel;
                                Cont = true;
                            }
                        }
                    }
                }
            }

            var w = u;
            // Maps the model to a combo index, e.g. YIELDMODEL_005_VONMISES gives 5 and
            // YIELDMODEL_007_TOTAL_STRAIN_ENERGY gives 4. Any other model, including no-yield and
            // YIELDMODEL_001_DEFAULT, gives 0.
            switch (w)
            {
                case yieldModel.YIELDMODEL_003_RANKINE:
                    l = 1;
                    break;
                case yieldModel.YIELDMODEL_004_VENANT:
                    l = 2;
                    break;
                case yieldModel.YIELDMODEL_006_TRESCA:
                    l = 3;
                    break;
                case yieldModel.YIELDMODEL_007_TOTAL_STRAIN_ENERGY:
                    l = 4;
                    break;
                case yieldModel.YIELDMODEL_005_VONMISES:
                    l = 5;
                    break;
                case yieldModel.YIELDMODEL_008_MOHR_COULOMB:
                    l = 6;
                    break;
                case yieldModel.YIELDMODEL_009_DRUCKER_PRAGER:
                    l = 7;
                    break;
                default:
                    l = 0;
                    break;
            }

            // Changing the index raises SelectedIndexChanged, so the notes for the preselected
            // criterion appear in textBox1.
            comboBox1.SelectedIndex = l;

            // Clears every scope choice before the rules below pick one.
            radioButton_Group.Checked = false;
            radioButton_Supergroup.Checked = false;
            radioButton_Selection.Checked = false;
            radioButton_All.Checked = false;

            // Without a selected object only All is offered, because the other three scopes need
            // Model.selectedObj > 0 when OK is pressed.
            if (Model.selectedObj <= 0)
            {
                radioButton_Group.Enabled = false;
                radioButton_Supergroup.Enabled = false;
                radioButton_Selection.Enabled = false;
                radioButton_All.Enabled = true;
                radioButton_All.Checked = true;
            }


            // Group and Supergroup are disabled when the selected object's number is <= 0. The
            // default scope prefers supergroup, then group, then the selection itself, e.g.
            // objGroupNr = 3 with objGroupNr_S1 = 0 checks Group.
            if (Model.selectedObj > 0)
            {
                if (Model.objM[Model.selectedObj].objGroupNr <= 0)
                {
                    radioButton_Group.Enabled = false;
                }
                if (Model.objM[Model.selectedObj].objGroupNr_S1 <= 0)
                {
                    radioButton_Supergroup.Enabled = false;
                }
                if (Model.objM[Model.selectedObj].objGroupNr_S1 > 0)
                {
                    radioButton_Supergroup.Checked = true;
                }
                else if (Model.objM[Model.selectedObj].objGroupNr > 0)
                {
                    radioButton_Group.Checked = true;
                }
                else
                {
                    radioButton_Selection.Checked = true;
                }
            }
        }

        /// <summary>
        /// Converts the combo index to a yieldModel, writes it into each normal object-to-object
        /// link in the chosen scope, then closes. Index 0 (the prompt) leaves
        /// YIELDMODEL_001_DEFAULT in yldMod, so pressing OK without choosing a criterion writes the
        /// default model.
        /// </summary>
        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            Mode mode;
            int i, j, k;
            int yieldNr = comboBox1.SelectedIndex;
            int nr;

            yieldModel yldMod = yieldModel.YIELDMODEL_001_DEFAULT;

            var w = yieldNr;
            switch (w)
            {
                case 1:
                    yldMod = yieldModel.YIELDMODEL_003_RANKINE;
                    break;
                case 2:
                    yldMod = yieldModel.YIELDMODEL_004_VENANT;
                    break;
                case 3:
                    yldMod = yieldModel.YIELDMODEL_006_TRESCA;
                    break;
                case 4:
                    yldMod = yieldModel.YIELDMODEL_007_TOTAL_STRAIN_ENERGY;
                    break;
                case 5:
                    yldMod = yieldModel.YIELDMODEL_005_VONMISES;
                    break;
                case 6:
                    yldMod = yieldModel.YIELDMODEL_008_MOHR_COULOMB;
                    break;
                case 7:
                    yldMod = yieldModel.YIELDMODEL_009_DRUCKER_PRAGER;
                    break;
            }

            // If no radio button is checked, mode stays NO_MODE and the switch changes no link.
            mode = Mode.NO_MODE;
            if (radioButton_Selection.Checked) mode = Mode.MICROBE_SELECTED;
            else if (radioButton_Group.Checked) mode = Mode.MICROBE_GROUP;
            else if (radioButton_Supergroup.Checked) mode = Mode.MICROBE_SUPERGROUP;
            else if (radioButton_All.Checked) mode = Mode.MICROBE_ALL;

            switch (mode)
            {
                // Every normal link between two objects, whatever is selected.
                case Mode.MICROBE_ALL:
                    for (i = 1; i <= Model.lastLink; i++)
                    {
                        if ((Model.objK[i].class1 == objectClass.OBJECT) && (Model.objK[i].class2 == objectClass.OBJECT))
                        {
                            linkType lType = Model.objK[i].lType;
                            if (lType == linkType.NORMAL)
                            {
                                Model.objK[i].yldModel = yldMod;
                            }
                        }
                    }
                    break;
                // A link qualifies when either end object has its selected flag set, not only
                // Model.selectedObj.
                case Mode.MICROBE_SELECTED:
                    if (Model.selectedObj > 0)
                    {
                        for (i = 1; i <= Model.lastLink; i++)
                        {
                            if ((Model.objK[i].class1 == objectClass.OBJECT) && (Model.objK[i].class2 == objectClass.OBJECT))
                            {
                                j = Model.objK[i].obj1;
                                k = Model.objK[i].obj2;
                                if (Model.objM[j].selected || Model.objM[k].selected)
                                {
                                    linkType lType = Model.objK[i].lType;
                                    if (lType == linkType.NORMAL)
                                    {
                                        Model.objK[i].yldModel = yldMod;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // The group number comes from Model.selectedObj. A link qualifies when either end
                // shares it, e.g. a selected object in group 3 updates every normal link with an
                // end in group 3.
                case Mode.MICROBE_GROUP:
                    if (Model.selectedObj > 0)
                    {
                        nr = Model.objM[Model.selectedObj].objGroupNr;
                        for (i = 1; i <= Model.lastLink; i++)
                        {
                            if ((Model.objK[i].class1 == objectClass.OBJECT) && (Model.objK[i].class2 == objectClass.OBJECT))
                            {
                                j = Model.objK[i].obj1;
                                k = Model.objK[i].obj2;
                                if (Model.objM[j].objGroupNr == nr || Model.objM[k].objGroupNr == nr)
                                {
                                    linkType lType = Model.objK[i].lType;
                                    if (lType == linkType.NORMAL)
                                    {
                                        Model.objK[i].yldModel = yldMod;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Same rule as the group case, using objGroupNr_S1 instead.
                case Mode.MICROBE_SUPERGROUP:
                    if (Model.selectedObj > 0)
                    {
                        nr = Model.objM[Model.selectedObj].objGroupNr_S1;
                        for (i = 1; i <= Model.lastLink; i++)
                        {
                            if ((Model.objK[i].class1 == objectClass.OBJECT) && (Model.objK[i].class2 == objectClass.OBJECT))
                            {
                                j = Model.objK[i].obj1;
                                k = Model.objK[i].obj2;
                                if (Model.objM[j].objGroupNr_S1 == nr || Model.objM[k].objGroupNr_S1 == nr)
                                {
                                    linkType lType = Model.objK[i].lType;
                                    if (lType == linkType.NORMAL)
                                    {
                                        Model.objK[i].yldModel = yldMod;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            // Closes in every case, NO_MODE included. No view window is repainted here.
            this.Close();

        }

        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs both on a user choice and when YieldCriteria_Load sets SelectedIndex.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = comboBox1.SelectedIndex;
            showTheCriteriaComment(i);
        }

        /// <summary>
        /// Fills textBox1 with fixed notes for index 1..7 and clears it for 0. Any other index,
        /// such as -1, leaves the text unchanged.
        /// </summary>
        private void showTheCriteriaComment(int nr)
        {
            int i = nr;

            var w = i;
            switch (w)
            {
                case 0:
                    textBox1.Text = "";
                    break;
                case 1:
                    // Notes are joined with \r\n so the multiline box shows one per line.
                    textBox1.Text = "WILLIAME.J.M RANKINE (1820-1872)" + "\r\n" + "● Max. Principal Stress Theory" + "\r\n" + "● yield strength is the same in tension and compression" + "\r\n" + "● the criteria gives good predictions for brittle materials" + "\r\n" + "● or works well, if all principal stresses are tensile";
                    break;
                case 2:
                    textBox1.Text = "BARRE DE ST. VENANT (1797-1886)" + "\r\n" + "● Max. Principal Strain Theory" + "\r\n" + "● the theory predicts smaller values of stress" + "\r\n" + "● stress at the failure point higher than in tension test" + "\r\n" + "● theory not supported by experiments";
                    break;
                case 3:
                    textBox1.Text = "HENRI TRESCA (1814-1885)" + "\r\n" + "● Max. Shear Stress Theory" + "\r\n" + "● no effect of hydrostatic pressure considered" + "\r\n" + "● more conservative than von Mises" + "\r\n" + "● used for ductile materials";
                    break;
                case 4:
                    textBox1.Text = "E.BELTRAMI (1835-1900) - B.P.HAIGH (1884-1941)" + "\r\n" + "● Total Strain Energy Theory" + "\r\n" + "● more conservative than von Mises" + "\r\n" + "● used for ductile materials";
                    break;
                case 5:
                    textBox1.Text = "RICHARD VON MISES (1883-1953)" + "\r\n" + "● Distortion Energy Theory" + "\r\n" + "● hydrostatic stress has no rule in yielding" + "\r\n" + "● most accurate predictions for ductile materials" + "\r\n" + "● most used theory in machine design" + "\r\n" + "● default criteria";
                    break;
                case 6:
                    textBox1.Text = "CH.O.MOHR (1835-1918) - CH.A. DE COULOMB" + "\r\n" + "● extension of the Tresca theory" + "\r\n" + "● different behavior of tensile and pressure considered" + "\r\n" + "● yield criterion for concrete and rock material";
                    break;
                case 7:
                    textBox1.Text = "D.C.DRUCKER (1918-2001) - W.PRAGER (1903-1980)" + "\r\n" + "● extension of the von Mises theory" + "\r\n" + "● different behavior of tensile and pressure considered" + "\r\n" + "● yield criterion for concrete and rock material";
                    break;

                default:
                    break;

            }
        }

        /// <summary>
        /// Static, form-free form of the OK logic. mode 1..4 selects group, supergroup, selection
        /// or all, and any other value selects NO_MODE, which changes nothing. yieldNr 1..7 follows
        /// the combo order, and anything else gives YIELDMODEL_001_DEFAULT. For example,
        /// setYieldCriteria(7, 5, 1) sets Von Mises on normal links with an end in object 7's
        /// group.
        /// </summary>
        public static void setYieldCriteria(int oNr, int yieldNr, int mode)
        {
            int i, j, k, n;
            Mode md;
            yieldModel yld;

            var w = mode;
            switch (w)
            {
                case 1:
                    md = Mode.MICROBE_GROUP;
                    break;
                case 2:
                    md = Mode.MICROBE_SUPERGROUP;
                    break;
                case 3:
                    md = Mode.MICROBE_SELECTED;
                    break;
                case 4:
                    md = Mode.MICROBE_ALL;
                    break;
                default:
                    md = Mode.NO_MODE;
                    break;
            }

            var w1 = yieldNr;
            switch (w1)
            {
                case 1:
                    yld = yieldModel.YIELDMODEL_003_RANKINE;
                    break;
                case 2:
                    yld = yieldModel.YIELDMODEL_004_VENANT;
                    break;
                case 3:
                    yld = yieldModel.YIELDMODEL_006_TRESCA;
                    break;
                case 4:
                    yld = yieldModel.YIELDMODEL_007_TOTAL_STRAIN_ENERGY;
                    break;
                case 5:
                    yld = yieldModel.YIELDMODEL_005_VONMISES;
                    break;
                case 6:
                    yld = yieldModel.YIELDMODEL_008_MOHR_COULOMB;
                    break;
                case 7:
                    yld = yieldModel.YIELDMODEL_009_DRUCKER_PRAGER;
                    break;
                default:
                    yld = yieldModel.YIELDMODEL_001_DEFAULT;
                    break;
            }

            switch (md)
            {
                case Mode.MICROBE_ALL:
                    for (i = 1; i <= Model.lastLink; i++)
                    {
                        if ((Model.objK[i].class1 == objectClass.OBJECT) && (Model.objK[i].class2 == objectClass.OBJECT))
                        {
                            linkType lType = Model.objK[i].lType;
                            if (lType == linkType.NORMAL)
                            {
                                Model.objK[i].yldModel = yld;
                            }
                        }
                    }
                    break;
                // Uses the selected flags of the link ends, so oNr plays no part in this case.
                case Mode.MICROBE_SELECTED:
                    if (Model.selectedObj > 0)
                    {
                        for (i = 1; i <= Model.lastLink; i++)
                        {
                            if ((Model.objK[i].class1 == objectClass.OBJECT) && (Model.objK[i].class2 == objectClass.OBJECT))
                            {
                                j = Model.objK[i].obj1;
                                k = Model.objK[i].obj2;
                                if (Model.objM[j].selected || Model.objM[k].selected)
                                {
                                    linkType lType = Model.objK[i].lType;
                                    if (lType == linkType.NORMAL)
                                    {
                                        Model.objK[i].yldModel = yld;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // The group number is read from object oNr, yet the case runs only while
                // Model.selectedObj > 0.
                case Mode.MICROBE_GROUP:
                    if (Model.selectedObj > 0)
                    {
                        n = Model.objM[oNr].objGroupNr;
                        for (i = 1; i <= Model.lastLink; i++)
                        {
                            if ((Model.objK[i].class1 == objectClass.OBJECT) && (Model.objK[i].class2 == objectClass.OBJECT))
                            {
                                j = Model.objK[i].obj1;
                                k = Model.objK[i].obj2;
                                if (Model.objM[j].objGroupNr == n || Model.objM[k].objGroupNr == n)
                                {
                                    linkType lType = Model.objK[i].lType;
                                    if (lType == linkType.NORMAL)
                                    {
                                        Model.objK[i].yldModel = yld;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case Mode.MICROBE_SUPERGROUP:
                    if (Model.selectedObj > 0)
                    {
                        // Same gating as the group case, with the supergroup number read from
                        // object oNr.
                        n = Model.objM[oNr].objGroupNr_S1;
                        for (i = 1; i <= Model.lastLink; i++)
                        {
                            if ((Model.objK[i].class1 == objectClass.OBJECT) && (Model.objK[i].class2 == objectClass.OBJECT))
                            {
                                j = Model.objK[i].obj1;
                                k = Model.objK[i].obj2;
                                if (Model.objM[j].objGroupNr_S1 == n || Model.objM[k].objGroupNr_S1 == n)
                                {
                                    linkType lType = Model.objK[i].lType;
                                    if (lType == linkType.NORMAL)
                                    {
                                        Model.objK[i].yldModel = yld;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region windows generated code

        /// <summary>
        /// Designer layout. comboBox1 is a DropDownList, so its index is always a listed entry or
        /// -1. The Load event is wired here to YieldCriteria_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.radioButton_Group = new System.Windows.Forms.RadioButton();
            this.radioButton_Supergroup = new System.Windows.Forms.RadioButton();
            this.radioButton_Selection = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.radioButton_All = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(334, 323);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(66, 26);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(219, 323);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(109, 26);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // radioButton_Group
            // 
            this.radioButton_Group.AutoSize = true;
            this.radioButton_Group.Location = new System.Drawing.Point(123, 238);
            this.radioButton_Group.Name = "radioButton_Group";
            this.radioButton_Group.Size = new System.Drawing.Size(54, 17);
            this.radioButton_Group.TabIndex = 2;
            this.radioButton_Group.TabStop = true;
            this.radioButton_Group.Text = "Group";
            this.radioButton_Group.UseVisualStyleBackColor = true;
            // 
            // radioButton_Supergroup
            // 
            this.radioButton_Supergroup.AutoSize = true;
            this.radioButton_Supergroup.Location = new System.Drawing.Point(123, 259);
            this.radioButton_Supergroup.Name = "radioButton_Supergroup";
            this.radioButton_Supergroup.Size = new System.Drawing.Size(80, 17);
            this.radioButton_Supergroup.TabIndex = 3;
            this.radioButton_Supergroup.TabStop = true;
            this.radioButton_Supergroup.Text = "Supergroup";
            this.radioButton_Supergroup.UseVisualStyleBackColor = true;
            // 
            // radioButton_Selection
            // 
            this.radioButton_Selection.AutoSize = true;
            this.radioButton_Selection.Location = new System.Drawing.Point(123, 280);
            this.radioButton_Selection.Name = "radioButton_Selection";
            this.radioButton_Selection.Size = new System.Drawing.Size(69, 17);
            this.radioButton_Selection.TabIndex = 4;
            this.radioButton_Selection.TabStop = true;
            this.radioButton_Selection.Text = "Selection";
            this.radioButton_Selection.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 240);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Append Criteria to ...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Yield Criteria ...........";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(123, 56);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(277, 21);
            this.comboBox1.TabIndex = 7;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(356, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "purpose : assign the following isotropic yield criteria for the choosen group ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "or selection of objects :";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(124, 102);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(275, 120);
            this.textBox1.TabIndex = 10;
            // 
            // radioButton_All
            // 
            this.radioButton_All.AutoSize = true;
            this.radioButton_All.Location = new System.Drawing.Point(123, 301);
            this.radioButton_All.Name = "radioButton_All";
            this.radioButton_All.Size = new System.Drawing.Size(36, 17);
            this.radioButton_All.TabIndex = 11;
            this.radioButton_All.TabStop = true;
            this.radioButton_All.Text = "All";
            this.radioButton_All.UseVisualStyleBackColor = true;
            // 
            // YieldCriteria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 363);
            this.ControlBox = false;
            this.Controls.Add(this.radioButton_All);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioButton_Selection);
            this.Controls.Add(this.radioButton_Supergroup);
            this.Controls.Add(this.radioButton_Group);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "YieldCriteria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Yield Criteria / Failure Theory";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.YieldCriteria_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion methods
    }//+class
        
}//+namespace
