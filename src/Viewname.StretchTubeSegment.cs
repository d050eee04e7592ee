/*
 * Draws the live preview shown while the selected object (Model.selectedObj) is being stretched in
 * the current 2D view, together with a label giving old size, change and new size in mm. First it
 * builds a box of eight corners from the object's radius and top height, transforms each by the
 * object's RT, offsets it by stretchObj_bPt and projects it to pixels. Then theViewData.viewType
 * picks which two model axes map to the screen, stretchDir picks radial (0) or X/Y/Z (1–3)
 * stretching, and Model.dirVecVertex (the grabbed corner, 1–8) picks the face that moves and where
 * the label goes. The drag from stretchStartMouse to stretchNewMouse is turned into model units,
 * reduced to a radius or a signed length along the chosen direction vector, and snapped using
 * Model.Pref_Drawing_SnapOnDistance before it is drawn. SIDE_VIEW_RIGHT, or a stretchDir outside
 * 0–3, draws nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	public partial class Viewname : Form
	{
		/// <summary>
		/// g receives all drawing; rBorder flips model y into screen y (Y = rBorder - value) in the
		/// front and left side views, while the top view uses its vertical pixel value unflipped.
		/// stretchDir 0 means radial, 1 X, 2 Y and 3 Z; any other value leaves the inner switch
		/// without drawing.
		/// </summary>
		private void Draw_primitives_3D_StretchTubeSegment(Graphics g, Pen pm, Brush bm, int rBorder, int xp, int yp, int stretchDir)
		{
			// Unprimed letters a–h hold the projected pixel coordinates of corners pt1–pt8; the
			// names ending in 1 hold the same corners after they are pushed along the stretch
			// direction.
			float xa, ya, za, xb, yb, zb, xc, yc, zc, xd, yd, zd, xe, ye, ze, xf, yf, zf, xg, yg, zg, xh, yh, zh;
			float xa1, ya1, za1, xb1, yb1, zb1, xc1, yc1, zc1, xd1, yd1, zd1, xe1, ye1, ze1, xf1, yf1, zf1, xg1, yg1, zg1, xh1, yh1, zh1;
			int j;
			// Pixel offsets of the model origin, one per axis; each view adds two of them after
			// scaling.
			long x0, y0, z0;
			// v3 stays the zero vector and serves as the start point for VectorLength; v1 first
			// holds the mouse delta and is then reused as the scratch point for circle vertices;
			// v4 receives either the projected delta or the radial corner; va–vg hold corners
			// pt2–pt8.
			ext3D v1, v3, v4, va, vb, vc, vd, ve, vf, vg;
			double dx, dy, dz, r, r0, len, g1, x, y, z;
			PointF p1 = new PointF();
			PointF p2 = new PointF();
			string str;
			// 64 segments give an angle step of 2π/64, about 0.098 rad (5.625°); the array has 65
			// slots so the last one can repeat the first and DrawLines closes the ring.
			int nSegs = 64;
			Point[] points = new Point[nSegs + 1];
			// Every preview line and ring below is drawn with pen p, which is gray at the default
			// width.
			Pen p0 = new Pen(Color.Gray);
			p0.Width = 1.0f;
			Pen p = new Pen(Color.Gray);
			// Zero vector; VectorLength(v3, v4) is therefore the plain length of v4.
			v3.x = v3.y = v3.z = 0.0;
			v3.inUse = true;
			x0 = theViewData.x0;
			y0 = theViewData.y0;
			z0 = theViewData.z0;
			// Pixels per model unit. Mouse deltas are divided by it to get model units, and model
			// offsets are multiplied by it before pixel origins are added.
			float scale = (float)((theViewData.scale * Model.ppi) / Model.inch);
			int iRef = Model.selectedObj;
			// Angle between neighbouring ring vertices.
			g1 = 2.0 * Math.PI / nSegs;
			r = 0.0;
			// snapInc is the number of snap steps per model unit and snapIncRatio is one step in
			// model units. For example, a preference of 5 gives snapInc = 2 and a step of 0.5
			// units, which the label shows as 5 mm because it multiplies by 10.
			double snapInc = 10.0 / Model.Pref_Drawing_SnapOnDistance;
			double snapIncRatio = 1.0 / snapInc;
			// The box corners are placed relative to stretchObj_bPt. The radial rings further down
			// use the object's own bPt instead.
			dx = stretchObj_bPt.x;
			dy = stretchObj_bPt.y;
			dz = stretchObj_bPt.z;
			// r0 is the half-width of the box in local x and y, and h = |topPt.z| its half-height,
			// so the box spans -h to +h in local z whatever the sign of topPt.z.
			r0 = Model.objM[iRef].primData.radius;
			double h = Math.Abs(Model.objM[iRef].primData.topPt.z);
			// pt1 is the local corner (+r0, +r0, +h). cPt.y shifts every corner's y, and the same
			// shift is applied to the ring centres later, so both stay aligned.
			v1.x = r0;
			v1.y = r0 + Model.objM[iRef].cPt.y; 
			v1.z = h;
			v1.inUse = true;
			// RT maps the local corner into the object's orientation before the base offset and
			// scaling are applied.
			v1 = Model.objM[iRef].RT.TransformCoord(v1);	//pt1
			// Each model axis gets its own pixel origin, and the view later picks two of them. The
			// int cast drops the fractional pixel (truncating toward zero) before the value is
			// stored as float.
			xa = (int)(x0 + scale * (dx + v1.x));
			ya = (int)(y0 + scale * (dy + v1.y));
			za = (int)(z0 + scale * (dz + v1.z));
			// pt2 is (-r0, +r0, +h), the next corner of the top face.
			va.x = -r0;
			va.y = r0 + Model.objM[iRef].cPt.y;
			va.z = h;
			va.inUse = true;
			va = Model.objM[iRef].RT.TransformCoord(va);	//pt2
			xb = (int)(x0 + scale * (dx + va.x));
			yb = (int)(y0 + scale * (dy + va.y));
			zb = (int)(z0 + scale * (dz + va.z));
			// pt3 is (-r0, -r0, +h).
			vb.x = -r0;
			vb.y = -r0 + Model.objM[iRef].cPt.y;
			vb.z = h;
			vb.inUse = true;
			vb = Model.objM[iRef].RT.TransformCoord(vb);	//pt3
			xc = (int)(x0 + scale * (dx + vb.x));
			yc = (int)(y0 + scale * (dy + vb.y));
			zc = (int)(z0 + scale * (dz + vb.z));
			// pt4 is (+r0, -r0, +h). Together with pt1–pt3 it completes the top face a-b-c-d.
			vc.x = r0;
			vc.y = -r0 + Model.objM[iRef].cPt.y; 
			vc.z = h;
			vc.inUse = true;
			vc = Model.objM[iRef].RT.TransformCoord(vc);	//pt4
			xd = (int)(x0 + scale * (dx + vc.x));
			yd = (int)(y0 + scale * (dy + vc.y));
			zd = (int)(z0 + scale * (dz + vc.z));
			// pt5 is (-r0, +r0, -h), directly below pt2. The bottom corners pair with the top ones
			// by shared x and y: 1 with 6, 2 with 5, 3 with 8, and 4 with 7.
			vd.x = -r0;
			vd.y = r0 + Model.objM[iRef].cPt.y;
			vd.z = -h;
			vd.inUse = true;
			vd = Model.objM[iRef].RT.TransformCoord(vd);	//pt5
			xe = (int)(x0 + scale * (dx + vd.x));
			ye = (int)(y0 + scale * (dy + vd.y));
			ze = (int)(z0 + scale * (dz + vd.z));
			// pt6 is (+r0, +r0, -h), below pt1.
			ve.x = r0;
			ve.y = r0 + Model.objM[iRef].cPt.y;
			ve.z = -h;
			ve.inUse = true;
			ve = Model.objM[iRef].RT.TransformCoord(ve);	//pt6
			xf = (int)(x0 + scale * (dx + ve.x));
			yf = (int)(y0 + scale * (dy + ve.y));
			zf = (int)(z0 + scale * (dz + ve.z));
			// pt7 is (+r0, -r0, -h), below pt4.
			vf.x = r0;
			vf.y = -r0 + Model.objM[iRef].cPt.y;
			vf.z = -h;
			vf.inUse = true;
			vf = Model.objM[iRef].RT.TransformCoord(vf);	//pt7
			xg = (int)(x0 + scale * (dx + vf.x));
			yg = (int)(y0 + scale * (dy + vf.y));
			zg = (int)(z0 + scale * (dz + vf.z));
			// pt8 is (-r0, -r0, -h), below pt3. Bottom face e-f-g-h is now complete.
			vg.x = -r0;
			vg.y = -r0 + Model.objM[iRef].cPt.y;
			vg.z = -h;
			vg.inUse = true;
			vg = Model.objM[iRef].RT.TransformCoord(vg);	//pt8
			xh = (int)(x0 + scale * (dx + vg.x));
			yh = (int)(y0 + scale * (dy + vg.y));
			zh = (int)(z0 + scale * (dz + vg.z));

			// Only the front, top and left side views draw anything.
			switch (theViewData.viewType)
			{
				// Front view: screen X maps to model x, and screen Y (which grows downward) maps
				// to model y with its sign negated. For example, a drag of 38 px right and 19 px
				// down at scale 19 gives v1 = (2, -1, 0).
				case viewDirection.FRONT_VIEW:
					v1.x = (stretchNewMouse.X - stretchStartMouse.X) / scale;
					v1.y = -(float)(stretchNewMouse.Y - stretchStartMouse.Y) / scale;
					v1.z = 0.0;	v1.inUse = true;
					// v4 starts at zero for the radial branch, which fills only its x and y.
					v4.x = v4.y = v4.z = 0.0;	v4.inUse = true;
					switch (stretchDir){
						// Radial stretching needs Model.dirVecR to be active; otherwise nothing is
						// drawn for this drag.
						case 0: //radial
							if (Model.dirVecR.inUse == false) break;
							r0 = Model.objM[iRef].primData.radius;
							// Takes the grabbed corner's local x and y; z is left at zero because
							// paired top and bottom corners share x and y. A vertex outside 1–8
							// ends the method with nothing drawn.
							switch (Model.dirVecVertex) {
								case 1:
								case 6:
									v4.x = r0;
									v4.y = r0;
									break;
								case 2:
								case 5:
									v4.x = -r0;
									v4.y = r0;
									break;
								case 3:
								case 8:
									v4.x = -r0;
									v4.y = -r0;
									break;
								case 4:
								case 7:
									v4.x = r0;
									v4.y = -r0;
									break;
								default:
									return;
							}
							// Every vertex that survived the first switch enters this block, so
							// all eight corners take the same radial path.
							switch (Model.dirVecVertex)
							{
								case 1:
								case 2:
								case 3:
								case 4:
								case 5:
								case 6:
								case 7:
								case 8:
									{
										// The grabbed corner is rotated by RT and moved by the
										// drag, and r is its distance from the axis in the view
										// plane (x and y here). If RT leaves the point unchanged,
										// r0 = 1 and the drag is (0.5, 0), this gives r = √(1.5² +
										// 1²) ≈ 1.80; with no drag it gives √2·r0 ≈ 1.414.
										v4 = Model.objM[iRef].RT.TransformCoord(v4);
										r = Math.Sqrt((v4.x + v1.x) * (v4.x + v1.x) + (v4.y + v1.y) * (v4.y + v1.y));
										// Bottom ring centre is basisPt, with the same cPt.y shift
										// that the box corners received.
										x = Model.objM[iRef].primData.basisPt.x;
										y = Model.objM[iRef].primData.basisPt.y + Model.objM[iRef].cPt.y;
										z = Model.objM[iRef].primData.basisPt.z;
										// Each ring vertex is laid out in the local x-y plane at
										// the centre's z, rotated by RT and offset by the object's
										// bPt. r must already be computed here, because this loop
										// overwrites v1 and with it the mouse delta.
										for (j = 0; j < nSegs; j++)
										{
											v1.x = x + r * Math.Cos(j * g1);
											v1.y = y + r * Math.Sin(j * g1);
											v1.z = z;
											v1.inUse = true;
											v1 = Model.objM[iRef].RT.TransformCoord(v1);
											v1.x += Model.objM[iRef].bPt.x;
											v1.y += Model.objM[iRef].bPt.y;
											v1.z += Model.objM[iRef].bPt.z;
											points[j].X = (int)(x0 + scale * v1.x);
											// Front-view projection flips y against rBorder so
											// that model +y points up on screen.
											points[j].Y = (int)(rBorder - (y0 + scale * v1.y));
										}
										// Repeating the first point closes the ring in DrawLines.
										points[nSegs] = points[0];
										g.DrawLines(p, points);
										// Top ring uses the same radius r, centred on topPt.
										x = Model.objM[iRef].primData.topPt.x;
										y = Model.objM[iRef].primData.topPt.y + Model.objM[iRef].cPt.y;
										z = Model.objM[iRef].primData.topPt.z;
										for (j = 0; j < nSegs; j++)
										{
											v1.x = x + r * Math.Cos(j * g1);
											v1.y = y + r * Math.Sin(j * g1);
											v1.z = z;
											v1.inUse = true;
											v1 = Model.objM[iRef].RT.TransformCoord(v1);
											v1.x += Model.objM[iRef].bPt.x;
											v1.y += Model.objM[iRef].bPt.y;
											v1.z += Model.objM[iRef].bPt.z;
											points[j].X = (int)(x0 + scale * v1.x);
											points[j].Y = (int)(rBorder - (y0 + scale * v1.y));
										}
										points[nSegs] = points[0];
										g.DrawLines(p, points);
										// The radial label sits 6 px right of and 20 px above the
										// current cursor position.
										p1.X = stretchNewMouse.X + 6;
										p1.Y = stretchNewMouse.Y - 20;
										int rot = 0;
										// len is the change in radius. It is snapped so that the
										// total r0 + len is a whole number of steps. For example,
										// with step 0.5, r = 1.80 and r0 = 1: 2 × 1.80 = 3.6
										// rounds to 4, giving 2.0, so len = 1.0. The rings
										// themselves stay at the unsnapped r. Math.Round sends
										// exact midpoints to the even neighbour.
										len = r - r0;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										// All three values are multiplied by 10 and shown as mm.
										// The sign picks the "+" or "-" form so the middle number
										// is never negative; for example, r0 = 1 and len = -0.25
										// gives "10.00 - 2.50 = 7.50 mm".
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * r0), (float)(10 * len), (float)(10 * (r0 + len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * r0), (float)(-10 * len), (float)(10 * (r0 + len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
										break;
									}
							}
							break;
						// X stretching needs Model.dirVecX to be active.
						case 1:	//X
							if (Model.dirVecX.inUse == false) break;
							v4.x = v4.y = v4.z = 0.0; v4.inUse = true;
							// The drag is projected onto dirVecX into v4, and VectorLength from
							// the origin gives its magnitude. A negative return from
							// ProjectVectorToVector_2 makes len negative, i.e. a shrink.
							j = Model.calc3D.ProjectVectorToVector_2(v1, Model.dirVecX, ref v4);
							len = Model.calc3D.VectorLength(v3, v4);
							if (j < 0) len = -len;
							// Corners 1, 4, 6 and 7 (a, d, g, f) all have local x = +r0; corners
							// 2, 3, 5 and 8 form the -r0 face. Any other vertex matches neither
							// case and draws nothing.
							switch (Model.dirVecVertex)
							{
								case 1:
								case 4:
								case 6:
								case 7:
									{
										// The X size is the base that is snapped and reported. The
										// snap is the same as in the radial case, but applied to
										// size.x + len.
										r0 = Model.objM[iRef].primData.size.x;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										// Each corner of the grabbed face is pushed on screen by
										// len along dirVecX, using only the x and y parts that
										// this view shows. For example, len = 0.5, scale = 20 and
										// dirVecX = (1, 0, 0) moves each corner 10 px right.
										xa1 = (float)(xa + scale * len * Model.dirVecX.x);
										ya1 = (float)(ya + scale * len * Model.dirVecX.y);
										xd1 = (float)(xd + scale * len * Model.dirVecX.x);
										yd1 = (float)(yd + scale * len * Model.dirVecX.y);
										xg1 = (float)(xg + scale * len * Model.dirVecX.x);
										yg1 = (float)(yg + scale * len * Model.dirVecX.y);
										xf1 = (float)(xf + scale * len * Model.dirVecX.x);
										yf1 = (float)(yf + scale * len * Model.dirVecX.y);
										// Four lines join the old corners to the moved ones; the
										// next four outline the moved face. Every y is flipped
										// against rBorder.
										g.DrawLine(p, xa, rBorder - ya, xa1, rBorder - ya1);
										g.DrawLine(p, xd, rBorder - yd, xd1, rBorder - yd1);
										g.DrawLine(p, xg, rBorder - yg, xg1, rBorder - yg1);
										g.DrawLine(p, xf, rBorder - yf, xf1, rBorder - yf1);
										g.DrawLine(p, xa1, rBorder - ya1, xd1, rBorder - yd1);
										g.DrawLine(p, xd1, rBorder - yd1, xg1, rBorder - yg1);
										g.DrawLine(p, xg1, rBorder - yg1, xf1, rBorder - yf1);
										g.DrawLine(p, xf1, rBorder - yf1, xa1, rBorder - ya1);
										// The label follows the grabbed corner's new position with
										// the same 6 px / 20 px offset used by the radial label.
										switch (Model.dirVecVertex) {
											case 1: p1.X = xa1 + 6f; p1.Y = rBorder - ya1 - 20f; break;
											case 4: p1.X = xd1 + 6f; p1.Y = rBorder - yd1 - 20f; break;
											case 6: p1.X = xf1 + 6f; p1.Y = rBorder - yf1 - 20f; break;
											case 7: p1.X = xg1 + 6f; p1.Y = rBorder - yg1 - 20f; break;
										}
										int rot = 0;
										// p2 is reset to the origin before it is passed to
										// Draw_primitives_3D_DrawString with rotation 0.
										p2.X = 0.0f; p2.Y = 0.0f;
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
										break;
									}
								// The opposite face, local x = -r0, moves by the same snapped len.
								case 2:
								case 3:
								case 5:
								case 8:
									{
										// Same base and snap as the +x face. Only the four corners
										// b, c, h and e are moved.
										r0 = Model.objM[iRef].primData.size.x;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										xb1 = (float)(xb + scale * len * Model.dirVecX.x);
										yb1 = (float)(yb + scale * len * Model.dirVecX.y);
										xc1 = (float)(xc + scale * len * Model.dirVecX.x);
										yc1 = (float)(yc + scale * len * Model.dirVecX.y);
										xh1 = (float)(xh + scale * len * Model.dirVecX.x);
										yh1 = (float)(yh + scale * len * Model.dirVecX.y);
										xe1 = (float)(xe + scale * len * Model.dirVecX.x);
										ye1 = (float)(ye + scale * len * Model.dirVecX.y);
										// Connectors and outline for the -x face, drawn in the
										// same order as for the +x face.
										g.DrawLine(p, xb, rBorder - yb, xb1, rBorder - yb1);
										g.DrawLine(p, xc, rBorder - yc, xc1, rBorder - yc1);
										g.DrawLine(p, xh, rBorder - yh, xh1, rBorder - yh1);
										g.DrawLine(p, xe, rBorder - ye, xe1, rBorder - ye1);
										g.DrawLine(p, xb1, rBorder - yb1, xc1, rBorder - yc1);
										g.DrawLine(p, xc1, rBorder - yc1, xh1, rBorder - yh1);
										g.DrawLine(p, xh1, rBorder - yh1, xe1, rBorder - ye1);
										g.DrawLine(p, xe1, rBorder - ye1, xb1, rBorder - yb1);
										switch (Model.dirVecVertex) {
											case 2: p1.X = xb1 + 6f; p1.Y = rBorder - yb1 - 20f; break;
											case 3: p1.X = xc1 + 6f; p1.Y = rBorder - yc1 - 20f; break;
											case 5: p1.X = xe1 + 6f; p1.Y = rBorder - ye1 - 20f; break;
											case 8: p1.X = xh1 + 6f; p1.Y = rBorder - yh1 - 20f; break;
										}
										int rot = 0;
										p2.X = 0.0f; p2.Y = 0.0f;
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
										break;
									}
							}
							break;
						// Y stretching needs Model.dirVecY to be active; the projected length gets
						// its sign the same way as in the X case.
						case 2:	//y
							if (Model.dirVecY.inUse == false) break;
							v4.x = v4.y = v4.z = 0.0; v4.inUse = true;
							j = Model.calc3D.ProjectVectorToVector_2(v1, Model.dirVecY, ref v4);
							len = Model.calc3D.VectorLength(v3, v4);
							if (j < 0) len = -len;
							// Corners 1, 2, 5 and 6 (a, b, e, f) lie on the local +r0 side in y;
							// corners 3, 4, 7 and 8 (c, d, g, h) lie on the -r0 side.
							switch (Model.dirVecVertex) {
								case 1:
								case 2:
								case 5:
								case 6: {
										// size.y is the base that the snapped total is measured
										// from.
										r0 = Model.objM[iRef].primData.size.y;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										// The shift uses the x and y parts of dirVecY, because
										// those are the front view's screen axes.
										xa1 = (float)(xa + scale * len * Model.dirVecY.x);
										ya1 = (float)(ya + scale * len * Model.dirVecY.y);
										xb1 = (float)(xb + scale * len * Model.dirVecY.x);
										yb1 = (float)(yb + scale * len * Model.dirVecY.y);
										xe1 = (float)(xe + scale * len * Model.dirVecY.x);
										ye1 = (float)(ye + scale * len * Model.dirVecY.y);
										xf1 = (float)(xf + scale * len * Model.dirVecY.x);
										yf1 = (float)(yf + scale * len * Model.dirVecY.y);
										g.DrawLine(p, xa, rBorder - ya, xa1, rBorder - ya1);
										g.DrawLine(p, xb, rBorder - yb, xb1, rBorder - yb1);
										g.DrawLine(p, xe, rBorder - ye, xe1, rBorder - ye1);
										g.DrawLine(p, xf, rBorder - yf, xf1, rBorder - yf1);
										g.DrawLine(p, xa1, rBorder - ya1, xb1, rBorder - yb1);
										g.DrawLine(p, xb1, rBorder - yb1, xe1, rBorder - ye1);
										g.DrawLine(p, xe1, rBorder - ye1, xf1, rBorder - yf1);
										g.DrawLine(p, xf1, rBorder - yf1, xa1, rBorder - ya1);
										// The label is anchored to whichever of the four moved
										// corners was grabbed.
										switch (Model.dirVecVertex) {
											case 1: p1.X = xa1 + 6f; p1.Y = rBorder - ya1 - 20f; break;
											case 2: p1.X = xb1 + 6f; p1.Y = rBorder - yb1 - 20f; break;
											case 5: p1.X = xe1 + 6f; p1.Y = rBorder - ye1 - 20f; break;
											case 6: p1.X = xf1 + 6f; p1.Y = rBorder - yf1 - 20f; break;
										}
										int rot = 0;
										p2.X = 0.0f; p2.Y = 0.0f;
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
										break;
									}
								case 3:
								case 4:
								case 7:
								case 8: {
										// The -y face is pushed by the same snapped len along
										// dirVecY.
										r0 = Model.objM[iRef].primData.size.y;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										xc1 = (float)(xc + scale * len * Model.dirVecY.x);
										yc1 = (float)(yc + scale * len * Model.dirVecY.y);
										xd1 = (float)(xd + scale * len * Model.dirVecY.x);
										yd1 = (float)(yd + scale * len * Model.dirVecY.y);
										xg1 = (float)(xg + scale * len * Model.dirVecY.x);
										yg1 = (float)(yg + scale * len * Model.dirVecY.y);
										xh1 = (float)(xh + scale * len * Model.dirVecY.x);
										yh1 = (float)(yh + scale * len * Model.dirVecY.y);
										// Old-to-new connectors, then the outline of the moved
										// c-d-g-h face.
										g.DrawLine(p, xc, rBorder - yc, xc1, rBorder - yc1);
										g.DrawLine(p, xd, rBorder - yd, xd1, rBorder - yd1);
										g.DrawLine(p, xg, rBorder - yg, xg1, rBorder - yg1);
										g.DrawLine(p, xh, rBorder - yh, xh1, rBorder - yh1);
										g.DrawLine(p, xc1, rBorder - yc1, xd1, rBorder - yd1);
										g.DrawLine(p, xd1, rBorder - yd1, xg1, rBorder - yg1);
										g.DrawLine(p, xg1, rBorder - yg1, xh1, rBorder - yh1);
										g.DrawLine(p, xh1, rBorder - yh1, xc1, rBorder - yc1);
										switch (Model.dirVecVertex) {
											case 3: p1.X = xc1 + 6f; p1.Y = rBorder - yc1 - 20f; break;
											case 4: p1.X = xd1 + 6f; p1.Y = rBorder - yd1 - 20f; break;
											case 7: p1.X = xg1 + 6f; p1.Y = rBorder - yg1 - 20f; break;
											case 8: p1.X = xh1 + 6f; p1.Y = rBorder - yh1 - 20f; break;
										}
										int rot = 0;
										p2.X = 0.0f; p2.Y = 0.0f;
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
										break;
									}
							}
							break;
						// Z stretching needs Model.dirVecZ to be active. Corners 1–4 form the top
						// face (+h) and corners 5–8 the bottom face (-h).
						case 3:	//z
							if (Model.dirVecZ.inUse == false) break;
							v4.x = v4.y = v4.z = 0.0; v4.inUse = true;
							j = Model.calc3D.ProjectVectorToVector_2(v1, Model.dirVecZ, ref v4);
							len = Model.calc3D.VectorLength(v3, v4);
							if (j < 0) len = -len;
							switch (Model.dirVecVertex) {
								case 1:
								case 2:
								case 3:
								case 4:
									{
										// size.z is the base for the snapped total along Z.
										r0 = Model.objM[iRef].primData.size.z;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										xa1 = (float)(xa + scale * len * Model.dirVecZ.x);
										ya1 = (float)(ya + scale * len * Model.dirVecZ.y);
										xb1 = (float)(xb + scale * len * Model.dirVecZ.x);
										yb1 = (float)(yb + scale * len * Model.dirVecZ.y);
										xc1 = (float)(xc + scale * len * Model.dirVecZ.x);
										yc1 = (float)(yc + scale * len * Model.dirVecZ.y);
										xd1 = (float)(xd + scale * len * Model.dirVecZ.x);
										yd1 = (float)(yd + scale * len * Model.dirVecZ.y);
										// In the front view only the moved top face is outlined;
										// no lines are drawn back to the old corners.
										g.DrawLine(p, xa1, rBorder - ya1, xb1, rBorder - yb1);
										g.DrawLine(p, xb1, rBorder - yb1, xc1, rBorder - yc1);
										g.DrawLine(p, xc1, rBorder - yc1, xd1, rBorder - yd1);
										g.DrawLine(p, xd1, rBorder - yd1, xa1, rBorder - ya1);
										// Centre of the moved face in pixels, taken as the mean of
										// its four shifted corners (y still unflipped). For
										// example, x values 10, 30, 30, 10 give 20.
										x = 0.25 * (xa1 + xb1 + xc1 + xd1);
										y = 0.25 * (ya1 + yb1 + yc1 + yd1);
										// The primData.radius ring is laid out in the local x-y
										// plane, rotated by RT and scaled around that pixel
										// centre. No bPt is added because the centre already
										// includes the origin and base offsets.
										r = Model.objM[iRef].primData.radius;
										for (j = 0; j < nSegs; j++)
										{
											v1.x = r * Math.Cos(j * g1);
											v1.y = r * Math.Sin(j * g1);
											v1.z = 0;
											v1.inUse = true;
											v1 = Model.objM[iRef].RT.TransformCoord(v1);
											points[j].X = (int)(x + scale * v1.x);
											points[j].Y = (int)(rBorder - (y + scale * v1.y));
										}
										// Closing point for the radius ring.
										points[nSegs] = points[0];
										g.DrawLines(p, points);
										// A second ring is drawn the same way with
										// primData.radius2.
										r = Model.objM[iRef].primData.radius2;
										for (j = 0; j < nSegs; j++)
										{
											v1.x = r * Math.Cos(j * g1);
											v1.y = r * Math.Sin(j * g1);
											v1.z = 0;
											v1.inUse = true;
											v1 = Model.objM[iRef].RT.TransformCoord(v1);
											points[j].X = (int)(x + scale * v1.x);
											points[j].Y = (int)(rBorder - (y + scale * v1.y));
										}
										points[nSegs] = points[0];
										g.DrawLines(p, points);
										// Label anchored at the grabbed top corner after the move.
										switch (Model.dirVecVertex) {
											case 1: p1.X = xa1 + 6f; p1.Y = rBorder - ya1 - 20f; break;
											case 2: p1.X = xb1 + 6f; p1.Y = rBorder - yb1 - 20f; break;
											case 3: p1.X = xc1 + 6f; p1.Y = rBorder - yc1 - 20f; break;
											case 4: p1.X = xd1 + 6f; p1.Y = rBorder - yd1 - 20f; break;
										}
										int rot = 0;
										p2.X = 0.0f; p2.Y = 0.0f;
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
										break;
									}
								// The bottom face e-f-g-h moves instead; its rings are centred on
								// the mean of its four shifted corners.
								case 5:
								case 6:
								case 7:
								case 8:	{
										r0 = Model.objM[iRef].primData.size.z;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										xe1 = (float)(xe + scale * len * Model.dirVecZ.x);
										ye1 = (float)(ye + scale * len * Model.dirVecZ.y);
										xf1 = (float)(xf + scale * len * Model.dirVecZ.x);
										yf1 = (float)(yf + scale * len * Model.dirVecZ.y);
										xg1 = (float)(xg + scale * len * Model.dirVecZ.x);
										yg1 = (float)(yg + scale * len * Model.dirVecZ.y);
										xh1 = (float)(xh + scale * len * Model.dirVecZ.x);
										yh1 = (float)(yh + scale * len * Model.dirVecZ.y);
										// As with the top face in this view, only the moved
										// outline is drawn, with no connectors.
										g.DrawLine(p, xe1, rBorder - ye1, xf1, rBorder - yf1);
										g.DrawLine(p, xf1, rBorder - yf1, xg1, rBorder - yg1);
										g.DrawLine(p, xg1, rBorder - yg1, xh1, rBorder - yh1);
										g.DrawLine(p, xh1, rBorder - yh1, xe1, rBorder - ye1);
										// Pixel centre of the moved bottom face; the rings below
										// are placed around it.
										x = 0.25 * (xe1 + xf1 + xg1 + xh1);
										y = 0.25 * (ye1 + yf1 + yg1 + yh1);
										r = Model.objM[iRef].primData.radius;
										for (j = 0; j < nSegs; j++)
										{
											v1.x = r * Math.Cos(j * g1);
											v1.y = r * Math.Sin(j * g1);
											v1.z = 0;
											v1.inUse = true;
											v1 = Model.objM[iRef].RT.TransformCoord(v1);
											points[j].X = (int)(x + scale * v1.x);
											points[j].Y = (int)(rBorder - (y + scale * v1.y));
										}
										points[nSegs] = points[0];
										g.DrawLines(p, points);
										// Second ring, primData.radius2, around the same centre.
										r = Model.objM[iRef].primData.radius2;
										for (j = 0; j < nSegs; j++)
										{
											v1.x = r * Math.Cos(j * g1);
											v1.y = r * Math.Sin(j * g1);
											v1.z = 0;
											v1.inUse = true;
											v1 = Model.objM[iRef].RT.TransformCoord(v1);
											points[j].X = (int)(x + scale * v1.x);
											points[j].Y = (int)(rBorder - (y + scale * v1.y));
										}
										points[nSegs] = points[0];
										g.DrawLines(p, points);
										// Label at the grabbed bottom corner's new position.
										switch (Model.dirVecVertex) {
											case 5: p1.X = xe1+6f; p1.Y = rBorder-ye1-20f; break;
											case 6: p1.X = xf1+6f; p1.Y = rBorder-yf1-20f; break;
											case 7: p1.X = xg1+6f; p1.Y = rBorder-yg1-20f; break;
											case 8: p1.X = xh1+6f; p1.Y = rBorder-yh1-20f; break;
										}
										int rot = 0;
										p2.X = 0.0f; p2.Y = 0.0f;
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
									break;
									}
							}
							break;
					}
					break;
				// Top view: screen X maps to model x and screen Y maps to model z without
				// negation; y is zero. For example, a drag of 20 px right and 40 px down at scale
				// 20 gives v1 = (1, 0, 2).
				case viewDirection.TOP_VIEW:
					v1.x = (stretchNewMouse.X - stretchStartMouse.X) / scale;
					v1.y = 0.0;
					v1.z = (stretchNewMouse.Y - stretchStartMouse.Y) / scale;
					v1.inUse = true;
					v4.x = v4.y = v4.z = 0.0;	v4.inUse = true;
					switch (stretchDir){
						case 0: //radial
							// Radial stretching in the top view follows the same corner choice as
							// in the front view.
							if (Model.dirVecR.inUse == false) break;
							r0 = Model.objM[iRef].primData.radius;
							// Same vertex-to-corner pairing as the front view; a vertex outside
							// 1–8 returns without drawing.
							switch (Model.dirVecVertex) {
								case 1:
								case 6:
									v4.x = r0;
									v4.y = r0;
									break;
								case 2:
								case 5:
									v4.x = -r0;
									v4.y = r0;
									break;
								case 3:
								case 8:
									v4.x = -r0;
									v4.y = -r0;
									break;
								case 4:
								case 7:
									v4.x = r0;
									v4.y = -r0;
									break;
								default:
									return;
							}
							switch (Model.dirVecVertex)
							{
								case 1:
								case 2:
								case 3:
								case 4:
								case 5:
								case 6:
								case 7:
								case 8:
									{
										// Here r is measured in the x-z plane, the plane this view
										// shows. It is computed before the loops reuse v1.
										v4 = Model.objM[iRef].RT.TransformCoord(v4);
										r = Math.Sqrt((v4.x + v1.x) * (v4.x + v1.x) + (v4.z + v1.z) * (v4.z + v1.z));
										x = Model.objM[iRef].primData.basisPt.x;
										y = Model.objM[iRef].primData.basisPt.y + Model.objM[iRef].cPt.y;
										z = Model.objM[iRef].primData.basisPt.z;
										// Rings are built exactly as in the front view but
										// projected onto x and z.
										for (j = 0; j < nSegs; j++)
										{
											v1.x = x + r * Math.Cos(j * g1);
											v1.y = y + r * Math.Sin(j * g1);
											v1.z = z;
											v1.inUse = true;
											v1 = Model.objM[iRef].RT.TransformCoord(v1);
											v1.x += Model.objM[iRef].bPt.x;
											v1.y += Model.objM[iRef].bPt.y;
											v1.z += Model.objM[iRef].bPt.z;
											points[j].X = (int)(x0 + scale * v1.x);
											// Top-view projection uses z0 + scale·z directly, with
											// no rBorder flip.
											points[j].Y = (int)(z0 + scale * v1.z);
										}
										points[nSegs] = points[0];
										g.DrawLines(p, points);
										x = Model.objM[iRef].primData.topPt.x;
										y = Model.objM[iRef].primData.topPt.y + Model.objM[iRef].cPt.y;
										z = Model.objM[iRef].primData.topPt.z;
										// Top ring, projected the same way with the same r.
										for (j = 0; j < nSegs; j++)
										{
											v1.x = x + r * Math.Cos(j * g1);
											v1.y = y + r * Math.Sin(j * g1);
											v1.z = z;
											v1.inUse = true;
											v1 = Model.objM[iRef].RT.TransformCoord(v1);
											v1.x += Model.objM[iRef].bPt.x;
											v1.y += Model.objM[iRef].bPt.y;
											v1.z += Model.objM[iRef].bPt.z;
											points[j].X = (int)(x0 + scale * v1.x);
											points[j].Y = (int)(z0 + scale * v1.z);
										}
										points[nSegs] = points[0];
										g.DrawLines(p, points);
										// Label again sits 6 px right of and 20 px above the
										// cursor.
										p1.X = stretchNewMouse.X + 6;
										p1.Y = stretchNewMouse.Y - 20;
										int rot = 0;
										// Same snapping and label format as the front-view radial
										// label.
										len = r - r0;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
										break;
									}
							}
							break;
						// X stretching in the top view uses the x and z parts of dirVecX.
						case 1:	//X
							if (Model.dirVecX.inUse == false) break;
							v4.x = v4.y = v4.z = 0.0; v4.inUse = true;
							j = Model.calc3D.ProjectVectorToVector_2(v1, Model.dirVecX, ref v4);
							len = Model.calc3D.VectorLength(v3, v4);
							if (j < 0) len = -len;
							// Corners 1, 4, 6 and 7 form the +x face; corners 2, 3, 5 and 8 the -x
							// face.
							switch (Model.dirVecVertex)
							{
								case 1:
								case 4:
								case 6:
								case 7:
									{
										r0 = Model.objM[iRef].primData.size.x;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										// Each corner of the grabbed face is pushed by len along
										// dirVecX in x and z pixels.
										xa1 = (float)(xa + scale * len * Model.dirVecX.x);
										za1 = (float)(za + scale * len * Model.dirVecX.z);
										xd1 = (float)(xd + scale * len * Model.dirVecX.x);
										zd1 = (float)(zd + scale * len * Model.dirVecX.z);
										xg1 = (float)(xg + scale * len * Model.dirVecX.x);
										zg1 = (float)(zg + scale * len * Model.dirVecX.z);
										xf1 = (float)(xf + scale * len * Model.dirVecX.x);
										zf1 = (float)(zf + scale * len * Model.dirVecX.z);
										// Connectors and moved outline drawn with raw z pixels as
										// screen Y.
										g.DrawLine(p, xa, za, xa1, za1);
										g.DrawLine(p, xd, zd, xd1, zd1);
										g.DrawLine(p, xg, zg, xg1, zg1);
										g.DrawLine(p, xf, zf, xf1, zf1);
										g.DrawLine(p, xa1, za1, xd1, zd1);
										g.DrawLine(p, xd1, zd1, xg1, zg1);
										g.DrawLine(p, xg1, zg1, xf1, zf1);
										g.DrawLine(p, xf1, zf1, xa1, za1);
										// Label anchored at the grabbed corner's moved position,
										// without a y flip.
										switch (Model.dirVecVertex){
											case 1: p1.X = xa1 + 6f; p1.Y = za1 - 20f; break;
											case 4: p1.X = xd1 + 6f; p1.Y = zd1 - 20f; break;
											case 6: p1.X = xf1 + 6f; p1.Y = zf1 - 20f; break;
											case 7: p1.X = xg1 + 6f; p1.Y = zg1 - 20f; break;
										}
										int rot = 0;
										p2.X = 0.0f; p2.Y = 0.0f;
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
										break;
									}
								case 2:
								case 3:
								case 5:
								case 8:
									{
										// The -x face moves by the same snapped len.
										r0 = Model.objM[iRef].primData.size.x;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										xb1 = (float)(xb + scale * len * Model.dirVecX.x);
										zb1 = (float)(zb + scale * len * Model.dirVecX.z);
										xc1 = (float)(xc + scale * len * Model.dirVecX.x);
										zc1 = (float)(zc + scale * len * Model.dirVecX.z);
										xh1 = (float)(xh + scale * len * Model.dirVecX.x);
										zh1 = (float)(zh + scale * len * Model.dirVecX.z);
										xe1 = (float)(xe + scale * len * Model.dirVecX.x);
										ze1 = (float)(ze + scale * len * Model.dirVecX.z);
										// Connectors and outline for the b-c-h-e face.
										g.DrawLine(p, xb, zb, xb1, zb1);
										g.DrawLine(p, xc, zc, xc1, zc1);
										g.DrawLine(p, xh, zh, xh1, zh1);
										g.DrawLine(p, xe, ze, xe1, ze1);
										g.DrawLine(p, xb1, zb1, xc1, zc1);
										g.DrawLine(p, xc1, zc1, xh1, zh1);
										g.DrawLine(p, xh1, zh1, xe1, ze1);
										g.DrawLine(p, xe1, ze1, xb1, zb1);
										switch (Model.dirVecVertex){
											case 2: p1.X = xb1 + 6f; p1.Y = zb1 - 20f; break;
											case 3: p1.X = xc1 + 6f; p1.Y = zc1 - 20f; break;
											case 5: p1.X = xe1 + 6f; p1.Y = ze1 - 20f; break;
											case 8: p1.X = xh1 + 6f; p1.Y = zh1 - 20f; break;
										}
										int rot = 0;
										p2.X = 0.0f; p2.Y = 0.0f;
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
										break;
									}
							}
							break;
						// Y stretching in the top view; the shift uses the x and z parts of
						// dirVecY.
						case 2:	//y
							if (Model.dirVecY.inUse == false) break;
							v4.x = v4.y = v4.z = 0.0; v4.inUse = true;
							j = Model.calc3D.ProjectVectorToVector_2(v1, Model.dirVecY, ref v4);
							len = Model.calc3D.VectorLength(v3, v4);
							if (j < 0) len = -len;
							// Corners 1, 2, 5 and 6 form the +y face; corners 3, 4, 7 and 8 the -y
							// face.
							switch (Model.dirVecVertex)
							{
								case 1:
								case 2:
								case 5:
								case 6: {
										r0 = Model.objM[iRef].primData.size.y;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										// With dirVecY = (0, 1, 0) these shifts are zero, so the
										// moved face lands on the old corners in this view.
										xa1 = (float)(xa + scale * len * Model.dirVecY.x);
										za1 = (float)(za + scale * len * Model.dirVecY.z);
										xb1 = (float)(xb + scale * len * Model.dirVecY.x);
										zb1 = (float)(zb + scale * len * Model.dirVecY.z);
										xe1 = (float)(xe + scale * len * Model.dirVecY.x);
										ze1 = (float)(ze + scale * len * Model.dirVecY.z);
										xf1 = (float)(xf + scale * len * Model.dirVecY.x);
										zf1 = (float)(zf + scale * len * Model.dirVecY.z);
										g.DrawLine(p, xa, za, xa1, za1);
										g.DrawLine(p, xb, zb, xb1, zb1);
										g.DrawLine(p, xe, ze, xe1, ze1);
										g.DrawLine(p, xf, zf, xf1, zf1);
										g.DrawLine(p, xa1, za1, xb1, zb1);
										g.DrawLine(p, xb1, zb1, xe1, ze1);
										g.DrawLine(p, xe1, ze1, xf1, zf1);
										g.DrawLine(p, xf1, zf1, xa1, za1);
										// Label position uses unflipped z pixels for screen Y.
										switch (Model.dirVecVertex){
											case 1: p1.X = xa1 + 6f; p1.Y = za1 - 20f; break;
											case 2: p1.X = xb1 + 6f; p1.Y = zb1 - 20f; break;
											case 5: p1.X = xe1 + 6f; p1.Y = ze1 - 20f; break;
											case 6: p1.X = xf1 + 6f; p1.Y = zf1 - 20f; break;
										}
										int rot = 0;
										p2.X = 0.0f; p2.Y = 0.0f;
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
										break;
									}
								case 3:
								case 4:
								case 7:
								case 8: {
										// The -y face, corners c, d, g and h, moves by the snapped
										// len.
										r0 = Model.objM[iRef].primData.size.y;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										xc1 = (float)(xc + scale * len * Model.dirVecY.x);
										zc1 = (float)(zc + scale * len * Model.dirVecY.z);
										xd1 = (float)(xd + scale * len * Model.dirVecY.x);
										zd1 = (float)(zd + scale * len * Model.dirVecY.z);
										xg1 = (float)(xg + scale * len * Model.dirVecY.x);
										zg1 = (float)(zg + scale * len * Model.dirVecY.z);
										xh1 = (float)(xh + scale * len * Model.dirVecY.x);
										zh1 = (float)(zh + scale * len * Model.dirVecY.z);
										// Connectors and outline for the moved c-d-g-h face.
										g.DrawLine(p, xc, zc, xc1, zc1);
										g.DrawLine(p, xd, zd, xd1, zd1);
										g.DrawLine(p, xg, zg, xg1, zg1);
										g.DrawLine(p, xh, zh, xh1, zh1);
										g.DrawLine(p, xc1, zc1, xd1, zd1);
										g.DrawLine(p, xd1, zd1, xg1, zg1);
										g.DrawLine(p, xg1, zg1, xh1, zh1);
										g.DrawLine(p, xh1, zh1, xc1, zc1);
										switch (Model.dirVecVertex){
											case 3: p1.X = xc1 + 6f; p1.Y = zc1 - 20f; break;
											case 4: p1.X = xd1 + 6f; p1.Y = zd1 - 20f; break;
											case 7: p1.X = xg1 + 6f; p1.Y = zg1 - 20f; break;
											case 8: p1.X = xh1 + 6f; p1.Y = zh1 - 20f; break;
										}
										int rot = 0;
										p2.X = 0.0f; p2.Y = 0.0f;
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
										break;
									}
							}
							break;
						// Z stretching in the top view draws both connectors and rings.
						case 3:	//z
							if (Model.dirVecZ.inUse == false) break;
							v4.x = v4.y = v4.z = 0.0; v4.inUse = true;
							j = Model.calc3D.ProjectVectorToVector_2(v1, Model.dirVecZ, ref v4);
							len = Model.calc3D.VectorLength(v3, v4);
							if (j < 0) len = -len;
							// Corners 1–4 move the top face and corners 5–8 the bottom face.
							switch (Model.dirVecVertex) {
								case 1:
								case 2:
								case 3:
								case 4:
									{
										r0 = Model.objM[iRef].primData.size.z;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										// Each top-face corner is pushed by len along dirVecZ,
										// using its x and z parts.
										xa1 = (float)(xa + scale * len * Model.dirVecZ.x);
										za1 = (float)(za + scale * len * Model.dirVecZ.z);
										xb1 = (float)(xb + scale * len * Model.dirVecZ.x);
										zb1 = (float)(zb + scale * len * Model.dirVecZ.z);
										xc1 = (float)(xc + scale * len * Model.dirVecZ.x);
										zc1 = (float)(zc + scale * len * Model.dirVecZ.z);
										xd1 = (float)(xd + scale * len * Model.dirVecZ.x);
										zd1 = (float)(zd + scale * len * Model.dirVecZ.z);
										// Unlike the front view, lines from the old corners to the
										// moved ones are drawn here as well as the moved outline.
										g.DrawLine(p, xa, za, xa1, za1);
										g.DrawLine(p, xb, zb, xb1, zb1);
										g.DrawLine(p, xc, zc, xc1, zc1);
										g.DrawLine(p, xd, zd, xd1, zd1);
										g.DrawLine(p, xa1, za1, xb1, zb1);
										g.DrawLine(p, xb1, zb1, xc1, zc1);
										g.DrawLine(p, xc1, zc1, xd1, zd1);
										g.DrawLine(p, xd1, zd1, xa1, za1);
										// Pixel centre of the moved top face in x and z.
										x = 0.25 * (xa1 + xb1 + xc1 + xd1);
										z = 0.25 * (za1 + zb1 + zc1 + zd1);
										// Ring points are rotated by RT and projected onto x and z
										// around that centre.
										r = Model.objM[iRef].primData.radius;
										for (j = 0; j < nSegs; j++)
										{
											v1.x = r * Math.Cos(j * g1);
											v1.y = r * Math.Sin(j * g1);
											v1.z = 0;
											v1.inUse = true;
											v1 = Model.objM[iRef].RT.TransformCoord(v1);
											points[j].X = (int)(x + scale * v1.x);
											points[j].Y = (int)(z + scale * v1.z);
										}
										points[nSegs] = points[0];
										g.DrawLines(p, points);
										// Second ring with primData.radius2 around the same
										// centre.
										r = Model.objM[iRef].primData.radius2;
										for (j = 0; j < nSegs; j++)
										{
											v1.x = r * Math.Cos(j * g1);
											v1.y = r * Math.Sin(j * g1);
											v1.z = 0;
											v1.inUse = true;
											v1 = Model.objM[iRef].RT.TransformCoord(v1);
											points[j].X = (int)(x + scale * v1.x);
											points[j].Y = (int)(z + scale * v1.z);
										}
										points[nSegs] = points[0];
										g.DrawLines(p, points);
										// Label anchored at the grabbed corner's new position.
										switch (Model.dirVecVertex){
											case 1: p1.X = xa1 + 6f; p1.Y = za1 - 20f; break;
											case 2: p1.X = xb1 + 6f; p1.Y = zb1 - 20f; break;
											case 3: p1.X = xc1 + 6f; p1.Y = zc1 - 20f; break;
											case 4: p1.X = xd1 + 6f; p1.Y = zd1 - 20f; break;
										}
										int rot = 0;
										p2.X = 0.0f; p2.Y = 0.0f;
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
										break;
									}
								case 5:
								case 6:
								case 7:
								case 8:	{
										// Bottom face: same steps applied to corners e, f, g and
										// h.
										r0 = Model.objM[iRef].primData.size.z;
										len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
										xe1 = (float)(xe + scale * len * Model.dirVecZ.x);
										ze1 = (float)(ze + scale * len * Model.dirVecZ.z);
										xf1 = (float)(xf + scale * len * Model.dirVecZ.x);
										zf1 = (float)(zf + scale * len * Model.dirVecZ.z);
										xg1 = (float)(xg + scale * len * Model.dirVecZ.x);
										zg1 = (float)(zg + scale * len * Model.dirVecZ.z);
										xh1 = (float)(xh + scale * len * Model.dirVecZ.x);
										zh1 = (float)(zh + scale * len * Model.dirVecZ.z);
										// Connectors and moved outline for the bottom face.
										g.DrawLine(p, xe, ze, xe1, ze1);
										g.DrawLine(p, xf, zf, xf1, zf1);
										g.DrawLine(p, xg, zg, xg1, zg1);
										g.DrawLine(p, xh, zh, xh1, zh1);
										g.DrawLine(p, xe1, ze1, xf1, zf1);
										g.DrawLine(p, xf1, zf1, xg1, zg1);
										g.DrawLine(p, xg1, zg1, xh1, zh1);
										g.DrawLine(p, xh1, zh1, xe1, ze1);
										// Pixel centre of the moved bottom face in x and z.
										x = 0.25 * (xe1 + xf1 + xg1 + xh1);
										z = 0.25 * (ze1 + zf1 + zg1 + zh1);
										r = Model.objM[iRef].primData.radius;
										for (j = 0; j < nSegs; j++)
										{
											v1.x = r * Math.Cos(j * g1);
											v1.y = r * Math.Sin(j * g1);
											v1.z = 0;
											v1.inUse = true;
											v1 = Model.objM[iRef].RT.TransformCoord(v1);
											points[j].X = (int)(x + scale * v1.x);
											points[j].Y = (int)(z + scale * v1.z);
										}
										points[nSegs] = points[0];
										g.DrawLines(p, points);
										// Second ring with primData.radius2.
										r = Model.objM[iRef].primData.radius2;
										for (j = 0; j < nSegs; j++)
										{
											v1.x = r * Math.Cos(j * g1);
											v1.y = r * Math.Sin(j * g1);
											v1.z = 0;
											v1.inUse = true;
											v1 = Model.objM[iRef].RT.TransformCoord(v1);
											points[j].X = (int)(x + scale * v1.x);
											points[j].Y = (int)(z + scale * v1.z);
										}
										points[nSegs] = points[0];
										g.DrawLines(p, points);
										// Label follows the grabbed bottom corner.
										switch (Model.dirVecVertex){
											case 5: p1.X = xe1 + 6f; p1.Y = ze1 - 20f; break;
											case 6: p1.X = xf1 + 6f; p1.Y = zf1 - 20f; break;
											case 7: p1.X = xg1 + 6f; p1.Y = zg1 - 20f; break;
											case 8: p1.X = xh1 + 6f; p1.Y = zh1 - 20f; break;
										}
										int rot = 0;
										p2.X = 0.0f; p2.Y = 0.0f;
										if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
										else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
										Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
										break;
									}
							}
							break;
					}
					break;
				// Left side view: screen X maps to model z, and screen Y (downward) maps to model
				// y with its sign negated; x is zero. For example, a drag of 10 px right and 10 px
				// up at scale 10 gives v1 = (0, 1, 1).
				case viewDirection.SIDE_VIEW_LEFT:
					{
						v1.x = 0.0;
						v1.y = -(stretchNewMouse.Y - stretchStartMouse.Y) / scale;
						v1.z = (float)(stretchNewMouse.X - stretchStartMouse.X) / scale;
						v1.inUse = true;
						v4.x = v4.y = v4.z = 0.0; v4.inUse = true;
						switch (stretchDir) {
							case 0: //radial
								// Radial stretching in this view needs dirVecR active and uses the
								// same corner table.
								if (Model.dirVecR.inUse == false) break;
								r0 = Model.objM[iRef].primData.radius;
								// A vertex outside 1–8 returns without drawing.
								switch (Model.dirVecVertex) {
									case 1:
									case 6:
										v4.x = r0;
										v4.y = r0;
										break;
									case 2:
									case 5:
										v4.x = -r0;
										v4.y = r0;
										break;
									case 3:
									case 8:
										v4.x = -r0;
										v4.y = -r0;
										break;
									case 4:
									case 7:
										v4.x = r0;
										v4.y = -r0;
										break;
									default:
										return;
								}
								switch (Model.dirVecVertex)
								{
									case 1:
									case 2:
									case 3:
									case 4:
									case 5:
									case 6:
									case 7:
									case 8:
										{
											v4 = Model.objM[iRef].RT.TransformCoord(v4);
											// r is measured in the z-y plane, the plane this view
											// shows, and computed before v1 is reused.
											r = Math.Sqrt((v4.z + v1.z) * (v4.z + v1.z) + (v4.y + v1.y) * (v4.y + v1.y));
											x = Model.objM[iRef].primData.basisPt.x;
											y = Model.objM[iRef].primData.basisPt.y + Model.objM[iRef].cPt.y;
											z = Model.objM[iRef].primData.basisPt.z;
											for (j = 0; j < nSegs; j++)
											{
												v1.x = x + r * Math.Cos(j * g1);
												v1.y = y + r * Math.Sin(j * g1);
												v1.z = z;
												v1.inUse = true;
												v1 = Model.objM[iRef].RT.TransformCoord(v1);
												v1.x += Model.objM[iRef].bPt.x;
												v1.y += Model.objM[iRef].bPt.y;
												v1.z += Model.objM[iRef].bPt.z;
												// Side projection puts z on screen X and flips y
												// against rBorder.
												points[j].X = (int)(z0 + scale * v1.z);
												points[j].Y = (int)(rBorder - (y0 + scale * v1.y));
											}
											points[nSegs] = points[0];
											g.DrawLines(p, points);
											x = Model.objM[iRef].primData.topPt.x;
											y = Model.objM[iRef].primData.topPt.y + Model.objM[iRef].cPt.y;
											z = Model.objM[iRef].primData.topPt.z;
											// Top ring, projected onto z and y with the same r.
											for (j = 0; j < nSegs; j++)
											{
												v1.x = x + r * Math.Cos(j * g1);
												v1.y = y + r * Math.Sin(j * g1);
												v1.z = z;
												v1.inUse = true;
												v1 = Model.objM[iRef].RT.TransformCoord(v1);
												v1.x += Model.objM[iRef].bPt.x;
												v1.y += Model.objM[iRef].bPt.y;
												v1.z += Model.objM[iRef].bPt.z;
												points[j].X = (int)(z0 + scale * v1.z);
												points[j].Y = (int)(rBorder - (y0 + scale * v1.y));
											}
											points[nSegs] = points[0];
											g.DrawLines(p, points);
											// Label at 6 px right of and 20 px above the cursor.
											p1.X = stretchNewMouse.X + 6;
											p1.Y = stretchNewMouse.Y - 20;
											int rot = 0;
											// Snapped radius change, formatted like the other
											// radial labels.
											len = r - r0;
											len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
											if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
											else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
											Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
											break;
										}
								}
								break;
							// X stretching in the side view draws only the z and y parts of
							// dirVecX. With dirVecX = (1, 0, 0) the moved face coincides with the
							// old one on screen.
							case 1:	//X
								if (Model.dirVecX.inUse == false) break;
								v4.x = v4.y = v4.z = 0.0; v4.inUse = true;
								j = Model.calc3D.ProjectVectorToVector_2(v1, Model.dirVecX, ref v4);
								len = Model.calc3D.VectorLength(v3, v4);
								if (j < 0) len = -len;
								// Corners 1, 4, 6 and 7 form the +x face; corners 2, 3, 5 and 8
								// the -x face.
								switch (Model.dirVecVertex)
								{
									case 1:
									case 4:
									case 6:
									case 7:
										{
											r0 = Model.objM[iRef].primData.size.x;
											len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
											// Each corner is pushed by len along dirVecX in z and
											// y pixels.
											za1 = (float)(za + scale * len * Model.dirVecX.z);
											ya1 = (float)(ya + scale * len * Model.dirVecX.y);
											zd1 = (float)(zd + scale * len * Model.dirVecX.z);
											yd1 = (float)(yd + scale * len * Model.dirVecX.y);
											zg1 = (float)(zg + scale * len * Model.dirVecX.z);
											yg1 = (float)(yg + scale * len * Model.dirVecX.y);
											zf1 = (float)(zf + scale * len * Model.dirVecX.z);
											yf1 = (float)(yf + scale * len * Model.dirVecX.y);
											// Connectors and outline use z as screen X and flipped
											// y as screen Y.
											g.DrawLine(p, za, rBorder - ya, za1, rBorder - ya1);
											g.DrawLine(p, zd, rBorder - yd, zd1, rBorder - yd1);
											g.DrawLine(p, zg, rBorder - yg, zg1, rBorder - yg1);
											g.DrawLine(p, zf, rBorder - yf, zf1, rBorder - yf1);
											g.DrawLine(p, za1, rBorder - ya1, zd1, rBorder - yd1);
											g.DrawLine(p, zd1, rBorder - yd1, zg1, rBorder - yg1);
											g.DrawLine(p, zg1, rBorder - yg1, zf1, rBorder - yf1);
											g.DrawLine(p, zf1, rBorder - yf1, za1, rBorder - ya1);
											// Label at the grabbed corner's moved position, with y
											// flipped.
											switch (Model.dirVecVertex){
												case 1: p1.X = za1 + 6f; p1.Y = rBorder - ya1 - 20f; break;
												case 4: p1.X = zd1 + 6f; p1.Y = rBorder - yd1 - 20f; break;
												case 6: p1.X = zf1 + 6f; p1.Y = rBorder - yf1 - 20f; break;
												case 7: p1.X = zg1 + 6f; p1.Y = rBorder - yg1 - 20f; break;
											}
											int rot = 0;
											p2.X = 0.0f; p2.Y = 0.0f;
											if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
											else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
											Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
											break;
										}
									case 2:
									case 3:
									case 5:
									case 8:
										{
											// The -x face moves by the same snapped len.
											r0 = Model.objM[iRef].primData.size.x;
											len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
											zb1 = (float)(zb + scale * len * Model.dirVecX.z);
											yb1 = (float)(yb + scale * len * Model.dirVecX.y);
											zc1 = (float)(zc + scale * len * Model.dirVecX.z);
											yc1 = (float)(yc + scale * len * Model.dirVecX.y);
											zh1 = (float)(zh + scale * len * Model.dirVecX.z);
											yh1 = (float)(yh + scale * len * Model.dirVecX.y);
											ze1 = (float)(ze + scale * len * Model.dirVecX.z);
											ye1 = (float)(ye + scale * len * Model.dirVecX.y);
											// Connectors and outline for the b-c-h-e face.
											g.DrawLine(p, zb, rBorder - yb, zb1, rBorder - yb1);
											g.DrawLine(p, zc, rBorder - yc, zc1, rBorder - yc1);
											g.DrawLine(p, zh, rBorder - yh, zh1, rBorder - yh1);
											g.DrawLine(p, ze, rBorder - ye, ze1, rBorder - ye1);
											g.DrawLine(p, zb1, rBorder - yb1, zc1, rBorder - yc1);
											g.DrawLine(p, zc1, rBorder - yc1, zh1, rBorder - yh1);
											g.DrawLine(p, zh1, rBorder - yh1, ze1, rBorder - ye1);
											g.DrawLine(p, ze1, rBorder - ye1, zb1, rBorder - yb1);
											switch (Model.dirVecVertex){
												case 2: p1.X = zb1 + 6f; p1.Y = rBorder - yb1 - 20f; break;
												case 3: p1.X = zc1 + 6f; p1.Y = rBorder - yc1 - 20f; break;
												case 5: p1.X = ze1 + 6f; p1.Y = rBorder - ye1 - 20f; break;
												case 8: p1.X = zh1 + 6f; p1.Y = rBorder - yh1 - 20f; break;
											}
											int rot = 0;
											p2.X = 0.0f; p2.Y = 0.0f;
											if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
											else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
											Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
											break;
										}
								}
								break;
							// Y stretching in the side view uses the z and y parts of dirVecY.
							case 2:	//y
								if (Model.dirVecY.inUse == false) break;
								v4.x = v4.y = v4.z = 0.0; v4.inUse = true;
								j = Model.calc3D.ProjectVectorToVector_2(v1, Model.dirVecY, ref v4);
								len = Model.calc3D.VectorLength(v3, v4);
								if (j < 0) len = -len;
								// Corners 1, 2, 5 and 6 form the +y face; corners 3, 4, 7 and 8
								// the -y face.
								switch (Model.dirVecVertex){
									case 1:
									case 2:
									case 5:
									case 6: {
											r0 = Model.objM[iRef].primData.size.y;
											len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
											// Each +y-face corner is pushed by len along dirVecY
											// in z and y pixels.
											za1 = (float)(za + scale * len * Model.dirVecY.z);
											ya1 = (float)(ya + scale * len * Model.dirVecY.y);
											zb1 = (float)(zb + scale * len * Model.dirVecY.z);
											yb1 = (float)(yb + scale * len * Model.dirVecY.y);
											ze1 = (float)(ze + scale * len * Model.dirVecY.z);
											ye1 = (float)(ye + scale * len * Model.dirVecY.y);
											zf1 = (float)(zf + scale * len * Model.dirVecY.z);
											yf1 = (float)(yf + scale * len * Model.dirVecY.y);
											// Connectors and outline for the moved a-b-e-f face.
											g.DrawLine(p, za, rBorder - ya, za1, rBorder - ya1);
											g.DrawLine(p, zb, rBorder - yb, zb1, rBorder - yb1);
											g.DrawLine(p, ze, rBorder - ye, ze1, rBorder - ye1);
											g.DrawLine(p, zf, rBorder - yf, zf1, rBorder - yf1);
											g.DrawLine(p, za1, rBorder - ya1, zb1, rBorder - yb1);
											g.DrawLine(p, zb1, rBorder - yb1, ze1, rBorder - ye1);
											g.DrawLine(p, ze1, rBorder - ye1, zf1, rBorder - yf1);
											g.DrawLine(p, zf1, rBorder - yf1, za1, rBorder - ya1);
											switch (Model.dirVecVertex){
												case 1: p1.X = za1 + 6f; p1.Y = rBorder - ya1 - 20f; break;
												case 2: p1.X = zb1 + 6f; p1.Y = rBorder - yb1 - 20f; break;
												case 5: p1.X = ze1 + 6f; p1.Y = rBorder - ye1 - 20f; break;
												case 6: p1.X = zf1 + 6f; p1.Y = rBorder - yf1 - 20f; break;
											}
											int rot = 0;
											p2.X = 0.0f; p2.Y = 0.0f;
											if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
											else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
											Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
											break;
										}
									case 3:
									case 4:
									case 7:
									case 8: {
											// The -y face, corners c, d, g and h, moves by the
											// snapped len.
											r0 = Model.objM[iRef].primData.size.y;
											len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
											zc1 = (float)(zc + scale * len * Model.dirVecY.z);
											yc1 = (float)(yc + scale * len * Model.dirVecY.y);
											zd1 = (float)(zd + scale * len * Model.dirVecY.z);
											yd1 = (float)(yd + scale * len * Model.dirVecY.y);
											zg1 = (float)(zg + scale * len * Model.dirVecY.z);
											yg1 = (float)(yg + scale * len * Model.dirVecY.y);
											zh1 = (float)(zh + scale * len * Model.dirVecY.z);
											yh1 = (float)(yh + scale * len * Model.dirVecY.y);
											// Connectors and outline for the moved c-d-g-h face.
											g.DrawLine(p, zc, rBorder - yc, zc1, rBorder - yc1);
											g.DrawLine(p, zd, rBorder - yd, zd1, rBorder - yd1);
											g.DrawLine(p, zg, rBorder - yg, zg1, rBorder - yg1);
											g.DrawLine(p, zh, rBorder - yh, zh1, rBorder - yh1);
											g.DrawLine(p, zc1, rBorder - yc1, zd1, rBorder - yd1);
											g.DrawLine(p, zd1, rBorder - yd1, zg1, rBorder - yg1);
											g.DrawLine(p, zg1, rBorder - yg1, zh1, rBorder - yh1);
											g.DrawLine(p, zh1, rBorder - yh1, zc1, rBorder - yc1);
											switch (Model.dirVecVertex){
												case 3: p1.X = zc1 + 6f; p1.Y = rBorder - yc1 - 20f; break;
												case 4: p1.X = zd1 + 6f; p1.Y = rBorder - yd1 - 20f; break;
												case 7: p1.X = zg1 + 6f; p1.Y = rBorder - yg1 - 20f; break;
												case 8: p1.X = zh1 + 6f; p1.Y = rBorder - yh1 - 20f; break;
											}
											int rot = 0;
											p2.X = 0.0f; p2.Y = 0.0f;
											if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
											else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
											Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
											break;
										}
								}
								break;
							// Z stretching in the side view draws connectors, the moved face and
							// both rings.
							case 3:	//z
								if (Model.dirVecZ.inUse == false) break;
								v4.x = v4.y = v4.z = 0.0; v4.inUse = true;
								j = Model.calc3D.ProjectVectorToVector_2(v1, Model.dirVecZ, ref v4);
								len = Model.calc3D.VectorLength(v3, v4);
								if (j < 0) len = -len;
								// Corners 1–4 move the top face and corners 5–8 the bottom face.
								switch (Model.dirVecVertex) {
									case 1:
									case 2:
									case 3:
									case 4: {
											r0 = Model.objM[iRef].primData.size.z;
											len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
											// Each top-face corner is pushed by len along dirVecZ
											// in z and y pixels.
											za1 = (float)(za + scale * len * Model.dirVecZ.z);
											ya1 = (float)(ya + scale * len * Model.dirVecZ.y);
											zb1 = (float)(zb + scale * len * Model.dirVecZ.z);
											yb1 = (float)(yb + scale * len * Model.dirVecZ.y);
											zc1 = (float)(zc + scale * len * Model.dirVecZ.z);
											yc1 = (float)(yc + scale * len * Model.dirVecZ.y);
											zd1 = (float)(zd + scale * len * Model.dirVecZ.z);
											yd1 = (float)(yd + scale * len * Model.dirVecZ.y);
											// Connectors from old to new corners, then the moved
											// outline.
											g.DrawLine(p, za, rBorder - ya, za1, rBorder - ya1);
											g.DrawLine(p, zb, rBorder - yb, zb1, rBorder - yb1);
											g.DrawLine(p, zc, rBorder - yc, zc1, rBorder - yc1);
											g.DrawLine(p, zd, rBorder - yd, zd1, rBorder - yd1);
											g.DrawLine(p, za1, rBorder - ya1, zb1, rBorder - yb1);
											g.DrawLine(p, zb1, rBorder - yb1, zc1, rBorder - yc1);
											g.DrawLine(p, zc1, rBorder - yc1, zd1, rBorder - yd1);
											g.DrawLine(p, zd1, rBorder - yd1, za1, rBorder - ya1);
											// Pixel centre of the moved top face in z and
											// unflipped y.
											z = 0.25 * (za1 + zb1 + zc1 + zd1);
											y = 0.25 * (ya1 + yb1 + yc1 + yd1);
											// Ring points are rotated by RT and projected onto z
											// and flipped y around that centre.
											r = Model.objM[iRef].primData.radius;
											for (j = 0; j < nSegs; j++)
											{
												v1.x = r * Math.Cos(j * g1);
												v1.y = r * Math.Sin(j * g1);
												v1.z = 0;
												v1.inUse = true;
												v1 = Model.objM[iRef].RT.TransformCoord(v1);
												points[j].X = (int)(z + scale * v1.z);
												points[j].Y = (int)(rBorder - (y + scale * v1.y));
											}
											points[nSegs] = points[0];
											g.DrawLines(p, points);
											// Second ring with primData.radius2.
											r = Model.objM[iRef].primData.radius2;
											for (j = 0; j < nSegs; j++)
											{
												v1.x = r * Math.Cos(j * g1);
												v1.y = r * Math.Sin(j * g1);
												v1.z = 0;
												v1.inUse = true;
												v1 = Model.objM[iRef].RT.TransformCoord(v1);
												points[j].X = (int)(z + scale * v1.z);
												points[j].Y = (int)(rBorder - (y + scale * v1.y));
											}
											points[nSegs] = points[0];
											g.DrawLines(p, points);
											// Label anchored at the grabbed top corner's new
											// position.
											switch (Model.dirVecVertex){
												case 1: p1.X = za1 + 6f; p1.Y = rBorder - ya1 - 20f; break;
												case 2: p1.X = zb1 + 6f; p1.Y = rBorder - yb1 - 20f; break;
												case 3: p1.X = zc1 + 6f; p1.Y = rBorder - yc1 - 20f; break;
												case 4: p1.X = zd1 + 6f; p1.Y = rBorder - yd1 - 20f; break;
											}
											int rot = 0;
											p2.X = 0.0f; p2.Y = 0.0f;
											if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
											else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
											Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
											break;
										}
									case 5:
									case 6:
									case 7:
									case 8:	{
											// Bottom face: same steps applied to corners e, f, g
											// and h.
											r0 = Model.objM[iRef].primData.size.z;
											len = snapIncRatio * Math.Round(snapInc * (len + r0) ) - r0;
											ze1 = (float)(ze + scale * len * Model.dirVecZ.z);
											ye1 = (float)(ye + scale * len * Model.dirVecZ.y);
											zf1 = (float)(zf + scale * len * Model.dirVecZ.z);
											yf1 = (float)(yf + scale * len * Model.dirVecZ.y);
											zg1 = (float)(zg + scale * len * Model.dirVecZ.z);
											yg1 = (float)(yg + scale * len * Model.dirVecZ.y);
											zh1 = (float)(zh + scale * len * Model.dirVecZ.z);
											yh1 = (float)(yh + scale * len * Model.dirVecZ.y);
											// Connectors and moved outline for the bottom face.
											g.DrawLine(p, ze, rBorder - ye, ze1, rBorder - ye1);
											g.DrawLine(p, zf, rBorder - yf, zf1, rBorder - yf1);
											g.DrawLine(p, zg, rBorder - yg, zg1, rBorder - yg1);
											g.DrawLine(p, zh, rBorder - yh, zh1, rBorder - yh1);
											g.DrawLine(p, ze1, rBorder - ye1, zf1, rBorder - yf1);
											g.DrawLine(p, zf1, rBorder - yf1, zg1, rBorder - yg1);
											g.DrawLine(p, zg1, rBorder - yg1, zh1, rBorder - yh1);
											g.DrawLine(p, zh1, rBorder - yh1, ze1, rBorder - ye1);
											// Pixel centre of the moved bottom face.
											z = 0.25 * (ze1 + zf1 + zg1 + zh1);
											y = 0.25 * (ye1 + yf1 + yg1 + yh1);
											r = Model.objM[iRef].primData.radius;
											for (j = 0; j < nSegs; j++)
											{
												v1.x = r * Math.Cos(j * g1);
												v1.y = r * Math.Sin(j * g1);
												v1.z = 0;
												v1.inUse = true;
												v1 = Model.objM[iRef].RT.TransformCoord(v1);
												points[j].X = (int)(z + scale * v1.z);
												points[j].Y = (int)(rBorder - (y + scale * v1.y));
											}
											points[nSegs] = points[0];
											g.DrawLines(p, points);
											// Second ring with primData.radius2 around that
											// centre.
											r = Model.objM[iRef].primData.radius2;
											for (j = 0; j < nSegs; j++)
											{
												v1.x = r * Math.Cos(j * g1);
												v1.y = r * Math.Sin(j * g1);
												v1.z = 0;
												v1.inUse = true;
												v1 = Model.objM[iRef].RT.TransformCoord(v1);
												points[j].X = (int)(z + scale * v1.z);
												points[j].Y = (int)(rBorder - (y + scale * v1.y));
											}
											points[nSegs] = points[0];
											g.DrawLines(p, points);
											// Label follows the grabbed bottom corner.
											switch (Model.dirVecVertex){
												case 5: p1.X = ze1 + 6f; p1.Y = rBorder - ye1 - 20f; break;
												case 6: p1.X = zf1 + 6f; p1.Y = rBorder - yf1 - 20f; break;
												case 7: p1.X = zg1 + 6f; p1.Y = rBorder - yg1 - 20f; break;
												case 8: p1.X = zh1 + 6f; p1.Y = rBorder - yh1 - 20f; break;
											}
											int rot = 0;
											p2.X = 0.0f; p2.Y = 0.0f;
											if (len >= 0.0) str = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10*r0), (float)(10*len), (float)(10*(r0+len)));
											else str = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10*r0), (float)(-10*len), (float)(10*(r0+len)));
											Draw_primitives_3D_DrawString(str, g, Brushes.Black, p1, rot, p2);
											break;
										}
								}
								break;
						}
						break;
					}//end of side view
				// The right side view draws no preview and no label.
				case viewDirection.SIDE_VIEW_RIGHT:
					break;
			}
		}
	}
}
