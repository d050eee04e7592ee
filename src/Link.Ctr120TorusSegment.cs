using System;
using System.Windows.Forms;
using System.Runtime.Remoting;

namespace sonar
{
	public partial class Link
	{
		public bool CreateLinkNormal_EXCL120_CYL_CYL(int o1, int o2)
		// Function....: Create a EXCL120 link (FEM element) for a specific case
		// Input values: Model.objM[]
		// Output......: Model.objK[] Model.lastLink
		// Return......: true -> success, false -> error
		{
			// check primitive types
			if ((Model.objM[o1].primType != primitiveType.CYLINDER) || (Model.objM[o2].primType != primitiveType.CYLINDER))
			{
				MessageBox.Show("error: unimplemented case in function \'CreateLinkNormal_EXCL120_CYL_CYL()\'");
				return false;
			}

			ext3D sPt; // stress point
			// create spring attachment points

			ext3D bPt = Model.objM[o2].primData.basisPt;
			// Express o2's end point in o1's local frame: rotate it into world axes, shift it by
			// the difference of the two body origins, then apply o1's inverse rotation.
			bPt = Model.objM[o2].RT.TransformCoord(bPt);
			bPt.x = bPt.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			bPt.y = bPt.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			bPt.z = bPt.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			bPt = Model.objM[o1].RT_INV.TransformCoord(bPt);

			ext3D tPt = Model.objM[o2].primData.topPt;
			tPt = Model.objM[o2].RT.TransformCoord(tPt);
			tPt.x = tPt.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			tPt.y = tPt.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			tPt.z = tPt.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			tPt = Model.objM[o1].RT_INV.TransformCoord(tPt);

			ext3D I;
			ext3D ExIx2;
			ext3D ExIx3;
			ext3D ExIx4;
			ext3D vecDK;
			ext3D vecDK2;
			ext3D vecDK3;
			double radius2;
			int endBasisOrTop;

			// choose attachment point
			if (Math.Abs(bPt.z) < Math.Abs(tPt.z))
			{
				vecDK = bPt;
				endBasisOrTop = 1;
			}
			else
			{
				vecDK = tPt;
				endBasisOrTop = 2;
			}

			// shift spring attachment point from geometric center in Z direction and calculate I (geometric center towards M1)
			if (vecDK.z > 0.0)
			{
				I = Model.objM[o1].primData.topPt;
			}
			else
			{
				I = Model.objM[o1].primData.basisPt;
			}
			// sPt is the midpoint between o1's end and o2's end, converted to world coordinates.
			// It is never passed to a link below.
			sPt.x = 0.5 * (I.x + vecDK.x);
			sPt.y = 0.5 * (I.y + vecDK.y);
			sPt.z = 0.5 * (I.z + vecDK.z);
			sPt.inUse = true;
			sPt = Model.objM[o1].RT.TransformCoord(sPt);
			sPt.x = sPt.x + Model.objM[o1].bPt.x;
			sPt.y = sPt.y + Model.objM[o1].bPt.y;
			sPt.z = sPt.z + Model.objM[o1].bPt.z;


			// shift the 3 points
			radius2 = Model.objM[o2].primData.radius;
			// 0.612372436 is sqrt(6)/4, so a radius of 2.0 gives 1.2247. The three attachment
			// rings use this reduced radius, not the full radius.
			radius2 = 0.612372436 * radius2;  // Pythagoras

			// | o  ExI |
			// |        |
			//             <- geometric center
			// |    /   |
			// |I2 /M    |
			if (endBasisOrTop == 1)
			{
				bPt = Model.objM[o2].primData.basisPt;
			}
			else
			{
				bPt = Model.objM[o2].primData.topPt;
			}
			// bPt is the central point at the end of the cylinder
			ExIx2.x = bPt.x;
			ExIx2.y = bPt.y + radius2;
			ExIx2.z = bPt.z;
			ExIx2.inUse = true;
			ExIx2 = Model.objM[o2].RT.TransformCoord(ExIx2);
			ExIx2.x = ExIx2.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			ExIx2.y = ExIx2.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			ExIx2.z = ExIx2.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			ExIx2 = Model.objM[o1].RT_INV.TransformCoord(ExIx2);
			ExIx3.x = bPt.x + radius2 * Math.Cos(Math.PI / 6.0);
			ExIx3.y = bPt.y - radius2 * Math.Sin(Math.PI / 6.0);
			ExIx3.z = bPt.z;
			ExIx3.inUse = true;
			ExIx3 = Model.objM[o2].RT.TransformCoord(ExIx3);
			ExIx3.x = ExIx3.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			ExIx3.y = ExIx3.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			ExIx3.z = ExIx3.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			ExIx3 = Model.objM[o1].RT_INV.TransformCoord(ExIx3);
			ExIx4.x = bPt.x - radius2 * Math.Cos(Math.PI / 6.0);
			ExIx4.y = bPt.y - radius2 * Math.Sin(Math.PI / 6.0);
			ExIx4.z = bPt.z;
			ExIx4.inUse = true;
			ExIx4 = Model.objM[o2].RT.TransformCoord(ExIx4);
			ExIx4.x = ExIx4.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			ExIx4.y = ExIx4.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			ExIx4.z = ExIx4.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			ExIx4 = Model.objM[o1].RT_INV.TransformCoord(ExIx4);

			// in mesh coords:
			vecDK.x = I.x;
			vecDK.y = I.y + radius2;
			vecDK.z = I.z;
			vecDK2.x = I.x + radius2 * Math.Cos(Math.PI / 6.0);
			vecDK2.y = I.y - radius2 * Math.Sin(Math.PI / 6.0);
			vecDK2.z = I.z;
			vecDK3.x = I.x - radius2 * Math.Cos(Math.PI / 6.0);
			vecDK3.y = I.y - radius2 * Math.Sin(Math.PI / 6.0);
			vecDK3.z = I.z;


			// point 1:
			tPt.x = 0.5 * (vecDK.x + ExIx2.x);
			tPt.y = 0.5 * (vecDK.y + ExIx2.y);
			tPt.z = 0.5 * (vecDK.z + ExIx2.z);
			tPt.inUse = true;
			tPt = Model.objM[o1].RT.TransformCoord(tPt);
			tPt.x = tPt.x + Model.objM[o1].bPt.x;
			tPt.y = tPt.y + Model.objM[o1].bPt.y;
			tPt.z = tPt.z + Model.objM[o1].bPt.z;
			CreateLinkNormal_MMP(o1, o2, tPt);
			Model.objK[Model.lastLink].fct = linkFunction.EXCL120_1;

			// point 2:
			ExIx2.x = 0.5 * (vecDK2.x + ExIx3.x);
			ExIx2.y = 0.5 * (vecDK2.y + ExIx3.y);
			ExIx2.z = 0.5 * (vecDK2.z + ExIx3.z);
			ExIx2.inUse = true;
			ExIx2 = Model.objM[o1].RT.TransformCoord(ExIx2);
			ExIx2.x = ExIx2.x + Model.objM[o1].bPt.x;
			ExIx2.y = ExIx2.y + Model.objM[o1].bPt.y;
			ExIx2.z = ExIx2.z + Model.objM[o1].bPt.z;
			CreateLinkNormal_MMP(o1, o2, ExIx2);
			Model.objK[Model.lastLink].fct = linkFunction.EXCL120_2;

			// point 3:
			ExIx3.x = 0.5 * (vecDK3.x + ExIx4.x);
			ExIx3.y = 0.5 * (vecDK3.y + ExIx4.y);
			ExIx3.z = 0.5 * (vecDK3.z + ExIx4.z);
			ExIx3.inUse = true;
			ExIx3 = Model.objM[o1].RT.TransformCoord(ExIx3);
			ExIx3.x = ExIx3.x + Model.objM[o1].bPt.x;
			ExIx3.y = ExIx3.y + Model.objM[o1].bPt.y;
			ExIx3.z = ExIx3.z + Model.objM[o1].bPt.z;
			CreateLinkNormal_MMP(o1, o2, ExIx3);
			Model.objK[Model.lastLink].fct = linkFunction.EXCL120_3;

			// change spring constant
			Model.objK[Model.lastLink].kc = 1.0 / 3.0;
			Model.objK[Model.lastLink - 1].kc = 1.0 / 3.0;
			Model.objK[Model.lastLink - 2].kc = 1.0 / 3.0;

			// lastLink - 2 is the first of the three springs just added. The offset must change if
			// the number of springs per joint changes.
			Model.objM[o1].SetEmodul_Default(Model.lastLink - 2, 1.0 / 3.0);

			return true;
		}

