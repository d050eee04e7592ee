/*
 * Dialog for building a plain-weave fabric of wire elements: it collects a corner point, the count
 * and spacing of warp and weft yarns, a yarn diameter and elements per spacing, then creates the
 * yarns in the model. Each length field is converted on Leave from the dialog's chosen unit system
 * into the model's calculation system, and setupAllText converts back for display, so stored
 * values always stay in calculation units. Material values come from a separate
 * filament-properties dialog, and the indicator check box it sets gates OK. On OK every field is
 * re-read and the static CreateGewebe calls CreateGarn once per yarn. It then uses the model
 * counters captured before creation to restyle only the new bodies and links.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// Dialog that builds a fabric (Gewebe) in plain weave: warp yarns (Kette) along +y and weft
    /// yarns (Schuss) along +x in the plane z = z1, starting at point 1. Each yarn is a chain of wire
    /// elements that passes over and under the crossing yarns, one yarn diameter apart at every
    /// crossing.
    /// </summary>
    public class CreateDrahtGewebe : Form
    {
        private IContainer components;
        private CheckBox checkBox_MatDat;
        private Button btn_Material;
        private Label label18;
        private TextBox fld_e0;
        private Label label9;
        private TextBox txt_dGarn;
        private TextBox fld_YarnDiam;
        private Label label8;
        private TextBox fld_aS;
        private TextBox fld_nS;
        private Label label6;
        private TextBox fld_aK;
        private TextBox fld_nK;
        private Label label5;
        private TextBox txt_unit_a;
        private Label label12;
        private Label label11;
        private Label label16;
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

        public CreateDrahtGewebe()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filled from Model at load and not read elsewhere in this class.
        /// </summary>
        private string[] unitsystem = new string[3];
        /// <summary>
        /// Index into cbo_UnitSystem's three entries; it is both the display unit system and the
        /// source system when parsing fields.
        /// </summary>
        private int dlgUnitSystem;
        /// <summary>
        /// The corner point, aK, aS and dGarn are held in the model's calculation system, never in
        /// dialog units.
        /// </summary>
        private ext3D pt1;
        /// <summary>
        /// e0 is the number of wire elements per spacing, so a yarn with five crossings and e0 = 4
        /// gets 20 elements.
        /// </summary>
        private int nK, nS, e0;
        private double aK, aS, dGarn;
        private double ro, Emodul, G, iActC1, iActC2;
        private int iActModeIdx, iActMethodIdx;
        private int matIndex, colorIdx;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            checkBox_MatDat = new CheckBox();
            btn_Material = new Button();
            label18 = new Label();
            fld_e0 = new TextBox();
            label9 = new Label();
            txt_dGarn = new TextBox();
            fld_YarnDiam = new TextBox();
            label8 = new Label();
            fld_aS = new TextBox();
            fld_nS = new TextBox();
            label6 = new Label();
            fld_aK = new TextBox();
            fld_nK = new TextBox();
            label5 = new Label();
            txt_unit_a = new TextBox();
            label12 = new Label();
            label11 = new Label();
            label16 = new Label();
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
            SuspendLayout();
            checkBox_MatDat.Appearance = Appearance.Button;
            checkBox_MatDat.BackColor = Color.Salmon;
            checkBox_MatDat.Enabled = false;
            checkBox_MatDat.FlatAppearance.BorderColor = SystemColors.Control;
            checkBox_MatDat.FlatAppearance.BorderSize = 0;
            checkBox_MatDat.FlatAppearance.CheckedBackColor = Color.MediumAquamarine;
            checkBox_MatDat.FlatAppearance.MouseDownBackColor = SystemColors.Control;
            checkBox_MatDat.FlatStyle = FlatStyle.Flat;
            checkBox_MatDat.Location = new Point(352, 241);
            checkBox_MatDat.Name = "checkBox_MatDat";
            checkBox_MatDat.Size = new Size(6, 23);
            checkBox_MatDat.TabIndex = 342;
            checkBox_MatDat.UseVisualStyleBackColor = false;
            btn_Material.Location = new Point(109, 240);
            btn_Material.Name = "btn_Material";
            btn_Material.Size = new Size(244, 25);
            btn_Material.TabIndex = 341;
            btn_Material.Text = "Filament Properties...";
            btn_Material.UseVisualStyleBackColor = true;
            btn_Material.Click += new EventHandler(btn_MaterialData_Click);
            label18.AutoSize = true;
            label18.Location = new Point(12, 246);
            label18.Name = "label18";
            label18.Size = new Size(87, 13);
            label18.TabIndex = 340;
            label18.Text = "Properties ..........";
            fld_e0.Location = new Point(109, 202);
            fld_e0.Name = "fld_e0";
            fld_e0.Size = new Size(40, 20);
            fld_e0.TabIndex = 334;
            fld_e0.Leave += new EventHandler(fld_e0_Leave);
            label9.AutoSize = true;
            label9.Location = new Point(12, 205);
            label9.Name = "label9";
            label9.Size = new Size(91, 13);
            label9.TabIndex = 350;
            label9.Text = "Elemente pro Abst.";
            txt_dGarn.BackColor = SystemColors.Control;
            txt_dGarn.BorderStyle = BorderStyle.None;
            txt_dGarn.Location = new Point(195, 183);
            txt_dGarn.Name = "txt_dGarn";
            txt_dGarn.ReadOnly = true;
            txt_dGarn.Size = new Size(35, 13);
            txt_dGarn.TabIndex = 347;
            txt_dGarn.TabStop = false;
            txt_dGarn.Text = "[m]";
            fld_YarnDiam.Location = new Point(109, 180);
            fld_YarnDiam.Name = "fld_YarnDiam";
            fld_YarnDiam.Size = new Size(80, 20);
            fld_YarnDiam.TabIndex = 345;
            fld_YarnDiam.Leave += new EventHandler(fld_YarnDiam_Leave);
            label8.AutoSize = true;
            label8.Location = new Point(12, 183);
            label8.Name = "label8";
            label8.Size = new Size(74, 13);
            label8.TabIndex = 344;
            label8.Text = "Yarn Diameter";
            fld_aS.Location = new Point(164, 148);
            fld_aS.Name = "fld_aS";
            fld_aS.Size = new Size(66, 20);
            fld_aS.TabIndex = 331;
            fld_aS.Leave += new EventHandler(fld_aS_Leave);
            fld_nS.Location = new Point(109, 148);
            fld_nS.Name = "fld_nS";
            fld_nS.Size = new Size(50, 20);
            fld_nS.TabIndex = 330;
            fld_nS.Leave += new EventHandler(fld_nS_Leave);
            label6.AutoSize = true;
            label6.Location = new Point(12, 151);
            label6.Name = "label6";
            label6.Size = new Size(92, 13);
            label6.TabIndex = 329;
            label6.Text = "Weft (Schuss) ....";
            fld_aK.Location = new Point(164, 126);
            fld_aK.Name = "fld_aK";
            fld_aK.Size = new Size(66, 20);
            fld_aK.TabIndex = 328;
            fld_aK.Leave += new EventHandler(fld_aK_Leave);
            fld_nK.Location = new Point(109, 126);
            fld_nK.Name = "fld_nK";
            fld_nK.Size = new Size(50, 20);
            fld_nK.TabIndex = 327;
            fld_nK.Leave += new EventHandler(fld_nK_Leave);
            label5.AutoSize = true;
            label5.Location = new Point(12, 129);
            label5.Name = "label5";
            label5.Size = new Size(89, 13);
            label5.TabIndex = 326;
            label5.Text = "Warp (Kette) ......";
            txt_unit_a.BackColor = SystemColors.Control;
            txt_unit_a.BorderStyle = BorderStyle.None;
            txt_unit_a.Location = new Point(232, 110);
            txt_unit_a.Name = "txt_unit_a";
            txt_unit_a.ReadOnly = true;
            txt_unit_a.Size = new Size(35, 13);
            txt_unit_a.TabIndex = 325;
            txt_unit_a.TabStop = false;
            txt_unit_a.Text = "[m]";
            label12.AutoSize = true;
            label12.Location = new Point(164, 110);
            label12.Name = "label12";
            label12.Size = new Size(45, 13);
            label12.TabIndex = 324;
            label12.Text = "Abstand";
            label11.AutoSize = true;
            label11.Location = new Point(109, 110);
            label11.Name = "label11";
            label11.Size = new Size(40, 13);
            label11.TabIndex = 323;
            label11.Text = "Anzahl";
            label16.AutoSize = true;
            label16.Location = new Point(12, 63);
            label16.Name = "label16";
            label16.Size = new Size(69, 13);
            label16.TabIndex = 318;
            label16.Text = "Gewebe-Ecke";
            btnCancel.Location = new Point(109, 286);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(163, 25);
            btnCancel.TabIndex = 309;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnOK.Location = new Point(278, 286);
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
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(371, 327);
            ControlBox = false;
            Controls.Add(checkBox_MatDat);
            Controls.Add(btn_Material);
            Controls.Add(label18);
            Controls.Add(fld_e0);
            Controls.Add(label9);
            Controls.Add(txt_dGarn);
            Controls.Add(fld_YarnDiam);
            Controls.Add(label8);
            Controls.Add(fld_aS);
            Controls.Add(fld_nS);
            Controls.Add(label6);
            Controls.Add(fld_aK);
            Controls.Add(fld_nK);
            Controls.Add(label5);
            Controls.Add(txt_unit_a);
            Controls.Add(label12);
            Controls.Add(label11);
            Controls.Add(label16);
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
            Name = "CreateDrahtGewebe";
            StartPosition = FormStartPosition.CenterScreen;
            Text = " Create Fabric (Gewebe)";
            TopMost = true;
            Load += new EventHandler(Gewebe_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Defaults are written before setupAllVariables and setupAllText, which turn them into the
        /// displayed text. The yarn diameter is the default of the yarn dialog, five diameters
        /// apart.
        /// </summary>
        private void Gewebe_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex below can raise SelectedIndexChanged, which displays the
            // still-zero counts; the setup calls at the end overwrite that text.
            unitsystem = Model.unitSystem_model_Text;
            dlgUnitSystem = Model.Pref_userUnitSystem;
            cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;

            // The defaults are in calculation units and are converted only when displayed.
            nK = 5;
            nS = 5;
            dGarn = 2E-02;
            aK = 1E-01;
            aS = 1E-01;
            e0 = 4;

            setupAllVariables();
            setupAllUnits();
            setupAllText();
        }

        /// <summary>
        /// Default material values as in the yarn dialog; OK is refused until the material dialog
        /// has set them, which sets the indicator.
        /// </summary>
        private void setupAllVariables()
        {
            // G = E/3 matches G = E/(2(1+ν)) with ν = 0.5. For example, E = 0.04 gives G ≈ 0.0133.
            ro = 318.0E-03;
            Emodul = 40.0E-03;
            G = Emodul / 3;
            iActModeIdx = 1;
            iActMethodIdx = 6;
            iActC1 = 01.0E-02;
            iActC2 = 01.0E-02;
            checkBox_MatDat.Checked = false;
        }

        private void setupAllUnits()
        {
            // Indices 1 and 2 both show centimetres; any other value leaves the labels unchanged.
            switch (dlgUnitSystem)
            {
                case 0:
                    txt_unit_x.Text = "[m]";
                    txt_unit_y.Text = "[m]";
                    txt_unit_z.Text = "[m]";
                    txt_unit_a.Text = "[m]";
                    txt_dGarn.Text = "[m]";
                    break;
                case 1:
                    txt_unit_x.Text = "[cm]";
                    txt_unit_y.Text = "[cm]";
                    txt_unit_z.Text = "[cm]";
                    txt_unit_a.Text = "[cm]";
                    txt_dGarn.Text = "[cm]";
                    break;
                case 2:
                    txt_unit_x.Text = "[cm]";
                    txt_unit_y.Text = "[cm]";
                    txt_unit_z.Text = "[cm]";
                    txt_unit_a.Text = "[cm]";
                    txt_dGarn.Text = "[cm]";
                    break;
            }
        }

        private void setupAllText()
        {
            // The factor converts from the calculation system to the dialog system. The Leave
            // handlers make the same call with the two systems swapped, so a value round-trips.
            var factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);

            // The float cast shortens the displayed digits. Because OK re-parses every box, the
            // stored doubles end up at this float precision.
            fld_x1.Text = ((float)(pt1.x * factor)).ToString();
            fld_y1.Text = ((float)(pt1.y * factor)).ToString();
            fld_z1.Text = ((float)(pt1.z * factor)).ToString();

            fld_nK.Text = nK.ToString();
            fld_aK.Text = ((float)(aK * factor)).ToString();
            fld_nS.Text = nS.ToString();
            fld_aS.Text = ((float)(aS * factor)).ToString();
            fld_YarnDiam.Text = ((float)(dGarn * factor)).ToString();
            fld_e0.Text = e0.ToString();
        }

        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the display changes. Stored values keep their calculation-system numbers and
            // are shown in the new units.
            dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
            setupAllUnits();
            setupAllText();
        }

        private void fld_x1_Leave(object sender, EventArgs e)
        {
            // Unparsable text leaves the previous value stored and the box unchanged, so box and
            // stored value can then disagree.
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

        private void fld_aK_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_aK.Text, out var r))
            {
                aK = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            }
        }

        private void fld_aS_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_aS.Text, out var r))
            {
                aS = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            }
        }

        private void fld_YarnDiam_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_YarnDiam.Text, out var r))
            {
                dGarn = r * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            }
        }

        /// <summary>
        /// The counts are unitless, so they are stored without conversion.
        /// </summary>
        private void fld_nK_Leave(object sender, EventArgs e)
        {
            // There is no range check. A zero or negative count makes the yarn loops in
            // CreateGewebe or CreateGarn run zero times.
            if (int.TryParse(fld_nK.Text, out var r))
            {
                nK = r;
            }
        }

        private void fld_nS_Leave(object sender, EventArgs e)
        {
            if (int.TryParse(fld_nS.Text, out var r))
            {
                nS = r;
            }
        }

        private void fld_e0_Leave(object sender, EventArgs e)
        {
            if (int.TryParse(fld_e0.Text, out var r))
            {
                e0 = r;
            }
        }

        private void btn_MaterialData_Click(object sender, EventArgs e)
        {
            // The current values are passed by ref as starting values. The results are read back
            // from the dialog's properties however it was closed.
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
            // The indicator is set only when density, E, G and C1 are all strictly positive.
            if (ro > 0.0 && Emodul > 0.0 && G > 0.0 && iActC1 > 0.0)
            {
                checkBox_MatDat.Checked = true;
            }
            else
            {
                checkBox_MatDat.Checked = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without creating anything; edits made so far are discarded with the form.
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK is refused until the material dialog has returned positive density, moduli and
            // first interaction constant, which sets the indicator check box (as in CreateYarn).
            if (!checkBox_MatDat.Checked)
            {
                MessageBox.Show(null, "Filament Properties are not set!", "Information", MessageBoxButtons.OK);
                return;
            }

            // All inputs are re-read from the text boxes, because OK can be clicked without the
            // last edited box ever losing focus.
            fld_x1_Leave(fld_x1, e);
            fld_y1_Leave(fld_y1, e);
            fld_z1_Leave(fld_z1, e);
            fld_nK_Leave(fld_nK, e);
            fld_aK_Leave(fld_aK, e);
            fld_nS_Leave(fld_nS, e);
            fld_aS_Leave(fld_aS, e);
            fld_YarnDiam_Leave(fld_YarnDiam, e);
            fld_e0_Leave(fld_e0, e);
            // pt1 is marked in use before it is handed to CreateGewebe.
            pt1.inUse = true;

            // The material index and colour are whatever the material dialog last returned, since
            // the OK gate ensures it has run.
            CreateGewebe(pt1, nK, aK, nS, aS, dGarn, e0, ro, Emodul, G, iActC1, iActC2,
                         colorIdx, iActMethodIdx, iActModeIdx, matIndex);
            Close();
        }

        /// <summary>
        /// Builds the fabric: nK warp yarns along +y, aK apart in x, and nS weft yarns along +x, aS
        /// apart in y, all crossing in the plane z = p1.z; warp i crosses weft j at
        /// (p1.x + i·aK, p1.y + j·aS). A yarn runs half a spacing past the outer crossings and
        /// follows z = ±dGarn/2·cos, over at one crossing and under at the next; warp i lies on top
        /// of weft j when i + j is even. Each yarn gets e0 elements per spacing. All new bodies
        /// form one S1 group with colour, interaction and material; the bend angles of the new
        /// links are taken as their rest angles.
        /// </summary>
        public static void CreateGewebe(ext3D p1, int nK, double aK, int nS, double aS, double dGarn, int e0,
                                        double ro, double Emodul, double G, double C1, double C2,
                                        int colorIdx, int iActMethodIdx, int iActModeIdx, int matIndex)
        {
            int i, j;
            // These counters mark where the new bodies and links begin; everything created below
            // gets higher indices.
            int lastMicrobe = Model.lastMicrobe;
            int lastLink = Model.lastLink;
            ext3D p0;
            double A;

            // warp yarns (Kette)
            for (i = 0; i < nK; i++)
            {
                p0 = new ext3D(p1.x + i * aK, p1.y, p1.z);
                // Warp i has amplitude (d/2)(−1)^i and weft j has −(d/2)(−1)^j. At crossing (i, j)
                // the warp sits at (d/2)(−1)^(i+j) and the weft at the negative of that, so the
                // two are always one diameter apart. For example, at (0, 0) the warp is at +d/2
                // and the weft at −d/2.
                A = ((i % 2) == 0) ? 0.5 * dGarn : -0.5 * dGarn;
                CreateGarn(p0, false, nS, aS, A, e0, dGarn, ro, Emodul, G, C1, C2);
            }
            // weft yarns (Schuss), on the other side of each crossing
            for (j = 0; j < nS; j++)
            {
                // Weft yarns start at the same x as warp 0 and step in y. CreateGarn then runs
                // them along +x across the nK warp positions.
                p0 = new ext3D(p1.x, p1.y + j * aS, p1.z);
                A = ((j % 2) == 0) ? -0.5 * dGarn : 0.5 * dGarn;
                CreateGarn(p0, true, nK, aK, A, e0, dGarn, ro, Emodul, G, C1, C2);
            }

            // Everything added lies between the counters captured before creation and their
            // current values, so only the new objects are changed.
            int newLastMicrobe = Model.lastMicrobe;
            // One S1 group number is taken for the whole fabric, while each yarn keeps its own
            // objGroupNr from CreateGarn.
            Model.lastMicrobeGroupNr_S1++;
            // This assumes the new bodies occupy the contiguous indices lastMicrobe+1 through
            // newLastMicrobe.
            for (i = lastMicrobe + 1; i <= newLastMicrobe; i++)
            {
                Model.objM[i].objGroupNr_S1 = Model.lastMicrobeGroupNr_S1;
                Model.objM[i].SetMicrobeColor_byColorIndex(colorIdx);
                Model.objM[i].iActMethod = iActMethodIdx;
                Model.objM[i].iActMode = (interactionMode)iActModeIdx;
                Model.objM[i].matRefNr = matIndex;
            }

            for (i = lastLink + 1; i <= Model.lastLink; i++)
            {
                Model.objK[i].ResetAngle();
            }
            // Views are refreshed once, after all yarns and their attributes are in place.
            Model.UpdateAllViews();
        }

        /// <summary>
        /// One yarn as a chain of nCross·e0 wire elements. p0 is its first crossing; the yarn runs
        /// along +x (alongX) or +y from half a spacing a before it to half a spacing after the last
        /// of nCross crossings, at height p0.z + A·cos, so it is at p0.z ± A at the crossings, the
        /// sign changing from one crossing to the next. Stiffnesses per element as in
        /// CreateDrahtHelix.CreateWireHelix.
        /// </summary>
        private static void CreateGarn(ext3D p0, bool alongX, int nCross, double a, double A, int e0, double dGarn,
                                       double ro, double Emodul, double G, double C1, double C2)
        {
            bool connect = false;
            int i;
            // The yarn spans t from −0.5 to nCross − 0.5. With nCross = 5 and e0 = 4, n = 20 and
            // crossings fall at t = 0..4, which is i = 2, 6, 10, 14, 18. With an odd e0, t is
            // never an integer, so no node lies exactly on a crossing. When n = 0, only the i = 0
            // pass runs and no element is made.
            int n = nCross * e0;
            double t, s, L, Aq, k, J, Iyy;
            ext3D pa, pb;

            // Each yarn takes its own group number even if it ends up with no elements.
            Model.lastMicrobeGroupNr++;
            // The i = 0 pass only computes the starting point and skips element creation, so pa is
            // the previous node from i = 1 on.
            pb = p0;
            for (i = 0; i <= n; i++)
            {
                // t counts spacings from the yarn start, half a spacing before the first crossing
                t = (double)i / e0 - 0.5;
                s = t * a;
                pa = pb;
                // The cosine peaks every two spacings, so the height alternates between +A and −A
                // at consecutive crossings and sits at p0.z halfway between them and at both yarn
                // ends.
                pb = new ext3D(alongX ? p0.x + s : p0.x, alongX ? p0.y : p0.y + s, p0.z + A * Math.Cos(Math.PI * t));
                if (i == 0) continue;

                L = Model.calc3D.Distance_Point_Point(pa, pb);
                // Aq is the circular cross-section area, and k = E·Aq/L is the axial stiffness of
                // this element.
                Aq = dGarn * dGarn * Math.PI / 4;
                k = Emodul * Aq / L;
                // J is E times the area moment πd⁴/64 over L, and Iyy is G times the polar moment
                // πd⁴/32 over L. Both scale with 1/L, so shorter elements are stiffer.
                J = Math.PI * (dGarn * dGarn * dGarn * dGarn) * Emodul / (64 * L);
                Iyy = Math.PI * (dGarn * dGarn * dGarn * dGarn) * G / (32 * L);
                // connect is false for the first element of each yarn and true for every later
                // one.
                Draht.CreateDrahtElement(pa, pb, dGarn, ro, Emodul, C1, C2, k, J, Iyy, 0.1, 0, connect, false);
                // Model.lastMicrobe is read here as the index of the element just created.
                Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;
                connect = true;

                // known wire ends, as in the wire functions
                Model.endOfWire[Model.lastMicrobe] = (i == 1 || i == n);
            }
        }
    }
}
