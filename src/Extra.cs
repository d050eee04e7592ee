/*
 * Builds simulated mechanical structures from elements kept in Model.objM and joined by links in
 * Model.objK. Litze.Create lays a straight core wire and two rings of helical wires between two
 * points, then stamps every element it added with one new objGroupNr_S1. Litze.Attach later finds
 * that group and ties each wire end near a given object to it with normal, bend and torsion links.
 * CreateSpringSpiral.Type1 walks an Archimedean spiral, makes one cuboid per segment through
 * CreateFederElement and SetupGeometry, and joins each cuboid to the previous one through
 * LinkFederElement. Both rely on new elements being appended to the end of Model.objM.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar {

	/// <summary>
	/// Static helpers that build a stranded wire and attach its ends to another object.
	/// </summary>
	class Litze {

		/// <summary>
		/// Builds the strand from p1 to p2: a straight core wire, n1 helical wires in a first ring,
		/// n2 in a second ring. SL and SR are passed through to every helix, and e1/e2 set the
		/// element counts of the ring wires.
		/// </summary>
		public static void Create(ext3D p1, ext3D p2, int n0, double wd0, int e0, int n1, double wd1, int e1, int n2, double wd2,
					  int e2, double SL, int SR, double ro, double E, double G, double C1, double C2) {
			double phi, bd;
			// The strand length drives the core wire's element count.
			double Litzenlaenge = Model.calc3D.Distance_Point_Point(p1, p2);
			double maxDrahtLaenge = Litzenlaenge / SL;
			// Truncated toward zero, e.g. length 10, SL 2 and e0 4 give 5 * 4 = 20 core elements.
			int maxElem = (int)(maxDrahtLaenge * e0);
			// Remembers the last element index before building, so the loop at the end can find
			// every element added here.
			int lastM = Model.lastMicrobe;

			// --- mittlere Litze ---
			Draht.CreateDrahtLine(p1, p2, maxElem, wd0, ro, E, G, C1, C2);

			// --- 1. Kranz ---
			bd = wd0 + wd1;
			// First-ring wires are spaced evenly, starting at angle 0, e.g. n1 = 6 gives 0, 60,
			// 120 ... degrees. Their axis distance is wd0 + wd1.
			for (int dd = 1; dd <= n1; dd++) {
				phi = (dd - 1) * 2 * Math.PI / n1;
				CreateDrahtHelix.CreateWireHelix(p1, p2, SL, SR, bd, e1, wd1, phi, ro, E, G, C1, C2);
			}

			// --- 2. Kranz ---
			bd = Math.Sqrt(wd0 * wd0 + 2 * wd0 * wd1) + Math.Sqrt(wd2 * wd2 + 2 * wd1 * wd2);
			// The second ring's axis distance is the sum of two square-root terms. With wd0 = wd1
			// = wd2 = 1 that is sqrt(3) + sqrt(3), about 3.46.
			for (int dd = 1; dd <= n2; dd++) {
				// Offset by half a step so these wires sit between the first-ring wires, e.g. n2 =
				// 6 gives 30, 90, 150 ... degrees.
				phi = (dd - 0.5) * 2 * Math.PI / n2;
				CreateDrahtHelix.CreateWireHelix(p1, p2, SL, SR, bd, e2, wd2, phi, ro, E, G, C1, C2);
			}

			// Every index from lastM + 1 to nextM was added by the calls above and gets the same
			// new group number. Attach uses that number to find the strand again.
			int nextM = Model.lastMicrobe;
			Model.lastMicrobeGroupNr_S1++;
			for (int g = (lastM + 1); g <= nextM; g++) {
				Model.objM[g].objGroupNr_S1 = Model.lastMicrobeGroupNr_S1;
			}
		}


		/// <summary>
		/// Links each wire end of group LitzenGroupNr that lies near object oNr to that object.
		/// Nothing happens unless more than two elements exist. It always returns true, whether or
		/// not any link was made.
		/// </summary>
		public static bool Attach(int LitzenGroupNr, int oNr) {

			// result is fixed to this value, so only the first branch below runs.
			int K_ATTACH_LITZE_METHOD = 13;
			int result = K_ATTACH_LITZE_METHOD;

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			if (Model.lastMicrobe > 2) {
				// Scans all elements from index 1 and keeps only wire ends of the requested group.
				for (int m = 1; m <= Model.lastMicrobe; m++) {
					if (Model.objM[m].objGroupNr_S1 == LitzenGroupNr) {
						if (Model.endOfWire[m]) {
							double d, d1, d2, fm, R, r;
							// Each link constant is taken from the wire element and floored to
							// 0.0001 if it is zero or negative, so the new links never get a
							// non-positive constant.
							double kcNormLink = Model.objM[m].getConst_NormalLink(m);
							if (kcNormLink <= 0) {
								kcNormLink = 0.0001;
							}
							double kcBendLink = Model.objM[m].getConst_BendLink(m);
							if (kcBendLink <= 0) {
								kcBendLink = 0.0001;
							}
							double kcTorsLink = Model.objM[m].getConst_TorsionLink(m);
							if (kcTorsLink <= 0) {
								kcTorsLink = 0.0001;
							}

							// Proximity test between the two reference points: with object size R
							// = 2 and element size r = 0.5, ends closer than 1.5 * 2 + 2 * 0.5 = 4
							// are attached.
							d = Model.calc3D.Distance_Point_Point(Model.objM[oNr].bPt, Model.objM[m].bPt);
							R = Model.objM[oNr].objSize;
							r = Model.objM[m].objSize;
							if (d < (1.5 * R + 2 * r)) {
								ext3D A = Model.objM[oNr].bPt;
								ext3D b1;
								ext3D b2;
								ext3D B;
								Matrix3D RT = new Matrix3D();
								bool ok;

								RT.Reset();
								// The element's rotation is cloned so that transforming its points
								// does not touch the element's own matrix.
								RT = Model.objM[m].RT.Clone();

								b1 = Model.objM[m].primData.basisPt;
								b2 = Model.objM[m].primData.topPt;

								// basisPt and topPt are local to the element; rotating by RT and
								// then adding bPt gives world coordinates.
								b1 = RT.TransformCoord(b1);
								b2 = RT.TransformCoord(b2);

								b1.x += Model.objM[m].bPt.x;
								b1.y += Model.objM[m].bPt.y;
								b1.z += Model.objM[m].bPt.z;
								b2.x += Model.objM[m].bPt.x;
								b2.y += Model.objM[m].bPt.y;
								b2.z += Model.objM[m].bPt.z;

								d1 = Model.calc3D.Distance_Point_Point(A, b1);
								d2 = Model.calc3D.Distance_Point_Point(A, b2);
								fm = Model.objM[m].primData.radius;

								if (result == K_ATTACH_LITZE_METHOD) {
									// The element's end nearer the object is the attachment point;
									// on a tie topPt is used.
									if (d1 < d2) {
										B = Model.objM[m].primData.basisPt;
									} else {
										B = Model.objM[m].primData.topPt;
									}

									B = RT.TransformCoord(B);
									B.x += Model.objM[m].bPt.x;
									B.y += Model.objM[m].bPt.y;
									B.z += Model.objM[m].bPt.z;

									// Three links of different type share the same point and pair
									// (oNr, m). Each new link is assumed to be the last entry,
									// objK[lastLink].
									ok = Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, oNr, m, B.x, B.y, B.z);
									if (ok) {
										// Settings are written only if creation reported success,
										// so a failed link leaves the previous last link
										// untouched.
										Model.objK[Model.lastLink].utilization = linkUtilization.CABLE;
										Model.objK[Model.lastLink].fct = linkFunction.DEFAULT_FUNCTION;
										Model.objK[Model.lastLink].kc = kcNormLink;
									}

									ok = Model.objK[0].CreateNew_FromParameters(linkType.BEND, objectClass.OBJECT, objectClass.OBJECT, oNr, m, B.x, B.y, B.z);
									if (ok) {
										Model.objK[Model.lastLink].utilization = linkUtilization.CABLE;
										Model.objK[Model.lastLink].fct = linkFunction.DEFAULT_FUNCTION;
										Model.objK[Model.lastLink].kc = kcBendLink;
									}

									ok = Model.objK[0].CreateNew_FromParameters(linkType.TORSION, objectClass.OBJECT, objectClass.OBJECT, oNr, m, B.x, B.y, B.z);
									if (ok) {
										Model.objK[Model.lastLink].utilization = linkUtilization.CABLE;
										Model.objK[Model.lastLink].fct = linkFunction.DEFAULT_FUNCTION;
										Model.objK[Model.lastLink].kc = kcTorsLink;
									}

								} else if (result == 10) {
									if (d1 < d2) {
										B = Model.objM[m].primData.basisPt;
										B.y += fm;
										B = RT.TransformCoord(B);

										B.x += Model.objM[m].bPt.x;
										B.y += Model.objM[m].bPt.y;
										B.z += Model.objM[m].bPt.z;

										ok = Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, oNr, m, B.x, B.y, B.z);

										B = Model.objM[m].primData.basisPt;
										B.y -= fm;

										B = RT.TransformCoord(B);
										B.x += Model.objM[m].bPt.x;
										B.y += Model.objM[m].bPt.y;
										B.z += Model.objM[m].bPt.z;

										ok = Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, oNr, m, B.x, B.y, B.z);
									} else {
										B = Model.objM[m].primData.topPt;
										B.y += fm;
										B = RT.TransformCoord(B);
										B.x += Model.objM[m].bPt.x;
										B.y += Model.objM[m].bPt.y;
										B.z += Model.objM[m].bPt.z;

										ok = Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, oNr, m, B.x, B.y, B.z);

										B = Model.objM[m].primData.topPt;
										B.y -= fm;
										B = RT.TransformCoord(B);
										B.x += Model.objM[m].bPt.x;
										B.y += Model.objM[m].bPt.y;
										B.z += Model.objM[m].bPt.z;

										ok = Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, oNr, m, B.x, B.y, B.z);
									}

									Model.objK[Model.lastLink - 1].kc = kcNormLink;
									Model.objK[Model.lastLink].kc = kcNormLink;
								}
							}
						}
					}
				}
			}

			return true;
		}
	}


	/// <summary>
	/// Windows Forms form whose static methods build a flat spiral spring from cuboid elements. The
	/// form itself only holds designer setup.
	/// </summary>
	public class CreateSpringSpiral : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;


		public CreateSpringSpiral() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Builds the spiral in the plane z = nVector.pt1.z. Segment ends lie at radius 0.5 * dr *
		/// sqrt(i) and angle PI * sqrt(i) for odd i, so the radius grows by dr per full turn. di
		/// and da bound the spiral's diameter.
		/// </summary>
		public static void Type1(PointPair nVector, double di, double da, double wd, double dr, double t, double w,
					double eL, double ro, double Emodul, double G, double C1, double C2) {
			// All cuboids of this spring share the group number taken here.
			Model.lastMicrobeGroupNr++;

			bool connect = false;
			int i, M1;
			double i1, i2, phi, p1, p2, K1, K2, D1, D2;
			ext3D pta, ptb, nscr;

			nscr.x = 0; nscr.y = 0; nscr.z = 0; nscr.inUse = true;
			// Segments run from index i to i + 2 for odd i up to 9999. The first created segment
			// is not linked, and each later one is linked to the one before it.
			for (i = 1; i <= 10000; i = i + 2) {
				i1 = i;
				i2 = i + 2;
				// A segment is kept only if its start diameter dr * sqrt(i1) is at least di and
				// its end diameter dr * sqrt(i2) is at most da. For dr = 1, di = 2 and da = 4 this
				// keeps i1 = 5, 7, 9, 11, 13: five cuboids.
				if (((dr * Math.Sqrt(i1)) >= di) && ((dr * Math.Sqrt(i2)) <= da)) {
					// i * PI / sqrt(i) equals PI * sqrt(i); e.g. i = 9 gives angle 3 PI at radius
					// 1.5 * dr.
					phi = i1 * Math.PI / Math.Sqrt(i1);
					pta.x = 0.5 * dr * Math.Sqrt(i1) * Math.Sin(phi);
					pta.y = 0.5 * dr * Math.Sqrt(i1) * Math.Cos(phi);
					pta.z = nVector.pt1.z; pta.inUse = true;

					phi = i2 * Math.PI / Math.Sqrt(i2);
					ptb.x = 0.5 * dr * Math.Sqrt(i2) * Math.Sin(phi);
					ptb.y = 0.5 * dr * Math.Sqrt(i2) * Math.Cos(phi);
					ptb.z = nVector.pt1.z; ptb.inUse = true;

					// The direction of nVector is passed as the cuboid's normal; SetupGeometry
					// accepts it only if it points along z.
					nscr.x = nVector.pt2.x - nVector.pt1.x;
					nscr.y = nVector.pt2.y - nVector.pt1.y;
					nscr.z = nVector.pt2.z - nVector.pt1.z;

					// p1 is the strip's cross-section area t * w, and p2 is the segment length.
					p1 = t * w;
					p2 = Model.calc3D.Distance_Point_Point(pta, ptb);

					// K1 = E * A / L is an axial stiffness. K2 = E * (w * t^3 / 12) / L uses the
					// strip's second moment of area about its thin side. D1 and D2 are fixed
					// damping values.
					K1 = Emodul * p1 / p2;
					K2 = w * t * t * t * Emodul / (12 * p2);
					D1 = 0.1;
					D2 = 0.0;

					// die Punkte pta, ptb und nscr definieren die Lage und die Normale der rechteckigen Zelle
					CreateFederElement(pta, ptb, nscr, w, t, ro, Emodul, C1, C2, K1, K2, D1, D2, connect);

					// The new cuboid is lastMicrobe and its predecessor is assumed to be
					// lastMicrobe - 1, so nothing else may be appended between two iterations.
					if (connect) {
						M1 = Model.lastMicrobe;
						LinkFederElement(M1 - 1, M1, Emodul, K1, K2, D1, D2, w, pta, ptb, nVector);
					}

					Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;
					connect = true;
				}
			}

			// Views are refreshed once, after the whole spiral exists.
			Model.UpdateAllViews();
		}


		/// <summary>
		/// Appends one cuboid element for the segment pta-ptb and sets its material, colour and
		/// inertia. The connect parameter is not read here.
		/// </summary>
		public static void CreateFederElement(ext3D pta, ext3D ptb, ext3D nVector, double width, double thickness, double ro,
						      double Emodul, double C1, double C2, double K1, double K2, double D1, double D2, bool connect) {

			Model.FlushAllCopies();
			Model.objM.Add(new Microbe(++Model.microbeID));
			// The new element becomes the last index in objM, and lastMicrobe is updated to it.
			int oNr = Model.lastMicrobe = Model.objM.Count - 1;

			Model.objM[oNr].setupNewCuboid();
			// Overwrites the cuboid's primData, V, objSize, RT and bPt. Its return value is not
			// checked, so setup continues even when it refuses the normal.
			SetupGeometry(oNr, pta, ptb, nVector, width, thickness);

			Model.objM[oNr].ro = ro;
			// Must follow SetupGeometry, because V is computed there.
			Model.objM[oNr].M = Model.objM[oNr].V * Model.objM[oNr].ro;
			Model.objM[oNr].Emodul = Emodul;
			Model.objM[oNr].c_iActLinear = C1;
			Model.objM[oNr].c_iActQuad = C2;
			Model.objM[oNr].colorIndex = 3;
			Model.objM[oNr].SetMicrobeColor_byColorIndex(Model.objM[oNr].colorIndex);
			Model.objM[oNr].sPt.x = 0;
			Model.objM[oNr].sPt.y = 0;
			Model.objM[oNr].sPt.z = 0;

			// Trägheitsmoment Model.objM[oNr].tta berechnen:
			double xs, ys, hs, ms;
			xs = Model.objM[oNr].primData.size.x;
			ys = Model.objM[oNr].primData.size.y;
			hs = Model.objM[oNr].primData.size.z;
			ms = Model.objM[oNr].M;

			// Inertia of a solid box about its centre axes. For M = 12 and sizes 1, 2, 3, tta.x =
			// 12 * (4 + 9) / 12 = 13.
			Model.objM[oNr].tta.x = ms * (ys * ys + hs * hs) / 12;
			Model.objM[oNr].tta.y = ms * (xs * xs + hs * hs) / 12;
			Model.objM[oNr].tta.z = ms * (xs * xs + ys * ys) / 12;

			Model.objM[oNr].tta_abs = 0;
			Model.objM[oNr].tta_AutoCalc = true;

			Model.objM[oNr].name = "spring object";
			Model.objM[oNr].inUse = true;
			Model.objM[oNr].primType = primitiveType.CUBOID;

			// The object tree is updated only while that tool is open.
			if (ObjectTool.Active) {
				ObjectTool.treeView1_AddMicrobe(Model.objM[oNr].name);
			}
		}


		/// <summary>
		/// Fills the cuboid's local geometry: x is the thickness, y the segment length and z the
		/// width. It then places and rotates the cuboid about z at the segment's midpoint. It
		/// returns false, after a message box, unless nVector has nonzero z and zero x and y.
		/// </summary>
		private static bool SetupGeometry(int oNr, ext3D pta, ext3D ptb, ext3D nVector, double width, double thickness) {
			// The non-short-circuit & evaluates all three comparisons, which gives the same result
			// here as && would.
			if (!(Math.Abs(nVector.z) > 0 & nVector.x == 0 & nVector.y == 0)) {
				MessageBox.Show("error: spirals are implemented only for the x-y-plane so far");
				return false;
			}

			ext3D P1 = default, P2 = default, P3 = default, P4 = default,
				P5 = default, P6 = default, P7 = default, P8 = default, scr1;

			double xs, zs, ws, p1, p2, p3, n1;

			// All values are half-extents; the corners below sit at plus or minus each of them.
			xs = 0.5 * thickness;	// siehe primData.cs, Funktion Cuboid()
			ws = 0.5 * width;
			zs = 0.5 * Model.calc3D.Distance_Point_Point(pta, ptb);

			// zu Berechnungszwecken wird Model.objM[oNr].primData aufgesetzt
			P1.x = -xs;
			// P1 to P4 form the +z face and P5 to P8 the -z face, each in the same corner order.
			P1.y = zs;
			P1.z = ws;
			P2.x = xs;
			P2.y = zs;
			P2.z = ws;
			P3.x = xs;
			P3.y = -zs;
			P3.z = ws;
			P4.x = -xs;
			P4.y = -zs;
			P4.z = ws;
			P5.x = -xs;
			P5.y = zs;
			P5.z = -ws;
			P6.x = xs;
			P6.y = zs;
			P6.z = -ws;
			P7.x = xs;
			P7.y = -zs;
			P7.z = -ws;
			P8.x = -xs;
			P8.y = -zs;
			P8.z = -ws;

			P1.inUse = true;
			P2.inUse = true;
			P3.inUse = true;
			P4.inUse = true;
			P5.inUse = true;
			P6.inUse = true;
			P7.inUse = true;
			P8.inUse = true;

			// Eintrag in die primären Datenstrukturen
			Model.objM[oNr].primData.size.x = 2 * xs;
			// Sizes are full extents, twice the half-extents.
			Model.objM[oNr].primData.size.y = 2 * zs;
			Model.objM[oNr].primData.size.z = 2 * ws;
			// basisPt and topPt lie at the centres of the -z and +z faces, across the strip's
			// width.
			Model.objM[oNr].primData.basisPt.x = 0;
			Model.objM[oNr].primData.basisPt.y = 0;
			Model.objM[oNr].primData.basisPt.z = -ws;
			Model.objM[oNr].primData.topPt.x = 0;
			Model.objM[oNr].primData.topPt.y = 0;
			Model.objM[oNr].primData.topPt.z = ws;
			// Faces: s1 is +z, s2 is -z, s3 is -x, s4 is +x, s5 is +y and s6 is -y.
			Model.objM[oNr].primData.surface.s1.pt1 = P2;
			Model.objM[oNr].primData.surface.s1.pt2 = P1;
			Model.objM[oNr].primData.surface.s1.pt3 = P4;
			Model.objM[oNr].primData.surface.s1.pt4 = P3;
			Model.objM[oNr].primData.surface.s2.pt1 = P5;
			Model.objM[oNr].primData.surface.s2.pt2 = P6;
			Model.objM[oNr].primData.surface.s2.pt3 = P7;
			Model.objM[oNr].primData.surface.s2.pt4 = P8;
			Model.objM[oNr].primData.surface.s3.pt1 = P1;
			Model.objM[oNr].primData.surface.s3.pt2 = P5;
			Model.objM[oNr].primData.surface.s3.pt3 = P8;
			Model.objM[oNr].primData.surface.s3.pt4 = P4;
			Model.objM[oNr].primData.surface.s4.pt1 = P6;
			Model.objM[oNr].primData.surface.s4.pt2 = P2;
			Model.objM[oNr].primData.surface.s4.pt3 = P3;
			Model.objM[oNr].primData.surface.s4.pt4 = P7;
			Model.objM[oNr].primData.surface.s5.pt1 = P1;
			Model.objM[oNr].primData.surface.s5.pt2 = P2;
			Model.objM[oNr].primData.surface.s5.pt3 = P6;
			Model.objM[oNr].primData.surface.s5.pt4 = P5;
			Model.objM[oNr].primData.surface.s6.pt1 = P3;
			Model.objM[oNr].primData.surface.s6.pt2 = P4;
			Model.objM[oNr].primData.surface.s6.pt3 = P8;
			Model.objM[oNr].primData.surface.s6.pt4 = P7;

			// Each normal starts at its face's second corner and ends one unit further along that
			// face's outward axis.
			Model.objM[oNr].primData.normVector.n1.pt1 = Model.objM[oNr].primData.surface.s1.pt2;
			Model.objM[oNr].primData.normVector.n1.pt2 = Model.objM[oNr].primData.surface.s1.pt2;
			Model.objM[oNr].primData.normVector.n1.pt2.z += 1;
			Model.objM[oNr].primData.normVector.n2.pt1 = Model.objM[oNr].primData.surface.s2.pt2;
			Model.objM[oNr].primData.normVector.n2.pt2 = Model.objM[oNr].primData.surface.s2.pt2;
			Model.objM[oNr].primData.normVector.n2.pt2.z -= 1;
			Model.objM[oNr].primData.normVector.n3.pt1 = Model.objM[oNr].primData.surface.s3.pt2;
			Model.objM[oNr].primData.normVector.n3.pt2 = Model.objM[oNr].primData.surface.s3.pt2;
			Model.objM[oNr].primData.normVector.n3.pt2.x -= 1;
			Model.objM[oNr].primData.normVector.n4.pt1 = Model.objM[oNr].primData.surface.s4.pt2;
			Model.objM[oNr].primData.normVector.n4.pt2 = Model.objM[oNr].primData.surface.s4.pt2;
			Model.objM[oNr].primData.normVector.n4.pt2.x += 1;
			Model.objM[oNr].primData.normVector.n5.pt1 = Model.objM[oNr].primData.surface.s5.pt2;
			Model.objM[oNr].primData.normVector.n5.pt2 = Model.objM[oNr].primData.surface.s5.pt2;
			Model.objM[oNr].primData.normVector.n5.pt2.y += 1;
			Model.objM[oNr].primData.normVector.n6.pt1 = Model.objM[oNr].primData.surface.s6.pt2;
			Model.objM[oNr].primData.normVector.n6.pt2 = Model.objM[oNr].primData.surface.s6.pt2;
			Model.objM[oNr].primData.normVector.n6.pt2.y -= 1;

			// objSize is half the space diagonal, the distance from the centre to any corner.
			n1 = Math.Sqrt(xs * xs + zs * zs + ws * ws);
			Model.objM[oNr].objSize = n1;

			double vol = 2 * xs;
			vol *= 2 * zs;
			vol *= 2 * ws;
			Model.objM[oNr].V = vol;

			// The cuboid's reference point bPt is the segment midpoint.
			scr1.x = 0.5 * (pta.x + ptb.x);
			scr1.y = 0.5 * (pta.y + ptb.y);
			scr1.z = 0.5 * (pta.z + ptb.z);

			// The angle is taken from a point 40 percent of the way from pta to ptb.
			p1 = 0.6 * pta.x + 0.4 * ptb.x;
			p2 = 0.6 * pta.y + 0.4 * ptb.y;
			// Atan returns the same angle for (x, y) and (-x, -y), a half turn apart, which a
			// centred box cannot tell apart. With p1 = 0, the division gives an infinity, and Atan
			// returns plus or minus PI/2.
			p3 = -Math.Atan(p2 / p1);

			// RT becomes a pure z-rotation, and RT_INV is a separate inverted copy, so changing
			// one does not change the other.
			Model.objM[oNr].RT.Reset();
			Model.objM[oNr].RT.RotZ(p3);

			Model.objM[oNr].RT_INV = Model.objM[oNr].RT.Clone();
			Model.objM[oNr].RT_INV.Invert();

			Model.objM[oNr].bPt.x = scr1.x;
			Model.objM[oNr].bPt.y = scr1.y;
			Model.objM[oNr].bPt.z = scr1.z;

			return true;
		}



		/// <summary>
		/// Joins cuboids o1 and o2 at segment start pta. Two NORMAL links carry stiffness K1 and
		/// damping D1, and one bend link carries K2. Each later link is made only if the previous
		/// one succeeded.
		/// </summary>
		public static void LinkFederElement(int o1, int o2, double Emodul, double K1, double K2, double D1, double D2,
						    double width, ext3D pta, ext3D ptb, PointPair vec_bendAxis) {
			ext3D n0, n1, vf, scr;

			n0.x = 0; n0.y = 0; n0.z = 0; n0.inUse = true;
			vf = pta;
			n1.x = 0; n1.y = 0; n1.z = 0; n1.inUse = true;
			scr.x = 0; scr.y = 0; scr.z = 0; scr.inUse = true;

			// n1 comes from calc3D.VektorProdukt over pta, ptb, the origin n0 and vf = pta. It is
			// then normalised into scr.
			Model.calc3D.VektorProdukt(pta, ptb, n0, vf, ref n1);
			Model.calc3D.VektorNormalized_vn2vn(n1, ref scr);

			// Half the width along scr, so the two NORMAL links sit on either side of pta, one
			// width apart.
			double p1 = 0.5 * width * scr.x;
			double p2 = 0.5 * width * scr.y;
			double p3 = 0.5 * width * scr.z;

			ext3D pt_link1, pt_link2, delta;

			pt_link1.x = pta.x + p1;
			pt_link1.y = pta.y + p2;
			pt_link1.z = pta.z + p3;
			pt_link2.x = pta.x - p1;
			pt_link2.y = pta.y - p2;
			pt_link2.z = pta.z - p3;
			// Absolute components of the bend-axis vector select the bend link type below.
			delta.x = Math.Abs(vec_bendAxis.pt2.x - vec_bendAxis.pt1.x);
			delta.y = Math.Abs(vec_bendAxis.pt2.y - vec_bendAxis.pt1.y);
			delta.z = Math.Abs(vec_bendAxis.pt2.z - vec_bendAxis.pt1.z);

			// Spiralfeder verfügt nur über transversale Biegeflexibilität

			bool ok;
			// Defaults to x. y or z wins only if it is strictly larger than both other components,
			// e.g. delta (0, 0, 1) gives Axis 3.
			int Axis = 1;

			if ((delta.y > delta.x) && (delta.y > delta.z)) {
				Axis = 2;
			}
			if ((delta.z > delta.x) && (delta.z > delta.y)) {
				Axis = 3;
			}


			// Both NORMAL links use linkFunction.NO_FUNCTION and linkUtilization.SPRING_SPIRAL, as
			// the trailing comment says.
			ok = Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2,
								    pt_link1.x, pt_link1.y, pt_link1.z);
			if (ok) {
				Model.objK[Model.lastLink].utilization = linkUtilization.SPRING_SPIRAL;	// kein Nachbar gewünscht
				Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
				Model.objK[Model.lastLink].kc = K1;
				Model.objK[Model.lastLink].dc = D1;
			}
			if (ok) {
				ok = Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, o1, o2,
									    pt_link2.x, pt_link2.y, pt_link2.z);
				if (ok) {
					Model.objK[Model.lastLink].utilization = linkUtilization.SPRING_SPIRAL;	// kein Nachbar gewünscht
					Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
					Model.objK[Model.lastLink].kc = K1;
					Model.objK[Model.lastLink].dc = D1;
				}
			}
			if (ok) {
				// The bend link sits at pta itself and gets K2 but no damping value.
				ok = Model.objK[0].CreateNew_FromParameters(linkType.BEND, objectClass.OBJECT, objectClass.OBJECT, o1, o2,
									    pta.x, pta.y, pta.z);
				if (ok) {
					Model.objK[Model.lastLink].utilization = linkUtilization.SPRING_SPIRAL;	// kein Nachbar gewünscht
					Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
					Model.objK[Model.lastLink].kc = K2;
					// The type set at creation is replaced by the axis-specific one: x gives
					// BEND_X and z gives BEND_Z.
					switch (Axis) {
					case 1:
						Model.objK[Model.lastLink].lType = linkType.BEND_X;
						break;
					case 3:
						Model.objK[Model.lastLink].lType = linkType.BEND_Z;
						break;
					default:
						MessageBox.Show("error: unimplemented case in function LinkFederElement()");
						break;
					}
				}
			}
			if (ObjectTool.Active) {
				ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
			}
		}

		#region " Windows-Form designer generated code "

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Only a disposing call releases the designer container; base.Dispose runs in every
			// case.
			if (disposing) {
				if (!(components == null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "CreateSpringSpiral";

		}
		#endregion
	}
}
