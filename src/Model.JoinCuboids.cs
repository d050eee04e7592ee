/*
 * Builds links between two modules in objM. joinCuboids links o2 to one face of cuboid o1 at that
 * face's four corners. joinCuboid_Prism links a prism o2 to a face of cuboid o1 at points taken
 * from the prism's cross-section outline. Both methods add links through
 * objK[0].CreateNew_FromParameters and then set kc, strength and strengthSpecific on the newest
 * entries by counting back from Model.lastLink, so the links must exist before those fields are
 * written. Both fill the shared static pointDataBuffer from index 1 with a closed outline, where
 * the first point is repeated at the end, and pass its entry count to calc3D.Polygon_Area, whose
 * result dim scales the link constant and strength. A non-positive constant only shows a
 * MessageBox; the method does not stop.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace sonar
{  
    public partial class Model : Form
	{


		/// <summary>
		/// creates the Links between the modules, the Link-constant K_cm2 is normalized to the respective Module-surface
		/// </summary>
		public static bool joinCuboids(int o1, heading dir, int o2, double K_cm2)
		{
			//o2 is joined to o1

			bool flagg;
			// hw, hd and hh are half of o1's size along x, y and z, and bp plus or minus them
			// gives the face planes, so bp is treated as the box centre; a size of (4, 2, 6)
			// around bp (0, 0, 0) puts the NORTH face at y = 1, with x in [-2, 2] and z in [-3,
			// 3].
			double hw, hd, hh, dim, ki, str;
			ext3D bp = objM[o1].bPt;
			hw = 0.5*objM[o1].primData.size.x;
			hd = 0.5 * objM[o1].primData.size.y;
			hh = 0.5 * objM[o1].primData.size.z;

			// The fields of p1 to p4 are set one by one on unassigned locals, which C# allows only
			// for a struct, and every field is given a value before use; if dir matches no case
			// below, all four corners stay at (0, 0, 0).
			ext3D p1;
			ext3D p2;
			ext3D p3;
			ext3D p4;
			p1.x = p1.y = p1.z = 0.0;
			p2.x = p2.y = p2.z = 0.0;
			p3.x = p3.y = p3.z = 0.0;
			p4.x = p4.y = p4.z = 0.0;
			p1.inUse = true;
			p2.inUse = true;
			p3.inUse = true;
			p4.inUse = true;

			// Each case picks one face of o1 and lists its corners as p1 (low, high), p2 (high,
			// high), p3 (high, low), p4 (low, low) in the face's two free axes, so p1 to p4 walk
			// once around the rectangle, which is the order the outline buffer below needs.
			switch (dir)
			{
				case heading.NORTH: //link o2_cuboid to north link-face of o1_cuboid
					p1.x = bp.x - hw; p2.x = bp.x + hw; p3.x = bp.x + hw; p4.x = bp.x - hw;
					p1.y = bp.y + hd; p2.y = bp.y + hd; p3.y = bp.y + hd; p4.y = bp.y + hd;
					p1.z = bp.z + hh; p2.z = bp.z + hh; p3.z = bp.z - hh; p4.z = bp.z - hh;
					break;
				case heading.SOUTH:
					p1.x = bp.x - hw; p2.x = bp.x + hw; p3.x = bp.x + hw; p4.x = bp.x - hw;
					p1.y = bp.y - hd; p2.y = bp.y - hd; p3.y = bp.y - hd; p4.y = bp.y - hd;
					p1.z = bp.z + hh; p2.z = bp.z + hh; p3.z = bp.z - hh; p4.z = bp.z - hh;
					break;
				// EAST takes the face on the low-x side of o1, at bp.x - hw.
				case heading.EAST:
					p1.x = bp.x - hw; p2.x = bp.x - hw; p3.x = bp.x - hw; p4.x = bp.x - hw;
					p1.y = bp.y - hd; p2.y = bp.y + hd; p3.y = bp.y + hd; p4.y = bp.y - hd;
					p1.z = bp.z + hh; p2.z = bp.z + hh; p3.z = bp.z - hh; p4.z = bp.z - hh;
					break;
				// WEST takes the face on the high-x side, at bp.x + hw.
				case heading.WEST:
					p1.x = bp.x + hw; p2.x = bp.x + hw; p3.x = bp.x + hw; p4.x = bp.x + hw;
					p1.y = bp.y - hd; p2.y = bp.y + hd; p3.y = bp.y + hd; p4.y = bp.y - hd;
					p1.z = bp.z + hh; p2.z = bp.z + hh; p3.z = bp.z - hh; p4.z = bp.z - hh;
					break;
				// UP takes the top face at bp.z + hh, with x and y as the free axes.
				case heading.UP:
					p1.x = bp.x - hw; p2.x = bp.x + hw; p3.x = bp.x + hw; p4.x = bp.x - hw;
					p1.y = bp.y + hd; p2.y = bp.y + hd; p3.y = bp.y - hd; p4.y = bp.y - hd;
					p1.z = bp.z + hh; p2.z = bp.z + hh; p3.z = bp.z + hh; p4.z = bp.z + hh;
					break;
				// DOWN takes the bottom face at bp.z - hh, with the same corner order as UP.
				case heading.DOWN:
					p1.x = bp.x - hw; p2.x = bp.x + hw; p3.x = bp.x + hw; p4.x = bp.x - hw;
					p1.y = bp.y + hd; p2.y = bp.y + hd; p3.y = bp.y - hd; p4.y = bp.y - hd;
					p1.z = bp.z - hh; p2.z = bp.z - hh; p3.z = bp.z - hh; p4.z = bp.z - hh;
					break;
			}

			// The outline is written from index 1, and p1 is written again at index 5 to close the
			// loop. The 5 passed to Polygon_Area matches that entry count, so the buffer must be
			// filled before the call.
			pointDataBuffer[1] = p1; pointDataBuffer[2] = p2; pointDataBuffer[3] = p3; pointDataBuffer[4] = p4; pointDataBuffer[5] = p1;
			// dim is the value Polygon_Area returns for the outline, and the lines below use it as
			// the face area.
			dim = Model.calc3D.Polygon_Area(dir, 5);
			// K_cm2 is scaled by dim and split evenly over the four corner links: K_cm2 = 10 and
			// dim = 24 give ki = 0.25 * 10 * 24 = 60 per link.
			ki= 0.25 * K_cm2 * dim;
			// A zero or negative ki, from a non-positive K_cm2 or dim, only shows a message; the
			// links are still created and given that value.
			if (ki<= 0.0) MessageBox.Show("error: function joinCuboids() -> Link Constant = 0?");
			// str is 0.25 * 8e-05 = 2e-05 per unit of dim, so dim = 24 gives str = 0.00048 per
			// link. strengthSpecific = str / dim then comes to 2e-05 for any non-zero dim, while a
			// dim of zero makes it 0/0, which is NaN for doubles.
			str = 0.25 * (8e-05 * dim); 
			// flagg starts true and is ANDed with each create result; once a create returns false,
			// the if guards skip the remaining creates.
			flagg = true;
			// objK[0] only serves as the object the create method is called on. The new link joins
			// o1 and o2 at corner p1, and the three assignments after it reach that link through
			// Model.lastLink, so they rely on the create call leaving lastLink at the link it just
			// added.
			flagg &= objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, p1.x, p1.y, p1.z);
			objK[Model.lastLink].kc = ki;
            objK[Model.lastLink].strength = str;
			objK[Model.lastLink].strengthSpecific = (str/dim);
			if (flagg) flagg &= objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, p2.x, p2.y, p2.z);
			objK[Model.lastLink].kc = ki;
            objK[Model.lastLink].strength = str;
			objK[Model.lastLink].strengthSpecific = (str/dim);
			if (flagg) flagg &= objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, p3.x, p3.y, p3.z);
			objK[Model.lastLink].kc = ki;
            objK[Model.lastLink].strength = str;
			objK[Model.lastLink].strengthSpecific = (str/dim);
			// The fourth corner completes the set; the returned flag is true only if all four
			// create calls returned true.
			if (flagg) flagg &= objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, p4.x, p4.y, p4.z);
			objK[Model.lastLink].kc = ki;
            objK[Model.lastLink].strength = str;
			objK[Model.lastLink].strengthSpecific = (str/dim);
			return flagg;
		}

        /// <summary>
        /// Join the ext3Ds of a Prism (o2) to the SQUARE(!) link-face of a cuboid (o1)
        /// </summary>
        /// <param name="o1">cuboid to be linked to</param>
        /// <param name="dir">the link-heading facing o2</param>
        /// <param name="o2">prism to be linked</param>
        /// <param name="K_cm2">constant for K</param>
        /// <returns>success flag</returns>
        /// IMPORTANT: -it is necessary that o2 was initialized as a Prism, o2's primitive and o2's ext3Ds refer to same element!!!(global var primData)
        ///            -it is necessary to sort the ext3Ds of the Prism immediately after initialization
		static bool joinCuboid_Prism(int o1, heading dir, int o2, double K_cm2)
		{
			// ext3DLength is the entry count of o2's cross-section element and ext3DStartIdx its
			// first index into pData. The method reads one vertex fewer than that count: three for
			// 4, four for 5, five for 6.
			int xCrossElem, ext3DLength, ext3DStartIdx;
			// Each Sort_8pt and create call in the joining switch overwrites flagg, so the method
			// returns the result of the last such call. When no call runs, it returns the initial
			// true.
			bool flagg = true;
			double linkStrength, dim, ki;
			linkStrength = 0.0;
			dim = 0.0;
			// ki starts as K_cm2 itself, which is the value the final check sees when the area
			// switch matches no case.
			ki = K_cm2;
			ext3D bpCuboid = objM[o1].bPt;
			ext3D bpPrism = objM[o2].bPt;
			// Only o1's sizes are read, and only SizeZ is used. It is the height of the side-face
			// link rectangle, and it is the amount DOWN adds to the prism points' z.
			var SizeX = objM[o1].primData.size.x;
			var SizeY = objM[o1].primData.size.y;
			var SizeZ = objM[o1].primData.size.z;
			// All six points start at the origin with inUse set. PrimeDataSix is never loaded from
			// pData and only fills the unused ref slots of Sort_8pt. Points past the vertex count
			// stay at the origin until the transform below.
			ext3D PrimeDataOne; PrimeDataOne.x = PrimeDataOne.y = PrimeDataOne.z = 0.0;
			ext3D PrimeDataTwo; PrimeDataTwo.x = PrimeDataTwo.y = PrimeDataTwo.z = 0.0;
			ext3D PrimeDataThree; PrimeDataThree.x = PrimeDataThree.y = PrimeDataThree.z = 0.0;
			ext3D PrimeDataFour; PrimeDataFour.x = PrimeDataFour.y = PrimeDataFour.z = 0.0;
			ext3D PrimeDataFive; PrimeDataFive.x = PrimeDataFive.y = PrimeDataFive.z = 0.0;
			ext3D PrimeDataSix; PrimeDataSix.x = PrimeDataSix.y = PrimeDataSix.z = 0.0;
			PrimeDataOne.inUse = true; PrimeDataTwo.inUse = true; PrimeDataThree.inUse = true; PrimeDataFour.inUse = true; PrimeDataFive.inUse = true; PrimeDataSix.inUse = true;

			// o2's primData.crossSectionIdx selects an entry of objED, whose elemLength and
			// pDataIdx give the size and start of the outline block in pData.
			xCrossElem = objM[o2].primData.crossSectionIdx; ext3DLength = objED[xCrossElem].elemLength; ext3DStartIdx = objED[xCrossElem].pDataIdx;

			// The count selects how many consecutive pData entries are read. Any count other than
			// 4, 5 or 6 shows a message and carries on with all points at the origin; NORTH and
			// EAST then still create their four links from those points.
			switch (ext3DLength)
			{
				case 4:
					PrimeDataOne = pData[ext3DStartIdx];
					PrimeDataTwo = pData[ext3DStartIdx + 1];
					PrimeDataThree = pData[ext3DStartIdx + 2];
					break;
				case 5:
					PrimeDataOne = pData[ext3DStartIdx];
					PrimeDataTwo = pData[ext3DStartIdx + 1];
					PrimeDataThree = pData[ext3DStartIdx + 2];
					PrimeDataFour = pData[ext3DStartIdx + 3];
					break;
				case 6:
					PrimeDataOne = pData[ext3DStartIdx];
					PrimeDataTwo = pData[ext3DStartIdx + 1];
					PrimeDataThree = pData[ext3DStartIdx + 2];
					PrimeDataFour = pData[ext3DStartIdx + 3];
					PrimeDataFive = pData[ext3DStartIdx + 4];
					break;
				default:
					MessageBox.Show("error: unexpected case in function 'joinCuboid_Prism()");
					break;
			}

			//transform Ext3Ds with respect to orientation of Microbe o2 and join Ext3Ds
			PrimeDataOne = objM[o2].RT.TransformCoord(PrimeDataOne);
			PrimeDataTwo = objM[o2].RT.TransformCoord(PrimeDataTwo);
			PrimeDataThree = objM[o2].RT.TransformCoord(PrimeDataThree);
			PrimeDataFour = objM[o2].RT.TransformCoord(PrimeDataFour);
			PrimeDataFive = objM[o2].RT.TransformCoord(PrimeDataFive);
			// After the transform, each point is offset by o2's base point bPt. The offset comes
			// after TransformCoord so that the base point itself is not passed through that
			// transform.
			PrimeDataOne.x = PrimeDataOne.x + bpPrism.x; PrimeDataOne.y = PrimeDataOne.y + bpPrism.y; PrimeDataOne.z = PrimeDataOne.z + bpPrism.z;
			PrimeDataTwo.x = PrimeDataTwo.x + bpPrism.x; PrimeDataTwo.y = PrimeDataTwo.y + bpPrism.y; PrimeDataTwo.z = PrimeDataTwo.z + bpPrism.z;
			PrimeDataThree.x = PrimeDataThree.x + bpPrism.x; PrimeDataThree.y = PrimeDataThree.y + bpPrism.y; PrimeDataThree.z = PrimeDataThree.z + bpPrism.z;
			PrimeDataFour.x = PrimeDataFour.x + bpPrism.x; PrimeDataFour.y = PrimeDataFour.y + bpPrism.y; PrimeDataFour.z = PrimeDataFour.z + bpPrism.z;
			PrimeDataFive.x = PrimeDataFive.x + bpPrism.x; PrimeDataFive.y = PrimeDataFive.y + bpPrism.y; PrimeDataFive.z = PrimeDataFive.z + bpPrism.z;
			
			//start joining operation
			switch (dir)
			{
				// NORTH orders the vertices with Sort_8pt, passing the vertex count (3, 4 or 5)
				// and a second argument of 2 (EAST and WEST pass 1). It then uses the first two
				// vertices of that order as the ends of the contact edge.
				case heading.NORTH:
					switch (ext3DLength)
					{
						case 4:
							// PrimeDataSix fills the ref slots past the vertex count so that every
							// Sort_8pt call receives eight arguments.
							flagg = fctGeneral.Sort_8pt(3, 2, ref PrimeDataOne, ref PrimeDataTwo, ref PrimeDataThree, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix);
							break;
						case 5:
							flagg = fctGeneral.Sort_8pt(4, 2, ref PrimeDataOne, ref PrimeDataTwo, ref PrimeDataThree, ref PrimeDataFour, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix);
							break;
						case 6:
							flagg = fctGeneral.Sort_8pt(5, 2, ref PrimeDataOne, ref PrimeDataTwo, ref PrimeDataThree, ref PrimeDataFour, ref PrimeDataFive, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix);
							break;
						default:
							break;
					}
					// Four links form a rectangle: the two edge points at PrimeDataOne.z, and the
					// same points SizeZ higher. An edge from (0, 0, 1) to (3, 0, 2) with SizeZ 4
					// gives links at (0, 0, 1), (0, 0, 5), (3, 0, 1) and (3, 0, 5), because both
					// bottom links take PrimeDataOne.z.
					flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataOne.x, PrimeDataOne.y, PrimeDataOne.z);
					flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataOne.x, PrimeDataOne.y, PrimeDataOne.z + SizeZ);
					flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataTwo.x, PrimeDataTwo.y, PrimeDataOne.z);
					flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataTwo.x, PrimeDataTwo.y, PrimeDataOne.z + SizeZ);
					// The buffer outline runs PrimeDataOne, PrimeDataOne raised, PrimeDataTwo
					// raised, PrimeDataTwo, and the first entry again at index 5, matching the
					// Polygon_Area(dir, 5) call below. Each raised entry adds SizeZ to that
					// point's own z.
					pointDataBuffer[1] = PrimeDataOne; pointDataBuffer[2] = PrimeDataOne; pointDataBuffer[2].z = pointDataBuffer[2].z + SizeZ; pointDataBuffer[3] = PrimeDataTwo; pointDataBuffer[3].z = pointDataBuffer[3].z + SizeZ; pointDataBuffer[4] = PrimeDataTwo; pointDataBuffer[5] = pointDataBuffer[1];
					break;
				// SOUTH sorts as NORTH does but links the last two vertices of the order: Two and
				// Three for three vertices, Three and Four for four, Four and Five for five.
				case heading.SOUTH:
					switch (ext3DLength)
					{
						case 4:
							flagg = fctGeneral.Sort_8pt(3, 2, ref PrimeDataOne, ref PrimeDataTwo, ref PrimeDataThree, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix);
							// As with NORTH, the bottom links use PrimeDataOne.z rather than the z
							// of the two edge points, and the top links sit SizeZ above it.
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataTwo.x, PrimeDataTwo.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataTwo.x, PrimeDataTwo.y, PrimeDataOne.z + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataThree.x, PrimeDataThree.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataThree.x, PrimeDataThree.y, PrimeDataOne.z + SizeZ);
							pointDataBuffer[1] = PrimeDataTwo; pointDataBuffer[2] = PrimeDataTwo; pointDataBuffer[2].z = pointDataBuffer[2].z + SizeZ; pointDataBuffer[3] = PrimeDataThree; pointDataBuffer[3].z = pointDataBuffer[3].z + SizeZ; pointDataBuffer[4] = PrimeDataThree; pointDataBuffer[5] = pointDataBuffer[1];
							break;
						case 5:
							flagg = fctGeneral.Sort_8pt(4, 2, ref PrimeDataOne, ref PrimeDataTwo, ref PrimeDataThree, ref PrimeDataFour, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataThree.x, PrimeDataThree.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataThree.x, PrimeDataThree.y, PrimeDataOne.z + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFour.x, PrimeDataFour.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFour.x, PrimeDataFour.y, PrimeDataOne.z + SizeZ);
							pointDataBuffer[1] = PrimeDataThree; pointDataBuffer[2] = PrimeDataThree; pointDataBuffer[2].z = pointDataBuffer[2].z + SizeZ; pointDataBuffer[3] = PrimeDataFour; pointDataBuffer[3].z = pointDataBuffer[3].z + SizeZ; pointDataBuffer[4] = PrimeDataFour; pointDataBuffer[5] = pointDataBuffer[1];
							break;
						case 6:
							flagg = fctGeneral.Sort_8pt(5, 2, ref PrimeDataOne, ref PrimeDataTwo, ref PrimeDataThree, ref PrimeDataFour, ref PrimeDataFive, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFour.x, PrimeDataFour.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFour.x, PrimeDataFour.y, PrimeDataOne.z + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFive.x, PrimeDataFive.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFive.x, PrimeDataFive.y, PrimeDataOne.z + SizeZ);
							pointDataBuffer[1] = PrimeDataFour; pointDataBuffer[2] = PrimeDataFour; pointDataBuffer[2].z = pointDataBuffer[2].z + SizeZ; pointDataBuffer[3] = PrimeDataFive; pointDataBuffer[3].z = pointDataBuffer[3].z + SizeZ; pointDataBuffer[4] = PrimeDataFive; pointDataBuffer[5] = pointDataBuffer[1];
							break;
						default:
							break;
					}
					break;
				// EAST repeats the NORTH steps with Sort_8pt's second argument set to 1 and again
				// takes the first two vertices of the order.
				case heading.EAST:
					switch (ext3DLength)
					{
						case 4:
							flagg = fctGeneral.Sort_8pt(3, 1, ref PrimeDataOne, ref PrimeDataTwo, ref PrimeDataThree, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix);
							break;
						case 5:
							flagg = fctGeneral.Sort_8pt(4, 1, ref PrimeDataOne, ref PrimeDataTwo, ref PrimeDataThree, ref PrimeDataFour, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix);
							break;
						case 6:
							flagg = fctGeneral.Sort_8pt(5, 1, ref PrimeDataOne, ref PrimeDataTwo, ref PrimeDataThree, ref PrimeDataFour, ref PrimeDataFive, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix);
							break;
						default:
							break;
					}
					flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataOne.x, PrimeDataOne.y, PrimeDataOne.z);
					flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataOne.x, PrimeDataOne.y, PrimeDataOne.z + SizeZ);
					flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataTwo.x, PrimeDataTwo.y, PrimeDataOne.z);
					flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataTwo.x, PrimeDataTwo.y, PrimeDataOne.z + SizeZ);
					pointDataBuffer[1] = PrimeDataOne; pointDataBuffer[2] = PrimeDataOne; pointDataBuffer[2].z = pointDataBuffer[2].z + SizeZ; pointDataBuffer[3] = PrimeDataTwo; pointDataBuffer[3].z = pointDataBuffer[3].z + SizeZ; pointDataBuffer[4] = PrimeDataTwo; pointDataBuffer[5] = pointDataBuffer[1];
					break;
				// WEST relates to EAST as SOUTH does to NORTH: second argument 1, last two
				// vertices of the order.
				case heading.WEST:
					switch (ext3DLength)
					{
						case 4:
							flagg = fctGeneral.Sort_8pt(3, 1, ref PrimeDataOne, ref PrimeDataTwo, ref PrimeDataThree, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataTwo.x, PrimeDataTwo.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataTwo.x, PrimeDataTwo.y, PrimeDataOne.z + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataThree.x, PrimeDataThree.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataThree.x, PrimeDataThree.y, PrimeDataOne.z + SizeZ);
							pointDataBuffer[1] = PrimeDataTwo; pointDataBuffer[2] = PrimeDataTwo; pointDataBuffer[2].z = pointDataBuffer[2].z + SizeZ; pointDataBuffer[3] = PrimeDataThree; pointDataBuffer[3].z = pointDataBuffer[3].z + SizeZ; pointDataBuffer[4] = PrimeDataThree; pointDataBuffer[5] = pointDataBuffer[1];
							break;
						case 5:
							flagg = fctGeneral.Sort_8pt(4, 1, ref PrimeDataOne, ref PrimeDataTwo, ref PrimeDataThree, ref PrimeDataFour, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataThree.x, PrimeDataThree.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataThree.x, PrimeDataThree.y, PrimeDataOne.z + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFour.x, PrimeDataFour.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFour.x, PrimeDataFour.y, PrimeDataOne.z + SizeZ);
							pointDataBuffer[1] = PrimeDataThree; pointDataBuffer[2] = PrimeDataThree; pointDataBuffer[2].z = pointDataBuffer[2].z + SizeZ; pointDataBuffer[3] = PrimeDataFour; pointDataBuffer[3].z = pointDataBuffer[3].z + SizeZ; pointDataBuffer[4] = PrimeDataFour; pointDataBuffer[5] = pointDataBuffer[1];
							break;
						case 6:
							flagg = fctGeneral.Sort_8pt(5, 1, ref PrimeDataOne, ref PrimeDataTwo, ref PrimeDataThree, ref PrimeDataFour, ref PrimeDataFive, ref PrimeDataSix, ref PrimeDataSix, ref PrimeDataSix);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFour.x, PrimeDataFour.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFour.x, PrimeDataFour.y, PrimeDataOne.z + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFive.x, PrimeDataFive.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFive.x, PrimeDataFive.y, PrimeDataOne.z + SizeZ);
							pointDataBuffer[1] = PrimeDataFour; pointDataBuffer[2] = PrimeDataFour; pointDataBuffer[2].z = pointDataBuffer[2].z + SizeZ; pointDataBuffer[3] = PrimeDataFive; pointDataBuffer[3].z = pointDataBuffer[3].z + SizeZ; pointDataBuffer[4] = PrimeDataFive; pointDataBuffer[5] = pointDataBuffer[1];
							break;
						default:
							break;
					}
					break;
				// UP skips sorting and puts one link at each transformed outline vertex when there
				// are three or four vertices.
				case heading.UP:
					switch (ext3DLength)
					{
						case 4:
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataOne.x, PrimeDataOne.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataTwo.x, PrimeDataTwo.y, PrimeDataTwo.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataThree.x, PrimeDataThree.y, PrimeDataThree.z);
							// With three vertices the outline closes at index 4, which matches the
							// Polygon_Area(dir, 4) call in the area step.
							pointDataBuffer[1] = PrimeDataOne; pointDataBuffer[2] = PrimeDataTwo; pointDataBuffer[3] = PrimeDataThree; pointDataBuffer[4] = PrimeDataOne;
							break;
						case 5:
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataOne.x, PrimeDataOne.y, PrimeDataOne.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataTwo.x, PrimeDataTwo.y, PrimeDataTwo.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataThree.x, PrimeDataThree.y, PrimeDataThree.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFour.x, PrimeDataFour.y, PrimeDataFour.z);
							pointDataBuffer[1] = PrimeDataOne; pointDataBuffer[2] = PrimeDataTwo; pointDataBuffer[3] = PrimeDataThree; pointDataBuffer[4] = PrimeDataFour; pointDataBuffer[5] = pointDataBuffer[1];
							break;
						// With five vertices only four links are made: the midpoint of Two and
						// Three replaces those two, so (0, 0, 0) and (2, 4, 0) give (1, 2, 0). The
						// buffer still holds all five vertices and closes at index 6 for
						// Polygon_Area(dir, 6).
						case 6:
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataOne.x, PrimeDataOne.y, PrimeDataOne.z);
                            flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, (PrimeDataTwo.x + PrimeDataThree.x) * 0.5, (PrimeDataTwo.y + PrimeDataThree.y) * 0.5, (PrimeDataTwo.z + PrimeDataThree.z) * 0.5);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFour.x, PrimeDataFour.y, PrimeDataFour.z);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFive.x, PrimeDataFive.y, PrimeDataFive.z);
							pointDataBuffer[1] = PrimeDataOne; pointDataBuffer[2] = PrimeDataTwo; pointDataBuffer[3] = PrimeDataThree; pointDataBuffer[4] = PrimeDataFour; pointDataBuffer[5] = PrimeDataFive; pointDataBuffer[6] = pointDataBuffer[1];
							break;
						default:
							break;
					}
					break;
				// DOWN uses the same points as UP, each raised by SizeZ in z for both the links
				// and the buffer; a vertex at z 0.5 with SizeZ 2 is linked at z 2.5.
				case heading.DOWN:
					switch (ext3DLength)
					{
						case 4:
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataOne.x, PrimeDataOne.y, PrimeDataOne.z + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataTwo.x, PrimeDataTwo.y, PrimeDataTwo.z + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataThree.x, PrimeDataThree.y, PrimeDataThree.z + SizeZ);
							pointDataBuffer[1] = PrimeDataOne; pointDataBuffer[1].z = PrimeDataOne.z + SizeZ; pointDataBuffer[2] = PrimeDataTwo; pointDataBuffer[2].z = PrimeDataTwo.z + SizeZ; pointDataBuffer[3] = PrimeDataThree; pointDataBuffer[3].z = PrimeDataThree.z + SizeZ; pointDataBuffer[4] = pointDataBuffer[1];
							break;
						case 5:
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataOne.x, PrimeDataOne.y, PrimeDataOne.z + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataTwo.x, PrimeDataTwo.y, PrimeDataTwo.z + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataThree.x, PrimeDataThree.y, PrimeDataThree.z + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFour.x, PrimeDataFour.y, PrimeDataFour.z + SizeZ);
							pointDataBuffer[1] = PrimeDataOne; pointDataBuffer[1].z = PrimeDataOne.z + SizeZ; pointDataBuffer[2] = PrimeDataTwo; pointDataBuffer[2].z = PrimeDataTwo.z + SizeZ; pointDataBuffer[3] = PrimeDataThree; pointDataBuffer[3].z = PrimeDataThree.z + SizeZ; pointDataBuffer[4] = PrimeDataFour; pointDataBuffer[4].z = PrimeDataFour.z + SizeZ; pointDataBuffer[5] = pointDataBuffer[1];
							break;
						case 6:
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataOne.x, PrimeDataOne.y, PrimeDataOne.z + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, (PrimeDataTwo.x + PrimeDataThree.x) * 0.5, (PrimeDataTwo.y + PrimeDataThree.y) * 0.5, (PrimeDataTwo.z + PrimeDataThree.z) * 0.5 + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFour.x, PrimeDataFour.y, PrimeDataFour.z + SizeZ);
							flagg = objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2, PrimeDataFive.x, PrimeDataFive.y, PrimeDataFive.z + SizeZ);
							pointDataBuffer[1] = PrimeDataOne; pointDataBuffer[1].z = PrimeDataOne.z + SizeZ; pointDataBuffer[2] = PrimeDataTwo; pointDataBuffer[2].z = PrimeDataTwo.z + SizeZ; pointDataBuffer[3] = PrimeDataThree; pointDataBuffer[3].z = PrimeDataThree.z + SizeZ; pointDataBuffer[4] = PrimeDataFour; pointDataBuffer[4].z = PrimeDataFour.z + SizeZ; pointDataBuffer[5] = PrimeDataFive; pointDataBuffer[5].z = PrimeDataFive.z + SizeZ; pointDataBuffer[6] = pointDataBuffer[1];
							break;
						default:
							break;
					}
					break;
			}
			//calc the Link-Constant K_cm2 depending on the Area of hitting &  Calc the Link-Constant K_cm2 depending on the joinArea (normalized to 1cm2)
			switch (ext3DLength)
			{
				// With three vertices, the side faces spread K_cm2 * dim over four links, and UP
				// and DOWN split it over the three links made there. Each case matches the number
				// of links its branch above created.
				case 4:
					switch (dir)
					{
						case heading.NORTH:
						case heading.SOUTH:
						case heading.EAST:
						case heading.WEST:
							dim = calc3D.Polygon_Area(dir, 5);
							ki= K_cm2 * dim / 4;
							// The new links are addressed by counting back from lastLink, which
							// assumes they are the newest entries in objK, with lastLink - 3 the
							// first of four.
							objK[lastLink].kc = ki; { 
							objK[lastLink - 1].kc = ki; }
							{ objK[lastLink - 2].kc = ki; }
                            objK[lastLink - 3].kc = ki;
							linkStrength = 0.25 * (8e-05 * dim);
                            objK[Model.lastLink].strength = linkStrength;
                            objK[lastLink - 1].strength = linkStrength;
                            objK[lastLink - 2].strength = linkStrength;
                            objK[lastLink - 3].strength = linkStrength;
                            objK[lastLink].strengthSpecific = (linkStrength/dim);
							objK[lastLink - 1].strengthSpecific = (linkStrength / dim);
							objK[lastLink - 2].strengthSpecific = (linkStrength / dim);
							objK[lastLink - 3].strengthSpecific = (linkStrength / dim);
							break;
						case heading.UP:
						case heading.DOWN:
							dim = calc3D.Polygon_Area(dir, 4);
							// Dividing by 3 matches the three vertex links: K_cm2 = 6 and dim =
							// 1.5 give ki = 3 each.
							ki = K_cm2 * dim / 3;
							objK[lastLink].kc = ki; 
							{ objK[lastLink - 1].kc = ki; }
							{ objK[lastLink - 2].kc = ki; }
							// 0.333333 stands in for one third, so strengthSpecific comes to about
							// 2.67e-05 here, against 2e-05 in the four-link cases.
							linkStrength = 0.333333 * (8e-05 * dim);
                            objK[Model.lastLink].strength = linkStrength;
                            objK[lastLink - 1].strength = linkStrength;
                            objK[lastLink - 2].strength = linkStrength;
							objK[lastLink].strengthSpecific = (linkStrength / dim);
							objK[lastLink - 1].strengthSpecific = (linkStrength / dim);
							objK[lastLink - 2].strengthSpecific = (linkStrength / dim);
							break;
					}
					break;
				// With four vertices, every heading made four links and every outline has five
				// entries, so one formula serves all six headings.
				case 5:
					switch (dir)
					{
						case heading.NORTH:
						case heading.SOUTH:
						case heading.EAST:
						case heading.WEST:
						case heading.UP:
						case heading.DOWN:
							dim = calc3D.Polygon_Area(dir, 5);
							ki= K_cm2 * dim / 4;
							break;
					}
					objK[lastLink].kc = ki; 
					{ objK[lastLink - 1].kc = ki; }
					{ objK[lastLink - 2].kc = ki; }
                    objK[lastLink - 3].kc = ki;
					// linkStrength follows the joinCuboids formula: dim = 2 gives 0.25 * 8e-05 * 2
					// = 4e-05 per link, and 2e-05 after dividing by dim.
					linkStrength = 0.25 * (8e-05 * dim);
                    objK[Model.lastLink].strength = linkStrength;
                    objK[lastLink - 1].strength = linkStrength;
                    objK[lastLink - 2].strength = linkStrength;
                    objK[lastLink - 3].strength = linkStrength;
                    objK[lastLink].strengthSpecific = (linkStrength / dim);
					objK[lastLink - 1].strengthSpecific = (linkStrength / dim);
					objK[lastLink - 2].strengthSpecific = (linkStrength / dim);
					objK[lastLink - 3].strengthSpecific = (linkStrength / dim);
					break;
				// With five vertices, the side faces still use the five-entry rectangle, while UP
				// and DOWN measure the six-entry outline of all five vertices. Both divide by 4
				// for the four links made, including the midpoint link.
				case 6:
					switch (dir)
					{
						case heading.NORTH:
						case heading.SOUTH:
						case heading.EAST:
						case heading.WEST:
							dim = calc3D.Polygon_Area(dir, 5);
							ki = K_cm2 * dim / 4;
							break;
						case heading.UP:
						case heading.DOWN:
							dim = calc3D.Polygon_Area(dir, 6);
							ki = K_cm2 * dim / 4;
							break;
					}
					objK[lastLink].kc = ki; 
					{ objK[lastLink - 1].kc = ki; }
					{ objK[lastLink - 2].kc = ki; }
                    objK[lastLink - 3].kc = ki;
					linkStrength = 0.25 * (8e-05 * dim);
                    objK[Model.lastLink].strength = linkStrength;
                    objK[lastLink - 1].strength = linkStrength;
                    objK[lastLink - 2].strength = linkStrength;
                    objK[lastLink - 3].strength = linkStrength;
                    objK[lastLink].strengthSpecific = (linkStrength / dim);
					objK[lastLink - 1].strengthSpecific = (linkStrength / dim);
					objK[lastLink - 2].strengthSpecific = (linkStrength / dim);
					objK[lastLink - 3].strengthSpecific = (linkStrength / dim);
					break;
			}
			// The check runs once at the end, after every link already carries ki, so a
			// non-positive value is only reported. With an unexpected vertex count, ki here is
			// still K_cm2.
			if (ki <= 0.0) MessageBox.Show("error: function joinCuboid_Prism() -> Link Constant = 0?");
			// The flag returned is the result of the last call that assigned it in the chosen
			// branch, not the combined result of all the creates.
			return flagg;
			
		}


    }   
}
