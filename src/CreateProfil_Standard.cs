using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// Summary description for CreateProfil_Standard.
    /// </summary>
    public class CreateProfil_Standard : Form
    {
        // --------------------------------------------------------------------------
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // --------------------------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public CreateProfil_Standard()
        {
            // The form holds only the designer container. The three profile builders below are
            // static and read or write no form state, so they are called without an instance.
            InitializeComponent();
        }

        // --------------------------------------------------------------------------
        /// <summary>
        /// H-Profile
        /// </summary>
        public static bool Type_H(double h, double b, double s, double t, double L,		// height (including the top and bottom plate), flange width, web thickness, flange thickness, length in z-direction
			int nx, int ny, int nz,																// number of microbes in the respective directions
            double ro, double E, double G,														// physical parameters
            double C1, double C2, int colIdx, int iActMethodIdx, int iActModeIdx, 
            int matIdx)																			// further internal parameters
        {

            // ----------------------------------------------  
            Model.lastMicrobeGroupNr++;
            // Builds an H-section along z. Two flanges of nx by nz elements lie at y = 0..t and y
            // = h - t..h, spanning x = 0..b. A web of ny by nz elements of width s, centred at x =
            // b/2, fills y = t..h - t. Neighbouring elements get spring links, and afterwards the
            // flanges are joined to the web layer by layer. The group number is raised before the
            // checks, so a rejected call still uses up one group number. Returns false after
            // showing a message, and true once built.
            double a, c, d;
            double x1, y1, z1;
            double x2, y2, z2, lmp, lpp, kc, area, len;

            int i, j, k, n, n1, n2;
            ext3D extVctZ;
            ext3D T1, T2, T3;
            // The ext3D locals are filled field by field without being constructed, so ext3D is a
            // value type. Each link call gets its own copy, which is why T1, T2, T3 and extVctZ
            // can be overwritten for the next link without changing the links already made.
            T1.inUse = T2.inUse = T3.inUse = extVctZ.inUse = true;

            // ----------------------------------------------  
            if (nx * ny * nz == 0)
            {
                // The product is zero when any count is zero. Rejecting it here keeps the
                // divisions by nx, ny and nz below from running with a zero divisor.
                MessageBox.Show("error: function CreateProfile/Type_H() -> the number of ojects must be > 0 in all directions.");
                return false;
            }

            // ----------------------------------------------  
            if (t <= 0 || h <= 0 || b <= 0 || s <= 0 || L <= 0)
            {
                MessageBox.Show("error: function CreateProfile/Type_H() -> a profil-dimension (h, b, s, t, L) <= 0?");
                return false;
            }

            // ----------------------------------------------  
            if (ro <= 0 || E <= 0 || G <= 0 || C1 <= 0 || C2 <= 0)
            {
                MessageBox.Show("error: function CreateProfile/Type_H() -> a physical variable (ro, E, G, C1, C2) <= 0?");
                return false;
            }

            // ----------------------------------------------  
            a = b / (double)nx;
            c = (h - 2 * t) / (double)ny;
            d = L / (double)nz;

            // ----------------------------------------------  
            double x00 = 0.0;
            double y00 = 0.0;
            double z00 = 0.0;

            // ----------------------------------------------  
            x1 = y1 = z1 = x00;
            x2 = y2 = z2 = y00 = z00 = 0.0;
            n1 = n2 = 0;

            // ----------------------------------------------  
            for (j = 1; j <= 2; j++)
            {

                // Flange elements are created with i fastest, then k, then flange j. Within one
                // flange, the element one layer back in z is therefore exactly nx entries earlier
                // in objM, and the x neighbour is exactly one entry earlier. The offsets at 155
                // and 179 hold only as long as nothing else is appended to objM inside these
                // loops.
                for (k = 0; k < nz; k++)
                {

                    for (i = 0; i < nx; i++)
                    {

                        //____________________create the microbe element

                        Model.objM.Add(new Microbe(++Model.microbeID));		// generate a new instance for class Microbe
                        // This is the objM index of the element just added. Every write below and
                        // every neighbour offset counts from it. microbeID is a separate running
                        // id and is not this index.
                        Model.lastMicrobe = Model.objM.Count - 1;
                        Model.objM[Model.lastMicrobe].setupNewCuboid();	// setup of a cuboid
                        // ......................................................

                        if (j == 1)
                        {
                            // Lower flange, y from 0 to t. Element i spans x = i * a to (i + 1) *
                            // a, so the row of nx elements covers 0..b.
                            x1 = x00 + (double)i * a;
                            y1 = y00;
                            z1 = z00 + (double)k * d;

                            x2 = x1 + a;
                            y2 = y1 + t;
                            z2 = z1 + d;
                        }
                        else if (j == 2)
                        {
                            x1 = x00 + (double)i * a;
                            // Upper flange, y from h - t to h, with the same x and z spans as the
                            // lower one.
                            y1 = y00 + h - t;
                            z1 = z00 + (double)k * d;

                            x2 = x1 + a;
                            y2 = y1 + t;
                            z2 = z1 + d;
                        }

                        // ......................................................
                        // positioning of the object (option A: by parameters)
                        Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x1, y1, z1, x2, y2, z2);
                        // ......................................................

                        // physical data input
                        Model.objM[Model.lastMicrobe].ro = ro;
                        // Mass is ro times the volume V, read only after setupCuboidGeometry_z has
                        // run for this element. setMomentOfInertia is called after M is assigned.
                        Model.objM[Model.lastMicrobe].M = Model.objM[Model.lastMicrobe].ro * Model.objM[Model.lastMicrobe].V;
                        Model.objM[Model.lastMicrobe].setMomentOfInertia();

                        Model.objM[Model.lastMicrobe].Emodul = E;
                        Model.objM[Model.lastMicrobe].c_iActLinear = C1;
                        Model.objM[Model.lastMicrobe].c_iActQuad = C2;

						// further data input
						Model.objM[Model.lastMicrobe].colorIndex = colIdx;
						Model.objM[Model.lastMicrobe].iActMethod = iActMethodIdx;
						Model.objM[Model.lastMicrobe].iActMode = (interactionMode)iActModeIdx;
						Model.objM[Model.lastMicrobe].matRefNr = matIdx;

						// Every element of this profile gets the same group number, raised once at
						// the start of the call. This ties the flange and web elements into one
						// profile.
						Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;

                        //____________________create the link element

                        if (k > 0)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            // Same x slot, previous z layer: nx entries back, because each layer
                            // of a flange is a row of nx elements.
                            n2 = Model.lastMicrobe - nx;
                            
                            lmp = 0.5 * (x1 + x2);
                            lpp = 0.5 * (y1 + y2);
                            // kc briefly carries the z coordinate of the shared face (z1). It is
                            // replaced by the stiffness at 171 before it is stored in a link.
                            kc = z1;

                            T1.x = lmp;
                            T1.y = lpp;
                            T1.z = kc;

                            T1.inUse = true;

                            // A single link sits at the centre of the shared z face. Its x and y
                            // are the face mid-point, and its z is the face plane z1.
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link

                            area = a * t;
                            len = d;
                            // This is the axial bar stiffness, E times cross-section over length.
                            // Only one link carries it, so the full value is used. For example, E
                            // = 210000, a = 20, t = 10, d = 20 gives 210000 * 200 / 20 = 2100000.
                            kc = E * area / len;
                            
                            // This relies on CreateLinkNormal_MMP leaving Model.lastLink on the
                            // link it has just made. Creating any other link between that call and
                            // this line would send the stiffness to the wrong link.
                            Model.objK[Model.lastLink].kc = kc;				// overwrite the default spring constant of the last generated link
                        }

                        // Links to the x neighbour in the same flange and layer. i = 0 is the
                        // flange edge at x = 0 and has no neighbour before it.
                        if (i > 0)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            // Previous x slot in the same row: one entry back.
                            n2 = Model.lastMicrobe - 1;

                            // The four link points are the corners of the shared face x = x1, in
                            // the order (y1, z1), (y2, z1), (y1, z2), (y2, z2).
                            T1.x = x1;
                            T1.y = y1;
                            T1.z = z1;

                            T2.x = x1;
                            T2.y = y2;
                            T2.z = z1;

                            T3.x = x1;
                            T3.y = y1;
                            T3.z = z2;

                            extVctZ.x = x1;
                            extVctZ.y = y2;
                            extVctZ.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = d * t;
                            len = a;
                            // The bar stiffness is split evenly over the four corner links, so
                            // together they sum to E * d * t / a. For example, E = 210000, d = 20,
                            // t = 10, a = 20 gives 2100000 in total and 525000 per link.
                            kc = 0.25 * E * area / len;
                            
                            // lastLink - 0 is the extVctZ link made last, and lastLink - 3 is the
                            // T1 link made first. All four get the same kc, so their order matters
                            // only if the values are ever made to differ.
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link
                        }

                    }
                }
            }

            // ----------------------------------------------  

            for (k = 0; k < nz; k++)
            {
                // Web elements are created with j (height) fastest and k outer. The element one
                // layer back is therefore ny entries earlier, and the element below is one entry
                // earlier. The web starts after all 2 * nx * nz flange elements, so these offsets
                // never reach back into the flanges.
                for (j = 0; j < ny; j++)
                {

                    //____________________create the microbe element

                    Model.objM.Add(new Microbe(++Model.microbeID));		// generate a new instance for class Microbe
                    Model.lastMicrobe = Model.objM.Count - 1;
                    Model.objM[Model.lastMicrobe].setupNewCuboid();	// setup of a cuboid
                    // ......................................................

                    x1 = x00 + 0.5 * (b - s);
                    // Element j spans t + j * c to t + (j + 1) * c, so the top element ends at t +
                    // ny * c = h - t, the lower face of the upper flange. For example, t = 10, c =
                    // 30, j = 5 gives 160 to 190 with h = 200.
                    y1 = y00 + t + (double)j * c;
                    z1 = z00 + (double)k * d;

                    x2 = x1 + s;
                    y2 = y1 + c;
                    z2 = z1 + d;

                    // ......................................................
                    // positioning of the object
                    Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x1, y1, z1, x2, y2, z2);
                    // ......................................................

                    // physical data input
                    Model.objM[Model.lastMicrobe].ro = ro;
                    Model.objM[Model.lastMicrobe].M = Model.objM[Model.lastMicrobe].ro * Model.objM[Model.lastMicrobe].V;
                    Model.objM[Model.lastMicrobe].setMomentOfInertia();

                    Model.objM[Model.lastMicrobe].Emodul = E;
                    Model.objM[Model.lastMicrobe].c_iActLinear = C1;
                    Model.objM[Model.lastMicrobe].c_iActQuad = C2;

					// further data input
					Model.objM[Model.lastMicrobe].colorIndex = colIdx;
					Model.objM[Model.lastMicrobe].iActMethod = iActMethodIdx;
					Model.objM[Model.lastMicrobe].iActMode = (interactionMode)iActModeIdx;
					Model.objM[Model.lastMicrobe].matRefNr = matIdx;

					Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;

                    //____________________create the link element

                    if (k > 0)
                    {
                        n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                        // Same height slot, previous layer: ny entries back.
                        n2 = Model.lastMicrobe - ny;

                        lmp = 0.5 * (x1 + x2);
                        lpp = 0.5 * (y1 + y2);
                        kc = z1;

                        T1.x = lmp;
                        T1.y = lpp;
                        T1.z = kc;

                        T1.inUse = true;

                        Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link

                        area = s * c;
                        len = d;
                        // Full axial stiffness on a single centre link, as for the flanges. For
                        // example, E = 210000, s = 8, c = 30, d = 20 gives 210000 * 240 / 20 =
                        // 2520000.
                        kc = E * area / len;
                        
                        Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                    }

                    // Links to the web element directly below. j = 0 touches the lower flange and
                    // is joined to it separately, after these loops.
                    if (j > 0)
                    {
                        n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                        n2 = Model.lastMicrobe - 1;

                        // The four link points are the corners of the shared face y = y1: (x1,
                        // z1), (x1, z2), (x2, z1), (x2, z2).
                        T1.x = x1;
                        T1.y = y1;
                        T1.z = z1;

                        T2.x = x1;
                        T2.y = y1;
                        T2.z = z2;

                        T3.x = x2;
                        T3.y = y1;
                        T3.z = z1;

                        extVctZ.x = x2;
                        extVctZ.y = y1;
                        extVctZ.z = z2;

                        Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setup of a Normal_MMP link
                        Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setup of a Normal_MMP link
                        Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setup of a Normal_MMP link
                        Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setup of a Normal_MMP link

                        area = d * s;
                        len = c;
                        // A quarter of E * d * s / c goes to each link. For example, E = 210000, d
                        // = 20, s = 8, c = 30 gives 1120000 in total and 280000 per link.
                        kc = 0.25 * E * area / len;
                        
                        Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                        Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                        Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                        Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link
                    }
                }
            }

            // ----------------------------------------------

            area = d * s;
            len = c;
            kc = 0.25 * E * area / len;

            // ----------------------------------------------
            for (k = 0; k < nz; k++)
            {

                //____________________1-object

                extVctZ.x = 0.5 * b;
                // Lower joint. This probe sits at mid-thickness of the lower flange (y = t/2), on
                // the web centre line and at the middle of the layer in z, so it lands in the
                // flange element under the web.
                extVctZ.y = 0.5 * t;
                extVctZ.z = z00 + (double)k * d + d / 2.0;

                // The scan covers every element in the model from index 1 upward and stops at the
                // first element that contains the probe. An earlier element of another object
                // occupying the same spot is taken first, and index 0 is never a candidate. If
                // nothing contains the point, n1 keeps the value it had from the previous search.
                for (i = 1; i <= Model.lastMicrobe; i++)
                {

                    //____________________relative position?
                    n = Model.op3D.Point_Relative_Object(extVctZ, i);

                    //____________________inside				// inside or at the surface
                    if (n < 0)
                    {
                        n1 = i;
                        break;
                    }

                }		// for (i=0; i<=lastObject; i++)

                //____________________2-object

                extVctZ.x = 0.5 * b;
                // This probe sits half a flange thickness above the joint, at y = 1.5 t, which is
                // in the web when the web is at least that tall. For example, t = 10 puts it at
                // 15, inside the lowest web element (10 to 40 with c = 30).
                extVctZ.y = 1.5 * t;
                extVctZ.z = z00 + (double)k * d + d / 2.0;

                for (i = 1; i <= Model.lastMicrobe; i++)
                {

                    //____________________relative position?
                    n = Model.op3D.Point_Relative_Object(extVctZ, i);

                    //____________________inside				// inside or at the surface
                    if (n < 0)
                    {
                        n2 = i;
                        break;
                    }

                }		// for (i=0; i<=lastObject; i++)


                //____________________create the link objects

                T1.x = 0.5 * (b - s);
                T1.y = t;
                T1.z = z00 + (double)k * d;

                T2.x = 0.5 * (b + s);
                T2.y = t;
                T2.z = z00 + (double)k * d;

                // Two links go at the bottom corners of the web, x = (b - s)/2 and (b + s)/2, on
                // the front plane of the layer. Two more go on the back plane once z has been
                // moved by d, giving four per joint.
                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T1.x, T1.y, T1.z);
                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T2.x, T2.y, T2.z);

                T1.z = T1.z + d;
                T2.z = T2.z + d;

                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T1.x, T1.y, T1.z);
                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T2.x, T2.y, T2.z);

                //____________________2-object

                extVctZ.x = 0.5 * b;
                // Upper joint. One probe sits at mid-thickness of the upper flange and another
                // half a flange thickness below it, in the web. For example, h = 200 and t = 10
                // give y = 195 and y = 185.
                extVctZ.y = h - 0.5 * t;
                extVctZ.z = z00 + (double)k * d + d / 2.0;

                for (i = 1; i <= Model.lastMicrobe; i++)
                {

                    //____________________relative position?
                    n = Model.op3D.Point_Relative_Object(extVctZ, i);

                    //____________________inside				// inside or at the surface
                    if (n < 0)
                    {
                        n1 = i;
                        break;
                    }

                }		// for (i=0; i<=lastObject; i++)

                //____________________2-object

                extVctZ.x = 0.5 * b;
                extVctZ.y = h - 1.5 * t;
                extVctZ.z = z00 + (double)k * d + d / 2.0;

                for (i = 1; i <= Model.lastMicrobe; i++)
                {

                    //____________________relative position?
                    n = Model.op3D.Point_Relative_Object(extVctZ, i);

                    //____________________inside				// inside or at the surface
                    if (n < 0)
                    {
                        n2 = i;
                        break;
                    }

                }	// for (i=0; i<=lastObject; i++)

                //____________________create the link objects

                T1.x = 0.5 * (b - s);
                // These links sit on the lower face of the upper flange, y = h - t, at the same
                // two x positions as the lower joint.
                T1.y = h - t;
                T1.z = z00 + (double)k * d;

                T2.x = 0.5 * (b + s);
                T2.y = h - t;
                T2.z = z00 + (double)k * d;

                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T1.x, T1.y, T1.z);
                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T2.x, T2.y, T2.z);

                T1.z = T1.z + d;
                T2.z = T2.z + d;

                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T1.x, T1.y, T1.z);
                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T2.x, T2.y, T2.z);

                //____________________change the spring constant

                area = d * s;
                len = c;
                kc = 0.25 * E * area / len;
                Model.objK[Model.lastLink - 0].kc = kc;			// overwrite the default spring constant of the last generated link
                Model.objK[Model.lastLink - 1].kc = kc;			// overwrite the default spring constant of the last generated link
                Model.objK[Model.lastLink - 2].kc = kc;			// overwrite the default spring constant of the last generated link
                Model.objK[Model.lastLink - 3].kc = kc;			// overwrite the default spring constant of the last generated link

                Model.objK[Model.lastLink - 4].kc = kc;			// overwrite the default spring constant of the last generated link
                Model.objK[Model.lastLink - 5].kc = kc;			// overwrite the default spring constant of the last generated link
                Model.objK[Model.lastLink - 6].kc = kc;			// overwrite the default spring constant of the last generated link
                Model.objK[Model.lastLink - 7].kc = kc;			// overwrite the default spring constant of the last generated link
            }

            // ----------------------------------------------  
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_setupObjectStructure();
                ObjectTool.treeView1_setupLinkStructure();
            }

            // ----------------------------------------------
            return true;
        }

        // --------------------------------------------------------------------------
        /// <summary>
        /// H-Profile 
        /// </summary>
        public static bool Type_H_16L(double h, double b, double s, double t, double L,		// height (including the top and bottom plate), flange width, web thickness, flange thickness, length in z-direction
			int nx, int ny, int nz,																// number of microbes in the respective directions
            double ro, double E, double G,														// physical parameters
            double C1, double C2, int colIdx, int iActMethodIdx, int iActModeIdx, 
            int matIdx)																			// further internal parameters
        {

            // ----------------------------------------------  
            Model.lastMicrobeGroupNr++;
            // Same H-section geometry and element order as Type_H. Here every neighbour pair is
            // joined by four corner links, each tagged with a direction-specific link function:
            // Z1..Z4 along z, X1..X4 along x in the flanges, and Y1..Y4 up the web. The z links
            // carry a quarter of the axial stiffness each, not the full value on one centre link.
            // The group number is raised before the checks, so a rejected call still uses one up.
            double a, c, d;
            double x1, y1, z1;
            double x2, y2, z2, kc, area, len;

            int i, j, k, n, n1, n2;
            ext3D extVctX, extVctY, extVctZ;
            ext3D T1, T2;
            T1.inUse = T2.inUse = extVctX.inUse = extVctY.inUse = extVctZ.inUse = true;

            // ----------------------------------------------  
            if (nx * ny * nz == 0)
            {
                MessageBox.Show("error: function CreateProfile/Type_H() -> the number of ojects must be > 0 in all directions.");
                return false;
            }

            // ----------------------------------------------  
            if (t <= 0 || h <= 0 || b <= 0 || s <= 0 || L <= 0)
            {
                MessageBox.Show("error: function CreateProfile/Type_H() -> a profil-dimension (h, b, s, t, L) <= 0?");
                return false;
            }

            // ----------------------------------------------  
            if (ro <= 0 || E <= 0 || G <= 0 || C1 <= 0 || C2 <= 0)
            {
                MessageBox.Show("error: function CreateProfile/Type_H() -> a physical variable (ro, E, G, C1, C2) <= 0?");
                return false;
            }

            // ----------------------------------------------  
            a = b / (double)nx;
            c = (h - 2 * t) / (double)ny;
            d = L / (double)nz;

            // ----------------------------------------------  
            double x00 = 0.0;
            double y00 = 0.0;
            double z00 = 0.0;

            // ----------------------------------------------  
            x1 = y1 = z1 = x00;
            x2 = y2 = z2 = y00 = z00 = 0.0;
            n1 = n2 = 0;
            // Loop order is the same as in Type_H: flange j outer, then layer k, then x slot i.
            // The offsets nx and 1 below depend on it.
            for (j = 1; j <= 2; j++)
            {

                for (k = 0; k < nz; k++)
                {

                    for (i = 0; i < nx; i++)
                    {

                        //____________________create the microbe element

                        Model.objM.Add(new Microbe(++Model.microbeID));		// generate a new instance for class Microbe
                        Model.lastMicrobe = Model.objM.Count - 1;
                        Model.objM[Model.lastMicrobe].setupNewCuboid();	// setup of a cuboid
                        // ......................................................

                        if (j == 1)
                        {
                            x1 = x00 + (double)i * a;
                            y1 = y00;
                            z1 = z00 + (double)k * d;

                            x2 = x1 + a;
                            y2 = y1 + t;
                            z2 = z1 + d;
                        }
                        else if (j == 2)
                        {
                            x1 = x00 + (double)i * a;
                            y1 = y00 + h - t;
                            z1 = z00 + (double)k * d;

                            x2 = x1 + a;
                            y2 = y1 + t;
                            z2 = z1 + d;
                        }

                        // ......................................................
                        // positioning of the object (option A: by parameters)
                        Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x1, y1, z1, x2, y2, z2);
                        // ......................................................

                        // physical data input
                        Model.objM[Model.lastMicrobe].ro = ro;
                        Model.objM[Model.lastMicrobe].M = Model.objM[Model.lastMicrobe].ro * Model.objM[Model.lastMicrobe].V;
                        Model.objM[Model.lastMicrobe].setMomentOfInertia();

                        Model.objM[Model.lastMicrobe].Emodul = E;
                        Model.objM[Model.lastMicrobe].c_iActLinear = C1;
                        Model.objM[Model.lastMicrobe].c_iActQuad = C2;

						// further data input
						Model.objM[Model.lastMicrobe].colorIndex = colIdx;
						Model.objM[Model.lastMicrobe].iActMethod = iActMethodIdx;
						Model.objM[Model.lastMicrobe].iActMode = (interactionMode)iActModeIdx;
						Model.objM[Model.lastMicrobe].matRefNr = matIdx;

						Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;

                        //____________________create the link element

                        if (k > 0)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            // Previous layer of the same flange: nx entries back.
                            n2 = Model.lastMicrobe - nx;

                            // The link points are the corners of the shared face z = z1: extVctX
                            // (x1, y1), extVctY (x1, y2), T1 (x2, y1), T2 (x2, y2). The variable
                            // names are only reused buffers and carry no meaning of direction
                            // here.
                            extVctX.x = x1;
                            extVctX.y = y1;
                            extVctX.z = z1;

                            extVctY.x = x1;
                            extVctY.y = y2;
                            extVctY.z = z1;

                            T1.x = x2;
                            T1.y = y1;
                            T1.z = z1;

                            T2.x = x2;
                            T2.y = y2;
                            T2.z = z1;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctX);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctY);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link

                            area = a * t;
                            len = d;
                            // A quarter of E * a * t / d goes to each link, so the four together
                            // match the single centre link of Type_H. For example, E = 210000, a =
                            // 20, t = 10, d = 20 gives 2100000 in total and 525000 per link.
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            // The function tags follow creation order backwards. Z1 goes to the T2
                            // link (x2, y2) made last, and Z4 goes to the extVctX link (x1, y1)
                            // made first. Reordering the four calls changes which corner receives
                            // which tag.
                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Z1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Z2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Z3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Z4;                           // overwrite the default link function
                        }

                        if (i > 0)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            n2 = Model.lastMicrobe - 1;

                            // The link points are the corners of the shared face x = x1, in the
                            // order (y1, z1), (y2, z1), (y1, z2), (y2, z2).
                            extVctX.x = x1;
                            extVctX.y = y1;
                            extVctX.z = z1;

                            extVctY.x = x1;
                            extVctY.y = y2;
                            extVctY.z = z1;

                            T1.x = x1;
                            T1.y = y1;
                            T1.z = z2;

                            T2.x = x1;
                            T2.y = y2;
                            T2.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctX);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctY);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link

                            area = d * t;
                            len = a;
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            // X1 lands on the (y2, z2) corner created last, and X4 on the (y1, z1)
                            // corner created first.
                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_X1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_X2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_X3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_X4;                           // overwrite the default link function
                        }

                    }
                }
            }

            // ----------------------------------------------  

            for (k = 0; k < nz; k++)
            {
                // Web order is k outer and j inner, so the previous layer is ny entries back and
                // the element below is one entry back.
                for (j = 0; j < ny; j++)
                {

                    //____________________create the microbe element

                    Model.objM.Add(new Microbe(++Model.microbeID));		// generate a new instance for class Microbe
                    Model.lastMicrobe = Model.objM.Count - 1;
                    Model.objM[Model.lastMicrobe].setupNewCuboid();	// setup of a cuboid
                    // ......................................................

                    x1 = x00 + 0.5 * (b - s);
                    y1 = y00 + t + (double)j * c;
                    z1 = z00 + (double)k * d;

                    x2 = x1 + s;
                    y2 = y1 + c;
                    z2 = z1 + d;

                    // ......................................................
                    // positioning of the object
                    Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x1, y1, z1, x2, y2, z2);
                    // ......................................................

                    // physical data input
                    Model.objM[Model.lastMicrobe].ro = ro;
                    Model.objM[Model.lastMicrobe].M = Model.objM[Model.lastMicrobe].ro * Model.objM[Model.lastMicrobe].V;
                    Model.objM[Model.lastMicrobe].setMomentOfInertia();

                    Model.objM[Model.lastMicrobe].Emodul = E;
                    Model.objM[Model.lastMicrobe].c_iActLinear = C1;
                    Model.objM[Model.lastMicrobe].c_iActQuad = C2;

					// further data input
					Model.objM[Model.lastMicrobe].colorIndex = colIdx;
					Model.objM[Model.lastMicrobe].iActMethod = iActMethodIdx;
					Model.objM[Model.lastMicrobe].iActMode = (interactionMode)iActModeIdx;
					Model.objM[Model.lastMicrobe].matRefNr = matIdx;

					Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;

                    //____________________create the link element

                    if (k > 0)
                    {
                        n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                        // Previous layer of the web: ny entries back.
                        n2 = Model.lastMicrobe - ny;

                        // The link points are the corners of the shared face z = z1, in the same
                        // order as for the flanges: (x1, y1), (x1, y2), (x2, y1), (x2, y2).
                        extVctX.x = x1;
                        extVctX.y = y1;
                        extVctX.z = z1;

                        extVctY.x = x1;
                        extVctY.y = y2;
                        extVctY.z = z1;

                        T1.x = x2;
                        T1.y = y1;
                        T1.z = z1;

                        T2.x = x2;
                        T2.y = y2;
                        T2.z = z1;

                        Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctX);	// setup of a Normal_MMP link
                        Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctY);	// setup of a Normal_MMP link
                        Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setup of a Normal_MMP link
                        Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setup of a Normal_MMP link
                        
                        area = s * c;
                        len = d;
                        // A quarter of E * s * c / d goes to each link. For example, E = 210000, s
                        // = 8, c = 30, d = 20 gives 630000 per link.
                        kc = 0.25 * E * area / len;

                        Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                        Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                        Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                        Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                        Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Z1;                           // overwrite the default link function
                        Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Z2;                           // overwrite the default link function
                        Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Z3;                           // overwrite the default link function
                        Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Z4;                           // overwrite the default link function
                    }

                    if (j > 0)
                    {
                        n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                        n2 = Model.lastMicrobe - 1;

                        // The link points are the corners of the shared face y = y1: (x1, z1),
                        // (x1, z2), (x2, z1), (x2, z2).
                        extVctX.x = x1;
                        extVctX.y = y1;
                        extVctX.z = z1;

                        extVctY.x = x1;
                        extVctY.y = y1;
                        extVctY.z = z2;

                        T1.x = x2;
                        T1.y = y1;
                        T1.z = z1;

                        T2.x = x2;
                        T2.y = y1;
                        T2.z = z2;

                        Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctX);	// setup of a Normal_MMP link
                        Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctY);	// setup of a Normal_MMP link
                        Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setup of a Normal_MMP link
                        Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setup of a Normal_MMP link

                        area = d * s;
                        len = c;
                        kc = 0.25 * E * area / len;

                        Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                        Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                        Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                        Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                        // Y1 goes to the (x2, z2) link made last, and Y4 to the (x1, z1) link made
                        // first.
                        Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Y1;                           // overwrite the default link function
                        Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Y2;                           // overwrite the default link function
                        Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Y3;                           // overwrite the default link function
                        Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Y4;                           // overwrite the default link function
                    }

                }
            }

            // ----------------------------------------------

            area = d * s;
            len = c;
            kc = 0.25 * E * area / len;

            // ----------------------------------------------
            for (k = 0; k < nz; k++)
            {

                //____________________1-object

                extVctZ.x = 0.5 * b;
                extVctZ.y = 0.5 * t;
                extVctZ.z = z00 + (double)k * d + d / 2.0;

                // The position search works as in Type_H. The first element from index 1 that
                // contains the probe is taken, and n1 and n2 keep their earlier values when
                // nothing matches.
                for (i = 1; i <= Model.lastMicrobe; i++)
                {

                    //____________________relative position?
                    n = Model.op3D.Point_Relative_Object(extVctZ, i);

                    //____________________inside				// inside or at the surface
                    if (n < 0)
                    {
                        n1 = i;
                        break;
                    }

                }		// for (i=0; i<=lastObject; i++)

                //____________________2-object

                extVctZ.x = 0.5 * b;
                extVctZ.y = 1.5 * t;
                extVctZ.z = z00 + (double)k * d + d / 2.0;

                for (i = 1; i <= Model.lastMicrobe; i++)
                {

                    //____________________relative position?
                    n = Model.op3D.Point_Relative_Object(extVctZ, i);

                    //____________________inside				// inside or at the surface
                    if (n < 0)
                    {
                        n2 = i;
                        break;
                    }

                }		// for (i=0; i<=lastObject; i++)


                //____________________create the link objects

                T1.x = 0.5 * (b - s);
                T1.y = t;
                T1.z = z00 + (double)k * d;

                T2.x = 0.5 * (b + s);
                T2.y = t;
                T2.z = z00 + (double)k * d;

                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T1.x, T1.y, T1.z);
                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T2.x, T2.y, T2.z);

                T1.z = T1.z + d;
                T2.z = T2.z + d;

                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T1.x, T1.y, T1.z);
                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T2.x, T2.y, T2.z);

                //____________________2-object

                extVctZ.x = 0.5 * b;
                extVctZ.y = h - 0.5 * t;
                extVctZ.z = z00 + (double)k * d + d / 2.0;

                for (i = 1; i <= Model.lastMicrobe; i++)
                {

                    //____________________relative position?
                    n = Model.op3D.Point_Relative_Object(extVctZ, i);

                    //____________________inside				// inside or at the surface
                    if (n < 0)
                    {
                        n1 = i;
                        break;
                    }

                }		// for (i=0; i<=lastObject; i++)

                //____________________2-object

                extVctZ.x = 0.5 * b;
                extVctZ.y = h - 1.5 * t;
                extVctZ.z = z00 + (double)k * d + d / 2.0;

                for (i = 1; i <= Model.lastMicrobe; i++)
                {

                    //____________________relative position?
                    n = Model.op3D.Point_Relative_Object(extVctZ, i);

                    //____________________inside				// inside or at the surface
                    if (n < 0)
                    {
                        n2 = i;
                        break;
                    }

                }	// for (i=0; i<=lastObject; i++)

                //____________________create the link objects

                T1.x = 0.5 * (b - s);
                T1.y = h - t;
                T1.z = z00 + (double)k * d;

                T2.x = 0.5 * (b + s);
                T2.y = h - t;
                T2.z = z00 + (double)k * d;

                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T1.x, T1.y, T1.z);
                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T2.x, T2.y, T2.z);

                T1.z = T1.z + d;
                T2.z = T2.z + d;

                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T1.x, T1.y, T1.z);
                Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, n1, n2, T2.x, T2.y, T2.z);

                //____________________change the spring constant

                area = d * s;
                len = c;
                kc = 0.25 * E * area / len;
                // All eight joint links of this layer get the same quarter stiffness. lastLink - 7
                // is the first one created at 892.
                Model.objK[Model.lastLink - 0].kc = kc;			// overwrite the default spring constant of the last generated link
                Model.objK[Model.lastLink - 1].kc = kc;			// overwrite the default spring constant of the last generated link
                Model.objK[Model.lastLink - 2].kc = kc;			// overwrite the default spring constant of the last generated link
                Model.objK[Model.lastLink - 3].kc = kc;			// overwrite the default spring constant of the last generated link

                Model.objK[Model.lastLink - 4].kc = kc;			// overwrite the default spring constant of the last generated link
                Model.objK[Model.lastLink - 5].kc = kc;			// overwrite the default spring constant of the last generated link
                Model.objK[Model.lastLink - 6].kc = kc;			// overwrite the default spring constant of the last generated link
                Model.objK[Model.lastLink - 7].kc = kc;			// overwrite the default spring constant of the last generated link
            
                Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Y1;                           // overwrite the default link function
                Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Y2;                           // overwrite the default link function
                Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Y3;                           // overwrite the default link function
                Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Y4;                           // overwrite the default link function

                Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Y1;                           // overwrite the default link function
                Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Y2;                           // overwrite the default link function
                Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Y3;                           // overwrite the default link function
                Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Y4;                           // overwrite the default link function
            }

            // ----------------------------------------------  
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_setupObjectStructure();
                ObjectTool.treeView1_setupLinkStructure();
            }

            // ----------------------------------------------
            return true;
        }

        // --------------------------------------------------------------------------
        /// <summary>
        /// rectangular hollow profile
        /// </summary>
        public static bool Type_Q(double h, double b, double s, double t, double L,		// height, width, wall thickness (side walls), wall thickness (top and bottom plate), length in z-direction
			int nx, int ny, int nz,																// number of microbes in the respective directions
            double ro, double E, double G,														// physical parameters
            double C1, double C2, int colIdx, int iActMethodIdx, int iActModeIdx, 
            int matIdx)																			// further internal parameters
        {
            // ----------------------------------------------  
            Model.lastMicrobeGroupNr++;
            // Builds a rectangular hollow section along z, one layer at a time. Each layer has
            // four corner elements of s by t, then nx - 2 plate elements along each wall running
            // in x and ny - 2 along each wall running in y. That makes 2 * nx + 2 * ny - 4
            // elements per layer, for example 20 for nx = ny = 6. Within a layer each plate
            // element is linked to its neighbour or to a corner. From the second layer on, every
            // element is linked to its counterpart in the layer before, found by position. Returns
            // false after a message, and true once built.
            double a, c, d;
            double x1, y1, z1;
            double x2, y2, z2, kc, area, len;

            int i, j, k, n, n1, n2, n3, n4, n5, n6;
            ext3D extVctZ;
            ext3D T1, T2, T3;
            T1.inUse = T2.inUse = T3.inUse = extVctZ.inUse = true;

            // ----------------------------------------------  
            if (nx * ny * nz == 0)
            {
                MessageBox.Show("error: function CreateProfile/Type_Q() -> the number of ojects must be > 0 in all directions.");
                return false;
            }

            // ----------------------------------------------  
            if (t <= 0 || h <= 0 || b <= 0 || s <= 0 || L <= 0)
            {
                MessageBox.Show("error: function CreateProfile/Type_Q() -> a profil-dimension (h, b, s, t, L) <= 0?");
                return false;
            }

            // ----------------------------------------------  
            if (ro <= 0 || E <= 0 || G <= 0 || C1 <= 0 || C2 <= 0)
            {
                MessageBox.Show("error: function CreateProfile/Type_Q() -> a physical variable (ro, E, G, C1, C2) <= 0?");
                return false;
            }

            // ----------------------------------------------  
            if (nx != ny)
            {
                MessageBox.Show("Information: function CreateProfile/Type_Q() -> so far the function works only with equal objects in X- and Y-direction");
                return false;
            }

            // ----------------------------------------------  
            a = (b - 2 * s) / (double)(nx - 2);
            c = (h - 2 * t) / (double)(ny - 2);
            d = L / (double)nz;

            // ----------------------------------------------  
            double x00 = 0.0;
            double y00 = 0.0;
            double z00 = 0.0;

            // ----------------------------------------------  
            x1 = y1 = z1 = x00;
            x2 = y2 = z2 = y00 = z00 = 0.0;
            // n3..n6 hold the objM indices of the four corners of the current layer. They are set
            // again in every layer before the plate loops read them.
            n1 = n2 = n3 = n4 = n5 = n6 = 0;
            if (nx == ny)
            {

                for (k = 0; k < nz; k++)
                {

                    //----------------------edge rings

                    for (j = 1; j <= 4; j++)
                    {

                        //____________________create the microbe element

                        Model.objM.Add(new Microbe(++Model.microbeID));		// generate a new instance for class Microbe
                        Model.lastMicrobe = Model.objM.Count - 1;
                        Model.objM[Model.lastMicrobe].setupNewCuboid();	// setup of a cuboid
                        // ......................................................

                        if (j == 1)
                        {
                            x1 = x00;
                            y1 = y00;
                            z1 = z00 + (double)k * d;

                            x2 = x1 + s;
                            y2 = y1 + t;
                            z2 = z1 + d;

                            // n3 is the corner at x = 0, y = 0. Both the wall at y = 0 and the
                            // wall at x = 0 start from it.
                            n3 = Model.lastMicrobe;
                        }
                        else if (j == 2)
                        {
                            x1 = x00 + b - s;
                            y1 = y00;
                            z1 = z00 + (double)k * d;

                            x2 = x1 + s;
                            y2 = y1 + t;
                            z2 = z1 + d;

                            n4 = Model.lastMicrobe;
                        }
                        else if (j == 3)
                        {
                            x1 = x00;
                            y1 = y00 + h - t;
                            z1 = z00 + (double)k * d;

                            x2 = x1 + s;
                            y2 = y1 + t;
                            z2 = z1 + d;

                            n5 = Model.lastMicrobe;
                        }
                        else if (j == 4)
                        {
                            x1 = x00 + b - s;
                            y1 = y00 + h - t;
                            z1 = z00 + (double)k * d;

                            x2 = x1 + s;
                            y2 = y1 + t;
                            z2 = z1 + d;

                            n6 = Model.lastMicrobe;
                        }

                        // ......................................................
                        // positioning of the object
                        Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x1, y1, z1, x2, y2, z2);
                        // ......................................................

                        // physical data input
                        Model.objM[Model.lastMicrobe].ro = ro;
                        Model.objM[Model.lastMicrobe].M = Model.objM[Model.lastMicrobe].ro * Model.objM[Model.lastMicrobe].V;
                        Model.objM[Model.lastMicrobe].setMomentOfInertia();

                        Model.objM[Model.lastMicrobe].Emodul = E;
                        Model.objM[Model.lastMicrobe].c_iActLinear = C1;
                        Model.objM[Model.lastMicrobe].c_iActQuad = C2;

						// further data input
						Model.objM[Model.lastMicrobe].colorIndex = colIdx;
						Model.objM[Model.lastMicrobe].iActMethod = iActMethodIdx;
						Model.objM[Model.lastMicrobe].iActMode = (interactionMode)iActModeIdx;
						Model.objM[Model.lastMicrobe].matRefNr = matIdx;

						Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;

                    }

                    // --------------------top and bottom plates

                    for (i = 1; i <= nx - 2; i++)
                    {

                        //____________________create the microbe element

                        Model.objM.Add(new Microbe(++Model.microbeID));		// generate a new instance for class Microbe
                        Model.lastMicrobe = Model.objM.Count - 1;
                        Model.objM[Model.lastMicrobe].setupNewCuboid();	// setup of a cuboid
                        // ......................................................

                        x1 = x00 + s + (i - 1) * a;
                        // This wall lies at y = h - t, between corners n5 and n6. Element i spans
                        // s + (i - 1) * a to s + i * a, so the last one ends at s + (nx - 2) * a =
                        // b - s, the inner face of corner n6. For example, s = 5, a = 22.5, nx = 6
                        // gives 5..27.5 for i = 1 and 72.5..95 for i = 4.
                        y1 = y00 + h - t;
                        z1 = z00 + (double)k * d;

                        x2 = x1 + a;
                        y2 = y1 + t;
                        z2 = z1 + d;

                        // ......................................................
                        // positioning of the object
                        Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x1, y1, z1, x2, y2, z2);
                        // ......................................................

                        // physical data input
                        Model.objM[Model.lastMicrobe].ro = ro;
                        Model.objM[Model.lastMicrobe].M = Model.objM[Model.lastMicrobe].ro * Model.objM[Model.lastMicrobe].V;
                        Model.objM[Model.lastMicrobe].setMomentOfInertia();

                        Model.objM[Model.lastMicrobe].Emodul = E;
                        Model.objM[Model.lastMicrobe].c_iActLinear = C1;
                        Model.objM[Model.lastMicrobe].c_iActQuad = C2;

						// further data input
						Model.objM[Model.lastMicrobe].colorIndex = colIdx;
						Model.objM[Model.lastMicrobe].iActMethod = iActMethodIdx;
						Model.objM[Model.lastMicrobe].iActMode = (interactionMode)iActModeIdx;
						Model.objM[Model.lastMicrobe].matRefNr = matIdx;

						Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;

                        //____________________create the link element

                        if (i == 1)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            n2 = n5;

                            // The link points are the corners of the face x = x1 that this element
                            // shares with corner n5.
                            T1.x = x1;
                            T1.y = y1;
                            T1.z = z1;

                            T2.x = x1;
                            T2.y = y2;
                            T2.z = z1;

                            T3.x = x1;
                            T3.y = y1;
                            T3.z = z2;

                            extVctZ.x = x1;
                            extVctZ.y = y2;
                            extVctZ.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = d * t;
                            // The two centres are half a corner width plus half a plate width
                            // apart, and that distance is used as the bar length. For example, a =
                            // 22.5 and s = 5 give 13.75, shorter than the plate-to-plate length a.
                            len = 0.5 * (a + s);
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link 
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_X1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_X2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_X3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_X4;                           // overwrite the default link function
                        }

                        // Inner elements link to the element created just before, one entry back,
                        // because nothing else is added between them in this loop.
                        if (i > 1)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            n2 = Model.lastMicrobe - 1;

                            T1.x = x1;
                            T1.y = y1;
                            T1.z = z1;

                            T2.x = x1;
                            T2.y = y2;
                            T2.z = z1;

                            T3.x = x1;
                            T3.y = y1;
                            T3.z = z2;

                            extVctZ.x = x1;
                            extVctZ.y = y2;
                            extVctZ.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = d * t;
                            len = a;
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_X1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_X2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_X3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_X4;                           // overwrite the default link function
                        }

                        // The last element links to corner n6 across its face x = x2, which lies
                        // at b - s.
                        if (i == nx - 2)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            n2 = n6;

                            T1.x = x2;
                            T1.y = y1;
                            T1.z = z1;

                            T2.x = x2;
                            T2.y = y2;
                            T2.z = z1;

                            T3.x = x2;
                            T3.y = y1;
                            T3.z = z2;

                            extVctZ.x = x2;
                            extVctZ.y = y2;
                            extVctZ.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = d * t;
                            len = 0.5 * (a + s);
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_X1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_X2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_X3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_X4;                           // overwrite the default link function
                        }

                    }

                    // --------------------top and bottom plates

                    for (i = 1; i <= nx - 2; i++)
                    {

                        //____________________create the microbe element

                        Model.objM.Add(new Microbe(++Model.microbeID));		// generate a new instance for class Microbe
                        Model.lastMicrobe = Model.objM.Count - 1;
                        Model.objM[Model.lastMicrobe].setupNewCuboid();	// setup of a cuboid
                        // ......................................................

                        x1 = x00 + s + (i - 1) * a;
                        y1 = y00;
                        z1 = z00 + (double)k * d;

                        x2 = x1 + a;
                        y2 = y1 + t;
                        z2 = z1 + d;

                        // ......................................................
                        // positioning of the object
                        Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x1, y1, z1, x2, y2, z2);
                        // ......................................................

                        // physical data input
                        Model.objM[Model.lastMicrobe].ro = ro;
                        Model.objM[Model.lastMicrobe].M = Model.objM[Model.lastMicrobe].ro * Model.objM[Model.lastMicrobe].V;
                        Model.objM[Model.lastMicrobe].setMomentOfInertia();

                        Model.objM[Model.lastMicrobe].Emodul = E;
                        Model.objM[Model.lastMicrobe].c_iActLinear = C1;
                        Model.objM[Model.lastMicrobe].c_iActQuad = C2;

						// further data input
						Model.objM[Model.lastMicrobe].colorIndex = colIdx;
						Model.objM[Model.lastMicrobe].iActMethod = iActMethodIdx;
						Model.objM[Model.lastMicrobe].iActMode = (interactionMode)iActModeIdx;
						Model.objM[Model.lastMicrobe].matRefNr = matIdx;

						Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;

                        //____________________create the link element

                        if (i == 1)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            n2 = n3;

                            T1.x = x1;
                            T1.y = y1;
                            T1.z = z1;

                            T2.x = x1;
                            T2.y = y2;
                            T2.z = z1;

                            T3.x = x1;
                            T3.y = y1;
                            T3.z = z2;

                            extVctZ.x = x1;
                            extVctZ.y = y2;
                            extVctZ.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = d * t;
                            len = 0.5 * (a + s);
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link 
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_X1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_X2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_X3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_X4;                           // overwrite the default link function
                        }

                        if (i > 1)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            n2 = Model.lastMicrobe - 1;

                            T1.x = x1;
                            T1.y = y1;
                            T1.z = z1;

                            T2.x = x1;
                            T2.y = y2;
                            T2.z = z1;

                            T3.x = x1;
                            T3.y = y1;
                            T3.z = z2;

                            extVctZ.x = x1;
                            extVctZ.y = y2;
                            extVctZ.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = d * t;
                            len = a;
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_X1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_X2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_X3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_X4;                           // overwrite the default link function
                        }

                        if (i == nx - 2)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            n2 = n4;

                            T1.x = x2;
                            T1.y = y1;
                            T1.z = z1;

                            T2.x = x2;
                            T2.y = y2;
                            T2.z = z1;

                            T3.x = x2;
                            T3.y = y1;
                            T3.z = z2;

                            extVctZ.x = x2;
                            extVctZ.y = y2;
                            extVctZ.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = d * t;
                            len = 0.5 * (a + s);
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_X1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_X2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_X3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_X4;                           // overwrite the default link function
                        }

                    }

                    // --------------------west and east plates

                    for (i = 1; i <= ny - 2; i++)
                    {

                        //____________________create the microbe element

                        Model.objM.Add(new Microbe(++Model.microbeID));		// generate a new instance for class Microbe
                        Model.lastMicrobe = Model.objM.Count - 1;
                        Model.objM[Model.lastMicrobe].setupNewCuboid();	// setup of a cuboid
                        // ......................................................

                        x1 = x00;
                        y1 = y00 + t + (i - 1) * c;
                        z1 = z00 + (double)k * d;

                        x2 = x1 + s;
                        y2 = y1 + c;
                        z2 = z1 + d;

                        // ......................................................
                        // positioning of the object
                        Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x1, y1, z1, x2, y2, z2);
                        // ......................................................

                        // physical data input
                        Model.objM[Model.lastMicrobe].ro = ro;
                        Model.objM[Model.lastMicrobe].M = Model.objM[Model.lastMicrobe].ro * Model.objM[Model.lastMicrobe].V;
                        Model.objM[Model.lastMicrobe].setMomentOfInertia();

                        Model.objM[Model.lastMicrobe].Emodul = E;
                        Model.objM[Model.lastMicrobe].c_iActLinear = C1;
                        Model.objM[Model.lastMicrobe].c_iActQuad = C2;

						// further data input
						Model.objM[Model.lastMicrobe].colorIndex = colIdx;
						Model.objM[Model.lastMicrobe].iActMethod = iActMethodIdx;
						Model.objM[Model.lastMicrobe].iActMode = (interactionMode)iActModeIdx;
						Model.objM[Model.lastMicrobe].matRefNr = matIdx;

						Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;

                        //____________________create the link element

                        if (i == 1)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            n2 = n3;

                            // The link points are the corners of the shared face y = y1, which is
                            // the upper face of corner n3: (x1, z1), (x2, z1), (x1, z2), (x2, z2).
                            T1.x = x1;
                            T1.y = y1;
                            T1.z = z1;

                            T2.x = x2;
                            T2.y = y1;
                            T2.z = z1;

                            T3.x = x1;
                            T3.y = y1;
                            T3.z = z2;

                            extVctZ.x = x2;
                            extVctZ.y = y1;
                            extVctZ.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = d * s;
                            // The distance used is half a corner height plus half a plate height.
                            // For example, c = 13 and t = 4 give 8.5.
                            len = 0.5 * (c + t);
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link 
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Y1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Y2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Y3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Y4;                           // overwrite the default link function
                        }

                        if (i > 1)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            n2 = Model.lastMicrobe - 1;

                            T1.x = x1;
                            T1.y = y1;
                            T1.z = z1;

                            T2.x = x2;
                            T2.y = y1;
                            T2.z = z1;

                            T3.x = x1;
                            T3.y = y1;
                            T3.z = z2;

                            extVctZ.x = x2;
                            extVctZ.y = y1;
                            extVctZ.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = d * s;
                            len = c;
                            // Between plate elements the full height c is the bar length. For
                            // example, E = 210000, d = 20, s = 5, c = 13 gives about 1615385 in
                            // total and about 403846 per link.
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Y1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Y2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Y3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Y4;                           // overwrite the default link function
                        }

                        if (i == ny - 2)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            // The last element joins corner n5 across its upper face y = y2, which
                            // equals h - t.
                            n2 = n5;

                            T1.x = x1;
                            T1.y = y2;
                            T1.z = z1;

                            T2.x = x2;
                            T2.y = y2;
                            T2.z = z1;

                            T3.x = x1;
                            T3.y = y2;
                            T3.z = z2;

                            extVctZ.x = x2;
                            extVctZ.y = y2;
                            extVctZ.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = d * s;
                            len = 0.5 * (c + t);
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Y1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Y2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Y3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Y4;                           // overwrite the default link function
                        }

                    }

                    // --------------------west and east plates

                    for (i = 1; i <= ny - 2; i++)
                    {

                        //____________________create the microbe element

                        Model.objM.Add(new Microbe(++Model.microbeID));		// generate a new instance for class Microbe
                        Model.lastMicrobe = Model.objM.Count - 1;
                        Model.objM[Model.lastMicrobe].setupNewCuboid();	// setup of a cuboid
                        // ......................................................

                        x1 = x00 + b - s;
                        y1 = y00 + t + (i - 1) * c;
                        z1 = z00 + (double)k * d;

                        x2 = x1 + s;
                        y2 = y1 + c;
                        z2 = z1 + d;

                        // ......................................................
                        // positioning of the object
                        Model.objM[Model.lastMicrobe].setupCuboidGeometry_z(x1, y1, z1, x2, y2, z2);
                        // ......................................................

                        // physical data input
                        Model.objM[Model.lastMicrobe].ro = ro;
                        Model.objM[Model.lastMicrobe].M = Model.objM[Model.lastMicrobe].ro * Model.objM[Model.lastMicrobe].V;
                        Model.objM[Model.lastMicrobe].setMomentOfInertia();

                        Model.objM[Model.lastMicrobe].Emodul = E;
                        Model.objM[Model.lastMicrobe].c_iActLinear = C1;
                        Model.objM[Model.lastMicrobe].c_iActQuad = C2;

						// further data input
						Model.objM[Model.lastMicrobe].colorIndex = colIdx;
						Model.objM[Model.lastMicrobe].iActMethod = iActMethodIdx;
						Model.objM[Model.lastMicrobe].iActMode = (interactionMode)iActModeIdx;
						Model.objM[Model.lastMicrobe].matRefNr = matIdx;

						Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;

                        //____________________create the link element

                        if (i == 1)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            n2 = n4;

                            T1.x = x1;
                            T1.y = y1;
                            T1.z = z1;

                            T2.x = x2;
                            T2.y = y1;
                            T2.z = z1;

                            T3.x = x1;
                            T3.y = y1;
                            T3.z = z2;

                            extVctZ.x = x2;
                            extVctZ.y = y1;
                            extVctZ.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = d * s;
                            len = 0.5 * (c + t);
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link 
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Y1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Y2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Y3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Y4;                           // overwrite the default link function
                        }

                        if (i > 1)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            n2 = Model.lastMicrobe - 1;

                            T1.x = x1;
                            T1.y = y1;
                            T1.z = z1;

                            T2.x = x2;
                            T2.y = y1;
                            T2.z = z1;

                            T3.x = x1;
                            T3.y = y1;
                            T3.z = z2;

                            extVctZ.x = x2;
                            extVctZ.y = y1;
                            extVctZ.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = d * s;
                            len = c;
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Y1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Y2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Y3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Y4;                           // overwrite the default link function
                        }

                        if (i == ny - 2)
                        {
                            n1 = Model.lastMicrobe;			// the last generated instance of class object3D
                            n2 = n6;

                            T1.x = x1;
                            T1.y = y2;
                            T1.z = z1;

                            T2.x = x2;
                            T2.y = y2;
                            T2.z = z1;

                            T3.x = x1;
                            T3.y = y2;
                            T3.z = z2;

                            extVctZ.x = x2;
                            extVctZ.y = y2;
                            extVctZ.z = z2;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = d * s;
                            len = 0.5 * (c + t);
                            kc = 0.25 * E * area / len;

                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Y1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Y2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Y3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Y4;                           // overwrite the default link function
                        }

                    }

                    // --------------------links to the previous layer

                    if (k > 0)
                    {

                        //____________________west link at the top plate

                        extVctZ.x = x00 + 0.5 * s;
                        // This probe sits at the centre of corner n3's cross-section, half a layer
                        // into the current layer. The second probe below is the same point half a
                        // layer back.
                        extVctZ.y = y00 + 0.5 * t;
                        extVctZ.z = z00 + (double)k * d + 0.5 * d;

                        // Each probe is a full pass over every element in the model, from index 1,
                        // stopping at the first element that contains the point. The link setup
                        // for a layer therefore costs a pass per probe, and an earlier element
                        // overlapping the same spot is picked first. A miss leaves n1 at its
                        // previous value.
                        for (i = 1; i <= Model.lastMicrobe; i++)
                        {

                            //____________________relative position?
                            n = Model.op3D.Point_Relative_Object(extVctZ, i);

                            //____________________inside				// inside or at the surface
                            if (n < 0)
                            {
                                n1 = i;
                                break;
                            }

                        }		// for (i=0; i<=lastObject; i++)

                        extVctZ.x = x00 + 0.5 * s;
                        extVctZ.y = y00 + 0.5 * t;
                        extVctZ.z = z00 + (double)k * d - 0.5 * d;

                        for (i = 1; i <= Model.lastMicrobe; i++)
                        {

                            //____________________relative position?
                            n = Model.op3D.Point_Relative_Object(extVctZ, i);

                            //____________________inside				// inside or at the surface
                            if (n < 0)
                            {
                                n2 = i;
                                break;
                            }

                        }		// for (i=0; i<=lastObject; i++)

                        // A link is made only when both indices are positive and differ. The scan
                        // never yields index 0, and n1 != n2 keeps a link from joining an element
                        // to itself when both probes land in the same element.
                        if (n1 > 0 && n2 > 0 && n1 != n2)
                        {

                            //____________________create the link objects

                            T1.x = x00;
                            T1.y = y00;
                            T1.z = z00 + (double)k * d;

                            T2.x = x00 + s;
                            T2.y = y00;
                            T2.z = z00 + (double)k * d;

                            T3.x = x00;
                            T3.y = y00 + t;
                            T3.z = z00 + (double)k * d;

                            extVctZ.x = x00 + s;
                            extVctZ.y = y00 + t;
                            extVctZ.z = z00 + (double)k * d;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = s * t;
                            len = d;
                            // A quarter of E * s * t / d goes to each link. For example, E =
                            // 210000, s = 5, t = 4, d = 20 gives 210000 in total and 52500 per
                            // link.
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Z1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Z2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Z3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Z4;                           // overwrite the default link function
                        }

                        //____________________east link at the top plate

                        extVctZ.x = x00 + b - 0.5 * s;
                        // Same probe pair for corner n4 at x = b - s/2.
                        extVctZ.y = y00 + 0.5 * t;
                        extVctZ.z = z00 + (double)k * d + 0.5 * d;

                        for (i = 1; i <= Model.lastMicrobe; i++)
                        {

                            //____________________relative position?
                            n = Model.op3D.Point_Relative_Object(extVctZ, i);

                            //____________________inside				// inside or at the surface
                            if (n < 0)
                            {
                                n1 = i;
                                break;
                            }

                        }		// for (i=0; i<=lastObject; i++)

                        extVctZ.x = x00 + b - 0.5 * s;
                        extVctZ.y = y00 + 0.5 * t;
                        extVctZ.z = z00 + (double)k * d - 0.5 * d;

                        for (i = 1; i <= Model.lastMicrobe; i++)
                        {

                            //____________________relative position?
                            n = Model.op3D.Point_Relative_Object(extVctZ, i);

                            //____________________inside				// inside or at the surface
                            if (n < 0)
                            {
                                n2 = i;
                                break;
                            }

                        }		// for (i=0; i<=lastObject; i++)

                        if (n1 > 0 && n2 > 0 && n1 != n2)
                        {

                            //____________________create the link objects

                            T1.x = x00 + b - s;
                            T1.y = y00;
                            T1.z = z00 + (double)k * d;

                            T2.x = x00 + b;
                            T2.y = y00;
                            T2.z = z00 + (double)k * d;

                            T3.x = x00 + b;
                            T3.y = y00 + t;
                            T3.z = z00 + (double)k * d;

                            extVctZ.x = x00 + b - s;
                            extVctZ.y = y00 + t;
                            extVctZ.z = z00 + (double)k * d;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = s * t;
                            len = d;
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Z1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Z2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Z3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Z4;                           // overwrite the default link function
                        }

                        //____________________west link at the bottom plate

                        extVctZ.x = x00 + 0.5 * s;
                        // Same probe pair for corner n5 at y = h - t/2.
                        extVctZ.y = y00 + h - 0.5 * t;
                        extVctZ.z = z00 + (double)k * d + 0.5 * d;

                        for (i = 1; i <= Model.lastMicrobe; i++)
                        {

                            //____________________relative position?
                            n = Model.op3D.Point_Relative_Object(extVctZ, i);

                            //____________________inside				// inside or at the surface
                            if (n < 0)
                            {
                                n1 = i;
                                break;
                            }

                        }		// for (i=0; i<=lastObject; i++)

                        extVctZ.x = x00 + 0.5 * s;
                        extVctZ.y = y00 + h - 0.5 * t;
                        extVctZ.z = z00 + (double)k * d - 0.5 * d;

                        for (i = 1; i <= Model.lastMicrobe; i++)
                        {

                            //____________________relative position?
                            n = Model.op3D.Point_Relative_Object(extVctZ, i);

                            //____________________inside				// inside or at the surface
                            if (n < 0)
                            {
                                n2 = i;
                                break;
                            }

                        }		// for (i=0; i<=lastObject; i++)

                        if (n1 > 0 && n2 > 0 && n1 != n2)
                        {

                            //____________________create the link objects

                            T1.x = x00;
                            T1.y = y00 + h - t;
                            T1.z = z00 + (double)k * d;

                            T2.x = x00 + s;
                            T2.y = y00 + h - t;
                            T2.z = z00 + (double)k * d;

                            T3.x = x00 + s;
                            T3.y = y00 + h;
                            T3.z = z00 + (double)k * d;

                            extVctZ.x = x00;
                            extVctZ.y = y00 + h;
                            extVctZ.z = z00 + (double)k * d;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = s * t;
                            len = d;
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Z1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Z2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Z3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Z4;                           // overwrite the default link function
                        }

                        //____________________east link at the bottom plate

                        extVctZ.x = x00 + b - 0.5 * s;
                        // Same probe pair for corner n6 at x = b - s/2, y = h - t/2.
                        extVctZ.y = y00 + h - 0.5 * t;
                        extVctZ.z = z00 + (double)k * d + 0.5 * d;

                        for (i = 1; i <= Model.lastMicrobe; i++)
                        {

                            //____________________relative position?
                            n = Model.op3D.Point_Relative_Object(extVctZ, i);

                            //____________________inside				// inside or at the surface
                            if (n < 0)
                            {
                                n1 = i;
                                break;
                            }

                        }		// for (i=0; i<=lastObject; i++)

                        extVctZ.x = x00 + b - 0.5 * s;
                        extVctZ.y = y00 + h - 0.5 * t;
                        extVctZ.z = z00 + (double)k * d - 0.5 * d;

                        for (i = 1; i <= Model.lastMicrobe; i++)
                        {

                            //____________________relative position?
                            n = Model.op3D.Point_Relative_Object(extVctZ, i);

                            //____________________inside				// inside or at the surface
                            if (n < 0)
                            {
                                n2 = i;
                                break;
                            }

                        }		// for (i=0; i<=lastObject; i++)

                        if (n1 > 0 && n2 > 0 && n1 != n2)
                        {

                            //____________________create the link objects

                            T1.x = x00 + b - s;
                            T1.y = y00 + h - t;
                            T1.z = z00 + (double)k * d;

                            T2.x = x00 + b;
                            T2.y = y00 + h - t;
                            T2.z = z00 + (double)k * d;

                            T3.x = x00 + b;
                            T3.y = y00 + h;
                            T3.z = z00 + (double)k * d;

                            extVctZ.x = x00 + b - s;
                            extVctZ.y = y00 + h;
                            extVctZ.z = z00 + (double)k * d;

                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                            Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                            area = s * t;
                            len = d;
                            kc = 0.25 * E * area / len;
                            
                            Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                            Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                            Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Z1;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Z2;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Z3;                           // overwrite the default link function
                            Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Z4;                           // overwrite the default link function
                        }

                        //____________________links along the bottom plate

                        for (i = 1; i <= nx - 2; i++)
                        {

                            // This probe sits at the centre of plate element i of the wall at y =
                            // h - t, x = s + (i - 0.5) * a. For example, s = 5, a = 22.5, i = 2
                            // gives 38.75. The search loops count with j because i is the plate
                            // counter here.
                            extVctZ.x = x00 + s + ((double)i - 0.5) * a;
                            extVctZ.y = y00 + h - 0.5 * t;
                            extVctZ.z = z00 + (double)k * d + 0.5 * d;

                            for (j = 1; j <= Model.lastMicrobe; j++)
                            {

                                //____________________relative position?
                                n = Model.op3D.Point_Relative_Object(extVctZ, j);

                                //____________________inside				// inside or at the surface
                                if (n < 0)
                                {
                                    n1 = j;
                                    break;
                                }

                            }		// for (i=0; i<=lastObject; i++)

                            extVctZ.x = x00 + s + ((double)i - 0.5) * a;
                            extVctZ.y = y00 + h - 0.5 * t;
                            extVctZ.z = z00 + (double)k * d - 0.5 * d;

                            for (j = 1; j <= Model.lastMicrobe; j++)
                            {

                                //____________________relative position?
                                n = Model.op3D.Point_Relative_Object(extVctZ, j);

                                //____________________inside				// inside or at the surface
                                if (n < 0)
                                {
                                    n2 = j;
                                    break;
                                }

                            }		// for (i=0; i<=lastObject; i++)

                            if (n1 > 0 && n2 > 0 && n1 != n2)
                            {

                                //____________________create the link objects

                                T1.x = x00 + s + ((double)i - 1.0) * a;
                                T1.y = y00 + h - t;
                                T1.z = z00 + (double)k * d;

                                T2.x = x00 + s + (double)i * a;
                                T2.y = y00 + h - t;
                                T2.z = z00 + (double)k * d;

                                T3.x = x00 + s + (double)i * a;
                                T3.y = y00 + h;
                                T3.z = z00 + (double)k * d;

                                extVctZ.x = x00 + s + ((double)i - 1.0) * a;
                                extVctZ.y = y00 + h;
                                extVctZ.z = z00 + (double)k * d;

                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                                area = a * t;
                                len = d;
                                // For example, E = 210000, a = 22.5, t = 4, d = 20 gives 210000 *
                                // 90 / 20 = 945000 in total and 236250 per link.
                                kc = 0.25 * E * area / len;
                                
                                Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                                Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                                Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                                Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                                Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Z1;                           // overwrite the default link function
                                Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Z2;                           // overwrite the default link function
                                Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Z3;                           // overwrite the default link function
                                Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Z4;                           // overwrite the default link function
                            }

                        }		// for (i=1; i<=nx; i++)

                        //____________________links along the top plate

                        for (i = 1; i <= nx - 2; i++)
                        {

                            // Same probing along the wall at y = 0, with the probe at y = t/2.
                            extVctZ.x = x00 + s + ((double)i - 0.5) * a;
                            extVctZ.y = y00 + 0.5 * t;
                            extVctZ.z = z00 + (double)k * d + 0.5 * d;

                            for (j = 1; j <= Model.lastMicrobe; j++)
                            {

                                //____________________relative position?
                                n = Model.op3D.Point_Relative_Object(extVctZ, j);

                                //____________________inside				// inside or at the surface
                                if (n < 0)
                                {
                                    n1 = j;
                                    break;
                                }

                            }		// for (i=0; i<=lastObject; i++)

                            extVctZ.x = x00 + s + ((double)i - 0.5) * a;
                            extVctZ.y = y00 + 0.5 * t;
                            extVctZ.z = z00 + (double)k * d - 0.5 * d;

                            for (j = 1; j <= Model.lastMicrobe; j++)
                            {

                                //____________________relative position?
                                n = Model.op3D.Point_Relative_Object(extVctZ, j);

                                //____________________inside				// inside or at the surface
                                if (n < 0)
                                {
                                    n2 = j;
                                    break;
                                }

                            }		// for (i=0; i<=lastObject; i++)

                            if (n1 > 0 && n2 > 0 && n1 != n2)
                            {

                                //____________________create the link objects

                                T1.x = x00 + s + ((double)i - 1.0) * a;
                                T1.y = y00;
                                T1.z = z00 + (double)k * d;

                                T2.x = x00 + s + (double)i * a;
                                T2.y = y00;
                                T2.z = z00 + (double)k * d;

                                T3.x = x00 + s + (double)i * a;
                                T3.y = y00 + t;
                                T3.z = z00 + (double)k * d;

                                extVctZ.x = x00 + s + ((double)i - 1.0) * a;
                                extVctZ.y = y00 + t;
                                extVctZ.z = z00 + (double)k * d;

                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                                area = a * t;
                                len = d;
                                kc = 0.25 * E * area / len;
                                
                                Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                                Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                                Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                                Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                                Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Z1;                           // overwrite the default link function
                                Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Z2;                           // overwrite the default link function
                                Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Z3;                           // overwrite the default link function
                                Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Z4;                           // overwrite the default link function
                            }

                        }		// for (i=1; i<=nx; i++)

                        //____________________links along the west plate

                        for (i = 1; i <= ny - 2; i++)
                        {

                            extVctZ.x = x00 + 0.5 * s;
                            // This probe sits at the centre of plate element i of the wall at x =
                            // 0, y = t + (i - 0.5) * c. For example, t = 4, c = 13, i = 2 gives
                            // 23.5.
                            extVctZ.y = y00 + t + ((double)i - 0.5) * c;
                            extVctZ.z = z00 + (double)k * d + 0.5 * d;

                            for (j = 1; j <= Model.lastMicrobe; j++)
                            {

                                //____________________relative position?
                                n = Model.op3D.Point_Relative_Object(extVctZ, j);

                                //____________________inside				// inside or at the surface
                                if (n < 0)
                                {
                                    n1 = j;
                                    break;
                                }

                            }		// for (i=0; i<=lastObject; i++)

                            extVctZ.x = x00 + 0.5 * s;
                            extVctZ.y = y00 + t + ((double)i - 0.5) * c;
                            extVctZ.z = z00 + (double)k * d - 0.5 * d;

                            for (j = 1; j <= Model.lastMicrobe; j++)
                            {

                                //____________________relative position?
                                n = Model.op3D.Point_Relative_Object(extVctZ, j);

                                //____________________inside				// inside or at the surface
                                if (n < 0)
                                {
                                    n2 = j;
                                    break;
                                }

                            }		// for (i=0; i<=lastObject; i++)

                            if (n1 > 0 && n2 > 0 && n1 != n2)
                            {

                                //____________________create the link objects

                                T1.x = x00;
                                T1.y = y00 + t + ((double)i - 1.0) * c;
                                T1.z = z00 + (double)k * d;

                                T2.x = x00 + s;
                                T2.y = y00 + t + ((double)i - 1.0) * c;
                                T2.z = z00 + (double)k * d;

                                T3.x = x00 + s;
                                T3.y = y00 + t + (double)i * c;
                                T3.z = z00 + (double)k * d;

                                extVctZ.x = x00;
                                extVctZ.y = y00 + t + (double)i * c;
                                extVctZ.z = z00 + (double)k * d;

                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                                area = c * s;
                                len = d;
                                // For example, E = 210000, c = 13, s = 5, d = 20 gives 682500 in
                                // total and 170625 per link.
                                kc = 0.25 * E * area / len;
                                
                                Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                                Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                                Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                                Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                                Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Z1;                           // overwrite the default link function
                                Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Z2;                           // overwrite the default link function
                                Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Z3;                           // overwrite the default link function
                                Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Z4;                           // overwrite the default link function
                            }

                        }		// for (i=1; i<=ny; i++)

                        //____________________links along the east plate

                        for (i = 1; i <= ny - 2; i++)
                        {

                            // Same probing along the wall at x = b - s, with the probe at x = b -
                            // s/2.
                            extVctZ.x = x00 + b - 0.5 * s;
                            extVctZ.y = y00 + t + ((double)i - 0.5) * c;
                            extVctZ.z = z00 + (double)k * d + 0.5 * d;

                            for (j = 1; j <= Model.lastMicrobe; j++)
                            {

                                //____________________relative position?
                                n = Model.op3D.Point_Relative_Object(extVctZ, j);

                                //____________________inside				// inside or at the surface
                                if (n < 0)
                                {
                                    n1 = j;
                                    break;
                                }

                            }		// for (i=0; i<=lastObject; i++)

                            extVctZ.x = x00 + b - 0.5 * s;
                            extVctZ.y = y00 + t + ((double)i - 0.5) * c;
                            extVctZ.z = z00 + (double)k * d - 0.5 * d;

                            for (j = 1; j <= Model.lastMicrobe; j++)
                            {

                                //____________________relative position?
                                n = Model.op3D.Point_Relative_Object(extVctZ, j);

                                //____________________inside				// inside or at the surface
                                if (n < 0)
                                {
                                    n2 = j;
                                    break;
                                }

                            }		// for (i=0; i<=lastObject; i++)

                            if (n1 > 0 && n2 > 0 && n1 != n2)
                            {

                                //____________________create the link objects

                                T1.x = x00 + b - s;
                                T1.y = y00 + t + ((double)i - 1.0) * c;
                                T1.z = z00 + (double)k * d;

                                T2.x = x00 + b;
                                T2.y = y00 + t + ((double)i - 1.0) * c;
                                T2.z = z00 + (double)k * d;

                                T3.x = x00 + b;
                                T3.y = y00 + t + (double)i * c;
                                T3.z = z00 + (double)k * d;

                                extVctZ.x = x00 + b - s;
                                extVctZ.y = y00 + t + (double)i * c;
                                extVctZ.z = z00 + (double)k * d;

                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, T1);	// setuo of a Normal_MMP link
                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, T2);	// setuo of a Normal_MMP link
                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, T3);	// setuo of a Normal_MMP link
                                Model.objK[0].CreateLinkNormal_MMP(n1, n2, extVctZ);	// setuo of a Normal_MMP link

                                area = c * s;
                                len = d;
                                kc = 0.25 * E * area / len;
                                
                                Model.objK[Model.lastLink - 0].kc = kc;				// overwrite the default spring constant of the last generated link
                                Model.objK[Model.lastLink - 1].kc = kc;				// overwrite the default spring constant of the last generated link
                                Model.objK[Model.lastLink - 2].kc = kc;				// overwrite the default spring constant of the last generated link
                                Model.objK[Model.lastLink - 3].kc = kc;				// overwrite the default spring constant of the last generated link

                                Model.objK[Model.lastLink - 0].fct = linkFunction.NORMAL_Z1;                           // overwrite the default link function
                                Model.objK[Model.lastLink - 1].fct = linkFunction.NORMAL_Z2;                           // overwrite the default link function
                                Model.objK[Model.lastLink - 2].fct = linkFunction.NORMAL_Z3;                           // overwrite the default link function
                                Model.objK[Model.lastLink - 3].fct = linkFunction.NORMAL_Z4;                           // overwrite the default link function
                            }
                        }		// for (i=1; i<=ny; i++)

                    }		// if (k>0)

                }		// for (k=0; k<nz; k++)

            }		// if (nx==ny) [square]
            // ----------------------------------------------  
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_setupObjectStructure();
                ObjectTool.treeView1_setupLinkStructure();
            }

            // ----------------------------------------------
            return true;
        }

        // --------------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose call. The base form
            // cleanup runs in both cases.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // --------------------------------------------------------------------------
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CreateProfil_Standard";
        }
    }
	// end-of-class CreateProfilStandard
}
// end-of-namespace sonar
