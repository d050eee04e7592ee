/*
 * Paints damper symbols for the form's orthographic views. Each handler walks the damper table
 * from slot 1 to Model.lastDamper and skips entries that are not in use or not visible. It draws
 * each damper as a tube of 24-sided circles joined by six lengthwise lines, with a small circle at
 * each end. Free dampers (bObj above zero) take their radius, RT transform and base point bPt from
 * the attached Model.objM entry and lay their circles along local z. Linked dampers take two end
 * points from Model.objK and size the body from L0; selected dampers are drawn magenta, the rest
 * black.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	/// <summary>
	/// Summary description for Viewname.
	/// </summary>
	public partial class Viewname : System.Windows.Forms.Form
	{
		//	===============================================
		private	void Draw_Dampers_Free_SideViewLeft( object sender,
				System.Windows.Forms.PaintEventArgs e )
		{
			// Side view: model z runs across from theViewData.z0 and model y runs up from the
			// bottom of the form. Each free damper is a wide tube from local z = -0.5*L0 to
			// 0.3*L0, then a narrow tube of radius 0.33*r from 0.3*L0 to L1-0.5*L0. For example,
			// L0 = 10 and L1 = 12 give a wide part over -5..3 and a narrow part over 3..7.
			int i, k, cx, cy, r2, Index;
			long x0, y0, ymax;
			double scale, b, u, h, w, r, r_on_3,
				theta, L0, L1;
			Rectangle clipRect;
			ext3D pt1 = new ext3D(), pt;

			const int N = 24;

			// N+1 slots let the last point repeat the first, so DrawLines closes each circle.
			Point[] node = new Point [N+1];
			Point[] node2 = new Point [N+1];
			Pen ColorRed = new Pen(Color.Red);
			Pen ColorBlack = new Pen(Color.Black);
			Pen ColorBlue = new Pen(Color.Magenta);
			Pen ColorMagenta = new Pen(Color.Magenta);
			Pen ColorSelect = new Pen(Color.Black);
			Graphics g=e.Graphics;

			// The clip keeps the form's width and height but starts 20 pixels in from the top-left
			// of the drawing surface, so nothing is painted in that margin.
			clipRect = this.Bounds;
			clipRect.X = 20;
			clipRect.Y = 20;
			g.SetClip( clipRect );

			// ymax flips model y so that screen Y = ymax - (y0 + scale*y) and larger y draws
			// higher. With ymax 600, y0 100, scale 2 and y 50, the point lands at Y 400.
			ymax = this.Bounds.Height;
			b = 0;
			w = 0;
			h = 0;
			// Angle of one polygon step: 2π/24, which is 15 degrees.
			theta = 2*Model.PI / N;

			// A table with no entries draws nothing; otherwise the loop reads dampPtr[1] through
			// dampPtr[lastDamper] inclusive and never slot 0.
			if ( Model.lastDamper <= 0 ) return; // quit if no entity data

			for ( k = 1; k <= Model.lastDamper; k ++ )
			{ 
				// Free handlers draw only dampers that are bound to an object (bObj above zero),
				// in use and visible; bObj then indexes Model.objM.
				if ( ! Model.dampPtr[k].inUse
					|| Model.dampPtr[k].bObj <= 0
					|| ! Model.dampPtr[k].visible ) continue;

				// The pen is chosen once per damper, so every shape of one damper shares the same
				// colour.
				if ( Model.dampPtr[k].selected )
					ColorSelect = ColorMagenta;
				else
					ColorSelect = ColorBlack;
				
				x0 = (long)theViewData.z0;
				y0 = (long)theViewData.y0;
				// scale turns model coordinates into pixel offsets from the view origin (x0, y0).
				scale = theViewData.scale * Model.ppi / Model.inch;

				Index = Model.dampPtr[k].bObj;
				// The wide tube uses the attached object's radius and the narrow tube 0.33 of it.
				// The end caps use h = 1.5*0.33*r = 0.495*r; r = 2 gives a narrow radius of 0.66
				// and a cap radius of 0.99.
				r = Model.objM[Index].primData.radius;
				r_on_3 = 0.33 * r;
				h = 1.5*r_on_3;
				L0 = Model.dampPtr[k].L0;
				L1 = Model.dampPtr[k].L1;

				// start of damper
				// draw inside circle --------------
				u = 0;
				// u and b are the local x and y of the axis; both are zero, so every circle is
				// centred on local z.
				b = 0;
            // pt1 is the one local point reused for every vertex; only its coordinates change from
            // step to step.
            pt1.inUse = true;
				w = -0.5 * L0;
				for ( i = 0; i < N; i ++ )
				{
					// Each vertex is built in the object's local frame, passed through the
					// object's RT transform, then shifted by the object's base point bPt to reach
					// model coordinates before projection.
					pt1.x = u + r * Math.Cos(i*theta);
					pt1.y = b + r * Math.Sin(i*theta);
					pt1.z = w;

					pt = Model.objM[Index].RT.TransformCoord( pt1 );
					pt.x = pt.x + Model.objM[Index].bPt.x;
					pt.y = pt.y + Model.objM[Index].bPt.y;
					pt.z = pt.z + Model.objM[Index].bPt.z;

					node [i].X = (int)( x0 + scale * pt.z );
					node [i].Y = (int)( ymax - ( y0 + scale * pt.y ) );
				}
				// Copying vertex 0 into slot N closes the polygon.
				node [N] = node [0];
				g.DrawLines( ColorSelect, node );        

				// draw outside circle -----------------------------
				w = 0.3 * L0;
				for ( i = 0; i < N; i ++ )
				{
					pt1.x = u + r * Math.Cos(i*theta);
					pt1.y = b + r * Math.Sin(i*theta);
					pt1.z = w;

					pt = Model.objM[Index].RT.TransformCoord( pt1 );
					pt.x = pt.x + Model.objM[Index].bPt.x;
					pt.y = pt.y + Model.objM[Index].bPt.y;
					pt.z = pt.z + Model.objM[Index].bPt.z;

					node2 [i].X = (int)( x0 + scale * pt.z );
					node2 [i].Y = (int)( ymax - ( y0 + scale * pt.y ) );
				}
				node2 [N] = node2 [0];
				g.DrawLines( ColorSelect, node2 ); // draw circle  
				// now draw the connecting lines.  
				g.DrawLine( ColorSelect, node [4], node2 [4] );
				// With the line above, six lines join vertices 4, 8, 12, 16, 20 and 24 of the two
				// circles, 60 degrees apart. Vertex 24 is the copy of vertex 0.
				g.DrawLine( ColorSelect, node [8], node2 [8] );
				g.DrawLine( ColorSelect, node [12], node2 [12] );
				g.DrawLine( ColorSelect, node [16], node2 [16] );
				g.DrawLine( ColorSelect, node [20], node2 [20] );
				g.DrawLine( ColorSelect, node [24], node2 [24] );

				// draw inside circle -----------------
				w = 0.3 * L0;
				// The narrow tube's near circle at 0.3*L0 overwrites node, which is free again
				// because the wide tube's near circle is already drawn.
				for ( i = 0; i < N; i ++ )
				{
					pt1.x = u + r_on_3 * Math.Cos(i*theta);
					pt1.y = b + r_on_3 * Math.Sin(i*theta);
					pt1.z = w;

					pt = Model.objM[Index].RT.TransformCoord( pt1 );
					pt.x = pt.x + Model.objM[Index].bPt.x;
					pt.y = pt.y + Model.objM[Index].bPt.y;
					pt.z = pt.z + Model.objM[Index].bPt.z;

					node [i].X = (int)( x0 + scale * pt.z );
					node [i].Y = (int)( ymax - ( y0 + scale * pt.y ) );
				}
				node [N] = node [0];
				g.DrawLines( ColorSelect, node ); // draw circle  

				// draw outside circle --------------------
				w = L1-0.5*L0;
				// Far end of the narrow tube: when L1 equals L0 it sits at 0.5*L0, mirroring the
				// start at -0.5*L0.
				for ( i = 0; i < N; i ++ )
				{
					pt1.x = u + r_on_3 * Math.Cos(i*theta);
					pt1.y = b + r_on_3 * Math.Sin(i*theta);
					pt1.z = w;

					pt = Model.objM[Index].RT.TransformCoord( pt1 );
					pt.x = pt.x + Model.objM[Index].bPt.x;
					pt.y = pt.y + Model.objM[Index].bPt.y;
					pt.z = pt.z + Model.objM[Index].bPt.z;

					node2 [i].X = (int)( x0 + scale * pt.z );
					node2 [i].Y = (int)( ymax - ( y0 + scale * pt.y ) );
				}
				node2 [N] = node2 [0];
				g.DrawLines( ColorSelect, node2 ); // draw circle
				// now draw the connecting lines.
				g.DrawLine( ColorSelect, node [4], node2 [4] );
				g.DrawLine( ColorSelect, node [8], node2 [8] );
				g.DrawLine( ColorSelect, node [12], node2 [12] );
				g.DrawLine( ColorSelect, node [16], node2 [16] );
				g.DrawLine( ColorSelect, node [20], node2 [20] );
				g.DrawLine( ColorSelect, node [24], node2 [24] );

				// draw bush end caps ------------------------------------
				// start
				w = -0.5 * L0;
				// Each end cap uses only the axis point, transformed the same way as the vertices,
				// as its centre.
				pt1.x = u;
				pt1.y = b;
				pt1.z = w;

				pt = Model.objM[Index].RT.TransformCoord( pt1 );
				pt.x = pt.x + Model.objM[Index].bPt.x;
				pt.y = pt.y + Model.objM[Index].bPt.y;
				pt.z = pt.z + Model.objM[Index].bPt.z;

				// DrawEllipse takes a bounding box, so the centre is shifted by -h across and +h
				// in model y. After the ymax - cy flip, that +h becomes the box's top edge; r2 =
				// 2*scale*h is the diameter in pixels.
				cx = (int)( x0 + scale * ( pt.z - h ) );
				cy = (int)( y0 + scale * ( pt.y + h ) );
				r2 = (int)( 2 * scale * h );
				g.DrawEllipse( ColorSelect, cx, ymax - cy, r2, r2);
				// end
				w = L1-0.5*L0;
				// The second cap sits at the far end of the narrow tube and reuses r2 from the
				// first.
				pt1.x = u;
				pt1.y = b;
				pt1.z = w;

				pt = Model.objM[Index].RT.TransformCoord( pt1 );
				pt.x = pt.x + Model.objM[Index].bPt.x;
				pt.y = pt.y + Model.objM[Index].bPt.y;
				pt.z = pt.z + Model.objM[Index].bPt.z;

				cx = (int)( x0 + scale * ( pt.z - h ) );
				cy = (int)( y0 + scale * ( pt.y + h ) );
				g.DrawEllipse( ColorSelect, cx, ymax - cy, r2, r2);
			}
		}  //  end of Draw_Dampers_Free_SideViewLeft  ================

		//	==============================================
		private	void Draw_Dampers_Free_FrontView( object sender,
				System.Windows.Forms.PaintEventArgs e )
		{
			// Front view: the same shapes as the side view, but model x runs across from
			// theViewData.x0 and model y runs up from the bottom of the form. Model z does not
			// affect the screen position.
			int i, k, cx, cy, r2, Index;
			long x0, y0, ymax;
			double scale, b, u, h, w, r, r_on_3,
				theta, L0, L1;
			Rectangle clipRect;
			ext3D pt1 = new ext3D(), pt;

			const int N = 24;

			Point[] node = new Point [N+1];
			Point[] node2 = new Point [N+1];
			Pen ColorRed = new Pen(Color.Red);
			Pen ColorBlack = new Pen(Color.Black);
			Pen ColorBlue = new Pen(Color.Magenta);
			Pen ColorMagenta = new Pen(Color.Magenta);
			Pen ColorSelect = new Pen(Color.Black);
			Graphics g=e.Graphics;

			clipRect = this.Bounds;
			clipRect.X = 20;
			clipRect.Y = 20;
			g.SetClip( clipRect );

			ymax = this.Bounds.Height;
			b = 0;
			u = 0;
			h = 0;
			theta = 2*Model.PI / N;

			if ( Model.lastDamper <= 0 ) return; // quit if no entity data

			for ( k = 1; k <= Model.lastDamper; k ++ )
			{ 
				if ( ! Model.dampPtr[k].inUse
					|| Model.dampPtr[k].bObj <= 0
					|| ! Model.dampPtr[k].visible ) continue;

				if ( Model.dampPtr[k].selected )
					ColorSelect = ColorMagenta;
				else
					ColorSelect = ColorBlack;
				
				x0 = (long)theViewData.x0;
				y0 = (long)theViewData.y0;
				scale = theViewData.scale * Model.ppi / Model.inch;

				Index = Model.dampPtr[k].bObj;
				r = Model.objM[Index].primData.radius;
				r_on_3 = 0.33 * r;
				h = 1.5*r_on_3;
				L0 = Model.dampPtr[k].L0;
				L1 = Model.dampPtr[k].L1;

				// start of damper
				// draw inside circle --------------
				u = 0;
				b = 0;
            pt1.inUse = true;
				w = -0.5 * L0;
				for ( i = 0; i < N; i ++ )
				{
					pt1.x = u + r * Math.Cos(i*theta);
					pt1.y = b + r * Math.Sin(i*theta);
					pt1.z = w;

					pt = Model.objM[Index].RT.TransformCoord( pt1 );
					pt.x = pt.x + Model.objM[Index].bPt.x;
					pt.y = pt.y + Model.objM[Index].bPt.y;
					pt.z = pt.z + Model.objM[Index].bPt.z;

					// Front projection: X comes from model x and Y is flipped from model y.
					node [i].X = (int)( x0 + scale * pt.x );
					node [i].Y = (int)( ymax - ( y0 + scale * pt.y ) );
				}
				node [N] = node [0];
				g.DrawLines( ColorSelect, node );        

				// draw outside circle -----------------
				w = 0.3 * L0;
				for ( i = 0; i < N; i ++ )
				{
					pt1.x = u + r * Math.Cos(i*theta);
					pt1.y = b + r * Math.Sin(i*theta);
					pt1.z = w;

					pt = Model.objM[Index].RT.TransformCoord( pt1 );
					pt.x = pt.x + Model.objM[Index].bPt.x;
					pt.y = pt.y + Model.objM[Index].bPt.y;
					pt.z = pt.z + Model.objM[Index].bPt.z;

					node2 [i].X = (int)( x0 + scale * pt.x );
					node2 [i].Y = (int)( ymax - ( y0 + scale * pt.y ) );
				}
				node2 [N] = node2 [0];
				g.DrawLines( ColorSelect, node2 ); // draw circle  
				// now draw the connecting lines.  
				g.DrawLine( ColorSelect, node [4], node2 [4] );
				g.DrawLine( ColorSelect, node [8], node2 [8] );
				g.DrawLine( ColorSelect, node [12], node2 [12] );
				g.DrawLine( ColorSelect, node [16], node2 [16] );
				g.DrawLine( ColorSelect, node [20], node2 [20] );
				g.DrawLine( ColorSelect, node [24], node2 [24] );

				// draw inside circle -----------------
				w = 0.3 * L0;
				for ( i = 0; i < N; i ++ )
				{
					pt1.x = u + r_on_3 * Math.Cos(i*theta);
					pt1.y = b + r_on_3 * Math.Sin(i*theta);
					pt1.z = w;

					pt = Model.objM[Index].RT.TransformCoord( pt1 );
					pt.x = pt.x + Model.objM[Index].bPt.x;
					pt.y = pt.y + Model.objM[Index].bPt.y;
					pt.z = pt.z + Model.objM[Index].bPt.z;

					node [i].X = (int)( x0 + scale * pt.x );
					node [i].Y = (int)( ymax - ( y0 + scale * pt.y ) );
				}
				node [N] = node [0];
				g.DrawLines( ColorSelect, node ); // draw circle  

				// draw outside circle --------------------
				w = L1-0.5*L0;
				for ( i = 0; i < N; i ++ )
				{
					pt1.x = u + r_on_3 * Math.Cos(i*theta);
					pt1.y = b + r_on_3 * Math.Sin(i*theta);
					pt1.z = w;

					pt = Model.objM[Index].RT.TransformCoord( pt1 );
					pt.x = pt.x + Model.objM[Index].bPt.x;
					pt.y = pt.y + Model.objM[Index].bPt.y;
					pt.z = pt.z + Model.objM[Index].bPt.z;

					node2 [i].X = (int)( x0 + scale * pt.x );
					node2 [i].Y = (int)( ymax - ( y0 + scale * pt.y ) );
				}
				node2 [N] = node2 [0];
				g.DrawLines( ColorSelect, node2 ); // draw circle
				// now draw the connecting lines.
				g.DrawLine( ColorSelect, node [4], node2 [4] );
				g.DrawLine( ColorSelect, node [8], node2 [8] );
				g.DrawLine( ColorSelect, node [12], node2 [12] );
				g.DrawLine( ColorSelect, node [16], node2 [16] );
				g.DrawLine( ColorSelect, node [20], node2 [20] );
				g.DrawLine( ColorSelect, node [24], node2 [24] );

				// draw bush end caps ------------------------------------
				// start
				w = -0.5 * L0;
				pt1.x = u;
				pt1.y = b;
				pt1.z = w;

				pt = Model.objM[Index].RT.TransformCoord( pt1 );
				pt.x = pt.x + Model.objM[Index].bPt.x;
				pt.y = pt.y + Model.objM[Index].bPt.y;
				pt.z = pt.z + Model.objM[Index].bPt.z;

				// Cap bounding box: left edge at model x - h, top edge at model y + h before the
				// flip.
				cx = (int)( x0 + scale * ( pt.x - h ) );
				cy = (int)( y0 + scale * ( pt.y + h ) );
				r2 = (int)( 2 * scale * h );
				g.DrawEllipse( ColorSelect, cx, ymax - cy, r2, r2);
				// end
				w = L1-0.5*L0;
				pt1.x = u;
				pt1.y = b;
				pt1.z = w;

				pt = Model.objM[Index].RT.TransformCoord( pt1 );
				pt.x = pt.x + Model.objM[Index].bPt.x;
				pt.y = pt.y + Model.objM[Index].bPt.y;
				pt.z = pt.z + Model.objM[Index].bPt.z;

				cx = (int)( x0 + scale * ( pt.x - h ) );
				cy = (int)( y0 + scale * ( pt.y + h ) );
				g.DrawEllipse( ColorSelect, cx, ymax - cy, r2, r2);
			}
		}  // end of Draw_Dampers_Free_FrontView ==================

		//	==============================================
		private	void Draw_Dampers_Free_TopView( object sender, 
				System.Windows.Forms.PaintEventArgs e )
		{
			// Top view: model x runs across from theViewData.x0 and model z runs down from
			// theViewData.z0, with no flip against the form height.
			int i, k, cx, cy, r2, Index;
			long x0, y0;
			double scale, b, u, h, w, r, r_on_3,
				theta, L0, L1;
			Rectangle clipRect;
			ext3D pt1 = new ext3D(), pt;

			const int N = 24;

			Point[] node = new Point [N+1];
			Point[] node2 = new Point [N+1];
			Pen ColorRed = new Pen(Color.Red);
			Pen ColorBlack = new Pen(Color.Black);
			Pen ColorBlue = new Pen(Color.Magenta);
			Pen ColorMagenta = new Pen(Color.Magenta);
			Pen ColorSelect = new Pen(Color.Black);
			Graphics g=e.Graphics;

			clipRect = this.Bounds;
			clipRect.X = 20;
			clipRect.Y = 20;
			g.SetClip( clipRect );

			long ymax = this.Bounds.Height;
			b = 0;
			u = 0;
			h = 0;
			theta = 2*Model.PI / N;

			if ( Model.lastDamper <= 0 ) return; // quit if no entity data

			for ( k = 1; k <= Model.lastDamper; k ++ )
			{ 
				if ( ! Model.dampPtr[k].inUse
					|| Model.dampPtr[k].bObj <= 0
					|| ! Model.dampPtr[k].visible ) continue;

				if ( Model.dampPtr[k].selected )
					ColorSelect = ColorMagenta;
				else
					ColorSelect = ColorBlack;
				
				x0 = (long)theViewData.x0;
				// y0 takes the view's z origin because screen Y follows model z in this view.
				y0 = (long)theViewData.z0;
				scale = theViewData.scale * Model.ppi / Model.inch;

				Index = Model.dampPtr[k].bObj;
				r = Model.objM[Index].primData.radius;
				r_on_3 = 0.33 * r;
				h = 1.5*r_on_3;
				L0 = Model.dampPtr[k].L0;
				L1 = Model.dampPtr[k].L1;

				// start of damper
				// draw inside circle --------------
				u = 0;
				b = 0;
				w = 0;
            pt1.inUse = true;
				
				w = -0.5 * L0;
				for ( i = 0; i < N; i ++ )
				{
					pt1.x = u + r * Math.Cos(i*theta);
					pt1.y = b + r * Math.Sin(i*theta);
					pt1.z = w;

					pt = Model.objM[Index].RT.TransformCoord( pt1 );
					pt.x = pt.x + Model.objM[Index].bPt.x;
					pt.y = pt.y + Model.objM[Index].bPt.y;
					pt.z = pt.z + Model.objM[Index].bPt.z;

					node [i].X = (int)( x0 + scale * pt.x );
					// No flip here: larger model z draws lower on screen.
					node [i].Y = (int)( y0 + scale * pt.z );
				}
				node [N] = node [0];
				g.DrawLines( ColorSelect, node );        

				// draw outside circle -----------------
				w = 0.3 * L0;
				for ( i = 0; i < N; i ++ )
				{
					pt1.x = u + r * Math.Cos(i*theta);
					pt1.y = b + r * Math.Sin(i*theta);
					pt1.z = w;

					pt = Model.objM[Index].RT.TransformCoord( pt1 );
					pt.x = pt.x + Model.objM[Index].bPt.x;
					pt.y = pt.y + Model.objM[Index].bPt.y;
					pt.z = pt.z + Model.objM[Index].bPt.z;

					node2 [i].X = (int)( x0 + scale * pt.x );
					node2 [i].Y = (int)( y0 + scale * pt.z );
				}
				node2 [N] = node2 [0];
				g.DrawLines( ColorSelect, node2 ); // draw circle  
				// now draw the connecting lines.  
				g.DrawLine( ColorSelect, node [4], node2 [4] );
				g.DrawLine( ColorSelect, node [8], node2 [8] );
				g.DrawLine( ColorSelect, node [12], node2 [12] );
				g.DrawLine( ColorSelect, node [16], node2 [16] );
				g.DrawLine( ColorSelect, node [20], node2 [20] );
				g.DrawLine( ColorSelect, node [24], node2 [24] );

				// draw inside circle -----------------
				w = 0.3 * L0;
				for ( i = 0; i < N; i ++ )
				{
					pt1.x = u + r_on_3 * Math.Cos(i*theta);
					pt1.y = b + r_on_3 * Math.Sin(i*theta);
					pt1.z = w;

					pt = Model.objM[Index].RT.TransformCoord( pt1 );
					pt.x = pt.x + Model.objM[Index].bPt.x;
					pt.y = pt.y + Model.objM[Index].bPt.y;
					pt.z = pt.z + Model.objM[Index].bPt.z;

					node [i].X = (int)( x0 + scale * pt.x );
					node [i].Y = (int)( y0 + scale * pt.z );
				}
				node [N] = node [0];
				g.DrawLines( ColorSelect, node ); // draw circle  

				// draw outside circle --------------------
				w = L1-0.5*L0;
				for ( i = 0; i < N; i ++ )
				{
					pt1.x = u + r_on_3 * Math.Cos(i*theta);
					pt1.y = b + r_on_3 * Math.Sin(i*theta);
					pt1.z = w;

					pt = Model.objM[Index].RT.TransformCoord( pt1 );
					pt.x = pt.x + Model.objM[Index].bPt.x;
					pt.y = pt.y + Model.objM[Index].bPt.y;
					pt.z = pt.z + Model.objM[Index].bPt.z;

					node2 [i].X = (int)( x0 + scale * pt.x );
					node2 [i].Y = (int)( y0 + scale * pt.z );
				}
				node2 [N] = node2 [0];
				g.DrawLines( ColorSelect, node2 ); // draw circle
				// now draw the connecting lines.
				g.DrawLine( ColorSelect, node [4], node2 [4] );
				g.DrawLine( ColorSelect, node [8], node2 [8] );
				g.DrawLine( ColorSelect, node [12], node2 [12] );
				g.DrawLine( ColorSelect, node [16], node2 [16] );
				g.DrawLine( ColorSelect, node [20], node2 [20] );
				g.DrawLine( ColorSelect, node [24], node2 [24] );

				// draw bush end caps ------------------------------------
				// start
				w = -0.5 * L0;
				pt1.x = u;
				pt1.y = b;
				pt1.z = w;

				pt = Model.objM[Index].RT.TransformCoord( pt1 );
				pt.x = pt.x + Model.objM[Index].bPt.x;
				pt.y = pt.y + Model.objM[Index].bPt.y;
				pt.z = pt.z + Model.objM[Index].bPt.z;

				cx = (int)( x0 + scale * ( pt.x - h ) );
				// Without a flip, the box's top-left corner is the centre minus h in both
				// directions.
				cy = (int)( y0 + scale * ( pt.z - h ) );
				r2 = (int)( 2 * scale * h );
				g.DrawEllipse( ColorSelect, cx, cy, r2, r2);
				// end
				w = L1-0.5*L0;
				pt1.x = u;
				pt1.y = b;
				pt1.z = w;

				pt = Model.objM[Index].RT.TransformCoord( pt1 );
				pt.x = pt.x + Model.objM[Index].bPt.x;
				pt.y = pt.y + Model.objM[Index].bPt.y;
				pt.z = pt.z + Model.objM[Index].bPt.z;

				cx = (int)( x0 + scale * ( pt.x - h ) );
				cy = (int)( y0 + scale * ( pt.z - h ) );
				g.DrawEllipse( ColorSelect, cx, cy, r2, r2);
			}
		}  // end of Draw_Dampers_Free_TopView =====================

		//	==================================	
		private	void Draw_Dampers_Linked_SideViewLeft(
				object sender, System.Windows.Forms.PaintEventArgs e )
		{
			// Draws, in the side view, the dampers not bound to an object (bObj zero or below).
			// Each runs along the line from P1 to P2 that Model.objK[kIndex].Coord returns. The
			// wide tube ends 80% of the way to P2, and the narrow tube runs on to fraction L1/L0
			// of that line. For example, L0 = 10 and L1 = 12 give r = 0.5 and a narrow tube ending
			// 1.2 times the P1-P2 distance from P1.
			int i, k, cx, cy, r2, Index;
			long x0, y0, ymax;
			double scale, r, r_on_3, h,
				theta, L0, L1;
			Rectangle clipRect;
			ext3D pt1 = new ext3D(), pt;
			Matrix3D G;
			ext3D P1 = new ext3D(), P2 = new ext3D(),
				kV = new ext3D();
			// P1 and P2 start zeroed and marked in use; Coord refills them by ref for each damper.
			P1.x = P1.y = P1.z = 0;
			P2.x = P2.y = P2.z = 0;
			P1.inUse = P2.inUse = true;
			pt1.inUse = true;

			const int N = 24;

			Point[] node = new Point [N+1];
			Point[] node2 = new Point [N+1];
			Pen ColorRed = new Pen(Color.Red);
			Pen ColorBlack = new Pen(Color.Black);
			Pen ColorBlue = new Pen(Color.Magenta);
			Pen ColorMagenta = new Pen(Color.Magenta);
			Pen ColorSelect = new Pen(Color.Black);
			Graphics g=e.Graphics;

			clipRect = this.Bounds;
			clipRect.X = 20;
			clipRect.Y = 20;
			g.SetClip( clipRect );

			ymax = this.Bounds.Height;
			h = 0;
			theta = 2*Model.PI / N;

			if (Model.lastDamper <= 0) return; // quit if no entity data

			for ( k = 1; k <= Model.lastDamper; k ++ )
			{ 
				// The opposite filter to the free handlers: only dampers with bObj zero or below
				// are drawn.
				if ( ! Model.dampPtr[k].inUse
					|| Model.dampPtr[k].bObj > 0
					|| ! Model.dampPtr[k].visible ) continue;

				if ( Model.dampPtr[k].selected )
					ColorSelect = ColorMagenta;
				else
					ColorSelect = ColorBlack;
				
				x0 = (long)theViewData.z0;
				y0 = (long)theViewData.y0;
				scale = theViewData.scale * Model.ppi / Model.inch;

				// Body size follows length: radius 0.05*L0, so L0 = 10 gives r = 0.5, a narrow
				// radius of 0.165 and a cap radius of about 0.25.
				r = 0.05 * Model.dampPtr[k].L0;
				r_on_3 = 0.33 * r;
				h = 1.5*r_on_3;
				L0 = Model.dampPtr[k].L0;
				L1 = Model.dampPtr[k].L1;
				// kIndex, not bObj, picks the entry in Model.objK.
				Index = Model.dampPtr[k].kIndex;

				Model.objK[Index].Coord( ref P1, ref P2 );
				// kV is the vector from P1 to P2. G is rebuilt from it by MatrixOfVector,
				// replacing the freshly reset matrix, and every circle vertex below passes through
				// G before being moved onto the P1-P2 line.
				kV.x = P2.x - P1.x;
				kV.y = P2.y - P1.y;
				kV.z = P2.z - P1.z;
				kV.inUse = true;
				G = new Matrix3D();
				G.Reset();
				G = G.MatrixOfVector( kV );

				for ( i = 0; i < N; i ++ )
				{
					// Circles are built in the local xy-plane at z = 0; the offset added after G
					// decides where they sit, here at P1.
					pt1.x = r * Math.Cos(i*theta);
					pt1.y = r * Math.Sin(i*theta);
					pt1.z = 0;

					pt = G.TransformCoord( pt1 );
					pt.x = pt.x + P1.x;
					pt.y = pt.y + P1.y;
					pt.z = pt.z + P1.z;

					node [i].X = (int)( x0 + scale * pt.z );
					node [i].Y = (int)( ymax - ( y0 + scale * pt.y ) );
				}
				node [N] = node [0];
				g.DrawLines( ColorSelect, node ); // draw circle          

				for ( i = 0; i < N; i ++ )
				{
					pt1.x = r * Math.Cos(i*theta);
					pt1.y = r * Math.Sin(i*theta);
					pt1.z = 0;

					pt = G.TransformCoord( pt1 );
					// Centre of the wide tube's far circle: 80% of the way from P1 to P2.
					pt.x = pt.x + (P1.x + 0.8 * (P2.x - P1.x));
					pt.y = pt.y + (P1.y + 0.8 * (P2.y - P1.y));
					pt.z = pt.z + (P1.z + 0.8 * (P2.z - P1.z));

					node2 [i].X = (int)( x0 + scale * pt.z );
					node2 [i].Y = (int)( ymax - ( y0 + scale * pt.y ) );
				}
				node2 [N] = node2 [0];
				g.DrawLines( ColorSelect, node2 ); // draw circle

				// now draw the connecting lines.  
				g.DrawLine( ColorSelect, node [4], node2 [4] );
				g.DrawLine( ColorSelect, node [8], node2 [8] );
				g.DrawLine( ColorSelect, node [12], node2 [12] );
				g.DrawLine( ColorSelect, node [16], node2 [16] );
				g.DrawLine( ColorSelect, node [20], node2 [20] );
				g.DrawLine( ColorSelect, node [24], node2 [24] );

				// draw inside circle ---------------------
				for ( i = 0; i < N; i ++ )
				{
					pt1.x = r_on_3 * Math.Cos(i*theta);
					pt1.y = r_on_3 * Math.Sin(i*theta);
					pt1.z = 0;

					pt = G.TransformCoord( pt1 );
					// The narrow tube starts where the wide one ends, at the same 0.8 point.
					pt.x = pt.x + (P1.x + 0.8 * (P2.x - P1.x));
					pt.y = pt.y + (P1.y + 0.8 * (P2.y - P1.y));
					pt.z = pt.z + (P1.z + 0.8 * (P2.z - P1.z));

					node [i].X = (int)( x0 + scale * pt.z );
					node [i].Y = (int)( ymax - ( y0 + scale * pt.y ) );
				}
				node [N] = node [0];
				g.DrawLines( ColorSelect, node ); // draw circle          

				// draw outside circle -----------------
				for ( i = 0; i < N; i ++ )
				{
					pt1.x = r_on_3 * Math.Cos(i*theta);
					pt1.y = r_on_3 * Math.Sin(i*theta);
					pt1.z = 0;

					pt = G.TransformCoord( pt1 );
					// The narrow tube ends at fraction L1/L0 along P1 to P2. L1 equal to L0 puts
					// it at P2, and a larger L1 puts it beyond P2.
					pt.x = pt.x + (P1.x +
							(L1/Model.dampPtr[k].L0) * (P2.x - P1.x));
					pt.y = pt.y + (P1.y +
						(L1/Model.dampPtr[k].L0) * (P2.y - P1.y));
					pt.z = pt.z + (P1.z +
						(L1/Model.dampPtr[k].L0) * (P2.z - P1.z));

					node2 [i].X = (int)( x0 + scale * pt.z );
					node2 [i].Y = (int)( ymax - ( y0 + scale * pt.y ) );
				}
				node2 [N] = node2 [0];
				g.DrawLines( ColorSelect, node2 ); // draw circle

				// now draw the connecting lines.
				g.DrawLine( ColorSelect, node [4], node2 [4] );
				g.DrawLine( ColorSelect, node [8], node2 [8] );
				g.DrawLine( ColorSelect, node [12], node2 [12] );
				g.DrawLine( ColorSelect, node [16], node2 [16] );
				g.DrawLine( ColorSelect, node [20], node2 [20] );
				g.DrawLine( ColorSelect, node [24], node2 [24] );

				// draw bush end caps -------------------
				// start
				cx = (int)( x0 + scale * ( P1.z - h ) );
				cy = (int)( y0 + scale * ( P1.y + h ) );
				r2 = (int)( 2 * scale * h );
				g.DrawEllipse( ColorSelect, cx, ymax - cy, r2, r2);
				// end
				pt.x = P1.x + (L1/Model.dampPtr[k].L0) *
					(P2.x - P1.x);
				// pt serves as scratch for the far end point at fraction L1/L0, the same point
				// where the narrow tube ends.
				pt.y = P1.y + (L1/Model.dampPtr[k].L0) *
					(P2.y - P1.y);
				pt.z = P1.z + (L1/Model.dampPtr[k].L0) *
					(P2.z - P1.z);
				cx = (int)( x0 + scale * ( pt.z - h ) );
				cy = (int)( y0 + scale * ( pt.y + h ) );
				g.DrawEllipse( ColorSelect, cx, ymax - cy, r2, r2);
			}
		}  // end of Draw_Dampers_Linked_SideViewLeft ===============

	}  // end of class Viewname
}  // end of namespace sonar