		public bool CreateLinkNormal_Ctr120_CYL_TOS(int o1, int o2)
		// Function....: Create a CTR_120 link (FEM element) for a specific case
		// Input values: Model.objM[]
		// Output......: Model.objK[] Model.lastLink
		// Return......: true -> success, false -> error
		{
			// check primitive types
			if ((Model.objM[o1].primType != primitiveType.CYLINDER) || (Model.objM[o2].primType != primitiveType.TORUS_SEGMENT_2))
			{
				if ((Model.objM[o1].primType != primitiveType.CYLINDER) || (Model.objM[o2].primType != primitiveType.TORUS_SEGMENT))
				{
					MessageBox.Show("error: unimplemented case in function \'CreateLinkNormal_Ctr120_CYL_TOS()\'");
					return false;
				}
			}

			ext3D sPt; // stress point
			// create spring attachment points

			ext3D bPt = Model.objM[o2].primData.basisPt;
			bPt = Model.objM[o2].RT.TransformCoord(bPt);
			bPt.x = bPt.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			bPt.y = bPt.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			bPt.z = bPt.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			bPt = Model.objM[o1].RT_INV.TransformCoord(bPt);

			ext3D tPt = Model.objM[o2].primData.topPt;
			tPt = Model.objM[o2].RT.TransformCoord(tPt);
			tPt.x = tPt.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			tPt.y = tPt.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			tPt.z = tPt.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			tPt = Model.objM[o1].RT_INV.TransformCoord(tPt);

			// choose axis attachment (in basis or top)
			if (((bPt.x * bPt.x) + (bPt.y * bPt.y)) < ((tPt.x * tPt.x) + (tPt.y * tPt.y)))
				sPt = bPt;
			else
				sPt = tPt;
			ext3D newX;
			ext3D newY;
			double radiusCentralAxis;
			int endBasisOrTop;

			// shift spring attachment point to the CylinderCenter
			if (sPt.z < 0.0)
				endBasisOrTop = 1;
			else
				endBasisOrTop = 2;
			sPt.x = 0.0;
			sPt.y = 0.0;
			if (endBasisOrTop == 1)
				sPt.z = -Math.Abs(Model.objM[o1].primData.topPt.z);
			else
				sPt.z = Math.Abs(Model.objM[o1].primData.topPt.z);

			sPt = Model.objM[o1].RT.TransformCoord(sPt);
			sPt.x = sPt.x + Model.objM[o1].bPt.x;
			sPt.y = sPt.y + Model.objM[o1].bPt.y;
			sPt.z = sPt.z + Model.objM[o1].bPt.z;
			// first marker is the axis attachment
			CreateLinkNormal_MMP(o1, o2, sPt);
			Model.objK[Model.lastLink].fct = linkFunction.CTR120_1;

			// create further markers perpendicular to this axis
			radiusCentralAxis = Model.objM[o1].primData.radius;
			if (endBasisOrTop == 1)
				bPt = Model.objM[o1].primData.basisPt;
			else
				bPt = Model.objM[o1].primData.topPt;
			// bPt is the central point at the end of the cylinder
			// |      |
			// |      |
			//  \     |
			//   I2 (M)
			tPt.x = 0.0;
			tPt.y = radiusCentralAxis;
			tPt.z = bPt.z;
			tPt.inUse = true;
			newX.x = radiusCentralAxis * Math.Cos(Math.PI / 6.0);
			newX.y = -radiusCentralAxis * Math.Sin(Math.PI / 6.0);
			newX.z = bPt.z;
			newX.inUse = true;
			newY.x = -radiusCentralAxis * Math.Cos(Math.PI / 6.0);
			newY.y = -radiusCentralAxis * Math.Sin(Math.PI / 6.0);
			newY.z = bPt.z;
			newY.inUse = true;
			// calc. three new marker
			tPt = Model.objM[o1].RT.TransformCoord(tPt);
			tPt.x = tPt.x + Model.objM[o1].bPt.x;
			tPt.y = tPt.y + Model.objM[o1].bPt.y;
			tPt.z = tPt.z + Model.objM[o1].bPt.z;
			CreateLinkNormal_MMP(o1, o2, tPt);
			Model.objK[Model.lastLink].fct = linkFunction.CTR120_2;
			newX = Model.objM[o1].RT.TransformCoord(newX);
			newX.x = newX.x + Model.objM[o1].bPt.x;
			newX.y = newX.y + Model.objM[o1].bPt.y;
			newX.z = newX.z + Model.objM[o1].bPt.z;
			CreateLinkNormal_MMP(o1, o2, newX);
			Model.objK[Model.lastLink].fct = linkFunction.CTR120_3;
			newY = Model.objM[o1].RT.TransformCoord(newY);
			newY.x = newY.x + Model.objM[o1].bPt.x;
			newY.y = newY.y + Model.objM[o1].bPt.y;
			newY.z = newY.z + Model.objM[o1].bPt.z;
			CreateLinkNormal_MMP(o1, o2, newY);
			Model.objK[Model.lastLink].fct = linkFunction.CTR120_4;

			// Four springs were added (CTR120_1 to _4), so lastLink - 3 is the first one. Each
			// spring gets a share of 0.25.
			Model.objM[o1].SetEmodul_Default(Model.lastLink - 3, 0.25);

			return true;
		}

