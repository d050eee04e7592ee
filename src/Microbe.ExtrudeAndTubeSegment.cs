/*
 * Builds and parameterises the geometry of a simulated body held in the shared Model lists (objED
 * elements, objCD contours, pData points, objM objects). ExtrudeObj_putData2 turns one contour
 * into a prism: two shifted copies of the contour form the top and bottom faces, and volume, mass,
 * size, centre of mass and moments come from the copied polygon. ExtrudeObj_supplementHole then
 * appends a further pair of shifted, oppositely oriented contours to an object's existing contour
 * chain, so it needs a chain that is already built. setupNewTubeSegment resets every field to
 * defaults, and TubeSegment_setupData then fills in the geometry and mass data from two axis end
 * points. FragmentToCubes hands an object to a cylinder or cuboid splitter according to its
 * primitive type.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
namespace sonar
{
public partial class Microbe {
      //---------------------------------------------------------------------
      public bool ExtrudeObj_putData2(contourType cType, int oNr, int cNr, double depth, int direction) {
      int i, j, h, k, o, d, l;
      double r;
      // Index of the last element before any copies are made; after the contour copies, every
      // element above it is new and is tagged as MICROBE below.
      int lei = Model.lastobjED;  //somehow it works going from last to first

      int plane = direction;

      double minX, maxX, minY, maxY, minZ, maxZ, xabs, yabs, zabs, inc;
      ext3D bPt;
      elementType eType;

      switch(plane) {
        //----------------------------------
        case 3: switch(cType) {
                  case contourType.LINE_ARC:
                        int cLength = Model.objCD[cNr].cLength;
                        int elemD = Model.objCD[cNr].elemDataIdx;

                        //clear overheads from ED[0]
                        Model.objED[0].ClearOverhead();

                        //write independent data in ED[0]
                        primData.primType = primitiveType.PRISM_LINE_ARC;
                        // The prism is centred on the local origin: the top face lies at +depth/2
                        // and the base at -depth/2, so depth 4 gives z from -2 to 2.
                        primData.topPt.x  = 0.0;
                        primData.topPt.y  = 0.0;
                        primData.topPt.z  = 0.5*depth;
                        primData.topPt.inUse = true;
                        primData.basisPt.x  = 0.0;
                        primData.basisPt.y  = 0.0;
                        primData.basisPt.z  = -0.5*depth;
                        primData.basisPt.inUse = true;
                        primData.bPt.x  = 0.0;
                        primData.bPt.y  = 0.0;
                        primData.bPt.z  = 0.0;
                        primData.bPt.inUse = true;
                        primData.twistPt.x  = 0.0;
                        primData.twistPt.y  = 0.0;
                        primData.twistPt.z  = 0.0;
                        primData.twistDepth = 0.0;
                        primData.crossSectionIdx = 0;
                        primData.sectionLength   = 0;

                        //copy-and-shift contours
                        i = Model.objCD[cNr].copy();
                        j = Model.objCD[cNr].copy();
                        primData.contourDataIdx = i;
                        primData.nContours = 2;
                        Model.objCD[i].prevContour = 0;
                        Model.objCD[i].nextContour = j;
                        Model.objCD[j].prevContour = i;
                        Model.objCD[j].nextContour = 0;
                        Model.objCD[i].shift(0.0, 0.0,  0.5 * depth);
                        Model.objCD[j].shift(0.0, 0.0, -0.5 * depth);

                        //select faces
                        h = Model.objCD[i].Orientation();
                        if (h > 0) {
                                        Model.objCD[j].ChangeOrientation();
                        }
                        else {
                                        Model.objCD[i].ChangeOrientation();
                        }
                        //------------------------------------------------------------------
                        Model.lastobjED = Model.objED.Count-1;
                        for (k = lei+1; k <= Model.lastobjED; k++) {
                                Model.objED[k].elemUse = elementUse.MICROBE;
                        }
                        Model.objCD[i].cUse = elementUse.MICROBE;
                        Model.objCD[j].cUse = elementUse.MICROBE;
                        //-------------------------------------------------------------------
                        //rework no of elements for the both contours
                        o = 0;
                        elemD = Model.objCD[i].elemDataIdx;
                        while (elemD > 0) {
                                o++;
                                elemD = Model.objED[elemD].nextElemIdx;
                        }
                        Model.objCD[i].cLength = o;
                        Model.objCD[j].cLength = o;

                        //calculate minX, maxX, minY, maxY, inc
                        double zeroCheck1 = 1.0e12;
                        minZ = zeroCheck1;
                        minY = zeroCheck1;
                        minX = zeroCheck1;

                        double zeroCheck2 = -1.0e12;
                        maxZ = zeroCheck2;
                        maxY = zeroCheck2;
                        maxX = zeroCheck2;
                        // The x/y bounds are taken from the points of the top contour's polygon
                        // element only; z bounds come from the base and top points set above.
                        elemD     =  Model.objCD[i].polygonDataIdx;
                        d = Model.objED[elemD].pDataIdx;
                        l = Model.objED[elemD].elemLength;
                        for (o = 0; o < l; o++) {
                                if (Model.pData[d+o].x < minX) minX = Model.pData[d+o].x;
                                if (Model.pData[d+o].x > maxX) maxX = Model.pData[d+o].x;
                                if (Model.pData[d+o].y < minY) minY = Model.pData[d+o].y;
                                if (Model.pData[d+o].y > maxY) maxY = Model.pData[d+o].y;
                        }
                        minZ = primData.basisPt.z;
                        maxZ = primData.topPt.z;

                        // xabs, yabs and zabs are the larger distance from the object's reference
                        // point to either bound on each axis; for bPt (0,0,0), x in [-1,3], y in
                        // [-2,2] and depth 4 they are 3, 2 and 2, giving inc = sqrt(17) ≈ 4.12,
                        // then about 4.29 after the factor.
                        if (Math.Abs(maxX - Model.objM[oNr].bPt.x) > Math.Abs(minX - Model.objM[oNr].bPt.x)) xabs = Math.Abs(maxX - Model.objM[oNr].bPt.x); else xabs = Math.Abs(minX - Model.objM[oNr].bPt.x);
                        if (Math.Abs(maxY - Model.objM[oNr].bPt.y) > Math.Abs(minY - Model.objM[oNr].bPt.y)) yabs = Math.Abs(maxY - Model.objM[oNr].bPt.y); else yabs = Math.Abs(minY - Model.objM[oNr].bPt.y);
                        if (Math.Abs(maxZ - Model.objM[oNr].bPt.z) > Math.Abs(minZ - Model.objM[oNr].bPt.z)) zabs = Math.Abs(maxZ - Model.objM[oNr].bPt.z); else zabs = Math.Abs(minZ - Model.objM[oNr].bPt.z);

                        inc = Math.Sqrt(xabs*xabs + yabs*yabs + zabs*zabs);
        	        inc *= 1.04;   //next object nr factor, since the models focus is not exactly the physical centre of an object.

	                objSize = inc;                // this information is important for the dynamic grid calculation

	                // Extents of the axis-aligned box; these are max minus min, so they are never
	                // negative once at least one point was read.
	                primData.size.x = maxX - minX;    // choose this parameters all positive
                        primData.size.y = maxY - minY;
                        primData.size.z = maxZ - minZ;

                        primData.inUse = true;
                        //------------------------------------------
                        //calculate m
                        //calculate sPt
                        elemD = Model.objCD[i].polygonDataIdx;
                        eType = Model.objED[elemD].elemType;
                        d = Model.objED[elemD].pDataIdx;
                        l = Model.objED[elemD].elemLength;
                        r = 0.0;
                        // Shoelace sum over consecutive point pairs up to the last point; for the
                        // closed square (0,0),(1,0),(1,1),(0,1),(0,0) it gives r = 2, so the area
                        // |r|/2 is 1.
                        for (o = 0; o < l-1; o++) {
                                minZ = Model.pData[d+o].x;
                                minY = Model.pData[d+o].y;
                                maxZ = Model.pData[d+o+1].x;
                                maxY = Model.pData[d+o+1].y;
                                r = r + minZ*maxY - maxZ*minY;
                        }
                        //----------------------------------------

                        V = primData.size.z * Math.Abs(r) / 2.0;
                        M = V * ro;

                        // Centre of mass and moments are taken from the top contour's polygon
                        // element; the source contour cNr is then released because the copies
                        // replace it.
                        Model.objED[elemD].calcCenterOfMass(eType,out bPt);
                        sPt = bPt;

                        Model.objED[elemD].calcTM(eType,oNr,out bPt);
                        tta = bPt;
                        // The source contour is no longer needed once both copies exist, so it is
                        // marked as unused.
                        Model.objCD[cNr].setToUnused();
	                //------------------------------------------
                        return true;
        }
        break;
        //----------------------------------
      }
      return true;
      }
      //---------------------------------------------------------------------
      public bool ExtrudeObj_supplementHole(contourType cType, int oNr, int eNr, double depth, int direction) {
                //------------------------------
                int i, j, k,h;
                // Index of the last element before the hole is built; elements added after it are
                // tagged as MICROBE at the end.
                int lastED = Model.lastobjED;

                //transform element in a single contour
                k = Model.objED[eNr].transformToPolygon(direction);

                //add contour
                Model.objCD.Add(new Contour(++Model.contourID));
                // The new hole contour is the last entry of objCD and becomes the current last
                // contour.
                i = Model.objCD.Count-1;
                Model.lastobjCD = i;

                Model.objCD[i].Initialize();
                // A hole contour holds the single element eNr plus its polygon form k; cSign -1
                // marks it as a subtracting contour, and cAim is 16 whichever contour type is
                // given.
                Model.objCD[i].cLength = 1;
                Model.objCD[i].elemDataIdx =  eNr;
                Model.objCD[i].polygonDataIdx = k;
                Model.objCD[i].cSign = -1;
                if (cType == contourType.LINE_ARC)
                Model.objCD[i].cAim = 16;
                else
                Model.objCD[i].cAim = 16;

                //put contour on end of contour-chain
                k = Model.objM[oNr].primData.contourDataIdx;
                // The object must already own a contour chain; if it does not, the error is shown
                // and false is returned after the new contour has already been added to objCD.
                if (k <= 0) {
                                MessageBox.Show("error: function ExtrudeObj_supplementHole() -> object has no contour?");
                                return false;
                }
                while (Model.objCD[k].nextContour > 0) k = Model.objCD[k].nextContour;
                //k is the last element of contourChain
                Model.objCD[k].nextContour = i;
                Model.objCD[i].prevContour = k;
                Model.objCD[i].nextContour = 0;

                //copy the last contour
                j = Model.objCD[i].copy();
                Model.objCD[i].nextContour = j;
                Model.objCD[j].prevContour = i;
                Model.objCD[j].nextContour = 0;

                //reverse the orientation of the added contour
                Model.objCD[j].ChangeOrientation();

                //shift both contours by half the depth in opposite directions
                Model.objCD[j].shift(0.0,0.0,-0.5*depth);
                Model.objCD[i].shift(0.0,0.0,0.5*depth);

                //again primData of the object gets more contours (2): cut-out and the pocket contour
                Model.objM[oNr].primData.nContours +=2;
                Model.objED[eNr].elemUse = elementUse.MICROBE;
                //--------------------------------------------------------------------
                //-------------
                Model.lastobjED = Model.objED.Count-1;
                for (h = lastED+1; h <= Model.lastobjED; h++) {
                  Model.objED[h].elemUse = elementUse.MICROBE;
                }
                Model.objCD[i].cUse = elementUse.MICROBE;
                Model.objCD[j].cUse = elementUse.MICROBE;
                //-------------
                return true;
      }
      //---------------------------------------------------------------------
      //---------------------------------------------------------------------
      public bool setupNewTubeSegment() {
               //------------------------------
		objType = objectType.MICROBE;
		// Resets every field to a fixed default so TubeSegment_setupData can later overwrite only
		// the geometry and mass values; it always returns true.
		primType = primitiveType.TUBE_SEGMENT;
		objSize = 1.4143;
		nextObjNr = 0;
		prevObjNr = 0;
		iActDirection = 0;
		objGroupNr = 0;
		objGroupNr_S1 = 0;
		objGroupNr_S2 = 0;
		objGroupNr_S3 = 0;
		objGroupNr_S4 = 0;
		objLayer = 1;
		nextObjIdx = 0;
		prevObjIdx = 0;
		nElem = 0;
		elemDataIdx = 0;
		gridDataIdx = 0;
		primDataIdx = 0;
		nk = 0;
		//-----
		bPt.x = 0.0;
		bPt.y = 0.0;             //first point lies at center
		bPt.z = 0.0;
		bPt.inUse = true;
		//-----
		sPt.x = 0.0;
		sPt.y = 0.0;             //sPt lies at center
		sPt.z = 0.0;
		sPt.inUse = true;
		//-----
		f.x = 0.0;
		f.y = 0.0;
		f.z = 0.0;
		f.inUse = true;
		f_abs = 0.0;
		f_extern.x = 0.0;
		f_extern.y = 0.0;
		f_extern.z = 0.0;
		f_extern.inUse = true;
		f_extern_abs = 0.0;
		//-----
		dm.x = 0.0;
		dm.y = 0.0;
		dm.z = 0.0;
		dm.inUse = true;
		dm_abs = 0.0;
		dm_extern.x = 0.0;
		dm_extern.y = 0.0;
		dm_extern.z = 0.0;
		dm_extern.inUse = true;
		dm_extern_abs = 0.0;
		//-----
		alfa.x = 0.0;
		alfa.y = 0.0;
		alfa.z = 0.0;
		alfa.inUse = true;
		alfa_abs = 0.0;
		//-----
		a.x = 0.0;
		a.y = 0.0;
		a.z = 0.0;
		a.inUse = true;
		u.x = 0.0;
		u.y = 0.0;
		u.z = 0.0;
		u.inUse = true;
		//-----
		omg.x = 0.0;
		omg.y = 0.0;
		omg.z = 0.0;
		omg.inUse = true;
		omg_abs = 0.0;
		//-----
		ang.x = 0.0;
		ang.y = 0.0;
		ang.z = 0.0;
		ang.inUse = true;
		ang_abs = 0.0;
		angX_locked = false;
		angY_locked = false;
		angZ_locked = false;
		//-----
		ro = 1.0;
		Emodul = 0.0;
		V = 1.0;
		// With ro 1 and V 1, the default mass is 1 until setup recomputes it.
		M = V * ro;
		//-----
		tta.x = 1.0;
		tta.y = 1.0;
		tta.z = 1.0;
		tta.inUse = true;
		tta_abs = 1.0;
		tta_AutoCalc = true;
		//-----
		p = 0.0;
		d = 0.0;
		kin = 0.0;
		rot = 0.0;
		//-----
		name = "tube_segment";
		material = Model.standardMaterial_Text[0]; // "standard" ... since maybe not defined otherwise
		matRefNr = 0;
		c_friction_dynamic = 0.0;
		c_friction_static = 0.0;
        	colorIndex = 0;
		colorName = "no color name";
        	cRed = 128;
	        cGreen = 128;
        	cBlue = 128;
	        cTrans = 128;
		//-----
		gravity = objectGravity.EXT_GRAVITY;
		inUse = true;
		visible = true;
		wireframe = false;
		displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;       //TIK = 2, MASS = 4, CROS = 8, ...
		simMember = true;
		//-----
		selected = false;
		selected_asGroup = false;
		marked = false;
		//-----
                hasViscosity = false;
                hasFrictionRule = false;
                hasGlue = false;
                friction = objectFriction.FRICTION_GLOBAL;
                //-----
		iAct = true;
		iActDamping = true;
		// Method id 6 is the local inter-collision method, per the inline note.
		iActMethod = 6;					//Enumeration: iActMethod Id 6 = iActLocalInterCollision
		iActAbsorbFactor = 0.9;
		iActRules = false;
		iActMode = interactionMode.ACTIVE;
		iActNbCount = 0;
		c_iActLinear = 0.01;
		c_iActQuad = 0.01;
		//-----
		fix = false;

		//-----
		for(int i = 0; i < maxLinksPerMicrobe; i++) {
		// All link points up to maxLinksPerMicrobe start unused.
		kPt[i].x    = 0.0;  kPt[i].y    = 0.0;  kPt[i].z    = 0.0;  kPt[i].inUse = false;
		}
		primData.inUse = false;
		// sectionLength -1 together with primData.inUse false leaves the primitive data marked as
		// not yet set up.
		primData.sectionLength = -1;
		//-----
		//-----
		drawingMode = 0;
		prevObj = null;
		//-----
		RT = new Matrix3D();
		// Each matrix is created and then reset before first use, so the rotation and inertia
		// matrices start in their reset state.
		RT.Reset();
		RT_INV = new Matrix3D();
		RT_INV.Reset();
		Ibody = new Matrix3D();
		Ibody.Reset();
		Ibody_INV = new Matrix3D();
		Ibody_INV.Reset();
		//-----
		return true;
      }
      //---------------------------------------------------------------------
               public void TubeSegment_setupData(ext3D p1, ext3D p2, double ra, double ri, double phi, double ws) {
                //----------------------------------
                ext3D aPt, es1, es2;
                // aPt is the midpoint of the axis from p1 to p2, and es1, es2 are the half-vectors
                // from it to each end point; for p1 (0,0,0) and p2 (0,0,4) they are (0,0,-2) and
                // (0,0,2).
                aPt.x = 0.5*(p1.x + p2.x);
                aPt.y = 0.5*(p1.y + p2.y);
                aPt.z = 0.5*(p1.z + p2.z);

                es1.x = p1.x - aPt.x;
                es1.y = p1.y - aPt.y;
                es1.z = p1.z - aPt.z;
                es2.x = p2.x - aPt.x;
                es2.y = p2.y - aPt.y;
                es2.z = p2.z - aPt.z;
                es1.inUse = true;
                es2.inUse = true;

                ext3D v12;
                double  l;

                double h, e,sxx,sxy;

                // l is half the axis length, so the segment runs from -l to +l along the local z
                // axis.
                l = 0.5 * Model.calc3D.Distance_Point_Point(p1,p2);   //Auslenkungslaenge des Federmittelpunktes
                //--------
                primData.primType = primitiveType.TUBE_SEGMENT;
		primData.startAngle = phi;
		primData.sweepAngle = ws;
		primData.radius = ra;
		primData.radius2 = ri;
		primData.size.x = 2.0 * ra;
		primData.size.y = 2.0 * ra;
		primData.size.z = 2.0 * l;
                // objSize is the distance from the centre to an outer corner of the half-length:
                // ra 2 and l 1 give sqrt(5) ≈ 2.24.
                objSize = Math.Sqrt(l*l + ra*ra);
                //--------
                V = (ra*ra - ri*ri) * l * ws;

                M = ro * V;
                //--------
                sPt.x = 0.0;
                sPt.z = 0.0;
                h     = (ra*ra*ra - ri*ri*ri) * Math.Sin(0.5 * ws);
                // Centroid distance of an annular sector along its bisector, placed on the local y
                // axis; ra 1, ri 0 and ws π give 4/(3π) ≈ 0.42, the semicircle value.
                sPt.y = ((2.0/3.0) * h) / ((ra*ra - ri*ri) * (0.5 * ws)) ;    //sin(phi)/phi

                // Moments treat the segment as a box with sides e (arc length at mean radius), sxx
                // (wall thickness) and sxy (length), using M·(a²+b²)/12 per axis.
                e = 0.5*(ra + ri) * ws;          //schwerachse
                sxx   = ra - ri;
                sxy   = 2.0 * l;

                tta.x = M*(sxx*sxx + sxy*sxy)/12.0;
                tta.y = M*(e*e + sxy*sxy)/12.0;
                tta.z = M*(e*e + sxx*sxx)/12.0;
                //--------
                bPt.x = aPt.x;           //geometrischer Verkn. und Bezugspunkt; p2==top face g.c.
                bPt.y = aPt.y;
                bPt.z = aPt.z;

                primData.basisPt.x =  0.0;
                primData.basisPt.y =  0.0;
                primData.basisPt.z = -l;

                primData.topPt.x =  0.0;
                primData.topPt.y =  0.0;
                primData.topPt.z =  l;

                primData.twistPt.x = 0.0;
                primData.twistPt.y = 0.0;
                primData.twistPt.z = 0.0;
                primData.twistDepth = 0.0;

                // Each end face gets a normal of length 1 starting at its end point: n1 points
                // towards -z and n2 towards +z.
                primData.normVector.n1.pt1.x = es1.x;
                primData.normVector.n1.pt1.y = es1.y;
                primData.normVector.n1.pt1.z = es1.z;
                primData.normVector.n1.pt2.x = es1.x;
                primData.normVector.n1.pt2.y = es1.y;
                primData.normVector.n1.pt2.z = es1.z - 1.0;
                primData.normVector.n2.pt1.x = es2.x;
                primData.normVector.n2.pt1.y = es2.y;
                primData.normVector.n2.pt1.z = es2.z;
                primData.normVector.n2.pt2.x = es2.x;
                primData.normVector.n2.pt2.y = es2.y;
                primData.normVector.n2.pt2.z = es2.z + 1.0;
                //----------------------------------------
                //----------------------------------------
              v12.x = p2.x - p1.x;
              v12.y = p2.y - p1.y;
              v12.z = p2.z - p1.z;
              v12.inUse = true;

              Matrix3D TM1 = new Matrix3D();
              TM1.Reset();
              TM1 = TM1.MatrixOfVector(v12);

              Matrix3D TM2 = new Matrix3D();
              TM2.Reset();
              TM2.RotZ(phi);

              RT     = TM2 * TM1;
              // RT_INV is built from a clone so inverting it leaves RT unchanged.
              RT_INV = RT.Clone();
              RT_INV.Invert();

              // A tube segment has no contour chain, so the index -1 and count 0 mark it as
              // contour-free.
              primData.contourDataIdx = -1;
              primData.nContours = 0;
                //----------------------------------------
          }
      //---------------------------------------------------------------------
          public void TubeSegment_recalcCentreOfMass(double ra, double ri, double ws) {
               //start
               sPt.x = 0.0;
               sPt.z = 0.0;
               // Same centroid formula as in TubeSegment_setupData; the offset is moved into cPt
               // with reversed sign and sPt is then put back at the origin.
               double h     = (ra*ra*ra - ri*ri*ri) * Math.Sin(0.5 * ws);
               sPt.y = ((2.0/3.0) * h) / ((ra*ra - ri*ri) * (0.5 * ws)) ;
               //end

               cPt.x = -sPt.x;
               cPt.y = -sPt.y;
               cPt.z = -sPt.z;

               sPt.x = 0.0;
               sPt.y = 0.0;
               sPt.z = 0.0;
          }
      //---------------------------------------------------------------------
      public bool FragmentToCubes(int oIdx, double dx, double dy, double dz) {
      bool r;
      //----------------------------------
      switch (Model.objM[oIdx].primType) {
                  case primitiveType.CYLINDER:
                                r = FragmentCylinderToCubes(oIdx,dx,dy,dz);
                                if (!r) {
                                 MessageBox.Show("error: fragmentation a cylinder to cubes was not successful");
                                 return false;
                                }
                  break;
                  case primitiveType.CUBOID:
                                r = FragmentCuboidToCubes(oIdx,dx,dy,dz);
                                if (!r) {
                                 MessageBox.Show("error: fragmentation a cylinder to cubes was not successful");
                                 return false;
                                }
                  break;
                  default: MessageBox.Show("error: unimplemented case in function FragmentToCubes()");
                  return false;
      }
      //----------------------------------
      return true;
      }
      //---------------------------------------------------------------------
}
}
