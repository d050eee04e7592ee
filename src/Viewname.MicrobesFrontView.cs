/*
 * Draws a front projection of the model onto the form as wireframes. It first outlines the in-use
 * sphere objects in Model.objSPH as circles. It then walks every in-use, visible microbe in
 * Model.objM and draws it by primitive type. For each object it picks a pen from selection state,
 * the object's display mode and the global mode held in objM[0]. Most shapes build 3D points in
 * local coordinates, rotate them by the object's RT, add bPt, and map x and y to pixels using
 * theViewData's origin and scale. Pixel y is flipped against the form height so that model y
 * points up.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace sonar
{
	public partial class Viewname : Form
	{
		/// <summary>
		/// Paint handler that reads Model and theViewData and writes only to local buffers and
		/// e.Graphics. Objects are numbered from 1, both for spheres up to lastMicrobeSPH and for
		/// microbes up to lastMicrobe. Slot 0 of objM is never drawn; its displayMode serves as the
		/// global mode.
		/// </summary>
		private void Draw_Microbes_FrontView(object sender, PaintEventArgs e)
		{
			double dx, dy, dz;
			double theta, thetaInc, r, arcRadius, sweepAngle, a1, offset;
			double x0, y0;
			double scale;
			const int ptsDefaultValue = 24;
			// Index of the closing vertex in the ring buffers: slots 0..23 hold the 24 ring points
			// and slot 24 repeats slot 0, so DrawLines closes the ring.
			int ptDataIdx = ptsDefaultValue;
			int rgnPtIdx;
			int contourSegments;
			int n;
			int lineLength;
			int p;
			int len;
			int i, i0;
			int j, k;
			int contourDataIdx, polygonDataIdx, gridDataIdx;
			float fx1, fy1, fx2, fy2, fx3, fy3, fx4, fy4;
			elementType elemtype;
			ext3D dPt = default(ext3D);
			ext3D dPt0 = default(ext3D);
			ext3D dPt1 = default(ext3D);
			ext3D dPt2 = default(ext3D);
			ext3D Coord0, Coord02, Coord2;
			ext3D Coord1 = default(ext3D);
			// These eight corners are set only by the TUBE_SEGMENT case. They are read back after
			// all four of its arcs have been drawn, to join the arc ends.
			Point outerBasisStart = new Point();
			Point outerBasisEnd = new Point();
			Point outerTopStart = new Point();
			Point outerTopEnd = new Point();
			Point innerBasisStart = new Point();
			Point innerBasisEnd = new Point();
			Point innerTopStart = new Point();
			Point innerTopEnd = new Point();
			Matrix3D rotate;

			Pen penBlack = new Pen(Color.Black);
			Pen penMagentaMode = new Pen(Color.Magenta);
			Pen penSelected = new Pen(Color.Magenta);
			Pen pn = new Pen(Color.Black);
			// Both buffers hold 25 points and are shared by every shape. Each shape overwrites the
			// slots it draws before calling DrawLines, and the CYLINDER, TUBE and CONE cases use
			// textPt for their top rings.
			Point[] dataPt = new Point[ptDataIdx + 1];
			Point[] textPt = new Point[ptDataIdx + 1];
			Point[] tubePt;
			Graphics g = e.Graphics;
			Rectangle ro = Bounds;

			// The clip keeps the form's width and height but starts 20 pixels in from the left and
			// top, so nothing is painted in that margin.
			ro.X = 20;
			ro.Y = 20;
			g.SetClip(ro);

			// Form height used to flip y: a screen y is xlen minus the model-derived y. For
			// example, height 600, y0 100, scale 2 and y 50 give 600 - (100 + 100) = 400.
			long xlen = Bounds.Height;
			// Tolerance for treating a rotated plane vector's z as zero in the MAIN_PLANE and
			// PLANE cases.
			double Radius3D = 1.0e-10;
			double radius = 0.0;
			double x = 0.0;
			double y = 0.0;
			double z = 0.0;
			double radius2 = 0.0;
			// Angular step for 24-point rings: 2π/24, which is 15 degrees per point.
			double thetaInit = (2 * Math.PI) / (double)ptsDefaultValue;
			pn = penBlack;
			// Spheres are drawn with the black pen only, before any microbe pen selection, and
			// their z and rotation are ignored.
			if (Model.lastMicrobeSPH > 0)
			{
				for (n = 1; n <= Model.lastMicrobeSPH; n++)
				{
					if (Model.objSPH[n].inUse)
					{

						x = Model.objSPH[n].bPt.x;
						y = Model.objSPH[n].bPt.y;
						radius = Model.objSPH[n].objSize;

						x0 = theViewData.x0;
						y0 = theViewData.y0;
						// Pixels per model unit, combining the view zoom with Model.ppi over
						// Model.inch. For example, zoom 2, ppi 96 and inch 1 give 192 pixels per
						// unit.
						scale = theViewData.scale * Model.ppi / Model.inch;

						// Top-left corner of the circle's bounding square. The code adds radius to
						// y because the later xlen flip turns the largest y into the smallest
						// screen y.
						fx1 = (float)(x0 + scale * (double)(x - radius));
						fy1 = (float)(y0 + scale * (double)(y + radius));
						// Circles whose corner lies more than 3000 pixels from the origin in
						// either axis are skipped rather than passed to DrawEllipse.
						if (fx1 > 3000) continue;
						if (fx1 < -3000) continue;
						if (fy1 > 3000) continue;
						if (fy1 < -3000) continue;

						// Diameter in pixels, kept at least 1 so a tiny sphere still shows as a
						// dot.
						float f = (float)(2.0 * scale * radius);
						if (f < 1) f = 1.0F;
						g.DrawEllipse(pn, fx1, (float)xlen - fy1, (float)f, (float)f);
					}
				}
			}
			for (n = 1; n <= Model.lastMicrobe; n++)
			{
				// Pen rules in order: selected objects get magenta; objects in magenta display
				// mode get black when the global mode is blank and magenta otherwise. Any other
				// object is skipped entirely in blank mode, and otherwise falls through to the
				// colour choice by primitive type.
				if (Model.objM[n].selected)
				{
					pn = penSelected;
				}
				else if (Model.objM[n].displayMode == (int)Mode.DISPLAY_MODE_MAGENTA)
				{
					if (Model.objM[0].displayMode == (int)Mode.DISPLAY_MODE_BLANK)
					{
						pn = penBlack;
					}
					else
					{
						pn = penMagentaMode;
					}
				}
				else
				{
					// In blank mode (32), only selected items and overlaid items (31) get
					// drawn.
					if (Model.objM[0].displayMode == (int)Mode.DISPLAY_MODE_BLANK)
					{
						continue;
					}
					switch (Model.objM[n].primType)
					{
						case primitiveType.MAIN_PLANE:
						case primitiveType.PLANE:
							// A plane gets the selected pen only when it is the selectedPlane and
							// that index is positive. Any other plane is drawn in its own cRed,
							// cGreen, cBlue colour at full opacity.
							if (n == Model.selectedPlane && Model.selectedPlane > 0)
							{
								pn = penSelected;
							}
							else
							{
								pn = new Pen(Color.FromArgb(255, Model.objM[n].cRed,
									Model.objM[n].cGreen, Model.objM[n].cBlue));
							}
							break;
						default:
							pn = penBlack;
							break;
					}
				}
				// These checks come after the pen is chosen, so a hidden or unused object still
				// passes through pen selection but draws nothing.
				if (Model.objM[n].inUse == false) continue;
				if (Model.objM[n].visible == false) continue;
				objectType obType = Model.objM[n].objType;
				// Only MICROBE objects produce drawing; AXIS and any other object type draw
				// nothing here.
				switch (obType)
				{
					case objectType.AXIS:
						break;
					case objectType.MICROBE:
						switch (Model.objM[n].primType)   // draw primitive
						{
							case primitiveType.MAIN_PLANE:
							case primitiveType.PLANE:
								x0 = theViewData.x0;
								y0 = theViewData.y0;
								scale = theViewData.scale * Model.ppi / Model.inch;
								ext3D pt1 = Model.objM[n].bPt;
								ext3D pt2 = Model.objM[n].sPt;
								// The plane's sPt is rotated by RT but not offset. Only its
								// direction is used to orient the line drawn through bPt.
								pt2 = Model.objM[n].RT.TransformCoord(pt2); // include pitch, yaw & roll
								// A plane is drawn only when its rotated sPt has essentially zero
								// z; any other plane is skipped with continue, which moves on to
								// the next object.
								if (!(Math.Abs(pt2.z) < Radius3D))
								{
									continue;
								}
								ext3D pt3 = default(ext3D);
								// pt3 is bPt moved by sPt's x,y turned 90 degrees, so the drawn
								// line runs perpendicular to sPt in the view plane.
								pt3.x = pt1.x - pt2.y;
								pt3.y = pt1.y + pt2.x;
								fx1 = (float)(x0 + scale * pt1.x);
								fy1 = (float)(xlen - (y0 + scale * pt1.y));
								fx2 = (float)(x0 + scale * pt3.x);
								fy2 = (float)(xlen - (y0 + scale * pt3.y));
								fx2 = fx1 + 100 * (fx2 - fx1); // increase distance, for apparent shortening
								fy2 = fy1 + 100 * (fy2 - fy1); // increase distance, for apparent shortening
								// After the 100x stretch, fx2 = fx1 + 100d. Reflecting through the
								// old fx1 gives fx1 - 100d, so the line spans ±100 times the
								// projected offset, centred on bPt. An offset of 1 pixel gives a
								// line from -100 to +100 pixels around bPt.
								fx1 = fx2 + 2 * (fx1 - fx2);  // arrow shaft
								fy1 = fy2 + 2 * (fy1 - fy2);

								g.DrawLine(pn, fx1, fy1, fx2, fy2);
								break;
							case primitiveType.CYLINDER:
							case primitiveType.CYLINDER_BEVELLED:
								x0 = theViewData.x0;
								y0 = theViewData.y0;
								scale = theViewData.scale * Model.ppi / Model.inch;
								radius = Model.objM[n].primData.radius;
								x = Model.objM[n].primData.basisPt.x;
								y = Model.objM[n].primData.basisPt.y;
								z = Model.objM[n].primData.basisPt.z;
								// Base ring: 24 points on a circle of the given radius around
								// basisPt in a local plane of constant z. Each point is rotated by
								// RT and shifted by bPt; then x and y become pixels and z is
								// dropped.
								for (k = 0; k < ptsDefaultValue; k++)
								{
									theta = k * thetaInit;
									dPt.x = x + radius * Math.Cos(theta);
									dPt.y = y + radius * Math.Sin(theta);
									dPt.z = z;
									dPt.inUse = true;
									dPt1 = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
									dPt1.x += Model.objM[n].bPt.x; // include x, y, z offset
									dPt1.y += Model.objM[n].bPt.y;
									dPt1.z += Model.objM[n].bPt.z;
									dataPt[k].X = (int)(x0 + scale * dPt1.x);
									dataPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
								}
								dataPt[ptDataIdx] = dataPt[0];
								g.DrawLines(pn, dataPt);  // draw cyl basis polygon
								// Top ring, built the same way around topPt with the same radius,
								// into textPt so the base ring stays available for the side lines.
								x = Model.objM[n].primData.topPt.x;
								y = Model.objM[n].primData.topPt.y;
								z = Model.objM[n].primData.topPt.z;
								for (k = 0; k < ptsDefaultValue; k++)
								{
									theta = k * thetaInit;
									dPt.x = x + radius * Math.Cos(theta);
									dPt.y = y + radius * Math.Sin(theta);
									dPt.z = z;
									dPt.inUse = true;
									dPt1 = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
									dPt1.x += Model.objM[n].bPt.x; // include x, y, z offset
									dPt1.y += Model.objM[n].bPt.y;
									dPt1.z += Model.objM[n].bPt.z;
									textPt[k].X = (int)(x0 + scale * dPt1.x);
									textPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
								}
								textPt[ptDataIdx] = textPt[0];
								g.DrawLines(pn, textPt); // draw cyl top polygon

								// Six side lines join matching ring points every 4 steps, which is
								// every 60 degrees. Index 24 is the closing copy of point 0, so
								// the last line sits at angle 0.
								g.DrawLine(pn, dataPt[4], textPt[4]);
								g.DrawLine(pn, dataPt[8], textPt[8]);
								g.DrawLine(pn, dataPt[12], textPt[12]);
								g.DrawLine(pn, dataPt[16], textPt[16]);
								g.DrawLine(pn, dataPt[20], textPt[20]);
								g.DrawLine(pn, dataPt[24], textPt[24]);
								break;
							case primitiveType.SWEEP_C_CONST:
								x0 = theViewData.x0;
								y0 = theViewData.y0;
								scale = theViewData.scale * Model.ppi / Model.inch;
								radius = Model.objM[n].primData.radius;
								// The sweep path is the list of points starting at
								// objED[i0].pDataIdx with elemLength entries. Consecutive pairs
								// are joined, so a length below 2 draws nothing.
								i0 = Model.objM[n].primDataIdx;
								p = Model.objED[i0].pDataIdx;
								len = Model.objED[i0].elemLength;
								for (k = 0; k < (len - 1); k++)
								{
									int x1, y1;
									int x2, y2;
									dPt = Model.pData[p + k];
									dPt1 = Model.pData[p + k + 1];
									dPt = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
									dPt1 = Model.objM[n].RT.TransformCoord(dPt1);
									dPt.x += Model.objM[n].bPt.x; // include x, y, z offset
									dPt.y += Model.objM[n].bPt.y;
									dPt.z += Model.objM[n].bPt.z;
									dPt1.x += Model.objM[n].bPt.x;
									dPt1.y += Model.objM[n].bPt.y;
									dPt1.z += Model.objM[n].bPt.z;
									// Here the pixel values are truncated to int before the y
									// flip, unlike the ring cases, which flip before truncating.
									x1 = (int)(x0 + scale * dPt.x);
									y1 = (int)(y0 + scale * dPt.y);
									x2 = (int)(x0 + scale * dPt1.x);
									y2 = (int)(y0 + scale * dPt1.y);
									g.DrawLine(pn, (float)x1, (float)(xlen - y1), (float)x2, (float)(xlen - y2));
								}
								break;
							case primitiveType.TUBE:                                  // draw primitive 
								x0 = theViewData.x0;
								y0 = theViewData.y0;
								scale = theViewData.scale * Model.ppi / Model.inch;
								radius = Model.objM[n].primData.radius;
								// radius sizes the outer pair of rings and radius2 the inner pair.
								// Each pair is drawn like a cylinder: base ring, top ring, then
								// six side lines.
								radius2 = Model.objM[n].primData.radius2;
								x = Model.objM[n].primData.basisPt.x;
								y = Model.objM[n].primData.basisPt.y;
								z = Model.objM[n].primData.basisPt.z;
								for (k = 0; k < ptsDefaultValue; k++)
								{
									theta = k * thetaInit;
									dPt.x = x + radius * Math.Cos(theta);
									dPt.y = y + radius * Math.Sin(theta);
									dPt.z = z;
									dPt.inUse = true;
									dPt1 = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
									dPt1.x += Model.objM[n].bPt.x; // include x, y, z offset
									dPt1.y += Model.objM[n].bPt.y;
									dPt1.z += Model.objM[n].bPt.z;
									dataPt[k].X = (int)(x0 + scale * dPt1.x);
									dataPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
								}
								dataPt[ptDataIdx] = dataPt[0];
								g.DrawLines(pn, dataPt);  // draw tube outer polygon
								x = Model.objM[n].primData.topPt.x;
								y = Model.objM[n].primData.topPt.y;
								z = Model.objM[n].primData.topPt.z;
								for (k = 0; k < ptsDefaultValue; k++)
								{
									theta = k * thetaInit;
									dPt.x = x + radius * Math.Cos(theta);
									dPt.y = y + radius * Math.Sin(theta);
									dPt.z = z;
									dPt.inUse = true;
									dPt1 = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
									dPt1.x += Model.objM[n].bPt.x; // include x, y, z offset
									dPt1.y += Model.objM[n].bPt.y;
									dPt1.z += Model.objM[n].bPt.z;
									textPt[k].X = (int)(x0 + scale * dPt1.x);
									textPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
								}
								textPt[ptDataIdx] = textPt[0];
								g.DrawLines(pn, textPt);  // draw tube outer polygon
								
								g.DrawLine(pn, dataPt[4], textPt[4]);
								g.DrawLine(pn, dataPt[8], textPt[8]);
								g.DrawLine(pn, dataPt[12], textPt[12]);
								g.DrawLine(pn, dataPt[16], textPt[16]);
								g.DrawLine(pn, dataPt[20], textPt[20]);
								g.DrawLine(pn, dataPt[24], textPt[24]);

								// Inner rings reuse dataPt and textPt, so the outer rings are
								// already drawn before they are overwritten here.
								x = Model.objM[n].primData.basisPt.x;
								y = Model.objM[n].primData.basisPt.y;
								z = Model.objM[n].primData.basisPt.z;
								for (k = 0; k < ptsDefaultValue; k++)
								{
									theta = k * thetaInit;
									dPt.x = x + radius2 * Math.Cos(theta);
									dPt.y = y + radius2 * Math.Sin(theta);
									dPt.z = z;
									dPt.inUse = true;
									dPt1 = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
									dPt1.x += Model.objM[n].bPt.x; // include x, y, z offset
									dPt1.y += Model.objM[n].bPt.y;
									dPt1.z += Model.objM[n].bPt.z;
									dataPt[k].X = (int)(x0 + scale * dPt1.x);
									dataPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
								}
								dataPt[ptDataIdx] = dataPt[0];
								g.DrawLines(pn, dataPt);  // draw tube inner polygon
								x = Model.objM[n].primData.topPt.x;
								y = Model.objM[n].primData.topPt.y;
								z = Model.objM[n].primData.topPt.z;
								for (k = 0; k < ptsDefaultValue; k++)
								{
									theta = k * thetaInit;
									dPt.x = x + radius2 * Math.Cos(theta);
									dPt.y = y + radius2 * Math.Sin(theta);
									dPt.z = z;
									dPt.inUse = true;
									dPt1 = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
									dPt1.x += Model.objM[n].bPt.x; // include x, y, z offset
									dPt1.y += Model.objM[n].bPt.y;
									dPt1.z += Model.objM[n].bPt.z;
									textPt[k].X = (int)(x0 + scale * dPt1.x);
									textPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
								}
								textPt[ptDataIdx] = textPt[0];
								g.DrawLines(pn, textPt);  // draw tube inner polygon

								g.DrawLine(pn, dataPt[4], textPt[4]);
								g.DrawLine(pn, dataPt[8], textPt[8]);
								g.DrawLine(pn, dataPt[12], textPt[12]);
								g.DrawLine(pn, dataPt[16], textPt[16]);
								g.DrawLine(pn, dataPt[20], textPt[20]);
								g.DrawLine(pn, dataPt[24], textPt[24]);
								break;
							case primitiveType.TUBE_SEGMENT:                        // draw primitive    
								x0 = theViewData.x0;
								y0 = theViewData.y0;
								scale = theViewData.scale * Model.ppi / Model.inch;
								sweepAngle = Model.objM[n].primData.sweepAngle;
								// The number of segments is twice the count of 15-degree steps in
								// the sweep, giving 7.5-degree segments, with a minimum of 3. A
								// sweep of π/2 gives 2(π/2)/(π/12) = 12 segments of π/24 each.
								contourSegments = (int)((2.0 * sweepAngle) / thetaInit);
								if (contourSegments < 3) contourSegments = 3;

								theta = sweepAngle / contourSegments;
								// Each arc runs from π/2 - sweep/2 to π/2 + sweep/2, so it is
								// centred on the local +y axis.
								offset = (Math.PI / 2.0);
								// contourSegments + 1 points, so the last point lands on the arc's
								// end angle and the arc is left open.
								tubePt = new Point[(contourSegments + 1)];
								// Four open arcs are drawn in order: outer base, outer top, inner
								// base, inner top. Their end points are stored for the eight
								// closing lines drawn after the loops.
								for (int innerOuter = 1; innerOuter <= 2; innerOuter++)
								{  // does NOT display sweep ptData as x, y, z
									if (innerOuter == 1)
									{
										radius = Model.objM[n].primData.radius;
									}
									else if (innerOuter == 2)
									{
										radius = Model.objM[n].primData.radius2;
									}
									for (int topBottom = 1; topBottom <= 2; topBottom++)
									{
										if (topBottom == 1)
										{
											x = Model.objM[n].primData.basisPt.x;
											// The arc centre's y is shifted by cPt.y here, before
											// RT and bPt are applied.
											y = Model.objM[n].primData.basisPt.y +
												Model.objM[n].cPt.y;
											z = Model.objM[n].primData.basisPt.z;
										}
										else
										{
											x = Model.objM[n].primData.topPt.x;
											y = Model.objM[n].primData.topPt.y +
												Model.objM[n].cPt.y;
											z = Model.objM[n].primData.topPt.z;
										}
										for (k = 0; k <= contourSegments; k++)
										{
											r = k * theta + offset - 0.5 * sweepAngle;
											dPt.x = x + radius * Math.Cos(r);
											dPt.y = y + radius * Math.Sin(r);
											dPt.z = z;
											dPt.inUse = true;
											dPt1 = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
											dPt1.x += Model.objM[n].bPt.x; // include x, y, z offset
											dPt1.y += Model.objM[n].bPt.y;
											dPt1.z += Model.objM[n].bPt.z;
											tubePt[k].X = (int)(x0 + scale * dPt1.x);
											tubePt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
										}
										g.DrawLines(pn, tubePt);
										if (innerOuter == 1 && topBottom == 1)
										{
											outerBasisStart = tubePt[0];
											outerBasisEnd = tubePt[contourSegments];
										}
										if (innerOuter == 1 && topBottom == 2)
										{
											outerTopStart = tubePt[0];
											outerTopEnd = tubePt[contourSegments];
										}
										if (innerOuter == 2 && topBottom == 1)
										{
											innerBasisStart = tubePt[0];
											innerBasisEnd = tubePt[contourSegments];
										}
										if (innerOuter == 2 && topBottom == 2)
										{
											innerTopStart = tubePt[0];
											innerTopEnd = tubePt[contourSegments];
										}
									}
								}
								// The first four lines join base to top at each arc end, for the
								// outer and inner walls. The last four join outer to inner at the
								// base and at the top, closing the segment's end faces.
								g.DrawLine(pn, outerBasisStart, outerTopStart);
								g.DrawLine(pn, outerBasisEnd, outerTopEnd);
								g.DrawLine(pn, innerBasisStart, innerTopStart);
								g.DrawLine(pn, innerBasisEnd, innerTopEnd);
								g.DrawLine(pn, outerBasisStart, innerBasisStart);
								g.DrawLine(pn, outerBasisEnd, innerBasisEnd);
								g.DrawLine(pn, outerTopStart, innerTopStart);
								g.DrawLine(pn, outerTopEnd, innerTopEnd);
								break;
							case primitiveType.TUBE_SURFACE: // draw primitive    
								x0 = theViewData.x0;
								y0 = theViewData.y0;
								scale = theViewData.scale * Model.ppi / Model.inch;
								radius = Model.objM[n].primData.radius;
								x = Model.objM[n].primData.basisPt.x;
								y = Model.objM[n].primData.basisPt.y;
								z = Model.objM[n].primData.basisPt.z;
								// Same drawing as CYLINDER: two rings of one radius joined by six
								// lines every 60 degrees.
								for (k = 0; k < ptsDefaultValue; k++)
								{
									theta = k * thetaInit;
									dPt.x = x + radius * Math.Cos(theta);
									dPt.y = y + radius * Math.Sin(theta);
									dPt.z = z;
									dPt.inUse = true;
									dPt1 = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
									dPt1.x += Model.objM[n].bPt.x; // include x, y, z offset
									dPt1.y += Model.objM[n].bPt.y;
									dPt1.z += Model.objM[n].bPt.z;
									dataPt[k].X = (int)(x0 + scale * dPt1.x);
									dataPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
								}
								dataPt[ptDataIdx] = dataPt[0];
								g.DrawLines(pn, dataPt);  // draw tube outer polygon
								x = Model.objM[n].primData.topPt.x;
								y = Model.objM[n].primData.topPt.y;
								z = Model.objM[n].primData.topPt.z;
								for (k = 0; k < ptsDefaultValue; k++)
								{
									theta = k * thetaInit;
									dPt.x = x + radius * Math.Cos(theta);
									dPt.y = y + radius * Math.Sin(theta);
									dPt.z = z;
									dPt.inUse = true;
									dPt1 = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
									dPt1.x += Model.objM[n].bPt.x; // include x, y, z offset
									dPt1.y += Model.objM[n].bPt.y;
									dPt1.z += Model.objM[n].bPt.z;
									textPt[k].X = (int)(x0 + scale * dPt1.x);
									textPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
								}
								textPt[ptDataIdx] = textPt[0];
								g.DrawLines(pn, textPt);  // draw tube outer polygon

								g.DrawLine(pn, dataPt[4], textPt[4]);
								g.DrawLine(pn, dataPt[8], textPt[8]);
								g.DrawLine(pn, dataPt[12], textPt[12]);
								g.DrawLine(pn, dataPt[16], textPt[16]);
								g.DrawLine(pn, dataPt[20], textPt[20]);
								g.DrawLine(pn, dataPt[24], textPt[24]);
								break;
							case primitiveType.CONE:
								x0 = theViewData.x0;
								y0 = theViewData.y0;
								scale = theViewData.scale * Model.ppi / Model.inch;
								// Base ring uses radius and top ring uses radius2, so the two
								// rings may differ in size.
								arcRadius = Model.objM[n].primData.radius;
								radius2 = Model.objM[n].primData.radius2;
								x = Model.objM[n].primData.basisPt.x;
								y = Model.objM[n].primData.basisPt.y;
								z = Model.objM[n].primData.basisPt.z;
								for (k = 0; k < ptsDefaultValue; k++)
								{
									theta = k * thetaInit;
									dPt.x = x + arcRadius * Math.Cos(theta);
									dPt.y = y + arcRadius * Math.Sin(theta);
									dPt.z = z;
									dPt.inUse = true;
									dPt1 = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
									dPt1.x += Model.objM[n].bPt.x; // include x, y, z offset
									dPt1.y += Model.objM[n].bPt.y;
									dPt1.z += Model.objM[n].bPt.z;
									dataPt[k].X = (int)(x0 + scale * dPt1.x);
									dataPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
								}
								dataPt[ptDataIdx] = dataPt[0];
								g.DrawLines(pn, dataPt);  // draw cyl basis polygon
								x = Model.objM[n].primData.topPt.x;
								y = Model.objM[n].primData.topPt.y;
								z = Model.objM[n].primData.topPt.z;
								for (k = 0; k < ptsDefaultValue; k++)
								{
									theta = k * thetaInit;
									dPt.x = x + radius2 * Math.Cos(theta);
									dPt.y = y + radius2 * Math.Sin(theta);
									dPt.z = z;
									dPt.inUse = true;
									dPt1 = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
									dPt1.x += Model.objM[n].bPt.x; // include x, y, z offset
									dPt1.y += Model.objM[n].bPt.y;
									dPt1.z += Model.objM[n].bPt.z;
									textPt[k].X = (int)(x0 + scale * dPt1.x);
									textPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
								}
								textPt[ptDataIdx] = textPt[0];
								g.DrawLines(pn, textPt);  // draw cyl top polygon

								// Eight side lines every 3 steps, which is every 45 degrees. Index
								// 24 is the closing copy of point 0.
								g.DrawLine(pn, dataPt[3], textPt[3]);
								g.DrawLine(pn, dataPt[6], textPt[6]);
								g.DrawLine(pn, dataPt[9], textPt[9]);
								g.DrawLine(pn, dataPt[12], textPt[12]);
								g.DrawLine(pn, dataPt[15], textPt[15]);
								g.DrawLine(pn, dataPt[18], textPt[18]);
								g.DrawLine(pn, dataPt[21], textPt[21]);
								g.DrawLine(pn, dataPt[24], textPt[24]);
								break;
							case primitiveType.ROTATIONAL_LA:
								x = Model.objM[n].bPt.x;
								y = Model.objM[n].bPt.y;
								x0 = theViewData.x0;
								y0 = theViewData.y0;
								scale = theViewData.scale * Model.ppi / Model.inch;
								// Profile of a solid of revolution about the local z axis. The
								// code walks sectionLength consecutive entries of objED from
								// crossSectionIdx, each a LINE or an ARC in the profile.
								lineLength = Model.objM[n].primData.sectionLength;
								i0 = Model.objM[n].primData.crossSectionIdx;
								for (i = 0; i < lineLength; i++)
								{
									p = Model.objED[i0 + i].pDataIdx;
									elemtype = Model.objED[i0 + i].elemType;
									switch (elemtype)
									{
										case (elementType.LINE):
											// The profile segment itself is drawn after RT, with
											// only bPt's x and y added, since z is dropped in
											// projection.
											dPt1 = Model.objM[n].RT.TransformCoord(Model.pData[p]);
											fx1 = (float)(x0 + scale * (double)(x + dPt1.x));
											fy1 = (float)(xlen - (y0 + scale * (double)(y + dPt1.y)));
											dPt2 = Model.objM[n].RT.TransformCoord(Model.pData[p + 1]);
											fx2 = (float)(x0 + scale * (double)(x + dPt2.x));
											fy2 = (float)(xlen - (y0 + scale * (double)(y + dPt2.y)));
											g.DrawLine(pn, fx1, fy1, fx2, fy2);
											dPt1 = Model.pData[p];
											dPt2 = Model.pData[p + 1];
											// Coord0 is the first end point projected onto the z
											// axis, so r1 is that point's distance from the axis.
											// For example, (3, 4, z) gives r1 = 5.
											Coord0 = dPt1;
											Coord0.x = 0.0;
											Coord0.y = 0.0;
											Coord02 = dPt2;
											Coord02.x = 0.0;
											Coord02.y = 0.0;
											double r1 = Model.calc3D.Distance_Point_Point(Coord0, dPt1);
											double r2 = Model.calc3D.Distance_Point_Point(Coord02, dPt2);
											// A 24-point ring of radius r1 at the end point's
											// height, rotated with the object: the circle this
											// profile point sweeps out about z.
											for (k = 0; k < ptsDefaultValue; k++)
											{
												double xx = Coord0.x + r1 * Math.Cos(k * thetaInit);
												double yy = Coord0.y + r1 * Math.Sin(k * thetaInit);
												double zz = Coord0.z;
												Coord1.x = xx;
												Coord1.y = yy;
												Coord1.z = zz;
												Coord1.inUse = true;
												Coord2 = Model.objM[n].RT.TransformCoord(Coord1); // include pitch, yaw & roll
												Coord2.x += Model.objM[n].bPt.x; // include x, y, z offset
												Coord2.y += Model.objM[n].bPt.y;
												Coord2.z += Model.objM[n].bPt.z;
												dataPt[k].X = (int)(x0 + scale * Coord2.x);
												dataPt[k].Y = (int)(xlen - (y0 + scale * Coord2.y));
											}
											dataPt[ptDataIdx] = dataPt[0];
											g.DrawLines(pn, dataPt);
											// Same ring for the second end point, using r2 and
											// Coord02, so each LINE element shows two rings.
											for (k = 0; k < ptsDefaultValue; k++)
											{
												double xx = Coord02.x + r2 * Math.Cos(k * thetaInit);
												double yy = Coord02.y + r2 * Math.Sin(k * thetaInit);
												double zz = Coord02.z;
												Coord1.x = xx;
												Coord1.y = yy;
												Coord1.z = zz;
												Coord1.inUse = true;
												Coord2 = Model.objM[n].RT.TransformCoord(Coord1); // include pitch, yaw & roll
												Coord2.x += Model.objM[n].bPt.x; // include x, y, z offset
												Coord2.y += Model.objM[n].bPt.y;
												Coord2.z += Model.objM[n].bPt.z;
												dataPt[k].X = (int)(x0 + scale * Coord2.x);
												dataPt[k].Y = (int)(xlen - (y0 + scale * Coord2.y));
											}
											dataPt[ptDataIdx] = dataPt[0];
											g.DrawLines(pn, dataPt);
											break;
										case (elementType.ARC):
										case (elementType.ARC2):
											// pData[p] is the arc centre, since r is measured from
											// it. A positive elemOrient takes p+1 as start and p+2
											// as end; otherwise the two are swapped.
											if (Model.objED[i0 + i].elemOrient > 0)
											{
												dPt0 = Model.pData[p];
												dPt1 = Model.pData[p + 1];
												dPt2 = Model.pData[p + 2];
											}
											else
											{
												dPt0 = Model.pData[p];
												dPt1 = Model.pData[p + 2];
												dPt2 = Model.pData[p + 1];
											}
											r = Model.calc3D.Distance_Point_Point(dPt0, dPt1);
											// Angles are taken in the y-z plane with atan2(y, z).
											// If the start or the end coincides with the centre in
											// y and z, the arc is skipped.
											if (dPt1.z - dPt0.z != 0.0 || dPt1.y - dPt0.y != 0.0)
											{
												a1 = Math.Atan2((dPt1.y - dPt0.y), (dPt1.z - dPt0.z));
												if (dPt2.z - dPt0.z != 0.0 || dPt2.y - dPt0.y != 0.0)
												{
													sweepAngle = Math.Atan2((dPt2.y - dPt0.y),
														(dPt2.z - dPt0.z));
													// Positive orientation forces the end angle to be at
													// least the start angle, and negative orientation
													// the reverse, so thetaInc's sign gives the turning
													// direction. Start 0 and end -π/2 with positive
													// orientation become an end of 3π/2 and steps of
													// π/16.
													if (Model.objED[i0 + i].elemOrient > 0)
													{
														if (sweepAngle < a1) sweepAngle += 2 * Math.PI;
													}
													else if (Model.objED[i0 + i].elemOrient < 0)
													{
														if (a1 < sweepAngle) a1 += 2 * Math.PI;
													}
													thetaInc = (sweepAngle - a1) / ptsDefaultValue;
													theta = a1;
													rotate = new Matrix3D();
													offset = (Math.PI / 2.0);
													// Four copies of the arc, rotated about z by 0, 90,
													// 180 and 270 degrees, stand in for the surface
													// swept around the axis.
													for (j = 0; j < 4; j++)
													{
														rotate.Reset();
														rotate.RotZ(j * offset);    // initial offset
														// theta is reset to a1 for each copy, so the arc is
														// drawn from its start point through the sweep.
														theta = a1;
														for (k = 0; k < ptsDefaultValue; k++)
														{
															// The arc lies in the plane x = centre x before the
															// z rotation, so each copy turns that plane about
															// the axis.
															dPt.z = dPt0.z + r * Math.Cos(theta);
															dPt.y = dPt0.y + r * Math.Sin(theta);
															dPt.x = dPt0.x;
															dPt.inUse = true;
															dPt = rotate.TransformCoord(dPt);
															dPt1 = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
															dPt1.x += Model.objM[n].bPt.x; // include x, y, z offset
															dPt1.y += Model.objM[n].bPt.y;
															dPt1.z += Model.objM[n].bPt.z;
															dataPt[k].X = (int)(x0 + scale * dPt1.x);
															dataPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
															theta += thetaInc;
														}
														// Slot 24 gets the exact end point instead of a
														// computed step, so the drawn arc ends on pData's
														// end point whatever the rounding in thetaInc.
														dPt.z = dPt2.z;
														dPt.y = dPt2.y;
														dPt.x = dPt0.x;
														dPt.inUse = true;
														dPt = rotate.TransformCoord(dPt);
														dPt1 = Model.objM[n].RT.TransformCoord(dPt); // include pitch, yaw & roll
														dPt1.x += Model.objM[n].bPt.x; // include x, y, z offset
														dPt1.y += Model.objM[n].bPt.y;
														dPt1.z += Model.objM[n].bPt.z;
														dataPt[ptsDefaultValue].X = (int)(x0 + scale * dPt1.x);
														dataPt[ptsDefaultValue].Y = (int)(xlen - (y0 + scale * dPt1.y));
														g.DrawLines(pn, dataPt);
													}
												}
											}
											break;
									} // end switch
								} // end for
								break;
							case primitiveType.PRISM:               // draw primitive 
							case primitiveType.PRISM_QUAD_STRIP:    // draw primitive 
							case primitiveType.TWIST:				// draw primitive
								x = Model.objM[n].bPt.x;
								y = Model.objM[n].bPt.y;
								x0 = theViewData.x0;
								y0 = theViewData.y0;
								scale = theViewData.scale * Model.ppi / Model.inch;
								lineLength = Model.objM[n].primData.sectionLength;
								if (Model.objM[n].primType == primitiveType.TWIST)
								{
									// TWIST draws only its first two cross sections whatever
									// sectionLength holds.
									lineLength = 2;     // initial and final prism crossSections
								}
								i0 = Model.objM[n].primData.crossSectionIdx;
								for (i = 0; i < lineLength; i++)
								{
									p = Model.objED[i0 + i].pDataIdx;
									len = Model.objED[i0 + i].elemLength;
									elemtype = Model.objED[i0+i].elemType;
									if( elemtype == elementType.POLYGON)
									{
										// A POLYGON cross section is drawn as an open polyline
										// through its len points. It appears closed only when its
										// data repeats the first point at the end.
										Point[] polyPt = new Point[(len)];
										for (j = 0; j < len; j++)
										{
											dPt1 = Model.objM[n].RT.TransformCoord(Model.pData[p + j]);
											polyPt[j].X = (int)(x0 + scale * (x + dPt1.x));
											polyPt[j].Y = (int)(xlen - (y0 + scale * (y + dPt1.y)));
										}
										g.DrawLines(pn, polyPt);
									}
									else if( elemtype == elementType.QUAD_STRIP )
									{
										// A QUAD_STRIP stores points in pairs: the first and last
										// pairs are drawn as cross edges here. Even-indexed and
										// odd-indexed points are then drawn as two separate
										// polylines.
										dPt1 = Model.objM[n].RT.TransformCoord(Model.pData[p]);
										fx1 = (float)(x0 + scale * (x + dPt1.x));
										fy1 = (float)(xlen - (y0 + scale * (y + dPt1.y)));
										dPt2 = Model.objM[n].RT.TransformCoord(Model.pData[p + 1]);
										fx2 = (float)(x0 + scale * (x + dPt2.x));
										fy2 = (float)(xlen - (y0 + scale * (y + dPt2.y)));
										g.DrawLine(pn, fx1, fy1, fx2, fy2);

										dPt1 = Model.objM[n].RT.TransformCoord(Model.pData[p + len - 2]);
										fx1 = (float)(x0 + scale * (x + dPt1.x));
										fy1 = (float)(xlen - (y0 + scale * (y + dPt1.y)));
										dPt2 = Model.objM[n].RT.TransformCoord(Model.pData[p + len - 1]);
										fx2 = (float)(x0 + scale * (x + dPt2.x));
										fy2 = (float)(xlen - (y0 + scale * (y + dPt2.y)));
										g.DrawLine(pn, fx1, fy1, fx2, fy2);

										// This array holds (len + 1) / 2 points and is reused for the
										// odd points. For an odd len, the odd pass fills one fewer
										// slot and leaves the last from the even pass.
										Point[] evenPt = new Point[((len + 1) / 2)];

										j = 0;
										for (k = 0; k < len; k += 2)
										{
											dPt1 = Model.objM[n].RT.TransformCoord(Model.pData[p + k]);	// k is even
											evenPt[j].X = (int)(x0 + scale * (x + dPt1.x));
											evenPt[j].Y = (int)(xlen - (y0 + scale * (y + dPt1.y)));
											j++;
										}
										g.DrawLines( pn, evenPt);	// evenPts (negative prism)

										j = 0;
										for (k = 1; k < len; k += 2)
										{
											dPt1 = Model.objM[n].RT.TransformCoord(Model.pData[p + k]);	// k is odd
											evenPt[j].X = (int)(x0 + scale * (x + dPt1.x));
											evenPt[j].Y = (int)(xlen - (y0 + scale * (y + dPt1.y)));
											j++;
										}
										g.DrawLines( pn, evenPt);	// oddPts (positive prism)

									}
								}
								// draw outline polygon; used when drawing is critical
								elemtype = Model.objED[i0].elemType;
                                switch( elemtype)
                                {
									case (elementType.POLYGON):
									{
										int i1 = Model.objED[i0].pDataIdx;
										int i2 = Model.objED[i0 + 1].pDataIdx;
										len = Model.objED[i0].elemLength;
										// Point k of the first section is joined to point len-1-k
										// of the second, so the two polygons are matched in
										// reverse order. For len 4, 0 joins 3, 1 joins 2, and so
										// on.
										for (k = 0; k < len; k++)
										{
											Coord1 = Model.objM[n].RT.TransformCoord(Model.pData[i1 + k]);
											Coord2 = Model.objM[n].RT.TransformCoord(Model.pData[i2 + len - 1 - k]);
											fx1 = (float)(x0 + scale * (x + Coord1.x));
											fy1 = (float)(xlen - (y0 + scale * (y + Coord1.y)));
											fx2 = (float)(x0 + scale * (x + Coord2.x));
											fy2 = (float)(xlen - (y0 + scale * (y + Coord2.y)));
											g.DrawLine(pn, fx1, fy1, fx2, fy2);
										}
									}
									break;
									case (elementType.QUAD_STRIP):
									{
										int i1 = Model.objED[i0].pDataIdx;
										int i2 = Model.objED[i0 + 1].pDataIdx;
										len = Model.objED[i0].elemLength;
										// Even point k of each section is joined to point k+1 of
										// the other section, in both directions, giving crossed
										// edges between the strips.
										for (k = 0; k < len; k += 2)
										{
											Coord1 = Model.objM[n].RT.TransformCoord(Model.pData[i1 + k]);
											Coord2 = Model.objM[n].RT.TransformCoord(Model.pData[i2 + k + 1]);
											fx1 = (float)(x0 + scale * (x + Coord1.x));
											fy1 = (float)(xlen - (y0 + scale * (y + Coord1.y)));
											fx2 = (float)(x0 + scale * (x + Coord2.x));
											fy2 = (float)(xlen - (y0 + scale * (y + Coord2.y)));
											g.DrawLine(pn, fx1, fy1, fx2, fy2);
										}
										for (k = 0; k < len; k += 2)
										{
											Coord1 = Model.objM[n].RT.TransformCoord(Model.pData[i2 + k]);
											Coord2 = Model.objM[n].RT.TransformCoord(Model.pData[i1 + k + 1]);
											fx1 = (float)(x0 + scale * (x + Coord1.x));
											fy1 = (float)(xlen - (y0 + scale * (y + Coord1.y)));
											fx2 = (float)(x0 + scale * (x + Coord2.x));
											fy2 = (float)(xlen - (y0 + scale * (y + Coord2.y)));
											g.DrawLine(pn, fx1, fy1, fx2, fy2);
										}
									}
									break;
								} // end switch
								break;
							case primitiveType.PRISM_LINE_ARC:		// draw primitive
								x = Model.objM[n].bPt.x;
								y = Model.objM[n].bPt.y;
								x0 = theViewData.x0;
								y0 = theViewData.y0;
								scale = theViewData.scale * Model.ppi / Model.inch;
								contourDataIdx = Model.objM[n].primData.contourDataIdx;
								// The contour list ends at index 0. Only a contour with inUse set
								// is drawn; every contour moves on to its next one.
								while (contourDataIdx > 0)
								{
									if (Model.objCD[contourDataIdx].inUse == true && contourDataIdx > 0)
									{
										// Each contour's polygon element is drawn as an open
										// polyline after RT and bPt's x,y. A non-POLYGON element
										// shows a message box on every paint that reaches it.
										polygonDataIdx = Model.objCD[contourDataIdx].polygonDataIdx;
										p = Model.objED[polygonDataIdx].pDataIdx;
										len = Model.objED[polygonDataIdx].elemLength;
										elemtype = Model.objED[polygonDataIdx].elemType;
										if (elemtype == elementType.POLYGON)
										{
											Point[] polyPt = new Point[(len)];
											for (j = 0; j < len; j++)
											{
												dPt1 = Model.objM[n].RT.TransformCoord(Model.pData[p + j]);
												polyPt[j].X = (int)(x0 + scale * (x + dPt1.x));
												polyPt[j].Y = (int)(xlen - (y0 + scale * (y + dPt1.y)));
											}
											g.DrawLines(pn, polyPt);
										}
										else
										{
											MessageBox.Show( "error: unexpected case in function 'draw PRISM_LINE_ARC'");
										}
									}
									contourDataIdx = Model.objCD[contourDataIdx].nextContour;
								}

								contourDataIdx = Model.objM[n].primData.contourDataIdx;
								if (Model.objCD[contourDataIdx].inUse == true && contourDataIdx > 0)
								{
									// z1 is the prism height. Only the first contour in the list
									// gets side edges, walked through nextElemIdx until an index
									// of 0.
									double z1 = Model.objM[n].primData.topPt.z - Model.objM[n].primData.basisPt.z;
									for (j = Model.objCD[contourDataIdx].elemDataIdx; j > 0; j = Model.objED[j].nextElemIdx)
									{
										i = Model.objED[j].pDataIdx;
										int elemOrient = Model.objED[j].elemOrient;
										elemtype = Model.objED[j].elemType;
										switch (elemtype)
										{
											case elementType.LINE:
												// For a LINE both orientations take the element's
												// first point; for an ARC a positive orientation
												// takes p+1 and a negative one p+2. Element types
												// other than LINE and ARC also take the first point
												// but get no side edge.
												if (elemOrient > 0)
												{
													dPt0 = Model.pData[i];
												}
												else
												{
													dPt0 = Model.pData[i];
												}
												dPt1 = Model.objM[n].RT.TransformCoord(dPt0);
												break;
											case elementType.ARC:
											case elementType.ARC2:
												if (elemOrient > 0)
												{
													dPt0 = Model.pData[i + 1];  // PtData0 is Arc3pts
												}
												else
												{
													dPt0 = Model.pData[i + 2];  // PtData0 is Arc3pts
												}
												dPt1 = Model.objM[n].RT.TransformCoord( dPt0);
												break;
											default:
												dPt0 = Model.pData[i];
												dPt1 = Model.objM[n].RT.TransformCoord(dPt0);
												break;
										}
										elemtype = Model.objED[j].elemType;
										switch (elemtype)
										{
											case (elementType.LINE):
											case (elementType.ARC):
											case (elementType.ARC2):
												// The side edge joins the chosen point to the same
												// point lowered by z1 in local z, with both ends
												// rotated by RT before projection.
												dPt2 = dPt0;
												dPt2.z = dPt0.z - z1;
												dPt2 = Model.objM[n].RT.TransformCoord(dPt2);
												fx1 = (float)(x0 + scale * (x + dPt1.x));
												fy1 = (float)(xlen - (y0 + scale * (y + dPt1.y)));
												fx2 = (float)(x0 + scale * (x + dPt2.x));
												fy2 = (float)(xlen - (y0 + scale * (y + dPt2.y)));
												g.DrawLine(pn, fx1, fy1, fx2, fy2);
												break;
										}
									}
								}
								break;
							case primitiveType.GRID4:       // draw primitive
								x = Model.objM[n].bPt.x;
								y = Model.objM[n].bPt.y;
								x0 = theViewData.x0;
								y0 = theViewData.y0;
								scale = theViewData.scale * Model.ppi / Model.inch;
								gridDataIdx = Model.objM[n].gridDataIdx;
								// The grid has ny rows and nx columns of points in pt[i, k], and
								// each cell's four edges are drawn. Grid points are projected as
								// stored, with no RT or bPt applied.
								for (i = 0; i < Model.objGD[gridDataIdx].ny - 1; i++)
								{
									for (k = 0; k < Model.objGD[gridDataIdx].nx - 1; k++)
									{
										fx1 = (float)(x0 + scale * Model.objGD[gridDataIdx].pt[i, k].x);
										fy1 = (float)(xlen - (y0 + scale * Model.objGD[gridDataIdx].pt[i, k].y));
										fx2 = (float)(x0 + scale * Model.objGD[gridDataIdx].pt[i + 1, k].x);
										fy2 = (float)(xlen - (y0 + scale * Model.objGD[gridDataIdx].pt[i + 1, k].y));
										fx3 = (float)(x0 + scale * Model.objGD[gridDataIdx].pt[i + 1, k + 1].x);
										fy3 = (float)(xlen - (y0 + scale * Model.objGD[gridDataIdx].pt[i + 1, k + 1].y));
										fx4 = (float)(x0 + scale * Model.objGD[gridDataIdx].pt[i, k + 1].x);
										fy4 = (float)(xlen - (y0 + scale * Model.objGD[gridDataIdx].pt[i, k + 1].y));
										g.DrawLine(pn, fx1, fy1, fx2, fy2);  // draw a cell
										g.DrawLine(pn, fx2, fy2, fx3, fy3);
										g.DrawLine(pn, fx3, fy3, fx4, fy4);
										g.DrawLine(pn, fx4, fy4, fx1, fy1);
									}
								}
								break;
							case primitiveType.TORUS:       // draw primitive
								x0 = theViewData.x0;
								y0 = theViewData.y0;
								scale = theViewData.scale * Model.ppi / Model.inch;
								radius = Model.objM[n].primData.radius;
								radius2 = Model.objM[n].primData.radius2;
								sweepAngle = Model.objM[n].primData.sweepAngle;
								thetaInit = (2 * Math.PI) / (double)ptsDefaultValue;
								dx = 0;
								// The cross-section circle has radius radius2 and is centred at
								// distance radius along local +y.
								dy = radius;    // defines larger of 2 circles
								dz = 0;
								double rotationInc = (sweepAngle / 4.0);
								double initialRotation = -0.5 * sweepAngle; // start value for X_ROT,Y_ROT
								rotate = new Matrix3D();
								// Five cross sections are drawn, rotated about z from -sweep/2 to
								// +sweep/2 in quarter steps. A sweep of π gives angles -π/2, -π/4,
								// 0, π/4, π/2.
								for (j = 0; j <= 4; j++)
								{
									rotate.Reset();
									rotate.RotZ(initialRotation + (j * rotationInc));
									for( k=0; k<ptsDefaultValue; k++)
									{
										dPt.x = dx;
										// The circle lies in the y-z plane: y varies with sine and
										// z with cosine around the centre at (0, radius, 0).
										dPt.y = dy + radius2 * Math.Sin( k * thetaInit);
										dPt.z = dz + radius2 * Math.Cos(k * thetaInit);
										dPt.inUse = true;
										dPt = rotate.TransformCoord(dPt);
										dPt1 = Model.objM[n].RT.TransformCoord(dPt);
										dPt1.x += Model.objM[n].bPt.x;
										dPt1.y += Model.objM[n].bPt.y;
										dPt1.z += Model.objM[n].bPt.z;
										dataPt[k].X = (int)(x0 + scale * dPt1.x);
										dataPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
									}
									dataPt[ptDataIdx] = dataPt[0];
									g.DrawLines(pn, dataPt);
								}
								// The number of arc steps scales the 24-point ring by the sweep's
								// share of a full turn, with a minimum of 5. A sweep of π gives
								// 12, and a full 2π gives 24, the last buffer slot.
								rgnPtIdx = (int)(ptDataIdx * sweepAngle / (2.0 * Math.PI));
								if (rgnPtIdx < 5) rgnPtIdx = 5;
								// The arcs start at π/2 - sweep/2, the same angle as the first
								// cross section's centre, so the arcs meet the cross sections.
								initialRotation = (Math.PI / 2.0) - (0.5 * sweepAngle);
								rotationInc = (sweepAngle / rgnPtIdx);
								// The four arcs trace the outer equator (radius + radius2), the
								// inner equator (radius - radius2), and the bottom and top rims at
								// z = ∓radius2.
								for (j = 1; j <= 4; j++)
								{
                                    switch (j)
                                    {
										case (1):
											r = radius + radius2;
											dPt.z = 0;
											break;
										case (2):
											r = radius - radius2;
											dPt.z = 0;
											break;
										case (3):
											r = radius;
											dPt.z = -radius2;
											break;
										case (4):
										default:
											r = radius;
											dPt.z = radius2;
											break;
									}
									for (k = 0; k <= rgnPtIdx; k++)
									{
										theta = initialRotation + (k * rotationInc);
										dPt.x = r * Math.Cos(theta);
										dPt.y = r * Math.Sin(theta);
										dPt.inUse = true;
										dPt1 = Model.objM[n].RT.TransformCoord(dPt);
										dPt1.x += Model.objM[n].bPt.x;
										dPt1.y += Model.objM[n].bPt.y;
										dPt1.z += Model.objM[n].bPt.z;
										dataPt[k].X = (int)(x0 + scale * dPt1.x);
										dataPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
									}
									// Unused slots after rgnPtIdx are filled with copies of point
									// rgnPtIdx - 1. DrawLines always gets all 25 points, and the
									// extra vertices repeat a point already on the arc.
									for (k = rgnPtIdx + 1; k <= ptsDefaultValue; k++)
									{
										dataPt[k] = dataPt[rgnPtIdx - 1];
									}
									g.DrawLines(pn, dataPt);
								}
								break;
							case primitiveType.TORUS_SEGMENT:    // draw primitive
							case primitiveType.TORUS_SEGMENT_2:  // draw primitive
								x0 = theViewData.x0;
								y0 = theViewData.y0;
								scale = theViewData.scale * Model.ppi / Model.inch;
								radius = Model.objM[n].primData.radius;
								radius2 = Model.objM[n].primData.radius2;
								sweepAngle = Model.objM[n].primData.sweepAngle;
								thetaInit = (2 * Math.PI) / (double)ptsDefaultValue;

								// Unlike TORUS, every point is shifted by cPt after the z rotation
								// and before RT and bPt, so the segment is drawn around cPt's
								// position.
								dx = Model.objM[n].cPt.x;
								dy = Model.objM[n].cPt.y;
								dz = Model.objM[n].cPt.z;

								rotationInc = sweepAngle / 4.0;
								initialRotation = -0.5 * sweepAngle; // start value for X_ROT,Y_ROT
								rotate = new Matrix3D();
								for (j = 0; j <= 4; j++)
								{
									rotate.Reset();
									rotate.RotZ(initialRotation + (j * rotationInc));
									for (k = 0; k < ptsDefaultValue; k++)
									{
										dPt.x = 0;
										dPt.y = radius + radius2 * Math.Sin(k * thetaInit);
										dPt.z = radius2 * Math.Cos(k * thetaInit);
										dPt.inUse = true;
										// The result goes into dPt2 so dPt keeps the unrotated
										// cross-section template for the next point.
										dPt2 = rotate.TransformCoord(dPt);
										dPt2.x += dx;
										dPt2.y += dy;
										dPt2.z += dz;
										dPt1 = Model.objM[n].RT.TransformCoord(dPt2);
										dPt1.x += Model.objM[n].bPt.x;
										dPt1.y += Model.objM[n].bPt.y;
										dPt1.z += Model.objM[n].bPt.z;
										dataPt[k].X = (int)(x0 + scale * dPt1.x);
										dataPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
									}
									dataPt[ptDataIdx] = dataPt[0];
									g.DrawLines(pn, dataPt);
								}
								// Same step count as TORUS: 24 times the sweep's share of 2π,
								// truncated, with a minimum of 5.
								rgnPtIdx = (int)(ptDataIdx * sweepAngle / (2.0 * Math.PI));
								if (rgnPtIdx < 5) rgnPtIdx = 5;
								initialRotation = (Math.PI / 2.0) - (0.5 * sweepAngle);
								rotationInc = sweepAngle / rgnPtIdx;
								for (j = 1; j <= 4; j++)
								{
									switch (j)
									{
										case (1):
											r = radius + radius2;
											dPt.z = 0;
											break;
										case (2):
											r = radius - radius2;
											dPt.z = 0;
											break;
										case (3):
											r = radius;
											dPt.z = -radius2;
											break;
										case (4):
										default:
											r = radius;
											dPt.z = radius2;
											break;
									}
									for (k = 0; k <= rgnPtIdx; k++)
									{
										theta = initialRotation + k * rotationInc;
										dPt.x = r * Math.Cos( theta);
										dPt.y = r * Math.Sin( theta);
										dPt.inUse = true;
										// cPt is added after the arc point is placed, matching the
										// offset given to the cross sections.
										dPt.x += dx;
										dPt.y += dy;
										dPt.z += dz;
										dPt1 = Model.objM[n].RT.TransformCoord(dPt);
										dPt1.x += Model.objM[n].bPt.x;
										dPt1.y += Model.objM[n].bPt.y;
										dPt1.z += Model.objM[n].bPt.z;
										dataPt[k].X = (int)(x0 + scale * dPt1.x);
										dataPt[k].Y = (int)(xlen - (y0 + scale * dPt1.y));
									}
									for( k=rgnPtIdx+1; k<=ptsDefaultValue; k++)
									{
										dataPt[k] = dataPt[rgnPtIdx - 1];
									}
									g.DrawLines(pn, dataPt);
								}
								break;
							case primitiveType.POLYEDER:
							    x = Model.objM[n].bPt.x;
							    y = Model.objM[n].bPt.y;
            
							    x0 = theViewData.x0;
							    y0 = theViewData.y0;
							    scale = theViewData.scale*Model.ppi/Model.inch;
							    lineLength = Model.objM[n].primData.sectionLength;
							    // The element list from crossSectionIdx is followed through
							    // nextElemIdx until an index of 0. Only POLYGON elements are
							    // drawn, each as an open polyline after RT and bPt's x,y.
							    i0 = Model.objM[n].primData.crossSectionIdx;
							    while( i0 > 0)
							    {
								    p = Model.objED[i0].pDataIdx;
								    len = Model.objED[i0].elemLength;
								    elemtype = Model.objED[i0].elemType;
								    if( elemtype == elementType.POLYGON)
								    {
										Point[] polyPt = new Point[(len)];
								        for (j = 0; j < len; j++)
								        {
								            dPt1 = Model.objM[n].RT.TransformCoord( Model.pData[p + j] );
								            polyPt[j].X = (int) (x0 + scale * (x + dPt1.x));
								            polyPt[j].Y = (int) (xlen - (y0 + scale * (y + dPt1.y)));
								        }
								        g.DrawLines(pn, polyPt);
								    }
								    i0 = Model.objED[i0].nextElemIdx;
							    }
								break;
						}
						break;
				}  // end switch
			}

		}
    }
}
