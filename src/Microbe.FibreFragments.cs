using System;
using System.Windows.Forms;

namespace sonar
{
    // *********************************************
    // ******       CLASS Microbe             ******
    // *********************************************
    public partial class Microbe
    {
        /// <summary>
        /// Adds fragments of length Ldraht one at a time until their summed length reaches
        /// totalLength. With 1.0 per fragment and 124 in total this makes exactly 124 fragments.
        /// All of them get one new S1 group number and have interaction switched off.
        /// </summary>
        public bool CreateCylinderFragmentsInVolume_Inclined()
        {
            int k, newGroupNr_S1, firstNewMicrobeNr;
            int lastNewMicrobeNr;
            double Ldraht, Fmax, dl, dDraht, halfWidth, halfHeight, totalLength, createdLength;
            double theta, meanTheta, stdDevTheta, radius, rg;


            ext3D centerPt = new ext3D();

            ext3D Pt1, Pt2, Punkt1, Punkt2;

            Random rg1 = new Random();              // for the creation of pseudorandom points within the range [0,...,1]

            radius = 0.00625;     // radius of a fragment
            Ldraht = 1.0;         // length of a fragment
            halfWidth = 1.0;      // radius of the target volume
            halfHeight = 1.55;    // half height of the target volume
            totalLength = 124;    // total length of all fragments
            createdLength = 0;



            //
            newGroupNr_S1 = ++Model.lastMicrobeGroupNr_S1;
            // Every microbe created from here to the end of the loop gets an index above this one,
            // so the range firstNewMicrobeNr..Model.lastMicrobe covers exactly the new fragments.
            firstNewMicrobeNr = Model.lastMicrobe + 1;


            //  point factory ****************
            Pt1 = new ext3D();			// fragment centre
            Pt2 = new ext3D();			// rotation angles
            Punkt1 = new ext3D();       // fragment start point
            Punkt2 = new ext3D();       // fragment end point

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;       // set cursor

            //  wild loop for creating the fragments
            //
            while (createdLength < totalLength)
            {
                meanTheta = 20;
                stdDevTheta = 0.35;

                // get values of rotation angles
                theta = Model.fctGeneral.getRandGauss(meanTheta, stdDevTheta);

                rg = rg1.NextDouble();		//  0 <-> 1    random value
                double gamma = rg * 2.0 * Math.PI;

                // get random value for the fragment center inside a square with the sides = 2 * halfWidth
                // the circular cross section of the target is considered by checking the radius of the point afterwards

                // 1.) x value
                rg = rg1.NextDouble();		//  0 <-> 1    random value
                // -> -k < x < k		
                Pt1.x = -halfWidth + 2.0 * rg * halfWidth;

                // 2. y value
                rg = rg1.NextDouble();		//  0 <-> 1    random value
                // -> -k < y < k		
                Pt1.y = -halfWidth + 2.0 * rg * halfWidth;


                // check the target radius
                if (Pt1.x * Pt1.x + Pt1.y * Pt1.y < halfWidth * halfWidth)
                {
                    // 3. z value
                    rg = rg1.NextDouble();		//  0 <-> 1    random value
                    // -> -h < z < h		
                    Pt1.z = -halfHeight + rg * 2.0 * halfHeight;

                    Pt1.inUse = true;

                    // The fragment is first built along z, centred on the origin, from -Ldraht/2
                    // to +Ldraht/2. This way the rotations below turn it about its own centre and
                    // do not swing it away.
                    Punkt1.x = 0;                 // ..in z-richtung vom Targetzentrum weg einen Punkt aufsuchen
                    Punkt1.y = 0;
                    Punkt1.z = -0.5 * Ldraht;

                    Punkt1.inUse = true;

                    Punkt2.x = 0;           // ..und dazu in +ez-richtung den zweiten Punkt suchen
           
                    Punkt2.y = 0;
                    
                    Punkt2.z = 0.5 * Ldraht;
                    
                    Punkt2.inUse = true;


                    // also lay the object in the direction of the cartesian coordinate system
                    
                    nElem = 10;

                    // try different parameters
                    ro = 7.8;
                    Emodul = 2.1;
                    Fmax = 0.3 * Emodul;      // breaking stress
                    dl = 0.01;      // strain limit (elongation)
                    dDraht = 0.01;


                    // draw and save new masses, dampers and links
                    Draht.CreateDrahtLine_NNNN(Punkt1, Punkt2, nElem, 2 * radius, ro, Emodul, Fmax, dl, dDraht);

                    //get the number of the last created microbe
                    k = Model.objM[Model.lastMicrobe].objGroupNr;

                    // now rotate object with number k = group number of the last created microbe or fragment
                    // first about the x direction and subsequently about the z direction

                    centerPt.x = 0;
                    centerPt.y = 0;
                    centerPt.z = 0;
                    centerPt.inUse = true;

                    // first rotation (x)
                    Pt2.x = theta;
                    Pt2.y = 0;
                    Pt2.z = 0;

                    Pt2.inUse = true;

                    Model.rotateObjectGroup(k, centerPt, Pt2);

                    // second rotation of object group (z)
                    Pt2.x = 0;
                    Pt2.y = 0;
                    Pt2.z = gamma;

                    Model.rotateObjectGroup(k, centerPt, Pt2);
                   

                    // now translate the group onto the desired position x0, y0, z0
                    Model.moveObjectGroup(k, 3218, Pt1);

                    // Length is counted only for accepted points. Points drawn in the corner of
                    // the square outside the circle are thrown away without counting, so the loop
                    // runs until enough points land inside the circle.
                    createdLength = createdLength + Ldraht;

                }// if inside..

            } // while createdLength..

            // set the sourroundting media property
            lastNewMicrobeNr = Model.lastMicrobe;
            // If the loop created nothing, first is greater than last and this loop does nothing.
            for (k = firstNewMicrobeNr; k <= lastNewMicrobeNr; ++k)
            {
                 Model.objM[k].objGroupNr_S1 = newGroupNr_S1;
                 Model.objM[k].iActMode = interactionMode.NO_INTERACTION;
            }

            Model.UpdateAllViews();

            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_setupObjectStructure();
                ObjectTool.treeView1_setupLinkStructure();
                ObjectTool.treeView1_setupiActRuleStructure();
            }

