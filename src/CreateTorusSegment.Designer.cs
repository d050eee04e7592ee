using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public class CreateTorusSegment : System.Windows.Forms.Form
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private static int microbeNr;
        private int dlgUnitSystem;
        private ext3D p1 = new ext3D();
        private ext3D p2 = new ext3D();
        private ext3D ctr = new ext3D();
        private double size_Length;
        private double size_Radius;
        private double size_Envelope;
        private bool setupAllVar_active;

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CreateTorusSegment";
        }

        private string[] unitsystem = new string[3];

        public CreateTorusSegment(int nr)
        {
            InitializeComponent();
            microbeNr = nr;

        }  // end of create TorusSegment ------------------------------------

        /// <summary>
        /// create a torus segment from parameters
        /// </summary>
        /// <param name="R">R: the radius of the torus to the center of the rod */</param>
        /// <param name="r">r: the radius of the rod-section */</param>
        /// <param name="alfa">alfa: the bow angle in degree */</param>
        /// <returns></returns>
        public static bool CreateTorusSegmentFromParam(double R, double r, double alfa)
        {
            double phi = alfa * Math.PI / 180.0;

            // make new Microbe ----------------------------------------------------------
            Model.objM.Add(new Microbe(Model.microbeID = Model.microbeID + 1)); // Microbe window
            Model.lastMicrobe = Model.objM.Count - 1;           // setup last element of structure
            Model.objM[Model.lastMicrobe].setupNew();

            CreateTorusSegment.putData(Model.lastMicrobe, R, r, phi);

            //if new microbe was selected before, call windows onto tree
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
            }
            return true;

        }   // end of create TorusSegment ------------------------------------


        /// <summary>
        /// create a torus segment from parameters
        /// </summary>
        /// <param name="R">R: the radius of the torus to the center of the rod */</param>
        /// <param name="r">r: the radius of the rod-section */</param>
        /// <param name="alfa">alfa: the bow angle in degree */</param>
        /// <returns></returns>
        public static bool CreateTorusSegment_2_FromParam(double R, double r, double alfa)
        {
            double phi = alfa * Math.PI / 180.0;

            // make new Microbe ----------------------------------------------------------
            Model.objM.Add(new Microbe(Model.microbeID = Model.microbeID + 1)); // Microbe window
            Model.lastMicrobe = Model.objM.Count - 1;           // setup last element of structure
            Model.objM[Model.lastMicrobe].setupNew();

            CreateTorusSegment.putData(Model.lastMicrobe, R, r, phi);

            Model.objM[Model.lastMicrobe].name = "TORUS_SEGMENT_2";
            Model.objM[Model.lastMicrobe].primType = primitiveType.TORUS_SEGMENT_2;
            Model.objM[Model.lastMicrobe].primData.primType = primitiveType.TORUS_SEGMENT_2;

            //if new microbe was selected before, call windows onto tree
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
            }

            return true;

        }   // end of create TorusSegment ------------------------------------



        /// <summary>
        /// create a torus segment from parameters at meanline
        /// </summary>
        /// <param name="Rm">Rm: distance form center (0,0) to center of mean line of rod */</param>
        /// <param name="r">r: the radius of the rod-section (otherwise known as "r")*/</param>
        /// <param name="phi">alfa: the bow angle in degree (otherwise known as "alfa")*/</param>
        /// <returns></returns>
        public static bool CreateTorusSegment_3_FromParam(double Rm, double r, double phi)
        {
            double ro, V;

            double phi_in_RAD = phi * Math.PI / 180.0;  // the bow angle is still given in degrees

            // make new Microbe ----------------------------------------------------------
            Model.objM.Add(new Microbe(Model.microbeID = Model.microbeID + 1)); // Microbe window
            Model.lastMicrobe = Model.objM.Count - 1;           // setup last element of structure
            Model.objM[Model.lastMicrobe].setupNew();

            Model.objM[Model.lastMicrobe].primData.radius = Rm;
            Model.objM[Model.lastMicrobe].primData.radius2 = r;
            Model.objM[Model.lastMicrobe].primData.sweepAngle = phi_in_RAD;
            Model.objM[Model.lastMicrobe].objSize = Rm + r;
            Model.objM[Model.lastMicrobe].primType = primitiveType.TORUS_SEGMENT_2;
            Model.objM[Model.lastMicrobe].primData.primType = primitiveType.TORUS_SEGMENT_2;
            Model.objM[Model.lastMicrobe].ro = ro = 1.0;
            Model.objM[Model.lastMicrobe].V = V = phi_in_RAD * Rm * r * r * Math.PI;
            Model.objM[Model.lastMicrobe].M = ro * V;
            //
            calc_SP_TM(Model.lastMicrobe, Rm, r, phi_in_RAD);
            // calc vector to base point of primitive
            Model.objM[Model.lastMicrobe].bPt.y = Model.objM[Model.lastMicrobe].bPt.y - Model.objM[Model.lastMicrobe].cPt.y;
            // calc base and top points
            Model.objM[Model.lastMicrobe].primData.basisPt.x = Rm * Math.Sin(0.5 * phi_in_RAD);
            Model.objM[Model.lastMicrobe].primData.topPt.x = -Rm * Math.Sin(0.5 * phi_in_RAD);
            Model.objM[Model.lastMicrobe].primData.basisPt.y = Model.objM[Model.lastMicrobe].cPt.y + Rm * Math.Cos(0.5 * phi_in_RAD);
            Model.objM[Model.lastMicrobe].primData.topPt.y = Model.objM[Model.lastMicrobe].cPt.y + Rm * Math.Cos(0.5 * phi_in_RAD);

            Model.objM[Model.lastMicrobe].name = "TORUS_SEGMENT_2";
            Model.objM[Model.lastMicrobe].primType = primitiveType.TORUS_SEGMENT_2;
            Model.objM[Model.lastMicrobe].primData.primType = primitiveType.TORUS_SEGMENT_2;

            //if new microbe was selected before, call windows onto tree
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
            }

            return true;

        }   // end of create TorusSegment ------------------------------------




        /// <summary>
        /// put the data to the structure microbe
        /// </summary>
        /// <param name="oNr">object Nr. in "Model.objM"</param>
        /// <returns></returns>
        private static bool putData(int oNr, double R, double r, double phi)
        {
            double ro, V;

            Model.objM[oNr].primType = primitiveType.TORUS_SEGMENT;
            Model.objM[oNr].name = "TORUS_SEGMENT";
            Model.objM[oNr].V = V = r * r * Math.PI * R * phi;              // calc volume
            Model.objM[oNr].M = ro = Model.objM[oNr].ro * V;				// calc mass
            Model.objM[oNr].objSize = R + r;

            Model.objM[oNr].primData.bPt.x = 0.0;
            Model.objM[oNr].primData.bPt.y = 0.0;
            Model.objM[oNr].primData.bPt.z = 0.0;
            Model.objM[oNr].primData.radius = R;
            Model.objM[oNr].primData.radius2 = r;
            Model.objM[oNr].primData.sweepAngle = phi;

            Model.objM[oNr].primData.basisPt.x = R * Math.Cos(Math.PI / 2.0 - phi / 2.0);
            Model.objM[oNr].primData.basisPt.y = R * Math.Sin(Math.PI / 2.0 - phi / 2.0);
            Model.objM[oNr].primData.basisPt.z = 0.0;
            Model.objM[oNr].primData.topPt.x = R * Math.Cos(Math.PI / 2.0 + phi / 2.0);
            Model.objM[oNr].primData.topPt.y = R * Math.Sin(Math.PI / 2.0 + phi / 2.0);
            Model.objM[oNr].primData.topPt.z = 0.0;
            // the normal vector through base point and top point
            Model.objM[oNr].primData.normVector.n1.pt1.x = 0.0;
            Model.objM[oNr].primData.normVector.n1.pt1.y = 0.0;
            Model.objM[oNr].primData.normVector.n1.pt1.z = 0.0;
            Model.objM[oNr].primData.normVector.n1.pt2.x = 0.0;
            Model.objM[oNr].primData.normVector.n1.pt2.y = 0.0;
            Model.objM[oNr].primData.normVector.n1.pt2.z = 1.0;

            calc_SP_TM(oNr, R, r, phi);

            return true;

        }  // end of put TorusSegment ------------------------------------



        /// <summary>
        /// calc the center of mass and measure angle influences
        /// </summary>
        /// <param name="oNr">object number</param>
        /// <returns></returns>
        public static bool calc_SP_TM(int oNr, double R, double r, double phi)
        {
            int dr, dmu, dphi;						// nr for integration in every coordinate
            double ro = Model.objM[oNr].ro;
            double M = 0.0;
            ext3D S = new ext3D();
            S.x = 0.0; S.y = 0.0; S.z = 0.0;
            ext3D ITTA = new ext3D();
            ITTA.x = 0.0; ITTA.y = 0.0; ITTA.z = 0.0;

            double start_phi;
            double d_phi;
            double start_mu;
            double d_mu;
            double d_r;

            // init the rotational angle phi
            start_phi = Math.PI / 2.0 - phi / 2.0;
            d_phi = phi / 100.0;
            // init the rotational angle mu
            start_mu = 0.0;
            d_mu = 2.0 * Math.PI / 60.0;
            // init the step of r
            d_r = r / 10.0;

            // loop phi rod length
            for (dphi = 0; dphi < 100; dphi++)
            {
                // loop mu: angle of rotation of circle
                for (dmu = 0; dmu < 60; dmu++)
                {
                    // loop r: radius of circle
                    for (dr = 0; dr < 10; dr++)
                    {
                        double X = 0.0, Y = 0.0;
                        double Z = R + Math.Sin(start_mu + (dmu + 0.5) * d_mu) * ((dr + 0.5) * d_r);    // radius start of rod + 
                        double W = Math.Cos(start_mu + (dmu + 0.5) * d_mu) * ((dr + 0.5) * d_r);        // r*(dr+0.5) * Cos(mu*angle)
                        X = Math.Cos(start_phi + (dphi + 0.5) * d_phi) * Z;
                        Y = Math.Sin(start_phi + (dphi + 0.5) * d_phi) * Z;
                        double distcenter = Math.Sqrt(X * X + Y * Y);

                        double dx, du, dph, dd, dt;
                        dx = d_r;
                        du = ((dr + 0.5) * d_r) * d_mu;
                        dph = distcenter * d_phi;
                        dd = dx * du * dph;
                        dt = ro * dd;
                        M = M + dt;
                        S.x = S.x + X * dt;
                        S.y = S.y + Y * dt;
                        S.z = S.z + W * dt;
                        // tta from point of mass
                        ITTA.x = ITTA.x + (Y * Y + W * W) * dt;
                        ITTA.y = ITTA.y + (X * X + W * W) * dt;
                        ITTA.z = ITTA.z + (X * X + Y * Y) * dt;
                    }
                }
            }

            if (M <= 0.0)
            {
                // check: real or complex
                MessageBox.Show("function 'CreateTorusSegment.calc_SP_TM()' -> negative or zero mass?",
                            "sonar", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            S.x = S.x / M;
            S.y = S.y / M;
            S.z = S.z / M;

            Model.objM[oNr].tta.x = ITTA.x - (S.y * S.y + S.z * S.z) * M;
            Model.objM[oNr].tta.y = ITTA.y - (S.x * S.x + S.z * S.z) * M;
            Model.objM[oNr].tta.z = ITTA.z - (S.x * S.x + S.y * S.y) * M;


            ext3D abs_vect = new ext3D();
            abs_vect.x = Model.objM[oNr].tta.x;
            abs_vect.y = Model.objM[oNr].tta.y;
            abs_vect.z = Model.objM[oNr].tta.z;

            Model.objM[oNr].tta_abs = Math.Sqrt(abs_vect.x * abs_vect.x + abs_vect.y * abs_vect.y + abs_vect.z * abs_vect.z);

            Model.objM[oNr].cPt.x = -S.x;
            Model.objM[oNr].cPt.y = -S.y;
            Model.objM[oNr].cPt.z = -S.z;
            Model.objM[oNr].sPt.x = 0.0;
            Model.objM[oNr].sPt.y = 0.0;
            Model.objM[oNr].sPt.z = 0.0;

            return true;

        }  // end of calc TorusSegment ------------------------------------



        /// <summary>
        /// calc the center of mass
        /// </summary>
        /// <param name="oNr">object number</param>
        /// <returns></returns>
        public static bool calc_SP(int oNr, double R, double r, double phi)
        {
            int dr, dmu, dphi;						// nr for integration in every coordinate
            double ro = Model.objM[oNr].ro;
            double M = 0.0;
            ext3D S = new ext3D();
            S.x = 0.0; S.y = 0.0; S.z = 0.0;

            double start_phi;
            double d_phi;
            double start_mu;
            double d_mu;
            double d_r;

            // init the rotational angle phi
            start_phi = Math.PI / 2.0 - phi / 2.0;
            d_phi = phi / 100.0;
            // init the rotational angle mu
            start_mu = 0.0;
            d_mu = 2.0 * Math.PI / 60.0;
            // init the step of r
            d_r = r / 10.0;

            // loop phi rod length
            for (dphi = 0; dphi < 100; dphi++)
            {
                // loop mu: angle of rotation of circle
                for (dmu = 0; dmu < 60; dmu++)
                {
                    // loop r: radius of circle
                    for (dr = 0; dr < 10; dr++)
                    {
                        double X = 0.0, Y = 0.0;
                        double Z = R + Math.Sin(start_mu + (dmu + 0.5) * d_mu) * ((dr + 0.5) * d_r);    // radius start of rod + 
                        double W = Math.Cos(start_mu + (dmu + 0.5) * d_mu) * ((dr + 0.5) * d_r);        // r*(dr+0.5) * Cos(mu*angle)
                        X = Math.Cos(start_phi + (dphi + 0.5) * d_phi) * Z;
                        Y = Math.Sin(start_phi + (dphi + 0.5) * d_phi) * Z;
                        double distcenter = Math.Sqrt(X * X + Y * Y);

                        double dx, du, dph, dd, dt;
                        dx = d_r;
                        du = ((dr + 0.5) * d_r) * d_mu;
                        dph = distcenter * d_phi;
                        dd = dx * du * dph;
                        dt = ro * dd;
                        M = M + dt;
                        S.x = S.x + X * dt;
                        S.y = S.y + Y * dt;
                        S.z = S.z + W * dt;
                    }
                }
            }

            if (M <= 0.0)
            {
                // check: real or complex
                MessageBox.Show("function 'CreateTorusSegment.calc_SP_TM()' -> negative or zero mass?",
                            "sonar", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            Model.objM[oNr].cPt.x = -S.x / M;
            Model.objM[oNr].cPt.y = -S.y / M;
            Model.objM[oNr].cPt.z = -S.z / M;
            Model.objM[oNr].sPt.x = 0.0;
            Model.objM[oNr].sPt.y = 0.0;
            Model.objM[oNr].sPt.z = 0.0;

            return true;

        }  // end of calc TorusSegment ------------------------------------

        private static string[] material_Text = new string[10];
        #endregion
    }
}
