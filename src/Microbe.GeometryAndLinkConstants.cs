/*
 * Builds the local geometry of a body from endpoint or corner coordinates, then reads and writes
 * spring and damping constants on the links that touch bodies. The setup methods put the body's
 * centre of mass (bPt) at the midpoint of the input points. In a frame centred on the origin with
 * the long axis along z, they fill in the volume V, the bounding radius objSize, the primData
 * points, faces and normals, and the angles ang, plus RT and RT_INV for the rotated shapes. The
 * link methods scan Model.objK from slot 1 to Model.lastLink and choose links either by object
 * number at either end or by group via Model.objM. Slot 0 of both lists is never visited.
 */
using System;
using System.Windows.Forms;

namespace sonar {
	public partial class Microbe
	{
		/// <summary>
		/// Sets this body up as a solid cylinder between head p1 and tail p2 with diameter diam;
		/// notFirstElem is not read here. Angles, RT and RT_INV are derived only from the head's
		/// offset from the midpoint.
		/// </summary>
		public void setupCylinderGeometry(ext3D p1, ext3D p2, double diam, bool notFirstElem)
		{
			// p1 = head
			// p2 = tail

			ext3D ptHead, ptTail;
			double alpha, beta, gamma;

			/* Geometrie-Daten: Koordianten*/

			ext3D mPt;
			// The midpoint becomes the centre of mass, and both ends are then expressed relative
			// to it, so ptTail is always the negative of ptHead.
			mPt.x = 0.5 * (p1.x + p2.x);
			mPt.y = 0.5 * (p1.y + p2.y);
			mPt.z = 0.5 * (p1.z + p2.z);

			/* Koordinaten raus rechnen*/
			ptHead.x = p1.x - mPt.x;
			ptHead.y = p1.y - mPt.y;
			ptHead.z = p1.z - mPt.z;

			ptTail.x = p2.x - mPt.x;
			ptTail.y = p2.y - mPt.y;
			ptTail.z = p2.z - mPt.z;

			ptHead.inUse = true;
			ptTail.inUse = true;

			double A, L;

			/* Drehwinkel um:
			 * X-Achse
			 * Y-Achse
			 * Z-Achse
			 */

			alpha = 0.0;
			beta = 0.0;
			gamma = 0.0;

			/* ob der Zylinder nur in y Richtung liegt, waere sonst Division durch 0*/
			if ((Math.Abs(ptHead.y) > 0.0) && (Math.Abs(ptHead.x) == 0.0) && (Math.Abs(ptHead.z) == 0.0))
			{
				// Reached only when the cylinder lies exactly along y: a quarter turn about X.
				// Both checks below then fail because z and x are zero, so these values stand.
				A = ptHead.y;
				alpha = 1.570796327;
				beta = 0.0;
				gamma = 0.0;
			}

			// With any z component, alpha is the atan of the xy length over -z and gamma is the xy
			// direction plus a quarter turn. Example: ptHead (0,3,-4) gives A 3, alpha atan(0.75)
			// ≈ 0.644, gamma atan2(3,0)+π/2 = π.
			if (Math.Abs(ptHead.z) > 0.0)
			{
				A = Math.Sqrt(ptHead.x * ptHead.x + ptHead.y * ptHead.y);
				alpha = Math.Atan(A / -ptHead.z);
				beta = 0.0;
				gamma = Math.Atan2(ptHead.y, ptHead.x) + 1.570796327;
			}
			else
			{
				// With z zero and x nonzero, atan2(A, 0) gives alpha π/2. Example: ptHead (1,0,0)
				// gives alpha π/2, gamma π/2. When p1 equals p2, no branch runs and every angle
				// stays 0.
				if (Math.Abs(ptHead.x) > 0.0)
				{
					A = Math.Sqrt(ptHead.x * ptHead.x + ptHead.y * ptHead.y);
					alpha = Math.Atan2(A, ptHead.z);
					beta = 0.0;
					gamma = Math.Atan2(ptHead.y, ptHead.x) + 1.570796327;
				}
			}

			/* halbe Laenge des Zylinders */
			L = 0.5 * Model.calc3D.Distance_Point_Point(p1, p2);


			// beta is 0 on every path, so ang.y is always 0 for a cylinder.
			ang.x = alpha;
			ang.y = beta;
			ang.z = gamma;

			primData.radius = 0.5 * diam;

			// Distance from the centre to the rim of an end cap. Example: L 3, diam 8 gives
			// sqrt(9+16) = 5.
			objSize = Math.Sqrt(L * L + diam * diam * 0.25);

			/*Volumen Zylinder*/
			V = 0.25 * diam * diam * Math.PI * 2.0 * L;

			/* Massenschwerpunkt */
			bPt.x = mPt.x;
			bPt.y = mPt.y;
			bPt.z = mPt.z;

			// Local frame: the axis runs along z from -L to +L, with no twist.
			primData.basisPt.x = 0.0;
			primData.basisPt.y = 0.0;
			primData.basisPt.z = -L;

			primData.topPt.x = 0.0;
			primData.topPt.y = 0.0;
			primData.topPt.z = L;

			primData.twistPt.x = 0.0;
			primData.twistPt.y = 0.0;
			primData.twistPt.z = 0.0;
			primData.twistDepth = 0.0;

			// n1 and n2 are unit segments that start at the head and tail offsets and point toward
			// -z and +z. They are written in midpoint-relative coordinates without rotation.
			primData.normVector.n1.pt1.x = ptHead.x;
			primData.normVector.n1.pt1.y = ptHead.y;
			primData.normVector.n1.pt1.z = ptHead.z;

			primData.normVector.n1.pt2.x = ptHead.x;
			primData.normVector.n1.pt2.y = ptHead.y;
			primData.normVector.n1.pt2.z = ptHead.z - 1.0;

			primData.normVector.n2.pt1.x = ptTail.x;
			primData.normVector.n2.pt1.y = ptTail.y;
			primData.normVector.n2.pt1.z = ptTail.z;

			primData.normVector.n2.pt2.x = ptTail.x;
			primData.normVector.n2.pt2.y = ptTail.y;
			primData.normVector.n2.pt2.z = ptTail.z + 1.0;

			/* Matrix fuellen */
			Matrix3D Mx = new Matrix3D();
			Matrix3D My = new Matrix3D();
			Matrix3D Mz = new Matrix3D();

			Mx.Reset();
			My.Reset();
			Mz.Reset();

			// RT is the product Mx * Mz, so only alpha and gamma enter it. RT_INV is then set from
			// RT.Clone() and inverted.
			Mx.RotX(alpha);
			My.RotY(beta);
			Mz.RotZ(-gamma);

			RT.Reset();
			RT = Mx * Mz;

			RT_INV.Reset();
			RT_INV = RT.Clone();
			RT_INV.Invert();

			// An index of -1 and a count of 0 mean no contour data is attached.
			primData.contourDataIdx = -1;
			primData.nContours = 0;
		}

