/*
 * Draws tension and compression springs as wire-frame polylines in side, front and top views,
 * marks the two end points of many link types with small circles in the top view, and paints a
 * tick-and-number ruler along the top edge. Each spring handler takes a link's two end points from
 * Coord and computes its length. It builds the helix and end points in a local frame whose z axis
 * runs along the link, maps them back with the matrix from MatrixOfVector and shifts them by the
 * first end point. It then projects two of the three coordinates to pixels. All handlers use the
 * same pixel factor, scale * ppi / inch, and the origin offsets in theViewData, so ruler ticks and
 * drawn geometry line up. Their clip rectangle starts at (20,20), which keeps the drawings out of
 * the band the ruler paints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace sonar
{
	public partial class Viewname : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Side view from the left: model z maps to screen x and model y to screen y. Screen y is
		/// flipped by subtracting from the form height, so larger y is drawn higher.
		/// </summary>
		private void Draw_MathSprings_SideViewLeft(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int i, n, N,nfi,z;
			long x0, y0;
			double D, d, strain_0, dz, dfi,Rfi, fi, Rtot, strain, R;
			ext3D z_vect, null_vect, end_vect, facez_1, facez_2,vect, L_vect, L1;
			Pen pline = new Pen(System.Drawing.Color.Black);
			System.Drawing.Graphics g;
			System.Drawing.Rectangle Rect_g;
			g = e.Graphics;
			// Only the size of the form's bounds is kept; moving the corner to (20,20) keeps
			// drawings out of the 20-pixel ruler band at the top and out of a 20-pixel left
			// margin.
			Rect_g = this.Bounds;
			Rect_g.X = 20;
			Rect_g.Y = 20;
			g.SetClip(Rect_g);
			int H = Bounds.Height;
			// 64 points per full turn, so the helix angle steps by 2π/64 and every 64 steps make
			// one winding.
			nfi = 64;
			
			// Coord fills these two by reference; they are given starting values so they count as
			// assigned.
			z_vect.x = z_vect.y = z_vect.z = 0;
			vect.x = vect.y = vect.z = 0;
			z_vect.inUse = vect.inUse = true;
			
			// The screen x origin comes from the z offset because this view plots model z
			// horizontally.
			x0 = theViewData.z0;
			y0 = theViewData.y0;
			// Factor from model coordinates to pixels; every point is placed as origin + R *
			// coordinate.
			R = theViewData.scale * Model.ppi / Model.inch;
			// Link slots are scanned from 1 to lastLink inclusive, and slots whose inUse is false
			// are skipped.
			for(i = 1; i <= Model.lastLink;++i)
			{
				if (Model.objK[i].inUse)
				{
					switch (Model.objK[i].lType)
					{
						case linkType.SPRING_TENSION:

							// dist_abs is used as the coil diameter (radius Rfi = D/2), diam as
							// the length of one winding and wind as the winding count. The cast
							// truncates the count, so 4.7 becomes 4.
							D = Model.objK[i].dist_abs;
							d = Model.objK[i].diam;
							strain_0 = Model.objK[i].strain_0;
							n = (int) Model.objK[i].wind;
							// Coord writes the link's two end points; the spring is drawn from
							// z_vect toward vect.
							Model.objK[i].Coord( ref z_vect, ref vect);
							L_vect.x = vect.x - z_vect.x;
							L_vect.y = vect.y - z_vect.y;
							L_vect.z = vect.z - z_vect.z;
							L_vect.inUse = true;
							Rtot = Model.calc3D.VectorLength(z_vect, vect);
							// strain is the extension beyond the rest length strain_0; it is
							// negative when the link is shorter than strain_0.
							strain = Rtot - strain_0;
							Matrix3D mtx_t = new Matrix3D();
							mtx_t .Reset();
							// All points below are built with the link along local z and rely on
							// this matrix to turn that frame onto the direction of L_vect. Each
							// transformed point is then shifted by z_vect.
							mtx_t = mtx_t.MatrixOfVector(L_vect);
							null_vect.x = null_vect.y = null_vect.z = 0;null_vect.inUse = true;
							end_vect = null_vect;
							// end_vect.z equals Rtot, so once transformed and shifted it lands on
							// the second end point.
							end_vect.z = strain_0 + strain;
							facez_1 = null_vect;
							facez_2 = null_vect;
							// The closely wound body of length n*d is centred in the rest length.
							// For example, strain_0 = 10, n = 4 and d = 1 give facez_1.z = 3. With
							// Rtot = 12 (strain 2), facez_2.z = 3 + 4 + 2 = 9 and the end sits at
							// z = 12.
							facez_1.z = null_vect.z + 0.5 * (strain_0 - n * d);
							facez_2.z = facez_1.z + n * d + strain;
							// N helix points; with n = 4, N = 256.
							N = nfi * n;
							Rfi = (float) (0.5 * D); fi = 0;
							dfi = 2 * (System.Math.PI/nfi);
							// The stretch is spread evenly over the N steps, so each turn rises by
							// d + 64*dz.
							dz = strain / N;
							// Slot layout: [0] first end point, [1] axis point at facez_1,
							// [2..N+1] helix, [N+1] axis point at facez_2, [N+2] second end point.
							Point[] z_vect_fcst = new Point[N + 3];
							L1 = mtx_t.TransformCoord(null_vect);
							L1.x = L1.x + z_vect.x;
							L1.y = L1.y + z_vect.y;
							L1.z = L1.z + z_vect.z;
							// Local origin transforms to the first end point; the side view keeps
							// z and y.
							z_vect_fcst[0 + 0].X = (int) (x0 + R * L1.z);
							z_vect_fcst[0 + 0].Y = (int) (H - (y0 + R * L1.y));
							
							L1 = mtx_t.TransformCoord(facez_1);
							L1.x = L1.x + z_vect.x;
							L1.y = L1.y + z_vect.y;
							L1.z = L1.z + z_vect.z;
							z_vect_fcst[1 + 0].X = (int) (x0 + R * L1.z);
							z_vect_fcst[1 + 0].Y = (int) (H - (y0 + R * L1.y));
							
						
							// z counts helix points from 1 to N while fi advances by 2π/64 at
							// radius Rfi around the local axis.
							for(z = 1; z <= N;++z)
							{
								fi = fi + dfi;
								L_vect.x = facez_1.x + Rfi * System.Math.Cos(fi);
								L_vect.y = facez_1.y + Rfi * System.Math.Sin(fi);
								L_vect.z = facez_1.z + z * n * d / N;
								// Height is the unstretched share z*n*d/N plus (z-1)*dz of
								// stretch, so the first helix point carries no stretch. In the
								// example, the last point sits at 3 + 4 + 255*2/256 ≈ 8.99.
								L_vect.z = L_vect.z + (z - 1) * dz;
								L1 = mtx_t.TransformCoord(L_vect);
								
								L1.x = L1.x + z_vect.x;
								L1.y = L1.y + z_vect.y;
								L1.z = L1.z + z_vect.z;
								z_vect_fcst[z + 1].X = (int) (x0 + R * L1.z);
								z_vect_fcst[z + 1].Y = (int) (H - (y0 + R * L1.y));
							}
							// Writing slot N+1 replaces the helix vertex the loop stored there for
							// z = N. The line therefore runs from the helix point for z = N-1
							// straight to the axis at facez_2.
							L1 = mtx_t.TransformCoord(facez_2);
							L1.x = L1.x + z_vect.x;
							L1.y = L1.y + z_vect.y;
							L1.z = L1.z + z_vect.z;
							z_vect_fcst[N + 1].X = (int) (x0 + R * L1.z);
							z_vect_fcst[N + 1].Y = (int) (H - (y0 + R * L1.y));
							
							L1 = mtx_t.TransformCoord(end_vect);
							L1.x = L1.x + z_vect.x;
							L1.y = L1.y + z_vect.y;
							L1.z = L1.z + z_vect.z;
							z_vect_fcst[N + 2].X = (int) (x0 + R * L1.z);
							z_vect_fcst[N + 2].Y = (int) (H - (y0 + R * L1.y));
							// All N+3 points form one open polyline: a lead on the axis, the coil,
							// then a lead to the second end point.
							g.DrawLines(pline, z_vect_fcst);
							break;
						// For a compression spring, strain is how far the link is shorter than
						// strain_0. The coil spans the whole length, drawn as a ring at z = Rtot,
						// a helix from z = 0 toward Rtot and a ring at z = 0.
						case linkType.SPRING_COMPRESSION:

							D = Model.objK[i].dist_abs;
							d = Model.objK[i].diam;
							strain_0 = Model.objK[i].strain_0;
							n = (int) Model.objK[i].wind;
							Model.objK[i].Coord( ref z_vect, ref vect);
							L_vect.x = vect.x - z_vect.x;
							L_vect.y = vect.y - z_vect.y;
							L_vect.z = vect.z - z_vect.z;
							L_vect.inUse = true;
							Rtot = Model.calc3D.VectorLength(z_vect, vect);
							strain =  strain_0 - Rtot;
							// Switch sections share one scope, so mtx_t and z_vect_fcst, declared
							// in the tension case, are reused here; both get new values before
							// use.
							mtx_t = new Matrix3D();
							mtx_t.Reset();
							mtx_t = mtx_t.MatrixOfVector(L_vect);
							null_vect.x = null_vect.y = null_vect.z = 0;
							null_vect.inUse = true;
							facez_1 = null_vect;
							facez_2 = null_vect;
							// facez_1 marks the far end (z = Rtot) and facez_2 the near end (z =
							// 0); both stay on the local axis.
							facez_1.z = Rtot;
							facez_2.z = 0;
							N = nfi * n;

							Rfi = (float) (0.5 * D); fi = 0;
							dfi = 2 * (System.Math.PI/nfi);
							dz = strain / N;

							// z_vect_to holds the N helix points, and z_vect_fcst is replaced by
							// an array for one ring of nfi points.
							Point[] z_vect_to = new Point[N];
							z_vect_fcst = new Point[nfi];
							// Ring at the far end: 64 points of radius Rfi, with the angle
							// starting at dfi and ending at 2π.
							for(z = 0; z < nfi;++z)
							{
								fi = fi + dfi;
								L_vect.x = facez_2.x + Rfi * System.Math.Cos(fi);
								L_vect.y = facez_2.y + Rfi * System.Math.Sin(fi);
								L_vect.z = facez_1.z;
								L_vect.inUse = true;
								L1 = mtx_t.TransformCoord(L_vect);
								
								L1.x = L1.x + z_vect.x;
								L1.y = L1.y + z_vect.y;
								L1.z = L1.z + z_vect.z;
								z_vect_fcst[z + 0].X = (int) (x0 + R * L1.z);
								z_vect_fcst[z + 0].Y = (int) (H - (y0 + R * L1.y));
							}
							g.DrawLines(pline, z_vect_fcst);
							// fi is reset so the helix starts at the same angle as the ring.
							fi = 0;
							for(z = 0; z < N;++z)
							{
								fi = fi + dfi;
								L_vect.x = facez_2.x + Rfi * System.Math.Cos(fi);
								L_vect.y = facez_2.y + Rfi * System.Math.Sin(fi);
								// Heights step by Rtot/N from 0, so the last point is at
								// Rtot*(N-1)/N. For example, Rtot = 8 and n = 4 give a rise of
								// 8/256 = 0.03125 per point.
								L_vect.z = facez_2.z + z * (Rtot/N) ;
								L_vect.inUse = true;
								L1 = mtx_t.TransformCoord(L_vect);
								
								L1.x = L1.x + z_vect.x;
								L1.y = L1.y + z_vect.y;
								L1.z = L1.z + z_vect.z;
								z_vect_to[z].X = (int) (x0 + R * L1.z);
								z_vect_to[z].Y = (int) (H - (y0 + R * L1.y));
							}
							g.DrawLines(pline, z_vect_to);
							fi = 0;
							// Ring at the near end, at z = 0 taken from null_vect. Its centre uses
							// facez_1's x and y, which are 0 like facez_2's.
							for(z = 0; z < nfi;++z)
							{
								fi = fi + dfi;
								L_vect.x = facez_1.x + Rfi * System.Math.Cos(fi);
								L_vect.y = facez_1.y + Rfi * System.Math.Sin(fi);
								L_vect.z = null_vect.z;
								L1 = mtx_t.TransformCoord(L_vect);
								
								L1.x = L1.x + z_vect.x;
								L1.y = L1.y + z_vect.y;
								L1.z = L1.z + z_vect.z;
								z_vect_fcst[z + 0].X = (int) (x0 + R * L1.z);
								z_vect_fcst[z + 0].Y = (int) (H - (y0 + R * L1.y));
							}
							g.DrawLines(pline, z_vect_fcst);

							break;
					}

				}
			}
			
		}
		
		/// <summary>
		/// Front view: same spring geometry as the side view, but model x maps to screen x from
		/// origin theViewData.x0, and selected links use the magenta pen.
		/// </summary>
		private void Draw_MathSprings_FrontView(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int i, n, N,nfi,z;
			long x0, y0;
			double D, d, strain_0, dz, dfi,Rfi, fi, Rtot, strain, R;
			ext3D z_vect, null_vect, end_vect, facez_1, facez_2,vect, L_vect, L1;
			Pen penSelected = new Pen(System.Drawing.Color.Magenta);
			Pen penNormal = new Pen(System.Drawing.Color.Black);
			Pen pline = new Pen(System.Drawing.Color.Black);
			System.Drawing.Graphics g;
			System.Drawing.Rectangle Rect_g;
			g = e.Graphics;
			Rect_g = this.Bounds;
			Rect_g.X = 20;
			Rect_g.Y = 20;
			g.SetClip(Rect_g);
			int H = Bounds.Height;
			nfi = 64;
			
			z_vect.x = z_vect.y = z_vect.z = 0;
			vect.x = vect.y = vect.z = 0;
			z_vect.inUse = vect.inUse = true;
			
			x0 = theViewData.x0;
			y0 = theViewData.y0;
			R = theViewData.scale * Model.ppi / Model.inch;
			for(i = 1; i <= Model.lastLink;++i)
			{
				if (Model.objK[i].inUse)
				{
					// pline is set again for every link, so one link's selection colour never
					// carries over to the next.
					if (Model.objK[i].selected)
					{
						pline = penSelected;
					}	
					else
					{
						pline =penNormal;
					}
					
					switch (Model.objK[i].lType)
					{
						case linkType.SPRING_TENSION:

							D = Model.objK[i].dist_abs;
							d = Model.objK[i].diam;
							strain_0 = Model.objK[i].strain_0;
							n = (int) Model.objK[i].wind;
							Model.objK[i].Coord( ref z_vect, ref vect);
							L_vect.x = vect.x - z_vect.x;
							L_vect.y = vect.y - z_vect.y;
							L_vect.z = vect.z - z_vect.z;
							L_vect.inUse = true;
							Rtot = Model.calc3D.VectorLength(z_vect, vect);
							strain = Rtot - strain_0;
							// Same local-frame construction as the side view; see the worked
							// example there for the values of facez_1, facez_2 and end_vect.
							Matrix3D mtx_t = new Matrix3D();
							mtx_t .Reset();
							mtx_t = mtx_t.MatrixOfVector(L_vect);
							null_vect.x = null_vect.y = null_vect.z = 0;null_vect.inUse = true;
							end_vect = null_vect;
							end_vect.z = strain_0 + strain;
							facez_1 = null_vect;
							facez_2 = null_vect;
							facez_1.z = null_vect.z + 0.5 * (strain_0 - n * d);
							facez_2.z = facez_1.z + n * d + strain;
							N = nfi * n;
							Rfi = (float) (0.5 * D); fi = 0;
							dfi = 2 * (System.Math.PI/nfi);
							dz = strain / N;
							Point[] z_vect_fcst = new Point[N + 3];
							L1 = mtx_t.TransformCoord(null_vect);
							L1.x = L1.x + z_vect.x;
							L1.y = L1.y + z_vect.y;
							L1.z = L1.z + z_vect.z;
							// Front projection keeps x and y and drops z, with y flipped by the
							// form height.
							z_vect_fcst[0 + 0].X = (int) (x0 + R * L1.x);
							z_vect_fcst[0 + 0].Y = (int) (H - (y0 + R * L1.y));
							
							L1 = mtx_t.TransformCoord(facez_1);
							L1.x = L1.x + z_vect.x;
							L1.y = L1.y + z_vect.y;
							L1.z = L1.z + z_vect.z;
							z_vect_fcst[1 + 0].X = (int) (x0 + R * L1.x);
							z_vect_fcst[1 + 0].Y = (int) (H - (y0 + R * L1.y));
							
						
							for(z = 1; z <= N;++z)
							{
								fi = fi + dfi;
								L_vect.x = facez_1.x + Rfi * System.Math.Cos(fi);
								L_vect.y = facez_1.y + Rfi * System.Math.Sin(fi);
								L_vect.z = facez_1.z + z * n * d / N;
								L_vect.z = L_vect.z + (z - 1) * dz;
								L1 = mtx_t.TransformCoord(L_vect);
								
								L1.x = L1.x + z_vect.x;
								L1.y = L1.y + z_vect.y;
								L1.z = L1.z + z_vect.z;
								z_vect_fcst[z + 1].X = (int) (x0 + R * L1.x);
								z_vect_fcst[z + 1].Y = (int) (H - (y0 + R * L1.y));
							}
							L1 = mtx_t.TransformCoord(facez_2);
							L1.x = L1.x + z_vect.x;
							L1.y = L1.y + z_vect.y;
							L1.z = L1.z + z_vect.z;
							z_vect_fcst[N + 1].X = (int) (x0 + R * L1.x);
							z_vect_fcst[N + 1].Y = (int) (H - (y0 + R * L1.y));
							
							L1 = mtx_t.TransformCoord(end_vect);
							L1.x = L1.x + z_vect.x;
							L1.y = L1.y + z_vect.y;
							L1.z = L1.z + z_vect.z;
							z_vect_fcst[N + 2].X = (int) (x0 + R * L1.x);
							z_vect_fcst[N + 2].Y = (int) (H - (y0 + R * L1.y));
							g.DrawLines(pline, z_vect_fcst);
							break;
						// Same rings and helix as the side view's compression case; only the
						// projection to x and y differs.
						case linkType.SPRING_COMPRESSION:

							D = Model.objK[i].dist_abs;
							d = Model.objK[i].diam;
							strain_0 = Model.objK[i].strain_0;
							n = (int) Model.objK[i].wind;
							Model.objK[i].Coord( ref z_vect, ref vect);
							L_vect.x = vect.x - z_vect.x;
							L_vect.y = vect.y - z_vect.y;
							L_vect.z = vect.z - z_vect.z;
							L_vect.inUse = true;
							Rtot = Model.calc3D.VectorLength(z_vect, vect);
							strain =  strain_0 - Rtot;
							mtx_t = new Matrix3D();
							mtx_t.Reset();
							mtx_t = mtx_t.MatrixOfVector(L_vect);
							null_vect.x = null_vect.y = null_vect.z = 0;
							null_vect.inUse = true;
							facez_1 = null_vect;
							facez_2 = null_vect;
							facez_1.z = Rtot;
							facez_2.z = 0;
							N = nfi * n;

							Rfi = (float) (0.5 * D); fi = 0;
							dfi = 2 * (System.Math.PI/nfi);
							dz = strain / N;

							Point[] z_vect_to = new Point[N];
							z_vect_fcst = new Point[nfi];
							for(z = 0; z < nfi;++z)
							{
								fi = fi + dfi;
								L_vect.x = facez_2.x + Rfi * System.Math.Cos(fi);
								L_vect.y = facez_2.y + Rfi * System.Math.Sin(fi);
								L_vect.z = facez_1.z;
								L_vect.inUse = true;
								L1 = mtx_t.TransformCoord(L_vect);
								
								L1.x = L1.x + z_vect.x;
								L1.y = L1.y + z_vect.y;
								L1.z = L1.z + z_vect.z;
								z_vect_fcst[z + 0].X = (int) (x0 + R * L1.x);
								z_vect_fcst[z + 0].Y = (int) (H - (y0 + R * L1.y));
							}
							g.DrawLines(pline, z_vect_fcst);
							fi = 0;
							for(z = 0; z < N;++z)
							{
								fi = fi + dfi;
								L_vect.x = facez_2.x + Rfi * System.Math.Cos(fi);
								L_vect.y = facez_2.y + Rfi * System.Math.Sin(fi);
								L_vect.z = facez_2.z + z * (Rtot/N) ;
								L_vect.inUse = true;
								L1 = mtx_t.TransformCoord(L_vect);
								
								L1.x = L1.x + z_vect.x;
								L1.y = L1.y + z_vect.y;
								L1.z = L1.z + z_vect.z;
								z_vect_to[z].X = (int) (x0 + R * L1.x);
								z_vect_to[z].Y = (int) (H - (y0 + R * L1.y));
							}
							g.DrawLines(pline, z_vect_to);
							fi = 0;
							for(z = 0; z < nfi;++z)
							{
								fi = fi + dfi;
								L_vect.x = facez_1.x + Rfi * System.Math.Cos(fi);
								L_vect.y = facez_1.y + Rfi * System.Math.Sin(fi);
								L_vect.z = null_vect.z;
								L1 = mtx_t.TransformCoord(L_vect);
								
								L1.x = L1.x + z_vect.x;
								L1.y = L1.y + z_vect.y;
								L1.z = L1.z + z_vect.z;
								z_vect_fcst[z + 0].X = (int) (x0 + R * L1.x);
								z_vect_fcst[z + 0].Y = (int) (H - (y0 + R * L1.y));
							}
							g.DrawLines(pline, z_vect_fcst);

							break;
					}

				}
			}
			
		}
		
		/// <summary>
		/// Top view: model x maps to screen x and model z to screen y, from offsets x0 and z0.
		/// Screen y is not flipped, so larger z is drawn lower. All springs use the black pen here.
		/// </summary>
		void Draw_MathSprings_TopView(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int i, n, N,nfi,z;
			long x0, y0;
			double D, d, strain_0, dz, dfi,Rfi, fi, Rtot, strain, R;
			// y_vect holds the first end point, the role z_vect plays in the other views.
			ext3D y_vect, null_vect, end_vect, vect, facez_1, facez_2, L_vect, L1;
			Pen pline = new Pen(System.Drawing.Color.Black);
			System.Drawing.Graphics g;
			System.Drawing.Rectangle Rect_g;
			g = e.Graphics;
			Rect_g = this.Bounds;
			Rect_g.X = 20;
			Rect_g.Y = 20;
			g.SetClip(Rect_g);
			nfi = 64;
			
			y_vect.x = y_vect.y = y_vect.z = 0;
			vect.x = vect.y = vect.z = 0;
			y_vect.inUse = vect.inUse = true;
			
			x0 = theViewData.x0;
			// The vertical origin comes from the z offset because this view plots model z
			// downward.
			y0 = theViewData.z0;
			R = theViewData.scale * Model.ppi / Model.inch;
			for(i = 1; i <= Model.lastLink;++i)
			{
				if (Model.objK[i].inUse)
				{
					switch (Model.objK[i].lType)
					{
						case linkType.SPRING_TENSION:

							D = Model.objK[i].dist_abs;
							d = Model.objK[i].diam;
							strain_0 = Model.objK[i].strain_0;
							n = (int) Model.objK[i].wind;
							Model.objK[i].Coord( ref y_vect, ref vect);
							L_vect.x = vect.x - y_vect.x;
							L_vect.y = vect.y - y_vect.y;
							L_vect.z = vect.z - y_vect.z;
							L_vect.inUse = true;
							Rtot = Model.calc3D.VectorLength(y_vect, vect);
							strain = Rtot - strain_0;
							Matrix3D mtx_t = new Matrix3D();
							mtx_t .Reset();
							mtx_t = mtx_t.MatrixOfVector(L_vect);
							null_vect.x = null_vect.y = null_vect.z = 0;null_vect.inUse = true;
							end_vect = null_vect;
							end_vect.z = strain_0 + strain;
							facez_1 = null_vect;
							facez_2 = null_vect;
							facez_1.z = null_vect.z + 0.5 * (strain_0 - n * d);
							facez_2.z = facez_1.z + n * d + strain;
							N = nfi * n;
							Rfi = (float) (0.5 * D); fi = 0;
							dfi = 2 * (System.Math.PI/nfi);
							dz = strain / N;
							Point[] y_vect_fcst = new Point[N + 3];
							L1 = mtx_t.TransformCoord(null_vect);
							L1.x = L1.x + y_vect.x;
							L1.y = L1.y + y_vect.y;
							L1.z = L1.z + y_vect.z;
							y_vect_fcst[0 + 0].X = (int) (x0 + R * L1.x);
							// Top projection keeps x and z and drops y.
							y_vect_fcst[0 + 0].Y = (int) (y0 + R * L1.z);
							
							L1 = mtx_t.TransformCoord(facez_1);
							L1.x = L1.x + y_vect.x;
							L1.y = L1.y + y_vect.y;
							L1.z = L1.z + y_vect.z;
							y_vect_fcst[1 + 0].X = (int) (x0 + R * L1.x);
							y_vect_fcst[1 + 0].Y = (int) (y0 + R * L1.z);
							
						
							for(z = 1; z <= N;++z)
							{
								fi = fi + dfi;
								L_vect.x = facez_1.x + Rfi * System.Math.Cos(fi);
								L_vect.y = facez_1.y + Rfi * System.Math.Sin(fi);
								L_vect.z = facez_1.z + z * n * d / N;
								L_vect.z = L_vect.z + (z - 1) * dz;
								L1 = mtx_t.TransformCoord(L_vect);
								
								L1.x = L1.x + y_vect.x;
								L1.y = L1.y + y_vect.y;
								L1.z = L1.z + y_vect.z;
								y_vect_fcst[z + 1].X = (int) (x0 + R * L1.x);
								y_vect_fcst[z + 1].Y = (int) (y0 + R * L1.z);
							}
							L1 = mtx_t.TransformCoord(facez_2);
							L1.x = L1.x + y_vect.x;
							L1.y = L1.y + y_vect.y;
							L1.z = L1.z + y_vect.z;
							y_vect_fcst[N + 1].X = (int) (x0 + R * L1.x);
							y_vect_fcst[N + 1].Y = (int) (y0 + R * L1.z);
							
							L1 = mtx_t.TransformCoord(end_vect);
							L1.x = L1.x + y_vect.x;
							L1.y = L1.y + y_vect.y;
							L1.z = L1.z + y_vect.z;
							y_vect_fcst[N + 2].X = (int) (x0 + R * L1.x);
							y_vect_fcst[N + 2].Y = (int) (y0 + R * L1.z);
							g.DrawLines(pline, y_vect_fcst);
							break;
						// Same rings and helix as the other compression cases, projected onto x
						// and z.
						case linkType.SPRING_COMPRESSION:

							D = Model.objK[i].dist_abs;
							d = Model.objK[i].diam;
							strain_0 = Model.objK[i].strain_0;
							n = (int) Model.objK[i].wind;
							Model.objK[i].Coord( ref y_vect, ref vect);
							L_vect.x = vect.x - y_vect.x;
							L_vect.y = vect.y - y_vect.y;
							L_vect.z = vect.z - y_vect.z;
							L_vect.inUse = true;
							Rtot = Model.calc3D.VectorLength(y_vect, vect);
							strain =  strain_0 - Rtot;
							mtx_t = new Matrix3D();
							mtx_t.Reset();
							mtx_t = mtx_t.MatrixOfVector(L_vect);
							null_vect.x = null_vect.y = null_vect.z = 0;
							null_vect.inUse = true;
							facez_1 = null_vect;
							facez_2 = null_vect;
							facez_1.z = Rtot;
							facez_2.z = 0;
							N = nfi * n;

							Rfi = (float) (0.5 * D); fi = 0;
							dfi = 2 * (System.Math.PI/nfi);
							dz = strain / N;

							Point[] y_vect_to = new Point[N];
							y_vect_fcst = new Point[nfi];
							for(z = 0; z < nfi;++z)
							{
								fi = fi + dfi;
								L_vect.x = facez_2.x + Rfi * System.Math.Cos(fi);
								L_vect.y = facez_2.y + Rfi * System.Math.Sin(fi);
								L_vect.z = facez_1.z;
								L_vect.inUse = true;
								L1 = mtx_t.TransformCoord(L_vect);
								
								L1.x = L1.x + y_vect.x;
								L1.y = L1.y + y_vect.y;
								L1.z = L1.z + y_vect.z;
								y_vect_fcst[z + 0].X = (int) (x0 + R * L1.x);
								y_vect_fcst[z + 0].Y = (int) (y0 + R * L1.z);
							}
							g.DrawLines(pline, y_vect_fcst);
							fi = 0;
							for(z = 0; z < N;++z)
							{
								fi = fi + dfi;
								L_vect.x = facez_2.x + Rfi * System.Math.Cos(fi);
								L_vect.y = facez_2.y + Rfi * System.Math.Sin(fi);
								L_vect.z = facez_2.z + z * (Rtot/N) ;
								L_vect.inUse = true;
								L1 = mtx_t.TransformCoord(L_vect);
								
								L1.x = L1.x + y_vect.x;
								L1.y = L1.y + y_vect.y;
								L1.z = L1.z + y_vect.z;
								y_vect_to[z].X = (int) (x0 + R * L1.x);
								y_vect_to[z].Y = (int) (y0 + R * L1.z);
							}
							g.DrawLines(pline, y_vect_to);
							fi = 0;
							for(z = 0; z < nfi;++z)
							{
								fi = fi + dfi;
								L_vect.x = facez_1.x + Rfi * System.Math.Cos(fi);
								L_vect.y = facez_1.y + Rfi * System.Math.Sin(fi);
								L_vect.z = null_vect.z;
								L1 = mtx_t.TransformCoord(L_vect);
								
								L1.x = L1.x + y_vect.x;
								L1.y = L1.y + y_vect.y;
								L1.z = L1.z + y_vect.z;
								y_vect_fcst[z + 0].X = (int) (x0 + R * L1.x);
								y_vect_fcst[z + 0].Y = (int) (y0 + R * L1.z);
							}
							g.DrawLines(pline, y_vect_fcst);

							break;
					}

				}
			}
			
		}
		
		/// <summary>
		/// Top view markers: for each link of the listed types, draws a 6-pixel circle at both end
		/// points, grey normally and magenta when selected.
		/// </summary>
		void Draw_Links_TopView(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			bool yes;
			int i, r, x, y;
			long x0, y0;
			double R, w;
			Rectangle Rect_g;
			ext3D L1, L2;
			Pen pline = new Pen(System.Drawing.Color.Gray);
			Pen penNormal = new Pen(System.Drawing.Color.Gray);
			Pen penSelected = new Pen(System.Drawing.Color.Magenta);
			System.Drawing.Graphics g;

			g = e.Graphics;
			Rect_g = this.Bounds;
			Rect_g.X = 20;
			Rect_g.Y = 20;
			g.SetClip(Rect_g);
			// w is the circle radius in pixels; positions are shifted back by w so the circle's
			// centre lands on the point.
			w = 3;
			yes = true;
			L1.x = 0; L1.y = 0; L1.z = 0;L1.inUse = true;
			L2.x = 0; L2.y = 0; L2.z = 0;L2.inUse = true;
			for(i = 1; i <= Model.lastLink;++i)
			{
				if (Model.objK[i].inUse)
				{
					if (Model.objK[i].selected)
					{
						pline = penSelected;
					}
					else
					{
						pline = penNormal;
					}
					switch (Model.objK[i].lType)
					{
						case linkType.NORMAL:
							break; 
						case linkType.BEND:
							break; 
						case linkType.TORSION:
							break; 
						case linkType.BEND_X:
							break;		
						case linkType.BEND_Z:
							break;
						case linkType.BEND_X_DYDZ:
							break;
						case linkType.BEND_X_DZDY:
							break;
						case linkType.BEND_Y_DXDZ:
							break;
						case linkType.BEND_Y_DZDX:
							break;
						case linkType.BEND_Z_DXDY:
							break;
						case linkType.BEND_Z_DYDX:
							break;
						// Any other type reaches continue, which moves the enclosing for loop to
						// the next link and skips the drawing below.
						default:
							continue;
					}
					// When Coord returns false, nothing is drawn for this link.
					yes = Model.objK[i].Coord( ref L1, ref L2);
					if (yes)
					{
						x0 = theViewData.x0;
						y0 = theViewData.z0;
						// Same pixels-per-coordinate factor and origins as the spring top view, so
						// the markers sit on the spring ends.
						R = theViewData.scale * Model.ppi / Model.inch;
						x = (int) (x0 + R * L1.x - w);
						y = (int) (y0 + R * L1.z - w);
						// Only the first end point is tested against the clip rectangle; when it
						// passes, the second is drawn wherever it lies.
						if ((x >= Rect_g.Left) && (x <= Rect_g.Right) && (y <= Rect_g.Bottom) && (y >= Rect_g.Top))
						{
							r = (int)(2 * w);
							// The one-pixel nudge for positive coordinates matches the +1 the
							// ruler adds at positive values, so markers line up with its ticks.
							if (L1.x > 0)
							{
								x ++;
							}
							if (L1.z > 0)
							{
								y ++;
							}
							g.DrawEllipse(pline, x, y, r, r);
							x = (int) (x0 + R * L2.x - w);
							y = (int) (y0 + R * L2.z - w);
							r = (int)(2 * w);
							if (L2.x > 0)
							{
								x ++;
							}
							if (L2.z > 0)
							{
								y ++;
							}
							g.DrawEllipse(pline, x, y, r, r);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Paints a ruler in the top 20-pixel band. It draws a translucent fill, a base line at y =
		/// 20, three tick layers (minor, half and main, 3, 6 and 9 pixels tall) and numbers at
		/// mainNumber spacing. The two perspective views return before anything is drawn.
		/// </summary>
		void Draw_View_Scale_x(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			long x, x0, xmin, xmax;
			int h;
			int dh;int h0;
			double dx, dx1, dx2, dx3, dx4, eps, scale, R;double X;
			string s;
			System.Drawing.Graphics g;
			System.Drawing.Rectangle Rectangle_ref;
			System.Drawing.SolidBrush solid_brush_file;
			System.Drawing.Pen pen1;
			System.Drawing.Font font_name;
			System.Drawing.StringFormat Name_format;
	
			viewDirection viewType = theViewData.viewType;
			// The left side view plots model z across the screen, so the ruler uses the z origin
			// and z spacings; any other view uses the x values.
			switch (viewType)
			{
				case viewDirection.FRONT_VIEW:
				case viewDirection.TOP_VIEW:
					x0 = theViewData.x0;dx = theViewData.smallMarkX;dx2 = theViewData.halfMarkX;dx1 =theViewData.mainMarkX;dx4 =theViewData.mainNumberX;
					break;
				case viewDirection.SIDE_VIEW_LEFT:
					x0 = theViewData.z0;dx = theViewData.smallMarkZ;dx2 = theViewData.halfMarkZ;dx1 =theViewData.mainMarkZ;dx4 =theViewData.mainNumberZ;
					break;
				default:
					x0 = theViewData.x0;dx = theViewData.smallMarkX;dx2 = theViewData.halfMarkX;dx1 =theViewData.mainMarkX;dx4 =theViewData.mainNumberX;
					break;
			}
			
			// The rest of the method sits inside the default section of this switch and ends with
			// the break at its end.
			switch (viewType)
			{
				case viewDirection.PERSPECTIVE_VIEWPOINT:
				case viewDirection.PERSPECTIVE_ISOMETRIC:
					return;
				default:
					
			g = e.Graphics;
			
			// The band runs from x = 0 to the right edge and is 20 pixels tall, matching the clip
			// corner the drawing handlers use.
			Rectangle_ref = new Rectangle(0, 0, Bounds.Right, 20);
			solid_brush_file = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(128, 210, 221, 236));
			
			g.FillRectangle(solid_brush_file, Rectangle_ref);
			
			pen1 = new Pen(System.Drawing.Color.Black);
			font_name = new Font("Small Fonts", 7);
			// Ticks run from y = 19 up to 19 - dh.
			h0 = 19;
			// Walking left stops once x is at or left of 20, the width of the left margin.
			xmin = 20;
			eps = 0.001;
			g.DrawLine(pen1, 0, 20, Bounds.Right, 20);
			xmax = Bounds.Right;
			// Same factor the drawing handlers use, so ticks line up with drawn geometry.
			scale = theViewData.scale * Model.ppi / Model.inch;
			// R divides the value printed on each number. For example, MILLIMETER gives R = 0.1,
			// so the mark at X = 2 is labelled 20.
			switch (Model.modelParam.unitWorld)
			{
				case unitSystem_length.MICROMETER:
					R = .0001;
					break;
				case unitSystem_length.MILLIMETER:
					R = .1;
					break;
				case unitSystem_length.CENTIMETER:
					R = 1;
					break;
				case unitSystem_length.DECIMETER:
					R = 10;
					break;
				case unitSystem_length.METER:
					R = 100;
					break;
				case unitSystem_length.KILOMETER:
					R = 100000;
					break;
				default:
					R = 1;
					break;
			}
			// X starts at the model coordinate of pixel 0, -x0/scale, cut toward zero to a
			// multiple of dx1. For example, x0 = 250, scale = 10 and dx1 = 5 give X = -25 and x =
			// 0.
			X = - dx1 * (long)(x0 / scale / dx1);
			
			if (dx != 0)
			{
				dh = 3;
				h = h0 - dh;
				x = (long)(x0 + scale * X);
				// Steps left by whole main spacings until x is at or left of xmin. The dx1 != 0
				// test ends the loop when dx1 is zero, because subtracting zero would never move
				// x. In the example, x = 0 is already left of 20.
				while (x > xmin & dx1 != 0)
				{
					X = X - dx1;
					x = (long)(x0 + scale * X);
				}
				// One more main step left, so the ticks begin before the left margin; in the
				// example X = -30 and x = -50.
				X = X - dx1;
				// x is tested before each step, so the last tick drawn can lie one spacing past
				// xmax.
				while (x < xmax)
				{
					X = X + dx;
					x = (long) (x0 + scale * X);
					// Positive positions get one extra pixel, the same nudge used for the link
					// markers.
					if (X > 0)
					{
						x = x + 1;
					}
					
					// No minor tick is drawn within eps of X = 0; the half and main layers draw
					// there without this check.
					if ((X > eps | X < -eps))
					{
						g.DrawLine(pen1, x, h0, x, h);
					}
				}
			}
			// Each layer restarts from the same aligned X so all layers share one grid.
			X = - dx1 * (long)(x0 / scale / dx1);
			if (dx2 != 0)
			{
				dh = 6;
				h = h0 - dh;
				x = (long)(x0 + scale * X);
				while (x > xmin & dx1 != 0)
				{
					X = X - dx1;
					x = (long)(x0 + scale * X);
				}
				X = X - dx1;
				while (x < xmax)
				{
					X = X + dx2;
					x = (long) (x0 + scale * X);
					if (X > 0)
					{
						x = x + 1;
					}
					g.DrawLine(pen1, x, h0, x, h);
				}
			}

			X = - dx1 * (long)(x0 / scale / dx1);
			if (dx1 != 0)
			{
				dh = 9;
				h = h0 - dh;
				x = (long)(x0 + scale * X);
				// This layer steps left on >=, so it also moves when x sits exactly on xmin; no
				// zero guard is needed inside the dx1 != 0 branch.
				while (x >= xmin)
				{
					X = X - dx1;
					x = (long)(x0 + scale * X);
				}
				X = X - dx1;
				while (x < xmax)
				{
					X = X + dx1;
					x = (long) (x0 + scale * X);
					if (X > 0)
					{
						x = x + 1;
					}
					g.DrawLine(pen1, x, h0, x, h);
				}
			}
			// Numbers are drawn from y = -1, above the ticks.
			h0 = -1;
			// Number positions are aligned to multiples of dx4 rather than dx1.
			X = - dx4 * (long)(x0 / scale / dx4);
			if (dx4 != 0)
			{
				dh = 12;
				h = h0 - dh;
				x = (long)(x0 + scale * X);
				while (x > xmin)
				{
					X = X - dx4;
					x = (long)(x0 + scale * X);
				}
				X = X - dx4;
				// <= lets a number also be placed at exactly xmax.
				while (x <= xmax)
				{
					X = X + dx4;
					dx3 = X / R;
					// Numbers sit one pixel further right than ticks at the same X, plus the
					// positive-value pixel, and are centred on that x.
					x = (long) (x0 + scale * X) + 1;
					if (X > 0)
					{
						x = x + 1;
					}
					// Values within 1E-10 of zero are set to 0, so the origin prints as 0 rather
					// than a tiny exponent value.
					if (Math.Abs(dx3) < 1E-10)
					{
						dx3 = 0;
					}
					// Convert.ToString uses the current culture, so the decimal separator follows
					// the system settings.
					s = Convert.ToString(dx3);
					Name_format = new System.Drawing.StringFormat();
					Name_format.Alignment = System.Drawing.StringAlignment.Center;
					
					g.DrawString(s, font_name, System.Drawing.Brushes.Black, x, h0, Name_format);
				}
			}
			break;
			}
		}

	}

}