		public bool old_CreateLinkNormal_Ctr120_TOS_TOS(int o1, int o2)
		// Function....: Create a CTR_120 link (FEM element) for a specific case
		// Input values: Model.objM[]
		// Output......: Model.objK[] Model.lastLink
		// Return......: true -> success, false -> error
		{
			// check primitive types
			if ((Model.objM[o1].primType != primitiveType.TORUS_SEGMENT) || (Model.objM[o2].primType != primitiveType.TORUS_SEGMENT))
			{
				MessageBox.Show("error: unimplemented case in function \'old_CreateLinkNormal_Ctr120_TOS_TOS()\'");
				return false;
			}
			ext3D sPt; // stress point
			// create spring attachment points

			ext3D bPt = Model.objM[o1].primData.basisPt;
			bPt = Model.objM[o1].RT.TransformCoord(bPt);
			bPt.x = bPt.x + Model.objM[o1].bPt.x - Model.objM[o2].bPt.x;
			bPt.y = bPt.y + Model.objM[o1].bPt.y - Model.objM[o2].bPt.y;
			bPt.z = bPt.z + Model.objM[o1].bPt.z - Model.objM[o2].bPt.z;
			bPt = Model.objM[o2].RT_INV.TransformCoord(bPt);

			ext3D tPt = Model.objM[o1].primData.topPt;
			tPt = Model.objM[o1].RT.TransformCoord(tPt);
			tPt.x = tPt.x + Model.objM[o1].bPt.x - Model.objM[o2].bPt.x;
			tPt.y = tPt.y + Model.objM[o1].bPt.y - Model.objM[o2].bPt.y;
			tPt.z = tPt.z + Model.objM[o1].bPt.z - Model.objM[o2].bPt.z;
			tPt = Model.objM[o2].RT_INV.TransformCoord(tPt);

			// choose axis attachment in o2 (in basis or top)
			ext3D dir;
			// This compares only the x coordinate in o2's frame. The end with the smaller |x|
			// becomes the axis attachment.
			if (Math.Abs(bPt.x) < Math.Abs(tPt.x))
			{
				sPt = bPt;
				dir = bPt;
			}
			else
			{
				sPt = tPt;
				dir = tPt;
			}
			ext3D newX;
			ext3D newY;
			ext3D newZ;
			double R;
			double r;
			sPt = Model.objM[o2].RT.TransformCoord(sPt);
			sPt.x = sPt.x + Model.objM[o2].bPt.x;
			sPt.y = sPt.y + Model.objM[o2].bPt.y;
			sPt.z = sPt.z + Model.objM[o2].bPt.z;
			// first marker is the axis attachment
			CreateLinkNormal_MMP(o1, o2, sPt);
			Model.objK[Model.lastLink].fct = linkFunction.CTR120_1;
			R = Model.objM[o1].primData.radius;
			r = Model.objM[o1].primData.radius2;

			// create further markers perpendicular to this axis         ____
			//                                                __         ___ \
			// up to two markers can be created by this       |       / | | |
			// procedure depending on the orientation of      |      |  | | |
			// the torus segment.                             |      | /  | |
			// depending on that, there are two possible       _______     |_|
			// positions of the markers among the sketched
			// torus segment.
			newX.x = (R + r) / R * dir.x;
			newX.y = (R + r) / R * dir.y;
			newX.z = 0.0;
			newX.inUse = true;
			newY.x = (R - 0.5 * r) / R * dir.x;
			newY.y = (R - 0.5 * r) / R * dir.y;
			newY.z = Math.Cos(Math.PI / 6.0) * r;
			newY.inUse = true;
			newZ.x = (R - 0.5 * r) / R * dir.x;
			newZ.y = (R - 0.5 * r) / R * dir.y;
			newZ.z = -Math.Cos(Math.PI / 6.0) * r;
			newZ.inUse = true;
			// calc. three new marker
			newX = Model.objM[o2].RT.TransformCoord(newX);
			newX.x = newX.x + Model.objM[o2].bPt.x;
			newX.y = newX.y + Model.objM[o2].bPt.y;
			newX.z = newX.z + Model.objM[o2].bPt.z;
			CreateLinkNormal_MMP(o1, o2, newX);
			Model.objK[Model.lastLink].fct = linkFunction.CTR120_2;
			newY = Model.objM[o2].RT.TransformCoord(newY);
			newY.x = newY.x + Model.objM[o2].bPt.x;
			newY.y = newY.y + Model.objM[o2].bPt.y;
			newY.z = newY.z + Model.objM[o2].bPt.z;
			CreateLinkNormal_MMP(o1, o2, newY);
			Model.objK[Model.lastLink].fct = linkFunction.CTR120_3;
			newZ = Model.objM[o2].RT.TransformCoord(newZ);
			newZ.x = newZ.x + Model.objM[o2].bPt.x;
			newZ.y = newZ.y + Model.objM[o2].bPt.y;
			newZ.z = newZ.z + Model.objM[o2].bPt.z;
			CreateLinkNormal_MMP(o1, o2, newZ);
			Model.objK[Model.lastLink].fct = linkFunction.CTR120_4;
			return true;
		}