		/// <summary>
		/// Same construction as setupCylinderGeometry, but for a hollow tube with outer diameter
		/// diam and bore di; only radius2 and the volume differ.
		/// </summary>
		public void setupTubeGeometry(ext3D p1, ext3D p2, double diam, double di, bool notFirstElem)
		{
			// p1 = head
			// p2 = tail

			ext3D ptHead, ptTail;
			double alpha, beta, gamma;

			/* Geometrie-Daten: Koordianten*/

			ext3D mPt;
			mPt.x = 0.5 * (p1.x + p2.x);
			mPt.y = 0.5 * (p1.y + p2.y);
			mPt.z = 0.5 * (p1.z + p2.z);

			/* Koordinaten raus rechnen*/
			ptHead.x = p1.x - mPt.x;
			ptHead.y = p1.y - mPt.y;
			ptHead.z = p1.z - mPt.z;

			ptTail.x = p2.x - mPt.x;
			ptTail.y = p2.y - mPt.y;
			ptTail.z = p2.z - mPt.z;

			ptHead.inUse = true;
			ptTail.inUse = true;

			double A, L;

			/* Drehwinkel um:
			 * X-Achse
			 * Y-Achse
			 * Z-Achse
			 */

			alpha = 0.0;
			beta = 0.0;
			gamma = 0.0;

			/* ob der Zylinder nur in y Richtung liegt, waere sonst Division durch 0*/
			if ((Math.Abs(ptHead.y) > 0.0) && (Math.Abs(ptHead.x) == 0.0) && (Math.Abs(ptHead.z) == 0.0))
			{
				A = ptHead.y;
				alpha = 1.570796327;
				beta = 0.0;
				gamma = 0.0;
			}

			if (Math.Abs(ptHead.z) > 0.0)
			{
				A = Math.Sqrt(ptHead.x * ptHead.x + ptHead.y * ptHead.y);
				alpha = Math.Atan(A / -ptHead.z);
				beta = 0.0;
				gamma = Math.Atan2(ptHead.y, ptHead.x) + 1.570796327;
			}
			else
			{
				if (Math.Abs(ptHead.x) > 0.0)
				{
					A = Math.Sqrt(ptHead.x * ptHead.x + ptHead.y * ptHead.y);
					alpha = Math.Atan2(A, ptHead.z);
					beta = 0.0;
					gamma = Math.Atan2(ptHead.y, ptHead.x) + 1.570796327;
				}
			}

			/* halbe Laenge des Zylinders */
			L = 0.5 * Model.calc3D.Distance_Point_Point(p1, p2);


			ang.x = alpha;
			ang.y = beta;
			ang.z = gamma;

			primData.radius = 0.5 * diam;
			// Bore radius, stored beside the outer radius.
			primData.radius2 = 0.5 * di;

			// objSize uses only the outer diameter. The volume that follows subtracts the bore:
			// diam 4, di 2, L 1 gives 0.25·(16−4)·π·2 = 6π ≈ 18.85. If di exceeds diam, V turns
			// negative.
			objSize = Math.Sqrt(L * L + diam * diam * 0.25);

			/*Volumen Zylinder - Volumen Bohrung */
			V = 0.25 * (diam * diam - di * di) * Math.PI * 2.0 * L;

			/* Massenschwerpunkt */
			bPt.x = mPt.x;
			bPt.y = mPt.y;
			bPt.z = mPt.z;

			primData.basisPt.x = 0.0;
			primData.basisPt.y = 0.0;
			primData.basisPt.z = -L;

			primData.topPt.x = 0.0;
			primData.topPt.y = 0.0;
			primData.topPt.z = L;

			primData.twistPt.x = 0.0;
			primData.twistPt.y = 0.0;
			primData.twistPt.z = 0.0;
			primData.twistDepth = 0.0;

			primData.normVector.n1.pt1.x = ptHead.x;
			primData.normVector.n1.pt1.y = ptHead.y;
			primData.normVector.n1.pt1.z = ptHead.z;

			primData.normVector.n1.pt2.x = ptHead.x;
			primData.normVector.n1.pt2.y = ptHead.y;
			primData.normVector.n1.pt2.z = ptHead.z - 1.0;

			primData.normVector.n2.pt1.x = ptTail.x;
			primData.normVector.n2.pt1.y = ptTail.y;
			primData.normVector.n2.pt1.z = ptTail.z;

			primData.normVector.n2.pt2.x = ptTail.x;
			primData.normVector.n2.pt2.y = ptTail.y;
			primData.normVector.n2.pt2.z = ptTail.z + 1.0;

			/* Matrix fuellen */
			Matrix3D Mx = new Matrix3D();
			Matrix3D My = new Matrix3D();
			Matrix3D Mz = new Matrix3D();

			Mx.Reset();
			My.Reset();
			Mz.Reset();

			Mx.RotX(alpha);
			My.RotY(beta);
			Mz.RotZ(-gamma);

			RT.Reset();
			RT = Mx * Mz;

			RT_INV.Reset();
			RT_INV = RT.Clone();
			RT_INV.Invert();

			primData.contourDataIdx = -1;
			primData.nContours = 0;
		}

