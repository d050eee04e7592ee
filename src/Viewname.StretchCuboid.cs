/*
 * Draws a gray preview of a selected box while one of its faces is dragged, in the front, left
 * side and top views. Draw_primitives_3D_StretchCuboid first turns the eight points of the
 * object's two surfaces into view pixels, after the RT transform and the stretchObj_bPt offset. It
 * then turns the gap between stretchStartMouse and stretchNewMouse into a model vector for the
 * active view and projects that onto the chosen axis vector through Model.calc3D. The result is
 * snapped against the box size, the four corners of the moving face are shifted, and the lines go
 * to the Graphics passed in while the label text goes through Draw_primitives_3D_DrawString. The
 * view data, Model fields and mouse points must hold current values when a paint calls it, and its
 * own statements assign only local variables and the pens it creates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace sonar
{
    /// <summary>
    /// Form used to give a description of the View
    /// </summary>

    public partial class Viewname : Form  {
             
        //=====================================================================
        //-------------------------------------------------------- draw_objs_stretched_3D_StretchCuboid
        private void Draw_primitives_3D_StretchCuboid(Graphics g, Pen pm, Brush bm, int rBorder, int xp, int yp, int stretchDir)
        {
		 // Draws the rubber-band outline of the selected box while it is stretched along one of
		 // its own axes, in the current view. It also draws a label with the old length, the
		 // snapped change and the new length in millimetres. stretchDir picks the axis: 1 for
		 // dirVecX, 2 for dirVecY, 3 for dirVecZ. Any other value draws nothing.
		 // Model.dirVecVertex, from 1 to 8, names the grabbed corner. It decides which face of the
		 // box moves and where the label sits. A vertex outside 1..8, or an axis vector whose
		 // inUse is false, also draws nothing. Each view uses only two of the three computed
		 // coordinates and ignores the third.
		 float 	cod_o1x, cod_o1y, cod_o1z, cod_o2x, cod_o2y, cod_o2z, cod_o3x, cod_o3y, cod_o3z, cod_o4x, cod_o4y, cod_o4z;
		 // The cod_ floats hold all eight corners in view pixels after truncation. The str_ floats
		 // hold shifted copies, but each branch fills only the four corners of its moving face and
		 // only the two coordinates its view draws, so a str_ value means something only inside
		 // the branch that assigned it.
		 float 	cod_v1x, cod_v1y, cod_v1z, cod_v2x, cod_v2y, cod_v2z, cod_v3x, cod_v3y, cod_v3z, cod_v4x, cod_v4y, cod_v4z;
		 float 	str_o1x, str_o1y, str_o1z, str_o2x, str_o2y, str_o2z, str_o3x, str_o3y, str_o3z, str_o4x, str_o4y, str_o4z;
		 float 	str_v1x, str_v1y, str_v1z, str_v2x, str_v2y, str_v2z, str_v3x, str_v3y, str_v3z, str_v4x, str_v4y, str_v4z;
         // ovall_scale turns model units into pixels for the corners and is also the divisor that
         // turns mouse pixels back into model units, so both directions share one factor.
         float  ovall_scale;
		 // Ox, Oy and Oz are the view origin in pixels; every scaled coordinate is added to them,
		 // so a point whose offset sum is 0 lands exactly on the origin.
		 long 	Ox, Oy, Oz;
		 // t is the label anchor in screen pixels and F is the offset handed to the text call;
		 // both start at (0, 0) and are set again before each label.
		 PointF F,t;
         F = new PointF();
         t = new PointF();
		 Pen	    pp = new Pen(Color.Gray);
 		 string    s;
		 // stretch stays in model units until the label multiplies it by 10. Px is the old edge
		 // length along the chosen axis, read from primData.size rather than measured from the
		 // drawn corners.
		 double stretch, duangle, snapFactor, snapStep, Px;
		 // dir is the mouse drag in model units. E_x first holds each transformed corner in turn
		 // and later the projected drag. min holds the base offset added to every corner.
		 ext3D	Pm, E_x, dir, min;
		

         pp.Width = 1;
         // pr keeps the default width of 1 and draws every preview line below, so all connectors
         // and closing edges share one gray.
         Pen     pr = new Pen(Color.Gray);

		 // Pm is the zero point that stretch lengths are measured from. It must stay at the origin
		 // for VectorLength to return the magnitude of E_x.
		 Pm.x = Pm.y = Pm.z = (float) 0;
		 Pm.inUse = true;

		 // The origin is read once per call, so a view that moves its origin between paints shifts
		 // the whole preview on the next call.
		 Ox = theViewData.x0; 
		 Oy = theViewData.y0;
		 Oz = theViewData.z0;
		
		 // Pixels per model unit for this view. Example: if ppi/inch comes to 40 and the view
		 // scale is 0.5, one model unit spans 20 px.
		 ovall_scale = (float) (theViewData.scale*Model.ppi/Model.inch);

  	 	 // objNr picks the entry of Model.objM whose surfaces, RT transform and size are read
  	 	 // below. Every later read uses this same index.
  	 	 int objNr = Model.selectedObj;

		 // snapFactor is the number of snap steps per model unit, and snapStep is its inverse, in
		 // model units. The label multiplies model values by 10 to show millimetres, so the
		 // preference is read as a distance in millimetres. Example: Pref_Drawing_SnapOnDistance =
		 // 5 gives snapFactor 2 and snapStep 0.5. That is 5 mm per step.
		 snapFactor = 10.0 / Model.Pref_Drawing_SnapOnDistance;
		 // A preference of 0 makes snapFactor infinite and snapStep 0, so each snapped stretch
		 // below becomes NaN instead of a number. A negative preference flips the sign of both
		 // values and gives the same grid, because Math.Round is symmetric about zero.
		 snapStep = 1.0 / snapFactor;
		 
         // min copies stretchObj_bPt. It is added to each transformed corner before scaling, so it
         // moves all eight corners by the same model offset.
         min.x =  stretchObj_bPt.x;
		 min.y =  stretchObj_bPt.y;
		 min.z =  stretchObj_bPt.z;
		
         //================================================== Compute Cuboid corners

		E_x = Model.objM[objNr].primData.surface.s1.pt1;
		// Each corner takes the same two steps: copy the raw surface point into E_x, then replace
		// it with the RT-transformed coordinate. Only the transformed point is offset and scaled.
		E_x =  Model.objM[objNr].RT.TransformCoord( E_x );

		 // Each corner comes from the object's surface point after the RT transform. It is offset
		 // by stretchObj_bPt and scaled into pixels around the view origin. The (int) cast
		 // truncates to whole pixels before the value is stored in a float, so outlines snap to
		 // the pixel grid. s1 gives the o1, v1, o2, v2 corners and s2 gives o3, v3, o4, v4. The
		 // face groupings in the switches below depend on this order.
		 cod_o1x = (int) (Ox + (ovall_scale * ( min.x + E_x.x) ));
	     // Example: Ox 100, ovall_scale 20, min.x 1 and E_x.x 2.57 give 100 + 20 * 3.57 = 171.4,
	     // stored as 171. The cast truncates toward zero, so 3.7 becomes 3 but -3.7 becomes -3.
	     cod_o1y = (int) (Oy + (ovall_scale * ( min.y + E_x.y) ));
		 cod_o1z = (int) (Oz + (ovall_scale * ( min.z + E_x.z) ));

		E_x = Model.objM[objNr].primData.surface.s1.pt2;
		E_x =  Model.objM[objNr].RT.TransformCoord( E_x );

		 cod_v1x = (int)(Ox + (ovall_scale*(min.x + E_x.x)));
		 cod_v1y = (int)(Oy + (ovall_scale*(min.y + E_x.y)));
		 cod_v1z = (int)(Oz + (ovall_scale*(min.z + E_x.z)));

		E_x = Model.objM[objNr].primData.surface.s1.pt3;
		E_x =  Model.objM[objNr].RT.TransformCoord( E_x );

		 cod_o2x = (int)(Ox + (ovall_scale*(min.x + E_x.x)));
		 cod_o2y = (int)(Oy + (ovall_scale*(min.y + E_x.y)));
		 cod_o2z = (int)(Oz + (ovall_scale*(min.z + E_x.z)));

		E_x = Model.objM[objNr].primData.surface.s1.pt4;
		E_x =  Model.objM[objNr].RT.TransformCoord( E_x );

		 cod_v2x = (int)(Ox + (ovall_scale*(min.x + E_x.x)));
		 cod_v2y = (int)(Oy + (ovall_scale*(min.y + E_x.y)));
		 cod_v2z = (int)(Oz + (ovall_scale*(min.z + E_x.z)));

		// The s2 blocks repeat the s1 steps exactly. The scaling formula is written out in all
		// eight blocks, so a change to one must be made to each, or that corner is drawn away from
		// the others.
		E_x = Model.objM[objNr].primData.surface.s2.pt1;
		E_x =  Model.objM[objNr].RT.TransformCoord( E_x );

		 cod_o3x = (int)(Ox + (ovall_scale*(min.x + E_x.x)));
		 cod_o3y = (int)(Oy + (ovall_scale*(min.y + E_x.y)));
		 cod_o3z = (int)(Oz + (ovall_scale*(min.z + E_x.z)));

		E_x = Model.objM[objNr].primData.surface.s2.pt2;
		E_x =  Model.objM[objNr].RT.TransformCoord( E_x );

		 cod_v3x = (int)(Ox + (ovall_scale*(min.x + E_x.x)));
		 cod_v3y = (int)(Oy + (ovall_scale*(min.y + E_x.y)));
		 cod_v3z = (int)(Oz + (ovall_scale*(min.z + E_x.z)));

		E_x = Model.objM[objNr].primData.surface.s2.pt3;
		E_x =  Model.objM[objNr].RT.TransformCoord( E_x );

		 cod_o4x = (int)(Ox + (ovall_scale*(min.x + E_x.x)));
		 cod_o4y = (int)(Oy + (ovall_scale*(min.y + E_x.y)));
		 cod_o4z = (int)(Oz + (ovall_scale*(min.z + E_x.z)));

		E_x = Model.objM[objNr].primData.surface.s2.pt4;
		E_x =  Model.objM[objNr].RT.TransformCoord( E_x );

		 cod_v4x = (int)(Ox + (ovall_scale*(min.x + E_x.x)));
		 cod_v4y = (int)(Oy + (ovall_scale*(min.y + E_x.y)));
		 cod_v4z = (int)(Oz + (ovall_scale*(min.z + E_x.z)));

		 // Only the front, left side and top views draw a stretch preview. Any other view type
		 // draws nothing.
		 switch (theViewData.viewType)
		 {
			// Within each view case the drag vector dir is built once and then shared by all three
			// stretchDir cases below it.
			case viewDirection.FRONT_VIEW :

				// This converts the mouse drag from pixels into model units. Screen Y grows
				// downward while the front view's model y grows upward, so the Y difference is
				// negated. z stays 0 because the front view cannot show depth.
				dir.x = ( stretchNewMouse.X - stretchStartMouse.X ) / ovall_scale;
				// Example: the mouse moves from Y 200 to Y 180 at 20 px per unit. The difference
				// is -20, and negating it gives dir.y = 20 / 20 = 1 unit upward in the model.
				dir.y = - ( (float) (stretchNewMouse.Y - stretchStartMouse.Y) ) / ovall_scale;
				dir.z = 0;
				dir.inUse = true;
				    
				// The three axis cases follow the same steps: project the drag, apply the sign,
				// snap, shift the face, draw, label. They differ only in the axis vector used and
				// in which size field gives Px.
				switch (stretchDir)
				{
					case 1 :
						// Nothing is drawn for this axis unless its direction vector is marked in
						// use.
						if ( Model.dirVecX.inUse)
						{
							// E_x receives the projection by ref. It is reset first so that no
							// stale corner value feeds into the length.
							E_x.x = E_x.y = E_x.z = 0;
							E_x.inUse = true;

							// E_x now becomes the component of the mouse drag along the chosen box
							// axis, so it no longer holds a corner. The code reads the sign of the
							// returned value as the drag direction relative to the axis. A
							// negative value means the drag points against the axis.
							duangle = Model.calc3D.ProjectVectorToVector_2( dir , Model.dirVecX , ref E_x ) ;

							// VectorLength measures from the zero point Pm, so it is never
							// negative. The sign taken from duangle on the next line is what lets
							// a drag shrink the box instead of only growing it.
							stretch = Model.calc3D.VectorLength( Pm , E_x ); 
							// Example: if VectorLength gives 1.13 and duangle is -0.4, stretch
							// becomes -1.13 before snapping.
							if (duangle < 0) stretch = - stretch;

							// Stretching along the X axis moves one of two opposite faces. Corners
							// 1, 4, 6 and 7 select the face o1, v2, o4, v3. Corners 2, 3, 5 and 8
							// select the face v1, o2, v4, o3. The corner list in each case must
							// match the face whose points it shifts, or the label sits away from
							// the drawn face.
							switch (Model.dirVecVertex)
							{
								case 1 :
								case 4 :
								case 6 :
								case 7 :

									// Px is the recorded size of the box along x in model units.
									// It feeds both the snap and the label, so both use the same
									// old length.
									Px = Model.objM[objNr].primData.size.x;
									// The snap rounds the resulting length, stretch + Px, to a
									// multiple of snapStep. It does not round the change itself,
									// so the new edge lands on the snap grid even when the old
									// size is off-grid. Example: with snapFactor 2 (snapStep 0.5),
									// Px 3.2 and a raw stretch of 1.13, Round(2 * 4.33) =
									// Round(8.66) = 9. That gives 9 * 0.5 - 3.2 = 1.3, and the
									// label reads "32.00 + 13.00 = 45.00 mm". Math.Round with no
									// mode rounds a midpoint to the even neighbour, so 8.5 becomes
									// 8, not 9.
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									// Each corner of the moving face shifts by the snapped stretch
									// along the axis unit direction, converted to pixels. Example:
									// a stretch of 1.3 units at 20 px per unit along an axis of
									// (1, 0, 0) moves x by 26 px and y by 0. Only the two
									// coordinates this view draws are updated.
									str_o1x = (float) (cod_o1x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_o1y = (float) (cod_o1y + (ovall_scale*stretch*(Model.dirVecX.y)));
									// All four corners get the same pixel offset, so the shifted
									// face stays a translated copy of the original. The cod_
									// values were truncated but the offset is not, so str_ values
									// can carry fractions of a pixel, which DrawLine accepts as
									// floats.
									str_v2x = (float) (cod_v2x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_v2y = (float) (cod_v2y + (ovall_scale*stretch*(Model.dirVecX.y)));
									str_o4x = (float) (cod_o4x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_o4y = (float) (cod_o4y + (ovall_scale*stretch*(Model.dirVecX.y)));
									str_v3x = (float) (cod_v3x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_v3y = (float) (cod_v3y + (ovall_scale*stretch*(Model.dirVecX.y)));

									// The front and side views pass rBorder - y to flip model y,
									// which points up, into screen y, which points down. The first
									// four lines join each original corner of the moving face to
									// its shifted copy. The next four close the shifted face.
									g.DrawLine( pr, cod_o1x, rBorder - cod_o1y, str_o1x, rBorder - str_o1y );
									g.DrawLine( pr, cod_v2x, rBorder - cod_v2y, str_v2x, rBorder - str_v2y );
									g.DrawLine( pr, cod_o4x, rBorder - cod_o4y, str_o4x, rBorder - str_o4y );
									g.DrawLine( pr, cod_v3x, rBorder - cod_v3y, str_v3x, rBorder - str_v3y );

									// The closing loop must follow the face's edges in the order
									// o1, v2, o4, v3 and back to o1. Swapping two of these entries
									// would draw a diagonal across the face instead of an edge.
									g.DrawLine( pr, str_o1x, rBorder - str_o1y, str_v2x, rBorder - str_v2y );
									g.DrawLine( pr, str_v2x, rBorder - str_v2y, str_o4x, rBorder - str_o4y );
									g.DrawLine( pr, str_o4x, rBorder - str_o4y, str_v3x, rBorder - str_v3y );
									g.DrawLine( pr, str_v3x, rBorder - str_v3y, str_o1x, rBorder - str_o1y );

									// The label anchors at the grabbed corner's new position, 6 px
									// to the right and 20 px above it. If the inner vertex value
									// matched none of these cases, t would keep its last value.
									// The outer switch only admits the four corners listed here.
									switch (Model.dirVecVertex)
									{
										case 1 :
											t.X = str_o1x + 6;
											// Example: with rBorder 600 and str_o1y 150, the
											// corner sits at screen y 450 and the label anchor at
											// 430, which is 20 px higher on screen.
											t.Y = rBorder - str_o1y - 20;
										break;
										case 4 :
											t.X = str_v2x + 6;
											t.Y = rBorder - str_v2y - 20;
										break;
										case 6 :
											t.X = str_v3x + 6;
											t.Y = rBorder - str_v3y - 20;
										break;
										case 7 :
											t.X = str_o4x + 6;
											t.Y = rBorder - str_o4y - 20;
										break;
									}

									// duangle is reused here as the text angle, and 0 draws the
									// label horizontally. The projection sign it held was already
									// applied to stretch. F is the offset passed to
									// Draw_primitives_3D_DrawString.
									duangle = 0;
									// F is set to (0, 0) in every branch, so each label is drawn
									// at t with a zero offset.
									F.X = 0;
									F.Y = 0;

									// Model lengths are multiplied by 10 for millimetres. For a
									// shrink, the change is printed as a positive number after a
									// minus sign. Example: Px 3.2 and stretch -0.7 give "32.00 -
									// 7.00 = 25.00 mm". A stretch of exactly 0 takes the plus
									// form.
									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									// Brushes.Black is a shared system brush from System.Drawing,
									// so it is passed straight in and not disposed here.
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );

								break;
									 
								// Grabbing any of these four corners moves the other x face. Its
								// points get the same dirVecX offset, so the sign of stretch alone
								// decides which way that face travels on screen.
								case 2:
								case 3:
								case 5:
								case 8:

									// The label and snap use the box's own x size, because the
									// stretch runs along dirVecX.
									Px = Model.objM[objNr].primData.size.x;
									// Nothing limits the new length to stay positive. Example: Px
									// 1.0, snapFactor 2 and a raw stretch of -1.6 give Round(-1.2)
									// = -1, then -0.5 - 1.0 = -1.5, and the label reads "10.00 -
									// 15.00 = -5.00 mm".
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									str_v1x = (float) (cod_v1x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_v1y = (float) (cod_v1y + (ovall_scale*stretch*(Model.dirVecX.y)));
									str_o2x = (float) (cod_o2x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_o2y = (float) (cod_o2y + (ovall_scale*stretch*(Model.dirVecX.y)));
									str_v4x = (float) (cod_v4x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_v4y = (float) (cod_v4y + (ovall_scale*stretch*(Model.dirVecX.y)));
									str_o3x = (float) (cod_o3x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_o3y = (float) (cod_o3y + (ovall_scale*stretch*(Model.dirVecX.y)));

									// Connectors run from v1, o2, v4 and o3 to their shifted
									// copies, and the closing loop then walks v1, o2, v4, o3 and
									// back to v1.
									g.DrawLine( pr, cod_v1x, rBorder - cod_v1y, str_v1x, rBorder - str_v1y );
									g.DrawLine( pr, cod_o2x, rBorder - cod_o2y, str_o2x, rBorder - str_o2y );
									g.DrawLine( pr, cod_v4x, rBorder - cod_v4y, str_v4x, rBorder - str_v4y );
									g.DrawLine( pr, cod_o3x, rBorder - cod_o3y, str_o3x, rBorder - str_o3y );

									g.DrawLine( pr, str_v1x, rBorder - str_v1y, str_o2x, rBorder - str_o2y );
									g.DrawLine( pr, str_o2x, rBorder - str_o2y, str_v4x, rBorder - str_v4y );
									g.DrawLine( pr, str_v4x, rBorder - str_v4y, str_o3x, rBorder - str_o3y );
									g.DrawLine( pr, str_o3x, rBorder - str_o3y, str_v1x, rBorder - str_v1y );

									// The anchor follows the grabbed corner inside this face: 2 is
									// v1, 3 is o2, 5 is o3 and 8 is v4.
									switch (Model.dirVecVertex)
									{
										case 2 :
											t.X = str_v1x + 6;
											t.Y = rBorder - str_v1y - 20;
										break;
										case 3 :
											t.X = str_o2x + 6;
											t.Y = rBorder - str_o2y - 20;
										break;
										case 5 :
											t.X = str_o3x + 6;
											t.Y = rBorder - str_o3y - 20;
										break;
										case 8 :
											t.X = str_v4x + 6;
											t.Y = rBorder - str_v4y - 20;
										break;
									}

									// The angle and offset are reset here just as in the first x
									// branch, because only one of the two branches runs for a
									// given corner.
									duangle = 0;
									F.X = 0;
									F.Y = 0;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );

								break;
							}
						}
					break;

					case 2 :
						// The Y case repeats case 1 step for step, with dirVecY in place of
						// dirVecX and size.y in place of size.x.
						if ( Model.dirVecY.inUse)
						{
							E_x.x = E_x.y = E_x.z = 0;
							E_x.inUse = true;

							// E_x was reset just above, so the returned vector holds only this
							// drag's projection. Example: if E_x comes back as (0, 1, 0),
							// VectorLength gives 1, and a negative duangle turns that into -1.
							duangle = Model.calc3D.ProjectVectorToVector_2( dir , Model.dirVecY , ref E_x ) ;

							stretch = Model.calc3D.VectorLength( Pm , E_x ); 
							if (duangle < 0) stretch = - stretch;

							// For the Y axis, corners 1, 2, 5 and 6 move the face o1, v1, o3, v3.
							// Corners 3, 4, 7 and 8 move the face o2, v2, o4, v4.
							switch (Model.dirVecVertex)
							{
								// For these corners the label anchors at the matching shifted
								// point: 1 is o1, 2 is v1, 5 is o3 and 6 is v3.
								case 1 :
								case 2 :
								case 5 :
								case 6 :

									// The Y axis uses primData.size.y as the old length in both
									// the snap and the label.
									Px = Model.objM[objNr].primData.size.y;
									// Example of a shrink: Px 2.0, snapFactor 2 and a raw stretch
									// of -0.4 give Round(3.2) = 3, then 1.5 - 2.0 = -0.5, and the
									// label reads "20.00 - 5.00 = 15.00 mm".
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									// With dirVecY at (0, 1, 0), a stretch of 1.3 at 20 px per
									// unit adds 26 to each y and 0 to each x. After the rBorder
									// flip the face rises 26 px on screen.
									str_o1x = (float) (cod_o1x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_o1y = (float) (cod_o1y + (ovall_scale*stretch*(Model.dirVecY.y)));
									str_v1x = (float) (cod_v1x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_v1y = (float) (cod_v1y + (ovall_scale*stretch*(Model.dirVecY.y)));
									str_o3x = (float) (cod_o3x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_o3y = (float) (cod_o3y + (ovall_scale*stretch*(Model.dirVecY.y)));
									str_v3x = (float) (cod_v3x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_v3y = (float) (cod_v3y + (ovall_scale*stretch*(Model.dirVecY.y)));

									// The connectors join o1, v1, o3 and v3 to their shifted
									// copies; the loop after them closes the moved face in the
									// same order.
									g.DrawLine( pr, cod_o1x, rBorder - cod_o1y, str_o1x, rBorder - str_o1y );
									g.DrawLine( pr, cod_v1x, rBorder - cod_v1y, str_v1x, rBorder - str_v1y );
									g.DrawLine( pr, cod_o3x, rBorder - cod_o3y, str_o3x, rBorder - str_o3y );
									g.DrawLine( pr, cod_v3x, rBorder - cod_v3y, str_v3x, rBorder - str_v3y );

									g.DrawLine( pr, str_o1x, rBorder - str_o1y, str_v1x, rBorder - str_v1y );
									g.DrawLine( pr, str_v1x, rBorder - str_v1y, str_o3x, rBorder - str_o3y );
									g.DrawLine( pr, str_o3x, rBorder - str_o3y, str_v3x, rBorder - str_v3y );
									g.DrawLine( pr, str_v3x, rBorder - str_v3y, str_o1x, rBorder - str_o1y );

									switch (Model.dirVecVertex)
									{
										case 1 :
											t.X = str_o1x + 6;
											t.Y = rBorder - str_o1y - 20;
										break;
										case 2 :
											t.X = str_v1x + 6;
											t.Y = rBorder - str_v1y - 20;
										break;
										case 5 :
											t.X = str_o3x + 6;
											t.Y = rBorder - str_o3y - 20;
										break;
										case 6 :
											t.X = str_v3x + 6;
											t.Y = rBorder - str_v3y - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );

								break;
									 
								// This is the opposite y face. Its corners label at o2 for 3, v2
								// for 4, o4 for 7 and v4 for 8.
								case 3:
								case 4:
								case 7:
								case 8:

									// The snap again uses size.y, so both y faces round to the
									// same grid for the same drag.
									Px = Model.objM[objNr].primData.size.y;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									// Each of o2, v2, o4 and v4 moves by the same dirVecY offset,
									// which keeps this face parallel to its original.
									str_o2x = (float) (cod_o2x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_o2y = (float) (cod_o2y + (ovall_scale*stretch*(Model.dirVecY.y)));
									str_v2x = (float) (cod_v2x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_v2y = (float) (cod_v2y + (ovall_scale*stretch*(Model.dirVecY.y)));
									str_o4x = (float) (cod_o4x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_o4y = (float) (cod_o4y + (ovall_scale*stretch*(Model.dirVecY.y)));
									str_v4x = (float) (cod_v4x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_v4y = (float) (cod_v4y + (ovall_scale*stretch*(Model.dirVecY.y)));

									g.DrawLine( pr, cod_o2x, rBorder - cod_o2y, str_o2x, rBorder - str_o2y );
									g.DrawLine( pr, cod_v2x, rBorder - cod_v2y, str_v2x, rBorder - str_v2y );
									g.DrawLine( pr, cod_o4x, rBorder - cod_o4y, str_o4x, rBorder - str_o4y );
									g.DrawLine( pr, cod_v4x, rBorder - cod_v4y, str_v4x, rBorder - str_v4y );

									g.DrawLine( pr, str_o2x, rBorder - str_o2y, str_v2x, rBorder - str_v2y );
									g.DrawLine( pr, str_v2x, rBorder - str_v2y, str_o4x, rBorder - str_o4y );
									g.DrawLine( pr, str_o4x, rBorder - str_o4y, str_v4x, rBorder - str_v4y );
									g.DrawLine( pr, str_v4x, rBorder - str_v4y, str_o2x, rBorder - str_o2y );

									switch (Model.dirVecVertex)
									{
										case 3 :
											t.X = str_o2x + 6;
											t.Y = rBorder - str_o2y - 20;
										break;
										case 4 :
											t.X = str_v2x + 6;
											t.Y = rBorder - str_v2y - 20;
										break;
										case 7 :
											t.X = str_o4x + 6;
											t.Y = rBorder - str_o4y - 20;
										break;
										case 8 :
											t.X = str_v4x + 6;
											t.Y = rBorder - str_v4y - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );
								break;
							}
						}
					break;

					case 3 :
						// In the front view dir.z is 0, so only the x and y parts of dirVecZ can
						// meet a nonzero part of the drag.
						if ( Model.dirVecZ.inUse)
						{
							E_x.x = E_x.y = E_x.z = 0;
							E_x.inUse = true;

							duangle = Model.calc3D.ProjectVectorToVector_2( dir , Model.dirVecZ , ref E_x ) ;

							stretch = Model.calc3D.VectorLength( Pm , E_x ); 
							if (duangle < 0) stretch = - stretch;

							// For the Z axis, corners 1 to 4 move the face o1, v1, o2, v2, which
							// comes from surface s1. Corners 5 to 8 move the face o3, v3, o4, v4,
							// which comes from s2.
							switch (Model.dirVecVertex)
							{
								// For the s1 face the label anchors at o1 for corner 1, v1 for 2,
								// o2 for 3 and v2 for 4.
								case 1 :
								case 2 :
								case 3 :
								case 4 :

									// The Z axis uses primData.size.z as the old length in both
									// the snap and the label.
									Px = Model.objM[objNr].primData.size.z;
									// The snap keeps the new edge on the grid even for a box whose
									// z size is off-grid, the same way the x and y cases do.
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									// Only the x and y parts of dirVecZ enter here. Example: with
									// dirVecZ at (0, 0, 1) both offsets are 0, so each connector
									// has zero length and the loop redraws the existing face,
									// while the label still shows the new length.
									str_o1x = (float) (cod_o1x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_o1y = (float) (cod_o1y + (ovall_scale*stretch*(Model.dirVecZ.y)));
									str_v1x = (float) (cod_v1x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_v1y = (float) (cod_v1y + (ovall_scale*stretch*(Model.dirVecZ.y)));
									str_o2x = (float) (cod_o2x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_o2y = (float) (cod_o2y + (ovall_scale*stretch*(Model.dirVecZ.y)));
									str_v2x = (float) (cod_v2x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_v2y = (float) (cod_v2y + (ovall_scale*stretch*(Model.dirVecZ.y)));

									g.DrawLine( pr, cod_o1x, rBorder - cod_o1y, str_o1x, rBorder - str_o1y );
									g.DrawLine( pr, cod_v1x, rBorder - cod_v1y, str_v1x, rBorder - str_v1y );
									g.DrawLine( pr, cod_o2x, rBorder - cod_o2y, str_o2x, rBorder - str_o2y );
									g.DrawLine( pr, cod_v2x, rBorder - cod_v2y, str_v2x, rBorder - str_v2y );

									g.DrawLine( pr, str_o1x, rBorder - str_o1y, str_v1x, rBorder - str_v1y );
									g.DrawLine( pr, str_v1x, rBorder - str_v1y, str_o2x, rBorder - str_o2y );
									g.DrawLine( pr, str_o2x, rBorder - str_o2y, str_v2x, rBorder - str_v2y );
									g.DrawLine( pr, str_v2x, rBorder - str_v2y, str_o1x, rBorder - str_o1y );

									switch (Model.dirVecVertex)
									{
										case 1 :
											t.X = str_o1x + 6;
											t.Y = rBorder - str_o1y - 20;
										break;
										case 2 :
											t.X = str_v1x + 6;
											t.Y = rBorder - str_v1y - 20;
										break;
										case 3 :
											t.X = str_o2x + 6;
											t.Y = rBorder - str_o2y - 20;
										break;
										case 4 :
											t.X = str_v2x + 6;
											t.Y = rBorder - str_v2y - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );

								break;
									 
								// For the s2 face the label anchors at o3 for corner 5, v3 for 6,
								// o4 for 7 and v4 for 8.
								case 5:
								case 6:
								case 7:
								case 8:

									// Px is read from size.z again here, because this branch runs
									// instead of the s1 branch and not after it.
									Px = Model.objM[objNr].primData.size.z;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									// o3, v3, o4 and v4 all move by the same dirVecZ offset, in
									// the x and y coordinates that the front view draws.
									str_o3x = (float) (cod_o3x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_o3y = (float) (cod_o3y + (ovall_scale*stretch*(Model.dirVecZ.y)));
									str_v3x = (float) (cod_v3x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_v3y = (float) (cod_v3y + (ovall_scale*stretch*(Model.dirVecZ.y)));
									str_o4x = (float) (cod_o4x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_o4y = (float) (cod_o4y + (ovall_scale*stretch*(Model.dirVecZ.y)));
									str_v4x = (float) (cod_v4x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_v4y = (float) (cod_v4y + (ovall_scale*stretch*(Model.dirVecZ.y)));

									g.DrawLine( pr, cod_o3x, rBorder - cod_o3y, str_o3x, rBorder - str_o3y );
									g.DrawLine( pr, cod_v3x, rBorder - cod_v3y, str_v3x, rBorder - str_v3y );
									g.DrawLine( pr, cod_o4x, rBorder - cod_o4y, str_o4x, rBorder - str_o4y );
									g.DrawLine( pr, cod_v4x, rBorder - cod_v4y, str_v4x, rBorder - str_v4y );

									g.DrawLine( pr, str_o3x, rBorder - str_o3y, str_v3x, rBorder - str_v3y );
									g.DrawLine( pr, str_v3x, rBorder - str_v3y, str_o4x, rBorder - str_o4y );
									g.DrawLine( pr, str_o4x, rBorder - str_o4y, str_v4x, rBorder - str_v4y );
									g.DrawLine( pr, str_v4x, rBorder - str_v4y, str_o3x, rBorder - str_o3y );

									switch (Model.dirVecVertex)
									{
										case 5 :
											t.X = str_o3x + 6;
											t.Y = rBorder - str_o3y - 20;
										break;
										case 6 :
											t.X = str_v3x + 6;
											t.Y = rBorder - str_v3y - 20;
										break;
										case 7 :
											t.X = str_o4x + 6;
											t.Y = rBorder - str_o4y - 20;
										break;
										case 8 :
											t.X = str_v4x + 6;
											t.Y = rBorder - str_v4y - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );
								break;
							}
						}
					break;
				}

			break;
			


			// The side view builds dir from the same two mouse points but sends them to different
			// model axes. The branches below then draw z and y instead of x and y.
			case viewDirection.SIDE_VIEW_LEFT   :
						 
				// In the left side view, screen X maps to model z and screen Y, negated, maps to
				// model y. Model x is the viewing depth and stays 0.
				dir.x = 0;
				// Example: the mouse moves from Y 300 to Y 260 at 20 px per unit. The difference
				// is -40, and negating it gives dir.y = 40 / 20 = 2.
				dir.y = - ( (float) (stretchNewMouse.Y - stretchStartMouse.Y) ) / ovall_scale;
				// Example: the mouse moves from X 100 to X 130 at 20 px per unit, so dir.z = 30 /
				// 20 = 1.5. Horizontal drags here change model z and not x.
				dir.z = ( stretchNewMouse.X - stretchStartMouse.X ) / ovall_scale;
				dir.inUse = true;

				// The same three axis cases follow as in the front view. Only the coordinate pairs
				// change, from x and y to z and y.
				switch (stretchDir)
				{
					case 1 :
						if ( Model.dirVecX.inUse)
						{
							E_x.x = E_x.y = E_x.z = 0;
							E_x.inUse = true;

							// The projection still takes all three parts of dirVecX, but dir.x is
							// 0 in this view.
							duangle = Model.calc3D.ProjectVectorToVector_2( dir , Model.dirVecX , ref E_x ) ;

							stretch = Model.calc3D.VectorLength( Pm , E_x ); 
							if (duangle < 0) stretch = - stretch;

							switch (Model.dirVecVertex)
							{
								case 1 :
								case 4 :
								case 6 :
								case 7 :

									Px = Model.objM[objNr].primData.size.x;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									// The side view keeps z and y from each corner, because screen
									// X shows model z here.
									str_o1z = (float) (cod_o1z + (ovall_scale*stretch*(Model.dirVecX.z)));
									// Example: with dirVecX at (1, 0, 0) both offsets here are 0.
									// Each connector then has zero length and the loop redraws the
									// existing face, while the label still reports the snapped
									// length.
									str_o1y = (float) (cod_o1y + (ovall_scale*stretch*(Model.dirVecX.y)));
									str_v2z = (float) (cod_v2z + (ovall_scale*stretch*(Model.dirVecX.z)));
									str_v2y = (float) (cod_v2y + (ovall_scale*stretch*(Model.dirVecX.y)));
									str_o4z = (float) (cod_o4z + (ovall_scale*stretch*(Model.dirVecX.z)));
									str_o4y = (float) (cod_o4y + (ovall_scale*stretch*(Model.dirVecX.y)));
									str_v3z = (float) (cod_v3z + (ovall_scale*stretch*(Model.dirVecX.z)));
									str_v3y = (float) (cod_v3y + (ovall_scale*stretch*(Model.dirVecX.y)));

									// In the side view, model z is drawn as screen x and model y
									// is flipped through rBorder.
									g.DrawLine( pr, cod_o1z, rBorder - cod_o1y, str_o1z, rBorder - str_o1y );
									g.DrawLine( pr, cod_v2z, rBorder - cod_v2y, str_v2z, rBorder - str_v2y );
									g.DrawLine( pr, cod_o4z, rBorder - cod_o4y, str_o4z, rBorder - str_o4y );
									g.DrawLine( pr, cod_v3z, rBorder - cod_v3y, str_v3z, rBorder - str_v3y );

									g.DrawLine( pr, str_o1z, rBorder - str_o1y, str_v2z, rBorder - str_v2y );
									g.DrawLine( pr, str_v2z, rBorder - str_v2y, str_o4z, rBorder - str_o4y );
									g.DrawLine( pr, str_o4z, rBorder - str_o4y, str_v3z, rBorder - str_v3y );
									g.DrawLine( pr, str_v3z, rBorder - str_v3y, str_o1z, rBorder - str_o1y );

									switch (Model.dirVecVertex)
									{
										// In this view t.X takes the shifted z value, because z
										// runs along the horizontal screen axis here.
										case 1 :
											t.X = str_o1z + 6;
											t.Y = rBorder - str_o1y - 20;
										break;
										case 4 :
											t.X = str_v2z + 6;
											t.Y = rBorder - str_v2y - 20;
										break;
										case 6 :
											t.X = str_v3z + 6;
											t.Y = rBorder - str_v3y - 20;
										break;
										case 7 :
											t.X = str_o4z + 6;
											t.Y = rBorder - str_o4y - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									// Px is read again before the label. It holds the same size
									// that the snap above used, so the printed old length and sum
									// agree with the drawn outline.
									Px = Model.objM[objNr].primData.size.x;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );
 
								break;

								// The opposite x face, built from v1, o2, v4 and o3, moves when
								// any of these four corners is grabbed.
								case 2:
								case 3:
								case 5:
								case 8:

									// The snap formula matches the first side-view x branch, so
									// both faces snap to the same grid for the same drag.
									Px = Model.objM[objNr].primData.size.x;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									str_v1z = (float) (cod_v1z + (ovall_scale*stretch*(Model.dirVecX.z)));
									str_v1y = (float) (cod_v1y + (ovall_scale*stretch*(Model.dirVecX.y)));
									str_o2z = (float) (cod_o2z + (ovall_scale*stretch*(Model.dirVecX.z)));
									str_o2y = (float) (cod_o2y + (ovall_scale*stretch*(Model.dirVecX.y)));
									str_v4z = (float) (cod_v4z + (ovall_scale*stretch*(Model.dirVecX.z)));
									str_v4y = (float) (cod_v4y + (ovall_scale*stretch*(Model.dirVecX.y)));
									str_o3z = (float) (cod_o3z + (ovall_scale*stretch*(Model.dirVecX.z)));
									str_o3y = (float) (cod_o3y + (ovall_scale*stretch*(Model.dirVecX.y)));

									// The connectors and closing loop use z as the screen x and
									// the flipped y as the screen y, as in the other side-view
									// branches.
									g.DrawLine( pr, cod_v1z, rBorder - cod_v1y, str_v1z, rBorder - str_v1y );
									g.DrawLine( pr, cod_o2z, rBorder - cod_o2y, str_o2z, rBorder - str_o2y );
									g.DrawLine( pr, cod_v4z, rBorder - cod_v4y, str_v4z, rBorder - str_v4y );
									g.DrawLine( pr, cod_o3z, rBorder - cod_o3y, str_o3z, rBorder - str_o3y );

									g.DrawLine( pr, str_v1z, rBorder - str_v1y, str_o2z, rBorder - str_o2y );
									g.DrawLine( pr, str_o2z, rBorder - str_o2y, str_v4z, rBorder - str_v4y );
									g.DrawLine( pr, str_v4z, rBorder - str_v4y, str_o3z, rBorder - str_o3y );
									g.DrawLine( pr, str_o3z, rBorder - str_o3y, str_v1z, rBorder - str_v1y );

									switch (Model.dirVecVertex)
									{
										// Corner 2 anchors at v1, 3 at o2, 5 at o3 and 8 at v4,
										// all 6 px right of and 20 px above the shifted point.
										case 2 :
											t.X = str_v1z + 6;
											t.Y = rBorder - str_v1y - 20;
										break;
										case 3 :
											t.X = str_o2z + 6;
											t.Y = rBorder - str_o2y - 20;
										break;
										case 5 :
											t.X = str_o3z + 6;
											t.Y = rBorder - str_o3y - 20;
										break;
										case 8 :
											t.X = str_v4z + 6;
											t.Y = rBorder - str_v4y - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									Px = Model.objM[objNr].primData.size.x;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );

								break;
							}
						}
					break;

					case 2 :
						// The side-view Y case repeats the front-view Y case but keeps z and y
						// from each corner.
						if ( Model.dirVecY.inUse)
						{
							E_x.x = E_x.y = E_x.z = 0;
							E_x.inUse = true;

							duangle = Model.calc3D.ProjectVectorToVector_2( dir , Model.dirVecY , ref E_x ) ;

							stretch = Model.calc3D.VectorLength( Pm , E_x ); 
							if (duangle < 0) stretch = - stretch;

							switch (Model.dirVecVertex)
							{
								case 1 :
								case 2 :
								case 5 :
								case 6 :

									// Px is size.y, read for the snap and read again before the
									// label, where it still holds the same value.
									Px = Model.objM[objNr].primData.size.y;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									// Example: with dirVecY at (0, 1, 0) and a stretch of 1.3 at
									// 20 px per unit, z gains 0 and y gains 26, so after the
									// rBorder flip the face rises 26 px.
									str_o1z = (float) (cod_o1z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_o1y = (float) (cod_o1y + (ovall_scale*stretch*(Model.dirVecY.y)));
									str_v1z = (float) (cod_v1z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_v1y = (float) (cod_v1y + (ovall_scale*stretch*(Model.dirVecY.y)));
									str_o3z = (float) (cod_o3z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_o3y = (float) (cod_o3y + (ovall_scale*stretch*(Model.dirVecY.y)));
									str_v3z = (float) (cod_v3z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_v3y = (float) (cod_v3y + (ovall_scale*stretch*(Model.dirVecY.y)));

									g.DrawLine( pr, cod_o1z, rBorder - cod_o1y, str_o1z, rBorder - str_o1y );
									g.DrawLine( pr, cod_v1z, rBorder - cod_v1y, str_v1z, rBorder - str_v1y );
									g.DrawLine( pr, cod_o3z, rBorder - cod_o3y, str_o3z, rBorder - str_o3y );
									g.DrawLine( pr, cod_v3z, rBorder - cod_v3y, str_v3z, rBorder - str_v3y );

									g.DrawLine( pr, str_o1z, rBorder - str_o1y, str_v1z, rBorder - str_v1y );
									g.DrawLine( pr, str_v1z, rBorder - str_v1y, str_o3z, rBorder - str_o3y );
									g.DrawLine( pr, str_o3z, rBorder - str_o3y, str_v3z, rBorder - str_v3y );
									g.DrawLine( pr, str_v3z, rBorder - str_v3y, str_o1z, rBorder - str_o1y );

									// The anchor for corners 1, 2, 5 and 6 is o1, v1, o3 and v3 in
									// that order.
									switch (Model.dirVecVertex)
									{
										case 1 :
											t.X = str_o1z + 6;
											t.Y = rBorder - str_o1y - 20;
										break;
										case 2 :
											t.X = str_v1z + 6;
											t.Y = rBorder - str_v1y - 20;
										break;
										case 5 :
											t.X = str_o3z + 6;
											t.Y = rBorder - str_o3y - 20;
										break;
										case 6 :
											t.X = str_v3z + 6;
											t.Y = rBorder - str_v3y - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									Px = Model.objM[objNr].primData.size.y;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );

								break;
									 
								case 3:
								case 4:
								case 7:
								case 8:

									// The other y face, built from o2, v2, o4 and v4, uses the
									// same size.y snap.
									Px = Model.objM[objNr].primData.size.y;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									str_o2z = (float) (cod_o2z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_o2y = (float) (cod_o2y + (ovall_scale*stretch*(Model.dirVecY.y)));
									str_v2z = (float) (cod_v2z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_v2y = (float) (cod_v2y + (ovall_scale*stretch*(Model.dirVecY.y)));
									str_o4z = (float) (cod_o4z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_o4y = (float) (cod_o4y + (ovall_scale*stretch*(Model.dirVecY.y)));
									str_v4z = (float) (cod_v4z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_v4y = (float) (cod_v4y + (ovall_scale*stretch*(Model.dirVecY.y)));

									g.DrawLine( pr, cod_o2z, rBorder - cod_o2y, str_o2z, rBorder - str_o2y );
									g.DrawLine( pr, cod_v2z, rBorder - cod_v2y, str_v2z, rBorder - str_v2y );
									g.DrawLine( pr, cod_o4z, rBorder - cod_o4y, str_o4z, rBorder - str_o4y );
									g.DrawLine( pr, cod_v4z, rBorder - cod_v4y, str_v4z, rBorder - str_v4y );

									g.DrawLine( pr, str_o2z, rBorder - str_o2y, str_v2z, rBorder - str_v2y );
									g.DrawLine( pr, str_v2z, rBorder - str_v2y, str_o4z, rBorder - str_o4y );
									g.DrawLine( pr, str_o4z, rBorder - str_o4y, str_v4z, rBorder - str_v4y );
									g.DrawLine( pr, str_v4z, rBorder - str_v4y, str_o2z, rBorder - str_o2y );

									// Corner 3 anchors at o2, 4 at v2, 7 at o4 and 8 at v4.
									switch (Model.dirVecVertex)
									{
										case 3 :
											t.X = str_o2z + 6;
											t.Y = rBorder - str_o2y - 20;
										break;
										case 4 :
											t.X = str_v2z + 6;
											t.Y = rBorder - str_v2y - 20;
										break;
										case 7 :
											t.X = str_o4z + 6;
											t.Y = rBorder - str_o4y - 20;
										break;
										case 8 :
											t.X = str_v4z + 6;
											t.Y = rBorder - str_v4y - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									Px = Model.objM[objNr].primData.size.y;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );
								break;
							}
						}
					break;

					case 3 :
						// The side-view Z case moves the s1 or s2 face along dirVecZ, and z is the
						// horizontal screen axis here.
						if ( Model.dirVecZ.inUse)
						{
							E_x.x = E_x.y = E_x.z = 0;
							E_x.inUse = true;

							duangle = Model.calc3D.ProjectVectorToVector_2( dir , Model.dirVecZ , ref E_x ) ;

							stretch = Model.calc3D.VectorLength( Pm , E_x ); 
							if (duangle < 0) stretch = - stretch;

							switch (Model.dirVecVertex)
							{
								case 1 :
								case 2 :
								case 3 :
								case 4 :

									Px = Model.objM[objNr].primData.size.z;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									// Example: with dirVecZ at (0, 0, 1), a stretch of 0.5 at 20
									// px per unit adds 10 to each z, so the face moves 10 px to
									// the right, and y does not change.
									str_o1z = (float) (cod_o1z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_o1y = (float) (cod_o1y + (ovall_scale*stretch*(Model.dirVecZ.y)));
									str_v1z = (float) (cod_v1z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_v1y = (float) (cod_v1y + (ovall_scale*stretch*(Model.dirVecZ.y)));
									str_o2z = (float) (cod_o2z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_o2y = (float) (cod_o2y + (ovall_scale*stretch*(Model.dirVecZ.y)));
									str_v2z = (float) (cod_v2z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_v2y = (float) (cod_v2y + (ovall_scale*stretch*(Model.dirVecZ.y)));

									g.DrawLine( pr, cod_o1z, rBorder - cod_o1y, str_o1z, rBorder - str_o1y );
									g.DrawLine( pr, cod_v1z, rBorder - cod_v1y, str_v1z, rBorder - str_v1y );
									g.DrawLine( pr, cod_o2z, rBorder - cod_o2y, str_o2z, rBorder - str_o2y );
									g.DrawLine( pr, cod_v2z, rBorder - cod_v2y, str_v2z, rBorder - str_v2y );

									g.DrawLine( pr, str_o1z, rBorder - str_o1y, str_v1z, rBorder - str_v1y );
									g.DrawLine( pr, str_v1z, rBorder - str_v1y, str_o2z, rBorder - str_o2y );
									g.DrawLine( pr, str_o2z, rBorder - str_o2y, str_v2z, rBorder - str_v2y );
									g.DrawLine( pr, str_v2z, rBorder - str_v2y, str_o1z, rBorder - str_o1y );

									// The anchor follows corners 1 to 4 through o1, v1, o2 and v2
									// in order.
									switch (Model.dirVecVertex)
									{
										case 1 :
											t.X = str_o1z + 6;
											t.Y = rBorder - str_o1y - 20;
										break;
										case 2 :
											t.X = str_v1z + 6;
											t.Y = rBorder - str_v1y - 20;
										break;
										case 3 :
											t.X = str_o2z + 6;
											t.Y = rBorder - str_o2y - 20;
										break;
										case 4 :
											t.X = str_v2z + 6;
											t.Y = rBorder - str_v2y - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									Px = Model.objM[objNr].primData.size.z;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );

								break;
									 
								case 5:
								case 6:
								case 7:
								case 8:

									// The s2 face moves for corners 5 to 8. Its snap uses the same
									// size.z as the s1 face.
									Px = Model.objM[objNr].primData.size.z;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									// o3, v3, o4 and v4 shift by the same z and y offsets, so this
									// face stays parallel to its original.
									str_o3z = (float) (cod_o3z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_o3y = (float) (cod_o3y + (ovall_scale*stretch*(Model.dirVecZ.y)));
									str_v3z = (float) (cod_v3z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_v3y = (float) (cod_v3y + (ovall_scale*stretch*(Model.dirVecZ.y)));
									str_o4z = (float) (cod_o4z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_o4y = (float) (cod_o4y + (ovall_scale*stretch*(Model.dirVecZ.y)));
									str_v4z = (float) (cod_v4z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_v4y = (float) (cod_v4y + (ovall_scale*stretch*(Model.dirVecZ.y)));

									g.DrawLine( pr, cod_o3z, rBorder - cod_o3y, str_o3z, rBorder - str_o3y );
									g.DrawLine( pr, cod_v3z, rBorder - cod_v3y, str_v3z, rBorder - str_v3y );
									g.DrawLine( pr, cod_o4z, rBorder - cod_o4y, str_o4z, rBorder - str_o4y );
									g.DrawLine( pr, cod_v4z, rBorder - cod_v4y, str_v4z, rBorder - str_v4y );

									g.DrawLine( pr, str_o3z, rBorder - str_o3y, str_v3z, rBorder - str_v3y );
									g.DrawLine( pr, str_v3z, rBorder - str_v3y, str_o4z, rBorder - str_o4y );
									g.DrawLine( pr, str_o4z, rBorder - str_o4y, str_v4z, rBorder - str_v4y );
									g.DrawLine( pr, str_v4z, rBorder - str_v4y, str_o3z, rBorder - str_o3y );

									// Corners 5 to 8 anchor at o3, v3, o4 and v4 in order.
									switch (Model.dirVecVertex)
									{
										case 5 :
											t.X = str_o3z + 6;
											t.Y = rBorder - str_o3y - 20;
										break;
										case 6 :
											t.X = str_v3z + 6;
											t.Y = rBorder - str_v3y - 20;
										break;
										case 7 :
											t.X = str_o4z + 6;
											t.Y = rBorder - str_o4y - 20;
										break;
										case 8 :
											t.X = str_v4z + 6;
											t.Y = rBorder - str_v4y - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									Px = Model.objM[objNr].primData.size.z;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );
								break;
							}
						}
					break;
				}
					 
			break;

			case viewDirection.TOP_VIEW :

				// In the top view, screen X maps to model x and screen Y maps to model z without
				// negation. The drawing calls below also use z directly, without the rBorder flip,
				// so the two must stay consistent. If either one changes alone, the outline moves
				// against the mouse.
				dir.x = ( stretchNewMouse.X - stretchStartMouse.X ) / ovall_scale;
				// dir.y is 0 because the top view has no vertical model axis on screen, so only
				// the x and z parts of the chosen axis meet a nonzero part of the drag.
				dir.y = 0;
				// Example: the mouse moves from Y 200 to Y 260 at 20 px per unit, so dir.z = 60 /
				// 20 = 3. Moving down on screen increases z.
				dir.z = ( stretchNewMouse.Y - stretchStartMouse.Y ) / ovall_scale;
				dir.inUse = true;
				    
				switch (stretchDir)
				{
					case 1 :
						// The top-view X case runs the same projection, sign and snap as the other
						// views and only changes the coordinate pair it draws.
						if ( Model.dirVecX.inUse)
						{
							E_x.x = E_x.y = E_x.z = 0;
							E_x.inUse = true;

							duangle = Model.calc3D.ProjectVectorToVector_2( dir , Model.dirVecX , ref E_x ) ;

							stretch = Model.calc3D.VectorLength( Pm , E_x ); 
							if (duangle < 0) stretch = - stretch;

							switch (Model.dirVecVertex)
							{
								case 1 :
								case 4 :
								case 6 :
								case 7 :

									Px = Model.objM[objNr].primData.size.x;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									// The top view keeps x and z, because screen Y shows model z
									// here.
									str_o1x = (float) (cod_o1x + (ovall_scale*stretch*(Model.dirVecX.x)));
									// Example: with dirVecX at (1, 0, 0) and a stretch of 1.3 at
									// 20 px per unit, each x gains 26 and each z gains 0, so the
									// face moves 26 px to the right.
									str_o1z = (float) (cod_o1z + (ovall_scale*stretch*(Model.dirVecX.z)));
									str_v2x = (float) (cod_v2x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_v2z = (float) (cod_v2z + (ovall_scale*stretch*(Model.dirVecX.z)));
									str_o4x = (float) (cod_o4x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_o4z = (float) (cod_o4z + (ovall_scale*stretch*(Model.dirVecX.z)));
									str_v3x = (float) (cod_v3x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_v3z = (float) (cod_v3z + (ovall_scale*stretch*(Model.dirVecX.z)));

									// The top view draws x against z straight, with no rBorder
									// flip. This matches the unflipped z in dir above.
									g.DrawLine( pr, cod_o1x, cod_o1z, str_o1x, str_o1z );
									// Each connector runs from an original corner to its shifted
									// copy, as screen (x, z) pairs.
									g.DrawLine( pr, cod_v2x, cod_v2z, str_v2x, str_v2z );
									g.DrawLine( pr, cod_o4x, cod_o4z, str_o4x, str_o4z );
									g.DrawLine( pr, cod_v3x, cod_v3z, str_v3x, str_v3z );

									g.DrawLine( pr, str_o1x, str_o1z, str_v2x, str_v2z );
									g.DrawLine( pr, str_v2x, str_v2z, str_o4x, str_o4z );
									g.DrawLine( pr, str_o4x, str_o4z, str_v3x, str_v3z );
									g.DrawLine( pr, str_v3x, str_v3z, str_o1x, str_o1z );

									switch (Model.dirVecVertex)
									{
										case 1 :
											t.X = str_o1x + 6;
											// The label goes 20 px above the corner in screen
											// terms. In the top view this means subtracting from z
											// directly, since no flip is applied.
											t.Y = str_o1z - 20;
										break;
										case 4 :
											t.X = str_v2x + 6;
											// Example: with str_v2z 300 the corner is at screen y
											// 300 and the label anchor at 280.
											t.Y = str_v2z - 20;
										break;
										case 6 :
											t.X = str_v3x + 6;
											t.Y = str_v3z - 20;
										break;
										case 7 :
											t.X = str_o4x + 6;
											t.Y = str_o4z - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									Px = Model.objM[objNr].primData.size.x;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );
 
								break;

								// The opposite x face, built from v1, o2, v4 and o3, moves for
								// these corners with the same size.x snap.
								case 2:
								case 3:
								case 5:
								case 8:

									Px = Model.objM[objNr].primData.size.x;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									str_v1x = (float) (cod_v1x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_v1z = (float) (cod_v1z + (ovall_scale*stretch*(Model.dirVecX.z)));
									str_o2x = (float) (cod_o2x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_o2z = (float) (cod_o2z + (ovall_scale*stretch*(Model.dirVecX.z)));
									str_v4x = (float) (cod_v4x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_v4z = (float) (cod_v4z + (ovall_scale*stretch*(Model.dirVecX.z)));
									str_o3x = (float) (cod_o3x + (ovall_scale*stretch*(Model.dirVecX.x)));
									str_o3z = (float) (cod_o3z + (ovall_scale*stretch*(Model.dirVecX.z)));

									// The connectors and closing loop use x and z directly,
									// matching the unflipped drag in this view.
									g.DrawLine( pr, cod_v1x, cod_v1z, str_v1x, str_v1z );
									g.DrawLine( pr, cod_o2x, cod_o2z, str_o2x, str_o2z );
									g.DrawLine( pr, cod_v4x, cod_v4z, str_v4x, str_v4z );
									g.DrawLine( pr, cod_o3x, cod_o3z, str_o3x, str_o3z );

									g.DrawLine( pr, str_v1x, str_v1z, str_o2x, str_o2z );
									g.DrawLine( pr, str_o2x, str_o2z, str_v4x, str_v4z );
									g.DrawLine( pr, str_v4x, str_v4z, str_o3x, str_o3z );
									g.DrawLine( pr, str_o3x, str_o3z, str_v1x, str_v1z );

									switch (Model.dirVecVertex)
									{
										// Corner 2 anchors at v1, 3 at o2, 5 at o3 and 8 at v4.
										case 2 :
											t.X = str_v1x + 6;
											t.Y = str_v1z - 20;
										break;
										case 3 :
											t.X = str_o2x + 6;
											t.Y = str_o2z - 20;
										break;
										case 5 :
											t.X = str_o3x + 6;
											t.Y = str_o3z - 20;
										break;
										case 8 :
											t.X = str_v4x + 6;
											t.Y = str_v4z - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									Px = Model.objM[objNr].primData.size.x;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );

								break;
							}
						}
					break;

					case 2 :
						// In the top view dirVecY enters only through its x and z parts.
						if ( Model.dirVecY.inUse)
						{
							E_x.x = E_x.y = E_x.z = 0;
							E_x.inUse = true;

							duangle = Model.calc3D.ProjectVectorToVector_2( dir , Model.dirVecY , ref E_x ) ;

							stretch = Model.calc3D.VectorLength( Pm , E_x ); 
							if (duangle < 0) stretch = - stretch;

							switch (Model.dirVecVertex)
							{
								case 1 :
								case 2 :
								case 5 :
								case 6 :

									Px = Model.objM[objNr].primData.size.y;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									// Example: with dirVecY at (0, 1, 0) both offsets are 0, so
									// the connectors have zero length and the loop redraws the
									// existing face, while the label still shows the snapped
									// size.y change.
									str_o1x = (float) (cod_o1x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_o1z = (float) (cod_o1z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_v1x = (float) (cod_v1x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_v1z = (float) (cod_v1z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_o3x = (float) (cod_o3x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_o3z = (float) (cod_o3z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_v3x = (float) (cod_v3x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_v3z = (float) (cod_v3z + (ovall_scale*stretch*(Model.dirVecY.z)));

									g.DrawLine( pr, cod_o1x, cod_o1z, str_o1x, str_o1z );
									g.DrawLine( pr, cod_v1x, cod_v1z, str_v1x, str_v1z );
									g.DrawLine( pr, cod_o3x, cod_o3z, str_o3x, str_o3z );
									g.DrawLine( pr, cod_v3x, cod_v3z, str_v3x, str_v3z );

									g.DrawLine( pr, str_o1x, str_o1z, str_v1x, str_v1z );
									g.DrawLine( pr, str_v1x, str_v1z, str_o3x, str_o3z );
									g.DrawLine( pr, str_o3x, str_o3z, str_v3x, str_v3z );
									g.DrawLine( pr, str_v3x, str_v3z, str_o1x, str_o1z );

									switch (Model.dirVecVertex)
									{
										// The anchor for corners 1, 2, 5 and 6 is o1, v1, o3 and
										// v3, 20 px above in screen terms with no flip.
										case 1 :
											t.X = str_o1x + 6;
											t.Y = str_o1z - 20;
										break;
										case 2 :
											t.X = str_v1x + 6;
											t.Y = str_v1z - 20;
										break;
										case 5 :
											t.X = str_o3x + 6;
											t.Y = str_o3z - 20;
										break;
										case 6 :
											t.X = str_v3x + 6;
											t.Y = str_v3z - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									Px = Model.objM[objNr].primData.size.y;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );

								break;
									 
								case 3:
								case 4:
								case 7:
								case 8:

									// The other y face, built from o2, v2, o4 and v4, moves for
									// corners 3, 4, 7 and 8 with the same size.y snap.
									Px = Model.objM[objNr].primData.size.y;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									str_o2x = (float) (cod_o2x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_o2z = (float) (cod_o2z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_v2x = (float) (cod_v2x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_v2z = (float) (cod_v2z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_o4x = (float) (cod_o4x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_o4z = (float) (cod_o4z + (ovall_scale*stretch*(Model.dirVecY.z)));
									str_v4x = (float) (cod_v4x + (ovall_scale*stretch*(Model.dirVecY.x)));
									str_v4z = (float) (cod_v4z + (ovall_scale*stretch*(Model.dirVecY.z)));

									g.DrawLine( pr, cod_o2x, cod_o2z, str_o2x, str_o2z );
									g.DrawLine( pr, cod_v2x, cod_v2z, str_v2x, str_v2z );
									g.DrawLine( pr, cod_o4x, cod_o4z, str_o4x, str_o4z );
									g.DrawLine( pr, cod_v4x, cod_v4z, str_v4x, str_v4z );

									g.DrawLine( pr, str_o2x, str_o2z, str_v2x, str_v2z );
									g.DrawLine( pr, str_v2x, str_v2z, str_o4x, str_o4z );
									g.DrawLine( pr, str_o4x, str_o4z, str_v4x, str_v4z );
									g.DrawLine( pr, str_v4x, str_v4z, str_o2x, str_o2z );

									switch (Model.dirVecVertex)
									{
										// Corner 3 anchors at o2, 4 at v2, 7 at o4 and 8 at v4.
										case 3 :
											t.X = str_o2x + 6;
											t.Y = str_o2z - 20;
										break;
										case 4 :
											t.X = str_v2x + 6;
											t.Y = str_v2z - 20;
										break;
										case 7 :
											t.X = str_o4x + 6;
											t.Y = str_o4z - 20;
										break;
										case 8 :
											t.X = str_v4x + 6;
											t.Y = str_v4z - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									Px = Model.objM[objNr].primData.size.y;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );
								break;
							}
						}
					break;

					case 3 :
						// The top-view Z case moves the s1 or s2 face along dirVecZ, and z is the
						// vertical screen axis here with no flip.
						if ( Model.dirVecZ.inUse)
						{
							E_x.x = E_x.y = E_x.z = 0;
							E_x.inUse = true;

							duangle = Model.calc3D.ProjectVectorToVector_2( dir , Model.dirVecZ , ref E_x ) ;

							stretch = Model.calc3D.VectorLength( Pm , E_x ); 
							if (duangle < 0) stretch = - stretch;

							switch (Model.dirVecVertex)
							{
								case 1 :
								case 2 :
								case 3 :
								case 4 :

									Px = Model.objM[objNr].primData.size.z;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									// Example: with dirVecZ at (0, 0, 1), a stretch of 0.5 at 20
									// px per unit adds 10 to each z and 0 to each x, so the face
									// moves 10 px down on screen.
									str_o1x = (float) (cod_o1x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_o1z = (float) (cod_o1z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_v1x = (float) (cod_v1x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_v1z = (float) (cod_v1z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_o2x = (float) (cod_o2x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_o2z = (float) (cod_o2z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_v2x = (float) (cod_v2x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_v2z = (float) (cod_v2z + (ovall_scale*stretch*(Model.dirVecZ.z)));

									g.DrawLine( pr, cod_o1x, cod_o1z, str_o1x, str_o1z );
									g.DrawLine( pr, cod_v1x, cod_v1z, str_v1x, str_v1z );
									g.DrawLine( pr, cod_o2x, cod_o2z, str_o2x, str_o2z );
									g.DrawLine( pr, cod_v2x, cod_v2z, str_v2x, str_v2z );

									g.DrawLine( pr, str_o1x, str_o1z, str_v1x, str_v1z );
									g.DrawLine( pr, str_v1x, str_v1z, str_o2x, str_o2z );
									g.DrawLine( pr, str_o2x, str_o2z, str_v2x, str_v2z );
									g.DrawLine( pr, str_v2x, str_v2z, str_o1x, str_o1z );

									switch (Model.dirVecVertex)
									{
										// Corners 1 to 4 anchor at o1, v1, o2 and v2 in order.
										case 1 :
											t.X = str_o1x + 6;
											t.Y = str_o1z - 20;
										break;
										case 2 :
											t.X = str_v1x + 6;
											t.Y = str_v1z - 20;
										break;
										case 3 :
											t.X = str_o2x + 6;
											t.Y = str_o2z - 20;
										break;
										case 4 :
											t.X = str_v2x + 6;
											t.Y = str_v2z - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									Px = Model.objM[objNr].primData.size.z;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );

								break;
									 
								case 5:
								case 6:
								case 7:
								case 8:

									// The snap can change the size even with no drag. Example: if
									// VectorLength returns 0, Px is 2.25 and snapFactor is 2, then
									// Round(4.5) = 4 by rounding to even, 2.0 - 2.25 = -0.25, and
									// the label reads "22.50 - 2.50 = 20.00 mm".
									Px = Model.objM[objNr].primData.size.z;
									stretch = snapStep * Math.Round( snapFactor * (stretch + Px) ) - Px;

									// o3, v3, o4 and v4 shift by the same x and z offsets, so the
									// s2 face moves as a whole.
									str_o3x = (float) (cod_o3x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_o3z = (float) (cod_o3z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_v3x = (float) (cod_v3x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_v3z = (float) (cod_v3z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_o4x = (float) (cod_o4x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_o4z = (float) (cod_o4z + (ovall_scale*stretch*(Model.dirVecZ.z)));
									str_v4x = (float) (cod_v4x + (ovall_scale*stretch*(Model.dirVecZ.x)));
									str_v4z = (float) (cod_v4z + (ovall_scale*stretch*(Model.dirVecZ.z)));

									g.DrawLine( pr, cod_o3x, cod_o3z, str_o3x, str_o3z );
									g.DrawLine( pr, cod_v3x, cod_v3z, str_v3x, str_v3z );
									g.DrawLine( pr, cod_o4x, cod_o4z, str_o4x, str_o4z );
									g.DrawLine( pr, cod_v4x, cod_v4z, str_v4x, str_v4z );

									g.DrawLine( pr, str_o3x, str_o3z, str_v3x, str_v3z );
									g.DrawLine( pr, str_v3x, str_v3z, str_o4x, str_o4z );
									g.DrawLine( pr, str_o4x, str_o4z, str_v4x, str_v4z );
									g.DrawLine( pr, str_v4x, str_v4z, str_o3x, str_o3z );

									// Corners 5 to 8 anchor at o3, v3, o4 and v4 in order, 6 px
									// right of and 20 px above the shifted point.
									switch (Model.dirVecVertex)
									{
										case 5 :
											t.X = str_o3x + 6;
											t.Y = str_o3z - 20;
										break;
										case 6 :
											t.X = str_v3x + 6;
											t.Y = str_v3z - 20;
										break;
										case 7 :
											t.X = str_o4x + 6;
											t.Y = str_o4z - 20;
										break;
										case 8 :
											t.X = str_v4x + 6;
											t.Y = str_v4z - 20;
										break;
									}

									duangle = 0;
									F.X = 0;
									F.Y = 0;

									Px = Model.objM[objNr].primData.size.z;

									if (stretch >= 0.0)  
										s = string.Format( "{0:F2} + {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (10.0 * stretch), (float) (10.0 * (Px + stretch)));
									else s = string.Format( "{0:F2} - {1:F2} = {2:F2} mm", (float) (10.0 * Px), 
																(float) (-10.0 * stretch), (float) (10.0 * (Px + stretch)));
									Draw_primitives_3D_DrawString( s, g, Brushes.Black, t, ((float) duangle), F );

								break;
							}
						}
					break;
				}

			break;
		 }
		}

    }
}