		public bool CreateLinkNormal_Ctr120_TOS_TOS(int o1, int o2)
		// Function....: Create a CTR_120 link (FEM element) for a specific case
		// Input values: Model.objM[]
		// Output......: Model.objK[] Model.lastLink
		// Return......: true -> success, false -> error
		{
			// check primitive types
			if ((Model.objM[o1].primType != primitiveType.TORUS_SEGMENT_2) || (Model.objM[o2].primType != primitiveType.TORUS_SEGMENT_2))
			{
				if ((Model.objM[o1].primType != primitiveType.TORUS_SEGMENT) || (Model.objM[o2].primType != primitiveType.TORUS_SEGMENT))
				{
					MessageBox.Show("error: unimplemented case in function \'CreateLinkNormal_Ctr120_TOS_TOS()\'");
					return false;
				}
			}
			ext3D sPt; // stress point

			// create spring attachment points

			ext3D bPt = Model.objM[o1].primData.basisPt;
			ext3D tPt = Model.objM[o1].primData.topPt;

			ext3D bPt2 = Model.objM[o2].primData.basisPt;
			bPt2 = Model.objM[o2].RT.TransformCoord(bPt2);
			bPt2.x = bPt2.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			bPt2.y = bPt2.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			bPt2.z = bPt2.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			bPt2 = Model.objM[o1].RT_INV.TransformCoord(bPt2);

			ext3D tPt2 = Model.objM[o2].primData.topPt;
			tPt2 = Model.objM[o2].RT.TransformCoord(tPt2);
			tPt2.x = tPt2.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
			tPt2.y = tPt2.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
			tPt2.z = tPt2.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
			tPt2 = Model.objM[o1].RT_INV.TransformCoord(tPt2);

			// choose axis attachment in o2 (in basis or top)

			ext3D dir;
			double dist_bPt_bPt2 = Model.calc3D.VectorLength(bPt, bPt2);
			double dist_bPt_tPt2 = Model.calc3D.VectorLength(bPt, tPt2);
			double dist_tPt_bPt2 = Model.calc3D.VectorLength(tPt, bPt2);
			double dist_tPt_tPt2 = Model.calc3D.VectorLength(tPt, tPt2);
			double minDist = dist_bPt_bPt2;
			if (dist_bPt_tPt2 < minDist)
				minDist = dist_bPt_tPt2;
			if (dist_tPt_bPt2 < minDist)
				minDist = dist_tPt_bPt2;
			if (dist_tPt_tPt2 < minDist)
				minDist = dist_tPt_tPt2;
			// Only o1's end matters here. If o1's basis point is closest to either end of o2, that
			// end is used; otherwise the top point is. Exact ties between the four distances
			// favour the basis point.
			if ((minDist == dist_bPt_bPt2) || (minDist == dist_bPt_tPt2))
			{
				dir = bPt;
				sPt = bPt;
			}
			else
			{
				dir = tPt;
				sPt = tPt;
			}
			ext3D newX;
			ext3D newY;
			ext3D newZ;
			double R;
			double r;
			sPt = Model.objM[o1].RT.TransformCoord(sPt);
			sPt.x = sPt.x + Model.objM[o1].bPt.x;
			sPt.y = sPt.y + Model.objM[o1].bPt.y;
			sPt.z = sPt.z + Model.objM[o1].bPt.z;
			// first marker is the axis attachment
			CreateLinkNormal_MMP(o1, o2, sPt);
			// The axis spring is tagged as centre and the three ring springs as lateral, so later
			// code can tell them apart.
			Model.objK[Model.lastLink].utilization = linkUtilization.SPRING_HELICAL_CENTER;
			Model.objK[Model.lastLink].fct = linkFunction.CTR120_1;
			R = Model.objM[o1].primData.radius;
			r = Model.objM[o1].primData.radius2;

			// create further markers perpendicular to this axis         ____
			//                                                __         ___ \
			// up to two markers can be created by this       |       / | | |
			// procedure depending on the orientation of      |      |  | | |
			// the torus segment.                             |      | /  | |
			// depending on that, there are two possible       _______     |_|
			// positions of the markers among the sketched
			// torus segment.
			newX.x = (R + r) / R * (dir.x - Model.objM[o1].cPt.x) + Model.objM[o1].cPt.x;
			newX.y = (R + r) / R * (dir.y - Model.objM[o1].cPt.y) + Model.objM[o1].cPt.y;
			newX.z = 0.0;
			newX.inUse = true;
			newY.x = (R - 0.5 * r) / R * (dir.x - Model.objM[o1].cPt.x) + Model.objM[o1].cPt.x;
			newY.y = (R - 0.5 * r) / R * (dir.y - Model.objM[o1].cPt.y) + Model.objM[o1].cPt.y;
			newY.z = Math.Cos(Math.PI / 6.0) * r;
			newY.inUse = true;
			newZ.x = (R - 0.5 * r) / R * (dir.x - Model.objM[o1].cPt.x) + Model.objM[o1].cPt.x;
			newZ.y = (R - 0.5 * r) / R * (dir.y - Model.objM[o1].cPt.y) + Model.objM[o1].cPt.y;
			newZ.z = -Math.Cos(Math.PI / 6.0) * r;
			newZ.inUse = true;
			// calc. three new marker
			newX = Model.objM[o1].RT.TransformCoord(newX);
			newX.x = newX.x + Model.objM[o1].bPt.x;
			newX.y = newX.y + Model.objM[o1].bPt.y;
			newX.z = newX.z + Model.objM[o1].bPt.z;
			CreateLinkNormal_MMP(o1, o2, newX);
			Model.objK[Model.lastLink].utilization = linkUtilization.SPRING_HELICAL_LATERAL;
			Model.objK[Model.lastLink].fct = linkFunction.CTR120_2;
			newY = Model.objM[o1].RT.TransformCoord(newY);
			newY.x = newY.x + Model.objM[o1].bPt.x;
			newY.y = newY.y + Model.objM[o1].bPt.y;
			newY.z = newY.z + Model.objM[o1].bPt.z;
			CreateLinkNormal_MMP(o1, o2, newY);
			Model.objK[Model.lastLink].utilization = linkUtilization.SPRING_HELICAL_LATERAL;
			Model.objK[Model.lastLink].fct = linkFunction.CTR120_3;
			newZ = Model.objM[o1].RT.TransformCoord(newZ);
			newZ.x = newZ.x + Model.objM[o1].bPt.x;
			newZ.y = newZ.y + Model.objM[o1].bPt.y;
			newZ.z = newZ.z + Model.objM[o1].bPt.z;
			CreateLinkNormal_MMP(o1, o2, newZ);
			Model.objK[Model.lastLink].utilization = linkUtilization.SPRING_HELICAL_LATERAL;
			Model.objK[Model.lastLink].fct = linkFunction.CTR120_4;

			// Unlike the CYL_TOS variant, the default E-modulus is applied through o2 rather than
			// o1. The offset lastLink - 3 again points at the first of the four springs.
			Model.objM[o2].SetEmodul_Default(Model.lastLink - 3, 0.25);
			return true;
		}