		/// <summary>
		/// Sets this body up as a box with half extents hx, hy, hz between p1 and p2, turned about
		/// its axis so that it lines up with the normal nVector. Unlike the cylinder, it builds RT
		/// and RT_INV with RotXYZ/RotInvXYZ from three angles.
		/// </summary>
		public void setupCuboidGeometry_LeafSpring(ext3D p1, ext3D p2, ext3D nVector, double hx, double hy, double hz)
		{
			// p1 = head
			// p2 = tail

			ext3D ptHead, mPt, nVektor;

			/* Geometrie-Daten: Koordianten*/

			/* Mittelpunkt Feder */
			mPt.x = 0.5 * (p1.x + p2.x);
			mPt.y = 0.5 * (p1.y + p2.y);
			mPt.z = 0.5 * (p1.z + p2.z);

			/* Koordinaten raus rechnen*/
			ptHead.x = p1.x - mPt.x;
			ptHead.y = p1.y - mPt.y;
			ptHead.z = p1.z - mPt.z;
			ptHead.inUse = true;


			/* Normalenvektor nVector (soll parallel ansein)
			 * initialisiern */
			nVektor.x = nVektor.y = nVektor.z = 0.0;
			// nVektor starts at zero and receives the normalized, back-rotated spring normal
			// further down.
			nVektor.inUse = true;

			ext3D axisX, axisY, axisZ, nVecP3;

			double alpha, beta, gamma;
			// alpha, computed next, is atan(y/z) of the head offset, and 0 when both are zero.
			// With z zero and y nonzero, y/z is ±infinity and alpha becomes ±π/2.
			double yMag;

			/* Alpha aus :Yz Projektion */
			alpha = (ptHead.y == 0.0 && ptHead.z == 0.0) ? 0.0 : Math.Atan(ptHead.y / ptHead.z);

			/* Gamma winkel aus xy-Projektion */
			yMag = Math.Sqrt(ptHead.y * ptHead.y + ptHead.z * ptHead.z);
			// gamma is the atan of x over the yz length, negated when z > 0. Example: ptHead
			// (1,0,1) gives yMag 1 and gamma atan(−1) = −π/4. If p1 equals p2, x/yMag is 0/0 and
			// gamma is NaN.
			if (ptHead.z > 0)
			{
				gamma = Math.Atan(ptHead.x / -yMag);
			}
			else
			{
				gamma = Math.Atan(ptHead.x / yMag);
			}

			// Unlike the cylinder, ang.y holds gamma here and ang.z (set below) holds beta.
			ang.x = alpha;
			ang.y = gamma;

			// This first RT_INV uses only alpha and gamma, to carry nVector into the spring's
			// frame before beta is known. It is replaced at the end of the method.
			RT_INV.Reset();
			RT_INV.RotInvXYZ(alpha, gamma, 0.0);

			/* rotiert den Normalvektor der Feder
			 * und bringt so die noemale zur Z-Achse*/
			nVecP3 = RT_INV.TransformCoord(nVector);
			// The transformed normal is scaled to unit length into nVektor through the ref
			// parameter.
			Model.calc3D.VektorNormalized_vn2vn(nVecP3, ref nVektor);

			/* in der xy-Ebene mit Normalenvektor nVektor
			 * den Skalarprodukt bilden und den winkel beta herrausfinden */
			axisY.x = 0.0;
			// Here axisX is the origin and axisY the unit y vector. They serve only as inputs to
			// SkalarProdukt and are reused as box corners afterwards.
			axisY.y = 1.0;
			axisY.z = 0.0;

			axisX.x = 0.0;
			axisX.y = 0.0;
			axisX.z = 0.0;

			axisX.inUse = true;
			axisY.inUse = true;

			double h;
			h = Model.calc3D.SkalarProdukt(axisX, nVektor, axisX, axisY);
			// Acos returns values in [0, π] only, so beta carries no turn direction. If h falls
			// outside [−1, 1], beta is NaN.
			beta = Math.Acos(h);

			ang.z = beta;

			// A box has no radius; size holds its extent instead.
			primData.radius = 0.0;

			/*Startvolumen Quader */
			objSize = Math.Sqrt(hx * hx + hy * hy + hz * hz);

			// Example: hx 1, hy 2, hz 3 gives V 48, size (2,4,6) and objSize sqrt(14).
			V = (8.0 * hx * hy * hz);

			/* Schwerpunkt */
			bPt.x = mPt.x;
			bPt.y = mPt.y;
			bPt.z = mPt.z;

			// Local frame: the box is centred on the origin, with its z faces at −hz and +hz.
			primData.basisPt.x = 0.0;
			primData.basisPt.y = 0.0;
			primData.basisPt.z = -hz;

			primData.topPt.x = 0.0;
			primData.topPt.y = 0.0;
			primData.topPt.z = hz;

			primData.size.x = 2.0 * hx;
			primData.size.y = 2.0 * hy;
			primData.size.z = 2.0 * hz;

			primData.twistPt.x = 0.0;
			primData.twistPt.y = 0.0;
			primData.twistPt.z = 0.0;
			primData.twistDepth = 0.0;

			/* 3 ECHTE Dimensionen*/

			// oben
			axisX.x = hx;
			// From here the axis names hold corner points. The top four corners at z = +hz go
			// round as (+,+), (−,+), (−,−), (+,−) in x and y.
			axisX.y = hy;
			axisX.z = hz;
			axisX.inUse = true;

			axisY.x = -hx;
			axisY.y = hy;
			axisY.z = hz;
			axisY.inUse = true;

			axisZ.x = -hx;
			axisZ.y = -hy;
			axisZ.z = hz;
			axisZ.inUse = true;

			ext3D a4, a5, a6, a7, a8;
			a4.x = hx;
			a4.y = -hy;
			a4.z = hz;
			a4.inUse = true;

			// unten
			a5.x = -hx;
			// The bottom corners at z = −hz: a5 (−,+), a6 (+,+), a7 (+,−), a8 (−,−).
			a5.y = hy;
			a5.z = -hz;
			a5.inUse = true;

			a6.x = hx;
			a6.y = hy;
			a6.z = -hz;
			a6.inUse = true;

			a7.x = hx;
			a7.y = -hy;
			a7.z = -hz;
			a7.inUse = true;

			a8.x = -hx;
			a8.y = -hy;
			a8.z = -hz;
			a8.inUse = true;


			// The faces are s1 top, s2 bottom, s3 at x = −hx, s4 at x = +hx, s5 at y = +hy and s6
			// at y = −hy; each lists four corners lying in that face.
			primData.surface.s1.pt1 = axisX;
			primData.surface.s1.pt2 = axisY;
			primData.surface.s1.pt3 = axisZ;
			primData.surface.s1.pt4 = a4;

			primData.surface.s2.pt1 = a5;
			primData.surface.s2.pt2 = a6;
			primData.surface.s2.pt3 = a7;
			primData.surface.s2.pt4 = a8;

			primData.surface.s3.pt1 = axisY;
			primData.surface.s3.pt2 = a5;
			primData.surface.s3.pt3 = a8;
			primData.surface.s3.pt4 = axisZ;

			primData.surface.s4.pt1 = a6;
			primData.surface.s4.pt2 = axisX;
			primData.surface.s4.pt3 = a4;
			primData.surface.s4.pt4 = a7;

			primData.surface.s5.pt1 = axisY;
			primData.surface.s5.pt2 = axisX;
			primData.surface.s5.pt3 = a6;
			primData.surface.s5.pt4 = a5;

			primData.surface.s6.pt1 = a4;
			primData.surface.s6.pt2 = axisZ;
			primData.surface.s6.pt3 = a8;
			primData.surface.s6.pt4 = a7;

			// Each normal is a unit segment from a corner on its face, pointing outward: n1 +z, n2
			// −z, n3 −x, n4 +x, n5 +y, n6 −y.
			primData.normVector.n1.pt1 = axisY;
			primData.normVector.n1.pt2 = axisY;
			primData.normVector.n1.pt2.z = primData.normVector.n1.pt2.z + 1.0;

			primData.normVector.n2.pt1 = a6;
			primData.normVector.n2.pt2 = a6;
			primData.normVector.n2.pt2.z = primData.normVector.n2.pt2.z - 1.0;

			primData.normVector.n3.pt1 = a5;
			primData.normVector.n3.pt2 = a5;
			primData.normVector.n3.pt2.x = primData.normVector.n3.pt2.x - 1.0;

			primData.normVector.n4.pt1 = axisX;
			primData.normVector.n4.pt2 = axisX;
			primData.normVector.n4.pt2.x = primData.normVector.n4.pt2.x + 1.0;

			primData.normVector.n5.pt1 = axisX;
			primData.normVector.n5.pt2 = axisX;
			primData.normVector.n5.pt2.y = primData.normVector.n5.pt2.y + 1.0;

			primData.normVector.n6.pt1 = axisZ;
			primData.normVector.n6.pt2 = axisZ;
			primData.normVector.n6.pt2.y = primData.normVector.n6.pt2.y - 1.0;

			RT.Reset();
			// The final RT and RT_INV now include beta and replace the temporary inverse used for
			// the normal.
			RT.RotXYZ(alpha, gamma, beta);
			RT_INV.Reset();
			RT_INV.RotInvXYZ(alpha, gamma, beta);
		}

