/*
 * Builds a shackle-shaped body in the simulation model and offers a dialog for choosing one of
 * sixteen nominal sizes. The body is made of ten parts: a large torus segment, two small torus
 * segments, two thick short cylinders, two long thin cylinders, a crossing cylinder, a short
 * thicker cylinder and a small torus. The parts are joined by link points, grouped, and given one
 * density and one link stiffness. In the dialog, loading selects the first size, the size handler
 * writes that row's dimensions into read-only boxes, and OK parses them back, scales each by 0.1
 * and passes them to Create_Shackle_Type1. Create_Shackle_Type1_Size reaches the same builder
 * without the form, using its own table. Both paths leave their numbers in the static d1…h2
 * fields, and the builder relies on its parts taking consecutive indices in Model.objM.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// Dialog form plus static builders; the static members run without an open form but share the
    /// class-level dimension fields with any instance.
    /// </summary>
    public class CreateShackle : Form
    {
        #region classMemberVariables

        static int groupNr;
        /// <summary>
        /// Static like groupNr, so constructing any dialog overwrites it for all instances: the
        /// default constructor sets 0, the two-argument one sets lNr.
        /// </summary>
        static int linkNr;
        private string[] unitSystem = new string[3];

        /// <summary>
        /// Dimensions shared by both entry points. Shackle_Type1 fills them from the form text at
        /// one tenth of the millimetre figures, and Create_Shackle_Type1_Size fills them from its
        /// table. Being static, they outlive each dialog, so a box whose text fails to parse keeps
        /// the value the previous shackle used.
        /// </summary>
        static double d1, d2, d3, b1, b2, h2;
        static String d4;
        private int dlgUnitSystem;

        #endregion

        #region constructors

        /// <summary>
        /// Leaves groupNr as it was and resets linkNr to 0.
        /// </summary>
        public CreateShackle()
        {
            InitializeComponent();
            linkNr = 0;
        }
        /// <summary>
        /// groupNr is forced to 0 and linkNr takes lNr.
        /// </summary>
        public CreateShackle(int nr, int lNr)
        {
            this.InitializeComponent();

            groupNr = 0; // neue Kette haengt ja an "feste Umwelt"
            linkNr = lNr;
        }
        #endregion
            
        /// <summary>
        /// Runs when the form loads. The boxes are disabled so the size list is the only input.
        /// setupShackleData then selects the first row, which through the change handler fills
        /// every box before OK can be pressed.
        /// </summary>
        private void CreateShackle_Load(object sender, EventArgs e)
        {
            fld_d1.Enabled = false;
            fld_d2.Enabled = false;
            fld_d3.Enabled = false;
            fld_d4.Enabled = false;
            fld_b1.Enabled = false;
            fld_b2.Enabled = false;
            fld_h2.Enabled = false;
            fld_load.Enabled = false;
            fld_weight.Enabled = false;

            fld_purpose.Text = "purpose:" + "\n" +
                "create a new shackle." + "\n" +
                "changing a shackle is not provided," + "\n" +
                "create a new shackle instead.";

            // Replaces the caption set in InitializeComponent.
            Text = "Create Shackle";
            setupShackleData();
            setupUnits();
        }

        #region dataSetup

        private void setupShackleData()
        {
            // Moving the index from the initial -1 to 0 raises SelectedIndexChanged, so this
            // single assignment fills every dimension box with the smallest size.
            cbo_size.SelectedIndex = 0;
        }
        #endregion
        #region layout

        private void setupUnits()
        {
        }
        #endregion

        #region buttonProcs
        /// <summary>
        /// Order matters: the shackle is built from the boxes while the form is still open, then
        /// the dialog closes, then every view redraws to show the new parts.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            Shackle_Type1();
            this.Close();
            Model.UpdateAllViews();
        }

        /// <summary>
        /// Closes without building; the model has not been touched at this point.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Maps the selected list index to one table row; the sixteen cases match the sixteen
        /// entries of cbo_size, in the same order. Lengths are in millimetres as the labels show,
        /// load in kN and weight in kg. The same six lengths, divided by ten, appear in
        /// Create_Shackle_Type1_Size, so a change here needs the matching change there. An index
        /// outside 0 to 15 leaves the boxes unchanged.
        /// </summary>
        private void cbo_size_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbo_size.SelectedIndex)
            {
                case 0:
                    fld_d1.Text = "6.5";
                    fld_d2.Text = "8.0";
                    fld_d3.Text = "17.0";
                    fld_d4.Text = "5/16";
                    fld_b1.Text = "12.0";
                    fld_b2.Text = "20.0";
                    fld_h2.Text = "28.0";
                    fld_load.Text = "5.0";
                    fld_weight.Text = "0.1";
                    break;

                case 1:
                    fld_d1.Text = "8.0";
                    fld_d2.Text = "10.0";
                    fld_d3.Text = "21.0";
                    fld_d4.Text = "3/8";
                    fld_b1.Text = "13.0";
                    fld_b2.Text = "21.0";
                    fld_h2.Text = "31.0";
                    fld_load.Text = "7.5";
                    fld_weight.Text = "0.1";
                    break;

                case 2:
                    fld_d1.Text = "10.0";
                    fld_d2.Text = "11.0";
                    fld_d3.Text = "25.0";
                    fld_d4.Text = "7/16";
                    fld_b1.Text = "16.0";
                    fld_b2.Text = "26.0";
                    fld_h2.Text = "36.0";
                    fld_load.Text = "10.0";
                    fld_weight.Text = "0.1";
                    break;

                case 3:
                    fld_d1.Text = "11.0";
                    fld_d2.Text = "13.0";
                    fld_d3.Text = "27.0";
                    fld_d4.Text = "1/2";
                    fld_b1.Text = "18.0";
                    fld_b2.Text = "29.0";
                    fld_h2.Text = "42.0";
                    fld_load.Text = "15.0";
                    fld_weight.Text = "0.2";
                    break;

                case 4:
                    fld_d1.Text = "13.0";
                    fld_d2.Text = "16.0";
                    fld_d3.Text = "30.0";
                    fld_d4.Text = "5/8";
                    fld_b1.Text = "21.0";
                    fld_b2.Text = "33.0";
                    fld_h2.Text = "48.0";
                    fld_load.Text = "20.0";
                    fld_weight.Text = "0.3";
                    break;

                case 5:
                    fld_d1.Text = "16.0";
                    fld_d2.Text = "19.0";
                    fld_d3.Text = "40.0";
                    fld_d4.Text = "3/4";
                    fld_b1.Text = "27.0";
                    fld_b2.Text = "43.0";
                    fld_h2.Text = "60.0";
                    fld_load.Text = "32.5";
                    fld_weight.Text = "0.7";
                    break;

                case 6:
                    fld_d1.Text = "19.0";
                    fld_d2.Text = "22.0";
                    fld_d3.Text = "48.0";
                    fld_d4.Text = "7/8";
                    fld_b1.Text = "32.0";
                    fld_b2.Text = "51.0";
                    fld_h2.Text = "71.0";
                    fld_load.Text = "47.5";
                    fld_weight.Text = "1.0";
                    break;

                case 7:
                    fld_d1.Text = "22.0";
                    fld_d2.Text = "25.0";
                    fld_d3.Text = "54.0";
                    fld_d4.Text = "1";
                    fld_b1.Text = "36.0";
                    fld_b2.Text = "58.0";
                    fld_h2.Text = "84.0";
                    fld_load.Text = "65.0";
                    fld_weight.Text = "1.5";
                    break;

                case 8:
                    fld_d1.Text = "25.0";
                    fld_d2.Text = "29.0";
                    fld_d3.Text = "60.0";
                    fld_d4.Text = "1 1/8";
                    fld_b1.Text = "43.0";
                    fld_b2.Text = "68.0";
                    fld_h2.Text = "95.0";
                    fld_load.Text = "85.0";
                    fld_weight.Text = "2.4";
                    break;

                case 9:
                    fld_d1.Text = "29.0";
                    fld_d2.Text = "32.0";
                    fld_d3.Text = "67.0";
                    fld_d4.Text = "1 1/4";
                    fld_b1.Text = "46.0";
                    fld_b2.Text = "74.0";
                    fld_h2.Text = "108.0";
                    fld_load.Text = "95.0";
                    fld_weight.Text = "3.2";
                    break;

                case 10:
                    fld_d1.Text = "32.0";
                    fld_d2.Text = "35.0";
                    fld_d3.Text = "76.0";
                    fld_d4.Text = "1 3/8";
                    fld_b1.Text = "52.0";
                    fld_b2.Text = "82.0";
                    fld_h2.Text = "119.0";
                    fld_load.Text = "120.0";
                    fld_weight.Text = "4.3";
                    break;

                case 11:
                    fld_d1.Text = "35.0";
                    fld_d2.Text = "38.0";
                    fld_d3.Text = "84.0";
                    fld_d4.Text = "1 1/2";
                    fld_b1.Text = "57.0";
                    fld_b2.Text = "92.0";
                    fld_h2.Text = "133.0";
                    fld_load.Text = "135.0";
                    fld_weight.Text = "5.7";
                    break;

                case 12:
                    fld_d1.Text = "38.0";
                    fld_d2.Text = "41.0";
                    fld_d3.Text = "92.0";
                    fld_d4.Text = "1 5/8";
                    fld_b1.Text = "60.0";
                    fld_b2.Text = "98.0";
                    fld_h2.Text = "146.0";
                    fld_load.Text = "170.0";
                    fld_weight.Text = "7.8";
                    break;

                case 13:
                    fld_d1.Text = "44.0";
                    fld_d2.Text = "51.0";
                    fld_d3.Text = "110.0";
                    fld_d4.Text = "2";
                    fld_b1.Text = "73.0";
                    fld_b2.Text = "127.0";
                    fld_h2.Text = "178.0";
                    fld_load.Text = "250.0";
                    fld_weight.Text = "12.5";
                    break;

                case 14:
                    fld_d1.Text = "51.0";
                    fld_d2.Text = "57.0";
                    fld_d3.Text = "127.0";
                    fld_d4.Text = "2 1/4";
                    fld_b1.Text = "83.0";
                    fld_b2.Text = "146.0";
                    fld_h2.Text = "197.0";
                    fld_load.Text = "350.0";
                    fld_weight.Text = "18.5";
                    break;

                case 15:
                    fld_d1.Text = "63.0";
                    fld_d2.Text = "70.0";
                    fld_d3.Text = "152.0";
                    fld_d4.Text = "2 3/4";
                    fld_b1.Text = "105.0";
                    fld_b2.Text = "184.0";
                    fld_h2.Text = "267.0";
                    fld_load.Text = "550.0";
                    fld_weight.Text = "37.6";
                    break;
            }
        }
        /// <summary>
        /// Reads the six length boxes with the invariant culture, so a dot is the decimal separator
        /// whatever the user's locale. Each value is multiplied by 0.1, so 6.5 becomes 0.65, the
        /// same value the size table gives for that row. A box that does not parse leaves its
        /// static field at its previous value. fld_d4, fld_load and fld_weight are not read.
        /// </summary>
        public void Shackle_Type1()
        {
            double value;

            if (Double.TryParse(fld_d1.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                d1 = 0.1 * value;
            }

            if (Double.TryParse(fld_d2.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                d2 = 0.1 * value;
            }

            if (Double.TryParse(fld_d3.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                d3 = 0.1 * value;
            }

            if (Double.TryParse(fld_b1.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                b1 = 0.1 * value;
            }

            if (Double.TryParse(fld_b2.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                b2 = 0.1 * value;
            }

            if (Double.TryParse(fld_h2.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                h2 = 0.1 * value;
            }

            // Passes the static fields explicitly; inside the builder, its parameters hide the
            // fields of the same names.
            Create_Shackle_Type1(d1, d2, d3, b1, b2, h2);
        }

        /// <summary>
        /// Builds without the dialog from a nominal size in inches: finds its row, sets the static
        /// fields and calls the builder. Exact == comparisons work because every listed size is a
        /// sum of powers of two and is held exactly in a double; 5.0/16.0, for example, yields
        /// exactly 0.3125. A size not in the list, such as 2.25, returns false and builds nothing.
        /// Row numbers follow the same order as the cbo_size items.
        /// </summary>
        public static bool Create_Shackle_Type1_Size(double size_inch)
        {
            int size_no = -1;
            if (size_inch == 0.25)
            {
                size_no = 0;
            }
            else if (size_inch == 0.3125)
            {
                size_no = 1;
            }
            else if (size_inch == 0.375)
            {
                size_no = 2;
            }
            else if (size_inch == 0.4375)
            {
                size_no = 3;
            }
            else if (size_inch == 0.5)
            {
                size_no = 4;
            }
            else if (size_inch == 0.625)
            {
                size_no = 5;
            }
            else if (size_inch == 0.75)
            {
                size_no = 6;
            }
            else if (size_inch == 0.875)
            {
                size_no = 7;
            }
            else if (size_inch == 1.0)
            {
                size_no = 8;
            }
            else if (size_inch == 1.125)
            {
                size_no = 9;
            }
            else if (size_inch == 1.25)
            {
                size_no = 10;
            }
            else if (size_inch == 1.375)
            {
                size_no = 11;
            }
            else if (size_inch == 1.5)
            {
                size_no = 12;
            }
            else if (size_inch == 1.75)
            {
                size_no = 13;
            }
            else if (size_inch == 2.0)
            {
                size_no = 14;
            }
            else if (size_inch == 2.5)
            {
                size_no = 15;
            }

            // -1 means no branch above matched the given size.
            if (size_no == -1)
            {
                // Shown even when the call does not come from the dialog, so the caller gets a
                // modal error box as well as the false result.
                MessageBox.Show("unimplemented shackle size in macro",
                    "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Values use the unit Shackle_Type1 produces, one tenth of the millimetre figures in
            // cbo_size_SelectedIndexChanged: row 0 has d1 0.65 where the form shows 6.5.
            switch (size_no)
            {
                case 0: d1 = 0.65; d2 = 0.80; d3 = 1.70;
                    b1 = 1.20; b2 = 2.00; h2 = 2.80; break;

                case 1: d1 = 0.80; d2 = 1.00; d3 = 2.10;
                    b1 = 1.30; b2 = 2.10; h2 = 3.10; break;

                case 2: d1 = 1.00; d2 = 1.10; d3 = 2.50;
                    b1 = 1.60; b2 = 2.60; h2 = 3.60; break;

                case 3: d1 = 1.10; d2 = 1.30; d3 = 2.70;
                    b1 = 1.80; b2 = 2.90; h2 = 4.20; break;

                case 4: d1 = 1.30; d2 = 1.60; d3 = 3.00;
                    b1 = 2.10; b2 = 3.30; h2 = 4.80; break;

                case 5: d1 = 1.60; d2 = 1.90; d3 = 4.00;
                    b1 = 2.70; b2 = 4.30; h2 = 6.00; break;

                case 6: d1 = 1.90; d2 = 2.20; d3 = 4.80;
                    b1 = 3.20; b2 = 5.10; h2 = 7.10; break;

                case 7: d1 = 2.20; d2 = 2.50; d3 = 5.40;
                    b1 = 3.60; b2 = 5.80; h2 = 8.40; break;

                case 8: d1 = 2.50; d2 = 2.90; d3 = 6.00;
                    b1 = 4.30; b2 = 6.80; h2 = 9.50; break;

                case 9: d1 = 2.90; d2 = 3.20; d3 = 6.70;
                    b1 = 4.60; b2 = 7.40; h2 = 10.80; break;

                case 10: d1 = 3.20; d2 = 3.50; d3 = 7.60;
                    b1 = 5.20; b2 = 8.20; h2 = 11.90; break;

                case 11: d1 = 3.50; d2 = 3.80; d3 = 8.40;
                    b1 = 5.70; b2 = 9.20; h2 = 13.30; break;

                case 12: d1 = 3.80; d2 = 4.10; d3 = 9.20;
                    b1 = 6.00; b2 = 9.80; h2 = 14.60; break;

                case 13: d1 = 4.40; d2 = 5.10; d3 = 11.00;
                    b1 = 7.30; b2 = 12.70; h2 = 17.80; break;

                case 14: d1 = 5.10; d2 = 5.70; d3 = 12.70;
                    b1 = 8.30; b2 = 14.60; h2 = 19.70; break;

                case 15: d1 = 6.30; d2 = 7.00; d3 = 15.20;
                    b1 = 10.50; b2 = 18.40; h2 = 26.70; break;

            }

            // The static fields were written just above and are passed on, so after this call an
            // open dialog sees the same dimensions.
            Create_Shackle_Type1(d1, d2, d3, b1, b2, h2);
            return true;
        }

        /// <summary>
        /// Creates ten parts in a fixed order: lBogen1, lBogenLinks, lBogenRechts, lAugeLinks,
        /// lAugeRechts, lSchenkelLinks, lSchenkelRechts, lBolzen, lKopf, lKoerner. It then links
        /// touching pairs, registers interaction pairs, groups and re-densifies the parts, and
        /// gives the new links one stiffness derived from d1. Coordinates put the large torus
        /// centre at the origin with the cylinders below it, x across the body and z through the
        /// wire. Later steps address parts by index ranges, so the creation order must stay, and
        /// nothing else may append to Model.objM during the call.
        /// </summary>
        public static void Create_Shackle_Type1(double d1, double d2, double d3,
            double b1, double b2, double h2)
        {
            int lBogen1 = 0, lBogen2 = 0, lG = 0;
            int lBogenLinks, lBogenRechts, lAugeLinks, lAugeRechts;
            int lSchenkelLinks, lSchenkelRechts, lBolzen, lKopf, lKoerner;
            double alpha, ri, ra;
            double ro = 7.8;
            double ri_ra_ratio, fac, dens_size;
            double EA_ges = 0.0, JP_ges = 0.0;
            double r_JP = 0.0;
            int loop;

            // Centre-line radius of the large torus: half of b2 plus half of the wire diameter d1.
            // For size row 0 (d1 0.65, b2 2.0) this is 1.325.
            double radius = ((b2 + d1) / 2.0); // radius

            // For row 0: r2 = 1.0 + 0.65 = 1.65, r1 = 0.325, r1BETA_2 = 0.1625 and cCRAc = 1.8125.
            double r2 = b2 / 2.0 + d1;
            double r1 = d1 / 2.0;
            double r1BETA_2 = r1 / 2.0;
            double cCRAc = r1BETA_2 + r2;

            ext2D A2D, B2D, GERADE;
            // For row 0 the values passed are cCRAc = 1.8125 and b1/2 + d1 + r1BETA_2 = 1.4125. Of
            // the two points returned, the one with the smaller y is kept as GERADE. Its y later
            // sets the upper end of the long cylinders and the height of the small arcs, and its
            // angle sets every arc length.
            Model.calc2D.Circle_d_Line_2D_PP(0.0, 0.0, cCRAc, b1 / 2.0 + d1 + r1BETA_2,
                0.0, b1 / 2.0 + d1 + r1BETA_2, 1.0, out A2D, out B2D);
            if (A2D.y < B2D.y)
            {
                GERADE = A2D;
            }
            else
            {
                GERADE = B2D;
            }
            // alpha is the angle in radians between the x axis and the ray to GERADE; Abs keeps it
            // positive whatever the signs of the point's coordinates. A point at (1.4125, -1.136)
            // gives about 0.677 rad, or 38.8 degrees.
            alpha = Math.Atan(Math.Abs(GERADE.y / GERADE.x));

            // Bogen 1
            ra = 180.0 + 360.0 * alpha / Math.PI;

            // ra here is 180 degrees plus twice alpha in degrees (360 alpha / π), so 0.677 rad
            // gives about 257.6 for the large torus segment, built with centre-line radius radius
            // and tube radius r1.
            CreateTorusSegment.CreateTorusSegment_3_FromParam(radius, r1, ra);

            // lastMicrobe is read right after each builder call to capture that part's index in
            // Model.objM; lBogen1 is also the start of the index range grouped at the end.
            lBogen1 = Model.lastMicrobe;

            // Bogen 2
            ra = 180.0 * alpha / Math.PI;
            // For the small arcs the angle is alpha alone in degrees (about 38.8), with
            // centre-line radius 1.5 r1 (0.4875 for row 0) and the same tube radius r1.
            CreateTorusSegment.CreateTorusSegment_3_FromParam(r1BETA_2 + r1, r1, ra);
            lBogen2 = Model.lastMicrobe;

            ext3D pA = new ext3D { x = 0.0, y = 0.0, z = 0.0, inUse = true };
            ext3D pB = new ext3D { x = 0.0, y = 0.0, z = (Math.PI / 2.0 - alpha / 2.0), inUse = true };
            ext3D pE = new ext3D { x = -(b1 / 2.0 + d1 + r1BETA_2), y = GERADE.y, z = 0.0, inUse = true };

            // Rotation runs before translation, so the arc is turned by π/2 − alpha/2 about z and
            // then moved to pE, at x = −(b1/2 + d1 + r1/2) and the height of GERADE.
            Model.objM[lBogen2].rotate(pA, pB);
            Model.objM[lBogen2].translate(3218, pE);

            // Here lBogenLinks equals lBogen2; lBogen2 is overwritten for the mirrored copy next.
            lBogenLinks = Model.lastMicrobe;

            // Bogen 2 berechnen
            CreateTorusSegment.CreateTorusSegment_3_FromParam(r1BETA_2 + r1, r1, ra);
            // The mirrored copy uses the same angle; only the rotation sign and the x of pE
            // change, since pA, pB and pE are reused.
            lBogen2 = Model.lastMicrobe;

            pB.z = -(Math.PI / 2.0 - alpha / 2.0);

            pE.x = +(b1 / 2.0 + d1 + r1BETA_2);

            Model.objM[lBogen2].rotate(pA, pB);
            Model.objM[lBogen2].translate(3218, pE);

            lBogenRechts = Model.lastMicrobe;

            // Schenkel1 *****************************

            ext3D pa1 = new ext3D { x = -(b1 / 2.0 + d1), y = -(h2 - b2 / 2.0 + d2 / 2.0), z = 0.0, inUse = true };
            // pa1 and pb1 are reused for every cylinder below, and each block resets only the
            // coordinates it needs. This cylinder has diameter d3 and spans x from −(b1/2 + d1) to
            // −b1/2 at y = −(h2 − b2/2 + d2/2), the axis height of the crossing cylinder. For row
            // 0 that is x −1.25 to −0.6 at y −2.2.
            ext3D pb1 = new ext3D { x = (-(b1 / 2.0)), y = -(h2 - b2 / 2.0 + d2 / 2.0), z = 0.0, inUse = true };

            // Every cylinder follows the same steps in this order: append a Microbe with the next
            // microbeID, point lastMicrobe at it, set cylinder form, end points and diameter,
            // compute inertia, then translateToOrigin. Bevel comes last where it is used.
            Model.objM.Add(new Microbe(++Model.microbeID));
            Model.lastMicrobe = Model.objM.Count - 1;
            Model.objM[Model.lastMicrobe].setupNewCylinder();
            Model.objM[Model.lastMicrobe].setupCylinderGeometry(pa1, pb1, d3, false);
            Model.objM[Model.lastMicrobe].setMomentOfInertia();
            Model.objM[Model.lastMicrobe].translateToOrigin();
            Model.objM[Model.lastMicrobe].Bevel(macro_code_parameter.MACRO_ROUND, 0.75 * r1);
            lAugeLinks = Model.lastMicrobe;

            // Mirror of the previous cylinder: only x changes, and y stays at the same height.
            pa1.x = (b1 / 2.0 + d1);
            pb1.x = (b1 / 2.0);

            Model.objM.Add(new Microbe(++Model.microbeID));
            Model.lastMicrobe = Model.objM.Count - 1;
            Model.objM[Model.lastMicrobe].setupNewCylinder();
            Model.objM[Model.lastMicrobe].setupCylinderGeometry(pa1, pb1, d3, false);
            Model.objM[Model.lastMicrobe].setMomentOfInertia();
            Model.objM[Model.lastMicrobe].translateToOrigin();
            Model.objM[Model.lastMicrobe].Bevel(macro_code_parameter.MACRO_ROUND, 0.75 * r1);

            lAugeRechts = Model.lastMicrobe;

            // Schenkel2 *****************************
            pa1.x = (-(b1 + d1) / 2.0);
            // Cylinders of wire diameter d1 at x = ∓(b1 + d1)/2, the middle of the wire between
            // b1/2 and b1/2 + d1. They run from the height of GERADE down to −(h2 − b2/2), which
            // is d2/2 above the axis of the crossing cylinder. Row 0 gives x ∓0.925 and a lower
            // end at −1.8.
            pa1.y = GERADE.y;
            pa1.z = 0.0;
            pb1.x = (-(b1 + d1) / 2.0);
            pb1.y = -(h2 - b2 / 2.0);
            pb1.z = 0.0;

            Model.objM.Add(new Microbe(++Model.microbeID));
            Model.lastMicrobe = Model.objM.Count - 1;

            Model.objM[Model.lastMicrobe].setupNewCylinder();
            Model.objM[Model.lastMicrobe].setupCylinderGeometry(pa1, pb1, d1, false);
            Model.objM[Model.lastMicrobe].setMomentOfInertia();
            Model.objM[Model.lastMicrobe].translateToOrigin();

            lSchenkelLinks = Model.lastMicrobe;

            pa1.x = ((b1 + d1) / 2.0);
            pa1.y = GERADE.y;
            pa1.z = 0.0;
            pb1.x = ((b1 + d1) / 2.0);
            pb1.y = -(h2 - b2 / 2.0);
            pb1.z = 0.0;

            Model.objM.Add(new Microbe(++Model.microbeID));
            Model.lastMicrobe = Model.objM.Count - 1;

            Model.objM[Model.lastMicrobe].setupNewCylinder();
            Model.objM[Model.lastMicrobe].setupCylinderGeometry(pa1, pb1, d1, false);
            Model.objM[Model.lastMicrobe].setMomentOfInertia();
            Model.objM[Model.lastMicrobe].translateToOrigin();

            lSchenkelRechts = Model.lastMicrobe;

            // Crossing cylinder of diameter d2 spanning both thick cylinders plus d2/24 beyond
            // each outer face. For row 0, d2/24 ≈ 0.033, so x runs from about −1.283 to 1.283.
            pa1.x = -(b1 / 2.0 + d1) - d2 / (2.0 * 12.0);
            pa1.y = -(h2 - b2 / 2.0 + d2 / 2.0);
            pa1.z = 0.0;
            pb1.x = b1 / 2.0 + d1 + d2 / (2.0 * 12.0);
            pb1.y = -(h2 - b2 / 2.0 + d2 / 2.0);
            pb1.z = 0.0;

            Model.objM.Add(new Microbe(++Model.microbeID));
            Model.lastMicrobe = Model.objM.Count - 1;
            Model.objM[Model.lastMicrobe].setupNewCylinder();
            Model.objM[Model.lastMicrobe].setupCylinderGeometry(pa1, pb1, d2, false);
            Model.objM[Model.lastMicrobe].setMomentOfInertia();
            Model.objM[Model.lastMicrobe].translateToOrigin();
            lBolzen = Model.lastMicrobe;

            // Starts at the outer face of the positive-x thick cylinder and reaches d2/4 further,
            // with diameter 1.2 d2. pb1.y still holds the axis height set for the crossing
            // cylinder above.
            pa1.x = +b1 / 2.0 + d1;
            pa1.y = -(h2 - b2 / 2.0 + d2 / 2.0);
            pa1.z = 0.0;
            pb1.x = +b1 / 2.0 + d1 + d2 / 4.0;
            pa1.y = -(h2 - b2 / 2.0 + d2 / 2.0);
            pb1.z = 0.0;

            Model.objM.Add(new Microbe(++Model.microbeID));
            Model.lastMicrobe = Model.objM.Count - 1;
            Model.objM[Model.lastMicrobe].setupNewCylinder();
            Model.objM[Model.lastMicrobe].setupCylinderGeometry(pa1, pb1, 1.2 * d2, false);
            Model.objM[Model.lastMicrobe].setMomentOfInertia();
            Model.objM[Model.lastMicrobe].translateToOrigin();
            Model.objM[Model.lastMicrobe].Bevel(macro_code_parameter.MACRO_ROUND, 0.1 * d2 * r1);

            lKopf = Model.lastMicrobe;

            // Körner
            CreateTorus.CreateTorusFromParam(0.42*d2, 0.18*d2);
            // The small torus is sized from d2 and moved to x = b1/2 + d1 + 0.55 d2 on the
            // crossing axis. It is the last part created, so lKoerner closes the index range.
            ext3D translVec = new ext3D { x = +b1 / 2.0 + d1 + 0.55 * d2, y = -(h2 - b2 / 2.0 + d2 / 2.0), z = 0.0, inUse = true };
            Model.objM[Model.lastMicrobe].translate(3218, translVec);

            lKoerner = Model.lastMicrobe;

            // Records the last link index before any link is added, so the stiffness loop at the
            // end, running from lG + 1 to Model.lastLink, reaches only links numbered after this
            // point.
            lG = Model.lastLink;

            // Einzelne Gelenke aufbauen
            pA.x = -radius * Math.Cos(alpha);
            // Each joined pair gets four NORMAL link points around the section where the parts
            // meet: two at z = ± half the diameter and two in the plane z = 0 on either side. Ten
            // pairs give forty links. These first points lie on the ray at angle alpha on the
            // negative-x side, at the large torus's centre-line radius.
            pA.y = -radius * Math.Sin(alpha);
            pA.z = -d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogen1, lBogenLinks, pA.x, pA.y, pA.z);
            pA.z = +d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogen1, lBogenLinks, pA.x, pA.y, pA.z);

            // radius + r1 and radius − r1 are the outer and inner edges of the wire in the plane;
            // pA.z is reset to 0 here and stays 0 for the next point.
            pA.x = -(radius + r1) * Math.Cos(alpha);
            pA.y = -(radius + r1) * Math.Sin(alpha);
            pA.z = 0.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogen1, lBogenLinks, pA.x, pA.y, pA.z);

            pA.x = -(radius - r1) * Math.Cos(alpha);
            pA.y = -(radius - r1) * Math.Sin(alpha);

            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogen1, lBogenLinks, pA.x, pA.y, pA.z);

            // Same four points mirrored to positive x, joining lBogen1 to lBogenRechts.
            pA.x = +radius * Math.Cos(alpha);
            pA.y = -radius * Math.Sin(alpha);
            pA.z = -d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogen1, lBogenRechts, pA.x, pA.y, pA.z);
            pA.z = +d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogen1, lBogenRechts, pA.x, pA.y, pA.z);

            pA.x = +(radius + r1) * Math.Cos(alpha);
            pA.y = -(radius + r1) * Math.Sin(alpha);
            pA.z = 0.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogen1, lBogenRechts, pA.x, pA.y, pA.z);

            pA.x = +(radius - r1) * Math.Cos(alpha);
            pA.y = -(radius - r1) * Math.Sin(alpha);
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogen1, lBogenRechts, pA.x, pA.y, pA.z);


            // Arc-to-long-cylinder joints at the height of GERADE: wire centre at z = ±d1/2, then
            // the outer edge −b1/2 − d1 and the inner edge −b1/2 at z = 0.
            pA.x = -(b1 + d1) / 2.0;
            pA.y = GERADE.y;
            pA.z = -d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogenLinks, lSchenkelLinks, pA.x, pA.y, pA.z);
            pA.z = +d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogenLinks, lSchenkelLinks, pA.x, pA.y, pA.z);

            pA.x = -b1 / 2.0 - d1;
            pA.z = 0.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogenLinks, lSchenkelLinks, pA.x, pA.y, pA.z);
            pA.x = -b1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogenLinks, lSchenkelLinks, pA.x, pA.y, pA.z);


            // pA.y still holds the height of GERADE from the block above; only x and z change for
            // the mirrored side.
            pA.x = +(b1 + d1) / 2.0;
            pA.z = -d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogenRechts, lSchenkelRechts, pA.x, pA.y, pA.z);
            pA.z = +d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogenRechts, lSchenkelRechts, pA.x, pA.y, pA.z);

            pA.x = +b1 / 2.0 + d1;
            pA.z = 0.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogenRechts, lSchenkelRechts, pA.x, pA.y, pA.z);
            pA.x = +b1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBogenRechts, lSchenkelRechts, pA.x, pA.y, pA.z);


            // Joints at the lower end of the long cylinders, y = −(h2 − b2/2); that y carries over
            // to the mirrored block below.
            pA.x = -(b1 + d1) / 2.0;
            pA.y = -(h2 - b2 / 2.0);
            pA.z = -d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lSchenkelLinks, lAugeLinks, pA.x, pA.y, pA.z);
            pA.z = +d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lSchenkelLinks, lAugeLinks, pA.x, pA.y, pA.z);

            pA.x = -b1 / 2.0 - d1;
            pA.z = 0.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lSchenkelLinks, lAugeLinks, pA.x, pA.y, pA.z);
            pA.x = -b1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lSchenkelLinks, lAugeLinks, pA.x, pA.y, pA.z);


            pA.x = +(b1 + d1) / 2.0;
            pA.z = -d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lSchenkelRechts, lAugeRechts, pA.x, pA.y, pA.z);
            pA.z = +d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lSchenkelRechts, lAugeRechts, pA.x, pA.y, pA.z);

            pA.x = +b1 / 2.0 + d1;
            pA.z = 0.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lSchenkelRechts, lAugeRechts, pA.x, pA.y, pA.z);
            pA.x = +b1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lSchenkelRechts, lAugeRechts, pA.x, pA.y, pA.z);


            // Crossing-cylinder joints sit at the wire centre x of each thick cylinder: first at z
            // = ±d1/2 on the axis, then in the plane at d2/2 below and above the axis.
            pA.x = -(b1 + d1) / 2.0;
            pA.y = -(h2 - b2 / 2.0 + d2 / 2.0);
            pA.z = -d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lAugeLinks, pA.x, pA.y, pA.z);
            pA.z = +d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lAugeLinks, pA.x, pA.y, pA.z);


            // Here y = −(h2 − b2/2 + d2) is d2/2 below the axis, and the next point at −(h2 −
            // b2/2) is d2/2 above it; pA.x keeps its value.
            pA.y = -(h2 - b2 / 2.0 + d2);
            pA.z = 0.0;

            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lAugeLinks, pA.x, pA.y, pA.z);


            pA.y = -(h2 - b2 / 2.0);
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lAugeLinks, pA.x, pA.y, pA.z);


            pA.x = +(b1 + d1) / 2.0;
            pA.y = -(h2 - b2 / 2.0 + d2 / 2.0);
            pA.z = -d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lAugeRechts, pA.x, pA.y, pA.z);
            pA.z = +d1 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lAugeRechts, pA.x, pA.y, pA.z);


            pA.y = -(h2 - b2 / 2.0 + d2);
            pA.z = 0.0;

            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lAugeRechts, pA.x, pA.y, pA.z);


            pA.y = -(h2 - b2 / 2.0);

            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lAugeRechts, pA.x, pA.y, pA.z);



            // Joints to lKopf sit at the outer face x = b1/2 + d1 and use d2/2 as the offset in z
            // and in y.
            pA.x = +b1 / 2.0 + d1;
            pA.y = -(h2 - b2 / 2.0 + d2 / 2.0);
            pA.z = -d2 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lKopf, pA.x, pA.y, pA.z);
            pA.z = +d2 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lKopf, pA.x, pA.y, pA.z);


            pA.y = -(h2 - b2 / 2.0 + d2);
            pA.z = 0.0;

            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lKopf, pA.x, pA.y, pA.z);


            pA.y = -(h2 - b2 / 2.0);

            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lKopf, pA.x, pA.y, pA.z);


            // Joints to lKoerner sit at x = b1/2 + 1.25 d1 with the same d2/2 offsets.
            pA.x = +b1 / 2.0 + 1.25 * d1;
            pA.y = -(h2 - b2 / 2.0 + d2 / 2.0);
            pA.z = -d2 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lKoerner, pA.x, pA.y, pA.z);
            pA.z = +d2 / 2.0;
            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lKoerner, pA.x, pA.y, pA.z);


            pA.y = -(h2 - b2 / 2.0 + d2);
            pA.z = 0.0;

            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lKoerner, pA.x, pA.y, pA.z);



            pA.y = -(h2 - b2 / 2.0);

            Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT,
                    objectClass.OBJECT, lBolzen, lKoerner, pA.x, pA.y, pA.z);

            // Registers nine part pairs in Model.iActRule[0], each with false as the third
            // argument; all of them involve the long, thick, crossing or head cylinders or the
            // small torus.
            Model.iActRule[0].CreateNew(lSchenkelLinks, lAugeLinks, false);
            Model.iActRule[0].CreateNew(lSchenkelRechts, lAugeRechts, false);
            Model.iActRule[0].CreateNew(lSchenkelLinks, lBolzen, false);
            Model.iActRule[0].CreateNew(lSchenkelRechts, lBolzen, false);
            Model.iActRule[0].CreateNew(lAugeLinks, lBolzen, false);
            Model.iActRule[0].CreateNew(lAugeRechts, lBolzen, false);
            Model.iActRule[0].CreateNew(lKopf, lAugeRechts, false);
            Model.iActRule[0].CreateNew(lKopf, lSchenkelRechts, false);
            Model.iActRule[0].CreateNew(lKopf, lKoerner, false);


            // Incremented first, so all ten parts get a group number one above the last one.
            ++Model.lastMicrobeGroupNr;

            /* Schäkel aufbauen */
            for (loop = lBogen1; loop <= lKoerner; loop++)
            {
                // The loop covers lBogen1 to lKoerner only because the parts were appended
                // consecutively. Each part is rescaled from the density its builder set to 7.8,
                // with mass and the tta values multiplied by the same factor. A part built with ro
                // 1.0 and M 0.5 ends with ro 7.8 and M 3.9.
                Model.objM[loop].objGroupNr = Model.lastMicrobeGroupNr;
                Model.objM[loop].iActMode = interactionMode.PASSIVE;
                dens_size = Model.objM[loop].ro;
                ro = 7.8;
                fac = ro / dens_size;
                Model.objM[loop].ro *= fac;
                Model.objM[loop].M *= fac;
                Model.objM[loop].tta.x *= fac;
                Model.objM[loop].tta.y *= fac;
                Model.objM[loop].tta.z *= fac;
                Model.objM[loop].tta_abs *= fac;
                Model.objM[loop].c_iActLinear = 1.0;
                Model.objM[loop].c_iActQuad = 1.0;
            }

            // Set after the loop, which made every part PASSIVE, so these two end with no
            // interaction.
            Model.objM[lKopf].iActMode = interactionMode.NO_INTERACTION;
            Model.objM[lKoerner].iActMode = interactionMode.NO_INTERACTION;
            // lBolzen, lKopf and lKoerner are the last three indices, so just those three are
            // coloured red.
            for (loop = lBolzen; loop <= lKoerner; loop++)
            {
                Model.objM[loop].colorIndex = 10;
                Model.objM[loop].cRed = 255;
                Model.objM[loop].cGreen = 0;
                Model.objM[loop].cBlue = 0;
            }

            // EA_ges is the wire's cross-section area π d1²/4, and JP_ges = 2.1 · EA_ges / d1.
            // With d1 = 0.65 these are 0.3318 and 1.072, so each new link gets kc ≈ 0.268 and dc =
            // 1.0.
            ri_ra_ratio = 2.1;
            EA_ges = d1 * d1 * Math.PI / 4.0;
            ri = d1;
            JP_ges = ri_ra_ratio * EA_ges / ri;
            r_JP = 1.0;
            // Starting after lG leaves links that existed before this shackle untouched.
            for (loop = lG + 1; loop <= Model.lastLink; loop++)
            {
                Model.objK[loop].kc = 0.25 * JP_ges;
                Model.objK[loop].dc = r_JP;
            }

            // The object tool is rebuilt only when it is active, so its list includes the new
            // parts.
            if (ObjectTool.Active)
            {
                ObjectTool.RebuildObjectTool();
            }


        }
    	/// <summary>
    	/// Standard form disposal: components is disposed only when disposing and not null, then
    	/// the base Form releases its own resources.
    	/// </summary>
    	protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fld_weight = new System.Windows.Forms.TextBox();
            this.txt_Fn = new System.Windows.Forms.Label();
            this.fld_purpose = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txt_F0 = new System.Windows.Forms.Label();
            this.fld_load = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fld_h2 = new System.Windows.Forms.TextBox();
            this.fld_b2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_n = new System.Windows.Forms.Label();
            this.fld_b1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_dw = new System.Windows.Forms.Label();
            this.fld_d4 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_Ln = new System.Windows.Forms.Label();
            this.txt_L0 = new System.Windows.Forms.Label();
            this.txt_D = new System.Windows.Forms.Label();
            this.fld_d3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.fld_d2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.fld_d1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.cbo_size = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // fld_weight
            // 
            this.fld_weight.Location = new System.Drawing.Point(94, 51);
            this.fld_weight.Name = "fld_weight";
            this.fld_weight.ReadOnly = true;
            this.fld_weight.Size = new System.Drawing.Size(68, 20);
            this.fld_weight.TabIndex = 28;
            // 
            // txt_Fn
            // 
            this.txt_Fn.AutoSize = true;
            this.txt_Fn.Location = new System.Drawing.Point(168, 54);
            this.txt_Fn.Name = "txt_Fn";
            this.txt_Fn.Size = new System.Drawing.Size(25, 13);
            this.txt_Fn.TabIndex = 29;
            this.txt_Fn.Text = "[kg]";
            // 
            // fld_purpose
            // 
            this.fld_purpose.AutoSize = true;
            this.fld_purpose.Location = new System.Drawing.Point(248, 20);
            this.fld_purpose.Name = "fld_purpose";
            this.fld_purpose.Size = new System.Drawing.Size(48, 13);
            this.fld_purpose.TabIndex = 35;
            this.fld_purpose.Text = "purpose:\r\n";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label22.Location = new System.Drawing.Point(7, 54);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 13);
            this.label22.TabIndex = 27;
            this.label22.Text = "Weight";
            // 
            // txt_F0
            // 
            this.txt_F0.AutoSize = true;
            this.txt_F0.Location = new System.Drawing.Point(168, 31);
            this.txt_F0.Name = "txt_F0";
            this.txt_F0.Size = new System.Drawing.Size(27, 13);
            this.txt_F0.TabIndex = 26;
            this.txt_F0.Text = "[kN]";
            // 
            // fld_load
            // 
            this.fld_load.Location = new System.Drawing.Point(94, 28);
            this.fld_load.Name = "fld_load";
            this.fld_load.ReadOnly = true;
            this.fld_load.Size = new System.Drawing.Size(68, 20);
            this.fld_load.TabIndex = 25;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Location = new System.Drawing.Point(7, 31);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(75, 13);
            this.label20.TabIndex = 24;
            this.label20.Text = "Load Capacity";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txt_Fn);
            this.groupBox2.Controls.Add(this.fld_weight);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.txt_F0);
            this.groupBox2.Controls.Add(this.fld_load);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Location = new System.Drawing.Point(243, 269);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(203, 90);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Physics :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fld_h2);
            this.groupBox1.Controls.Add(this.fld_b2);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_n);
            this.groupBox1.Controls.Add(this.fld_b1);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txt_dw);
            this.groupBox1.Controls.Add(this.fld_d4);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txt_Ln);
            this.groupBox1.Controls.Add(this.txt_L0);
            this.groupBox1.Controls.Add(this.txt_D);
            this.groupBox1.Controls.Add(this.fld_d3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.fld_d2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.fld_d1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(18, 269);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(194, 191);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Geometry :";
            // 
            // fld_h2
            // 
            this.fld_h2.Location = new System.Drawing.Point(65, 158);
            this.fld_h2.Name = "fld_h2";
            this.fld_h2.ReadOnly = true;
            this.fld_h2.Size = new System.Drawing.Size(68, 20);
            this.fld_h2.TabIndex = 21;
            // 
            // fld_b2
            // 
            this.fld_b2.Location = new System.Drawing.Point(64, 137);
            this.fld_b2.Name = "fld_b2";
            this.fld_b2.ReadOnly = true;
            this.fld_b2.Size = new System.Drawing.Size(68, 20);
            this.fld_b2.TabIndex = 20;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(139, 161);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 13);
            this.label16.TabIndex = 23;
            this.label16.Text = "[mm]";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(139, 139);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "[mm]";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(19, 163);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "h2 =";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(19, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "b2 =";
            // 
            // txt_n
            // 
            this.txt_n.AutoSize = true;
            this.txt_n.Location = new System.Drawing.Point(139, 117);
            this.txt_n.Name = "txt_n";
            this.txt_n.Size = new System.Drawing.Size(29, 13);
            this.txt_n.TabIndex = 14;
            this.txt_n.Text = "[mm]";
            // 
            // fld_b1
            // 
            this.fld_b1.Location = new System.Drawing.Point(64, 114);
            this.fld_b1.Name = "fld_b1";
            this.fld_b1.ReadOnly = true;
            this.fld_b1.Size = new System.Drawing.Size(68, 20);
            this.fld_b1.TabIndex = 13;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(19, 117);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(28, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "b1 =";
            // 
            // txt_dw
            // 
            this.txt_dw.AutoSize = true;
            this.txt_dw.Location = new System.Drawing.Point(139, 95);
            this.txt_dw.Name = "txt_dw";
            this.txt_dw.Size = new System.Drawing.Size(33, 13);
            this.txt_dw.TabIndex = 11;
            this.txt_dw.Text = "[inch]";
            // 
            // fld_d4
            // 
            this.fld_d4.Location = new System.Drawing.Point(64, 92);
            this.fld_d4.Name = "fld_d4";
            this.fld_d4.ReadOnly = true;
            this.fld_d4.Size = new System.Drawing.Size(68, 20);
            this.fld_d4.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(19, 95);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "d4 =";
            // 
            // txt_Ln
            // 
            this.txt_Ln.AutoSize = true;
            this.txt_Ln.Location = new System.Drawing.Point(139, 73);
            this.txt_Ln.Name = "txt_Ln";
            this.txt_Ln.Size = new System.Drawing.Size(29, 13);
            this.txt_Ln.TabIndex = 8;
            this.txt_Ln.Text = "[mm]";
            // 
            // txt_L0
            // 
            this.txt_L0.AutoSize = true;
            this.txt_L0.Location = new System.Drawing.Point(139, 51);
            this.txt_L0.Name = "txt_L0";
            this.txt_L0.Size = new System.Drawing.Size(29, 13);
            this.txt_L0.TabIndex = 7;
            this.txt_L0.Text = "[mm]";
            // 
            // txt_D
            // 
            this.txt_D.AutoSize = true;
            this.txt_D.Location = new System.Drawing.Point(139, 28);
            this.txt_D.Name = "txt_D";
            this.txt_D.Size = new System.Drawing.Size(29, 13);
            this.txt_D.TabIndex = 6;
            this.txt_D.Text = "[mm]";
            // 
            // fld_d3
            // 
            this.fld_d3.Location = new System.Drawing.Point(64, 70);
            this.fld_d3.Name = "fld_d3";
            this.fld_d3.ReadOnly = true;
            this.fld_d3.Size = new System.Drawing.Size(68, 20);
            this.fld_d3.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(19, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "d3 =";
            // 
            // fld_d2
            // 
            this.fld_d2.Location = new System.Drawing.Point(64, 48);
            this.fld_d2.Name = "fld_d2";
            this.fld_d2.ReadOnly = true;
            this.fld_d2.Size = new System.Drawing.Size(68, 20);
            this.fld_d2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(19, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "d2 =";
            // 
            // fld_d1
            // 
            this.fld_d1.Location = new System.Drawing.Point(64, 25);
            this.fld_d1.Name = "fld_d1";
            this.fld_d1.ReadOnly = true;
            this.fld_d1.Size = new System.Drawing.Size(68, 20);
            this.fld_d1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(19, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "d1 =";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(243, 436);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 24);
            this.btn_Cancel.TabIndex = 31;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(329, 436);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(117, 24);
            this.btn_OK.TabIndex = 30;
            this.btn_OK.Text = "OK  create shackle";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // cbo_size
            // 
            this.cbo_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_size.FormattingEnabled = true;
            this.cbo_size.Items.AddRange(new object[] {
            "1/4",
            "5/16",
            "3/8",
            "7/16",
            "1/2",
            "5/8",
            "3/4",
            "7/8",
            "1",
            "1 1/8",
            "1 1/4",
            "1 3/8",
            "1 1/2",
            "1 3/4",
            "2",
            "2 1/2"});
            this.cbo_size.Location = new System.Drawing.Point(337, 218);
            this.cbo_size.Name = "cbo_size";
            this.cbo_size.Size = new System.Drawing.Size(68, 21);
            this.cbo_size.TabIndex = 45;
            this.cbo_size.SelectedIndexChanged += new System.EventHandler(this.cbo_size_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(248, 221);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 46;
            this.label4.Text = "Nominal Size";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(411, 221);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "[inch]";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = global::sonar.Properties.Resources.Schäkel_2;
            this.pictureBox1.Location = new System.Drawing.Point(18, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(194, 219);
            this.pictureBox1.TabIndex = 33;
            this.pictureBox1.TabStop = false;
            // 
            // CreateShackle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 482);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbo_size);
            this.Controls.Add(this.fld_purpose);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateShackle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CreateShackle Type HA 2";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CreateShackle_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox fld_weight;
        private System.Windows.Forms.Label txt_Fn;
        private System.Windows.Forms.Label fld_purpose;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label txt_F0;
        private System.Windows.Forms.TextBox fld_load;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox fld_h2;
        private System.Windows.Forms.TextBox fld_b2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label txt_n;
        private System.Windows.Forms.TextBox fld_b1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label txt_dw;
        /// <summary>
        /// Display only: it shows the size text from the table, and Shackle_Type1 does not parse
        /// it.
        /// </summary>
        private System.Windows.Forms.TextBox fld_d4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label txt_Ln;
        private System.Windows.Forms.Label txt_L0;
        private System.Windows.Forms.Label txt_D;
        private System.Windows.Forms.TextBox fld_d3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox fld_d2;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The length boxes are read-only and disabled; the size handler writes them and
        /// Shackle_Type1 parses them back on OK.
        /// </summary>
        private System.Windows.Forms.TextBox fld_d1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_OK;
        /// <summary>
        /// DropDownList style forbids typed text, so SelectedIndex is always one of the sixteen
        /// rows once set.
        /// </summary>
        private System.Windows.Forms.ComboBox cbo_size;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
	}
}
