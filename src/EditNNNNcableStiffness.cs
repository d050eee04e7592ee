/*
 * Edits the four consecutive links of one CTR120 group joining two objects: it reads their spring
 * constants, the objects' modulus, radius and heights, and the friction moments from the shared
 * model, lets the user change the modulus and the central/lateral split, and writes the results
 * back on OK. Loading runs with loadActive set, so control events raised while the form is filled
 * do nothing. Most edit handlers go through calc, which updates the shared double fields and then
 * redisplays them through setupAllVariables. Display converts from the model's calculation unit
 * system to the one picked in the dialog, and input converts back. On OK the values go to this
 * pair alone, or to every matching CTR120_1 group in the pair's group or supergroup.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using m = sonar.Model;

namespace sonar
{

    /// <summary>
    /// The loaded link group is held in private fields between events, and kNr, o1 and o2 identify
    /// the model entries. Nothing is written to the model before OK.
    /// </summary>
    public class EditNNNNcableStiffness : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer container; Dispose releases it only when disposing and it was created.
        /// </summary>
        private IContainer components;
        private Button btn_cancel;
        private Button btn_ok;
        private Label label2;
        private RadioButton radio_supergroup;
        private RadioButton radio_group;
        private Label fld_gNr;
        private Label fld_sNr;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox fld_E;
        private TextBox fld_I;
        private Label label8;
        private Label label9;
        private Label label10;
        private TextBox fld_central;
        private TextBox fld_lateral;
        private Label txt_unit_percent1;
        private Label txt_unit_percent2;
        private Label label13;
        private RadioButton radio_obj;
        private ComboBox comboBox1;
        private Label label14;
        private Button btn_Defaults;
        private Label fld_oNr;
        private Label label1;
        private Label label3;
        private TextBox fld_C0;
        private TextBox fld_C1;
        private TextBox fld_C2;
        private TextBox fld_C3;
        private Label label15;
        private ComboBox cbo_UnitSystem;
        private Label txt_unit_E;
        private Label txt_unit_I;
        private Label txt_unit_cL;
        private Label label11;
        private Label label12;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label txt_unit_frictionOmg;
        private Label txt_unit_frictionC;
        private TextBox fld_frictionOmg;
        private TextBox fld_frictionConst;
        private Label label25;
        private Label label26;

        /// <summary>
        /// dlgUnitSystem is the unit system index shown in the dialog and is used beside
        /// m.calcSystem in SystemFactor calls. kNr is the index of the CTR120_1 link, and o1 and o2
        /// are its two objects.
        /// </summary>
        private int dlgUnitSystem, o1, o2, kNr;
        /// <summary>
        /// Working values in calculation units: c0 is the central constant, c1 to c3 the lateral
        /// ones, cTot their total and fac_* their shares of cTot. R1 is o1's radius, ae the circle
        /// area from R1, eL the summed top heights, and the last two are the first link's friction
        /// moments.
        /// </summary>
        private double Emodul, Imoment, fac_central, fac_lateral, c0, c1, c2, c3, cTot, R1, R2, eL, ae, moment_friction_C, moment_friction_Omg;
        /// <summary>
        /// True while loadAllVariables fills the controls, which blocks the handlers and both setup
        /// methods; it stays true if the dialog closes on an invalid selection.
        /// </summary>
        private bool loadActive;


        protected override void Dispose(bool disposing)
        {
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// fld_E, fld_I, fld_central and fld_lateral react on Leave, while both friction fields
        /// react on every TextChanged. fld_I and fld_C0 to fld_C3 are disabled and only show
        /// computed values. The comboBox1 item order fixes the indices calc uses: 0 custom, 1 wire,
        /// 2 cable, 3 cable-blockmodel, 4 fibre, 5 rod.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditNNNNcableStiffness));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.radio_supergroup = new System.Windows.Forms.RadioButton();
            this.radio_group = new System.Windows.Forms.RadioButton();
            this.fld_gNr = new System.Windows.Forms.Label();
            this.fld_sNr = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.fld_E = new System.Windows.Forms.TextBox();
            this.fld_I = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.fld_central = new System.Windows.Forms.TextBox();
            this.fld_lateral = new System.Windows.Forms.TextBox();
            this.txt_unit_percent1 = new System.Windows.Forms.Label();
            this.txt_unit_percent2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.radio_obj = new System.Windows.Forms.RadioButton();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btn_Defaults = new System.Windows.Forms.Button();
            this.fld_oNr = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.fld_C0 = new System.Windows.Forms.TextBox();
            this.fld_C1 = new System.Windows.Forms.TextBox();
            this.fld_C2 = new System.Windows.Forms.TextBox();
            this.fld_C3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
            this.txt_unit_E = new System.Windows.Forms.Label();
            this.txt_unit_I = new System.Windows.Forms.Label();
            this.txt_unit_cL = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txt_unit_frictionOmg = new System.Windows.Forms.Label();
            this.txt_unit_frictionC = new System.Windows.Forms.Label();
            this.fld_frictionOmg = new System.Windows.Forms.TextBox();
            this.fld_frictionConst = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(246, 559);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(113, 24);
            this.btn_cancel.TabIndex = 13;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(365, 559);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(55, 24);
            this.btn_ok.TabIndex = 12;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(326, 39);
            this.label2.TabIndex = 9;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // radio_supergroup
            // 
            this.radio_supergroup.AutoSize = true;
            this.radio_supergroup.Location = new System.Drawing.Point(135, 509);
            this.radio_supergroup.Name = "radio_supergroup";
            this.radio_supergroup.Size = new System.Drawing.Size(110, 17);
            this.radio_supergroup.TabIndex = 17;
            this.radio_supergroup.Text = "object supergroup";
            this.radio_supergroup.UseVisualStyleBackColor = true;
            // 
            // radio_group
            // 
            this.radio_group.AutoSize = true;
            this.radio_group.Location = new System.Drawing.Point(135, 488);
            this.radio_group.Name = "radio_group";
            this.radio_group.Size = new System.Drawing.Size(84, 17);
            this.radio_group.TabIndex = 16;
            this.radio_group.Text = "object group";
            this.radio_group.UseVisualStyleBackColor = true;
            // 
            // fld_gNr
            // 
            this.fld_gNr.AutoSize = true;
            this.fld_gNr.Location = new System.Drawing.Point(245, 490);
            this.fld_gNr.Name = "fld_gNr";
            this.fld_gNr.Size = new System.Drawing.Size(24, 13);
            this.fld_gNr.TabIndex = 18;
            this.fld_gNr.Text = "Nr. ";
            // 
            // fld_sNr
            // 
            this.fld_sNr.AutoSize = true;
            this.fld_sNr.Location = new System.Drawing.Point(245, 511);
            this.fld_sNr.Name = "fld_sNr";
            this.fld_sNr.Size = new System.Drawing.Size(21, 13);
            this.fld_sNr.TabIndex = 19;
            this.fld_sNr.Text = "Nr.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Longitudinal Stiffness :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 194);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Bending Stiffness :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(132, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Young Modulus    E = ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(132, 194);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Area Moment         I = ";
            //
            // fld_E
            // 
            this.fld_E.Location = new System.Drawing.Point(246, 149);
            this.fld_E.Name = "fld_E";
            this.fld_E.Size = new System.Drawing.Size(113, 20);
            this.fld_E.TabIndex = 24;
            this.fld_E.Leave += new System.EventHandler(this.fld_E_TextChanged);
            // 
            // fld_I
            // 
            this.fld_I.Enabled = false;
            this.fld_I.Location = new System.Drawing.Point(246, 191);
            this.fld_I.Name = "fld_I";
            this.fld_I.Size = new System.Drawing.Size(113, 20);
            this.fld_I.TabIndex = 25;
            this.fld_I.TabStop = false;
            this.fld_I.Leave += new System.EventHandler(this.fld_I_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 237);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 13);
            this.label8.TabIndex = 26;
            this.label8.Text = "Percentual Stiffness :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(132, 237);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 13);
            this.label9.TabIndex = 27;
            this.label9.Text = "Central Link   1 x";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(132, 259);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(87, 13);
            this.label10.TabIndex = 28;
            this.label10.Text = "Lateral Links  3 x";
            // 
            // fld_central
            // 
            this.fld_central.Location = new System.Drawing.Point(246, 234);
            this.fld_central.Name = "fld_central";
            this.fld_central.Size = new System.Drawing.Size(71, 20);
            this.fld_central.TabIndex = 29;
            this.fld_central.Leave += new System.EventHandler(this.fld_central_TextChanged);
            // 
            // fld_lateral
            // 
            this.fld_lateral.Location = new System.Drawing.Point(246, 256);
            this.fld_lateral.Name = "fld_lateral";
            this.fld_lateral.Size = new System.Drawing.Size(71, 20);
            this.fld_lateral.TabIndex = 30;
            this.fld_lateral.Leave += new System.EventHandler(this.fld_lateral_TextChanged);
            // 
            // txt_unit_percent1
            // 
            this.txt_unit_percent1.AutoSize = true;
            this.txt_unit_percent1.Location = new System.Drawing.Point(319, 237);
            this.txt_unit_percent1.Name = "txt_unit_percent1";
            this.txt_unit_percent1.Size = new System.Drawing.Size(27, 13);
            this.txt_unit_percent1.TabIndex = 31;
            this.txt_unit_percent1.Text = "[ % ]";
            // 
            // txt_unit_percent2
            // 
            this.txt_unit_percent2.AutoSize = true;
            this.txt_unit_percent2.Location = new System.Drawing.Point(319, 259);
            this.txt_unit_percent2.Name = "txt_unit_percent2";
            this.txt_unit_percent2.Size = new System.Drawing.Size(27, 13);
            this.txt_unit_percent2.TabIndex = 32;
            this.txt_unit_percent2.Text = "[ % ]";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 112);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(112, 13);
            this.label13.TabIndex = 33;
            this.label13.Text = "Type of object-model :";
            // 
            // radio_obj
            // 
            this.radio_obj.AutoSize = true;
            this.radio_obj.Location = new System.Drawing.Point(135, 467);
            this.radio_obj.Name = "radio_obj";
            this.radio_obj.Size = new System.Drawing.Size(54, 17);
            this.radio_obj.TabIndex = 35;
            this.radio_obj.Text = "object";
            this.radio_obj.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "(custom)",
            "Wire",
            "Cable",
            "Cable-Blockmodel",
            "Fibre",
            "Rod"});
            this.comboBox1.Location = new System.Drawing.Point(130, 108);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(110, 21);
            this.comboBox1.TabIndex = 37;
            this.comboBox1.TabStop = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 469);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 13);
            this.label14.TabIndex = 38;
            this.label14.Text = "Append to ... :";
            // 
            // btn_Defaults
            // 
            this.btn_Defaults.Location = new System.Drawing.Point(246, 107);
            this.btn_Defaults.Name = "btn_Defaults";
            this.btn_Defaults.Size = new System.Drawing.Size(113, 24);
            this.btn_Defaults.TabIndex = 39;
            this.btn_Defaults.TabStop = false;
            this.btn_Defaults.Text = "Set Default Values";
            this.btn_Defaults.UseVisualStyleBackColor = true;
            this.btn_Defaults.Click += new System.EventHandler(this.btn_Defaults_Click);
            // 
            // fld_oNr
            // 
            this.fld_oNr.AutoSize = true;
            this.fld_oNr.Location = new System.Drawing.Point(245, 469);
            this.fld_oNr.Name = "fld_oNr";
            this.fld_oNr.Size = new System.Drawing.Size(21, 13);
            this.fld_oNr.TabIndex = 40;
            this.fld_oNr.Text = "Nr.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(132, 297);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "Link Constants :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 297);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 42;
            this.label3.Text = "Absolute Stiffness :";
            // 
            // fld_C0
            // 
            this.fld_C0.Enabled = false;
            this.fld_C0.Location = new System.Drawing.Point(246, 294);
            this.fld_C0.Name = "fld_C0";
            this.fld_C0.Size = new System.Drawing.Size(113, 20);
            this.fld_C0.TabIndex = 43;
            // 
            // fld_C1
            // 
            this.fld_C1.Enabled = false;
            this.fld_C1.Location = new System.Drawing.Point(246, 316);
            this.fld_C1.Name = "fld_C1";
            this.fld_C1.Size = new System.Drawing.Size(113, 20);
            this.fld_C1.TabIndex = 44;
            // 
            // fld_C2
            // 
            this.fld_C2.Enabled = false;
            this.fld_C2.Location = new System.Drawing.Point(246, 338);
            this.fld_C2.Name = "fld_C2";
            this.fld_C2.Size = new System.Drawing.Size(113, 20);
            this.fld_C2.TabIndex = 45;
            // 
            // fld_C3
            // 
            this.fld_C3.Enabled = false;
            this.fld_C3.Location = new System.Drawing.Point(246, 360);
            this.fld_C3.Name = "fld_C3";
            this.fld_C3.Size = new System.Drawing.Size(113, 20);
            this.fld_C3.TabIndex = 46;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 71);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 13);
            this.label15.TabIndex = 47;
            this.label15.Text = "Unit System :";
            // 
            // cbo_UnitSystem
            // 
            this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_UnitSystem.FormattingEnabled = true;
            this.cbo_UnitSystem.Location = new System.Drawing.Point(130, 68);
            this.cbo_UnitSystem.Name = "cbo_UnitSystem";
            this.cbo_UnitSystem.Size = new System.Drawing.Size(229, 21);
            this.cbo_UnitSystem.TabIndex = 48;
            this.cbo_UnitSystem.TabStop = false;
            this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            // 
            // txt_unit_E
            // 
            this.txt_unit_E.AutoSize = true;
            this.txt_unit_E.Location = new System.Drawing.Point(365, 152);
            this.txt_unit_E.Name = "txt_unit_E";
            this.txt_unit_E.Size = new System.Drawing.Size(16, 13);
            this.txt_unit_E.TabIndex = 49;
            this.txt_unit_E.Text = "[ ]";
            // 
            // txt_unit_I
            // 
            this.txt_unit_I.AutoSize = true;
            this.txt_unit_I.Location = new System.Drawing.Point(365, 194);
            this.txt_unit_I.Name = "txt_unit_I";
            this.txt_unit_I.Size = new System.Drawing.Size(16, 13);
            this.txt_unit_I.TabIndex = 50;
            this.txt_unit_I.Text = "[ ]";
            // 
            // txt_unit_cL
            // 
            this.txt_unit_cL.AutoSize = true;
            this.txt_unit_cL.Location = new System.Drawing.Point(365, 297);
            this.txt_unit_cL.Name = "txt_unit_cL";
            this.txt_unit_cL.Size = new System.Drawing.Size(16, 13);
            this.txt_unit_cL.TabIndex = 51;
            this.txt_unit_cL.Text = "[ ]";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(227, 297);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(13, 13);
            this.label11.TabIndex = 52;
            this.label11.Text = "1";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(227, 319);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(13, 13);
            this.label12.TabIndex = 53;
            this.label12.Text = "2";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(227, 341);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(13, 13);
            this.label16.TabIndex = 54;
            this.label16.Text = "3";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(227, 363);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(13, 13);
            this.label17.TabIndex = 55;
            this.label17.Text = "4";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(167, 354);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(13, 13);
            this.label18.TabIndex = 56;
            this.label18.Text = "1";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(167, 314);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(13, 13);
            this.label19.TabIndex = 57;
            this.label19.Text = "2";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(138, 361);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(13, 13);
            this.label20.TabIndex = 58;
            this.label20.Text = "3";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(194, 361);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(13, 13);
            this.label21.TabIndex = 59;
            this.label21.Text = "4";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(12, 401);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(100, 13);
            this.label22.TabIndex = 60;
            this.label22.Text = "Moment of Friction :";
            // 
            // txt_unit_frictionOmg
            // 
            this.txt_unit_frictionOmg.AutoSize = true;
            this.txt_unit_frictionOmg.Location = new System.Drawing.Point(319, 423);
            this.txt_unit_frictionOmg.Name = "txt_unit_frictionOmg";
            this.txt_unit_frictionOmg.Size = new System.Drawing.Size(16, 13);
            this.txt_unit_frictionOmg.TabIndex = 66;
            this.txt_unit_frictionOmg.Text = "[ ]";
            // 
            // txt_unit_frictionC
            // 
            this.txt_unit_frictionC.AutoSize = true;
            this.txt_unit_frictionC.Location = new System.Drawing.Point(319, 401);
            this.txt_unit_frictionC.Name = "txt_unit_frictionC";
            this.txt_unit_frictionC.Size = new System.Drawing.Size(16, 13);
            this.txt_unit_frictionC.TabIndex = 65;
            this.txt_unit_frictionC.Text = "[ ]";
            // 
            // fld_frictionOmg
            // 
            this.fld_frictionOmg.Location = new System.Drawing.Point(246, 420);
            this.fld_frictionOmg.Name = "fld_frictionOmg";
            this.fld_frictionOmg.Size = new System.Drawing.Size(71, 20);
            this.fld_frictionOmg.TabIndex = 64;
            this.fld_frictionOmg.TextChanged += new System.EventHandler(this.fld_frictionOmg_TextChanged);
            // 
            // fld_frictionConst
            // 
            this.fld_frictionConst.Location = new System.Drawing.Point(246, 398);
            this.fld_frictionConst.Name = "fld_frictionConst";
            this.fld_frictionConst.Size = new System.Drawing.Size(71, 20);
            this.fld_frictionConst.TabIndex = 63;
            this.fld_frictionConst.TextChanged += new System.EventHandler(this.fld_frictionConst_TextChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(132, 423);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(110, 13);
            this.label25.TabIndex = 62;
            this.label25.Text = "prop. Angular Velocity";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(132, 401);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(66, 13);
            this.label26.TabIndex = 61;
            this.label26.Text = "const. Value";
            // 
            // EditNNNNcableStiffness
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 598);
            this.ControlBox = false;
            this.Controls.Add(this.txt_unit_frictionOmg);
            this.Controls.Add(this.txt_unit_frictionC);
            this.Controls.Add(this.fld_frictionOmg);
            this.Controls.Add(this.fld_frictionConst);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txt_unit_cL);
            this.Controls.Add(this.txt_unit_I);
            this.Controls.Add(this.txt_unit_E);
            this.Controls.Add(this.cbo_UnitSystem);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.fld_C3);
            this.Controls.Add(this.fld_C2);
            this.Controls.Add(this.fld_C1);
            this.Controls.Add(this.fld_C0);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fld_oNr);
            this.Controls.Add(this.btn_Defaults);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.radio_obj);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txt_unit_percent2);
            this.Controls.Add(this.txt_unit_percent1);
            this.Controls.Add(this.fld_lateral);
            this.Controls.Add(this.fld_central);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.fld_I);
            this.Controls.Add(this.fld_E);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.fld_sNr);
            this.Controls.Add(this.fld_gNr);
            this.Controls.Add(this.radio_supergroup);
            this.Controls.Add(this.radio_group);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditNNNNcableStiffness";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Stiffness (CTR120-Links)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.EditNNNNcableStiffness_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EditNNNNcableStiffness_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

       }

        /// <summary>
        /// Names listed in cbo_UnitSystem; a name's position is the unit system index passed to
        /// SystemFactor.
        /// </summary>
        string[] unitsystem = new string[3];

        public EditNNNNcableStiffness()
        {
            InitializeComponent();
        }

        private void EditNNNNcableStiffness_Load(object sender, EventArgs e)
        {
            unitsystem = m.unitSystem_model_Text;
            dlgUnitSystem = m.Pref_userUnitSystem;

            loadAllVariables();
            // Mode 0 changes no factor; it only derives Imoment for the preset chosen during
            // loading.
            calc(0);

            setupAllVariables();
            setupAllUnits();

            // Runs after loadActive is cleared, so a change here raises
            // cbo_UnitSystem_SelectedIndexChanged, which redisplays with the same unit system.
            cbo_UnitSystem.SelectedIndex = m.Pref_userUnitSystem;
        }

        private void loadAllVariables()
        {
            loadActive = true;

            for (int i = 0; i < unitsystem.Length; i++) { cbo_UnitSystem.Items.Add(unitsystem[i]); }

            // Set while loadActive is true, so comboBox1_SelectedIndexChanged does not call calc
            // here.
            comboBox1.SelectedIndex = 0;

            radio_obj.Enabled = false;
            radio_group.Enabled = false;
            radio_supergroup.Enabled = false;

            fld_E.Text = "";
            fld_I.Text = "";
            fld_central.Text = "";
            fld_lateral.Text = "";
            fld_oNr.Text = "";
            fld_gNr.Text = "";
            fld_sNr.Text = "";

            bool dlgActive = false;
            // Link indices start at 1, so zero or less means no selection. Close does not stop
            // this method, and dlgActive makes it skip the remaining steps.
            if (m.selectedLink <= 0)
            {
                MessageBox.Show("please select a Link of a wire/cable prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close(); dlgActive = true;
            }

            if (!dlgActive)
            {
                // load and check the wire/cable data
                kNr = m.selectedLink;
                // The tests run in order on the updated kNr. A third link steps back by two to
                // CTR120_1, so the later tests no longer match. The group's four links are then
                // read as entries kNr to kNr+3, here and on OK.
                if (m.objK[kNr].fct == linkFunction.CTR120_1) { kNr = kNr; }      // = first Link
                if (m.objK[kNr].fct == linkFunction.CTR120_2) { kNr = kNr - 1; }  // = second link is chosen
                if (m.objK[kNr].fct == linkFunction.CTR120_3) { kNr = kNr - 2; }  // = third link is chosen
                if (m.objK[kNr].fct == linkFunction.CTR120_4) { kNr = kNr - 3; }  // = fourth link is chosen

                if (m.objK[kNr].fct != linkFunction.CTR120_1)
                {
                    MessageBox.Show("this Link is not part of a CTR120-Link combination", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.Close(); dlgActive = true;
                }
            }

            if (!dlgActive)
            {
                o1 = m.objK[kNr].obj1; o2 = m.objK[kNr].obj2;

                // The single-pair scope is always offered. Group or supergroup is enabled only
                // when both objects carry a number above zero, and each enabled wider scope is
                // checked in turn, so supergroup wins when both qualify.
                radio_obj.Enabled = true; radio_obj.Checked = true; 
                if ((m.objM[o1].objGroupNr > 0) && (m.objM[o2].objGroupNr > 0))
                {
                    radio_group.Enabled = true; radio_group.Checked = true; fld_gNr.Text = "Nr. " + m.objM[o1].objGroupNr;
                }
                if ((m.objM[o1].objGroupNr_S1 > 0) && (m.objM[o2].objGroupNr_S1 > 0))
                {
                    radio_supergroup.Enabled = true; radio_supergroup.Checked = true; fld_sNr.Text = "Nr. " + m.objM[o1].objGroupNr_S1;
                }

                // transmit the parameters
                Emodul = m.objM[o1].Emodul;

                c0 = m.objK[kNr].kc;
                c1 = m.objK[kNr + 1].kc;
                c2 = m.objK[kNr + 2].kc;
                c3 = m.objK[kNr + 3].kc;
                // The split comes from the central constant alone: c0 = 97 and c1..c3 = 1 give
                // cTot = 100, fac_central 0.97 and fac_lateral 0.01. A zero total gives NaN
                // shares.
                cTot = c0 + c1 + c2 + c3;

                fac_central = c0 / cTot;
                fac_lateral = (1-fac_central) / 3;

                // Narrow windows around the rod share 0.387627 and the cable share 0.97 pick the
                // preset. Anything else, NaN included, shows as custom. Wire, fibre and
                // cable-blockmodel use the same splits, so they load as rod or cable.
                if ((fac_central > 0.387626) && (fac_central < 0.387628)) { comboBox1.SelectedIndex = 5; } // rod
                else if ((fac_central > 0.96900) && (fac_central < 0.97100)) { comboBox1.SelectedIndex = 2; } // cable
                else { comboBox1.SelectedIndex = 0; }

                // load the data
                Imoment = 0;
                // Both branches take o1's radius; 16·π·R⁴/64 equals π·R⁴/4, so R1 = 2 gives 4π ≈
                // 12.57.
                primitiveType bPrimType = m.objM[o1].primType;
                if (bPrimType == primitiveType.CYLINDER) { R1 = m.objM[o1].primData.radius; Imoment = 16 * Math.PI * R1 * R1 * R1 * R1 / 64; }
                else { R1 = m.objM[o1].primData.radius; Imoment = 16 * Math.PI * R1 * R1 * R1 * R1 / 64; }
                // With eL this forms E·A/L, the total axial constant used by calc and OK.
                ae = R1*R1*Math.PI;

                // The length is the sum of the two objects' top-point z values.
                eL = m.objM[o1].primData.topPt.z + m.objM[o2].primData.topPt.z;

                // Friction is read from, and on OK written to, the first link only.
                moment_friction_C =     m.objK[kNr].M_friction;
                moment_friction_Omg = m.objK[kNr].M_propOmg;

                loadActive = false;
            }
        }

        /// <summary>
        /// Redisplays every working value, converting from m.calcSystem to dlgUnitSystem per unit
        /// type. Values are cast to float before ToString, which shortens the shown digits.
        /// </summary>
        private void setupAllVariables()
        {
            if (!loadActive)
            {
                double sysFact;
                sysFact = SystemFactor.SysFactor(m.calcSystem, dlgUnitSystem, (int)UnitType.STRESS);  // MODULI
                fld_E.Text = ((float)(sysFact * Emodul)).ToString();

                sysFact = SystemFactor.SysFactor(m.calcSystem, dlgUnitSystem, (int)UnitType.SPRING_CONSTANT);
                fld_C0.Text = ((float)(sysFact * c0)).ToString();
                fld_C1.Text = ((float)(sysFact * c1)).ToString();
                fld_C2.Text = ((float)(sysFact * c2)).ToString();
                fld_C3.Text = ((float)(sysFact * c3)).ToString();

                // Shares are shown as percent, so 0.387627 appears as 38.7627.
                fld_central.Text = ((float)(100 * fac_central)).ToString();
                fld_lateral.Text = ((float)(100 * fac_lateral)).ToString();

                    // Imoment uses fixed factors instead of SystemFactor: 1E-8 for index 0,
                    // labelled [m4], which is the cm4-to-m4 ratio, and 1 for indices 1 and 2,
                    // labelled [cm4].
                    switch (dlgUnitSystem)
                    {
                        // For an index outside 0..2, sysFact keeps the SPRING_CONSTANT
                        // factor assigned above.
                        case (0): sysFact = 1E-8; break;
                        case (1): sysFact = 1; break;
                        case (2): sysFact = 1; break;
                    }
                    fld_I.Text = ((float)(sysFact * Imoment)).ToString();

                    sysFact = SystemFactor.SysFactor(m.calcSystem, dlgUnitSystem, (int)UnitType.MOMENT);
                    fld_frictionConst.Text = ((float)(sysFact * moment_friction_C)).ToString();
                    // The factor for the angular-velocity part is selected with
                    // oVar.oMOF_PROP_OMEGA cast to int as the unit type.
                    sysFact = SystemFactor.SysFactor(m.calcSystem, dlgUnitSystem, (int)oVar.oMOF_PROP_OMEGA);
                    fld_frictionOmg.Text =    ((float)(sysFact * moment_friction_Omg)).ToString();
            }
        }

        /// <summary>
        /// Sets the unit labels for the dialog's unit system; an index outside 0..2 leaves them
        /// unchanged.
        /// </summary>
        private void setupAllUnits()
        {
            if (!loadActive)
            { 
                switch (dlgUnitSystem)
                {
                    case (0): // SI
                              txt_unit_percent1.Text = "[ % ]"; txt_unit_percent1.Text = "[ % ]";
                              txt_unit_cL.Text = "[N/m]"; txt_unit_E.Text = "[Pa]"; txt_unit_I.Text = "[m4]"; 
                              txt_unit_frictionC.Text = "[N m]";    txt_unit_frictionOmg.Text = "[N m/(rad/s)]";
                              break;
                    case (1):
                              txt_unit_percent1.Text = "[ % ]"; txt_unit_percent1.Text = "[ % ]";
                              txt_unit_cL.Text = "[g/µs2]"; txt_unit_E.Text = "[g/cm µs2]"; txt_unit_I.Text = "[cm4]";
                              txt_unit_frictionC.Text = "[g cm2/µs2]";  txt_unit_frictionOmg.Text = "[g cm2/µs rad]"; break;
                    case (2):
                              txt_unit_percent1.Text = "[ % ]"; txt_unit_percent1.Text = "[ % ]";
                              txt_unit_cL.Text = "[g/s2]"; txt_unit_E.Text = "[g/cm s2]"; txt_unit_I.Text = "[cm4]";
                              txt_unit_frictionC.Text = "[g cm2/s2]";    txt_unit_frictionOmg.Text = "[g cm2/s rad]"; break;
                }
            }
        }

        /// <summary>
        /// Only the display changes: working values stay in calculation units and are converted
        /// afresh for the new system.
        /// </summary>
        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loadActive)
            {
                dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
                setupAllVariables();
                setupAllUnits();
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            double rExt, sysFact;
            double c_c = 0, c_l = 0;

            // Both shares are read back from the fields as shown, not renormalised; unparseable
            // text leaves a share at 0.
            if (Double.TryParse(fld_central.Text, out rExt)) { c_c = rExt / 100; }
            if (Double.TryParse(fld_lateral.Text, out rExt)) { c_l = rExt / 100; }

            // Nothing is written unless both shares are positive and E parses, but the dialog
            // closes either way.
            if ((c_c > 0) && (c_l > 0))
            {
                if (Double.TryParse(fld_E.Text, out rExt))
                {
                    // Reverse direction from display: dialog units to calculation units.
                    sysFact = SystemFactor.SysFactor(dlgUnitSystem, m.calcSystem, (int)UnitType.STRESS);
                    double calc_cTot;
                    int l, g, o3, o4;

                    // Scope is chosen by radio button: supergroup first, then group, otherwise
                    // only the loaded pair.
                    if (radio_supergroup.Checked)
                    {
                        g = m.objM[o1].objGroupNr_S1;
                        // Scans every link from 1 to m.lastLink and treats each CTR120_1 as the
                        // start of a four-link group.
                        for (l = 1; l <= m.lastLink; l++)
                        {
                            if (m.objK[l].fct == linkFunction.CTR120_1)
                            {
                                o3 = m.objK[l].obj1; o4 = m.objK[l].obj2;
                                if ((m.objM[o3].objGroupNr_S1 == g) && (m.objM[o4].objGroupNr_S1 == g))
                                {
                                    // Each end must be a cylinder by its own primType or by
                                    // primData.primType.
                                    if ((m.objM[o3].primType == primitiveType.CYLINDER) || (m.objM[o3].primData.primType == primitiveType.CYLINDER))
                                    {
                                        if ((m.objM[o4].primType == primitiveType.CYLINDER) || (m.objM[o4].primData.primType == primitiveType.CYLINDER))
                                        {
                                            m.objM[o3].Emodul = sysFact * rExt;
                                            m.objM[o4].Emodul = sysFact * rExt;
                                            // ae and eL come from the loaded pair, not from o3 and
                                            // o4, so each matched group gets the same total for
                                            // the same E. For example, E = 2, ae = 3 and eL = 6
                                            // give 1, and shares 0.4 and 0.2 give constants 0.4,
                                            // 0.2, 0.2 and 0.2.
                                            calc_cTot = (m.objM[o3].Emodul) * ae / eL;
                                            m.objK[l].kc     = (c_c) * calc_cTot;
                                            m.objK[l + 1].kc = (c_l) * calc_cTot;
                                            m.objK[l + 2].kc = (c_l) * calc_cTot;
                                            m.objK[l + 3].kc = (c_l) * calc_cTot;

                                            // Friction comes from the dialog's stored values, not
                                            // the text. Only a non-zero constant part sets the
                                            // friction flag; the angular-velocity part alone does
                                            // not.
                                            m.objK[l].M_friction = moment_friction_C;
                                            m.objK[l].M_propOmg  = moment_friction_Omg;
                                            if (Math.Abs(moment_friction_C) > 0) { m.objK[l].friction = true; }
                                            else { m.objK[l].friction = false; }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    if (radio_group.Checked)
                    {
                        // Same rules as the supergroup branch, matched on objGroupNr.
                        g = m.objM[o1].objGroupNr;
                        for (l = 1; l <= m.lastLink; l++)
                        {
                            if (m.objK[l].fct == linkFunction.CTR120_1)
                            {
                                o3 = m.objK[l].obj1; o4 = m.objK[l].obj2;
                                if ((m.objM[o3].objGroupNr == g) && (m.objM[o4].objGroupNr == g))
                                {
                                    if ((m.objM[o3].primType == primitiveType.CYLINDER) || (m.objM[o3].primData.primType == primitiveType.CYLINDER))
                                    {
                                        if ((m.objM[o4].primType == primitiveType.CYLINDER) || (m.objM[o4].primData.primType == primitiveType.CYLINDER))
                                        {
                                            m.objM[o3].Emodul = sysFact * rExt;
                                            m.objM[o4].Emodul = sysFact * rExt;
                                            calc_cTot = (m.objM[o3].Emodul) * ae / eL;
                                            m.objK[l].kc     = (c_c) * calc_cTot;
                                            m.objK[l + 1].kc = (c_l) * calc_cTot;
                                            m.objK[l + 2].kc = (c_l) * calc_cTot;
                                            m.objK[l + 3].kc = (c_l) * calc_cTot;

                                            m.objK[l].M_friction = moment_friction_C;
                                            m.objK[l].M_propOmg  = moment_friction_Omg;
                                            if (Math.Abs(moment_friction_C) > 0) { m.objK[l].friction = true; }
                                            else { m.objK[l].friction = false; }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only the loaded pair, written without the cylinder test.
                        m.objM[o1].Emodul = sysFact * rExt;
                        m.objM[o2].Emodul = sysFact * rExt;
                        calc_cTot = (m.objM[o1].Emodul) * ae / eL;
                        m.objK[kNr].kc = (c_c) * calc_cTot;
                        m.objK[kNr + 1].kc = (c_l) * calc_cTot;
                        m.objK[kNr + 2].kc = (c_l) * calc_cTot;
                        m.objK[kNr + 3].kc = (c_l) * calc_cTot;

                        m.objK[kNr].M_friction =    moment_friction_C;
                        m.objK[kNr].M_propOmg =     moment_friction_Omg;
                        if (Math.Abs(moment_friction_C) > 0) { m.objK[kNr].friction = true; }
                        else                                    { m.objK[kNr].friction = false; }
                    }
                }
            }
            this.Close();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loadActive)
            {
                calc(comboBox1.SelectedIndex);
            }
        }

        /// <summary>
        /// Wired to Leave. If the text does not parse, Emodul stays unchanged and setupAllVariables
        /// overwrites the field with the stored value.
        /// </summary>
        private void fld_E_TextChanged(object sender, EventArgs e)
        {
            if (!loadActive)
            {
                calc(101);
            }
        }

        /// <summary>
        /// Mode 102 matches no factor case, so this only recomputes Imoment and refreshes the
        /// fields.
        /// </summary>
        private void fld_I_Leave(object sender, EventArgs e)
        {
            if (!loadActive)
            {
                calc(102);
            }
        }

        /// <summary>
        /// calc uses the old preset's Imoment rule. Switching to custom then raises
        /// comboBox1_SelectedIndexChanged, which reruns calc(0) and rescales Imoment; no event
        /// fires if custom was already selected.
        /// </summary>
        private void fld_central_TextChanged(object sender, EventArgs e)
        {
            if (!loadActive) { calc(103); comboBox1.SelectedIndex = 0; }
        }

        private void fld_lateral_TextChanged(object sender, EventArgs e)
        {
            // A lateral share above 33.33 percent makes the central share negative, which the OK
            // handler's c_c > 0 test then rejects.
            if (!loadActive) { calc(104);  comboBox1.SelectedIndex = 0; }
        }

        /// <summary>
        /// Runs on each keystroke; text that does not parse keeps the last converted value.
        /// </summary>
        private void fld_frictionConst_TextChanged(object sender, EventArgs e)
        {
            if (!loadActive)
            {
                double rExt, sysFact;
                sysFact = SystemFactor.SysFactor(dlgUnitSystem, m.calcSystem, (int)UnitType.MOMENT);
                if (Double.TryParse(fld_frictionConst.Text, out rExt)) { moment_friction_C = sysFact * rExt; }
            }
        }

        /// <summary>
        /// Same handling as the constant part, with the angular-velocity unit factor.
        /// </summary>
        private void fld_frictionOmg_TextChanged(object sender, EventArgs e)
        {
            if (!loadActive)
            {
                double rExt, sysFact;
                sysFact = SystemFactor.SysFactor(dlgUnitSystem, m.calcSystem, (int)oVar.oMOF_PROP_OMEGA);
                if (Double.TryParse(fld_frictionOmg.Text, out rExt)) { moment_friction_Omg = sysFact * rExt; }
            }
        }


        /// <summary>
        /// mode names what changed: 1 to 5 apply a preset, 101 a new modulus, and 103 or 104 a new
        /// central or lateral share. Any other value, such as 0 or 102, changes no factor. Imoment
        /// then follows the combo box selection, and setupAllVariables redisplays the fields.
        /// </summary>
        private bool calc(int mode)
        {
            // Read at entry, before a caller changes the selection.
            int selUserMode = comboBox1.SelectedIndex;
            double sysFact;
            double fac_ll;

            switch (mode)
            {
                // Wire and fibre fall through to the rod split: 0.387627 + 3·0.204124 ≈ 1.
                case 1: // wire
                case 4: // fibre
                case 5: fac_central = 0.387627; fac_lateral = 0.204124; // rod
                        cTot = Emodul * ae / eL;
                        c0 = fac_central * cTot; c1 = fac_lateral * cTot; c2 = fac_lateral * cTot; c3 = fac_lateral * cTot;
                        break;

                // Cable and cable-blockmodel: 0.97 + 3·0.01 = 1.
                case 2:
                case 3: // cable
                    fac_central = 0.97; fac_lateral = 0.01;
                    cTot = Emodul * ae / eL;
                    c0 = fac_central * cTot; c1 = fac_lateral * cTot; c2 = fac_lateral * cTot; c3 = fac_lateral * cTot;
                    break;

                case 101:
                    double ext; 
                    // An unparseable modulus keeps the old value and constants.
                    if (Double.TryParse(fld_E.Text, out ext))
                    { sysFact = SystemFactor.SysFactor(dlgUnitSystem, m.calcSystem, (int)UnitType.STRESS);
                        Emodul = sysFact * ext;
                        cTot = Emodul * ae / eL;
                        c0 = fac_central * cTot; c1 = fac_lateral * cTot; c2 = fac_lateral * cTot; c3 = fac_lateral * cTot;
                    }
                    break;

                // input external fac_central
                case 103: if (Double.TryParse(fld_central.Text, out ext))
                    {
                            // The rest is shared equally among the lateral links: 40 gives 0.4 and
                            // 0.2. cTot is kept, so the constants are redistributed.
                            fac_central = ext / 100;
                            fac_lateral = (1 - fac_central) / 3;
                            c0 = fac_central * cTot; c1 = c2 = c3 = fac_lateral * cTot;
                    }
                    break;
                case 104: if (Double.TryParse(fld_lateral.Text, out ext))
                    {
                            // 20 gives 0.2 and 1 − 0.6 = 0.4.
                            fac_lateral = ext / 100;
                            fac_central = 1 - 3 * fac_lateral;
                            c0 = fac_central * cTot; c1 = c2 = c3 = fac_lateral * cTot;
                    }
                    break;
            }

            // A selection outside 0..5 leaves Imoment unchanged.
            switch (selUserMode)
            {
                case 1:     // wire
                case 4:     // fibre
                // The solid presets use the full π·R⁴/4.
                case 5: Imoment = 16 * R1 * R1 * R1 * R1 * (Math.PI) / 64; break;     // rod

                case 0:     // (custom)
                case 2:     // cable
                case 3:     // cable-blockmodel
                    // Imoment is scaled by the cube of fac_lateral over the rod lateral share.
                    // Cable's 0.01 gives a ratio near 0.049 and a factor near 1.18E-4, and a
                    // rod-like custom split gives 1.
                    double center = 0.204124, lateral = fac_lateral;
                    if (center > 0) { fac_ll = lateral / center; Imoment = 16 * R1 * R1 * R1 * R1 * (Math.PI) / 64; Imoment = (fac_ll * fac_ll * fac_ll) * Imoment; }
                    else { Imoment = 0; }
                    break;
            }

            setupAllVariables();
            return true;
        }

        private void btn_Defaults_Click(object sender, EventArgs e)
        {
            DialogResult dsr = MessageBox.Show("do you really want to replace all values in this dialog?", "sonar", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dsr == DialogResult.OK)
            {
                // Setting the index may raise comboBox1_SelectedIndexChanged and run calc(5) with
                // the old modulus first. The final calc(5) recomputes from 2.1 and redisplays.
                comboBox1.SelectedIndex = 5;
                // Assigned directly in calculation units, without SystemFactor.
                Emodul = 2.1;
                fac_central = 0.387627;
                fac_lateral = 0.204124;
                cTot = Emodul * ae / eL;
                c0 = fac_central * cTot; c1 = c2 = c3 = fac_lateral * cTot;

                calc(5);
            }
        }

        /// <summary>
        /// Draws the link layout beside the constant rows: a circle of radius 20 around (172,350)
        /// with markers at the centre and at offsets (0,−20), (−18,+10) and (+18,+10), roughly 120
        /// degrees apart. Labels number them 1 centre, 2 top, 3 left and 4 right, matching constant
        /// rows 1 to 4.
        /// </summary>
        private void EditNNNNcableStiffness_Paint(object sender, PaintEventArgs e)
        {
            int x1, y1;
            Graphics g = e.Graphics;
            Pen myPen = new Pen(Color.Black);
            Brush brush = Brushes.White;

            x1 = 172; y1 = 350;
            g.DrawEllipse(myPen, x1 - 20, y1 - 20, 40, 40);

            // Fill first and outline afterwards, so the white fill does not cover the black rings.
            g.FillEllipse(brush, x1 - 3, y1 - 3, 6, 6);
            g.FillEllipse(brush, x1 - 3, y1 - 20 - 3, 6, 6);
            g.FillEllipse(brush, x1 - 18 - 3, y1 + 10 - 3, 6, 6);
            g.FillEllipse(brush, x1 + 18 - 3, y1 + 10 - 3, 6, 6);

            g.DrawEllipse(myPen, x1 - 3, y1 - 3, 6, 6);
            g.DrawEllipse(myPen, x1 - 3, y1 - 20 - 3, 6, 6);
            g.DrawEllipse(myPen, x1 - 18 - 3, y1 + 10 - 3, 6, 6);
            g.DrawEllipse(myPen, x1 + 18 - 3, y1 + 10 - 3, 6, 6);
        }
    }
}