		/// <summary>
		/// Sets this body up as a box aligned with the axes, from two opposite corners. Corner
		/// order does not matter because the half extents use Math.Abs; for example (0,0,1) and
		/// (4,2,−1) give centre (2,1,0), half extents 2,1,1 and V 16.
		/// </summary>
		public void setupCuboidGeometry_z(double x1, double y1, double z1, double x2, double y2, double z2)
		{
			primType = primitiveType.CUBOID;

			ext3D mPt;
			mPt.x = 0.5 * (x1 + x2);
			mPt.y = 0.5 * (y1 + y2);
			mPt.z = 0.5 * (z1 + z2);

			double hx = 0.5 * Math.Abs(x1 - x2);
			double hy = 0.5 * Math.Abs(y1 - y2);
			double hz = 0.5 * Math.Abs(z1 - z2);

			ext3D axisX, axisY, axisZ, a4, a5, a6, a7, a8;

			// Winkel
			ang.x = 0.0;
			ang.y = 0.0;
			ang.z = 0.0;

			primData.radius = 0.0;

			// Startvolumen Quader 
			objSize = Math.Sqrt(hx * hx + hy * hy + hz * hz);

			// The mass line that follows multiplies ro and V of Model.objM[Model.lastMicrobe], not
			// of this instance. It matches this box only when this object is that entry, and then
			// it uses the V set just above.
			V = (8.0 * hx * hy * hz);

			// Masse
			M = Model.objM[Model.lastMicrobe].ro * Model.objM[Model.lastMicrobe].V;

			// Schwerpunkt
			bPt.x = mPt.x;
			bPt.y = mPt.y;
			bPt.z = mPt.z;

			primData.basisPt.x = 0.0;
			primData.basisPt.y = 0.0;
			primData.basisPt.z = -hz;
			// This method also marks basisPt, topPt and primData as in use, which the other setup
			// methods do not.
			primData.basisPt.inUse = true;

			primData.topPt.x = 0.0;
			primData.topPt.y = 0.0;
			primData.topPt.z = hz;
			primData.topPt.inUse = true;

			/* Kantenlaenge in x,y,z */
			primData.size.x = 2.0 * hx;
			primData.size.y = 2.0 * hy;
			primData.size.z = 2.0 * hz;

			primData.twistPt.x = 0.0;
			primData.twistPt.y = 0.0;
			primData.twistPt.z = 0.0;
			primData.twistDepth = 0.0;

			// setMomentOfInertia runs after M, V and size are assigned.
			primData.inUse = true;

			/* Setze Traegheitsmoment */
			setMomentOfInertia();

			/* 3 ECHTE Dimensionen, Koordinaten */

			//oben
			axisX.x = hx;
			axisX.y = hy;
			axisX.z = hz;
			axisX.inUse = true;

			axisY.x = -hx;
			axisY.y = hy;
			axisY.z = hz;
			axisY.inUse = true;

			axisZ.x = -hx;
			axisZ.y = -hy;
			axisZ.z = hz;
			axisZ.inUse = true;

			a4.x = hx;
			a4.y = -hy;
			a4.z = hz;
			a4.inUse = true;

			// unten
			a5.x = -hx;
			a5.y = hy;
			a5.z = -hz;
			a5.inUse = true;

			a6.x = hx;
			a6.y = hy;
			a6.z = -hz;
			a6.inUse = true;

			a7.x = hx;
			a7.y = -hy;
			a7.z = -hz;
			a7.inUse = true;

			a8.x = -hx;
			a8.y = -hy;
			a8.z = -hz;
			a8.inUse = true;


			primData.surface.s1.pt1 = axisX;
			primData.surface.s1.pt2 = axisY;
			primData.surface.s1.pt3 = axisZ;
			primData.surface.s1.pt4 = a4;

			primData.surface.s2.pt1 = a5;
			primData.surface.s2.pt2 = a6;
			primData.surface.s2.pt3 = a7;
			primData.surface.s2.pt4 = a8;

			primData.surface.s3.pt1 = axisY;
			primData.surface.s3.pt2 = a5;
			primData.surface.s3.pt3 = a8;
			primData.surface.s3.pt4 = axisZ;

			primData.surface.s4.pt1 = a6;
			primData.surface.s4.pt2 = axisX;
			primData.surface.s4.pt3 = a4;
			primData.surface.s4.pt4 = a7;

			primData.surface.s5.pt1 = axisY;
			primData.surface.s5.pt2 = axisX;
			primData.surface.s5.pt3 = a6;
			primData.surface.s5.pt4 = a5;

			primData.surface.s6.pt1 = a4;
			primData.surface.s6.pt2 = axisZ;
			primData.surface.s6.pt3 = a8;
			primData.surface.s6.pt4 = a7;

			primData.normVector.n1.pt1 = axisY;
			primData.normVector.n1.pt2 = axisY;
			primData.normVector.n1.pt2.z = primData.normVector.n1.pt2.z + 1.0;

			primData.normVector.n2.pt1 = a6;
			primData.normVector.n2.pt2 = a6;
			primData.normVector.n2.pt2.z = primData.normVector.n2.pt2.z - 1.0;

			primData.normVector.n3.pt1 = a5;
			primData.normVector.n3.pt2 = a5;
			primData.normVector.n3.pt2.x = primData.normVector.n3.pt2.x - 1.0;

			primData.normVector.n4.pt1 = axisX;
			primData.normVector.n4.pt2 = axisX;
			primData.normVector.n4.pt2.x = primData.normVector.n4.pt2.x + 1.0;

			primData.normVector.n5.pt1 = axisX;
			primData.normVector.n5.pt2 = axisX;
			primData.normVector.n5.pt2.y = primData.normVector.n5.pt2.y + 1.0;

			primData.normVector.n6.pt1 = axisZ;
			primData.normVector.n6.pt2 = axisZ;
			primData.normVector.n6.pt2.y = primData.normVector.n6.pt2.y - 1.0;
		}

