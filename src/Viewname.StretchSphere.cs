/*
 * Draws the on-screen preview while a sphere's radius is being dragged: the mouse offset from the
 * sphere centre becomes a grey circle and a text label of old size, change and new size. Only the
 * radius drag with an active direction vector and a vertex between 1 and 8 draws the circle. The
 * front, left-side and top views share the same arithmetic and differ only in where the label sits
 * next to the circle.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace sonar {
public partial class Viewname : System.Windows.Forms.Form {

		private void Draw_primitives_3D_StretchSphere(System.Drawing.Graphics g,System.Drawing.Pen pm,System.Drawing.Brush bm,int rBorder, int xp, int yp, int stretchDir)
		{
			string nstr;
			int sO;
			float a, b, c, d, e, f, h, i;
			System.Drawing.Pen pp = new System.Drawing.Pen(System.Drawing.Color.Gray);
			pp.Width = 1.0f;
			System.Drawing.Pen pa = new System.Drawing.Pen(System.Drawing.Color.Gray);

			ext3D Da;
			System.Drawing.PointF tmp_PointF = new System.Drawing.PointF();
			System.Drawing.PointF strP = new System.Drawing.PointF();

			// Pixels per model unit; dividing a pixel offset by a gives model units and
			// multiplying a model length by a gives pixels.
			a = (float)((theViewData.scale)*Model.ppi/Model.inch);


			sO = Model.selectedObj;
						
						// Snap step is snapResI = SnapOnDistance/10; for example a snap distance
						// of 1 gives snapRes 10 and rounds values to multiples of 0.1.
						double snapRes = (10.0/Model.Pref_Drawing_SnapOnDistance);
						double snapResI = 1/snapRes;


			switch(theViewData.viewType)
			{
			case viewDirection.FRONT_VIEW:
			  {
				  // Mouse offset from the centre in model units, with Y negated because screen Y
				  // grows downward.
				  Da.x = (stretchNewMouse.X-xp)/a;
				  Da.y = -(float)(stretchNewMouse.Y-yp)/a;
				  Da.z = 0.0;
				Da.inUse = true;
				
				double R;
				
				R = 0.0; e = 0.0f;
				if (stretchDir == orthoDir.ORTHO_RADIUS)
				{
					if (Model.dirVecR.inUse)
					{
						switch(Model.dirVecVertex)
						{
							case 1: case 2: case 3: case 4: case 5: case 6: case 7: case 8:
							// Pixel size of the sphere before the drag; size.x is compared with
							// the diameter e below, so it is used as a diameter.
							R = a*Model.objM[sO].primData.size.x;
							// New diameter in pixels: twice the distance from centre to mouse, so
							// the circle passes through the cursor.
							e = (float)(2.0f*(a*Math.Sqrt(Da.x*Da.x+Da.y*Da.y)));
							g.DrawEllipse(pa,xp-0.5f*e,yp-0.5f*e,e,e);
								// 0.3535 times e is the radius times cos 45°, a point on the
								// circle at a diagonal; the vertex number picks which diagonal and
								// the label offset.
								switch(Model.dirVecVertex)
								{
									case 1: case 6:
											b = (float)(xp+0.3535*e);
											// rBorder cancels out: strP.Y ends up as yp - 0.3535e
											// - 15.
											c = (float)(rBorder-(yp-0.3535*e));
											strP.X = b+30.0f; strP.Y = rBorder-c-15.0f;
											break;

										case 4: case 7:
											b = (float)(xp+0.3535*e);
											c = (float)(rBorder-(yp+0.3535*e));
											strP.X = b+30.0f; strP.Y = rBorder-c-10.0f;
											break;

									case 2: case 5:
											b = (float)(xp-0.3535*e);
											c = (float)(rBorder-(yp-0.3535*e));
											strP.X = b+30.0f; strP.Y = rBorder-c;
											break;

									case 3: case 8:
											b = (float)(xp-0.3535*e);
											c = (float)(rBorder-(yp+0.3535*e));
											strP.X = b+15.0f; strP.Y = rBorder-c+20.0f;
											break;
								}
							break;
						}
				
					// f is the old radius and i the new radius in model units, since 0.5R + 0.5(e
					// - R) reduces to 0.5e.
					d = 0.0f; f = (float)((0.5*(R))/a); i =(float)((0.5*R + 0.5*((e)-(R)))/(a)); 
					// i is snapped to the grid, and h is the change from the old radius. Example:
					// size.x 4, a 2, offset (3,0) gives R 8, f 2, e 12, i 3, h 1.
					i = (float)(snapResI*Math.Round(snapRes*i)); h = ((float)i)-((float)f);
					// The sign uses the unsnapped difference; with the example e - R = 4, so the
					// label reads "20.00 + 10.00 = 30.00 mm" after each value is multiplied by 10.
					if ((float)((10.0)*(0.5*((e)-(R)))/(a)) >= 0.0)
					{  nstr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",  (float)(10.0*f), (float)(10.0*(h)), (float)(10*i));  }
					else
					{  nstr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0*f), (float)(-10.0*(h)), (float)(10*i));  }
					Draw_primitives_3D_DrawString(nstr,g,Brushes.Black,strP,(float)(d),tmp_PointF);
					}
        }
				break;
			  }
			// The left-side view repeats the front-view arithmetic; only the vertex pairs for each
			// diagonal and the label offsets differ.
			case viewDirection.SIDE_VIEW_LEFT:
			  {
        Da.x = (stretchNewMouse.X-xp)/a;
			  Da.y = -(float)(stretchNewMouse.Y-yp)/a;
			  Da.z = 0.0;
				Da.inUse = true;
				
				double R;
				
				R = 0.0; e = 0.0f;
				if (stretchDir == orthoDir.ORTHO_RADIUS)
				{
					if (Model.dirVecR.inUse)
					{
						switch(Model.dirVecVertex)
						{
							case 1: case 2: case 3: case 4: case 5: case 6: case 7: case 8:
							R = a*Model.objM[sO].primData.size.x;
							e = (float)(2.0f*(a*Math.Sqrt(Da.x*Da.x+Da.y*Da.y)));
							g.DrawEllipse(pa,xp-0.5f*e,yp-0.5f*e,e,e);

								switch(Model.dirVecVertex)
							{
								case 1: case 2:
										b = (float)(xp+0.3535*e);
										c = (float)(rBorder-(yp-0.3535*e));
										strP.X = b+30.0f; strP.Y = rBorder-c-15.0f;
										break;

									case 3: case 4:
										b = (float)(xp+0.3535*e);
										c = (float)(rBorder-(yp+0.3535*e));
										strP.X = b+20.0f; strP.Y = rBorder-c+15.0f;
										break;

								case 7: case 8:
										b = (float)(xp-0.3535*e);
										c = (float)(rBorder-(yp+0.3535*e));
										strP.X = b+30.0f; strP.Y = rBorder-c;
										break;

								case 5: case 6:
										b = (float)(xp-0.3535*e);
										c = (float)(rBorder-(yp-0.3535*e));
										strP.X = b+20.0f; strP.Y = rBorder-c-4.0f;
										break;
							}
							break;
						}
				
					d = 0.0f; f = (float)((0.5*(R))/a); i =(float)((0.5*R + 0.5*((e)-(R)))/(a)); 
					i = (float)(snapResI*Math.Round(snapRes*i)); h = ((float)i)-((float)f);
					if ((float)((10.0)*(0.5*((e)-(R)))/(a)) >= 0.0)
					{  nstr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",  (float)(10.0*f), (float)(10.0*(h)), (float)(10*i)); }
					else
					{  nstr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0*f), (float)(-10.0*(h)), (float)(10*i));  }
					Draw_primitives_3D_DrawString(nstr,g,Brushes.Black,strP,(float)(d),tmp_PointF);
					}
        }
				break;
			  }
			// The top view uses the same circle and label arithmetic, but places the label
			// directly at screen coordinates without going through rBorder.
			case viewDirection.TOP_VIEW:
				{
					Da.x = (stretchNewMouse.X-xp)/a;
			    Da.y = -(float)(stretchNewMouse.Y-yp)/a;
			  Da.z = 0.0;
				Da.inUse = true;
				
				double R;
				
				R = 0.0; e = 0.0f;
				if (stretchDir == orthoDir.ORTHO_RADIUS)
				{
					if (Model.dirVecR.inUse)
					{
						switch(Model.dirVecVertex)
						{
							case 1: case 2: case 3: case 4: case 5: case 6: case 7: case 8:
							R = a*Model.objM[sO].primData.size.x;
							e = (float)(2.0f*(a*Math.Sqrt(Da.x*Da.x+Da.y*Da.y)));
								g.DrawEllipse(pa,xp-0.5f*e,yp-0.5f*e,e,e);
								// In this view vertices 6 and 7 put the label on the upper-right
								// diagonal, 1 and 4 on the lower right, 2 and 3 on the lower left,
								// and 5 and 8 on the upper left.
								switch(Model.dirVecVertex)
							{
								case 6:case 7:
									b = (float)(xp+0.3535*e);
									c = (float)(yp-0.3535*e);
									strP.X = b+30.0f; strP.Y = c-15.0f;
									break;

								case 1: case 4:
									b = (float)(xp+0.3535*e);
									c = (float)(yp+0.3535*e);
									strP.X = b+30.0f; strP.Y = c-10.0f;
									break;

								case 2: case 3:
									b = (float)(xp-0.3535*e);
									c = (float)(yp+0.3535*e);
									strP.X = b+30.0f; strP.Y = c;
									break;

								case 5: case 8:
									b = (float)(xp-0.3535*e);
									c = (float)(yp-0.3535*e);
									strP.X = b+15.0f; strP.Y = c;
									break;
							}
							break;
						}
				
					d = 0.0f; f = (float)((0.5*(R))/a); i =(float)((0.5*R + 0.5*((e)-(R)))/(a)); 
					i = (float)(snapResI*Math.Round(snapRes*i)); h = ((float)i)-((float)f);
					if ((float)((10.0)*(0.5*((e)-(R)))/(a)) >= 0.0)
					{  nstr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",  (float)(10.0*f), (float)(10.0*(h)), (float)(10*i)); }
					else
					{  nstr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0*f), (float)(-10.0*(h)), (float)(10*i));  }
					Draw_primitives_3D_DrawString(nstr,g,Brushes.Black,strP,(float)(d),tmp_PointF);
					}
        }
				}
				break;
		    }
	
	    }	
}
}