		public bool CreateLinkNormal_MMP(int m1Idx, int m2Idx, ext3D gPt)
		// Function....: local procedure;
		//               creates micro-micro links (called by....)
		// Input values: Model.objM[]
		// Output......: Model.objK[] Model.lastLink
		// Return......: true -> success, false -> error
		{
			ext3D lPt1; // local vector point 1
			ext3D lPt2; // local vector point 2

			// calc. local vector points
			ext3D vec;
			vec.x = gPt.x - Model.objM[m1Idx].bPt.x;
			vec.y = gPt.y - Model.objM[m1Idx].bPt.y;
			vec.z = gPt.z - Model.objM[m1Idx].bPt.z;
			vec.inUse = true;
			lPt1 = Model.objM[m1Idx].RT_INV.TransformCoord(vec);
			ext3D vec2;
			vec2.x = gPt.x - Model.objM[m2Idx].bPt.x;
			vec2.y = gPt.y - Model.objM[m2Idx].bPt.y;
			vec2.z = gPt.z - Model.objM[m2Idx].bPt.z;
			vec2.inUse = true;
			lPt2 = Model.objM[m2Idx].RT_INV.TransformCoord(vec2);

			// check if array maxLinksPerMicrobe is full
			if (Model.objM[m1Idx].nk > 542)
			{
				MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
				return false;
			}
			if (Model.objM[m2Idx].nk > 542)
			{
				MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
				return false;
			}

			// add link-pt structure to microbe
			Model.objM[m1Idx].nk++;
			int i1 = Model.objM[m1Idx].nk;
			Model.objM[m1Idx].kPt[i1].x = lPt1.x;
			Model.objM[m1Idx].kPt[i1].y = lPt1.y;
			Model.objM[m1Idx].kPt[i1].z = lPt1.z;
			Model.objM[m1Idx].kPt[i1].inUse = true;

			// add link-pt structure to microbe
			Model.objM[m2Idx].nk++;
			int i2 = Model.objM[m2Idx].nk;
			Model.objM[m2Idx].kPt[i2].x = lPt2.x;
			Model.objM[m2Idx].kPt[i2].y = lPt2.y;
			Model.objM[m2Idx].kPt[i2].z = lPt2.z;
			Model.objM[m2Idx].kPt[i2].inUse = true;

			// add link variables to object 'link'
			Model.objK.Add(new Link(Model.linkID = Model.linkID + 1));
			Model.lastLink = Model.objK.Count - 1;

			// ClearRecord runs first so that every field set below starts from a reset record.
			Model.objK[Model.lastLink].ClearRecord();
			Model.objK[Model.lastLink].inUse = true;
			Model.objK[Model.lastLink].lType = linkType.NORMAL;
			Model.objK[Model.lastLink].utilization = linkUtilization.NORMAL;
			Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
			Model.objK[Model.lastLink].class1 = objectClass.OBJECT;  // microbe
			Model.objK[Model.lastLink].class2 = objectClass.OBJECT;  // microbe
			Model.objK[Model.lastLink].obj1 = m1Idx;
			Model.objK[Model.lastLink].obj2 = m2Idx;
			Model.objK[Model.lastLink].link1 = i1;
			Model.objK[Model.lastLink].link2 = i2;
			Model.objK[Model.lastLink].kc = Model.Pref_stdLinkConstNormal;
			Model.objK[Model.lastLink].dc = Model.Pref_cD_Link_Normal;
			Model.objK[Model.lastLink].selected = false;
			Model.objK[Model.lastLink].inUse = true;
			Model.objK[Model.lastLink].name = "not specified";
			Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_001_DEFAULT_MATMODEL;
			Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_003_RANKINE;

			if (ObjectTool.Active)
				ObjectTool.treeView1_AddLink(Model.objK[Model.lastLink].name);

			// create a new micropore-rule (iRule) if needed
			if ((Model.objM[m1Idx].iActMode == interactionMode.ACTIVE) || (Model.objM[m2Idx].iActMode == interactionMode.ACTIVE))
			{
				Model.iActRule[0].CreateNew(m1Idx, m2Idx, false); // calls 'iRule[].createNew()'
			}

			return true;
		}

