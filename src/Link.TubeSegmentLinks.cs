/*
 * Creates links between two tube-segment objects of the model. Each method rejects any other
 * primitive type, builds corner points of the segments' end faces from the inner radius, outer
 * radius and sweep angle, and moves the second object's corners into the first object's local
 * frame. It picks link points from where those corners lie, converts them to world coordinates and
 * calls CreateLinkNormal_MMP once per point. After each call the kc of the link at Model.lastLink
 * is overwritten, so that index must name the link just made. Both methods return false before
 * creating any link when a check fails.
 */
using System; 
using System.Windows.Forms;

namespace sonar
{
	public partial class Link
	{              
		// connect two tube segment groups using pressure links
		// ( combination of modulus links with identical modulus 
		//   and direction mode with 3 DOF parallel movement )
		public bool CreateLinkNormal_TSG_TSG_5(int o1, int o2, double kc, double kr)
		{
			// Creates five links: four at corners of one face of o2, each with kc set to kr, and
			// one at their average point with kc set to kc. The face is chosen by the side of o1
			// on which all eight corners of o2 lie.
			ext3D pt  ;
			ext3D pt3E, pt3F, pt3G, pt3H, pt4E, pt4F, pt4G, pt4H;
			ext3D pt4J, pt4K, pt4L, pt4M;
			ext3D basis1, basis2, top2;
			ext3D tPt;

			int    case_selection;

			//  radii and angles ---------------------------
			double r_i1, r_o1, dPhi1, phiM1, r_i2, r_o2, dPhi2, phiM2;
			// --------------------------
			
			int type_o1, type_o2;
			// Both objects must be tube segments; otherwise a message box is shown and nothing is
			// created.
			type_o1 = (int)Model.objM[o1].primType;
			type_o2 = (int)Model.objM[o2].primType;

			bool ok = false;
			if(type_o1 == (int)primitiveType.TUBE_SEGMENT && type_o2 == (int)primitiveType.TUBE_SEGMENT)
				ok = true;

			if(! ok)
			{
				MessageBox.Show("error: unimplemented case in function 'CreateLinkNormal_TSG_TSG()'\n" +
					"(only tube segments are allowed in this function)");
				return false;
			}
			// ---------------------------

			r_o1  = Model.objM[o1].primData.radius;
			r_i1  = Model.objM[o1].primData.radius2;
			// The sector is centred on the local +y axis: with sweepAngle = pi/2, dPhi1 = pi/4, so
			// the edges lie at 45 and 135 degrees.
			dPhi1 = (Math.PI - Model.objM[o1].primData.sweepAngle)/2.0;
			phiM1 = Model.objM[o1].primData.sweepAngle;

			basis1 = Model.objM[o1].primData.basisPt;

			// tPt holds o1's cPt. Only its y is used, to shift z before the side tests and back
			// afterwards; it is then reused for the average point.
			tPt = Model.objM[o1].cPt;
			// ---------------------------

			r_o2  = Model.objM[o2].primData.radius;
			r_i2  = Model.objM[o2].primData.radius2;
			dPhi2 = (Math.PI - Model.objM[o2].primData.sweepAngle)/2.0;
			phiM2 = Model.objM[o2].primData.sweepAngle;

			basis2 = Model.objM[o2].primData.basisPt;
			// top2 supplies only the z of o2's four top corners; their x and y equal those of the
			// basis corners.
			top2   = Model.objM[o2].primData.topPt;
			// -------------------------------------------

			bool isCase;
			
			// corners of group 1
			pt3E.x = r_i1 * Math.Cos(dPhi1);     pt3E.y = r_i1 * Math.Sin(dPhi1);   pt3E.z = basis1.z;   // inner
			// Example with r_i1 = 1, r_o1 = 2 and dPhi1 = pi/4: E = (0.707, 0.707) and F = (1.414,
			// 1.414); G and H mirror them to negative x.
			pt3F.x = r_o1 * Math.Cos(dPhi1);     pt3F.y = r_o1 * Math.Sin(dPhi1);   pt3F.z = basis1.z;   // outer
			pt3G.x = r_o1 * Math.Cos(dPhi1 + phiM1);   pt3G.y = r_o1 * Math.Sin(dPhi1 + phiM1);   pt3G.z = basis1.z;
			pt3H.x = r_i1 * Math.Cos(dPhi1 + phiM1);   pt3H.y = r_i1 * Math.Sin(dPhi1 + phiM1);   pt3H.z = basis1.z;

			pt3E.inUse = pt3F.inUse = pt3G.inUse = pt3H.inUse = true;

			// corners of group 2 (basis and top)
			pt4E.x = r_i2 * Math.Cos(dPhi2);     pt4E.y = r_i2 * Math.Sin(dPhi2);   pt4E.z = basis2.z;
			pt4F.x = r_o2 * Math.Cos(dPhi2);     pt4F.y = r_o2 * Math.Sin(dPhi2);   pt4F.z = basis2.z;
			pt4G.x = r_o2 * Math.Cos(dPhi2 + phiM2);   pt4G.y = r_o2 * Math.Sin(dPhi2 + phiM2);   pt4G.z = basis2.z;
			pt4H.x = r_i2 * Math.Cos(dPhi2 + phiM2);   pt4H.y = r_i2 * Math.Sin(dPhi2 + phiM2);   pt4H.z = basis2.z;

			// J, K, L and M repeat E, F, G and H at the top z, giving all eight corners of o2's
			// solid.
			pt4J.x = r_i2 * Math.Cos(dPhi2);     pt4J.y = r_i2 * Math.Sin(dPhi2);   pt4J.z = top2.z;
			pt4K.x = r_o2 * Math.Cos(dPhi2);     pt4K.y = r_o2 * Math.Sin(dPhi2);   pt4K.z = top2.z;
			pt4L.x = r_o2 * Math.Cos(dPhi2 + phiM2);   pt4L.y = r_o2 * Math.Sin(dPhi2 + phiM2);   pt4L.z = top2.z;
			pt4M.x = r_i2 * Math.Cos(dPhi2 + phiM2);   pt4M.y = r_i2 * Math.Sin(dPhi2 + phiM2);   pt4M.z = top2.z;

			pt4E.inUse = pt4F.inUse = pt4G.inUse = pt4H.inUse = pt4J.inUse = pt4K.inUse = pt4L.inUse = pt4M.inUse = true;
			// ----------------------------

			// positions of system 1 to system 2             
			pt4E = Model.objM[o2].RT.TransformCoord(pt4E);
			// Rotating by o2.RT gives world orientation, the bPt difference makes the point
			// relative to o1's base point, and RT_INV expresses it along o1's axes. This is the
			// inverse of the local-to-world step applied to the link points later.
			pt4E.x = pt4E.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4E.y = pt4E.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4E.z = pt4E.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			pt4E = Model.objM[o1].RT_INV.TransformCoord(pt4E);
			// This z shift by tPt.y is matched by the z shift applied after the case selection.
			// The side tests below compare against zero in this shifted frame.
			pt4E.z -= tPt.y;

			// positions of system 1 to system 2             
			pt4F = Model.objM[o2].RT.TransformCoord(pt4F);
			pt4F.x = pt4F.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4F.y = pt4F.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4F.z = pt4F.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			pt4F = Model.objM[o1].RT_INV.TransformCoord(pt4F);
			pt4F.z -= tPt.y;

			// positions of system 1 to system 2             
			pt4G = Model.objM[o2].RT.TransformCoord(pt4G);
			pt4G.x = pt4G.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4G.y = pt4G.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4G.z = pt4G.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			pt4G = Model.objM[o1].RT_INV.TransformCoord(pt4G);
			pt4G.z -= tPt.y;

			// positions of system 1 to system 2             
			pt4H = Model.objM[o2].RT.TransformCoord(pt4H);
			pt4H.x = pt4H.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4H.y = pt4H.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4H.z = pt4H.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			pt4H = Model.objM[o1].RT_INV.TransformCoord(pt4H);
			pt4H.z -= tPt.y;

			// positions of system 1 to system 2             
			pt4J = Model.objM[o2].RT.TransformCoord(pt4J);
			pt4J.x = pt4J.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4J.y = pt4J.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4J.z = pt4J.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			pt4J = Model.objM[o1].RT_INV.TransformCoord(pt4J);
			pt4J.z -= tPt.y;

			// positions of system 1 to system 2             
			pt4K = Model.objM[o2].RT.TransformCoord(pt4K);
			pt4K.x = pt4K.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4K.y = pt4K.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4K.z = pt4K.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			pt4K = Model.objM[o1].RT_INV.TransformCoord(pt4K);
			pt4K.z -= tPt.y;

			// positions of system 1 to system 2             
			pt4L = Model.objM[o2].RT.TransformCoord(pt4L);
			pt4L.x = pt4L.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4L.y = pt4L.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4L.z = pt4L.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			pt4L = Model.objM[o1].RT_INV.TransformCoord(pt4L);
			pt4L.z -= tPt.y;

			// positions of system 1 to system 2             
			pt4M = Model.objM[o2].RT.TransformCoord(pt4M);
			pt4M.x = pt4M.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4M.y = pt4M.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4M.z = pt4M.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			pt4M = Model.objM[o1].RT_INV.TransformCoord(pt4M);
			pt4M.z -= tPt.y;
			// ----------------------				   

			// check the relative position of group 2
			isCase = false;
			case_selection = 0;
			// The tests use strict inequalities, so a corner exactly at zero fails them. They run
			// in the order z>0, z<0, x>0, x<0, and the first match wins. y is never tested.
			if(pt4E.z > 0 && pt4F.z > 0 && pt4G.z > 0 && pt4H.z > 0 &&
				pt4J.z > 0 && pt4K.z > 0 && pt4L.z > 0 && pt4M.z > 0) 
			{
				isCase = true;
				case_selection = 1;
			}

			if(! isCase && pt4E.z < 0 && pt4F.z < 0 && pt4G.z < 0 && pt4H.z < 0 &&
				pt4J.z < 0 && pt4K.z < 0 && pt4L.z < 0 && pt4M.z < 0) 
			{
				isCase = true;
				case_selection = 2;
			}

			if(! isCase && pt4E.x > 0 && pt4F.x > 0 && pt4G.x > 0 && pt4H.x > 0 &&
				pt4J.x > 0 && pt4K.x > 0 && pt4L.x > 0 && pt4M.x > 0) 
			{
				isCase = true;
				case_selection = 4;
			}

			if(! isCase && pt4E.x < 0 && pt4F.x < 0 && pt4G.x < 0 && pt4H.x < 0 &&
				pt4J.x < 0 && pt4K.x < 0 && pt4L.x < 0 && pt4M.x < 0) 
			{
				isCase = true;
				case_selection = 3;
			}

			// Reached when o2's corners straddle both zero planes. No link has been created yet.
			if(! isCase)
			{
				MessageBox.Show("error: unallowed relative position while connecting two cuboids ", "sonar",
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}

            // Case 1 uses o2's top corners and case 2 its basis corners. Case 3 uses the four
            // corners at angle dPhi2 (E, F, J, K), and case 4 those at dPhi2 + phiM2 (G, H, L, M).
            switch (case_selection)
			{			
				case 1:
					// Every accepted case replaces all four pt3 points, so the links lie at o2's
					// corners expressed in o1's frame.
					pt3E = pt4J ;
					pt3F = pt4K ;
					pt3G = pt4L ;
					pt3H = pt4M ;
					break;

				case 2:
					pt3E = pt4E ;
					pt3F = pt4F ;
					pt3G = pt4G ;
					pt3H = pt4H ;
					break;

				case 3:
					pt3E = pt4E ;
					pt3F = pt4F ;
					pt3G = pt4J ;
					pt3H = pt4K ;
					break;

				case 4:
					pt3E = pt4G ;
					pt3F = pt4H ;
					pt3G = pt4L ;
					pt3H = pt4M ;
					break;
			}
			// ----------------------
			pt3E.z += tPt.y;
			pt3F.z += tPt.y;
			pt3G.z += tPt.y;
			pt3H.z += tPt.y;
			// ----------------------
			// position 1

			pt = Model.objM[o1].RT.TransformCoord(pt3E);
			pt.x += Model.objM[o1].bPt.x; pt.y += Model.objM[o1].bPt.y; pt.z += Model.objM[o1].bPt.z;
			CreateLinkNormal_MMP(o1, o2, pt);
			// The kc just set by CreateLinkNormal_MMP is replaced. Corner links get kr; only the
			// centre link below gets kc.
			Model.objK[Model.lastLink].kc = kr;

			// position 2
			pt = Model.objM[o1].RT.TransformCoord(pt3F);
			pt.x += Model.objM[o1].bPt.x; pt.y += Model.objM[o1].bPt.y; pt.z += Model.objM[o1].bPt.z;
			CreateLinkNormal_MMP(o1, o2, pt);
			Model.objK[Model.lastLink].kc = kr;

			// position 3
			pt = Model.objM[o1].RT.TransformCoord(pt3G);
			pt.x += Model.objM[o1].bPt.x; pt.y += Model.objM[o1].bPt.y; pt.z += Model.objM[o1].bPt.z;
			CreateLinkNormal_MMP(o1, o2, pt);
			Model.objK[Model.lastLink].kc = kr;

			// position 4
			pt = Model.objM[o1].RT.TransformCoord(pt3H);
			pt.x +=  Model.objM[o1].bPt.x; pt.y +=  Model.objM[o1].bPt.y; pt.z +=  Model.objM[o1].bPt.z;
		    CreateLinkNormal_MMP(o1, o2, pt);
			Model.objK[Model.lastLink].kc = kr;
		
			// middle point of all 4 positions above
			tPt.x = 0.25 * (pt3E.x + pt3F.x + pt3G.x + pt3H.x);
			tPt.y = 0.25 * (pt3E.y + pt3F.y + pt3G.y + pt3H.y);
			tPt.z = 0.25 * (pt3E.z + pt3F.z + pt3G.z + pt3H.z);
			tPt.inUse = true;

			// position tPt
			pt = Model.objM[o1].RT.TransformCoord(tPt);
			pt.x += Model.objM[o1].bPt.x ;
			pt.y += Model.objM[o1].bPt.y ;
			pt.z += Model.objM[o1].bPt.z ;
			CreateLinkNormal_MMP(o1, o2, pt);
			// The fifth link sits at the centre of the four and takes kc. It is followed by
			// success.
			Model.objK[Model.lastLink].kc = kc;

			return true;
		}
		
		// connect two tube segment groups using pressure links
		// ( combination of modulus links with identical modulus 
		//   and direction mode with 3 DOF parallel movement )
		public bool CreateLinkNormal_TSG_TSG(int o1, int o2, coordDirection dir, double E)
		{
			// Only dir_Z creates links: four at midpoints between facing corners of the two
			// segments, sharing a stiffness derived from E, the cross-section area of o1 and the
			// two axial lengths.
			ext3D pt1;
			
			ext3D pt3E, pt3F, pt3G, pt3H, pt4E, pt4F, pt4G, pt4H;
			ext3D pt3J, pt3K, pt3L, pt3M, pt4J, pt4K, pt4L, pt4M;

			int type_o1, type_o2;
			
			//  radii and angles ---------------------------
			double r_i1, r_o1, rM1, dPhi1, phiM1, r_i2, r_o2, dPhi2, phiM2;
			double dz1, dr1;
			double dz2;
			// ---------------------------------
			double A;
			double csum, nE;
			// ---------------------------------
			
			type_o1 = (int)Model.objM[o1].primType;
			type_o2 = (int)Model.objM[o2].primType;

			bool ok = false;
			if(type_o1 == (int)primitiveType.TUBE_SEGMENT && type_o2 == (int)primitiveType.TUBE_SEGMENT)
				ok = true;

			if(! ok)
			{
				MessageBox.Show("error: unimplemented case in function 'CreateLinkNormal_TSG_TSG()'\n" +
					"(only tube segments are allowed in this function)");
				return false;
			}
			// ------------------------
			
			r_o1  = Model.objM[o1].primData.radius;
			r_i1  = Model.objM[o1].primData.radius2;
			dPhi1 = (Math.PI - Model.objM[o1].primData.sweepAngle)/2.0;
			phiM1 = Model.objM[o1].primData.sweepAngle;

			// pt3J and pt3K start as o1's basis and top points. Only their z survives, because
			// their x and y are overwritten with corner positions below.
			pt3J = Model.objM[o1].primData.basisPt;
			pt3K = Model.objM[o1].primData.topPt;
			// ---------------------------

			rM1 = 0.5*(r_o1+r_i1); dz1 = System.Math.Abs(r_o1 - r_i1); 
			dr1 = System.Math.Abs(pt3K.z  - pt3J.z) ;

			// A is the exact area of an annular sector, phi*(ro^2 - ri^2)/2, written as mean
			// radius times angle times thickness. For example, ri = 1, ro = 3 and phi = pi/2 give
			// A = 2 * pi/2 * 2 = 2*pi.
			A = (rM1*phiM1)*dz1;
			// ---------------------------

			r_o2  = Model.objM[o2].primData.radius;
			r_i2  = Model.objM[o2].primData.radius2;
			dPhi2 = (Math.PI - Model.objM[o2].primData.sweepAngle)/2.0;
			phiM2 = Model.objM[o2].primData.sweepAngle;

			pt4J  = Model.objM[o2].primData.basisPt;
			pt4K  = Model.objM[o2].primData.topPt;

			// This measures the axial length of o2 in its own frame. No rotation or
			// offset is applied.
			dz2 = System.Math.Abs(pt4K.z - pt4J.z);

			// csum later holds the sum of the z of o2's eight corners in o1's frame.
			csum = 0.0;

			switch(dir)
				{
				case coordDirection.dir_Z:
					// E times area over the mean axial length: E = 100, A = 2*pi, dr1 = 4 and dz2
					// = 2 give nE = 100*2*pi/3, about 209.4. Each of the four links then gets
					// about 52.4.
					nE = E * A / (0.5 * (dr1+dz2));
					break;

				// Other directions get nE = 0, but the contact switch below returns for dir_X,
				// dir_Y and allDir before any link is made.
				default: nE = 0.0;  break;
				}
			// ---------------------------
			
			// position of surface centers:
			//	* radius R-O1			--> pt3F
			//	x radius R-I1			--> pt3E
			//		1 = radius R-O2		--> pt4K
			//		2 = radius R-I2		--> pt4J

			pt3E.x = r_i1 * Math.Cos(dPhi1);     pt3E.y = r_i1 * Math.Sin(dPhi1);
			pt3F.x = r_o1 * Math.Cos(dPhi1);     pt3F.y = r_o1 * Math.Sin(dPhi1);
			pt3G.x = r_o1 * Math.Cos(dPhi1 + phiM1);   pt3G.y = r_o1 * Math.Sin(dPhi1 + phiM1);
			pt3H.x = r_i1 * Math.Cos(dPhi1 + phiM1);   pt3H.y = r_i1 * Math.Sin(dPhi1 + phiM1);

			// These must copy pt3J.z while it still holds the basis z. The next block overwrites
			// pt3J.z with the top z.
			pt3E.z = pt3J.z;
			pt3F.z = pt3J.z;
			pt3G.z = pt3J.z;
			pt3H.z = pt3J.z;
			
			pt3E.inUse = pt3F.inUse = pt3G.inUse = pt3H.inUse = true;

			pt3J.x = r_i1 * Math.Cos(dPhi1);     pt3J.y = r_i1 * Math.Sin(dPhi1);
			pt3K.x = r_o1 * Math.Cos(dPhi1);     pt3K.y = r_o1 * Math.Sin(dPhi1);
			pt3L.x = r_o1 * Math.Cos(dPhi1 + phiM1);   pt3L.y = r_o1 * Math.Sin(dPhi1 + phiM1);
			pt3M.x = r_i1 * Math.Cos(dPhi1 + phiM1);   pt3M.y = r_i1 * Math.Sin(dPhi1 + phiM1);

			// pt3K keeps its own top z, since only its x and y were replaced; J, L and M copy it.
			pt3J.z = pt3K.z;
			pt3L.z = pt3K.z;
			pt3M.z = pt3K.z;
			
			pt3J.inUse = pt3K.inUse = pt3L.inUse = pt3M.inUse = true;
			// ----------------------------

			pt4E.x = r_i2 * Math.Cos(dPhi2);     pt4E.y = r_i2 * Math.Sin(dPhi2);
			pt4F.x = r_o2 * Math.Cos(dPhi2);     pt4F.y = r_o2 * Math.Sin(dPhi2);
			pt4G.x = r_o2 * Math.Cos(dPhi2 + phiM2);   pt4G.y = r_o2 * Math.Sin(dPhi2 + phiM2);
			pt4H.x = r_i2 * Math.Cos(dPhi2 + phiM2);   pt4H.y = r_i2 * Math.Sin(dPhi2 + phiM2);

			// As for o1: the basis z is read from pt4J before pt4J becomes a top corner.
			pt4E.z = pt4J.z;
			pt4F.z = pt4J.z;
			pt4G.z = pt4J.z;
			pt4H.z = pt4J.z;
			
			pt4E.inUse = pt4F.inUse = pt4G.inUse = pt4H.inUse = true;

			pt4J.x = r_i2 * Math.Cos(dPhi2);     pt4J.y = r_i2 * Math.Sin(dPhi2);
			pt4K.x = r_o2 * Math.Cos(dPhi2);     pt4K.y = r_o2 * Math.Sin(dPhi2);
			pt4L.x = r_o2 * Math.Cos(dPhi2 + phiM2);   pt4L.y = r_o2 * Math.Sin(dPhi2 + phiM2);
			pt4M.x = r_i2 * Math.Cos(dPhi2 + phiM2);   pt4M.y = r_i2 * Math.Sin(dPhi2 + phiM2);

			pt4J.z = pt4K.z;
			pt4L.z = pt4K.z;
			pt4M.z = pt4K.z;		
			
			pt4J.inUse = pt4K.inUse = pt4L.inUse = pt4M.inUse = true;
			// ----------------------

			// positions of system 1 to system 2             
			pt4E = Model.objM[o2].RT.TransformCoord(pt4E);
			// Same o2-to-o1 frame change as in the five-link method, but without the tPt.y shift.
			// The sign test below is made against o1's local z origin.
			pt4E.x = pt4E.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4E.y = pt4E.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4E.z = pt4E.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;

			pt4E = Model.objM[o1].RT_INV.TransformCoord(pt4E);
			
			// positions of system 1 to system 2             
			pt4F = Model.objM[o2].RT.TransformCoord(pt4F);
			pt4F.x = pt4F.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4F.y = pt4F.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4F.z = pt4F.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;

			pt4F = Model.objM[o1].RT_INV.TransformCoord(pt4F);
			
			// positions of system 1 to system 2             
			pt4G = Model.objM[o2].RT.TransformCoord(pt4G);
			pt4G.x = pt4G.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4G.y = pt4G.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4G.z = pt4G.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;

			pt4G = Model.objM[o1].RT_INV.TransformCoord(pt4G);

			// positions of system 1 to system 2             
			pt4H = Model.objM[o2].RT.TransformCoord(pt4H);
			pt4H.x = pt4H.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4H.y = pt4H.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4H.z = pt4H.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;

			pt4H = Model.objM[o1].RT_INV.TransformCoord(pt4H);
			// ----------------------

			// positions of system 1 to system 2             
			pt4J = Model.objM[o2].RT.TransformCoord(pt4J); 
			pt4J.x = pt4J.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4J.y = pt4J.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4J.z = pt4J.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;

			pt4J = Model.objM[o1].RT_INV.TransformCoord(pt4J);
			
			// positions of system 1 to system 2             
			pt4K = Model.objM[o2].RT.TransformCoord(pt4K) ; 
			pt4K.x = pt4K.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4K.y = pt4K.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4K.z = pt4K.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;

			pt4K = Model.objM[o1].RT_INV.TransformCoord(pt4K);

			// positions of system 1 to system 2             
			pt4L = Model.objM[o2].RT.TransformCoord(pt4L);
			pt4L.x = pt4L.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4L.y = pt4L.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4L.z = pt4L.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;

			pt4L = Model.objM[o1].RT_INV.TransformCoord(pt4L);
			
			// positions of system 1 to system 2             
			pt4M = Model.objM[o2].RT.TransformCoord(pt4M);
			pt4M.x = pt4M.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			pt4M.y = pt4M.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			pt4M.z = pt4M.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;

			pt4M = Model.objM[o1].RT_INV.TransformCoord(pt4M);
			// ------------------

			// check contact situations ......................
			switch(dir)
				{
				// Only dir_Z is handled. Every other listed direction returns false before any
				// link exists.
				case coordDirection.dir_X: 
					MessageBox.Show("error: unimplemented docking direction in function 'CreateLinkNormal_TSG_TSG()'\n" +
						"(only 'dir_Z' is implemented in this function)");
					return false;

				case coordDirection.dir_Y: 
					MessageBox.Show("error: unimplemented docking direction in function 'CreateLinkNormal_TSG_TSG()'\n" +
						"(only 'dir_Z' is implemented in this function)");
					return false;
		
				case coordDirection.allDir: 
					MessageBox.Show("error: unimplemented docking direction in function 'CreateLinkNormal_TSG_TSG()'\n" +
						"(only 'dir_Z' is implemented in this function)");
					return false;
		
				case coordDirection.dir_Z:
				    // csum is eight times the mean z of o2's corners. Its sign places o2 as a
				    // whole below or above o1's local z origin.
				    csum = pt4E.z+pt4F.z+pt4G.z+pt4H.z + pt4J.z+pt4K.z+pt4L.z+pt4M.z;
					if(csum <0.0)
					{
						// A negative sum pairs each basis corner of o2 with the top corner of o1
						// at the same angle and radius. For example, z values of -1 and 3 give a
						// midpoint z of 1.
						pt1.x = 0.5 * (pt4E.x + pt3J.x );
						pt1.y = 0.5 * (pt4E.y + pt3J.y );
						pt1.z = 0.5 * (pt4E.z + pt3J.z );
						pt1.inUse = true;

						pt1 = Model.objM[o1].RT.TransformCoord(pt1);
						pt1.x += Model.objM[o1].bPt.x; pt1.y += Model.objM[o1].bPt.y; pt1.z += Model.objM[o1].bPt.z;
						CreateLinkNormal_MMP(o1, o2, pt1);
						// Each of the four links takes a quarter of nE, so their kc values add up
						// to nE.
						Model.objK[Model.lastLink].kc = 0.25 * nE;

						pt1.x = 0.5 * (pt4F.x + pt3K.x );
						pt1.y = 0.5 * (pt4F.y + pt3K.y );
						pt1.z = 0.5 * (pt4F.z + pt3K.z );
						pt1.inUse = true;

						pt1 = Model.objM[o1].RT.TransformCoord(pt1);
						pt1.x += Model.objM[o1].bPt.x; pt1.y += Model.objM[o1].bPt.y; pt1.z += Model.objM[o1].bPt.z;
						CreateLinkNormal_MMP(o1, o2, pt1);
						Model.objK[Model.lastLink].kc = 0.25 * nE;

						pt1.x = 0.5 * (pt4G.x + pt3L.x );
						pt1.y = 0.5 * (pt4G.y + pt3L.y );
						pt1.z = 0.5 * (pt4G.z + pt3L.z );
						pt1.inUse = true;

						pt1 = Model.objM[o1].RT.TransformCoord(pt1);
						pt1.x += Model.objM[o1].bPt.x; pt1.y += Model.objM[o1].bPt.y; pt1.z += Model.objM[o1].bPt.z;
						CreateLinkNormal_MMP(o1, o2, pt1);
						Model.objK[Model.lastLink].kc = 0.25 * nE;

						pt1.x = 0.5 * (pt4H.x + pt3M.x );
						pt1.y = 0.5 * (pt4H.y + pt3M.y );
						pt1.z = 0.5 * (pt4H.z + pt3M.z );
						pt1.inUse = true;

						pt1 = Model.objM[o1].RT.TransformCoord(pt1);
						pt1.x += Model.objM[o1].bPt.x; pt1.y += Model.objM[o1].bPt.y; pt1.z += Model.objM[o1].bPt.z;
						CreateLinkNormal_MMP(o1, o2, pt1);
						Model.objK[Model.lastLink].kc = 0.25 * nE;
				    }
					else
					{
						// A zero or positive sum pairs o2's top corners with o1's basis corners;
						// csum exactly 0 also lands here.
						pt1.x = 0.5 * (pt4J.x + pt3E.x );
						pt1.y = 0.5 * (pt4J.y + pt3E.y );
						pt1.z = 0.5 * (pt4J.z + pt3E.z );
						pt1.inUse = true;

						pt1 = Model.objM[o1].RT.TransformCoord(pt1);
						pt1.x += Model.objM[o1].bPt.x; pt1.y += Model.objM[o1].bPt.y; pt1.z += Model.objM[o1].bPt.z;
						CreateLinkNormal_MMP(o1, o2, pt1);
						Model.objK[Model.lastLink].kc = 0.25 * nE;

						pt1.x = 0.5 * (pt4K.x + pt3F.x );
						pt1.y = 0.5 * (pt4K.y + pt3F.y );
						pt1.z = 0.5 * (pt4K.z + pt3F.z );
						pt1.inUse = true;

						pt1 = Model.objM[o1].RT.TransformCoord(pt1);
						pt1.x += Model.objM[o1].bPt.x; pt1.y += Model.objM[o1].bPt.y; pt1.z += Model.objM[o1].bPt.z;
						CreateLinkNormal_MMP(o1, o2, pt1);
						Model.objK[Model.lastLink].kc = 0.25 * nE;

						pt1.x = 0.5 * (pt4L.x + pt3G.x );
						pt1.y = 0.5 * (pt4L.y + pt3G.y );
						pt1.z = 0.5 * (pt4L.z + pt3G.z );
						pt1.inUse = true;

						pt1 = Model.objM[o1].RT.TransformCoord(pt1);
						pt1.x += Model.objM[o1].bPt.x; pt1.y += Model.objM[o1].bPt.y; pt1.z += Model.objM[o1].bPt.z;
						CreateLinkNormal_MMP(o1, o2, pt1);
						Model.objK[Model.lastLink].kc = 0.25 * nE;

						pt1.x = 0.5 * (pt4M.x + pt3H.x );
						pt1.y = 0.5 * (pt4M.y + pt3H.y );
						pt1.z = 0.5 * (pt4M.z + pt3H.z );
						pt1.inUse = true;

						pt1 = Model.objM[o1].RT.TransformCoord(pt1);
						pt1.x += Model.objM[o1].bPt.x; pt1.y += Model.objM[o1].bPt.y; pt1.z += Model.objM[o1].bPt.z;
						CreateLinkNormal_MMP(o1, o2, pt1);
						Model.objK[Model.lastLink].kc = 0.25 * nE;
					}
					break;

				// For a direction not listed above, no link is created, yet SetEmodul_Default
				// below still runs.
				default: break;
				}
			// Counting back three from Model.lastLink reaches the first of the four links created
			// above, given that each CreateLinkNormal_MMP call leaves lastLink on its new link.
			Model.objM[o1].SetEmodul_Default(Model.lastLink-3,0.25);
			// --------------------------

			return true;
		}

	}
}
