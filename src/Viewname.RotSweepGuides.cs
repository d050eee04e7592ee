/*
 * Draws the overlay guides of the 3D view with GDI+ onto a Graphics passed in by the caller: round
 * point markers, vector lines, angle scales and a small axis cross of direction vectors. Markers
 * are 6×6 circles, filled with the brush and outlined with the pen, centred on the given point.
 * Two scale routines draw short ticks every 3 degrees and long ticks every 15 degrees. One uses a
 * fixed screen-space radius; the other uses a circle in a model object's local plane, passed
 * through that object's RT transform and projected by the current view type. The axis cross
 * projects the model's direction vectors the same way, so front, left-side and top views each pick
 * a different pair of coordinates.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace sonar
{
	public partial class Viewname : Form
	{
		/// <summary>
		/// Draws one 6×6 pixel marker centred on (x1, y1). The fill comes first so the pen outline
		/// drawn afterwards stays visible on top.
		/// </summary>
		private void Draw_Primitives_3D_Marker(Graphics g,Pen pm, Brush bm, int x1,int y1)
		{
			Rectangle r2 = new Rectangle(x1-3, y1-3, 6,6);
			g.FillEllipse( bm, r2);	
			g.DrawEllipse(pm,r2);

		}

		// Rot vector's
		private void Draw_Primitives_3D_RotVec(Graphics g,Pen pm, Brush bm, float x1,float y1, float x2, float y2)
		{
			// Builds a line of fixed length 94.8 pixels that starts at (x1, y1) and points toward
			// (x2, y2), so only the direction of the second point matters. The length is the same
			// 94.8 value used as the rotation scale radius. Example: (0,0) to (3,4) gives lv = 5,
			// fakt = 18.96 and an end point of (56.88, 75.84).
			float lv = (float)Math.Sqrt((x2-x1)*(x2-x1)+(y2-y1)*(y2-y1));
			float lmess = 94.8f,fakt, x4,y4;
			fakt = lmess/lv;

			x4 = x1+fakt*(x2-x1);
			y4 = y1+fakt*(y2-y1);
		

			g.DrawLine(pm, x1, y1, x4, y4);

			// Each coordinate is truncated to an integer before the 3-pixel offset, so markers
			// snap to whole pixels and can sit up to a pixel off the exact line end.
			Rectangle r2 = new Rectangle((Int32)x1-3, (Int32)y1-3, 6,6);
			g.FillEllipse( bm, r2);	
			g.DrawEllipse(pm,r2);

			Rectangle r3 = new Rectangle((Int32)x4-3, (Int32)y4-3, 6,6);			
			g.FillEllipse( bm, r3);	
			g.DrawEllipse(pm,r3);

		}
		// Vec's
		private void Draw_Primitives_3D_SweepVec(Graphics g,Pen pm, Brush bm, float x1,float y1, float x2, float y2)
		{

			// Unlike the rotation vector, this line runs between both given points at their real
			// distance, with a marker at each end.
			g.DrawLine(pm, x1, y1, x2, y2);


			Rectangle r2 = new Rectangle((Int32)x1-3, (Int32)y1-3, 6,6);
			g.FillEllipse( bm, r2);	
			g.DrawEllipse(pm,r2);

			Rectangle r3 = new Rectangle((Int32)x2-3, (Int32)y2-3, 6,6);
			g.FillEllipse( bm, r3);	
			g.DrawEllipse(pm,r3);

		}

		/// <summary>
		/// Draws tick marks along an arc around (xc, yc). The incoming ri is overwritten, so the
		/// arc radius is 94.8 pixels whatever the caller passes.
		/// </summary>
		private void Draw_primitives_3D_RotScale(Graphics g, Pen pm, Brush bm, int ang1, int ang2, float xc, float yc, float ri)
		{
			// Rotation angle Bar 
			float xt,yt,x1t,y1t;
			ri = 94.8f; // Planned Border Radius - 5%.
			// Adding 90 degrees makes input angle 0 point straight up. For ank = 90, cos is 0 and
			// sin is 1, so the tick runs from (xc, yc-94.8) to (xc, yc-98.8); the sine term is
			// subtracted because screen y grows downward.
			ang1 = ang1+90;
			ang2 = ang2+90;
			// Short 4-pixel ticks are drawn every 3 degrees from ang1 to ang2 inclusive. If ang1
			// is greater than ang2, nothing is drawn.
			for (int ank=ang1;ank<=ang2;ank=ank+3)
			{
				xt = xc+ri   *(float)Math.Cos((double)ank*Math.PI/180.0);
				yt = yc
					-ri*(float)Math.Sin((double)ank*Math.PI/180.0);
				x1t = xc+(ri+4.0f)*(float)Math.Cos((double)ank*Math.PI/180.0);
				y1t = yc
					-(ri+4.0f)*(float)Math.Sin((double)ank*Math.PI/180.0);
				g.DrawLine(pm, xt, yt, x1t, y1t);
			}
			// ++++++++++ Nach 15 gr einen langen Strich ++++
			for (int ank=ang1;ank<=ang2;ank=ank+15)
			{
				// Long 8-pixel ticks are counted from ang1, not from absolute multiples of 15, so
				// with ang1 = 10 they fall at input angles 10, 25, 40 and so on. Each one lands on
				// a short tick's angle and draws over it.
				xt = xc+ri   *(float)Math.Cos((double)ank*Math.PI/180.0);
				yt = yc
					-ri*(float)Math.Sin((double)ank*Math.PI/180.0);
				x1t = xc+(ri+8.0f)*(float)Math.Cos((double)ank*Math.PI/180.0);
				y1t = yc
					-(ri+8.0f)*(float)Math.Sin((double)ank*Math.PI/180.0);
				g.DrawLine(pm, xt, yt, x1t, y1t);
			}

		}

		/// <summary>
		/// Draws the same 3- and 15-degree tick pattern, but on a circle in the selected object's
		/// local XY plane, so the scale follows the object's orientation. Each tick end is built in
		/// local coordinates and mapped to model coordinates by the object's RT transform. It is
		/// then scaled by fac and offset by the view origin.
		/// </summary>
		private void Draw_primitives_3D_SweepScale(Graphics g,Pen pm, Brush bm, int ang1, int ang2, float xc, float yc, float zc, float ri, int oNr, double fac)
			{
			// Rotation angle Bar 
			double xt,yt,x1t,y1t,zt,z1t;

			ang1 = ang1+90;
			ang2 = ang2+90;

			ext3D endPnt;
			ext3D relRotScalePnt;

			// Radius
			// The Radius has to be transformed
			double objRadius = 0;

			// The circle radius depends on the primitive: a tube segment uses radius2, and both
			// torus kinds use radius minus radius2. Any other primitive leaves it at 0, so every
			// tick starts at the object's transformed local origin.
			switch(Model.objM[oNr].primType)
			{
				case primitiveType.TUBE_SEGMENT:
					objRadius = Model.objM[oNr].primData.radius2;
					break;
				case primitiveType.TORUS_SEGMENT:
				case primitiveType.TORUS_SEGMENT_2:
					objRadius = Model.objM[oNr].primData.radius - Model.objM[oNr].primData.radius2;
					break;
			}

			// The view type picks which two model axes become screen axes: x/y for the front view,
			// z/y for the left side view and x/z for the top view. Any other view type draws
			// nothing.
			switch(theViewData.viewType)
				{
				case viewDirection.FRONT_VIEW:
					for (int ank=ang1;ank<=ang2;ank=ank+3)
					{
						relRotScalePnt.x = ( objRadius)*Math.Cos((double)ank*Math.PI/180.0);
						relRotScalePnt.y = ( objRadius)*Math.Sin((double)ank*Math.PI/180.0);
						relRotScalePnt.z = 0;
						relRotScalePnt.inUse = true;

						endPnt = Model.objM[oNr].RT.TransformCoord(relRotScalePnt);
						xt = xc+fac*endPnt.x;
						yt = yc-fac*endPnt.y;

						// The outer end lies 4/fac model units further out, which fac turns back
						// into about 4 pixels, so tick length stays roughly constant across zoom
						// levels as long as RT does not scale. Example: with fac = 2 the outer
						// radius is objRadius + 2, which is 4 pixels on screen.
						relRotScalePnt.x = ( objRadius+4.0/fac)*Math.Cos((double)ank*Math.PI/180.0);
						relRotScalePnt.y = ( objRadius+4.0/fac)*Math.Sin((double)ank*Math.PI/180.0);
						relRotScalePnt.z = 0;
						relRotScalePnt.inUse = true;

						endPnt = Model.objM[oNr].RT.TransformCoord(relRotScalePnt);
						x1t = xc+fac*endPnt.x;
						y1t = yc-fac*endPnt.y;

						g.DrawLine(pm, (float)xt, (float)yt, (float)x1t, (float)y1t);
					}
					// ++++++++++ Nach 15 gr einen langen Strich ++++
					for (int ank=ang1;ank<=ang2;ank=ank+15)
					{
						relRotScalePnt.x = ( objRadius)*Math.Cos((double)ank*Math.PI/180.0);
						relRotScalePnt.y = ( objRadius)*Math.Sin((double)ank*Math.PI/180.0);
						relRotScalePnt.z = 0;
						relRotScalePnt.inUse = true;

						endPnt = Model.objM[oNr].RT.TransformCoord(relRotScalePnt);
						xt = xc+fac*endPnt.x;
						yt = yc-fac*endPnt.y;

						// Long ticks use 8/fac model units for an on-screen length of about 8
						// pixels, again counted from ang1.
						relRotScalePnt.x = ( objRadius+8.0/fac)*Math.Cos((double)ank*Math.PI/180.0);
						relRotScalePnt.y = ( objRadius+8.0/fac)*Math.Sin((double)ank*Math.PI/180.0);
						relRotScalePnt.z = 0;
						relRotScalePnt.inUse = true;

						endPnt = Model.objM[oNr].RT.TransformCoord(relRotScalePnt);
						x1t = xc+fac*endPnt.x;
						y1t = yc-fac*endPnt.y;

						g.DrawLine(pm, (float)xt, (float)yt, (float)x1t, (float)y1t);
					}
					break;
				case viewDirection.SIDE_VIEW_LEFT:
					for (int ank=ang1;ank<=ang2;ank=ank+3)
					{
						relRotScalePnt.x = ( objRadius)*Math.Cos((double)ank*Math.PI/180.0);
						relRotScalePnt.y = ( objRadius)*Math.Sin((double)ank*Math.PI/180.0);
						relRotScalePnt.z = 0;
						relRotScalePnt.inUse = true;

						endPnt = Model.objM[oNr].RT.TransformCoord(relRotScalePnt);
						// In the left side view, model z becomes the horizontal screen position
						// with zc as its origin, while y stays vertical and flipped.
						zt = zc+fac*endPnt.z;
						yt = yc-fac*endPnt.y;

						relRotScalePnt.x = ( objRadius+4.0/fac)*Math.Cos((double)ank*Math.PI/180.0);
						relRotScalePnt.y = ( objRadius+4.0/fac)*Math.Sin((double)ank*Math.PI/180.0);
						relRotScalePnt.z = 0;
						relRotScalePnt.inUse = true;

						endPnt = Model.objM[oNr].RT.TransformCoord(relRotScalePnt);
						z1t = zc+fac*endPnt.z;
						y1t = yc-fac*endPnt.y;

						g.DrawLine(pm, (float)zt, (float)yt, (float)z1t, (float)y1t);
					}
					// ++++++++++ Nach 15 gr einen langen Strich ++++
					for (int ank=ang1;ank<=ang2;ank=ank+15)
					{
						relRotScalePnt.x = ( objRadius)*Math.Cos((double)ank*Math.PI/180.0);
						relRotScalePnt.y = ( objRadius)*Math.Sin((double)ank*Math.PI/180.0);
						relRotScalePnt.z = 0;
						relRotScalePnt.inUse = true;

						endPnt = Model.objM[oNr].RT.TransformCoord(relRotScalePnt);
						zt = zc+fac*endPnt.z;
						yt = yc-fac*endPnt.y;

						relRotScalePnt.x = ( objRadius+8.0/fac)*Math.Cos((double)ank*Math.PI/180.0);
						relRotScalePnt.y = ( objRadius+8.0/fac)*Math.Sin((double)ank*Math.PI/180.0);
						relRotScalePnt.z = 0;
						relRotScalePnt.inUse = true;

						endPnt = Model.objM[oNr].RT.TransformCoord(relRotScalePnt);
						z1t = zc+fac*endPnt.z;
						y1t = yc-fac*endPnt.y;

						g.DrawLine(pm, (float)zt, (float)yt, (float)z1t, (float)y1t);
					}
					break;
				case viewDirection.TOP_VIEW:
					for (int ank=ang1;ank<=ang2;ank=ank+3)
					{
						relRotScalePnt.x = ( objRadius)*Math.Cos((double)ank*Math.PI/180.0);
						relRotScalePnt.y = ( objRadius)*Math.Sin((double)ank*Math.PI/180.0);
						relRotScalePnt.z = 0;
						relRotScalePnt.inUse = true;

						endPnt = Model.objM[oNr].RT.TransformCoord(relRotScalePnt);
						xt = xc+fac*endPnt.x;
						// In the top view, z is added to zc rather than subtracted, so larger
						// model z values move down the screen.
						zt = zc+fac*endPnt.z;

						relRotScalePnt.x = ( objRadius+4.0/fac)*Math.Cos((double)ank*Math.PI/180.0);
						relRotScalePnt.y = ( objRadius+4.0/fac)*Math.Sin((double)ank*Math.PI/180.0);
						relRotScalePnt.z = 0;
						relRotScalePnt.inUse = true;

						endPnt = Model.objM[oNr].RT.TransformCoord(relRotScalePnt);
						x1t = xc+fac*endPnt.x;
						z1t = zc+fac*endPnt.z;

						g.DrawLine(pm, (float)xt, (float)zt, (float)x1t, (float)z1t);
					}
					// ++++++++++ Nach 15 gr einen langen Strich ++++
					for (int ank=ang1;ank<=ang2;ank=ank+15)
					{
						relRotScalePnt.x = ( objRadius)*Math.Cos((double)ank*Math.PI/180.0);
						relRotScalePnt.y = ( objRadius)*Math.Sin((double)ank*Math.PI/180.0);
						relRotScalePnt.z = 0;
						relRotScalePnt.inUse = true;

						endPnt = Model.objM[oNr].RT.TransformCoord(relRotScalePnt);
						xt = xc+fac*endPnt.x;
						zt = zc+fac*endPnt.z;

						relRotScalePnt.x = ( objRadius+8.0/fac)*Math.Cos((double)ank*Math.PI/180.0);
						relRotScalePnt.y = ( objRadius+8.0/fac)*Math.Sin((double)ank*Math.PI/180.0);
						relRotScalePnt.z = 0;
						relRotScalePnt.inUse = true;

						endPnt = Model.objM[oNr].RT.TransformCoord(relRotScalePnt);
						x1t = xc+fac*endPnt.x;
						z1t = zc+fac*endPnt.z;

						g.DrawLine(pm, (float)xt, (float)zt, (float)x1t, (float)z1t);
					}
					break;
			}//switch
		}//proc

		/// <summary>
		/// Draws s rotated by angle degrees around center. The rotation is combined with whatever
		/// transform g already has, and Save/Restore keeps later drawing on g unrotated. In the
		/// default GDI+ coordinates, where y points down, a positive angle turns the text
		/// clockwise.
		/// </summary>
		void Draw_primitives_3D_DrawString(string s,Graphics g, Brush brush, PointF point, float angle, PointF center)
		{
			// gedreht Schrift ausgeben, Angle in deg

			Font font = new Font("Small Fonts", 9);

			// Set the matrix.
			Matrix matrix = new Matrix();
			matrix.RotateAt(angle, center);

			// Save the graphics state.
			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			g.MultiplyTransform(matrix);

			// Draw the text.
			g.DrawString(s, font, brush, point);

			// Restore the graphics state.
			g.Restore(state);
		}
		
		
		/// <summary>
		/// Draws the model's direction vectors R, X, Y and Z as a small axis cross. Each vector
		/// marked in use becomes a line from (xp, yp) of 30 times its projected components, ending
		/// in a marker. Nothing is drawn when Model.dirVecActive is false.
		/// </summary>
		private void Draw_primitives_3D_Achsenkreuz(Graphics g,Pen pm, Brush bm, int rBorder, int xp, int yp, int vertex)
		{
			// This gray pen draws the vector lines; pm and bm only style the end markers.
			Pen p = new Pen(Color.Gray);
			p.Width = 1;

			float x = 0, y = 0, xEnd = 0, yEnd = 0, zEnd = 0, xLen, yLen, zLen, vecLen;
			const float winLen = 30;
			float retVal = 0;

			if(Model.dirVecActive == false)
				return;

			switch(theViewType)
			{
				case viewDirection.FRONT_VIEW:

					if(Model.dirVecR.inUse == true)
					{
						// Example for the front view with dirVecX = (1, 0, 0), xp = yp = 40 and
						// rBorder = 200: xEnd = 70 and yEnd = 40. The line runs from (40, 160) to
						// (70, 160) and the marker rectangle is (67, 157, 6, 6). Subtracting from
						// rBorder makes model y point up on screen.
						xEnd = xp+winLen*(float)Model.dirVecR.x;
						yEnd = yp+winLen*(float)Model.dirVecR.y;

						g.DrawLine(p,xp,rBorder-yp,xEnd,rBorder-yEnd);
				
						vecLen = (float)Math.Sqrt((double)((xEnd-xp)*(xEnd-xp)+(yEnd-yp)*(yEnd-yp)));

						// A vector perpendicular to the view plane projects to zero length: the
						// line shrinks to a point, the marker is skipped and the division by
						// vecLen never runs. Since retVal is 0, xLen and yLen equal the line end,
						// so the marker sits exactly on it.
						if(vecLen > 0)
						{
							xLen = (float)xEnd+retVal*(float)(xEnd-xp)/vecLen;
							yLen = (float)yEnd+retVal*(float)(yEnd-yp)/vecLen;

							Rectangle r1 = new Rectangle((Int32)xLen-3, rBorder-(Int32)yLen-3, 6, 6);
							g.FillEllipse(bm, r1);	
							g.DrawEllipse(pm, r1);
						}
					}
					if(Model.dirVecX.inUse == true)
					{
						xEnd = xp+winLen*(float)Model.dirVecX.x;
						yEnd = yp+winLen*(float)Model.dirVecX.y;

						g.DrawLine(p,xp,rBorder-yp,xEnd,rBorder-yEnd);
				
						vecLen = (float)Math.Sqrt((double)((xEnd-xp)*(xEnd-xp)+(yEnd-yp)*(yEnd-yp)));

						if(vecLen > 0)
						{
							xLen = (float)xEnd+retVal*(float)(xEnd-xp)/vecLen;
							yLen = (float)yEnd+retVal*(float)(yEnd-yp)/vecLen;

							Rectangle r1 = new Rectangle((Int32)xLen-3, rBorder-(Int32)yLen-3, 6, 6);
							g.FillEllipse(bm, r1);	
							g.DrawEllipse(pm, r1);
						}
					}

					if(Model.dirVecY.inUse == true)
					{
						xEnd = xp+winLen*(float)Model.dirVecY.x;
						yEnd = yp+winLen*(float)Model.dirVecY.y;


						g.DrawLine(p,xp,rBorder-yp,xEnd,rBorder-yEnd);
				
						vecLen = (float)Math.Sqrt((double)((xEnd-xp)*(xEnd-xp)+(yEnd-yp)*(yEnd-yp)));

						if(vecLen > 0)
						{
							xLen = (float)xEnd+retVal*(float)(xEnd-xp)/vecLen;
							yLen = (float)yEnd+retVal*(float)(yEnd-yp)/vecLen;

							Rectangle r2 = new Rectangle((Int32)xLen-3, rBorder-(Int32)yLen-3, 6, 6);
							g.FillEllipse(bm, r2);	
							g.DrawEllipse(pm, r2);
						}
					}

					if(Model.dirVecZ.inUse == true)
					{
						xEnd = xp+winLen*(float)Model.dirVecZ.x;
						yEnd = yp+winLen*(float)Model.dirVecZ.y;

						g.DrawLine(p,xp,rBorder-yp,xEnd,rBorder-yEnd);
				
						vecLen = (float)Math.Sqrt((double)((xEnd-xp)*(xEnd-xp)+(yEnd-yp)*(yEnd-yp)));

						if(vecLen > 0)
						{
							xLen = (float)xEnd+retVal*(float)(xEnd-xp)/vecLen;
							yLen = (float)yEnd+retVal*(float)(yEnd-yp)/vecLen;

							Rectangle r3 = new Rectangle((Int32)xLen-3, rBorder-(Int32)yLen-3, 6, 6);
							g.FillEllipse(bm, r3);	
							g.DrawEllipse(pm, r3);
						}
					}

					break;
				case viewDirection.SIDE_VIEW_LEFT:
					// In the left side view, the vector's z component runs horizontally from xp
					// and y runs vertically, flipped through rBorder as in the front view.
					x = xp;

					if(Model.dirVecR.inUse == true)
					{
						zEnd = xp + winLen * (float)Model.dirVecR.z;
						yEnd = yp + winLen * (float)Model.dirVecR.y;

						g.DrawLine(p,x,rBorder-yp,zEnd,rBorder-yEnd);

						vecLen = (float)Math.Sqrt((double)((zEnd-x)*(zEnd-x)+(yEnd-yp)*(yEnd-yp)));

						if(vecLen > 0)
						{
							xLen = (float) zEnd+retVal*(float)(zEnd-x)/vecLen;
							yLen = (float)yEnd+retVal*(float)(yEnd-yp)/vecLen;

							Rectangle r1 = new Rectangle((Int32)xLen-3, rBorder-(Int32)yLen-3, 6, 6);
							g.FillEllipse(bm, r1);	
							g.DrawEllipse(pm, r1);
						}
					}
					if(Model.dirVecX.inUse == true)
					{
						zEnd = xp + winLen * (float)Model.dirVecX.z;
						yEnd = yp+winLen*(float)Model.dirVecX.y;

						g.DrawLine(p,x,rBorder-yp,zEnd,rBorder-yEnd);
				
						vecLen = (float)Math.Sqrt((double)((zEnd-x)*(zEnd-x)+(yEnd-yp)*(yEnd-yp)));

						if(vecLen > 0)
						{
							xLen = (float) zEnd+retVal*(float)(zEnd-x)/vecLen;
							yLen = (float)yEnd+retVal*(float)(yEnd-yp)/vecLen;

							Rectangle r1 = new Rectangle((Int32)xLen-3, rBorder-(Int32)yLen-3, 6, 6);
							g.FillEllipse(bm, r1);	
							g.DrawEllipse(pm, r1);
						}
					}
					if(Model.dirVecY.inUse == true)
					{
						zEnd = xp + winLen * (float)Model.dirVecY.z;
						yEnd = yp + winLen*(float)Model.dirVecY.y;

						g.DrawLine(p,x,rBorder-yp,zEnd,rBorder-yEnd);
				
						vecLen = (float)Math.Sqrt((double)((zEnd-x)*(zEnd-x)+(yEnd-yp)*(yEnd-yp)));

						if(vecLen > 0)
						{
							xLen = (float) zEnd+retVal*(float)(zEnd-x)/vecLen;
							yLen = (float)yEnd+retVal*(float)(yEnd-yp)/vecLen;

							Rectangle r1 = new Rectangle((Int32)xLen-3, rBorder-(Int32)yLen-3, 6, 6);
							g.FillEllipse(bm, r1);	
							g.DrawEllipse(pm, r1);
						}
					}

					if(Model.dirVecZ.inUse == true)
					{
						zEnd = xp + winLen * (float)Model.dirVecZ.z;
						yEnd = yp + winLen*(float)Model.dirVecZ.y;

						g.DrawLine(p,x,rBorder-yp,zEnd,rBorder-yEnd);
				
						vecLen = (float)Math.Sqrt((double)((zEnd-x)*(zEnd-x)+(yEnd-yp)*(yEnd-yp)));

						if(vecLen > 0)
						{
							xLen = (float) zEnd+retVal*(float)(zEnd-x)/vecLen;
							yLen = (float)yEnd+retVal*(float)(yEnd-yp)/vecLen;

							Rectangle r3 = new Rectangle((Int32)xLen-3, rBorder-(Int32)yLen-3, 6, 6);
							g.FillEllipse(bm, r3);	
							g.DrawEllipse(pm, r3);
						}
					}

					break;

				case viewDirection.TOP_VIEW:
					// The top view uses x horizontally and z vertically without the rBorder flip,
					// so positive z draws downward from (xp, yp).
					x = xp;
					y=yp;

					if(Model.dirVecR.inUse == true)
					{
						xEnd = xp+winLen*(float)Model.dirVecR.x;
						zEnd = yp+winLen*(float)Model.dirVecR.z;

						g.DrawLine(p,x,y,xEnd,zEnd);
				
						vecLen = (float)Math.Sqrt((double)((xEnd-x)*(xEnd-x)+(zEnd-y)*(zEnd-y)));

						if(vecLen > 0)
						{
							xLen = (float)xEnd+retVal*(float)(xEnd-x)/vecLen;
							zLen = (float)zEnd-retVal*(float)(zEnd-y)/vecLen;

							Rectangle r1 = new Rectangle((Int32)xLen-3, (Int32)zLen-3, 6, 6);
							g.FillEllipse(bm, r1);	
							g.DrawEllipse(pm, r1);
						}
					}
					if(Model.dirVecX.inUse == true)
					{
						xEnd = xp+winLen*(float)Model.dirVecX.x;
						zEnd = yp+winLen*(float)Model.dirVecX.z;

						g.DrawLine(p,x,y,xEnd,zEnd);
				
						vecLen = (float)Math.Sqrt((double)((xEnd-x)*(xEnd-x)+(zEnd-y)*(zEnd-y)));

						if(vecLen > 0)
						{
							xLen = (float)xEnd+retVal*(float)(xEnd-x)/vecLen;
							zLen = (float)zEnd+retVal*(float)(zEnd-y)/vecLen;

							Rectangle r1 = new Rectangle((Int32)xLen-3, (Int32)zLen-3, 6, 6);
							g.FillEllipse(bm, r1);	
							g.DrawEllipse(pm, r1);
						}
					}
					if(Model.dirVecY.inUse == true)
					{
						xEnd = xp+winLen*(float)Model.dirVecY.x;
						zEnd = yp+winLen*(float)Model.dirVecY.z;

						g.DrawLine(p,x,y,xEnd,zEnd);
				
						vecLen = (float)Math.Sqrt((double)((xEnd-x)*(xEnd-x)+(zEnd-y)*(zEnd-y)));

						if(vecLen > 0)
						{
							xLen = (float)xEnd+retVal*(float)(xEnd-x)/vecLen;
							zLen = (float)zEnd+retVal*(float)(zEnd-y)/vecLen;

							Rectangle r1 = new Rectangle((Int32)xLen-3, (Int32)zLen-3, 6, 6);
							g.FillEllipse(bm, r1);	
							g.DrawEllipse(pm, r1);
						}
					}

					if(Model.dirVecZ.inUse == true)
					{
						xEnd = xp+winLen*(float)Model.dirVecZ.x;
						zEnd = yp+winLen*(float)Model.dirVecZ.z;

						g.DrawLine(p,x,y,xEnd,zEnd);
				
						vecLen = (float)Math.Sqrt((double)((xEnd-x)*(xEnd-x)+(zEnd-y)*(zEnd-y)));

						if(vecLen > 0)
						{
							xLen = (float) xEnd+retVal*(float)(xEnd-x)/vecLen;
							zLen = (float)zEnd+retVal*(float)(zEnd-y)/vecLen;

							Rectangle r3 = new Rectangle((Int32)xLen-3, (Int32)zLen-3, 6, 6);
							g.FillEllipse(bm, r3);	
							g.DrawEllipse(pm, r3);
						}
					}

					break;
			}
		}//proc
	}
}