		/// <summary>
		/// This is the same as CreateLinkNormal_MMP, except each body gets its own world point. The
		/// spring can therefore have nonzero rest length between two separate anchors.
		/// </summary>
		public bool CreateLinkNormal_MMP_cable(int m1Idx, ext3D gPt1, int m2Idx, ext3D gPt2)
		// Function....: local procedure;
		//               creates micro-micro links (called by....)
		// Input values: Model.objM[]
		// Output......: Model.objK[] Model.lastLink
		// Return......: true -> success, false -> error
		{
			ext3D lPt1; // local vector point 1
			ext3D lPt2; // local vector point 2

			// calc. local vector points
			ext3D vec;
			vec.x = gPt1.x - Model.objM[m1Idx].bPt.x;
			vec.y = gPt1.y - Model.objM[m1Idx].bPt.y;
			vec.z = gPt1.z - Model.objM[m1Idx].bPt.z;
			vec.inUse = true;
			lPt1 = Model.objM[m1Idx].RT_INV.TransformCoord(vec);
			ext3D vec2;
			vec2.x = gPt2.x - Model.objM[m2Idx].bPt.x;
			vec2.y = gPt2.y - Model.objM[m2Idx].bPt.y;
			vec2.z = gPt2.z - Model.objM[m2Idx].bPt.z;
			vec2.inUse = true;
			lPt2 = Model.objM[m2Idx].RT_INV.TransformCoord(vec2);

			// check if array maxLinksPerMicrobe is full
			if (Model.objM[m1Idx].nk > 542)
			{
				MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
				return false;
			}
			if (Model.objM[m2Idx].nk > 542)
			{
				MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
				return false;
			}

			// add link-pt structure to microbe
			Model.objM[m1Idx].nk++;
			int i1 = Model.objM[m1Idx].nk;
			Model.objM[m1Idx].kPt[i1].x = lPt1.x;
			Model.objM[m1Idx].kPt[i1].y = lPt1.y;
			Model.objM[m1Idx].kPt[i1].z = lPt1.z;
			Model.objM[m1Idx].kPt[i1].inUse = true;

			// add link-pt structure to microbe
			Model.objM[m2Idx].nk++;
			int i2 = Model.objM[m2Idx].nk;
			Model.objM[m2Idx].kPt[i2].x = lPt2.x;
			Model.objM[m2Idx].kPt[i2].y = lPt2.y;
			Model.objM[m2Idx].kPt[i2].z = lPt2.z;
			Model.objM[m2Idx].kPt[i2].inUse = true;

			// add link variables to object 'link'
			Model.objK.Add(new Link(Model.linkID = Model.linkID + 1));
			Model.lastLink = Model.objK.Count - 1;

			Model.objK[Model.lastLink].ClearRecord();
			Model.objK[Model.lastLink].inUse = true;
			Model.objK[Model.lastLink].lType = linkType.NORMAL;
			Model.objK[Model.lastLink].utilization = linkUtilization.NORMAL;
			Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
			Model.objK[Model.lastLink].class1 = objectClass.OBJECT;  // microbe
			Model.objK[Model.lastLink].class2 = objectClass.OBJECT;  // microbe
			Model.objK[Model.lastLink].obj1 = m1Idx;
			Model.objK[Model.lastLink].obj2 = m2Idx;
			Model.objK[Model.lastLink].link1 = i1;
			Model.objK[Model.lastLink].link2 = i2;
			Model.objK[Model.lastLink].kc = Model.Pref_stdLinkConstNormal;
			Model.objK[Model.lastLink].dc = Model.Pref_cD_Link_Normal;
			Model.objK[Model.lastLink].selected = false;
			Model.objK[Model.lastLink].inUse = true;
			Model.objK[Model.lastLink].name = "not specified";
			Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_001_DEFAULT_MATMODEL;
			Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_003_RANKINE;

			if (ObjectTool.Active)
				ObjectTool.treeView1_AddLink(Model.objK[Model.lastLink].name);

			// create a new micropore-rule (iRule) if needed
			if ((Model.objM[m1Idx].iActMode == interactionMode.ACTIVE) || (Model.objM[m2Idx].iActMode == interactionMode.ACTIVE))
			{
				Model.iActRule[0].CreateNew(m1Idx, m2Idx, false); // calls 'iRule[].createNew()'
			}

			return true;
		}

