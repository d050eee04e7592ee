/*
 * Dialog that collects the axis, lay length, lay direction, filament size and filament count of a
 * stranded yarn, and in CREATE_MODE builds it in the global Model as wires laid around the axis
 * from point 1 to point 2. Lengths are held in fields in the model's calculation units. Each text
 * box's Leave handler converts its typed value from the chosen display system into those units,
 * and setupAllText converts them back whenever the display system changes. OK re-reads every
 * field, then either writes the results into the public CDL_ fields (TRANSFER_MODE) or, for 9 or
 * 19 filaments, creates the wires and tags the newly added objects with the settings from the
 * filament dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public class CreateYarn : Form
    {
        private IContainer components;
        /// <summary>
        /// Disabled indicator only: btn_MaterialData_Click checks it when the filament dialog
        /// returns usable values, turning it from salmon to aquamarine, and outside TRANSFER_MODE
        /// btnOK_Click refuses to proceed while it is unchecked.
        /// </summary>
        private CheckBox checkBox_MatDat;
        private Button btn_Material;
        private Label label18;
        private RadioButton radio_R;
        private RadioButton radio_L;
        private TextBox fld_e0;
        private TextBox txt_unit_d;
        private Label label24;
        private TextBox fld_d0;
        private TextBox txt_SL;
        private TextBox fld_SL;
        private Label label17;
        private Label label16;
        private Label label7;
        private Label label6;
        private TextBox fld_z2;
        private TextBox fld_y2;
        private TextBox fld_x2;
        private Label label5;
        private Button btnCancel;
        private Button btnOK;
        private TextBox txt_unit_z;
        private TextBox txt_unit_y;
        private TextBox fld_z1;
        private TextBox fld_y1;
        private TextBox fld_x1;
        private Label label3;
        private Label label4;
        private Label label37;
        private TextBox txt_unit_x;
        private Label label2;
        private Label label1;
        private ComboBox cbo_UnitSystem;
        /// <summary>
        /// Filament count choice; btnOK_Click maps its index 0..5 to 2, 3, 6, 9, 12 or 19, and only
        /// 9 and 19 produce a yarn.
        /// </summary>
        private ComboBox cbo_n;
        private Label label8;
        private TextBox txt_dGarn;
        private TextBox fld_YarnDiam;
        private TextBox fld_eL;
        private TextBox txt_eL;
        private Label label9;

        /// <summary>
        /// The mode is stored before Load runs, so every Load-time choice between CREATE_MODE and
        /// TRANSFER_MODE sees it.
        /// </summary>
        public CreateYarn(Mode mode)
        {
            InitializeComponent();
            theMode = mode;
        }

        /// <summary>
        /// Replaced in Yarn_Load by the model's unit system names.
        /// </summary>
        private string[] unitsystem = new string[3];
        /// <summary>
        /// Index of the unit system the text boxes currently display, kept equal to cbo_UnitSystem:
        /// 0 shows metres, 1 and 2 show centimetres.
        /// </summary>
        private int dlgUnitSystem;
        private int n0, n1, n2, n3;
        private int e0, e1, e2, e3;
        /// <summary>
        /// Helix axis end points in model units; btnOK_Click sets inUse on both.
        /// </summary>
        private ext3D pt1, pt2;
        /// <summary>
        /// Material values passed by reference to the filament dialog and handed to every created
        /// wire; setupAllVariables defaults G to a third of Emodul.
        /// </summary>
        private double ro, Emodul, G;
        /// <summary>
        /// wd0 is the filament diameter from fld_d0 in model units; for both supported counts OK
        /// copies it into wd1..wd3, so every layer uses the same size. dGarn is the yarn diameter,
        /// which sets the outer layer radius for 9 filaments.
        /// </summary>
        private double wd0, wd1, wd2, wd3, dGarn, iActC1, iActC2;
        /// <summary>
        /// SR is 1 for a left lay and -1 for a right lay. iActModeIdx and iActMethodIdx are
        /// filament-dialog selections copied onto each created object.
        /// </summary>
        private int SR, iActModeIdx, iActMethodIdx;
        private int matIndex, colorIdx;
        private Mode theMode;
        /// <summary>
        /// Exchange fields for TRANSFER_MODE: setupAllVariables reads SL, SR, n0, d0, e0, p1 and p2
        /// into the form, and OK writes SL, SR, n0..n3, d0 and e0 back, all in model units.
        /// </summary>
        public double CDL_SL, CDL_d0, CDL_d1, CDL_d2, CDL_d3;
        public int CDL_SR, CDL_n0, CDL_n1, CDL_n2, CDL_n3, CDL_e0, CDL_e1, CDL_e2, CDL_e3;
        public ext3D CDL_p1, CDL_p2;
        /// <summary>
        /// Lay length and element length in model units.
        /// </summary>
        private double SL, eL;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size dialog. Every editable text box except fld_YarnDiam gets a Leave
        /// handler, so the yarn diameter is read only when OK is pressed.
        /// </summary>
        private void InitializeComponent()
        {
            checkBox_MatDat = new CheckBox();
            btn_Material = new Button();
            label18 = new Label();
            radio_R = new RadioButton();
            radio_L = new RadioButton();
            fld_e0 = new TextBox();
            txt_unit_d = new TextBox();
            label24 = new Label();
            fld_d0 = new TextBox();
            txt_SL = new TextBox();
            fld_SL = new TextBox();
            label17 = new Label();
            label16 = new Label();
            label7 = new Label();
            label6 = new Label();
            fld_z2 = new TextBox();
            fld_y2 = new TextBox();
            fld_x2 = new TextBox();
            label5 = new Label();
            btnCancel = new Button();
            btnOK = new Button();
            txt_unit_z = new TextBox();
            txt_unit_y = new TextBox();
            fld_z1 = new TextBox();
            fld_y1 = new TextBox();
            fld_x1 = new TextBox();
            label3 = new Label();
            label4 = new Label();
            label37 = new Label();
            txt_unit_x = new TextBox();
            label2 = new Label();
            label1 = new Label();
            cbo_UnitSystem = new ComboBox();
            cbo_n = new ComboBox();
            label8 = new Label();
            txt_dGarn = new TextBox();
            fld_YarnDiam = new TextBox();
            fld_eL = new TextBox();
            txt_eL = new TextBox();
            label9 = new Label();
            SuspendLayout();

            checkBox_MatDat.Appearance = Appearance.Button;
            checkBox_MatDat.BackColor = Color.Salmon;
            checkBox_MatDat.Enabled = false;
            checkBox_MatDat.FlatAppearance.BorderColor = SystemColors.Control;
            checkBox_MatDat.FlatAppearance.BorderSize = 0;
            checkBox_MatDat.FlatAppearance.CheckedBackColor = Color.MediumAquamarine;
            checkBox_MatDat.FlatAppearance.MouseDownBackColor = SystemColors.Control;
            checkBox_MatDat.FlatStyle = FlatStyle.Flat;
            checkBox_MatDat.Location = new Point(352, 291);
            checkBox_MatDat.Name = "checkBox_MatDat";
            checkBox_MatDat.Size = new Size(6, 23);
            checkBox_MatDat.TabIndex = 342;
            checkBox_MatDat.UseVisualStyleBackColor = false;

            btn_Material.Location = new Point(109, 290);
            btn_Material.Name = "btn_Material";
            btn_Material.Size = new Size(244, 25);
            btn_Material.TabIndex = 341;
            btn_Material.Text = "Filament Properties...";
            btn_Material.UseVisualStyleBackColor = true;
            btn_Material.Click += new EventHandler(btn_MaterialData_Click);

            label18.AutoSize = true;
            label18.Location = new Point(12, 216);
            label18.Name = "label18";
            label18.Size = new Size(78, 13);
            label18.TabIndex = 340;
            label18.Text = "Schlagrichtung";

            radio_R.AutoSize = true;
            radio_R.Location = new Point(155, 214);
            radio_R.Name = "radio_R";
            radio_R.Size = new Size(50, 17);
            radio_R.TabIndex = 339;
            radio_R.TabStop = true;
            radio_R.Text = "Right";
            radio_R.UseVisualStyleBackColor = true;

            radio_L.AutoSize = true;
            radio_L.Location = new Point(109, 214);
            radio_L.Name = "radio_L";
            radio_L.Size = new Size(43, 17);
            radio_L.TabIndex = 338;
            radio_L.TabStop = true;
            radio_L.Text = "Left";
            radio_L.UseVisualStyleBackColor = true;

            fld_e0.Location = new Point(232, 264);
            fld_e0.Name = "fld_e0";
            fld_e0.Size = new Size(40, 20);
            fld_e0.TabIndex = 334;
            fld_e0.Leave += new EventHandler(fld_e0_Leave);

            txt_unit_d.BackColor = SystemColors.Control;
            txt_unit_d.BorderStyle = BorderStyle.None;
            txt_unit_d.Location = new Point(197, 248);
            txt_unit_d.Name = "txt_unit_d";
            txt_unit_d.ReadOnly = true;
            txt_unit_d.Size = new Size(35, 13);
            txt_unit_d.TabIndex = 333;
            txt_unit_d.TabStop = false;
            txt_unit_d.Text = "[m]";

            label24.AutoSize = true;
            label24.Location = new Point(183, 248);
            label24.Name = "label24";
            label24.Size = new Size(13, 13);
            label24.TabIndex = 332;
            label24.Text = "ø";

            fld_d0.Location = new Point(164, 264);
            fld_d0.Name = "fld_d0";
            fld_d0.Size = new Size(66, 20);
            fld_d0.TabIndex = 328;
            fld_d0.Leave += new EventHandler(fld_d0_Leave);

            txt_SL.BackColor = SystemColors.Control;
            txt_SL.BorderStyle = BorderStyle.None;
            txt_SL.Location = new Point(195, 194);
            txt_SL.Name = "txt_SL";
            txt_SL.ReadOnly = true;
            txt_SL.Size = new Size(41, 13);
            txt_SL.TabIndex = 321;
            txt_SL.TabStop = false;
            txt_SL.Text = "[m]";

            fld_SL.Location = new Point(109, 191);
            fld_SL.Name = "fld_SL";
            fld_SL.Size = new Size(80, 20);
            fld_SL.TabIndex = 320;
            fld_SL.Leave += new EventHandler(fld_SL_Leave);

            label17.AutoSize = true;
            label17.Location = new Point(12, 194);
            label17.Name = "label17";
            label17.Size = new Size(82, 13);
            label17.TabIndex = 319;
            label17.Text = "Schlaglänge SL";

            label16.AutoSize = true;
            label16.Location = new Point(12, 63);
            label16.Name = "label16";
            label16.Size = new Size(59, 13);
            label16.TabIndex = 318;
            label16.Text = "Helixachse";

            label7.AutoSize = true;
            label7.Location = new Point(12, 267);
            label7.Name = "label7";
            label7.Size = new Size(87, 13);
            label7.TabIndex = 317;
            label7.Text = "Filaments ...........";

            label6.AutoSize = true;
            label6.Location = new Point(230, 248);
            label6.Name = "label6";
            label6.Size = new Size(85, 13);
            label6.TabIndex = 315;
            label6.Text = "Elemente pro SL";

            fld_z2.Location = new Point(273, 101);
            fld_z2.Name = "fld_z2";
            fld_z2.Size = new Size(80, 20);
            fld_z2.TabIndex = 313;
            fld_z2.Leave += new EventHandler(fld_z2_Leave);

            fld_y2.Location = new Point(191, 101);
            fld_y2.Name = "fld_y2";
            fld_y2.Size = new Size(80, 20);
            fld_y2.TabIndex = 312;
            fld_y2.Leave += new EventHandler(fld_y2_Leave);

            fld_x2.Location = new Point(109, 101);
            fld_x2.Name = "fld_x2";
            fld_x2.Size = new Size(80, 20);
            fld_x2.TabIndex = 311;
            fld_x2.Leave += new EventHandler(fld_x2_Leave);

            label5.AutoSize = true;
            label5.Location = new Point(12, 104);
            label5.Name = "label5";
            label5.Size = new Size(85, 13);
            label5.TabIndex = 310;
            label5.Text = "Point 2 ..............";

            btnCancel.Location = new Point(109, 336);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(163, 25);
            btnCancel.TabIndex = 309;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            btnOK.Location = new Point(278, 336);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.TabIndex = 308;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);

            txt_unit_z.BackColor = SystemColors.Control;
            txt_unit_z.BorderStyle = BorderStyle.None;
            txt_unit_z.Location = new Point(306, 63);
            txt_unit_z.Name = "txt_unit_z";
            txt_unit_z.ReadOnly = true;
            txt_unit_z.Size = new Size(46, 13);
            txt_unit_z.TabIndex = 307;
            txt_unit_z.TabStop = false;
            txt_unit_z.Text = "[m]";

            txt_unit_y.BackColor = SystemColors.Control;
            txt_unit_y.BorderStyle = BorderStyle.None;
            txt_unit_y.Location = new Point(226, 63);
            txt_unit_y.Name = "txt_unit_y";
            txt_unit_y.ReadOnly = true;
            txt_unit_y.Size = new Size(46, 13);
            txt_unit_y.TabIndex = 306;
            txt_unit_y.TabStop = false;
            txt_unit_y.Text = "[m]";

            fld_z1.Location = new Point(273, 79);
            fld_z1.Name = "fld_z1";
            fld_z1.Size = new Size(80, 20);
            fld_z1.TabIndex = 305;
            fld_z1.Leave += new EventHandler(fld_z1_Leave);

            fld_y1.Location = new Point(191, 79);
            fld_y1.Name = "fld_y1";
            fld_y1.Size = new Size(80, 20);
            fld_y1.TabIndex = 304;
            fld_y1.Leave += new EventHandler(fld_y1_Leave);

            fld_x1.Location = new Point(109, 79);
            fld_x1.Name = "fld_x1";
            fld_x1.Size = new Size(80, 20);
            fld_x1.TabIndex = 303;
            fld_x1.Leave += new EventHandler(fld_x1_Leave);

            label3.AutoSize = true;
            label3.Location = new Point(288, 63);
            label3.Name = "label3";
            label3.Size = new Size(12, 13);
            label3.TabIndex = 302;
            label3.Text = "z";

            label4.AutoSize = true;
            label4.Location = new Point(208, 63);
            label4.Name = "label4";
            label4.Size = new Size(12, 13);
            label4.TabIndex = 301;
            label4.Text = "y";

            label37.AutoSize = true;
            label37.Location = new Point(127, 63);
            label37.Name = "label37";
            label37.Size = new Size(12, 13);
            label37.TabIndex = 300;
            label37.Text = "x";

            txt_unit_x.BackColor = SystemColors.Control;
            txt_unit_x.BorderStyle = BorderStyle.None;
            txt_unit_x.Location = new Point(145, 63);
            txt_unit_x.Name = "txt_unit_x";
            txt_unit_x.ReadOnly = true;
            txt_unit_x.Size = new Size(46, 13);
            txt_unit_x.TabIndex = 299;
            txt_unit_x.TabStop = false;
            txt_unit_x.Text = "[m]";

            label2.AutoSize = true;
            label2.Location = new Point(12, 82);
            label2.Name = "label2";
            label2.Size = new Size(85, 13);
            label2.TabIndex = 298;
            label2.Text = "Point 1 ..............";

            label1.AutoSize = true;
            label1.Location = new Point(12, 18);
            label1.Name = "label1";
            label1.Size = new Size(85, 13);
            label1.TabIndex = 297;
            label1.Text = "use unit system :";

            cbo_UnitSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo_UnitSystem.DropDownWidth = 170;
            cbo_UnitSystem.FormattingEnabled = true;
            cbo_UnitSystem.Items.AddRange(new object[] {
                "m-kg-s  system",
                "cm-g-µs  system",
                "cm-g-s  system"});
            cbo_UnitSystem.Location = new Point(109, 15);
            cbo_UnitSystem.Name = "cbo_UnitSystem";
            cbo_UnitSystem.Size = new Size(127, 21);
            cbo_UnitSystem.TabIndex = 296;
            cbo_UnitSystem.SelectedIndexChanged += new EventHandler(cbo_UnitSystem_SelectedIndexChanged);

            cbo_n.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo_n.FormattingEnabled = true;
            cbo_n.Items.AddRange(new object[] {
                "2",
                "3",
                "6",
                "9",
                "12",
                "19"});
            cbo_n.Location = new Point(109, 264);
            cbo_n.Name = "cbo_n";
            cbo_n.Size = new Size(53, 21);
            cbo_n.TabIndex = 343;
            cbo_n.SelectedIndexChanged += new EventHandler(cbo_n_SelectedIndexChanged);

            label8.AutoSize = true;
            label8.Location = new Point(12, 126);
            label8.Name = "label8";
            label8.Size = new Size(74, 13);
            label8.TabIndex = 344;
            label8.Text = "Yarn Diameter";

            txt_dGarn.BackColor = SystemColors.Control;
            txt_dGarn.BorderStyle = BorderStyle.None;
            txt_dGarn.Location = new Point(195, 126);
            txt_dGarn.Name = "txt_dGarn";
            txt_dGarn.ReadOnly = true;
            txt_dGarn.Size = new Size(35, 13);
            txt_dGarn.TabIndex = 347;
            txt_dGarn.TabStop = false;
            txt_dGarn.Text = "[m]";

            fld_YarnDiam.Location = new Point(109, 123);
            fld_YarnDiam.Name = "fld_YarnDiam";
            fld_YarnDiam.Size = new Size(80, 20);
            fld_YarnDiam.TabIndex = 345;

            fld_eL.Location = new Point(109, 145);
            fld_eL.Name = "fld_eL";
            fld_eL.Size = new Size(80, 20);
            fld_eL.TabIndex = 348;
            fld_eL.Leave += new EventHandler(fld_eL_Leave);

            txt_eL.BackColor = SystemColors.Control;
            txt_eL.BorderStyle = BorderStyle.None;
            txt_eL.Location = new Point(195, 148);
            txt_eL.Name = "txt_eL";
            txt_eL.ReadOnly = true;
            txt_eL.Size = new Size(35, 13);
            txt_eL.TabIndex = 349;
            txt_eL.TabStop = false;
            txt_eL.Text = "[m]";

            label9.AutoSize = true;
            label9.Location = new Point(12, 148);
            label9.Name = "label9";
            label9.Size = new Size(81, 13);
            label9.TabIndex = 350;
            label9.Text = "Element Length";

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(371, 377);
            ControlBox = false;
            Controls.Add(label9);
            Controls.Add(txt_eL);
            Controls.Add(fld_eL);
            Controls.Add(txt_dGarn);
            Controls.Add(fld_YarnDiam);
            Controls.Add(label8);
            Controls.Add(cbo_n);
            Controls.Add(checkBox_MatDat);
            Controls.Add(btn_Material);
            Controls.Add(label18);
            Controls.Add(radio_R);
            Controls.Add(radio_L);
            Controls.Add(fld_e0);
            Controls.Add(txt_unit_d);
            Controls.Add(label24);
            Controls.Add(fld_d0);
            Controls.Add(txt_SL);
            Controls.Add(fld_SL);
            Controls.Add(label17);
            Controls.Add(label16);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(fld_z2);
            Controls.Add(fld_y2);
            Controls.Add(fld_x2);
            Controls.Add(label5);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txt_unit_z);
            Controls.Add(txt_unit_y);
            Controls.Add(fld_z1);
            Controls.Add(fld_y1);
            Controls.Add(fld_x1);
            Controls.Add(label3);
            Controls.Add(label4);
            Controls.Add(label37);
            Controls.Add(txt_unit_x);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(cbo_UnitSystem);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "CreateYarn";
            StartPosition = FormStartPosition.CenterScreen;
            Text = " Create Yarn";
            TopMost = true;
            Load += new EventHandler(Yarn_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private void Yarn_Load(object sender, EventArgs e)
        {
            unitsystem = Model.unitSystem_model_Text;
            dlgUnitSystem = Model.Pref_userUnitSystem;
            // When the index changes, setting it fires cbo_UnitSystem_SelectedIndexChanged, which
            // fills the fields with the values held so far; the setup calls below overwrite them
            // once the defaults are in place.
            cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
            // Defaults for a new yarn: axis end at z = 0.3, lay length 0.15, 9 filaments (index 3)
            // of diameter 0.005, yarn diameter 0.02, 20 elements per lay length and element length
            // 0.025, all in model units.
            if (theMode == Mode.CREATE_MODE)
            {
                pt2.z = 0.3;
                SL = 0.15;
                // Selecting a count fires cbo_n_SelectedIndexChanged, which disables and empties
                // the element-length field; setupAllText below writes its value back in.
                cbo_n.SelectedIndex = 3;
                wd0 = 5E-03;
                dGarn = 2E-02;
                e0 = 20;
                eL = 25E-03;
            }

            // setupAllVariables must run before setupAllText because in TRANSFER_MODE it loads the
            // CDL_ values that setupAllText displays.
            setupAllVariables();
            setupAllUnits();
            setupAllText();

            // A transferred yarn keeps its axis and material, so those inputs are locked and the
            // material indicator is hidden.
            if (theMode == Mode.TRANSFER_MODE)
            {
                btn_Material.Enabled = false;
                fld_x1.Enabled = false;
                fld_y1.Enabled = false;
                fld_z1.Enabled = false;
                fld_x2.Enabled = false;
                fld_y2.Enabled = false;
                fld_z2.Enabled = false;
                checkBox_MatDat.Visible = false;
            }
        }

        /// <summary>
        /// Each run resets the lay direction to left and the material values to built-in defaults.
        /// In TRANSFER_MODE it then takes the geometry from the CDL_ fields. The material indicator
        /// is never checked here, so CREATE_MODE still needs the filament dialog before OK is
        /// accepted.
        /// </summary>
        private void setupAllVariables()
        {
            radio_L.Checked = true;
            radio_R.Checked = false;
            SR = 1;

            ro = 318.0E-03;
            Emodul = 40.0E-03;
            G = Emodul / 3;
            iActModeIdx = 1;
            iActMethodIdx = 6;
            iActC1 = 01.0E-02;
            iActC2 = 01.0E-02;

            if (theMode == Mode.TRANSFER_MODE)
            {
                // read vars from CDL_vars
                SL = CDL_SL;
                SR = CDL_SR;

                n0 = CDL_n0;
                wd0 = CDL_d0;
                e0 = CDL_e0;
                // If CDL_n0 is not one of the listed counts, IndexOf returns -1 and the selection
                // is cleared; OK then falls back to 9 filaments.
                cbo_n.SelectedIndex = cbo_n.Items.IndexOf(CDL_n0.ToString());

                pt1 = CDL_p1;
                pt2 = CDL_p2;

                checkBox_MatDat.Checked = false;
            }
        }

        /// <summary>
        /// Only the unit labels change. Indexes 1 and 2 both show centimetres, and an index outside
        /// 0..2 leaves the labels as they were.
        /// </summary>
        private void setupAllUnits()
        {
            switch (dlgUnitSystem)
            {
                case 0:
                    txt_unit_x.Text = "[m]";
                    txt_unit_y.Text = "[m]";
                    txt_unit_z.Text = "[m]";
                    txt_unit_d.Text = "[m]";
                    txt_SL.Text = "[m]";
                    txt_dGarn.Text = "[m]";
                    txt_eL.Text = "[m]";
                    break;
                case 1:
                    txt_unit_x.Text = "[cm]";
                    txt_unit_y.Text = "[cm]";
                    txt_unit_z.Text = "[cm]";
                    txt_unit_d.Text = "[cm]";
                    txt_SL.Text = "[cm]";
                    txt_dGarn.Text = "[cm]";
                    txt_eL.Text = "[cm]";
                    break;
                case 2:
                    txt_unit_x.Text = "[cm]";
                    txt_unit_y.Text = "[cm]";
                    txt_unit_z.Text = "[cm]";
                    txt_unit_d.Text = "[cm]";
                    txt_SL.Text = "[cm]";
                    txt_dGarn.Text = "[cm]";
                    txt_eL.Text = "[cm]";
                    break;
            }
        }

        private void setupAllText()
        {
            // Converts from the model's calculation system to the display system, with one factor
            // for every length. Values are cast to float before formatting to shorten the shown
            // digits. e0 is an element count, so it is shown unscaled.
            var factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);

            fld_x1.Text = ((float)(pt1.x * factor)).ToString();
            fld_y1.Text = ((float)(pt1.y * factor)).ToString();
            fld_z1.Text = ((float)(pt1.z * factor)).ToString();

            fld_x2.Text = ((float)(pt2.x * factor)).ToString();
            fld_y2.Text = ((float)(pt2.y * factor)).ToString();
            fld_z2.Text = ((float)(pt2.z * factor)).ToString();

            fld_d0.Text = ((float)(wd0 * factor)).ToString();
            fld_e0.Text = e0.ToString();
            fld_SL.Text = ((float)(SL * factor)).ToString();
            fld_eL.Text = ((float)(eL * factor)).ToString();

            // SR of 1 selects left; any other value selects right.
            if (SR == 1)
            {
                radio_L.Checked = true;
                radio_R.Checked = false;
            }
            else
            {
                radio_L.Checked = false;
                radio_R.Checked = true;
            }

            fld_YarnDiam.Text = ((float)(dGarn * factor)).ToString();
        }

        /// <summary>
        /// Re-renders every field from the stored model-unit values in the newly chosen system, so
        /// a value already stored by a Leave handler reappears converted.
        /// </summary>
        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
            setupAllUnits();
            setupAllText();
        }

        /// <summary>
        /// Runs whenever the filament count changes. It enables the filament inputs and the lay
        /// direction, disables and empties the element-length field, and rewrites diameter, element
        /// count and lay length from the stored values without the float rounding used by
        /// setupAllText.
        /// </summary>
        private void cbo_n_SelectedIndexChanged(object sender, EventArgs e)
        {
            var factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
            int index = cbo_n.SelectedIndex;

            fld_eL.Enabled = false;
            fld_d0.Enabled = true;
            fld_e0.Enabled = true;
            fld_SL.Enabled = true;
            radio_L.Enabled = true;
            radio_R.Enabled = true;

            fld_d0.Text = (factor * wd0).ToString();
            fld_e0.Text = e0.ToString();
            fld_SL.Text = (factor * SL).ToString();
            fld_eL.Text = "";
        }

        /// <summary>
        /// Each Leave handler converts from the display system back to the model system, the
        /// reverse argument order of setupAllText. Text that does not parse leaves the stored value
        /// unchanged.
        /// </summary>
        private void fld_x1_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_x1.Text, out var r))
            {
                pt1.x = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            }
        }

        private void fld_y1_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_y1.Text, out var r))
            {
                pt1.y = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            }
        }

        private void fld_z1_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_z1.Text, out var r))
            {
                pt1.z = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            }
        }

        private void fld_x2_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_x2.Text, out var r))
            {
                pt2.x = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            }
        }

        private void fld_y2_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_y2.Text, out var r))
            {
                pt2.y = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            }
        }

        private void fld_z2_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_z2.Text, out var r))
            {
                pt2.z = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            }
        }

        private void fld_d0_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_d0.Text, out var r))
            {
                wd0 = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            }
        }

        private void fld_eL_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_eL.Text, out var r))
            {
                eL = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            }
        }

        private void fld_SL_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_SL.Text, out var r))
            {
                SL = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            }
        }

        /// <summary>
        /// The element count is unitless, so it is stored as parsed, with no factor.
        /// </summary>
        private void fld_e0_Leave(object sender, EventArgs e)
        {
            if (int.TryParse(fld_e0.Text, out var r))
            {
                e0 = r;
            }
        }

        /// <summary>
        /// The current material values go to the filament dialog by reference. After it closes they
        /// are read back from its properties, however it was closed. The indicator is checked only
        /// when density, both moduli and the first interaction constant are all above zero; iActC2
        /// is not tested.
        /// </summary>
        private void btn_MaterialData_Click(object sender, EventArgs e)
        {
            var dlg = new EditFilamentProperties(ref ro, ref Emodul, ref G, ref iActC1, ref iActC2, ref iActModeIdx, ref iActMethodIdx, ref matIndex, ref colorIdx);
            dlg.ShowDialog();
            ro = dlg.density;
            Emodul = dlg.Emodul;
            G = dlg.Gmodul;
            iActC1 = dlg.iActConst_C1;
            iActC2 = dlg.iActConst_C2;
            iActModeIdx = dlg.iActMode;
            iActMethodIdx = dlg.iActMethod;
            matIndex = dlg.matIndex;
            colorIdx = dlg.colorIdx;
            if (ro > 0.0 && Emodul > 0.0 && G > 0.0 && iActC1 > 0.0)
            {
                checkBox_MatDat.Checked = true;
            }
            else
            {
                checkBox_MatDat.Checked = false;
            }
        }

        /// <summary>
        /// Closes without touching the model or the CDL_ fields.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reads every field again rather than relying on the Leave handlers, then builds or
        /// transfers the yarn; the form closes only while flag stays true.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            bool flag = true;

            // Outside TRANSFER_MODE, OK is refused until the material dialog has returned positive
            // density, moduli and first interaction constant, which sets the indicator check box.
            if (theMode != Mode.TRANSFER_MODE && !checkBox_MatDat.Checked)
            {
                flag = false;
                var message = "Filament Properties are not set!";
                var caption = "Information";
                var buttons = MessageBoxButtons.OK;
                var dialog = MessageBox.Show(null, message, caption, buttons);
            }

            if (flag)
            {
                // Geometry is zeroed before re-parsing, so any field that fails to parse here
                // contributes 0 rather than its earlier value; elementsPerSL likewise stays 0 if
                // fld_e0 is not an integer.
                flag = true;
                pt1.x = 0.0;
                pt1.y = 0.0;
                pt1.z = 0.0;
                pt1.inUse = true;
                pt2.x = 0.0;
                pt2.y = 0.0;
                pt2.z = 0.0;
                pt2.inUse = true;
                SL = 0.0;
                wd0 = 0.0;
                wd1 = 0.0;
                wd2 = 0.0;
                wd3 = 0.0;
                int innerCount = 0;
                int outerCount = 0;
                int thirdCount = 0;
                int elementsPerSL = 0;
                int innerElements = 0;
                int outerElements = 0;
                if (double.TryParse(fld_x1.Text, out var r))
                {
                    pt1.x = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                }

                if (double.TryParse(fld_y1.Text, out r))
                {
                    pt1.y = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                }

                if (double.TryParse(fld_z1.Text, out r))
                {
                    pt1.z = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                }

                if (double.TryParse(fld_x2.Text, out r))
                {
                    pt2.x = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                }

                if (double.TryParse(fld_y2.Text, out r))
                {
                    pt2.y = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                }

                if (double.TryParse(fld_z2.Text, out r))
                {
                    pt2.z = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                }

                if (double.TryParse(fld_SL.Text, out r))
                {
                    SL = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                }

                if (int.TryParse(fld_e0.Text, out var elementanzahl_strand))
                {
                    elementsPerSL = elementanzahl_strand;
                }

                if (double.TryParse(fld_d0.Text, out r))
                {
                    wd0 = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                }

                if (double.TryParse(fld_YarnDiam.Text, out r))
                {
                    dGarn = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                }

                if (double.TryParse(fld_eL.Text, out r))
                {
                    eL = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                }

                if (radio_L.Checked)
                {
                    SR = 1;
                }
                else
                {
                    SR = -1;
                }

                string text;
                int filamentCount;
                // The index-to-count mapping mirrors the cbo_n list; no selection (-1) falls to
                // the default of 9.
                switch (cbo_n.SelectedIndex)
                {
                    case 0:
                        filamentCount = 2;
                        break;
                    case 1:
                        filamentCount = 3;
                        break;
                    case 2:
                        filamentCount = 6;
                        break;
                    case 3:
                        filamentCount = 9;
                        break;
                    case 4:
                        filamentCount = 12;
                        break;
                    case 5:
                        filamentCount = 19;
                        break;
                    default:
                        filamentCount = 9;
                        break;
                }

                // Only 9 filaments (3 inner and 6 outer) and 19 (6 inner and 12 outer, plus a
                // straight core built in CREATE_MODE) get a layout. Any other count shows a
                // message and keeps the form open. Every layer shares the filament diameter and
                // the elements per lay length.
                switch (filamentCount)
                {
                    case 9:
                        innerCount = 3;
                        outerCount = 6;
                        wd3 = (wd2 = (wd1 = wd0));
                        outerElements = (innerElements = elementsPerSL);
                        break;
                    case 19:
                        innerCount = 6;
                        outerCount = 12;
                        wd3 = (wd2 = (wd1 = wd0));
                        outerElements = (innerElements = elementsPerSL);
                        break;
                    default:
                        text = "not yet implemented";
                        _ = MessageBox.Show(null, text, "Error", MessageBoxButtons.OK);
                        flag = false;
                        break;
                }

                double c = iActC1;
                double c_ = iActC2;
                // Snapshots of the model's last object indexes before anything is built;
                // everything created afterwards is found as the index range above them.
                int lastMicrobe = Model.lastMicrobe;
                int lastLink = Model.lastLink;
                // In TRANSFER_MODE nothing is built; the parsed results go to the CDL_ fields
                // instead.
                if (theMode == Mode.TRANSFER_MODE)
                {
                    CDL_SL = SL;
                    CDL_SR = SR;
                    CDL_n0 = filamentCount;
                    CDL_n1 = innerCount;
                    CDL_n2 = outerCount;
                    CDL_n3 = thirdCount;
                    CDL_d0 = wd0;
                    CDL_e0 = elementsPerSL;
                }
                else if (theMode == Mode.CREATE_MODE)
                {
                    // Counts up to 6 create no objects.
                    switch (filamentCount)
                    {
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            break;
                        case 9:
                            // Inner layer: 3 helices at radius 1.2 * wd0, starting at 0°, 120° and
                            // 240°. With the default wd0 = 0.005 that radius is 0.006.
                            double radius = 1.2 * wd0;
                            for (int i = 1; i <= innerCount; i++)
                            {
                                double alfa0 = (i - 1) * 2.0 * Math.PI / innerCount;
                                CreateDrahtHelix.CreateWireHelix(pt1, pt2, SL, SR, radius, innerElements, wd1, alfa0, ro, Emodul, G, c, c_);
                            }

                            // Outer layer: 6 helices at radius dGarn - wd0, started half a step
                            // later at 30°, 90°, …, 330°, so they sit between the inner ones. The
                            // defaults give 0.02 - 0.005 = 0.015.
                            radius = dGarn - wd0;
                            for (int i = 1; i <= outerCount; i++)
                            {
                                double alfa2 = (i - 0.5) * 2.0 * Math.PI / outerCount;
                                CreateDrahtHelix.CreateWireHelix(pt1, pt2, SL, SR, radius, outerElements, wd2, alfa2, ro, Emodul, G, c, c_);
                            }

                            // Every microbe added by the helices gets one new group number, plus
                            // the colour, interaction method and mode, and material reference
                            // chosen in the filament dialog.
                            int newLastMicrobe = Model.lastMicrobe;
                            Model.lastMicrobeGroupNr_S1++;
                            for (int i = lastMicrobe + 1; i <= newLastMicrobe; i++)
                            {
                                Model.objM[i].objGroupNr_S1 = Model.lastMicrobeGroupNr_S1;
                                Model.objM[i].SetMicrobeColor_byColorIndex(colorIdx);
                                Model.objM[i].iActMethod = iActMethodIdx;
                                Model.objM[i].iActMode = (interactionMode)iActModeIdx;
                                Model.objM[i].matRefNr = matIndex;
                            }

                            // Links created with the new wires have their angles reset.
                            for (int i = lastLink + 1; i <= Model.lastLink; i++)
                            {
                                Model.objK[i].ResetAngle();
                            }
                            break;
                        case 19:
                            // The straight core gets e0 elements for each lay length the axis
                            // spans. With axis 0.3, SL 0.15 and e0 20 the ratio is 2 and the core
                            // gets 40 elements; the int cast drops any fraction.
                            double axisLength = Model.calc3D.Distance_Point_Point(pt1, pt2);
                            double layRatio = axisLength / SL;
                            int coreElements = (int)(layRatio * elementsPerSL);
                            Draht.CreateDrahtLine(pt1, pt2, coreElements, wd0, ro, Emodul, G, c, c_);
                            // Inner layer: 6 helices at radius wd0 + wd1, evenly spaced from 0°.
                            // With wd0 = 0.005 the radius is 0.01.
                            radius = wd0 + wd1;
                            for (int i = 1; i <= innerCount; i++)
                            {
                                double alfa3 = (i - 1) * 2.0 * Math.PI / innerCount;
                                CreateDrahtHelix.CreateWireHelix(pt1, pt2, SL, SR, radius, innerElements, wd1, alfa3, ro, Emodul, G, c, c_);
                            }

                            // With 6 inner and 12 outer filaments the else branch applies, adding
                            // wd1 + wd2 to the inner radius: 0.01 + 0.005 + 0.005 = 0.02 for wd0 =
                            // 0.005.
                            if (outerCount == innerCount)
                            {
                                radius = Math.Sqrt(wd0 * wd0 + 2.0 * wd0 * wd1) + Math.Sqrt(wd2 * wd2 + 2.0 * wd1 * wd2);
                            }
                            else
                            {
                                radius = radius + wd1 + wd2;
                            }

                            for (int i = 1; i <= outerCount; i++)
                            {
                                // The 12 outer helices start half a step late, at 15°, 45°, …,
                                // 345°.
                                double alfa4 = (i - 0.5) * 2.0 * Math.PI / outerCount;
                                CreateDrahtHelix.CreateWireHelix(pt1, pt2, SL, SR, radius, outerElements, wd2, alfa4, ro, Emodul, G, c, c_);
                            }

                            // The new wires are tagged the same way as in the 9-filament case,
                            // under one fresh group number.
                            newLastMicrobe = Model.lastMicrobe;
                            Model.lastMicrobeGroupNr_S1++;
                            for (int i = lastMicrobe + 1; i <= newLastMicrobe; i++)
                            {
                                Model.objM[i].objGroupNr_S1 = Model.lastMicrobeGroupNr_S1;
                                Model.objM[i].SetMicrobeColor_byColorIndex(colorIdx);
                                Model.objM[i].iActMethod = iActMethodIdx;
                                Model.objM[i].iActMode = (interactionMode)iActModeIdx;
                                Model.objM[i].matRefNr = matIndex;
                            }

                            for (int i = lastLink + 1; i <= Model.lastLink; i++)
                            {
                                Model.objK[i].ResetAngle();
                            }
                            break;
                    }
                }

                // Inside this block flag is false only after an unsupported count, which leaves
                // the dialog open for another choice.
                if (flag)
                {
                    Close();
                }
            }
        }
    }
}
