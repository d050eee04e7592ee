/*
 * Collects the parameters of a wire helix in a dialog and builds the helix as a chain of straight
 * wire elements in the shared Model. On OK, each field is parsed, scaled from the chosen unit
 * system into Model.calcSystem and passed to CreateWireHelix. CreateWireHelix steps a point around
 * a circle and up in z, so each pair of neighbouring points becomes one element made by
 * Draht.CreateDrahtElement. Every element gets the same new group number, and flags in
 * Model.endOfWire mark the first and last element. Two other static builders use the same loop,
 * one overlaying a short helix on a long one and one linking each element to the previous one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// Modal dialog. Draht_Load must run first, because it sets dlgUnitSystem and fills the combo
    /// boxes that btnOK_Click reads.
    /// </summary>
    public class CreateDrahtHelix : System.Windows.Forms.Form
    {
        // hidden Global Data ..
        int dlgUnitSystem;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox combo_color;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox combo_iActMethod;
        private System.Windows.Forms.ComboBox combo_iActMode;
        private System.Windows.Forms.TextBox txt_C2;
        private System.Windows.Forms.TextBox txt_C1;
        private System.Windows.Forms.ComboBox combo_C2;
        private System.Windows.Forms.ComboBox combo_C1;
        private System.Windows.Forms.TextBox txt_Gmodul;
        private System.Windows.Forms.TextBox txt_Emodul;
        private System.Windows.Forms.TextBox txt_density;
        private System.Windows.Forms.TextBox txt_diam;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox fld_Gmodul;
        private System.Windows.Forms.TextBox fld_Emodul;
        private System.Windows.Forms.TextBox fld_density;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox fld_diam;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox fld_nElem;
        private System.Windows.Forms.TextBox fld_z2;
        private System.Windows.Forms.TextBox fld_y2;
        private System.Windows.Forms.TextBox fld_x2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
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
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbo_UnitSystem;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox fld_SL;
        private System.Windows.Forms.TextBox txt_SL;
        private System.Windows.Forms.TextBox fld_HelixDiam;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txt_HelixDiam;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox3;


        #region Start and Exit

        public CreateDrahtHelix()
        {
            InitializeComponent();
        }


        string[] unitsystem = new string[3];
        /// <summary>
        /// Setting SelectedIndex away from its initial -1 raises SelectedIndexChanged, which
        /// already refreshes the unit labels. A preference outside 0..2 makes the assignment throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void Draht_Load(object sender, EventArgs e)
        {
            // get system units
            unitsystem = Model.unitSystem_model_Text;
            dlgUnitSystem = Model.Pref_userUnitSystem;
            cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;


            setupAllVariables();
            setupAllUnits();
        }

        /// <summary>
        /// Fills the combo boxes from Model's text tables, up to each table's last_* count. Calling
        /// it again would add the items a second time.
        /// </summary>
        private void setupAllVariables()
        {
            for (int i = 0; i < Model.last_iActConstTextItem; ++i)
            {
                this.combo_C1.Items.Add(Model.iActConst_Text[i]);
            }

            for (int i = 0; i < Model.last_iActModeText; ++i)
            {
                this.combo_iActMode.Items.Add(Model.iActMode_Text[i]);
            }

            for (int i = 0; i < Model.last_iActMethodText; ++i)
            {
                this.combo_iActMethod.Items.Add(Model.iActMethod_Text[i]);
            }
        }


        /// <summary>
        /// Only rewrites the unit labels. Any index other than 0, 1 or 2 leaves them as they are.
        /// </summary>
        private void setupAllUnits()
        {
            switch (dlgUnitSystem)
            {
                case 0:  // "m-kg-s  system";
                    txt_unit_x.Text = "[m]";
                    txt_unit_y.Text = "[m]";
                    txt_unit_z.Text = "[m]";
                    txt_diam.Text = "[m]";
                    txt_SL.Text = "[m]";
                    txt_HelixDiam.Text = "[m]";
                    txt_density.Text = "[kg/m3]";
                    txt_Emodul.Text = "[N/m2]";
                    txt_Gmodul.Text = "[N/m2]";
                    break;
                case 1: // "cm-g-µs  system";
                    txt_unit_x.Text = "[cm]";
                    txt_unit_y.Text = "[cm]";
                    txt_unit_z.Text = "[cm]";
                    txt_diam.Text = "[cm]";
                    txt_SL.Text = "[cm]";
                    txt_HelixDiam.Text = "[cm]";
                    txt_density.Text = "[g/cm3]";
                    txt_Emodul.Text = "[g/cm µs2]";
                    txt_Gmodul.Text = "[g/cm µs2]";
                    break;
                case 2: // "cm-g-s  system";
                    txt_unit_x.Text = "[cm]";
                    txt_unit_y.Text = "[cm]";
                    txt_unit_z.Text = "[cm]";
                    txt_diam.Text = "[cm]";
                    txt_SL.Text = "[cm]";
                    txt_HelixDiam.Text = "[cm]";
                    txt_density.Text = "[g/cm3]";
                    txt_Emodul.Text = "[g/cm s2]";
                    txt_Gmodul.Text = "[g/cm s2]";
                    break;
            }
        }

        /// <summary>
        /// Numbers already typed in are not converted. At OK they are simply read in the newly
        /// chosen system.
        /// </summary>
        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            dlgUnitSystem = this.cbo_UnitSystem.SelectedIndex;
            setupAllUnits();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Create 

        /// <summary>
        /// Fields that fail to parse keep their default of 0, or 1 for SR. Lengths use conversion
        /// code 3, density code 13 and both moduli code 16.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // define variables
            ext3D p1, p2;
            p1.x = 0; p1.y = 0; p1.z = 0;
            p2.x = 0; p2.y = 0; p2.z = 0;
            p1.inUse = true;
            p2.inUse = true;

            double v1, SL = 0, H_diam = 0, W_diam = 0, ro = 0, Emodul = 0, G = 0, C1 = 0, C2 = 0, phi = 0;
            int nElem_SL = 0, SR = 1;

            // get fields...
            if (Double.TryParse(fld_x1.Text, out v1)) p1.x = v1 * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            if (Double.TryParse(fld_y1.Text, out v1)) p1.y = v1 * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            if (Double.TryParse(fld_z1.Text, out v1)) p1.z = v1 * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);

            if (Double.TryParse(fld_x2.Text, out v1)) p2.x = v1 * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            if (Double.TryParse(fld_y2.Text, out v1)) p2.y = v1 * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            if (Double.TryParse(fld_z2.Text, out v1)) p2.z = v1 * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);

            if (Double.TryParse(fld_SL.Text, out v1)) SL = v1 * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            if (Double.TryParse(fld_HelixDiam.Text, out v1)) H_diam = v1 * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            int v2;
            if (Int32.TryParse(fld_nElem.Text, out v2)) nElem_SL = v2;
            if (Double.TryParse(fld_diam.Text, out v1)) W_diam = v1 * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
            if (Double.TryParse(fld_density.Text, out v1)) ro = v1 * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 13);
            if (Double.TryParse(fld_Emodul.Text, out v1)) Emodul = v1 * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16);
            if (Double.TryParse(fld_Gmodul.Text, out v1)) G = v1 * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16);

            switch (this.combo_iActMethod.SelectedIndex)
            {
                case 1:  //springVarLength:
                    break;
                case 2:   //spring_E:
                    break;
                case 3:   // spring_NoAction:
                    break;
                case 4:   //spring_E_rel_to_1m:
                    break;
                case 5:   //spring_E_rel_to_1m_c_lin:
                    break;
                case 6:   //spring_E_c_lin:
                    break;
                case 7:   //spring_E_rel_c_lin:
                    break;
                default:
                    break;
            }

            switch (this.combo_iActMode.SelectedIndex)
            {
                case 0:   //iAct_default_segment
                    break;
                case 1:   //iAct_default_wire:
                    break;
                case 2:    //iAct_default_axial_wire:  !! not used !!
                    break;
                default:
                    break;
            }

            // Index n from 1 to 9 gives C1 = 10^-(n-1); for example, index 3 gives 1e-2. Index 0
            // or no selection leaves C1 at 0, and C2 and phi are always 0 from this dialog.
            switch (this.combo_C1.SelectedIndex)
            {
                case 1:   //lin_1:
                    C1 = 1.0;
                    break;
                case 2:   //lin_2:
                    C1 = 1.0e-1;
                    break;
                case 3:   //lin_3:
                    C1 = 1.0e-2;
                    break;
                case 4:   //lin_4:
                    C1 = 1.0e-3;
                    break;
                case 5:   //lin_5:
                    C1 = 1.0e-4;
                    break;
                case 6:   //lin_6:
                    C1 = 1.0e-5;
                    break;
                case 7:   //lin_7:
                    C1 = 1.0e-6;
                    break;
                case 8:   //lin_8:
                    C1 = 1.0e-7;
                    break;
                case 9:   //lin_9:
                    C1 = 1.0e-8;
                    break;
            }
            CreateWireHelix(p1, p2, SL, SR, H_diam, nElem_SL, W_diam, phi, ro, Emodul, G, C1, C2);
            // CreateWireHelix has just incremented Model.lastMicrobeGroupNr, so this acts on the
            // group of elements that was just created.
            Model.objK[0].Transform_NBT_2_CTR120(Model.lastMicrobeGroupNr, 1);
            Close();
        }

        /// <summary>
        /// SR multiplies the angle step, so -1 turns the helix the other way, and phi is its start
        /// angle. SL and nElem_SL must be positive: SL = 0 divides by zero, and nElem_SL = 0 makes
        /// the angle step infinite.
        /// </summary>
        public static void CreateWireHelix(ext3D p1, ext3D p2, double SL, int SR, double H_diam, int nElem_SL,
                                double W_diam, double phi, double ro,
                                double Emodul, double G, double C1, double C2)
        {
            // first object already created
            bool firstObject = false;

            // increase instance number of microbe and scene object counters
            Model.lastMicrobeGroupNr++;
            int i, j;

            // Zerlegung in SL - Abschnitt
            double Distance = Model.calc3D.Distance_Point_Point(p1, p2);
            // Counts elements over the whole axis length, cut down to a whole number. Example:
            // nElem_SL = 6, SL = 6 and a distance of 12 give j = 12 elements, or two turns.
            j = (int)((nElem_SL * Distance) / SL);

            double L, A, k, J, Iyy, alphaDrehfeder, cKreiselektorFriction, phi2;
            // Each turn is split into nElem_SL chords of 2·d_phi. With nElem_SL = 6, d_phi = 30°
            // and d_alpha = 60°.
            double d_phi = Math.PI / nElem_SL;
            double d_alpha = 2 * d_phi;
            double rHalbe = 0.5 * H_diam;
            // The end points lie on radius rHalbe/cos(d_phi), so each chord's midpoint lies at
            // rHalbe from the axis. The chords touch the circle of diameter H_diam. Example:
            // H_diam = 2 gives rmid ≈ 1.155.
            double rmid = rHalbe / Math.Cos(d_phi);
            double d_h = SL / (double)(nElem_SL);
            // The chord length is 2·rmid·sin(d_phi) = 2·rHalbe·tan(d_phi). Combined with the rise
            // d_h, it gives the true element length L. Example: H_diam = 2, SL = 6 and 6 elements
            // give a ≈ 1.155, d_h = 1 and L ≈ 1.528.
            double a_laenge = 2 * (rHalbe * Math.Tan(d_phi));
            L = Math.Sqrt(a_laenge * a_laenge + d_h * d_h);

            // Elemente einlesen
            for (i = 1; i <= j; i++)
            {
                // Element i runs from angle step i-1 to step i and from height (i-1)·d_h to i·d_h
                // above p1. Each new element therefore starts exactly where the previous one
                // ended.
                phi2 = phi + SR * (i - 1) * d_alpha;
                ext3D p1rel;
                p1rel.x = p1.x + rmid * Math.Cos(phi2);
                p1rel.y = p1.y + rmid * Math.Sin(phi2);
                p1rel.z = p1.z + ((i - 1) * d_h);
                p1rel.inUse = true;

                phi2 = phi + SR * (i) * d_alpha;
                ext3D p2rel;
                p2rel.x = p1.x + rmid * Math.Cos(phi2);
                p2rel.y = p1.y + rmid * Math.Sin(phi2);
                p2rel.z = p1.z + (i * d_h);
                p2rel.inUse = true;

                // A is the round wire cross-section, and k = E·A/L is the axial stiffness of one
                // element.
                A = W_diam * W_diam * Math.PI / 4;
                k = Emodul * A / L;

                cKreiselektorFriction = 0.1;  // not active
                alphaDrehfeder = 0;           // not active
                // J is the bending stiffness E·I/L, with I = π·d⁴/64. Iyy is the torsional
                // stiffness G·Ip/L, with polar moment Ip = π·d⁴/32.
                J = Math.PI * (W_diam * W_diam * W_diam * W_diam) * Emodul / (64 * L);
                Iyy = Math.PI * (W_diam * W_diam * W_diam * W_diam) * G / (32 * L);
                // The first call gets firstObject = false and all later calls get true.
                Draht.CreateDrahtElement(p1rel, p2rel, W_diam, ro, Emodul, C1, C2, k, J, Iyy, cKreiselektorFriction, alphaDrehfeder, firstObject, false);
                // These writes use Model.lastMicrobe as it stands after CreateDrahtElement, so
                // they must come after that call.
                Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;
                firstObject = true;  // means create only one object structure, green

                //  set known end points ...  important for iBehaviour() fuction ...
                if (i == 1)
                {
                    // When j = 1, this branch marks the single element, and the i == j branch is
                    // never reached.
                    Model.endOfWire[Model.lastMicrobe] = true;  // a known wire end
                }
                else if (i == j)
                {
                    Model.endOfWire[Model.lastMicrobe] = true;  // a known wire end
                }
                else
                {
                    Model.endOfWire[Model.lastMicrobe] = false;  // an unknown wire end
                }
            }
            Model.UpdateAllViews();
        }


        /// <summary>
        /// All elements share index i, rise d_h_L per element and use the long helix's element
        /// count j. Positions are built from the origin, and p1 and p2 only provide their distance.
        /// </summary>
        public static void CreateWireDoubleHelix(ext3D p1, ext3D p2, double SL_S, int SR_S, double H_diam_S, int nElem_SL_S, double phi_S,
                                      double SL_L, int SR_L, double H_diam_L, int nElem_SL_L, double phi_L,
                                      double W_diam, double ro, double Emodul, double G, double C1, double C2)
        {
            // first object already created
            bool firstObject = false;

            // increase instance number of microbe and scene object counters
            Model.lastMicrobeGroupNr++;
            int i, j;

            // Zerlegung in SL - Abschnitt
            double Distance = Model.calc3D.Distance_Point_Point(p1, p2);
            j = (int)((nElem_SL_L * Distance) / SL_L);

            double L, A, k, J, Iyy, alphaDrehfeder, cKreiselektorFriction;
            double phi3, phi4;

            double d_phi_L = Math.PI / nElem_SL_L;
            double d_alpha_L = 2 * d_phi_L;
            double rHalbe_L = 0.5 * H_diam_L;
            double rmid_L = rHalbe_L / Math.Cos(d_phi_L);
            double d_h_L = SL_L / (double)(nElem_SL_L);
            double a_laenge_L = 2 * (rHalbe_L * Math.Tan(d_phi_L));

            // Scales the short helix's angle step so that it turns SL_L/SL_S times per long turn.
            // Example: SL_L = 10, SL_S = 2 and 20 elements give 20 elements per long turn and 4
            // per short turn, or 5 short turns per long turn.
            double d_phi_S = Math.PI / ((SL_S / SL_L) * nElem_SL_L);
            double d_alpha_S = 2 * d_phi_S;
            double rHalbe_S = 0.5 * H_diam_S;
            double rmid_S = rHalbe_S / Math.Cos(d_phi_S);
            ext3D p3Helix_S, p4Helix_S;

            // Elemente einlesen
            for (i = 1; i <= j; i++)
            {
                // kurze Helix
                phi3 = phi_S + SR_S * (i - 1) * d_alpha_S;
                p3Helix_S.x = (rmid_S * Math.Cos(phi3));
                p3Helix_S.y = (rmid_S * Math.Sin(phi3));
                phi4 = phi_S + SR_S * (i) * d_alpha_S;
                p4Helix_S.x = (rmid_S * Math.Cos(phi4));
                p4Helix_S.y = (rmid_S * Math.Sin(phi4));

                // lange Helix
                phi3 = phi_L + SR_L * (i - 1) * d_alpha_L;
                // Adds the long-helix offset to the short-helix point, so the wire follows the
                // short helix wound around the long one.
                p3Helix_S.x = p3Helix_S.x + (rmid_L * Math.Cos(phi3));
                p3Helix_S.y = p3Helix_S.y + (rmid_L * Math.Sin(phi3));
                p3Helix_S.z = (i - 1) * d_h_L;
                p3Helix_S.inUse = true;

                phi3 = phi_L + SR_L * (i) * d_alpha_L;
                p4Helix_S.x = p4Helix_S.x + (rmid_L * Math.Cos(phi3));
                p4Helix_S.y = p4Helix_S.y + (rmid_L * Math.Sin(phi3));
                p4Helix_S.z = i * d_h_L;
                p4Helix_S.inUse = true;

                // The overlaid path has no closed-form chord length, so L is measured between the
                // two actual end points.
                L = Model.calc3D.Distance_Point_Point(p3Helix_S, p4Helix_S);
                A = W_diam * W_diam * Math.PI / 4;
                k = Emodul * A / L;

                cKreiselektorFriction = 0.1;  // not active
                alphaDrehfeder = 0;           // not active
                J = Math.PI * (W_diam * W_diam * W_diam * W_diam) * Emodul / (64 * L);
                Iyy = Math.PI * (W_diam * W_diam * W_diam * W_diam) * G / (32 * L);
                Draht.CreateDrahtElement(p3Helix_S, p4Helix_S, W_diam, ro, Emodul, C1, C2, k, J, Iyy, cKreiselektorFriction, alphaDrehfeder, firstObject, false);
                Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;
                firstObject = true;

                //  set known end points ...  important for iBehaviour() fuction ...
                if (i == 1)
                {
                    Model.endOfWire[Model.lastMicrobe] = true;  // a known wire end
                }
                else if (i == j)
                {
                    Model.endOfWire[Model.lastMicrobe] = true;  // a known wire end
                }
                else
                {
                    Model.endOfWire[Model.lastMicrobe] = false;  // an unknown wire end
                }
            }
            Model.UpdateAllViews();
        }


        /// <summary>
        /// Builds the same geometry as CreateWireHelix, but every element is created with
        /// firstObject false. From the second element on, it also links each new element to the
        /// previous one.
        /// </summary>
        public static void CreateWireHelix_NNN(ext3D p1, ext3D p2, double SL, int SR, double H_diam, int nElem_SL,
                                double W_diam, double phi, double ro,
                                double Emodul, double G, double C1, double C2)
        {

            // increase instance number of microbe and scene object counters
            Model.lastMicrobeGroupNr++;

            // where the links should be created ?
            bool createLink;
            // for loops ...
            int i, j, n;


            // Zerlegung in SL - Abschnitt
            double Distance = Model.calc3D.Distance_Point_Point(p1, p2);
            j = (int)(nElem_SL * Distance / SL);

            double L, A;
            double d_phi = Math.PI / nElem_SL;
            double d_alpha = 2 * d_phi;
            double rHalbe = 0.5 * H_diam;
            double rmid = rHalbe / Math.Cos(d_phi);

            double d_h_2 = SL / (double)(nElem_SL);
            double a_laenge_2 = 2 * (rHalbe * Math.Tan(d_phi));
            L = Math.Sqrt(a_laenge_2 * a_laenge_2 + d_h_2 * d_h_2);

            double cKreiselektorFriction;
            double alphaDrehfeder;

            double J;
            double Iyy;
            double phi_i;
            double phi_j;

            // Elemente einlesen
            for (i = 1; i <= j; i++)
            {
                phi_i = phi + SR * (i - 1) * d_alpha;
                ext3D p1rel;
                p1rel.x = p1.x + rmid * Math.Cos(phi_i);
                p1rel.y = p1.y + rmid * Math.Sin(phi_i);
                p1rel.z = p1.z + ((i - 1) * d_h_2);
                p1rel.inUse = true;

                phi_j = phi + SR * (i) * d_alpha;
                ext3D p2rel;
                p2rel.x = p1.x + rmid * Math.Cos(phi_j);
                p2rel.y = p1.y + rmid * Math.Sin(phi_j);
                p2rel.z = p1.z + (i * d_h_2);
                p2rel.inUse = true;

                A = W_diam * W_diam * Math.PI / 4;
                double k = Emodul * A / L;

                cKreiselektorFriction = 0.1;  // not active
                alphaDrehfeder = 0;           // not active
                // Both rotational stiffnesses are zero here, so elements from this builder get
                // only the axial stiffness k.
                J = 0;
                Iyy = 0;


                Draht.CreateDrahtElement(p1rel, p2rel, W_diam, ro, Emodul, C1, C2, k, Iyy, J, cKreiselektorFriction, alphaDrehfeder, false, false);

                if (i > 1)
                {
                    // Links the newest element to the one created just before it. When the call
                    // reports success, the last three link entries get a third of k each; for
                    // example, k = 300 gives kc = 100 on each.
                    createLink = Model.objK[0].CreateLinkNormal_EXCL120(Model.lastMicrobe, Model.lastMicrobe - 1);
                    if (createLink == true)
                    {
                        for (n = Model.lastLink - 2; n <= Model.lastLink; ++n)
                        {
                            Model.objK[n].kc = k / 3;
                        }
                    }
                }


                // Same rule as in the other builders: the group number and end flags are written
                // for the element that lastMicrobe refers to after creation.
                Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;

                //  set known end points ...  important for iBehaviour() fuction ...
                if (i == 1)
                {
                    Model.endOfWire[Model.lastMicrobe] = true;  // a known wire end
                }
                else if (i == j)
                {
                    Model.endOfWire[Model.lastMicrobe] = true;  // a known wire end
                }
                else
                {
                    Model.endOfWire[Model.lastMicrobe] = false;  // an unknown wire end
                }
            }
            Model.UpdateAllViews();
        }



        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places all controls and wires the Load, OK, Cancel and unit-system handlers.
        /// The colour, interaction mode, method and C2 combos are disabled. ControlBox is off, so
        /// the dialog is closed through OK or Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.label15 = new System.Windows.Forms.Label();
            this.combo_color = new System.Windows.Forms.ComboBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.combo_iActMethod = new System.Windows.Forms.ComboBox();
            this.combo_iActMode = new System.Windows.Forms.ComboBox();
            this.txt_C2 = new System.Windows.Forms.TextBox();
            this.txt_C1 = new System.Windows.Forms.TextBox();
            this.combo_C2 = new System.Windows.Forms.ComboBox();
            this.combo_C1 = new System.Windows.Forms.ComboBox();
            this.txt_Gmodul = new System.Windows.Forms.TextBox();
            this.txt_Emodul = new System.Windows.Forms.TextBox();
            this.txt_density = new System.Windows.Forms.TextBox();
            this.txt_diam = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.fld_Gmodul = new System.Windows.Forms.TextBox();
            this.fld_Emodul = new System.Windows.Forms.TextBox();
            this.fld_density = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.fld_diam = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.fld_nElem = new System.Windows.Forms.TextBox();
            this.fld_z2 = new System.Windows.Forms.TextBox();
            this.fld_y2 = new System.Windows.Forms.TextBox();
            this.fld_x2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.fld_SL = new System.Windows.Forms.TextBox();
            this.txt_SL = new System.Windows.Forms.TextBox();
            this.fld_HelixDiam = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_HelixDiam = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 424);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 13);
            this.label15.TabIndex = 210;
            this.label15.Text = "wire color ...........";
            // 
            // combo_color
            // 
            this.combo_color.Enabled = false;
            this.combo_color.FormattingEnabled = true;
            this.combo_color.Location = new System.Drawing.Point(109, 421);
            this.combo_color.Name = "combo_color";
            this.combo_color.Size = new System.Drawing.Size(96, 21);
            this.combo_color.TabIndex = 209;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Location = new System.Drawing.Point(211, 365);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(142, 13);
            this.textBox2.TabIndex = 208;
            this.textBox2.TabStop = false;
            this.textBox2.Text = "(interaction mechanism)";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(211, 388);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(142, 13);
            this.textBox1.TabIndex = 207;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "(elastic-plastic behaviour)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 388);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(94, 13);
            this.label14.TabIndex = 206;
            this.label14.Text = "interaction method";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 365);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 13);
            this.label13.TabIndex = 205;
            this.label13.Text = "interaction mode";
            // 
            // combo_iActMethod
            // 
            this.combo_iActMethod.Enabled = false;
            this.combo_iActMethod.FormattingEnabled = true;
            this.combo_iActMethod.Location = new System.Drawing.Point(109, 385);
            this.combo_iActMethod.Name = "combo_iActMethod";
            this.combo_iActMethod.Size = new System.Drawing.Size(96, 21);
            this.combo_iActMethod.TabIndex = 204;
            // 
            // combo_iActMode
            // 
            this.combo_iActMode.Enabled = false;
            this.combo_iActMode.FormattingEnabled = true;
            this.combo_iActMode.Location = new System.Drawing.Point(109, 362);
            this.combo_iActMode.Name = "combo_iActMode";
            this.combo_iActMode.Size = new System.Drawing.Size(96, 21);
            this.combo_iActMode.TabIndex = 203;
            // 
            // txt_C2
            // 
            this.txt_C2.BackColor = System.Drawing.SystemColors.Control;
            this.txt_C2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_C2.Location = new System.Drawing.Point(211, 342);
            this.txt_C2.Name = "txt_C2";
            this.txt_C2.ReadOnly = true;
            this.txt_C2.Size = new System.Drawing.Size(89, 13);
            this.txt_C2.TabIndex = 202;
            this.txt_C2.TabStop = false;
            this.txt_C2.Text = "(quadratic)";
            // 
            // txt_C1
            // 
            this.txt_C1.BackColor = System.Drawing.SystemColors.Control;
            this.txt_C1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_C1.Location = new System.Drawing.Point(211, 319);
            this.txt_C1.Name = "txt_C1";
            this.txt_C1.ReadOnly = true;
            this.txt_C1.Size = new System.Drawing.Size(77, 13);
            this.txt_C1.TabIndex = 201;
            this.txt_C1.TabStop = false;
            this.txt_C1.Text = "(linear)";
            // 
            // combo_C2
            // 
            this.combo_C2.Enabled = false;
            this.combo_C2.FormattingEnabled = true;
            this.combo_C2.Location = new System.Drawing.Point(109, 339);
            this.combo_C2.Name = "combo_C2";
            this.combo_C2.Size = new System.Drawing.Size(96, 21);
            this.combo_C2.TabIndex = 200;
            // 
            // combo_C1
            // 
            this.combo_C1.FormattingEnabled = true;
            this.combo_C1.Location = new System.Drawing.Point(109, 316);
            this.combo_C1.Name = "combo_C1";
            this.combo_C1.Size = new System.Drawing.Size(96, 21);
            this.combo_C1.TabIndex = 199;
            // 
            // txt_Gmodul
            // 
            this.txt_Gmodul.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Gmodul.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Gmodul.Location = new System.Drawing.Point(195, 284);
            this.txt_Gmodul.Name = "txt_Gmodul";
            this.txt_Gmodul.ReadOnly = true;
            this.txt_Gmodul.Size = new System.Drawing.Size(93, 13);
            this.txt_Gmodul.TabIndex = 197;
            this.txt_Gmodul.TabStop = false;
            this.txt_Gmodul.Text = "[N/m2] = [Pa]";
            // 
            // txt_Emodul
            // 
            this.txt_Emodul.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Emodul.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Emodul.Location = new System.Drawing.Point(195, 262);
            this.txt_Emodul.Name = "txt_Emodul";
            this.txt_Emodul.ReadOnly = true;
            this.txt_Emodul.Size = new System.Drawing.Size(105, 13);
            this.txt_Emodul.TabIndex = 196;
            this.txt_Emodul.TabStop = false;
            this.txt_Emodul.Text = "[N/m2] = [Pa]";
            // 
            // txt_density
            // 
            this.txt_density.BackColor = System.Drawing.SystemColors.Control;
            this.txt_density.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_density.Location = new System.Drawing.Point(195, 240);
            this.txt_density.Name = "txt_density";
            this.txt_density.ReadOnly = true;
            this.txt_density.Size = new System.Drawing.Size(76, 13);
            this.txt_density.TabIndex = 195;
            this.txt_density.TabStop = false;
            this.txt_density.Text = "kg/m3";
            // 
            // txt_diam
            // 
            this.txt_diam.BackColor = System.Drawing.SystemColors.Control;
            this.txt_diam.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_diam.Location = new System.Drawing.Point(195, 205);
            this.txt_diam.Name = "txt_diam";
            this.txt_diam.ReadOnly = true;
            this.txt_diam.Size = new System.Drawing.Size(76, 13);
            this.txt_diam.TabIndex = 194;
            this.txt_diam.TabStop = false;
            this.txt_diam.Text = "[m]";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 342);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 13);
            this.label12.TabIndex = 193;
            this.label12.Text = "interaction const.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 319);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 13);
            this.label11.TabIndex = 192;
            this.label11.Text = "interaction const.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 284);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 13);
            this.label10.TabIndex = 191;
            this.label10.Text = "shear modulus";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 262);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 13);
            this.label9.TabIndex = 190;
            this.label9.Text = "young modulus";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 240);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 13);
            this.label8.TabIndex = 189;
            this.label8.Text = "density ..............";
            // 
            // fld_Gmodul
            // 
            this.fld_Gmodul.Location = new System.Drawing.Point(109, 281);
            this.fld_Gmodul.Name = "fld_Gmodul";
            this.fld_Gmodul.Size = new System.Drawing.Size(80, 20);
            this.fld_Gmodul.TabIndex = 188;
            // 
            // fld_Emodul
            // 
            this.fld_Emodul.Location = new System.Drawing.Point(109, 259);
            this.fld_Emodul.Name = "fld_Emodul";
            this.fld_Emodul.Size = new System.Drawing.Size(80, 20);
            this.fld_Emodul.TabIndex = 187;
            // 
            // fld_density
            // 
            this.fld_density.Location = new System.Drawing.Point(109, 237);
            this.fld_density.Name = "fld_density";
            this.fld_density.Size = new System.Drawing.Size(80, 20);
            this.fld_density.TabIndex = 186;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 205);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.TabIndex = 185;
            this.label7.Text = "wire diameter ....";
            // 
            // fld_diam
            // 
            this.fld_diam.Location = new System.Drawing.Point(109, 202);
            this.fld_diam.Name = "fld_diam";
            this.fld_diam.Size = new System.Drawing.Size(80, 20);
            this.fld_diam.TabIndex = 184;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 183);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 183;
            this.label6.Text = "Elemente pro SL";
            // 
            // fld_nElem
            // 
            this.fld_nElem.Location = new System.Drawing.Point(109, 180);
            this.fld_nElem.Name = "fld_nElem";
            this.fld_nElem.Size = new System.Drawing.Size(80, 20);
            this.fld_nElem.TabIndex = 182;
            // 
            // fld_z2
            // 
            this.fld_z2.Location = new System.Drawing.Point(273, 101);
            this.fld_z2.Name = "fld_z2";
            this.fld_z2.Size = new System.Drawing.Size(80, 20);
            this.fld_z2.TabIndex = 181;
            // 
            // fld_y2
            // 
            this.fld_y2.Location = new System.Drawing.Point(191, 101);
            this.fld_y2.Name = "fld_y2";
            this.fld_y2.Size = new System.Drawing.Size(80, 20);
            this.fld_y2.TabIndex = 180;
            // 
            // fld_x2
            // 
            this.fld_x2.Location = new System.Drawing.Point(109, 101);
            this.fld_x2.Name = "fld_x2";
            this.fld_x2.Size = new System.Drawing.Size(80, 20);
            this.fld_x2.TabIndex = 179;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 178;
            this.label5.Text = "Point 2 ..............";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(191, 458);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 177;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(273, 458);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 176;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txt_unit_z
            // 
            this.txt_unit_z.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_z.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_z.Location = new System.Drawing.Point(306, 63);
            this.txt_unit_z.Name = "txt_unit_z";
            this.txt_unit_z.ReadOnly = true;
            this.txt_unit_z.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_z.TabIndex = 175;
            this.txt_unit_z.TabStop = false;
            this.txt_unit_z.Text = "[m]";
            // 
            // txt_unit_y
            // 
            this.txt_unit_y.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_y.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_y.Location = new System.Drawing.Point(226, 63);
            this.txt_unit_y.Name = "txt_unit_y";
            this.txt_unit_y.ReadOnly = true;
            this.txt_unit_y.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_y.TabIndex = 174;
            this.txt_unit_y.TabStop = false;
            this.txt_unit_y.Text = "[m]";
            // 
            // fld_z1
            // 
            this.fld_z1.Location = new System.Drawing.Point(273, 79);
            this.fld_z1.Name = "fld_z1";
            this.fld_z1.Size = new System.Drawing.Size(80, 20);
            this.fld_z1.TabIndex = 173;
            // 
            // fld_y1
            // 
            this.fld_y1.Location = new System.Drawing.Point(191, 79);
            this.fld_y1.Name = "fld_y1";
            this.fld_y1.Size = new System.Drawing.Size(80, 20);
            this.fld_y1.TabIndex = 172;
            // 
            // fld_x1
            // 
            this.fld_x1.Location = new System.Drawing.Point(109, 79);
            this.fld_x1.Name = "fld_x1";
            this.fld_x1.Size = new System.Drawing.Size(80, 20);
            this.fld_x1.TabIndex = 171;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(288, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 13);
            this.label3.TabIndex = 170;
            this.label3.Text = "z";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(208, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 13);
            this.label4.TabIndex = 169;
            this.label4.Text = "y";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(127, 63);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(12, 13);
            this.label37.TabIndex = 168;
            this.label37.Text = "x";
            // 
            // txt_unit_x
            // 
            this.txt_unit_x.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_x.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_x.Location = new System.Drawing.Point(145, 63);
            this.txt_unit_x.Name = "txt_unit_x";
            this.txt_unit_x.ReadOnly = true;
            this.txt_unit_x.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_x.TabIndex = 167;
            this.txt_unit_x.TabStop = false;
            this.txt_unit_x.Text = "[m]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 166;
            this.label2.Text = "Point 1 ..............";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 165;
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
            this.cbo_UnitSystem.Location = new System.Drawing.Point(109, 15);
            this.cbo_UnitSystem.Name = "cbo_UnitSystem";
            this.cbo_UnitSystem.Size = new System.Drawing.Size(127, 21);
            this.cbo_UnitSystem.TabIndex = 164;
            this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 63);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 13);
            this.label16.TabIndex = 211;
            this.label16.Text = "Helixachse";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 139);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(82, 13);
            this.label17.TabIndex = 212;
            this.label17.Text = "Schlaglänge SL";
            // 
            // fld_SL
            // 
            this.fld_SL.Location = new System.Drawing.Point(109, 136);
            this.fld_SL.Name = "fld_SL";
            this.fld_SL.Size = new System.Drawing.Size(80, 20);
            this.fld_SL.TabIndex = 213;
            // 
            // txt_SL
            // 
            this.txt_SL.BackColor = System.Drawing.SystemColors.Control;
            this.txt_SL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_SL.Location = new System.Drawing.Point(196, 139);
            this.txt_SL.Name = "txt_SL";
            this.txt_SL.ReadOnly = true;
            this.txt_SL.Size = new System.Drawing.Size(76, 13);
            this.txt_SL.TabIndex = 214;
            this.txt_SL.TabStop = false;
            this.txt_SL.Text = "[m]";
            // 
            // fld_HelixDiam
            // 
            this.fld_HelixDiam.Location = new System.Drawing.Point(109, 158);
            this.fld_HelixDiam.Name = "fld_HelixDiam";
            this.fld_HelixDiam.Size = new System.Drawing.Size(80, 20);
            this.fld_HelixDiam.TabIndex = 215;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 161);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(73, 13);
            this.label18.TabIndex = 216;
            this.label18.Text = "Helix diameter";
            // 
            // txt_HelixDiam
            // 
            this.txt_HelixDiam.BackColor = System.Drawing.SystemColors.Control;
            this.txt_HelixDiam.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_HelixDiam.Location = new System.Drawing.Point(195, 161);
            this.txt_HelixDiam.Name = "txt_HelixDiam";
            this.txt_HelixDiam.ReadOnly = true;
            this.txt_HelixDiam.Size = new System.Drawing.Size(76, 13);
            this.txt_HelixDiam.TabIndex = 217;
            this.txt_HelixDiam.TabStop = false;
            this.txt_HelixDiam.Text = "[m]";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(235, 161);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(99, 13);
            this.label19.TabIndex = 218;
            this.label19.Text = "(central axis, theor.)";
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3.Location = new System.Drawing.Point(195, 183);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(76, 13);
            this.textBox3.TabIndex = 219;
            this.textBox3.TabStop = false;
            this.textBox3.Text = "[-]";
            // 
            // CreateDrahtHelix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 493);
            this.ControlBox = false;
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txt_HelixDiam);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.fld_HelixDiam);
            this.Controls.Add(this.txt_SL);
            this.Controls.Add(this.fld_SL);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.combo_color);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.combo_iActMethod);
            this.Controls.Add(this.combo_iActMode);
            this.Controls.Add(this.txt_C2);
            this.Controls.Add(this.txt_C1);
            this.Controls.Add(this.combo_C2);
            this.Controls.Add(this.combo_C1);
            this.Controls.Add(this.txt_Gmodul);
            this.Controls.Add(this.txt_Emodul);
            this.Controls.Add(this.txt_density);
            this.Controls.Add(this.txt_diam);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.fld_Gmodul);
            this.Controls.Add(this.fld_Emodul);
            this.Controls.Add(this.fld_density);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.fld_diam);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.fld_nElem);
            this.Controls.Add(this.fld_z2);
            this.Controls.Add(this.fld_y2);
            this.Controls.Add(this.fld_x2);
            this.Controls.Add(this.label5);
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
            this.Name = "CreateDrahtHelix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Create Wire-Helix";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Draht_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
