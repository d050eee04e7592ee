/*
 * Paints each visible, in-use actuator of Model as a wireframe of two coaxial cylinders (an outer
 * one and a thinner inner one reaching further along the same axis) plus a circle at each end. The
 * front view projects model x and y, with y flipped to screen, and the top view projects model x
 * and z. Actuators with bObj of zero or less are linked: their two endpoints come from the objK
 * entry at kIndex_1, and the axis is the segment between them. Actuators with a positive bObj are
 * free: they are built in the local frame of objM[bObj] and placed by its RT transform and bPt
 * offset. All four handlers share the same proportions, 24-sided rings and the view origin and
 * scale from theViewData, and recompute everything on every paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	public partial class Viewname : Form
	{
		/// <summary>
		/// Paint handler for linked actuators in the front view. It walks indices 1 to
		/// lastActuator, so index 0 is never drawn, and skips any actuator that is not in use, is
		/// hidden, or has a positive bObj; the Free handlers draw those instead.
		/// </summary>
		private void Draw_Actuators_Linked_FrontView(object sender, PaintEventArgs e)
		{
			int i;
			int s;
			int ellipseX;
			int yell;
			int ellipseSize;
			int kk;
			int index;
			long x0;
			long yy0;
			long hh;
			double scale;
			double rr;
			double rsrs;
			double yoff;
			double dphi;
			double l0;
			double l1;
			Rectangle re;
			ext3D q0;
			ext3D q = default(ext3D);
			ext3D p0;
			ext3D p1;
			ext3D pc;
			ext3D pm;
			ext3D pe;
			// Each ring is a 24-sided polygon, 15 degrees per step. The arrays hold one extra slot
			// so the last point can repeat the first and DrawLines closes the loop.
			int Np = 24;
			Point[] pp = new Point[Np + 1];
			Point[] qq = new Point[Np + 1];
			Pen redPen = new Pen(Color.Red);
			Pen blackPen = new Pen(Color.Black);
			Pen magentaPen = new Pen(Color.Magenta);
			Pen CLineName = new Pen(Color.Magenta);
			Pen lp = new Pen(Color.Black);
			Graphics gg = e.Graphics;
			// The clip keeps the form's width and height but moves its origin to 20,20, so nothing
			// is painted in a 20-pixel band along the top and left.
			re = Bounds;
			re.X = 20;
			re.Y = 20;
			gg.SetClip(re);
			// The front view turns upward model y into downward screen y by subtracting from this
			// height.
			hh = Bounds.Height;
			yoff = 0.0;
			dphi = 6.283185307179586 / Np;
			// p0 and p1 get values here because C# requires ref arguments to be assigned before
			// Coord receives them; Coord then fills in the two endpoints.
			p0.x = p0.y = p0.z = 0.0;
			p1.x = p1.y = p1.z = 0.0;
			p0.inUse = p1.inUse = true;
			q0.inUse = true;
			Matrix3D A;
			// With lastActuator at zero or below, nothing is drawn.
			if (Model.lastActuator > 0)
			{
				for (index = 1; index <= Model.lastActuator; index++)
				{
					if (Model.actrPtr[index].inUse && Model.actrPtr[index].bObj <= 0 && Model.actrPtr[index].visible)
					{
						if (Model.actrPtr[index].selected == true)
						{
							// Selected actuators are outlined in magenta and others in black. lp
							// is set again for every actuator, so one actuator's colour never
							// carries over to the next.
							lp = CLineName;
						}
						else
						{
							lp = blackPen;
						}
						x0 = theViewData.x0;
						yy0 = theViewData.y0;
						// This converts model units to pixels as x0 + scale*x; for example, x0 =
						// 100, scale = 2 and x = 5 give screen X 110.
						scale = theViewData.scale * Model.ppi / Model.inch;
						// Sizes follow the rest length L0: L0 = 10 gives an outer radius of 1, an
						// inner radius of 0.33 and joint circles of radius 0.495.
						rr = 0.1 * Model.actrPtr[index].L0;
						rsrs = 0.33 * rr;
						yoff = 1.5 * rsrs;
						l0 = Model.actrPtr[index].L0;
						l1 = Model.actrPtr[index].L1;
						kk = Model.actrPtr[index].kIndex_1;
						// kIndex_1 selects the objK entry whose Coord supplies the endpoints p0
						// and p1.
						Model.objK[kk].Coord(ref p0, ref p1);
						pc.x = p1.x - p0.x;
						pc.y = p1.y - p0.y;
						pc.z = p1.z - p0.z;
						pc.inUse = true;
						A = new Matrix3D();
						A.Reset();
						// A is built from the axis vector pc. Each ring point starts as a circle
						// in the local xy plane (z = 0), passes through A and is then shifted to
						// the ring's centre, so the rings stand around the axis from p0 toward p1.
						A = A.MatrixOfVector(pc);

						// The outer cylinder runs from p0 to pm, 80% of the way to p1. The inner
						// one runs from pm to pe, which lies on the same axis at the fraction
						// L1/L0. With L0 = 10 and L1 = 12, pe lies 20% beyond p1; with L1 equal to
						// L0, pe equals p1. L0 must be nonzero because it divides L1.
						pm.x = p0.x + 0.8 * (p1.x - p0.x);
						pm.y = p0.y + 0.8 * (p1.y - p0.y);
						pm.z = p0.z + 0.8 * (p1.z - p0.z);
						pe.x = p0.x + l1 / l0 * (p1.x - p0.x);
						pe.y = p0.y + l1 / l0 * (p1.y - p0.y);
						pe.z = p0.z + l1 / l0 * (p1.z - p0.z);

						// outer cylinder
						for (i = 0; i < Np; i++)
						{
							q0.x = rr * Math.Cos(i * dphi);
							q0.y = rr * Math.Sin(i * dphi);
							q0.z = 0.0;
							q = A.TransformCoord(q0);
							q.x += p0.x;
							q.y += p0.y;
							q.z += p0.z;
							pp[i].X = (int)(x0 + scale * q.x);
							pp[i].Y = (int)(hh - (yy0 + scale * q.y));
						}
						pp[Np] = pp[0];
						gg.DrawLines(lp, pp);
						for (i = 0; i < Np; i++)
						{
							q0.x = rr * Math.Cos(i * dphi);
							q0.y = rr * Math.Sin(i * dphi);
							q0.z = 0.0;
							q = A.TransformCoord(q0);
							q.x += pm.x;
							q.y += pm.y;
							q.z += pm.z;
							qq[i].X = (int)(x0 + scale * q.x);
							qq[i].Y = (int)(hh - (yy0 + scale * q.y));
						}
						qq[Np] = qq[0];
						gg.DrawLines(lp, qq);
						for (s = 4; s <= Np; s += 4)
						{
							gg.DrawLine(lp, pp[s], qq[s]);
						}

						// inner cylinder
						for (i = 0; i < Np; i++)
						{
							q0.x = rsrs * Math.Cos(i * dphi);
							q0.y = rsrs * Math.Sin(i * dphi);
							q0.z = 0.0;
							q = A.TransformCoord(q0);
							q.x += pm.x;
							q.y += pm.y;
							q.z += pm.z;
							pp[i].X = (int)(x0 + scale * q.x);
							pp[i].Y = (int)(hh - (yy0 + scale * q.y));
						}
						pp[Np] = pp[0];
						gg.DrawLines(lp, pp);
						for (i = 0; i < Np; i++)
						{
							q0.x = rsrs * Math.Cos(i * dphi);
							q0.y = rsrs * Math.Sin(i * dphi);
							q0.z = 0.0;
							q = A.TransformCoord(q0);
							q.x += pe.x;
							q.y += pe.y;
							q.z += pe.z;
							qq[i].X = (int)(x0 + scale * q.x);
							qq[i].Y = (int)(hh - (yy0 + scale * q.y));
						}
						qq[Np] = qq[0];
						gg.DrawLines(lp, qq);
						for (s = 4; s <= Np; s += 4)
						{
							gg.DrawLine(lp, pp[s], qq[s]);
						}

						// joints
						ellipseX = (int)(x0 + scale * (p0.x - yoff));
						yell = (int)(yy0 + scale * (p0.y + yoff));
						ellipseSize = (int)(2.0 * scale * yoff);
						gg.DrawEllipse(lp, ellipseX, hh - yell, ellipseSize, ellipseSize);
						ellipseX = (int)(x0 + scale * (pe.x - yoff));
						yell = (int)(yy0 + scale * (pe.y + yoff));
						gg.DrawEllipse(lp, ellipseX, hh - yell, ellipseSize, ellipseSize);
					}
				}
			}
		}

		/// <summary>
		/// Draws linked actuators exactly as the front view does, but projects model x and z.
		/// Screen Y is z0 + scale*z with no flip, so larger z appears lower on screen.
		/// </summary>
		private void Draw_Actuators_Linked_TopView(object sender, PaintEventArgs e)
		{
			int i;
			int s;
			int ellipseX;
			int yell;
			int ellipseSize;
			int kk;
			int index;
			long x0;
			long yy0;
			double scale;
			double rr;
			double rsrs;
			double xoff;
			double dphi;
			double l0;
			double l1;
			Rectangle re;
			ext3D q0;
			ext3D q = default(ext3D);
			ext3D p0;
			ext3D p1;
			ext3D pc;
			ext3D pm;
			ext3D pe;
			int Np = 24;
			Point[] pp = new Point[Np + 1];
			Point[] qq = new Point[Np + 1];
			Pen redPen = new Pen(Color.Red);
			Pen blackPen = new Pen(Color.Black);
			Pen magentaPen = new Pen(Color.Magenta);
			Pen CLineName = new Pen(Color.Magenta);
			Pen lp = new Pen(Color.Black);
			Graphics gg = e.Graphics;
			re = Bounds;
			re.X = 20;
			re.Y = 20;
			gg.SetClip(re);
			xoff = 0.0;
			dphi = 6.283185307179586 / Np;
			p0.x = p0.y = p0.z = 0.0;
			p1.x = p1.y = p1.z = 0.0;
			p0.inUse = p1.inUse = true;
			q0.inUse = true;
			Matrix3D A;
			if (Model.lastActuator > 0)
			{
				for (index = 1; index <= Model.lastActuator; index++)
				{
					if (Model.actrPtr[index].inUse && Model.actrPtr[index].bObj <= 0 && Model.actrPtr[index].visible)
					{
						if (Model.actrPtr[index].selected == true)
						{
							lp = CLineName;
						}
						else
						{
							lp = blackPen;
						}
						x0 = theViewData.x0;
						// The vertical screen origin comes from the view's z0, because this view
						// plots model z.
						yy0 = theViewData.z0;
						scale = theViewData.scale * Model.ppi / Model.inch;
						rr = 0.1 * Model.actrPtr[index].L0;
						rsrs = 0.33 * rr;
						xoff = 1.5 * rsrs;
						l0 = Model.actrPtr[index].L0;
						l1 = Model.actrPtr[index].L1;
						kk = Model.actrPtr[index].kIndex_1;
						Model.objK[kk].Coord(ref p0, ref p1);
						pc.x = p1.x - p0.x;
						pc.y = p1.y - p0.y;
						pc.z = p1.z - p0.z;
						pc.inUse = true;
						A = new Matrix3D();
						A.Reset();
						A = A.MatrixOfVector(pc);

						pm.x = p0.x + 0.8 * (p1.x - p0.x);
						pm.y = p0.y + 0.8 * (p1.y - p0.y);
						pm.z = p0.z + 0.8 * (p1.z - p0.z);
						pe.x = p0.x + l1 / l0 * (p1.x - p0.x);
						pe.y = p0.y + l1 / l0 * (p1.y - p0.y);
						pe.z = p0.z + l1 / l0 * (p1.z - p0.z);

						// outer cylinder
						for (i = 0; i < Np; i++)
						{
							q0.x = rr * Math.Cos(i * dphi);
							q0.y = rr * Math.Sin(i * dphi);
							q0.z = 0.0;
							q = A.TransformCoord(q0);
							q.x += p0.x;
							q.y += p0.y;
							q.z += p0.z;
							pp[i].X = (int)(x0 + scale * q.x);
							pp[i].Y = (int)(yy0 + scale * q.z);
						}
						pp[Np] = pp[0];
						gg.DrawLines(lp, pp);
						for (i = 0; i < Np; i++)
						{
							q0.x = rr * Math.Cos(i * dphi);
							q0.y = rr * Math.Sin(i * dphi);
							q0.z = 0.0;
							q = A.TransformCoord(q0);
							q.x += pm.x;
							q.y += pm.y;
							q.z += pm.z;
							qq[i].X = (int)(x0 + scale * q.x);
							qq[i].Y = (int)(yy0 + scale * q.z);
						}
						qq[Np] = qq[0];
						gg.DrawLines(lp, qq);
						for (s = 4; s <= Np; s += 4)
						{
							gg.DrawLine(lp, pp[s], qq[s]);
						}

						// inner cylinder
						for (i = 0; i < Np; i++)
						{
							q0.x = rsrs * Math.Cos(i * dphi);
							q0.y = rsrs * Math.Sin(i * dphi);
							q0.z = 0.0;
							q = A.TransformCoord(q0);
							q.x += pm.x;
							q.y += pm.y;
							q.z += pm.z;
							pp[i].X = (int)(x0 + scale * q.x);
							pp[i].Y = (int)(yy0 + scale * q.z);
						}
						pp[Np] = pp[0];
						gg.DrawLines(lp, pp);
						for (i = 0; i < Np; i++)
						{
							q0.x = rsrs * Math.Cos(i * dphi);
							q0.y = rsrs * Math.Sin(i * dphi);
							q0.z = 0.0;
							q = A.TransformCoord(q0);
							q.x += pe.x;
							q.y += pe.y;
							q.z += pe.z;
							qq[i].X = (int)(x0 + scale * q.x);
							qq[i].Y = (int)(yy0 + scale * q.z);
						}
						qq[Np] = qq[0];
						gg.DrawLines(lp, qq);
						for (s = 4; s <= Np; s += 4)
						{
							gg.DrawLine(lp, pp[s], qq[s]);
						}

						// joints
						ellipseX = (int)(x0 + scale * (p0.x - xoff));
						yell = (int)(yy0 + scale * (p0.z - xoff));
						ellipseSize = (int)(2.0 * scale * xoff);
						gg.DrawEllipse(lp, ellipseX, yell, ellipseSize, ellipseSize);
						ellipseX = (int)(x0 + scale * (pe.x - xoff));
						yell = (int)(yy0 + scale * (pe.z - xoff));
						gg.DrawEllipse(lp, ellipseX, yell, ellipseSize, ellipseSize);
					}
				}
			}
		}

		/// <summary>
		/// Draws free actuators, those with a positive bObj, in the front view. Each is built in
		/// the local frame of objM[bObj], and its outer radius comes from that object's
		/// primData.radius rather than from L0.
		/// </summary>
		private void Draw_Actuators_Free_FrontView(object sender, PaintEventArgs e)
		{
			int i;
			int s;
			int ellipseX;
			int yell;
			int ellipseSize;
			int k;
			int index;
			long x0;
			long yy0;
			long hh;
			double scale;
			double xc;
			double yc;
			double zoff;
			double yoff;
			double radius;
			double rsrs;
			double dphi;
			double l0;
			double l1;
			Rectangle re;
			ext3D q0;
			ext3D q;
			int Np = 24;
			Point[] pp = new Point[Np + 1];
			Point[] qq = new Point[Np + 1];
			Pen redPen = new Pen(Color.Red);
			Pen blackPen = new Pen(Color.Black);
			Pen magentaPen = new Pen(Color.Magenta);
			Pen CLineName = new Pen(Color.Magenta);
			Pen lp = new Pen(Color.Black);
			Graphics gg = e.Graphics;
			re = Bounds;
			re.X = 20;
			re.Y = 20;
			gg.SetClip(re);
			hh = Bounds.Height;
			yc = 0.0;
			xc = 0.0;
			yoff = 0.0;
			dphi = 6.283185307179586 / Np;
			if (Model.lastActuator > 0)
			{
				for (index = 1; index <= Model.lastActuator; index++)
				{
					if (Model.actrPtr[index].inUse && Model.actrPtr[index].bObj > 0 && Model.actrPtr[index].visible)
					{
						if (Model.actrPtr[index].selected == true)
						{
							lp = CLineName;
						}
						else
						{
							lp = blackPen;
						}
						x0 = theViewData.x0;
						yy0 = theViewData.y0;
						scale = theViewData.scale * Model.ppi / Model.inch;
						k = Model.actrPtr[index].bObj;
						radius = Model.objM[k].primData.radius;
						rsrs = 0.33 * radius;
						yoff = 1.5 * rsrs;
						l0 = Model.actrPtr[index].L0;
						l1 = Model.actrPtr[index].L1;
						xc = 0.0;
						yc = 0.0;
						q0.inUse = true;

						// outer cylinder
						zoff = -0.5 * l0;
						for (i = 0; i < Np; i++)
						{
							q0.x = xc + radius * Math.Cos(i * dphi);
							q0.y = yc + radius * Math.Sin(i * dphi);
							q0.z = zoff;
							// Every ring point and joint centre is rotated by the object's RT and
							// then translated by its base point bPt.
							q = Model.objM[k].RT.TransformCoord(q0);
							q.x += Model.objM[k].bPt.x;
							q.y += Model.objM[k].bPt.y;
							q.z += Model.objM[k].bPt.z;
							pp[i].X = (int)(x0 + scale * q.x);
							pp[i].Y = (int)(hh - (yy0 + scale * q.y));
						}
						pp[Np] = pp[0];
						gg.DrawLines(lp, pp);
						zoff = 0.3 * l0;
						for (i = 0; i < Np; i++)
						{
							q0.x = xc + radius * Math.Cos(i * dphi);
							q0.y = yc + radius * Math.Sin(i * dphi);
							q0.z = zoff;
							q = Model.objM[k].RT.TransformCoord(q0);
							q.x += Model.objM[k].bPt.x;
							q.y += Model.objM[k].bPt.y;
							q.z += Model.objM[k].bPt.z;
							qq[i].X = (int)(x0 + scale * q.x);
							qq[i].Y = (int)(hh - (yy0 + scale * q.y));
						}
						qq[Np] = qq[0];
						gg.DrawLines(lp, qq);
						for (s = 4; s <= Np; s += 4)
						{
							gg.DrawLine(lp, pp[s], qq[s]);
						}

						// inner cylinder
						for (i = 0; i < Np; i++)
						{
							q0.x = xc + rsrs * Math.Cos(i * dphi);
							q0.y = yc + rsrs * Math.Sin(i * dphi);
							q0.z = zoff;
							q = Model.objM[k].RT.TransformCoord(q0);
							q.x += Model.objM[k].bPt.x;
							q.y += Model.objM[k].bPt.y;
							q.z += Model.objM[k].bPt.z;
							pp[i].X = (int)(x0 + scale * q.x);
							pp[i].Y = (int)(hh - (yy0 + scale * q.y));
						}
						pp[Np] = pp[0];
						gg.DrawLines(lp, pp);
						// This places the inner end L1 from the base ring.
						zoff = l1 - 0.5 * l0;
						for (i = 0; i < Np; i++)
						{
							q0.x = xc + rsrs * Math.Cos(i * dphi);
							q0.y = yc + rsrs * Math.Sin(i * dphi);
							q0.z = zoff;
							q = Model.objM[k].RT.TransformCoord(q0);
							q.x += Model.objM[k].bPt.x;
							q.y += Model.objM[k].bPt.y;
							q.z += Model.objM[k].bPt.z;
							qq[i].X = (int)(x0 + scale * q.x);
							qq[i].Y = (int)(hh - (yy0 + scale * q.y));
						}
						qq[Np] = qq[0];
						gg.DrawLines(lp, qq);
						for (s = 4; s <= Np; s += 4)
						{
							gg.DrawLine(lp, pp[s], qq[s]);
						}

						// joints
						zoff = -0.5 * l0;
						q0.x = xc;
						q0.y = yc;
						q0.z = zoff;
						q = Model.objM[k].RT.TransformCoord(q0);
						q.x += Model.objM[k].bPt.x;
						q.y += Model.objM[k].bPt.y;
						q.z += Model.objM[k].bPt.z;
						ellipseX = (int)(x0 + scale * (q.x - yoff));
						yell = (int)(yy0 + scale * (q.y + yoff));
						ellipseSize = (int)(2.0 * scale * yoff);
						gg.DrawEllipse(lp, ellipseX, hh - yell, ellipseSize, ellipseSize);
						zoff = l1 - 0.5 * l0;
						q0.x = xc;
						q0.y = yc;
						q0.z = zoff;
						q = Model.objM[k].RT.TransformCoord(q0);
						q.x += Model.objM[k].bPt.x;
						q.y += Model.objM[k].bPt.y;
						q.z += Model.objM[k].bPt.z;
						ellipseX = (int)(x0 + scale * (q.x - yoff));
						yell = (int)(yy0 + scale * (q.y + yoff));
						gg.DrawEllipse(lp, ellipseX, hh - yell, ellipseSize, ellipseSize);
					}
				}
			}
		}

		/// <summary>
		/// Top-view counterpart of the free front view, with the same local geometry and transform.
		/// Screen Y is z0 + scale*z with no flip.
		/// </summary>
		private void Draw_Actuators_Free_TopView(object sender, PaintEventArgs e)
		{
			int i;
			int s;
			int ellipseX;
			int yell;
			int ellipseSize;
			int k;
			int index;
			long x0;
			long yy0;
			double scale;
			double xc;
			double yc;
			double zoff;
			double xoff;
			double radius;
			double rsrs;
			double dphi;
			double l0;
			double l1;
			Rectangle re;
			ext3D q0;
			ext3D q;
			int Np = 24;
			Point[] pp = new Point[Np + 1];
			Point[] qq = new Point[Np + 1];
			Pen redPen = new Pen(Color.Red);
			Pen blackPen = new Pen(Color.Black);
			Pen magentaPen = new Pen(Color.Magenta);
			Pen CLineName = new Pen(Color.Magenta);
			Pen lp = new Pen(Color.Black);
			Graphics gg = e.Graphics;
			re = Bounds;
			re.X = 20;
			re.Y = 20;
			gg.SetClip(re);
			zoff = 0.0;
			yc = 0.0;
			xc = 0.0;
			xoff = 0.0;
			dphi = 6.283185307179586 / Np;
			if (Model.lastActuator > 0)
			{
				for (index = 1; index <= Model.lastActuator; index++)
				{
					if (Model.actrPtr[index].inUse && Model.actrPtr[index].bObj > 0 && Model.actrPtr[index].visible)
					{
						if (Model.actrPtr[index].selected == true)
						{
							lp = CLineName;
						}
						else
						{
							lp = blackPen;
						}
						x0 = theViewData.x0;
						// The vertical origin is the view's z0, because model z is plotted down
						// the screen.
						yy0 = theViewData.z0;
						scale = theViewData.scale * Model.ppi / Model.inch;
						k = Model.actrPtr[index].bObj;
						radius = Model.objM[k].primData.radius;
						rsrs = 0.33 * radius;
						xoff = 1.5 * rsrs;
						l0 = Model.actrPtr[index].L0;
						l1 = Model.actrPtr[index].L1;
						xc = 0.0;
						yc = 0.0;
						q0.inUse = true;

						// outer cylinder
						zoff = -0.5 * l0;
						for (i = 0; i < Np; i++)
						{
							q0.x = xc + radius * Math.Cos(i * dphi);
							q0.y = yc + radius * Math.Sin(i * dphi);
							q0.z = zoff;
							q = Model.objM[k].RT.TransformCoord(q0);
							q.x += Model.objM[k].bPt.x;
							q.y += Model.objM[k].bPt.y;
							q.z += Model.objM[k].bPt.z;
							pp[i].X = (int)(x0 + scale * q.x);
							pp[i].Y = (int)(yy0 + scale * q.z);
						}
						pp[Np] = pp[0];
						gg.DrawLines(lp, pp);
						zoff = 0.3 * l0;
						for (i = 0; i < Np; i++)
						{
							q0.x = xc + radius * Math.Cos(i * dphi);
							q0.y = yc + radius * Math.Sin(i * dphi);
							q0.z = zoff;
							q = Model.objM[k].RT.TransformCoord(q0);
							q.x += Model.objM[k].bPt.x;
							q.y += Model.objM[k].bPt.y;
							q.z += Model.objM[k].bPt.z;
							qq[i].X = (int)(x0 + scale * q.x);
							qq[i].Y = (int)(yy0 + scale * q.z);
						}
						qq[Np] = qq[0];
						gg.DrawLines(lp, qq);
						for (s = 4; s <= Np; s += 4)
						{
							gg.DrawLine(lp, pp[s], qq[s]);
						}

						// inner cylinder
						for (i = 0; i < Np; i++)
						{
							q0.x = xc + rsrs * Math.Cos(i * dphi);
							q0.y = yc + rsrs * Math.Sin(i * dphi);
							q0.z = zoff;
							q = Model.objM[k].RT.TransformCoord(q0);
							q.x += Model.objM[k].bPt.x;
							q.y += Model.objM[k].bPt.y;
							q.z += Model.objM[k].bPt.z;
							pp[i].X = (int)(x0 + scale * q.x);
							pp[i].Y = (int)(yy0 + scale * q.z);
						}
						pp[Np] = pp[0];
						gg.DrawLines(lp, pp);
						zoff = l1 - 0.5 * l0;
						for (i = 0; i < Np; i++)
						{
							q0.x = xc + rsrs * Math.Cos(i * dphi);
							q0.y = yc + rsrs * Math.Sin(i * dphi);
							q0.z = zoff;
							q = Model.objM[k].RT.TransformCoord(q0);
							q.x += Model.objM[k].bPt.x;
							q.y += Model.objM[k].bPt.y;
							q.z += Model.objM[k].bPt.z;
							qq[i].X = (int)(x0 + scale * q.x);
							qq[i].Y = (int)(yy0 + scale * q.z);
						}
						qq[Np] = qq[0];
						gg.DrawLines(lp, qq);
						for (s = 4; s <= Np; s += 4)
						{
							gg.DrawLine(lp, pp[s], qq[s]);
						}

						// joints
						zoff = -0.5 * l0;
						q0.x = xc;
						q0.y = yc;
						q0.z = zoff;
						q = Model.objM[k].RT.TransformCoord(q0);
						q.x += Model.objM[k].bPt.x;
						q.y += Model.objM[k].bPt.y;
						q.z += Model.objM[k].bPt.z;
						// Because the top view is unflipped, the circle box starts at the joint's
						// smaller x and smaller z.
						ellipseX = (int)(x0 + scale * (q.x - xoff));
						yell = (int)(yy0 + scale * (q.z - xoff));
						ellipseSize = (int)(2.0 * scale * xoff);
						gg.DrawEllipse(lp, ellipseX, yell, ellipseSize, ellipseSize);
						zoff = l1 - 0.5 * l0;
						q0.x = xc;
						q0.y = yc;
						q0.z = zoff;
						q = Model.objM[k].RT.TransformCoord(q0);
						q.x += Model.objM[k].bPt.x;
						q.y += Model.objM[k].bPt.y;
						q.z += Model.objM[k].bPt.z;
						ellipseX = (int)(x0 + scale * (q.x - xoff));
						yell = (int)(yy0 + scale * (q.z - xoff));
						gg.DrawEllipse(lp, ellipseX, yell, ellipseSize, ellipseSize);
					}
				}
			}
		}
	}
}
