using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace sonar
{
    /// <summary>
    /// One simulation sphere. Records live in Model.objSPH, and the loops in this class start at
    /// index 1, so the record at index 0 is never drawn or shifted by them.
    /// </summary>
    public class Microbe_SPH
    {

        /// <summary>
        /// Fixed size of iActNb; iActNbCount should never exceed it, or writing the next neighbour
        /// overflows the array.
        /// </summary>
        public const int maxNeighbPerMicrobeSPH = 32;

        /// <summary>
        /// Type codes matched by setupNewCluster and setupNewCluster_sized. Any other code leaves
        /// the object list unchanged.
        /// </summary>
        private const int detectorParticleType = 3197;    //particle type: detector
        private const int cubicClusterType = 3053;        //cluster type: cubic V3

        public double objSize;

        /// <summary>
        /// Index of the next object in objSPH; 0 is written when the sphere is reset.
        /// </summary>
        public int nextObjNr;         //doubly linked list: object following this one in objSPH
        public int prevObjNr;         //doubly linked list: object previos to this one in objSPH
        public int objGroupNr;

        public int microbeSPH_ID;           //sim_ID of this particle

        public ext3D bPt;               // location

        public ext3D f;                 //force vector
        public double f_abs;     //force vector magnitude (abs value)
        public ext3D dm;                //momentum vector
        public double dm_abs;     //momentum vector magnitude (abs value)
        public ext3D alfa;              //alfa = angular momentum vector
        public double alfa_abs;     //alfa vector magnitude (abs value)

        public ext3D a;                 //acceleration
        public ext3D u;                 //speed
        public ext3D omg;               //rotational speed, ang velocity
        public double omg_abs;     //angvelocity vector magnitude
        public ext3D ang;               //angle
        public double ang_abs;     //angle vector magnitude

        public bool angX_locked;
        public bool angY_locked;
        public bool angZ_locked;

        public double ro;     //density, micro      imp v2mod
        public double M;     //mass
        public double V;     //volume

        public ext3D tta;                //"moment of inertia" I, acts as  I*alfa = dm
        public double tta_abs;     //intertia vector (abs)

        public double p;     //pressure, micro     def v2mod
        public double d;     //diameter, micro     def v2mod
        public double kin;     //kinematik energy, [J]
        public double rot;     //rotational energy, [J]

        public double c_friction_dynamic;  //coefficient for dynamic friction
        public double c_friction_static;   //coefficient for static friction

        //display 
        public int colorIndex;     //color index
        public int cRed;   //color, red  component
        public int cGreen;   //color, green  component
        public int cBlue;   //color, blue component
        public int cTrans;   //color, transparency

        public bool inUse;
        public bool visible;
        public bool selected;
        public bool selected_asGroup;
        public bool marked;
        public bool hasViscosity;
        public bool hasFrictionRule;
        public bool hasGlue;

        //friction
        public objectFriction friction;

        //interaction rules
        public bool   iActDamping;        //should it be damped?
        public int    iActMethod;           //method to calc interaction. nr of closest.
        public double iActAbsorbFactor;         //for absord rule
        public bool   iActRules;        //does it have a specific spring rule/model

        public interactionMode iActMode;

        public int    iActNbCount;                //count of connections/neighbours
        /// <summary>
        /// Allocated once per instance; setupNew and ClearRecord reset iActNbCount but leave the
        /// stored entries in place.
        /// </summary>
        public int[] iActNb = new int[maxNeighbPerMicrobeSPH];   //array for neighbours
        public double c_iActLinear;        //spring constant / damping const for linear spring / damper
        public double c_iActQuad;        //spring constant / damping const for quad   spring / damper

        public bool fix;

        public Matrix3D RT;
        public Matrix3D RT_INV;
        public Matrix3D Ibody;
        public Matrix3D Ibody_INV;
        public Quaternion Q;

        //constructor
        public Microbe_SPH(int microbeSPH_ID)
        {
            this.microbeSPH_ID = microbeSPH_ID;
            setupNew();                                     //setup object for use
        }

        //free sphere
        public void setupNew()
        {
            objSize = 1;         //the sphere unit is [1], make it [m], start new numbering

             //list of linked speres, start with this one
            nextObjNr = 0;   //doubly linked list: object following this one in objSPH
            prevObjNr = 0;   //doubly linked list: object previos to this one in objSPH
            objGroupNr = 0;
 
             //set a position in space
            bPt.x = 0;     //x,y,z    [m]
            bPt.y = 0;
            bPt.z = 0;
            bPt.inUse = true;
                // The four matrices are created new each time, so a reset never shares matrices
                // with an earlier state.
                RT = new Matrix3D();
            RT.Reset();
                RT_INV = new Matrix3D();
            RT_INV.Reset();
                Ibody = new Matrix3D();
            Ibody.Reset();
                Ibody_INV = new Matrix3D();
            Ibody_INV.Reset();


            //set inertia of this object to high value, not changable
            tta.x = 1;    //xx / yy / zz          [kg*m^2]
            tta.y = 1;
            tta.z = 1;
            tta.inUse = true;
            tta_abs = 1;            //inertia-magnitude / vector-abs-value

            //set force, and moment,1st derivate
            f.x = 0;
            f.y = 0;
            f.z = 0;
            f.inUse = true;
            f_abs = 0;
             //[kg*m/s^2] Newton, force related to (abs) acceleration (from Lorenz claculation etc)
            dm.x = 0;
            dm.y = 0;
            dm.z = 0;
            dm.inUse = true;
            dm_abs = 0;
             //[kg*m/s] from force * dt
            alfa.x = 0;
            alfa.y = 0;
            alfa.z = 0;
            alfa.inUse = true;
            alfa_abs = 0;
             //from torque * dt ,  ... dm, related to angular acceleration dm = I*alfa

            //set acceleration and speed, 2nd derivate
            a.x = 0;
            a.y = 0;
            a.z = 0;
            a.inUse = true;
             //[m/s^2] acceleration, from dm with relation to mass
            u.x = 0;
            u.y = 0;
            u.z = 0;
            u.inUse = true;
             //[m/s] from  acceleration * dt
            omg.x = 0; 
            omg.y = 0;
            omg.z = 0;
            omg.inUse = true;
            omg_abs = 0;                             // omgMagnitude; //angular speed = rotation speed
            ang.x = 0;
            ang.y = 0;
            ang.z = 0;
            ang.inUse = true;
            ang_abs = 0;                        // angMagnitude; //angle of rotation

            //masses of objects:
            ro = 1;
            V = 1;
            // With ro = 1 and V = 1, M is 1.
            M = V * ro;                             //mass = volume * density, [kg]

            //pressure:
            p = 0;
            //size:
            d = 0; 

            //energy, kinetic etc
            kin = 0;                               //kinetik energy, [J]
            rot = 0;                               //rotativ energy, [J]

            //friction
            c_friction_dynamic = 0;                  //coefficient for dynamic friction
            c_friction_static = 0;                   //coefficient for static friction

            //display etc
            colorIndex = 0;
            cRed = 128; cGreen = 128; cBlue = 128; cTrans = 128;
            inUse = true; visible = true; selected = false; selected_asGroup= false; marked = false; hasFrictionRule = false; hasGlue = false;
            friction = objectFriction.FRICTION_GLOBAL;


            iActNbCount = 0;
            iActDamping = true;
            iActMethod = 6;                                     //method to calc interaction
            iActAbsorbFactor = 0.9;                             //for absord rule
            iActRules = false;                                  //no interact rule set
            iActMode = interactionMode.ACTIVE;

            c_iActLinear = 0.01;
            c_iActQuad = 0.01;
        }

        /// <summary>
        /// Resets the record as a sphere of radius R centred at (cx, cy, cz). Volume, mass and
        /// inertia follow from R, and the method always returns true.
        /// </summary>
        public bool setupNewSphere(double cx, double cy, double cz, double R)
        {
            // objSize holds the radius; draw uses it as the half-width of the drawn circle.
            objSize = R;         //the sphere unit is [1], make it [m], start new numbering

            //list of linked speres, start with this one
            nextObjNr = 0;   //doubly linked list: object following this one in objSPH
            prevObjNr = 0;   //doubly linked list: object previos to this one in objSPH
            objGroupNr = 0;
    
            //set a position in space
            bPt.x = cx;     //x,y,z    [m]
            bPt.y = cy;
            bPt.z = cz;
            bPt.inUse = true;
                RT = new Matrix3D();
            RT.Reset();
                RT_INV = new Matrix3D();
            RT_INV.Reset();
                Ibody = new Matrix3D();
            Ibody.Reset();
                Ibody_INV = new Matrix3D();
            Ibody_INV.Reset();

            //set force, and moment, 1st derivate
            f.x = 0;
            f.y = 0;
            f.z = 0;
            f.inUse = true;
            f_abs = 0;
             //[kg*m/s^2] Newton, force related to (abs) acceleration (from Lorenz claculation etc)
            dm.x = 0;
            dm.y = 0;
            dm.z = 0;
            dm.inUse = true;
            dm_abs = 0;
             //[kg*m/s] from force * dt
            alfa.x = 0;
            alfa.y = 0;
            alfa.z = 0;
            alfa.inUse = true;
            alfa_abs = 0;
             //from torque * dt ,  ... dm, related to angular acceleration dm = I*alfa

            //set acceleration and speed, 2nd derivate
            a.x = 0;
            a.y = 0;
            a.z = 0;
            a.inUse = true;
             //[m/s^2] acceleration, from dm with relation to mass
            u.x = 0;
            u.y = 0;
            u.z = 0;
            u.inUse = true;
             //[m/s] from  acceleration * dt
            omg.x = 0; 
            omg.y = 0;
            omg.z = 0;
            omg.inUse = true;
            omg_abs = 0;                                 // omgMagnitude; //angular speed = rotation speed
            ang.x = 0;
            ang.y = 0;
            ang.z = 0;
            ang.inUse = true;
            ang_abs = 0;                                 //angMagnitude; //angle of rotation


            //masses of objects:
            ro = 1;
            // 4.1762 is used as 4/3·pi, which is about 4.18879, so the volume is about 0.3 % low.
            // For example R = 1 gives V = 4.1762 and, with ro = 1, M = 4.1762.
            V = 4.176200000000001 * R * R * R ; // V = (4/3)*pi*X*X*X ;
            M = V * ro;                             //mass = volume * density, [kg]

            //set inertia of this object to high value, not changable
            tta.x = (2.0 / 5.0)*M*R*R;    //xx / yy / zz          [kg*m^2]
            tta.y = tta.x;
            tta.z = tta.x;
            tta.inUse = true;           
            tta_abs = tta.x;            //inertia-magnitude  / vector-abs-value

            //pressure:
            p = 0;
            //size:
            d = 0;

            //energy, kinetic etc
            kin = 0;                               //kinetik energy, [J]
            rot = 0;                               //rotativ energy, [J]

            //friction
            c_friction_dynamic = 0;                  //coefficient for dynamic friction
            c_friction_static = 0;                   //coefficient for static friction

            //display etc
            colorIndex = 0;
            cRed = 128; cGreen = 128; cBlue = 128; cTrans = 128;
            inUse = true; visible = true; selected = false; selected_asGroup = false; marked = false; hasFrictionRule = false; hasGlue = false;
            friction = objectFriction.FRICTION_GLOBAL;

            iActNbCount = 0;
            iActDamping = true;                                 //should it be damped?
            iActMethod = 6;                                     //method to calc interaction
            iActAbsorbFactor = 0.9;                             //for absord rule
            iActRules = false;                                  //no interact rule set
            iActMode = interactionMode.ACTIVE;                             //internal

            c_iActLinear = 0.01;                                //stiffness between current and other objects
            c_iActQuad = 0.01;                                  //stiffness between current and other objects

            return true;
        }

        /// <summary>
        /// Appends a body-centred cubic block of spheres to Model.objSPH. Corner spheres are spaced
        /// 2·r1 apart starting at (x0, y0, z0), and one centre sphere sits inside each cell. r2 is
        /// not used. The block gets the group number Model.lastMicrobeGroupNr and the method always
        /// returns true.
        /// </summary>
        public bool setupNewCluster(int particleType, int clusterType, double x0, double y0, double z0, double nx, double ny, double nz, double r1, double r2)
        {
            double xTmp = 0, yTmp = 0, zTmp = 0;
            int atom_x, atom_y, atom_z;
            switch (particleType)
            {
                case detectorParticleType:                           //################# detector
                    switch (clusterType)
            {
                case cubicClusterType: /* Cubic V3*/
                // nx, ny and nz are doubles compared against int counters, so a fractional count
                // rounds up. For example nx = 2.5 runs atom_x = 0, 1, 2.
                for (atom_z = 0; atom_z < nz; atom_z++)                                    /* z direction */
                {
                    for (atom_y = 0; atom_y < ny; atom_y++)                                  /* y direction */
                    {
                        for (atom_x = 0; atom_x < nx; atom_x++)                                  /* x direction */
                        {
                            // The id counter is raised before the sphere is created, so ids keep
                            // counting on from whatever Model.microbeSPH_ID was.
                            Model.objSPH.Add(new Microbe_SPH(++Model.microbeSPH_ID));
                            // lastMicrobeSPH is moved to the new entry before it is set up,
                            // because the next lines reach the sphere through that index.
                            Model.lastMicrobeSPH = Model.objSPH.Count - 1;           
                            xTmp = x0 + 2.0 * atom_x * r1;
                            yTmp = y0 + 2.0 * atom_y * r1;
                            zTmp = z0 + 2.0 * atom_z * r1;
                            // The radius is r1·sqrt(3)/2, so each centre sphere touches its eight
                            // corner neighbours: the half cell diagonal is r1·sqrt(3). For example
                            // r1 = 1 gives a radius of about 0.866.
                            Model.objSPH[Model.lastMicrobeSPH].setupNewSphere(xTmp, yTmp, zTmp, 0.866025404 * r1);       //D = R/(1/2sqrt(3)) = R(2.0/sqrt(3.0));                       

                            Model.objSPH[Model.lastMicrobeSPH].objGroupNr = Model.lastMicrobeGroupNr;

                            // A centre sphere is added only where a cell exists on the +x, +y and
                            // +z side. For example 3×3×3 corners give 27 corner spheres plus 8
                            // centre spheres, 35 in all.
                            if (atom_z < nz - 1 && atom_y < ny - 1 && atom_x < nx - 1)
                            {
                                Model.objSPH.Add(new Microbe_SPH(++Model.microbeSPH_ID));
                                Model.lastMicrobeSPH = Model.objSPH.Count - 1;           
                                xTmp = x0 + 2.0 * atom_x * r1 + r1;
                                yTmp = y0 + 2.0 * atom_y * r1 + r1;
                                zTmp = z0 + 2.0 * atom_z * r1 + r1;
                                Model.objSPH[Model.lastMicrobeSPH].setupNewSphere(xTmp, yTmp, zTmp, 0.866025404 * r1);       //D = R/(1/2sqrt(3)) = R(2.0/sqrt(3.0));

                                Model.objSPH[Model.lastMicrobeSPH].objGroupNr = Model.lastMicrobeGroupNr;
                            }
                        }                                                                      /* x direction */
                    }                                                                        /* y direction */
                }                                                                          /* z direction */
                break;    /* Cubic V3*/
                
                default: break;
            }                                   //clustertype
                    break;
                default: break;
            }                                   //particle type
            return true;
        }

        /// <summary>
        /// Same body-centred block, but sized so the x row spans x0 in total. The block starts at
        /// r2 from the origin, and x0 is the span, not a position.
        /// </summary>
        public bool setupNewCluster_sized(int particleType, int clusterType, double x0, double nx, double ny, double nz)
        {
            double xTmp = 0, yTmp = 0, zTmp = 0;
            double r2;                                              //radius2, cube diagonal for cubic V3 cluster
            int atom_x, atom_y, atom_z;
            switch (particleType)
            {
                case detectorParticleType:                           //################# detector
                    switch (clusterType)
                    {
                        case cubicClusterType: /* Cubic V3*/


                            // Radius r2 = x0 / (2.309401076·(nx−1) + 2), where 2.309401076 is
                            // 4/sqrt(3). For example x0 = 10 and nx = 2 give r2 of about 2.319. nx
                            // = 1 gives r2 = x0/2, and x0 = 0 gives zero-radius spheres.
                            r2 = x0 / (2.309401076 * (nx - 1) + 2);     //link distanc / particle distance
                            // r1 = r2·4/sqrt(3) is the corner spacing at which a centre sphere of
                            // radius r2 just touches its corner spheres. For r2 = 2.319, r1 is
                            // about 5.356.
                            double r1 = 2.309401076 * r2;       //spere diameter
                            for (atom_z = 0; atom_z < nz; atom_z++)                                    /* z direction */
                            {
                                for (atom_y = 0; atom_y < ny; atom_y++)                                  /* y direction */
                                {
                                    for (atom_x = 0; atom_x < nx; atom_x++)                                  /* x direction */
                                    {
                                        Model.objSPH.Add(new Microbe_SPH(++Model.microbeSPH_ID));
                                        Model.lastMicrobeSPH = Model.objSPH.Count - 1;

                                        // Spheres start at r2 from the origin, so the first
                                        // sphere's edge lies at 0 and the last corner sphere's
                                        // edge at x0.
                                        xTmp = atom_x * r1 + r2;
                                        yTmp = atom_y * r1 + r2;
                                        zTmp = atom_z * r1 + r2;
                                        Model.objSPH[Model.lastMicrobeSPH].setupNewSphere(xTmp, yTmp, zTmp, r2);       //D = R/(1/2sqrt(3)) = R(2.0/sqrt(3.0));                       

                                        Model.objSPH[Model.lastMicrobeSPH].objGroupNr = Model.lastMicrobeGroupNr;

                                        if (atom_z < nz - 1 && atom_y < ny - 1 && atom_x < nx - 1)
                                        {
                                            Model.objSPH.Add(new Microbe_SPH(++Model.microbeSPH_ID));
                                            Model.lastMicrobeSPH = Model.objSPH.Count - 1;

                                            // The centre sphere sits half a spacing further out on
                                            // each axis.
                                            xTmp = (atom_x + 0.5)* r1 +r2;
                                            yTmp = (atom_y + 0.5) * r1 + r2;
                                            zTmp = (atom_z + 0.5) * r1 +r2;
                                            Model.objSPH[Model.lastMicrobeSPH].setupNewSphere(xTmp, yTmp, zTmp, r2);       //D = R/(1/2sqrt(3)) = R(2.0/sqrt(3.0));

                                            Model.objSPH[Model.lastMicrobeSPH].objGroupNr = Model.lastMicrobeGroupNr;

                                        }
                                    }                                                                      /* x direction */
                                }                                                                        /* y direction */
                            }                                                                          /* z direction */
                            break;    /* Cubic V3*/

                        default: break;
                    }                                   //clustertype
                    break;
                default: break;
            }                                   //particle type
            return true;
        }

        /// <summary>
        /// Marks the record as unused (inUse false, objSize 0, all vectors flagged not in use)
        /// while leaving it in the list. Draw and shift skip it, and countUnused counts it.
        /// </summary>
        public void ClearRecord()
        {
            objSize = 0; 				                    //record not in use

            nextObjNr = 0;   			        //doubly linked list: object following this one in objSPH
            prevObjNr = 0;   			        //doubly linked list: object previos to this one in objSPH
            objGroupNr = 0;

            bPt.x = 0;     //x,y,z    [m]
            bPt.y = 0;
            bPt.z = 0;
            bPt.inUse = false;

            f.x = 0;
            f.y = 0;
            f.z = 0;
            f.inUse = false;
            f_abs = 0;

            dm.x = 0;
            dm.y = 0;
            dm.z = 0;
            dm.inUse = false;
            dm_abs = 0;
             //[kg*m/s] from force * dt

            alfa.x = 0;
            alfa.y = 0;
            alfa.z = 0;
            alfa.inUse = false;
            alfa_abs = 0;
             //from torque * dt ,  ... dm, related to angular acceleration dm = I*alfa

            a.x = 0;
            a.y = 0;
            a.z = 0;
            a.inUse = false;
             //[m/s^2] acceleration, from dm with relation to mass
            u.x = 0;
            u.y = 0;
            u.z = 0;
            u.inUse = false;
             //[m/s] from  acceleration * dt
            omg.x = 0; 
            omg.y = 0;
            omg.z = 0;
            omg.inUse = false;
            omg_abs = 0;                          // omgMagnitude; //angular speed = rotation speed
            ang.x = 0;
            ang.y = 0;
            ang.z = 0;
            ang.inUse = false;
            ang_abs = 0;                             //angMagnitude; //angle of rotation

            // ro stays 1 while V is 0, so M becomes 0.
            ro = 1;
            V = 0;
            M = V * ro;

            tta.x = 0;    //xx / yy / zz          [kg*m^2]
            tta.y = 0;
            tta.z = 0;
            tta.inUse = false;
            tta_abs = 0;

            //pressure:
            p = 0;
            d = 0;

            //energy, kinetic etc
            kin = 0;                               //kinetik energy, [J]
            rot = 0;                               //rotativ energy, [J]
            //friction
            c_friction_dynamic = 0;                   //coefficient for dynamic friction
            c_friction_static = 0;                   //coefficient for static friction
            colorIndex = 0;
            cRed = 128; cGreen = 128; cBlue = 128; cTrans = 128;
            inUse = false; 
            visible = true; 
            selected = false; 
            selected_asGroup = false; 
            marked = false; 
            hasFrictionRule = false; 
            hasGlue = false;
            // Unlike the setup methods, a cleared record gets no friction and no damping.
            friction = objectFriction.FRICTION_NOFRICTION;

            iActNbCount = 0;
            iActDamping = false;                                //should it be damped?
            iActMethod = 6;                                     //method to calc interaction
            iActAbsorbFactor = 0.9;                             //for absord rule
            iActRules = false;                                  //no interact rule set
            iActMode = interactionMode.ACTIVE;                             //internal

                c_iActLinear = 0.01;                                //stiffness between current and other objects
                c_iActQuad = 0.01;                                  //stiffness between current and other objects
 
          }

        //set the color, using index into a color template
        public void SetColor_byColorIndex(int colorIndex)
        {
            int col_Red=255; 
            int col_Green=255; 
            int col_Blue=255;

            switch (colorIndex)
            {
                //std colors
                case 2: col_Red=187; col_Green=187; col_Blue=187; break;
                case 3: col_Red=222; col_Green=222; col_Blue=222; break;

                case 4: col_Red=255; col_Green=153; col_Blue=102; break;
                case 5: col_Red=255; col_Green=204; col_Blue=102; break;
                case 6: col_Red=255; col_Green=204; col_Blue=153; break;
                case 7: col_Red=255; col_Green=255; col_Blue=204; break;
                case 8: col_Red=204; col_Green=153; col_Blue=102; break;
                case 9: col_Red=204; col_Green=255; col_Blue=255; break;
                case 10: col_Red=255; col_Green=0; col_Blue=0; break;         //red
                case 11: col_Red=153; col_Green=51; col_Blue=204; break;
                case 12: col_Red=0; col_Green=102; col_Blue=255; break;
                case 13: col_Red=0; col_Green=204; col_Blue=255; break;
                case 14: col_Red=0; col_Green=255; col_Blue=0; break;         //green
                case 15: col_Red=255; col_Green=255; col_Blue=0; break;       //yellow
                case 16: col_Red=255; col_Green=153; col_Blue=204; break;
                case 17: col_Red=153; col_Green=51; col_Blue=0; break;
                case 18: col_Red=255; col_Green=255; col_Blue=255; break;     //white
                case 19: col_Red=239; col_Green=239; col_Blue=239; break;       //gs1
                case 20: col_Red=222; col_Green=222; col_Blue=222; break;       //gs2
                case 21: col_Red=188; col_Green=188; col_Blue=188; break;       //gs3
                case 22: col_Red=154; col_Green=154; col_Blue=154; break;       //gs4
                case 23: col_Red=119; col_Green=119; col_Blue=119; break;       //gs5
                case 24: col_Red=85; col_Green=85; col_Blue=85; break;       //gs7
                case 25: col_Red=0; col_Green=0; col_Blue=0; break;           //black
                default: col_Red=255; col_Green=255; col_Blue=255; break;                 //white


            }     //switch col index --

            cRed = col_Red;
            cGreen = col_Green;
            cBlue = col_Blue;
            this.colorIndex = colorIndex;
        }
        //move in the graphic window when he user drags the mouse, show before&after movement; hat it really moved
        public Boolean Translate(int viewNr, Point startMouse, Point oldMouse, Point mouse, int status)
        {
            int vh;
            int vv;
            
            switch (status)
            {
                case mouseStatus.DOWN:
                    Model.hasMoved = false;
                    break;
                case mouseStatus.DRAG:
                    // The offset is start minus current, so it is measured from where the press
                    // began, not from oldMouse, which is never used.
                    vh = startMouse.X - mouse.X;
                    vv = startMouse.Y - mouse.Y;
                    // The outline is drawn before the threshold check, so even a small jitter
                    // draws outlines.
                    draw(viewNr,1,vh,vv);

                    if (Math.Abs(vh) > 3 || Math.Abs(vv) > 3)
                    {
                        Model.hasMoved = true;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case mouseStatus.UP:
                    if (Model.hasMoved == true)
                    {
                        // The offset is worked out again from the start point, so the move applied
                        // matches the final mouse position.
                        vh = startMouse.X - mouse.X;
                        vv = startMouse.Y - mouse.Y;
                        shift(viewNr,vh,vv);
                        return true;
                    }
                    break;
            }
            return false;
        }
     

        /// <summary>
        /// Finds whether any chain of links starting from this object reaches a Fix in use. It
        /// spreads selected_asGroup over linked objM records until nothing changes. Returns false
        /// when there is no link slot.
        /// </summary>
        public bool hasFixPtInLinkChain()         //including link1, 2, 3
        {
            int i, j;
            bool done;
            bool fixed_;
            int lk;
            int ob1, ob2, cl1, cl2;

            lk = Model.lastLink;

            if (lk <= 0) return false;

            done = false;
            fixed_ = false;

            for (i = 1; i <= Model.lastMicrobe; i++)     //for link 1 are connected...
            {
                // Clears the group flag on objM 1 to lastMicrobe, so no marks are left over from
                // an earlier call.
                Model.objM[i].selected_asGroup = false;
            }

            // Sets this instance's own flag, not an objM entry. The spread only gets started if
            // this object is itself referenced in objM.
            selected_asGroup = true;

            while (!done)
            {
                // The loop ends after a full pass that selects no new object.
                done = true;
                //looking for links connected to objects in the group,but not in the group
                for (j = 1; j <= lk; j++)                //for link 2 are connected...
                {

                    if (Model.objK[j].inUse)                  //for all links
                    {

                        ob1 = Model.objK[j].obj1;
                        ob2 = Model.objK[j].obj2;
                        cl1 = (int)Model.objK[j].class1;
                        cl2 = (int)Model.objK[j].class2;

                        // Each link is checked in both directions, so the spread works whichever
                        // end of the link is the already selected microbe.
                        switch (cl1)       
                        {
                            case (int)objectClass.OBJECT:       //class1 microbe?
                            {
                                if (Model.objM[ob1].selected_asGroup)               //and selected?
                                    {

                                    switch (cl2)        //then this unchecked micro should be selected as well
                                        {
                                            case (int)objectClass.OBJECT:       //class2 microbe?
                                                if (!Model.objM[ob2].selected_asGroup)
                                                    {
                                                        Model.objM[ob2].selected_asGroup = true;
                                                        done = false;
                                                    }
                                           break;
                                            case (int)objectClass.FIXPOINT:       //class2 Fix?
                                                if (Model.objF[ob2].inUse)         //really fixed?
                                                    {
                                                        // Finding a fixed point sets the result, but the
                                                        // outer loop still runs until no new object gets
                                                        // selected.
                                                        done = true;
                                                        fixed_=true;
                                                    }
                                           break;
                                            default:
                                           // A class other than Micro or Fix opens a modal dialog
                                           // for every such link on every pass.
                                           MessageBox.Show("error: unimplemented type in function 'hasFixPtInLinkChain()'?");
                                           break;
                                            
                                        }       //switch
                                    }
                            } break;      //micro

                            default: break;

                        }               //switch

                        switch (cl2)
                        {
                            case (int)objectClass.OBJECT:       //class2 microbe?
                            {
                                if (Model.objM[ob2].selected_asGroup)              //and selected?
                                {

                                    switch (cl1)        //then this unchecked micro should be selected as well
                                    {
                                        case (int)objectClass.OBJECT:       //class1 microbe?
                                            if (!Model.objM[ob1].selected_asGroup)
                                            {
                                                Model.objM[ob1].selected_asGroup = true;
                                                done = false;
                                            }
                                            break;
                                        case (int)objectClass.FIXPOINT:       //class1 Fix?
                                            if (Model.objF[ob1].inUse)         //really fixed?
                                            {
                                                done = true;
                                                fixed_ = true;
                                            }
                                            break;
                                        default:
                                            MessageBox.Show("error: unimplemented type in function 'hasFixPtInLinkChain()'?");
                                            break;

                                    }       //switch
                                }
                            } break;      //micro

                            default: break;

                        }               //switch
                    }
                }
            }        //while

            return fixed_;
        }        //hasFixInLinkChain

  
        /// <summary>
        /// Draws the outline of each selected, in-use sphere in view viewNr, moved by the drag
        /// offset dh and dv in pixels; only mode 1 draws anything. Circles are drawn straight onto
        /// the control, so they stay until the window repaints.
        /// </summary>
        public void draw(int viewNr,int mode, int dh, int dv)
        {
  
            int h, v, diam, obj;
            long ex, ey, ez, height;
            double sc, hordi = 0, vertdi = 0, di;

            Rectangle oldclip;

            System.Drawing.Graphics g;
            g = Model.viewWindow[viewNr].CreateGraphics();
            oldclip = Model.viewWindow[viewNr].Bounds;
            // The clip keeps the control's size but moves its origin to (20, 20), so nothing is
            // drawn in the top and left 20-pixel margin.
            oldclip.X = 20;
            oldclip.Y = 20;
            g.SetClip(oldclip);

            Pen MyDrawSurface_pen = new Pen(Color.Black);

            if (mode == 1)                       //mode 0 = all, 1 = enabled only
            {
                switch (Model.viewWindow[viewNr].theViewType)
                {
                    case viewDirection.FRONT_VIEW:
                        {
                            //use X and Y, ignor z
                            height = Model.viewWindow[viewNr].Bounds.Height;
                            vertdi = 0;
                            hordi = 0;

                            for (obj = 1; obj <= Model.lastMicrobeSPH; obj++)
                            {
                                if (Model.objSPH[obj].inUse)        //if useage flag set
                                {
                                    if (Model.objSPH[obj].selected)    //if selected
                                    {
                                        hordi = Model.objSPH[obj].bPt.x;
                                        vertdi = Model.objSPH[obj].bPt.y;
                                        di = Model.objSPH[obj].objSize;
                                        ex = Model.viewWindow[viewNr].theViewData.x0 - dh; ey = Model.viewWindow[viewNr].theViewData.y0 + dv;
                                        // Pixels per model unit: view scale × ppi / inch.
                                        sc = ((double)(Model.viewWindow[viewNr].theViewData.scale) * Model.ppi) / Model.inch;

                                        // h and v are the top-left corner of the box around the
                                        // circle. In the front and side views v is flipped against
                                        // the window height, because screen y grows downward; that
                                        // is why the top edge is y + radius there.
                                        h = (int)(ex + sc * (hordi - di));
                                        v = (int)(ey + sc * (vertdi + di));
                                        diam = (int)(2.0 * sc * di);

                                        g.DrawEllipse(MyDrawSurface_pen, h, height - v, diam, diam);       //need diameter
                                    }
                                }
                            }
                        } break;

                    case viewDirection.SIDE_VIEW_LEFT:
                        {
                            height = Model.viewWindow[viewNr].Bounds.Height;
                            vertdi = 0;
                            hordi = 0;

                            for (obj = 1; obj <= Model.lastMicrobeSPH; obj++)
                            {
                                if (Model.objSPH[obj].inUse)        //if useage flag set
                                {
                                    if (Model.objSPH[obj].selected)    //if selected
                                    {
                                        vertdi = Model.objSPH[obj].bPt.y;
                                        hordi = Model.objSPH[obj].bPt.z;
                                        di = Model.objSPH[obj].objSize;
                                        ez = Model.viewWindow[viewNr].theViewData.z0 - dh; ey = Model.viewWindow[viewNr].theViewData.y0 + dv;
                                        sc = ((double)(Model.viewWindow[viewNr].theViewData.scale) * Model.ppi) / Model.inch;

                                        h = (int)(ez + sc * (hordi - di));
                                        v = (int)(ey + sc * (vertdi + di));
                                        diam = (int)(2.0 * sc * di);

                                        g.DrawEllipse(MyDrawSurface_pen, h, height - v, diam, diam);
                                    }
                                }
                            }
                        } break;

                    case viewDirection.TOP_VIEW:
                        {
                            vertdi = 0;
                            hordi = 0;

                            for (obj = 1; obj <= Model.lastMicrobeSPH; obj++)
                            {
                                if (Model.objSPH[obj].inUse)        //if useage flag set
                                {
                                    if (Model.objSPH[obj].selected)    //if selected
                                    {
                                        hordi = Model.objSPH[obj].bPt.x;
                                        vertdi = Model.objSPH[obj].bPt.z;
                                        di = Model.objSPH[obj].objSize;
                                        // The top view is not flipped. Both axes subtract the drag
                                        // offset and use the lower edge of the box, so a move down
                                        // the screen raises z.
                                        ex = Model.viewWindow[viewNr].theViewData.x0 - dh; ez = Model.viewWindow[viewNr].theViewData.z0 - dv;
                                        sc = ((double)(Model.viewWindow[viewNr].theViewData.scale) * Model.ppi) / Model.inch;

                                        h = (int)(ex + sc * (hordi - di));
                                        v = (int)(ez + sc * (vertdi - di));
                                        diam = (int)(2.0 * sc * di);

                                        g.DrawEllipse(MyDrawSurface_pen, h, v, diam, diam);
                                    }
                                }
                            }
                        } break;



                    default: break;

                }       //switch (Model.viewWindow[viewNr].theViewType) 
            }       //if (mode == 1)

            g.Dispose();
            return;
        }              //draw mini objects

        /// <summary>
        /// Moves every selected, in-use sphere by the drag offset turned into model units, along
        /// the two axes of the view. The third coordinate stays unchanged.
        /// </summary>
        public void shift(int viewNr, int dh, int dv)                 //shift objects in view screen
        {
            int i;
            double ex=0;
            double ey, ez, sc;
            ez = ey = ex;

            sc = ((double)(Model.viewWindow[viewNr].theViewData.scale) * Model.ppi) / Model.inch;

            switch (Model.viewWindow[viewNr].theViewType)
            {
                case viewDirection.FRONT_VIEW:
                    {
                        // Pixels to model units. For example sc = 100 and dh = −50 give ex = 0.5.
                        // The signs match the way draw maps each axis, so the spheres end up where
                        // the outline was shown.
                        ex = -dh / sc;
                        ey = dv / sc;
                    }
                    break;
                case viewDirection.SIDE_VIEW_LEFT:
                    {
                        ez = -dh / sc;
                        ey = dv / sc;
                    }
                    break;
                case viewDirection.TOP_VIEW:
                    {
                        ex = -dh / sc;
                        ez = -dv / sc;
                    }
                    break;
            }       //switch type

            for (i = 1; i <= Model.lastMicrobeSPH; i++)
            {
                if (Model.objSPH[i].inUse)
                {
                    if (Model.objSPH[i].selected)
                    {
                        Model.objSPH[i].bPt.x = Model.objSPH[i].bPt.x + ex;
                        Model.objSPH[i].bPt.y = Model.objSPH[i].bPt.y + ey;
                        Model.objSPH[i].bPt.z = Model.objSPH[i].bPt.z + ez;
                    }
                }
            }
            return;
        }       //shift

        /// <summary>
        /// Counts records with inUse false over the inclusive range i1 to i2; returns 0 when i2
        /// &lt; i1. Both ends must be valid objSPH indexes.
        /// </summary>
        public int countUnused(int i1, int i2)
        {
            int i, cu = 0;

            if (i2 >= i1)
            {
                for (i = i1; i <= i2; i++)
                {
                    if (Model.objSPH[i].inUse == false)
                    {
                        cu++;
                    }
                }
            }

            return cu;
        }  

        /// <summary>
        /// Linear search of objSPH by reference, so the cost grows with list size. A sphere not in
        /// the list returns 0, the same as the first slot.
        /// </summary>
        private int index() { int i = Model.objSPH.IndexOf(this); if (i < 0) i = 0; return i;}	// slow!!!

    }   // class Microbe_SPH
}       // namespace sonar