		public bool CreateBreakDrawOut_Type1(int o1, int o2, double x1, double y1, double z1, double x2, double y2, double z2)
		// create type '1' of the rupture & draw-out mechanisms
		{
			// create spring attachment point of microbe1 (o1)
			ext3D sPt;
			sPt.x = x1;
			sPt.y = y1;
			sPt.z = z1;
			sPt.inUse = true;

			// create spring attachment point of microbe2 (o2)
			ext3D dPt;
			dPt.x = x2;
			dPt.y = y2;
			dPt.z = z2;
			dPt.inUse = true;

			// The fields below overwrite the defaults set by the link creator and turn the new
			// link into a draw-out break.
			CreateLinkNormal_MMPP(o1, o2, sPt, dPt);
			Model.objK[Model.lastLink].lType = linkType.U_BREMSE;
			Model.objK[Model.lastLink].utilization = linkUtilization.MATHEMATICAL;
			Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
			Model.objK[Model.lastLink].name = "draw-out break";

			return true;
		}

		public void switch_BendingStrength_SuperGroup(int superGrNr, bool state)
		// Summary....: set flags which enable the angular spring constants for a
		//              specific superGroup of microbes. (BEND, BEND_X, BEND_Z)
		{
			// search for 'linkType.BEND, BEND_X, BEND_Z' and set it's 'angleRestrictions'
			for (int i = 1; i <= Model.lastLink; i++)
			{
				if (Model.objK[i].inUse == false)
					continue;

				switch (Model.objK[i].lType)
				{
					case linkType.BEND:
					case linkType.BEND_X:
					case linkType.BEND_Z:
						{
							int o1;
							int o2;
							int c1 = (int)Model.objK[i].class1;
							int c2 = (int)Model.objK[i].class2;
							if ((c1 == (int)objectClass.OBJECT) && (c2 == (int)objectClass.OBJECT))
							{
								o1 = Model.objK[i].obj1;
								o2 = Model.objK[i].obj2;
								if ((Model.objM[o1].objType == objectType.MICROBE) && (Model.objM[o2].objType == objectType.MICROBE))
								{
									if ((Model.objM[o1].objGroupNr_S1 == superGrNr) && (Model.objM[o2].objGroupNr_S1 == superGrNr))
									{
										if (Model.objM[o1].primType == primitiveType.CYLINDER)
										{
											if (Model.objM[o2].primType == primitiveType.CYLINDER)
											{
												Model.objK[i].angleRestrictions = state;
											}
										}
									}
								}
							}
						}
						break;
					default: break;
				}
			}
		}

