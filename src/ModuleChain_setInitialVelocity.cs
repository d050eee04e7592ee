/*
 * A modal, topmost dialog that reads a speed and a rotation sense and writes initial velocities
 * into the shared Model arrays for the members of the selected object's group. On load the fields
 * default to counterclockwise and 0.0. OK parses the text, scales it and passes it with
 * Model.selectedObj to SetChainVelocity, then closes. SetChainVelocity scans objM from index 1 to
 * lastMicrobe. It gives bolt cylinders and link prisms a linear velocity u along the chain, and
 * gives sprockets an angular velocity omg.z derived from their nearest bolt. The counterclockwise
 * option negates both kinds of velocity.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
    public partial class ModuleChain_setInitialVelocity : Form
    {
        /// <summary>
        /// class constructor
        /// </summary>
        public ModuleChain_setInitialVelocity()
        {
            // Builds the controls and wires the Load, OK and Cancel handlers declared in the
            // designer part.
            InitializeComponent();
        }

        /// <summary>
        /// handler called when the dialog loaded
        /// </summary>
        private void ModuleChain_setInitialVelocity_Load(object sender, EventArgs e)
        {
            // Confirming the default 0.0 yields zero u and omg for the group, which is how a
            // running chain is stopped.
            radio_counterclockwise.Checked = true;
            fld_velocity.Text = "0.0";
        }

        /// <summary>
        /// handler OK-Button clicked
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            double velAbsDummy, velAbs = 0.0;
            // err is true when parsing succeeds; double.TryParse follows the current culture's
            // number format.
            bool err = double.TryParse(fld_velocity.Text, out velAbsDummy);
            if (err)
            {
                // The entered number is scaled by 0.0001, so typing 2.5 passes v_abs = 0.00025.
                velAbs = 0.0001 * velAbsDummy;
                // The boolean result is not checked, so the dialog closes even after
                // SetChainVelocity has shown its own error box.
                SetChainVelocity(Model.selectedObj, velAbs);
                Close();
            }
            else
                MessageBox.Show("wrong input in field 'Abs. Velocity'","sonar",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// handler Cancel-Button clicked
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// method to set the initial rotation of a chain to all associated objects
        /// </summary>
        /// <param name="oNr">index of object selected (at least a wheel of the chain)</param>
        /// <param name="v_abs">absolute velocity</param>
        public bool SetChainVelocity(int oNr, double v_abs)
        {
            int i, k, gNr, cd_idx, ed_idx, p_idx, cptIdx = 0;
            double d, dx, dy;
            elementType eT;
            ext3D p;
            // Slots 1 to 4 hold points of the current object; slot 0 is scratch space for the
            // sprocket's bolt search.
            ext3D[] pt = new ext3D[5];

            // get the object group number
            gNr = Model.objM[oNr].objGroupNr;
            // With a group number of 0 or less there is no group to match, so nothing is changed.
            if (gNr <= 0)
            {
                MessageBox.Show("function chain velocity:\nthe object selected hasn't a group number?)", "sonar", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // look for circles and bolts
            cptIdx = 0;
            if (Model.lastMicrobe > 0)
            {
                // objM is walked 1-based up to lastMicrobe inclusive; sprockets are split off by
                // name here and handled in the else branch.
                for (i = 1; i <= Model.lastMicrobe; i++)
                {
                    // check of all stakeholders; the chain's sprockets are handled below
                    if (Model.objM[i].objGroupNr == gNr && !(Model.objM[i].name.StartsWith("KETTENRAD") || Model.objM[i].name.StartsWith("Kettenrad")))
                    {
                        // 2D Object: 
                        switch (Model.objM[i].primType)
                        {
                            // test for cylinder in gNr
                            case primitiveType.CYLINDER:
                                bool success = false;
                                // Cylinders not named as bolts fall through unchanged.
                                if ((Model.objM[i].name.StartsWith("BOLZEN") || Model.objM[i].name.StartsWith("Bolzen")))
                                {
                                    // The neighbour is looked up at i + 1 first (when objM has
                                    // one) and i - 1 second,
                                    // so bolts are expected next to each other in objM. pt[1]
                                    // always holds the lower index and pt[2] the higher one, which
                                    // keeps the direction consistent along the chain.
                                    if (i < Model.lastMicrobe && (Model.objM[i + 1].name.StartsWith("BOLZEN") || Model.objM[i + 1].name.StartsWith("Bolzen")))
                                    {
                                        pt[1] = Model.objM[i].bPt;
                                        pt[2] = Model.objM[i + 1].bPt;
                                        success = true;
                                    }
                                    else if (Model.objM[i - 1].name.StartsWith("BOLZEN") || Model.objM[i - 1].name.StartsWith("Bolzen"))
                                    {
                                        pt[2] = Model.objM[i].bPt;
                                        pt[1] = Model.objM[i - 1].bPt;
                                        success = true;
                                    }
                                    // Without a neighbouring bolt the cylinder keeps its current
                                    // u.
                                    if (success)
                                    {
                                        dx = pt[2].x - pt[1].x;
                                        dy = pt[2].y - pt[1].y;
                                        // Dividing by d turns (dx, dy) into a unit direction, so
                                        // for bolts at equal z the speed is v_abs; e.g. dx 3, dy
                                        // 4, d 5 and v_abs 0.001 give u = (0.0006, 0.0008)
                                        // clockwise.
                                        d = Model.calc3D.Distance_Point_Point(pt[2], pt[1]);
                                        if (radio_counterclockwise.Checked)
                                        {
                                            Model.objM[i].u.x = -(dx / d) * v_abs;
                                            Model.objM[i].u.y = -(dy / d) * v_abs;
                                        }
                                        else
                                        {
                                            Model.objM[i].u.x = (dx / d) * v_abs;
                                            Model.objM[i].u.y = (dy / d) * v_abs;
                                        }
                                    }
                                }
                                break;
                            // test for prism in gNr
                            case primitiveType.PRISM_LINE_ARC:
                                // A link prism's contours form a list chained through nextContour
                                // and ended by index 0; cptIdx restarts at 0 for each prism.
                                cd_idx = Model.objM[i].primData.contourDataIdx;
                                cptIdx = 0;
                                while (cd_idx > 0)
                                {

                                    ed_idx = Model.objCD[cd_idx].elemDataIdx;
                                    eT = Model.objED[ed_idx].elemType;
                                    switch (eT)
                                    {
                                        case elementType.CIRCLE:
                                            // The check runs before storing, so at most four
                                            // circle centres fill pt[1] to pt[4]. A fifth aborts
                                            // the whole call with false, and objects earlier in
                                            // objM keep the velocities already written.
                                            if (cptIdx >= 4) // max 2 holes
                                            {
                                                MessageBox.Show("function chain velocity:\nthe procedure isn't able to process more than 2 holes in an object.)", "sonar",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                return false;
                                            }
                                            p_idx = Model.objED[ed_idx].pDataIdx;
                                            p = Model.pData[p_idx];
                                            // Circle centres from pData are mapped through the
                                            // object's RT before use, so links are compared in the
                                            // same frame as bolt bPt values.
                                            pt[++cptIdx] = Model.objM[i].RT.TransformCoord(p);
                                            break;
                                    }
                                    // next circle (if any)
                                    cd_idx = Model.objCD[cd_idx].nextContour;
                                }
                                // set initial velocity
                                dx = pt[3].x - pt[1].x;
                                // The link's direction runs from the first collected circle centre
                                // to the third, in contour order, and is normalised and signed as
                                // for bolts.
                                dy = pt[3].y - pt[1].y;
                                d = Model.calc3D.Distance_Point_Point(pt[3], pt[1]);
                                if (radio_counterclockwise.Checked)
                                {
                                    Model.objM[i].u.x = -(dx / d) * v_abs;
                                    Model.objM[i].u.y = -(dy / d) * v_abs;
                                }
                                else
                                {
                                    Model.objM[i].u.x = (dx / d) * v_abs;
                                    Model.objM[i].u.y = (dy / d) * v_abs;
                                }
                                break;
                        }
                    }
                    else if (Model.objM[i].objGroupNr == gNr && Model.objM[i].primType == primitiveType.PRISM_LINE_ARC)
                    {
                        // Only sprockets inside the chain's group get an angular velocity.
                        // Sprockets of other groups are left unchanged.
                        if ((Model.objM[i].name.StartsWith("KETTENRAD") || Model.objM[i].name.StartsWith("Kettenrad")))
                        {
                            // set omega
                            pt[1] = Model.objM[i].bPt;
                            // Distances are measured in the xy plane, since z of the sprocket
                            // centre and of each bolt is zeroed.
                            pt[1].z = 0.0;
                            pt[0].x = pt[0].y = pt[0].z = 0.0;
                            // d starts huge and ends as the distance to the nearest bolt of the
                            // group, used as the radius. E.g. v_abs 0.00025 and a bolt 0.05 away
                            // give omg.z = -0.005 counterclockwise. With no bolt in the group, d
                            // stays 1.0e10 and omg.z is practically zero.
                            d = 1.0e10;
                            // find closest bolzen
                            for (k = 1; k <= Model.lastMicrobe; k++)
                            {
                                // Only the bolts of the chain's group gNr are searched.
                                if (Model.objM[k].objGroupNr == gNr && (Model.objM[k].name.StartsWith("BOLZEN") || Model.objM[k].name.StartsWith("Bolzen")))
                                {
                                    pt[0] = Model.objM[k].bPt;
                                    pt[0].z = 0.0;
                                    dx = Model.calc3D.Distance_Point_Point(pt[1], pt[0]);
                                    if (dx < d)
                                        d = dx;
                                }
                            }
                            // found!
                            if (radio_counterclockwise.Checked)
                                Model.objM[i].omg.z = -v_abs / d;
                            else
                                Model.objM[i].omg.z = v_abs / d;
                        }
                    }
                }
            }

            // true is returned even when no object of the group matched any case.
            return true;
        } // end function


    } // end class
} // EOF