            return true;
        }
        /// <summary>
        /// Places bonding points along every fragment of group gNr_f. Each point becomes a link to
        /// every object of group gNr_c for which Point_Relative_Object returns a negative value.
        /// The links get stiffness xlr, and the group-wide strength and failure settings follow.
        /// </summary>
        public bool LinkCylinderFragmentsInVolume(int gNr_f, int gNr_c)
        {
            int i1, i2, i3, n, k, MainRelativeObjectNr;
            double xlr, dxl,  length, k1, newFragmentLength;
            double xsec = 0.008*0.008*Math.PI;
            double n0=2;


            n = 5;  // number of centres
            newFragmentLength = 0.24;     // mm distance between link points     
            dxl = 0.02;// passend machen

            // link stiffness
            xlr = xsec* n0/(n*1);  // arbitrary

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;       // set cursor


            for (i3 = 1; i3 <= Model.lastMicrobe; ++i3)
            {
                // find every fragment
                if (Model.objM[i3].objGroupNr == gNr_f)
                {
                    //find the lenght and determine number of centres on every fragment
                    length = Model.objM[i3].primData.topPt.z - Model.objM[i3].primData.basisPt.z;
                    
                    //define the number of bonding centers on each fragment
                    k1 = (length - dxl) / newFragmentLength + 1;
                    n = (int)k1;
                    
                    // minimum number of 2 link points
                    if (n < 2) n = 2;

                    for (i1 = 0; i1 < n; ++i1)
                    {
                        ext3D v;
                        // Points are laid out from the end that lies nearer to z = 0. For
                        // fragments above the midplane that is the base, for the others it is the
                        // top.
                        if (Model.objM[i3].bPt.z > 0)
                        {
                            v = Model.objM[i3].primData.basisPt;
                            v.z += dxl;     // start hier
                            v.z += i1 * newFragmentLength;     // next position
                        }
                        else
                        {
                            v = Model.objM[i3].primData.topPt;
                            v.z -= dxl;     // start hier
                            v.z -= i1 * newFragmentLength;     // next position

                        }

                        // Local coordinates go through the object's RT transform and are then
                        // offset by bPt, which gives world coordinates for the inside test.
                        v = Model.objM[i3].RT.TransformCoord(v);
                        v.x += Model.objM[i3].bPt.x;
                        v.y += Model.objM[i3].bPt.y;
                        v.z += Model.objM[i3].bPt.z;

                        // now look for another fragment
                        for (i2 = 1; i2 <= Model.lastMicrobe; ++i2)
                        {
                            if (Model.objM[i2].objGroupNr == gNr_c)
                            {
                                MainRelativeObjectNr = Model.op3D.Point_Relative_Object(v, i2);

                                // This loop has no break, so a point that lies inside several
                                // gNr_c objects creates one link to each of them.
                                if (MainRelativeObjectNr < 0)
                                {
                                    Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, i3, i2, v.x, v.y, v.z);
                                    Model.objK[Model.lastLink].kc = xlr;
                                }

                            }// of if..

                        }// of for i2..
                    }// of for i1..
                }// of if..
            }// of for i3..

            k = 1;
            // feste schelle sgnr =1
            Model.objK[0].Link_setStrength(k, gNr_f, 3002, 0.0000001, 1);
            Model.objK[0].Link_setStrength_Ultimate(k, gNr_f, 3002, 0.00000001, 1);
            Model.objK[0].Link_setStrainLimit(k, gNr_f, 3199, 100);
            Model.objK[0].Link_doOverloadAction(k, gNr_f, 3021);
            Model.objK[0].Link_SetMaterialModel(k, gNr_f, 7);