		public void setBendingStrength_SuperGroup(double bStrength, int superGrNr, double fac)
		// Summary....: set the bending strength ('maxValue') of the angular springs for a
		//              specific superGroup of microbes. (BEND, BEND_X, BEND_Z)
		{
			double angle;
			double avgRadius;
			double forceConst;
			double rad1, rad2;

			// A factor of 0 is treated as 1, so passing 0 means no scaling.
			if(fac == 0.0)
				fac = 1.0;
			// search for 'linkType.BEND, BEND_X, BEND_Z' and calc. it's 'maxValue'
			for (int i = 1; i <= Model.lastLink; i++)
			{
				if (Model.objK[i].inUse == false)
					continue;

				switch (Model.objK[i].lType)
				{
					case linkType.BEND:
					case linkType.BEND_X:
					case linkType.BEND_Z:
						{
							int o1;
							int o2;
							int c1 = (int)Model.objK[i].class1;
							int c2 = (int)Model.objK[i].class2;
							if ((c1 == (int)objectClass.OBJECT) && (c2 == (int)objectClass.OBJECT))
							{
								o1 = Model.objK[i].obj1;
								o2 = Model.objK[i].obj2;
								if ((Model.objM[o1].objType == objectType.MICROBE) && (Model.objM[o2].objType == objectType.MICROBE))
								{
									if ((Model.objM[o1].objGroupNr_S1 == superGrNr) && (Model.objM[o2].objGroupNr_S1 == superGrNr))
									{
										if (Model.objM[o1].primType == primitiveType.CYLINDER)
										{
											if (Model.objM[o2].primType == primitiveType.CYLINDER)
											{
												rad1 = Model.objM[o1].primData.radius;
												rad2 = Model.objM[o2].primData.radius;
												avgRadius = 0.5 * (rad1 + rad2); // average radius (in nanometer)
												// Stiffness grows with r³. Example: avgRadius 2
												// gives π·64/32 ≈ 6.283. With fac 1 and bStrength 1,
												// maxValue ≈ 6.283.
												angle = (Math.PI * ((8.0 * avgRadius * avgRadius * avgRadius)) / 32.0); // k_cb = 2 * (Math.PI * r * r * r) / 32.0 (for full rod)
												angle = fac * angle;
												Model.objK[i].maxValue = angle * bStrength; // cN * nm / rad
											}
											else
											{
												// Non-cylinder pairs only raise a message and keep
												// their old maxValue. One message box appears per
												// such link.
												MessageBox.Show("unimplemented case in function \'setBendingStrength_SuperGroup()\'");
											}
										}
										else
										{
											MessageBox.Show("unimplemented case in function \'setBendingStrength_SuperGroup()\'");
										}
									}
								}
							}
						}
						break;
					default: break;
				}
			}
		}
	}
}
