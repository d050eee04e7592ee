/*
 * Lets the user drag the sweep angle of a selected tube segment or torus segment microbe with the
 * mouse, in three phases chosen by status. Phase 1 stores the inverse of the object's rotation RT
 * in RT_INV and clears hasMoved. Phase 2 turns the mouse offset into a snapped preview angle in
 * actualPrimSweepAng. Phase 3 writes the snapped angle into primData.sweepAngle, recomputes mass
 * properties, moves the base point and logs an undo event. Phases 2 and 3 read RT_INV, so phase 1
 * must run first for the same object; all state lives in shared static fields such as objM,
 * selectedObj and oldPos.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace sonar
{
	///<summary>
	/// This is the main class of the program. This class contains the main
	/// routines that manage the models as well as the modeling commands.
	///</summary>
	public partial class Model : System.Windows.Forms.Form
	{
		
		#region methods

		#region public

		/// <summary>Sweeps an object and shows the result in a window.</summary>
		/// <param name="viewNr">View number of the current window.</param>
		/// <param name="startMouse">ohne</param> <param name="oldMouse">ohne</param>
		/// <param name="status">ohne</param>
		/// <returns>True if routine is ok.</returns>
		public static bool doSweep(int viewNr, Point startMouse, Point oldMouse, Point mouse, int status)
		{		
			double x0       = viewWindow[viewNr].theViewData.x0;
			double y0       = viewWindow[viewNr].theViewData.y0;
			double z0       = viewWindow[viewNr].theViewData.z0;
			// Pixels per model unit for this view; mouse offsets in pixels are divided by it to
			// get model lengths.
			double scale    = viewWindow[viewNr].theViewData.scale*ppi/inch;
			
			// With grid snapping off, the shared preference is overwritten with 1, which gives
			// one-degree steps; a zero value is also forced to 1 so the division below never
			// divides by zero.
			if(!modelParam.snapGrid)
				Pref_Drawing_SnapOnGrad = 1;
			if(Pref_Drawing_SnapOnGrad == 0)
				Pref_Drawing_SnapOnGrad = 1;
			
			// Number of snap steps in 180 degrees, so the step width pi/divLineAng equals
			// Pref_Drawing_SnapOnGrad degrees. Example: 15 gives divLineAng 12 and a step of
			// pi/12, that is 15 degrees.
			double divLineAng = 180.0F/Pref_Drawing_SnapOnGrad; 			
						
			// Acts only when the first pointer entry is an object of type microbe, at least one
			// microbe is selected and nk of the selected object is not positive; otherwise nothing
			// changes and true is returned.
			if (zeiger[0].objNr > 0 && zeiger[0].objClass == (int)objectClass.OBJECT &&
				zeiger[0].objType == (int)objectType.MICROBE && CountSelectedMicrobes() > 0
				&& objM[selectedObj].nk <= 0)
			{
				// mPt is the handle point in the object's local frame and t is the mouse offset;
				// each branch fills both anew.
				ext3D mPt = new ext3D();
				ext3D t   = new ext3D();
				double r2;
			 				
				// Only tube and torus segments react; any other primitive type falls through to
				// return true.
				switch(objM[selectedObj].primType)
				{
					case primitiveType.TUBE_SEGMENT:
						if(status == 1) 
						{
							// The inverse rotation is computed once when the drag starts and
							// reused on every move and on release, to carry world offsets into the
							// object's local frame.
							objM[selectedObj].RT_INV = objM[selectedObj].RT.Clone();
							objM[selectedObj].RT_INV.Invert();
		
							// Reset at the start of each drag; this method does not read it.
							hasMoved = false;
						}
						else if(status == 2) 
						{	
							viewWindow[viewNr].Refresh();
							r2 = objM[selectedObj].primData.radius2;
							// The handle is placed at angle pi/2 minus half the sweep on radius
							// radius2. Example: sweep pi/2 puts it at angle pi/4, at about
							// (0.707*r2, 0.707*r2).
							mPt.x = r2*Math.Cos(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
							mPt.y = r2*Math.Sin(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
							mPt.z = 0.0F;
							mPt.inUse = true;
							// Maps the pixel offset to model axes per view: front uses x and y,
							// left side uses z and y, top uses x and z. Screen Y grows downward,
							// so it is negated where it maps to y. Any other view ends the call
							// with true and no preview.
							switch(viewWindow[viewNr].theViewType)
							{
								case viewDirection.FRONT_VIEW:
									t.x = (double)(mouse.X - startMouse.X)/scale;
									t.y = -(double)(mouse.Y - startMouse.Y)/scale;
									t.z = 0.0F;
									break;
								case viewDirection.SIDE_VIEW_LEFT:
									t.x = 0.0F;
									t.y = -(double)(mouse.Y - startMouse.Y)/scale;
									t.z =  (double)(mouse.X - startMouse.X)/scale;
									break;
								case viewDirection.TOP_VIEW:
									t.x =  (double)(mouse.X - startMouse.X)/scale;
									t.y = 0.0F;
									t.z =  (double)(mouse.Y - startMouse.Y)/scale;
									break;
								default:
									return(true);
							}	
							t.inUse = true;
							// Turns the offset from world axes into the object's local frame so it
							// can be added to the local handle point.
							t = objM[selectedObj].RT_INV.TransformCoord(t);
							mPt.x = mPt.x + t.x;
							mPt.y = mPt.y + t.y;
							mPt.z = mPt.z + t.z;
							// The dragged handle's polar angle is turned back into a sweep by
							// inverting the placement above: sweep = 2*(pi/2 - angle). Example:
							// with sweep pi/2 and no mouse movement the angle is pi/4, which gives
							// back pi/2; dragging the handle onto the local x axis gives pi.
							double divPhi = Math.Atan2(mPt.y, mPt.x);
							divPhi = 2.0F*(Math.PI/2.0F - divPhi);
							// Rounds to the nearest multiple of the snap step. Example: a 15
							// degree step and a raw 100 degrees give 100/15 = 6.67, rounded to 7,
							// so 105 degrees.
							divPhi = Math.PI/divLineAng * Math.Round(divLineAng/Math.PI * divPhi);
							// Only the preview value changes while moving; the object keeps its
							// sweep angle until release.
							actualPrimSweepAng = divPhi;
						}
						else if(status == 3) 
						{										
							// The old angle and base point are kept for the undo record; oldPos is
							// a shared field and is set even if the call later returns false.
							double oldSweepAngle = objM[selectedObj].primData.sweepAngle;
							oldPos = objM[selectedObj].bPt;
							double dPhi = 0.0F;
							// Each view repeats the handle computation from the move phase with
							// the same axis mapping, this time for the final angle.
							switch(viewWindow[viewNr].theViewType)
							{
								case viewDirection.FRONT_VIEW:
									r2 = objM[selectedObj].primData.radius2;
									mPt.x = r2*Math.Cos(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.y = r2*Math.Sin(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.z = 0.0F;
									mPt.inUse = true;
									t.x = (double)(mouse.X - startMouse.X)/scale;
									t.y = -(double)(mouse.Y - startMouse.Y)/scale;
									t.z = 0.0F;
									t.inUse = true;
									t = objM[selectedObj].RT_INV.TransformCoord(t);
									mPt.x += t.x;
									mPt.y += t.y;
									mPt.z += t.z;
									dPhi = Math.Atan2(mPt.y, mPt.x);
									dPhi = 2.0F*(Math.PI/2.0F - dPhi);
									double f1 = Math.PI/divLineAng * Math.Round(divLineAng/Math.PI * dPhi);
									dPhi = f1;
									// A snapped sweep of zero or less is refused with a beep and
									// false before sweepAngle is written.
									if(dPhi <= 0.0F)
									{
										Beep();
										return(false);
									}
									objM[selectedObj].primData.sweepAngle = dPhi;
									break;
								case viewDirection.SIDE_VIEW_LEFT:
									r2 = objM[selectedObj].primData.radius2;
									mPt.x = r2*Math.Cos(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.y = r2*Math.Sin(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.z = 0.0F;
									mPt.inUse = true;
									t.x = 0.0F;
									t.y = -(double)(mouse.Y - startMouse.Y)/scale;
									t.z =  (double)(mouse.X - startMouse.X)/scale;
									t.inUse = true;
									t = objM[selectedObj].RT_INV.TransformCoord(t);
									mPt.x = mPt.x + t.x;
									mPt.y = mPt.y + t.y;
									mPt.z = mPt.z + t.z;
									dPhi = Math.Atan2(mPt.y, mPt.x);
									dPhi = 2.0F*(Math.PI/2.0F - dPhi);
									double f2 = Math.PI/divLineAng * Math.Round(divLineAng/Math.PI * dPhi);
									dPhi = f2;
									if(dPhi <= 0.0F)
									{
										Beep();
										return(false);
									}
									objM[selectedObj].primData.sweepAngle = dPhi;
									break;
								case viewDirection.TOP_VIEW:
									r2 = objM[selectedObj].primData.radius2;
									mPt.x = r2*Math.Cos(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.y = r2*Math.Sin(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.z = 0.0F;
									mPt.inUse = true;
									t.x =  (double)(mouse.X - startMouse.X)/scale;
									t.y = 0.0F;
									t.z =  (double)(mouse.Y - startMouse.Y)/scale;
									t.inUse = true;
									t = objM[selectedObj].RT_INV.TransformCoord(t);
									mPt.x = mPt.x + t.x;
									mPt.y = mPt.y + t.y;
									mPt.z = mPt.z + t.z;
									dPhi = Math.Atan2(mPt.y, mPt.x);
									dPhi = 2.0F*(Math.PI/2.0F - dPhi);
									double f = Math.PI/divLineAng * Math.Round(divLineAng/Math.PI * dPhi);
									dPhi = f;
									if(dPhi <= 0.0F)
									{
										Beep();
										return(false);
									}
									objM[selectedObj].primData.sweepAngle = dPhi;
									break;
							}	
							// cPt.y is read before setCenterOfMass recomputes it for the new
							// angle, and the base point is then moved by old minus new value.
							// Example: old 2.0 and new 1.5 give bPt.y += 0.5 in front or side
							// view, or bPt.z -= 0.5 in top view.
							double ycm = objM[selectedObj].cPt.y;
							objM[selectedObj].setCenterOfMass();
							objM[selectedObj].setMomentOfInertia();
							switch(viewWindow[viewNr].theViewType)
							{
								case viewDirection.FRONT_VIEW:
								case viewDirection.SIDE_VIEW_LEFT:
									objM[selectedObj].bPt.y += ycm - objM[selectedObj].cPt.y;
									break;
								case viewDirection.TOP_VIEW:
									objM[selectedObj].bPt.z -= ycm - objM[selectedObj].cPt.y;
									break;
							}	
							// Records position and sweep angle before and after; RT is passed
							// twice since sweeping does not rotate the object.
							Undo.NewEventLine( event_ID.EVT_OBJECT_SWEEP, objectClass.OBJECT, selectedObj, selectedObj, oldPos, objM[selectedObj].bPt,
							objM[selectedObj].RT, objM[selectedObj].RT, oldSweepAngle, dPhi,
							stretchDir, 0, 0, undo_Method.EVENT_RECORD);
						}
						break;
					// Torus segments follow the same three phases, but the handle sits on radius
					// minus radius2 instead of radius2.
					case primitiveType.TORUS_SEGMENT:
					case primitiveType.TORUS_SEGMENT_2:
						if(status == 1) 
						{
							objM[selectedObj].RT_INV = objM[selectedObj].RT.Clone();
							objM[selectedObj].RT_INV.Invert();
		
							hasMoved = false;
						}
						else if(status == 2) 
						{	
							viewWindow[viewNr].Refresh();
							// Unlike the tube branch, a view outside these three computes no
							// preview here and the call goes on to return true.
							switch(viewWindow[viewNr].theViewType)
							{
								case viewDirection.FRONT_VIEW:
									// Torus handle radius: for example radius 5 and radius2 1 put
									// the handle at distance 4 from the local origin.
									r2 = objM[selectedObj].primData.radius - objM[selectedObj].primData.radius2;
									mPt.x = r2*Math.Cos(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.y = r2*Math.Sin(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.z = 0.0F;
									mPt.inUse = true;
									t.x = (double)(mouse.X - startMouse.X)/scale;
									t.y = -(double)(mouse.Y - startMouse.Y)/scale;
									t.z = 0.0F;
									t.inUse = true;
									t = objM[selectedObj].RT_INV.TransformCoord(t);
									mPt.x = mPt.x + t.x;
									mPt.y = mPt.y + t.y;
									mPt.z = mPt.z + t.z;
									double divPhi = Math.Atan2(mPt.y, mPt.x);
									divPhi = 2.0F*(Math.PI/2.0F - divPhi);
									divPhi = Math.PI/divLineAng * Math.Round(divLineAng/Math.PI * divPhi);
									actualPrimSweepAng = divPhi;
									break;
								case viewDirection.SIDE_VIEW_LEFT:
									r2 = objM[selectedObj].primData.radius - objM[selectedObj].primData.radius2;
									mPt.x = r2*Math.Cos(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.y = r2*Math.Sin(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.z = 0.0F;
									mPt.inUse = true;
									t.x = 0.0F;
									t.y = -(double)(mouse.Y - startMouse.Y)/scale;
									t.z =  (double)(mouse.X - startMouse.X)/scale;
									t.inUse = true;
									t = objM[selectedObj].RT_INV.TransformCoord(t);
									mPt.x = mPt.x + t.x;
									mPt.y = mPt.y + t.y;
									mPt.z = mPt.z + t.z;
									divPhi = Math.Atan2(mPt.y, mPt.x);
									divPhi = 2.0F*(Math.PI/2.0F - divPhi);
									divPhi = Math.PI/divLineAng * Math.Round(divLineAng/Math.PI * divPhi);
									actualPrimSweepAng = divPhi;
									break;
								case viewDirection.TOP_VIEW:
									r2 = objM[selectedObj].primData.radius - objM[selectedObj].primData.radius2;
									mPt.x = r2*Math.Cos(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.y = r2*Math.Sin(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.z = 0.0F;
									mPt.inUse = true;
									t.x =  (double)(mouse.X - startMouse.X)/scale;
									t.y = 0.0F;
									t.z =  (double)(mouse.Y - startMouse.Y)/scale;
									t.inUse = true;
									t = objM[selectedObj].RT_INV.TransformCoord(t);
									mPt.x = mPt.x + t.x;
									mPt.y = mPt.y + t.y;
									mPt.z = mPt.z + t.z;
									divPhi = Math.Atan2(mPt.y, mPt.x);
									divPhi = 2.0F*(Math.PI/2.0F - divPhi);
									divPhi = Math.PI/divLineAng * Math.Round(divLineAng/Math.PI * divPhi);
									actualPrimSweepAng = divPhi;
									break;
							}								
						}
						else if(status == 3) 
						{	
							// The same steps as for the tube segment follow, using the torus
							// handle radius.
							double oldSweepAngle = objM[selectedObj].primData.sweepAngle;
							oldPos = objM[selectedObj].bPt;
							double dPhi = 0.0F;
							switch(viewWindow[viewNr].theViewType)
							{
								case viewDirection.FRONT_VIEW:
									r2 = objM[selectedObj].primData.radius - objM[selectedObj].primData.radius2;
									mPt.x = r2*Math.Cos(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.y = r2*Math.Sin(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.z = 0.0F;
									mPt.inUse = true;
									t.x = (double)(mouse.X - startMouse.X)/scale;
									t.y = -(double)(mouse.Y - startMouse.Y)/scale;
									t.z = 0.0F;
									t.inUse = true;
									t = objM[selectedObj].RT_INV.TransformCoord(t);
									mPt.x = mPt.x + t.x;
									mPt.y = mPt.y + t.y;
									mPt.z = mPt.z + t.z;
									dPhi = Math.Atan2(mPt.y, mPt.x);
									dPhi = 2.0F*(Math.PI/2.0F - dPhi);
									// Snaps to the same step as the tube branch, so the stored
									// angle is always a whole multiple of the snap step.
									dPhi = Math.PI/divLineAng * Math.Round(divLineAng/Math.PI * dPhi);
									if(dPhi <= 0.0F)
									{
										Beep();
										return(false);
									}
									objM[selectedObj].primData.sweepAngle = dPhi;
									break;
								case viewDirection.SIDE_VIEW_LEFT:
									r2 = objM[selectedObj].primData.radius - objM[selectedObj].primData.radius2;
									mPt.x = r2*Math.Cos(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.y = r2*Math.Sin(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.z = 0.0F;
									mPt.inUse = true;
									t.x = 0.0F;
									t.y = -(double)(mouse.Y - startMouse.Y)/scale;
									t.z =  (double)(mouse.X - startMouse.X)/scale;
									t.inUse = true;
									t = objM[selectedObj].RT_INV.TransformCoord(t);
									mPt.x = mPt.x + t.x;
									mPt.y = mPt.y + t.y;
									mPt.z = mPt.z + t.z;
									dPhi = Math.Atan2(mPt.y, mPt.x);
									dPhi = 2.0F*(Math.PI/2.0F - dPhi);
									dPhi = Math.PI/divLineAng * Math.Round(divLineAng/Math.PI * dPhi);
									if(dPhi <= 0.0F)
									{
										Beep();
										return(false);
									}
									objM[selectedObj].primData.sweepAngle = dPhi;
									break;
								case viewDirection.TOP_VIEW:
									r2 = objM[selectedObj].primData.radius - objM[selectedObj].primData.radius2;
									mPt.x = r2*Math.Cos(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.y = r2*Math.Sin(Math.PI/2.0F - 0.5F*objM[selectedObj].primData.sweepAngle);
									mPt.z = 0.0F;
									mPt.inUse = true;
									t.x =  (double)(mouse.X - startMouse.X)/scale;
									t.y = 0.0F;
									t.z =  (double)(mouse.Y - startMouse.Y)/scale;
									t.inUse = true;
									t = objM[selectedObj].RT_INV.TransformCoord(t);
									mPt.x = mPt.x + t.x;
									mPt.y = mPt.y + t.y;
									mPt.z = mPt.z + t.z;
									dPhi = Math.Atan2(mPt.y, mPt.x);
									dPhi = 2.0F*(Math.PI/2.0F - dPhi);
									dPhi = Math.PI/divLineAng * Math.Round(divLineAng/Math.PI * dPhi);
									if(dPhi <= 0.0F)
									{
										Beep();
										return(false);
									}
									objM[selectedObj].primData.sweepAngle = dPhi;
									break;
							}
							// Same compensation as for the tube segment: the base point absorbs
							// the change of the center of mass along local y after the new angle
							// is set.
							double ycm = objM[selectedObj].cPt.y;
							objM[selectedObj].setCenterOfMass();
							objM[selectedObj].setMomentOfInertia();
							switch(viewWindow[viewNr].theViewType)
							{
								case viewDirection.FRONT_VIEW:
								case viewDirection.SIDE_VIEW_LEFT:
									objM[selectedObj].bPt.y += ycm - objM[selectedObj].cPt.y;
									break;
								case viewDirection.TOP_VIEW:
									objM[selectedObj].bPt.z -= ycm - objM[selectedObj].cPt.y;
									break;
							}	
							// Undo stores the torus change in the same form as the tube change,
							// with old and new base point and angle.
							Undo.NewEventLine( event_ID.EVT_OBJECT_SWEEP, objectClass.OBJECT, selectedObj, selectedObj, oldPos, objM[selectedObj].bPt,
							objM[selectedObj].RT, objM[selectedObj].RT, oldSweepAngle, dPhi,
							stretchDir, 0, 0, undo_Method.EVENT_RECORD);
						}
					break;
				} // switch
			}
			// Returns true also when the guard fails, the primitive type is not handled or status
			// is none of 1 to 3; only a rejected angle at release gives false.
			return(true);
		}

		#endregion public

		#endregion methods

	} // class
} // namespace