            return true;
        }


        /// <summary>
        /// Unlike the method above, this one makes at most one link per fragment. It is placed at
        /// the fragment centre bPt and goes to the first S1 group sgNr_c object for which the test
        /// returns negative. Afterwards only the links created in this call get the settings.
        /// </summary>
        public bool LinkCylinderFragmentsInVolume_3(int sgNr_f, int sgNr_c)
        {
            /*

            Stores information about interactionRules and material properties für incluced fibres;
            Stores this info in link objects , prepares a list of Link objects. 

            */

            int i1,  i3, k, i4;
            // This is the index of the first link this call will create. If no link is created,
            // the settings loop below does not run.
            int lastLink_old = Model.lastLink+1;

            ext3D Pt1 = new ext3D();

            double xsec;
            double r14;     // additional stiff material layers

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;       // set cursor


            for (i3 = 1; i3 <= Model.lastMicrobe; ++i3)
            {
                // find every fragment
                if (Model.objM[i3].objGroupNr_S1 == sgNr_f)
                {
                    double radius, hoeheOb, d1, wOb;
                    Pt1.x = Model.objM[i3].bPt.x;
                    Pt1.y = Model.objM[i3].bPt.y;
                    Pt1.z = Model.objM[i3].bPt.z;

                    Pt1.inUse = true;

                    radius = Model.objM[i3].primData.radius;
                    hoeheOb = Math.Abs(Model.objM[i3].primData.topPt.z - Model.objM[i3].primData.basisPt.z);

                    xsec =  radius*radius * Math.PI;
                    r14 = 2.0;
                    d1 =  r14;// fixed mm

                    // Example: radius 0.00625 gives xsec of about 1.227e-4. With d1 = 2 and height
                    // 1.0, wOb is about 2.45e-4, so longer fragments get softer links.
                    wOb = d1*xsec/hoeheOb;


                    for (i1 = 1; i1 <= Model.lastMicrobe; ++i1)
                    {
                        if (Model.objM[i1].objGroupNr_S1 == sgNr_c)
                        {
                            k = Model.op3D.Point_Relative_Object(Pt1, i1);
                            if (k < 0)
                            {
                                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, i3, i1, Pt1.x, Pt1.y, Pt1.z);
                                Model.objK[Model.lastLink].kc = wOb;        // Weicher Fall 
                                break;
                            }
                        }
                    }
                }
            }

            // loose schelle sgnr=2
            k =2;
            i4=Model.lastLink;
            for (i3 = lastLink_old; i3 <= i4; ++i3)
            {
                Model.objK[i3].Link_setStrength_1(k, sgNr_f, 3002, 0.0000001, 1);
                Model.objK[i3].Link_setStrength_Ultimate_1(k, sgNr_f, 3002, 0.00000001, 1);
                Model.objK[i3].Link_setStrainLimit_1(k, sgNr_f, 3199, 1000);
                Model.objK[i3].Link_doOverloadAction_1(k, sgNr_f, 3021);
                Model.objK[i3].Link_SetMaterialModel_1(k, sgNr_f, 8);       
            }

            return true;

        }


        /// <summary>
        /// Counts and clears every microbe, of any group, whose centre bPt lies outside the test
        /// shape. It returns the number cleared; entries that were already cleared are checked
        /// again and counted again.
        /// </summary>
        public int DeletedObsoleteFibreFragments()
        {
            int i1;
            int n = 0;

            for (i1 = 1; i1 <= Model.lastMicrobe; ++i1)
            {
               if (!(microbeInsideVolume_Norlabex3_D20(i1)))
               {
                    // destroy
                    Model.objM[i1].clear();
                    ++n;
               }
            }
            return n;
        }

        /// <summary>
        /// The shape is a cylinder of radius 1.0 spanning z from -1.25 to 1.25. A band with |z|
        /// &lt; 0.113635 narrows it to radius 0.725. Points exactly on a boundary count as inside.
        /// </summary>
        private bool microbeInsideVolume_Norlabex3_D20(int oNr)
        {
            double radius;
            double r2 = 1.0;  // outer radius of the test object
            double hz = 2.5;  // height of the test object
            double hcc = 0.113635;  // half height of the middle band
            double rcc = 0.725;    // inner radius of the middle band
       

            // test object outer radius           
            radius = Math.Sqrt(Model.objM[oNr].bPt.x * Model.objM[oNr].bPt.x + Model.objM[oNr].bPt.y * Model.objM[oNr].bPt.y); 

            if (radius > r2)
                return false;

            if (Model.objM[oNr].bPt.z < -hz/2.0)
                return false;

            if (Model.objM[oNr].bPt.z > hz/2.0)
                return false;


            if ((Model.objM[oNr].bPt.z > -hcc) && (Model.objM[oNr].bPt.z < hcc) && (radius > rcc))
                return false;


            return true;
        }
    } // of class Microbe
} // of nsp sonar