		/// <summary>
		/// Position of this instance in Model.objM. A missing entry (IndexOf −1) becomes 0, a slot
		/// the 1-based loops here never visit.
		/// </summary>
		private int index()
		{
			int i = Model.objM.IndexOf(this);
			if (i < 0)
				i = 0;
			return i;
		}

		/// <summary>
		/// Counts in-use links in slots 1 to lastLink that have oNr at either end, and returns 0
		/// when lastLink is 0 or less.
		/// </summary>
		public int countNumberOfLinks(int oNr)
		{
			int i;
			int tmp = 0;
			if (Model.lastLink > 0)
			{
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].inUse)
					{
						// Because of the else, a link with oNr at both ends counts once.
						if (Model.objK[i].obj1 == oNr)
						{
							tmp++;
						}
						else
						{
							if (Model.objK[i].obj2 == oNr)
							{
								tmp++;
							}
						}
					}
				}
			}
			return tmp;
		}

		/// <summary>
		/// Counts entries in Model.objM from 1 to lastMicrobe that have selected set; inUse is not
		/// checked.
		/// </summary>
		public int countNumberOfSelected()
		{
			int i;
			int tmp = 0;
			if (Model.lastMicrobe > 0)
			{
				for (i = 1; i <= Model.lastMicrobe; i++)
				{
					if (Model.objM[i].selected)
					{
						tmp++;
					}
				}
			}
			return tmp;
		}

		/// <summary>
		/// Returns kc of the first NORMAL link, by slot order, with oNr at either end, or 0.0 if
		/// there is none, which looks the same as a stored 0. The count only gates the scan.
		/// </summary>
		public double getConst_NormalLink(int oNr)
		{
			int i;
			int numberOfLinks = countNumberOfLinks(oNr);
			if (numberOfLinks > 0)
			{
				// Unlike countNumberOfLinks, this scan does not test inUse.
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].obj1 == oNr)
					{
						if (Model.objK[i].lType == linkType.NORMAL)
						{
							return Model.objK[i].kc;
						}
					}
					else if (Model.objK[i].obj2 == oNr)
					{
						if (Model.objK[i].lType == linkType.NORMAL)
						{
							return Model.objK[i].kc;
						}
					}
				}
			}
			return 0.0;
		}

		/// <summary>
		/// Same as getConst_NormalLink, but it matches any of the nine bend types in the switch and
		/// returns the first match's kc.
		/// </summary>
		public double getConst_BendLink(int oNr)
		{
			int i;
			int numberOfLinks = countNumberOfLinks(oNr);
			if (numberOfLinks > 0)
			{
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].obj1 == oNr)
					{
						switch (Model.objK[i].lType)
						{
							case linkType.BEND:
							case linkType.BEND_X:
							case linkType.BEND_Z:
							case linkType.BEND_X_DYDZ:
							case linkType.BEND_X_DZDY:
							case linkType.BEND_Y_DXDZ:
							case linkType.BEND_Y_DZDX:
							case linkType.BEND_Z_DXDY:
							case linkType.BEND_Z_DYDX:
								return Model.objK[i].kc;
						}
					}
					else if (Model.objK[i].obj2 == oNr)
					{
						switch (Model.objK[i].lType)
						{
							case linkType.BEND:
							case linkType.BEND_X:
							case linkType.BEND_Z:
							case linkType.BEND_X_DYDZ:
							case linkType.BEND_X_DZDY:
							case linkType.BEND_Y_DXDZ:
							case linkType.BEND_Y_DZDX:
							case linkType.BEND_Z_DXDY:
							case linkType.BEND_Z_DYDX:
								return Model.objK[i].kc;
						}
					}
				}
			}
			return 0.0;
		}

		/// <summary>
		/// Same as getConst_NormalLink for TORSION links.
		/// </summary>
		public double getConst_TorsionLink(int oNr)
		{
			int i;
			int numberOfLinks = countNumberOfLinks(oNr);
			if (numberOfLinks > 0)
			{
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].obj1 == oNr)
					{
						if (Model.objK[i].lType == linkType.TORSION)
						{
							return Model.objK[i].kc;
						}
					}
					else if (Model.objK[i].obj2 == oNr)
					{
						if (Model.objK[i].lType == linkType.TORSION)
						{
							return Model.objK[i].kc;
						}
					}
				}
			}
			return 0.0;
		}

		/// <summary>
		/// Writes cN into kc of every NORMAL link with oNr at either end, not just the first;
		/// nothing changes if oNr has no in-use link.
		/// </summary>
		public void setConst_NormalLink(int oNr, double cN)
		{
			int i;
			int numberOfLinks = countNumberOfLinks(oNr);
			if (numberOfLinks > 0)
			{
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].obj1 == oNr)
					{
						if (Model.objK[i].lType == linkType.NORMAL)
						{
							Model.objK[i].kc = cN;
						}
					}
					else if (Model.objK[i].obj2 == oNr)
					{
						if (Model.objK[i].lType == linkType.NORMAL)
						{
							Model.objK[i].kc = cN;
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes cN into kc of every bend-type link at oNr; the types match those in
		/// getConst_BendLink.
		/// </summary>
		public void setConst_BendLink(int oNr, double cN)
		{
			int i;
			int numberOfLinks = countNumberOfLinks(oNr);
			if (numberOfLinks > 0)
			{
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].obj1 == oNr)
					{
						switch (Model.objK[i].lType)
						{
							case linkType.BEND:
							case linkType.BEND_X:
							case linkType.BEND_Z:
							case linkType.BEND_X_DYDZ:
							case linkType.BEND_X_DZDY:
							case linkType.BEND_Y_DXDZ:
							case linkType.BEND_Y_DZDX:
							case linkType.BEND_Z_DXDY:
							case linkType.BEND_Z_DYDX:
								Model.objK[i].kc = cN;
								// This break leaves only the switch, so the loop goes on to later
								// links.
								break;
						}
					}
					else if (Model.objK[i].obj2 == oNr)
					{
						switch (Model.objK[i].lType)
						{
							case linkType.BEND:
							case linkType.BEND_X:
							case linkType.BEND_Z:
							case linkType.BEND_X_DYDZ:
							case linkType.BEND_X_DZDY:
							case linkType.BEND_Y_DXDZ:
							case linkType.BEND_Y_DZDX:
							case linkType.BEND_Z_DXDY:
							case linkType.BEND_Z_DYDX:
								Model.objK[i].kc = cN;
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes cN into kc of every TORSION link at oNr.
		/// </summary>
		public void setConst_TorsionLink(int oNr, double cN)
		{
			int i;
			int numberOfLinks = countNumberOfLinks(oNr);
			if (numberOfLinks > 0)
			{
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].obj1 == oNr)
					{
						if (Model.objK[i].lType == linkType.TORSION)
						{
							Model.objK[i].kc = cN;
						}
					}
					else if (Model.objK[i].obj2 == oNr)
					{
						if (Model.objK[i].lType == linkType.TORSION)
						{
							Model.objK[i].kc = cN;
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes cN as damping dc, not kc, on every NORMAL link at oNr.
		/// </summary>
		public void setConst_NormalDamping(int oNr, double cN)
		{
			int i;
			int numberOfLinks = countNumberOfLinks(oNr);
			if (numberOfLinks > 0)
			{
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].obj1 == oNr)
					{
						if (Model.objK[i].lType == linkType.NORMAL)
						{
							Model.objK[i].dc = cN;
						}
					}
					else if (Model.objK[i].obj2 == oNr)
					{
						if (Model.objK[i].lType == linkType.NORMAL)
						{
							Model.objK[i].dc = cN;
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes dc on NORMAL links chosen by group. Mode 1 compares objGroupNr and mode 2
		/// compares objGroupNr_S1 with the value of object oNr; any other mode does nothing.
		/// Neither inUse nor the link count is checked here.
		/// </summary>
		public void setConst_NormalDamping2(int oNr, double cN, int mode)
		{
			int i;
			int groupNr;
			int c, d;

			if (mode == 1)
			{
				groupNr = Model.objM[oNr].objGroupNr;
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].lType == linkType.NORMAL)
					{
						c = Model.objK[i].obj1;
						d = Model.objK[i].obj2;
						// A link matches if either end is in the group. Example: oNr in group 3
						// and a link joining groups 5 and 3 gets cN through the second test.
						if (Model.objM[c].objGroupNr == groupNr)
						{
							Model.objK[i].dc = cN;
						}
						else
						{
							if (Model.objM[d].objGroupNr == groupNr)
							{
								Model.objK[i].dc = cN;
							}
						}
					}
				}
			}
			// Mode 2 repeats mode 1 with the second group number.
			if (mode == 2)
			{
				groupNr = Model.objM[oNr].objGroupNr_S1;
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].lType == linkType.NORMAL)
					{
						c = Model.objK[i].obj1;
						d = Model.objK[i].obj2;
						if (Model.objM[c].objGroupNr_S1 == groupNr)
						{
							Model.objK[i].dc = cN;
						}
						else
						{
							if (Model.objM[d].objGroupNr_S1 == groupNr)
							{
								Model.objK[i].dc = cN;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes dc on every bend-type link at oNr; each break leaves only the switch.
		/// </summary>
		public void setConst_BendDamping(int oNr, double cN)
		{
			int i;
			int numberOfLinks = countNumberOfLinks(oNr);
			if (numberOfLinks > 0)
			{
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].obj1 == oNr)
					{
						switch (Model.objK[i].lType)
						{
							case linkType.BEND:
							case linkType.BEND_X:
							case linkType.BEND_Z:
							case linkType.BEND_X_DYDZ:
							case linkType.BEND_X_DZDY:
							case linkType.BEND_Y_DXDZ:
							case linkType.BEND_Y_DZDX:
							case linkType.BEND_Z_DXDY:
							case linkType.BEND_Z_DYDX:
								Model.objK[i].dc = cN;
								break;
						}
					}
					else if (Model.objK[i].obj2 == oNr)
					{
						switch (Model.objK[i].lType)
						{
							case linkType.BEND:
							case linkType.BEND_X:
							case linkType.BEND_Z:
							case linkType.BEND_X_DYDZ:
							case linkType.BEND_X_DZDY:
							case linkType.BEND_Y_DXDZ:
							case linkType.BEND_Y_DZDX:
							case linkType.BEND_Z_DXDY:
							case linkType.BEND_Z_DYDX:
								Model.objK[i].dc = cN;
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Group-based bend damping: the same mode rules as setConst_NormalDamping2, over the bend
		/// types.
		/// </summary>
		public void setConst_BendDamping2(int oNr, double cN, int mode)
		{
			int i;
			int groupNr;
			int c, d;

			if (mode == 1)
			{
				groupNr = Model.objM[oNr].objGroupNr;
				for (i = 1; i <= Model.lastLink; i++)
				{
					switch (Model.objK[i].lType)
					{
						case linkType.BEND:
						case linkType.BEND_X:
						case linkType.BEND_Z:
						case linkType.BEND_X_DYDZ:
						case linkType.BEND_X_DZDY:
						case linkType.BEND_Y_DXDZ:
						case linkType.BEND_Y_DZDX:
						case linkType.BEND_Z_DXDY:
						case linkType.BEND_Z_DYDX:
							c = Model.objK[i].obj1;
							d = Model.objK[i].obj2;
							if (Model.objM[c].objGroupNr == groupNr)
							{
								Model.objK[i].dc = cN;
							}
							else
							{
								if (Model.objM[d].objGroupNr == groupNr)
								{
									Model.objK[i].dc = cN;
								}
							}
							// Ends the shared case only; the loop continues with the next link.
							break;
					}
				}
			}
			if (mode == 2)
			{
				groupNr = Model.objM[oNr].objGroupNr_S1;
				for (i = 1; i <= Model.lastLink; i++)
				{
					switch (Model.objK[i].lType)
					{
						case linkType.BEND:
						case linkType.BEND_X:
						case linkType.BEND_Z:
						case linkType.BEND_X_DYDZ:
						case linkType.BEND_X_DZDY:
						case linkType.BEND_Y_DXDZ:
						case linkType.BEND_Y_DZDX:
						case linkType.BEND_Z_DXDY:
						case linkType.BEND_Z_DYDX:
							c = Model.objK[i].obj1;
							d = Model.objK[i].obj2;
							if (Model.objM[c].objGroupNr_S1 == groupNr)
							{
								Model.objK[i].dc = cN;
							}
							else
							{
								if (Model.objM[d].objGroupNr_S1 == groupNr)
								{
									Model.objK[i].dc = cN;
								}
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// Writes dc on every TORSION link at oNr.
		/// </summary>
		public void setConst_TorsionDamping(int oNr, double cN)
		{
			int i;
			int numberOfLinks = countNumberOfLinks(oNr);
			if (numberOfLinks > 0)
			{
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].obj1 == oNr)
					{
						if (Model.objK[i].lType == linkType.TORSION)
						{
							Model.objK[i].dc = cN;
						}
					}
					else if (Model.objK[i].obj2 == oNr)
					{
						if (Model.objK[i].lType == linkType.TORSION)
						{
							Model.objK[i].dc = cN;
						}
					}
				}
			}
		}

		/// <summary>
		/// Group-based torsion damping: the same mode rules as setConst_NormalDamping2, applied to
		/// TORSION links.
		/// </summary>
		public void setConst_TorsionDamping2(int oNr, double cN, int mode)
		{
			int i;
			int groupNr;
			int c, d;

			if (mode == 1)
			{
				groupNr = Model.objM[oNr].objGroupNr;
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].lType == linkType.TORSION)
					{
						c = Model.objK[i].obj1;
						d = Model.objK[i].obj2;
						if (Model.objM[c].objGroupNr == groupNr)
						{
							Model.objK[i].dc = cN;
						}
						else
						{
							if (Model.objM[d].objGroupNr == groupNr)
							{
								Model.objK[i].dc = cN;
							}
						}
					}
				}
			}
			if (mode == 2)
			{
				groupNr = Model.objM[oNr].objGroupNr_S1;
				for (i = 1; i <= Model.lastLink; i++)
				{
					if (Model.objK[i].lType == linkType.TORSION)
					{
						c = Model.objK[i].obj1;
						d = Model.objK[i].obj2;
						if (Model.objM[c].objGroupNr_S1 == groupNr)
						{
							Model.objK[i].dc = cN;
						}
						else
						{
							if (Model.objM[d].objGroupNr_S1 == groupNr)
							{
								Model.objK[i].dc = cN;
							}
						}
					}
				}
			}
		}
	}
}
