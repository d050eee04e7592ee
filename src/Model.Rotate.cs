/*
 * Moves and rotates objects held in the static arrays objM and objSPH, picking them by group
 * number, super-group number, group-selection flag or selection flag, and turns one selected
 * object interactively with the mouse. Each rotate method builds one rotation matrix from three
 * angles and appends it to each matching object's RT. It rebuilds RT_INV from the new RT and
 * swings the base point bPt about a centre. Every rotate method except rotateLinkedChain clears
 * the selection afterwards. doRotate is driven by a status code whose steps share the fields M0
 * and oldPos, so status 1 must come before 2 and 3.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	public partial class Model : Form
	{
		/// <summary>
		/// Acts on every objM entry from index 1 to lastMicrobe inclusive whose objGroupNr_S1
		/// equals gNr; gNr is not range-checked. Mode 3002 places each match at vec, mode 3218
		/// shifts each by vec, and any other mode only shows a message box, yet the method still
		/// returns true.
		/// </summary>
		public static bool moveObjectSuperGroup(int gNr, int mode, ext3D vec) {
			switch(mode) {
				case 3002:
					for (int i = 1; i <= lastMicrobe; i++) {
						if (objM[i].objGroupNr_S1 == gNr) {
							objM[i].bPt.x = vec.x;
							objM[i].bPt.y = vec.y;
							objM[i].bPt.z = vec.z;
						}
					}
				break;
				case 3218:
					for (int i = 1; i <= lastMicrobe; i++) {
						if (objM[i].objGroupNr_S1 == gNr) {
							objM[i].bPt.x += vec.x;
							objM[i].bPt.y += vec.y;
							objM[i].bPt.z += vec.z;
						}
					}
				break;
				default: 
					MessageBox.Show("unimplemented case in function moveObjectSuperGroup()");
				break;
			}
			return true;
		}


		/// <summary>
		/// Rejects gNr below 1 but has no upper bound, so an unused group number simply matches
		/// nothing and still returns true.
		/// </summary>
		public static bool rotateParticleGroup(int gNr, ext3D ctr, ext3D ang) {
			int j;
			Matrix3D R = new Matrix3D();
			ext3D dVec, v;

			if (gNr < 1) {
				return false;
			}
			// R is reset before the angles are applied, so the rotation built here does not depend
			// on what a new Matrix3D holds.
			R.Reset();
			R.RotXYZ(ang.x, ang.y, ang.z);
			for (j = 1; j <= lastMicrobeSPH; j++) {
				if (objSPH[j].objGroupNr == gNr) {
					// RT_INV is rebuilt from the new RT right after it changes, so the pair stays
					// mutually inverse; changing RT without these two lines would leave RT_INV
					// describing the old orientation.
					objSPH[j].RT =objSPH[j].RT* R;
					objSPH[j].RT_INV=objSPH[ j].RT.Clone();
                    objSPH[j].RT_INV.Invert();
					// The point is shifted so the centre becomes the origin, rotated, then shifted
					// back, which turns the object around ctr rather than around the world origin.
					dVec.x=objSPH[j].bPt.x - ctr.x;
					dVec.y=objSPH[j].bPt.y - ctr.y;
					dVec.z=objSPH[j].bPt.z - ctr.z;
					dVec.inUse = true;
					v=R.TransformCoord(dVec);
					objSPH[j].bPt.x = ctr.x + v.x;
					objSPH[j].bPt.y = ctr.y + v.y;
					objSPH[j].bPt.z = ctr.z + v.z;
				}
			}
			DeselectAll();
			return true;
		}



		/// <summary>
		/// Matches objM entries on objGroupNr and accepts only gNr from 1 to lastMicrobeGroupNr;
		/// outside that range nothing is changed and false is returned.
		/// </summary>
		public static bool rotateObjectGroup(
			int gNr,
			ext3D ctr,
			ext3D ang) {

			int n;
			Matrix3D R = new Matrix3D();
			ext3D dVec, v;

			if (gNr < 1) {
				return false;
			}
			if (gNr > lastMicrobeGroupNr) {
				return false;
			}
			R.Reset();
			R.RotXYZ(ang.x, ang.y, ang.z);
			for (n = 1; n <= lastMicrobe; n++) {
				if (objM[n].objGroupNr == gNr) {
					objM[n].RT =objM[n].RT* R;
					objM[n].RT_INV=objM[ n].RT.Clone();
                    objM[n].RT_INV.Invert();
					dVec.x=objM[n].bPt.x - ctr.x;
					dVec.y=objM[n].bPt.y - ctr.y;
					dVec.z=objM[n].bPt.z - ctr.z;
					dVec.inUse = true;
					v=R.TransformCoord(dVec);
					objM[n].bPt.x = ctr.x + v.x;
					objM[n].bPt.y = ctr.y + v.y;
					objM[n].bPt.z = ctr.z + v.z;
				}
			}
			DeselectAll();
			
			return true;
		}


		
		/// <summary>
		/// Matches objSPH entries on objGroupNr, the same field rotateParticleGroup uses, and
		/// likewise checks only the lower bound of gNr.
		/// </summary>
		public static bool rotateParticleSuperGroup(
			int gNr,
			ext3D ctr,
			ext3D ang) {

			int n;
			Matrix3D R = new Matrix3D();
			ext3D dVec, v;

			if (gNr < 1) {
				return false;
			}
			R.Reset();
			R.RotXYZ(ang.x, ang.y, ang.z);
			for (n = 1; n <= lastMicrobeSPH; n++) {
				if (objSPH[n].objGroupNr == gNr) {
					objSPH[n].RT = objSPH[n].RT* R;
					objSPH[n].RT_INV=objSPH[ n].RT.Clone();
                    objSPH[n].RT_INV.Invert();
					dVec.x=objSPH[ n].bPt.x - ctr.x;
					dVec.y=objSPH[ n].bPt.y - ctr.y;
					dVec.z=objSPH[ n].bPt.z - ctr.z;
					dVec.inUse = true;
					v=R.TransformCoord(dVec);
					objSPH[ n].bPt.x = ctr.x + v.x;
					objSPH[ n].bPt.y = ctr.y + v.y;
					objSPH[ n].bPt.z = ctr.z + v.z;
				}
			}
			DeselectAll();
			return true;
		}
		

		/// <summary>
		/// Matches objM entries on objGroupNr_S1 and bounds gNr by lastMicrobeGroupNr_S1 instead of
		/// lastMicrobeGroupNr.
		/// </summary>
		public static bool rotateObjectSuperGroup(
			int gNr,
			ext3D ctr,
			ext3D ang) {

			int n;
			Matrix3D R = new Matrix3D();
			ext3D dVec, v;

			if (gNr < 1) {
				return false;
			}
			if (gNr > lastMicrobeGroupNr_S1) {
				return false;
			}
			R.Reset();
			R.RotXYZ(ang.x, ang.y, ang.z);
			for (n = 1; n <= lastMicrobe; n++) {
				if (objM[n].objGroupNr_S1 == gNr) {
					objM[n].RT = objM[n].RT* R;
					objM[n].RT_INV=objM[ n].RT.Clone();
                    objM[n].RT_INV.Invert();
					dVec.x=objM[ n].bPt.x - ctr.x;
					dVec.y=objM[ n].bPt.y - ctr.y;
					dVec.z=objM[ n].bPt.z - ctr.z;
					dVec.inUse = true;
					v=R.TransformCoord(dVec);
					objM[ n].bPt.x = ctr.x + v.x;
					objM[ n].bPt.y = ctr.y + v.y;
					objM[ n].bPt.z = ctr.z + v.z;
				}
			}
			DeselectAll();
			return true;
		}
		

		/// <summary>
		/// Takes no group number and turns every objM entry whose selected_asGroup flag is set. It
		/// does not call DeselectAll, so those flags are still set when it returns.
		/// </summary>
		public static bool rotateLinkedChain(
			ext3D ctr,
			ext3D ang) {

			int n;
			Matrix3D R = new Matrix3D();
			ext3D dVec, v;

			R.Reset();
			R.RotXYZ(ang.x, ang.y, ang.z);
			for (n = 1; n <= lastMicrobe; n++) {
				if (objM[ n].selected_asGroup == true) {
					objM[n].RT = objM[n].RT * R;
					objM[n].RT_INV=objM[n].RT.Clone();
                    objM[n].RT_INV.Invert();
					dVec.x=objM[n].bPt.x - ctr.x;
					dVec.y=objM[n].bPt.y - ctr.y;
					dVec.z=objM[n].bPt.z - ctr.z;
					dVec.inUse = true;
					v=R.TransformCoord(dVec);
					objM[n].bPt.x = ctr.x + v.x;
					objM[n].bPt.y = ctr.y + v.y;
					objM[n].bPt.z = ctr.z + v.z;
				}
			}
			return true;
		}
		

		/// <summary>
		/// Same selection and checks as rotateObjectGroup; only the way bPt is updated differs.
		/// </summary>
		public static bool rotateObjectGroup2(
			int gNr,
			ext3D ctr,
			ext3D ang) {

			int n;
			Matrix3D R = new Matrix3D();
			ext3D dVec, v;

			if (gNr < 1) {
				return false;
			}
			if (gNr > lastMicrobeGroupNr) {
				return false;
			}
			R.Reset();
			R.RotXYZ(ang.x, ang.y, ang.z);
			for (n = 1; n <= lastMicrobe; n++) {
				if (objM[ n].objGroupNr == gNr) {
					objM[ n].RT = objM[ n].RT* R;
					objM[ n].RT_INV=objM[ n].RT.Clone();
                    objM[ n].RT_INV.Invert();
					dVec.x=objM[ n].bPt.x - ctr.x;
					dVec.y=objM[ n].bPt.y - ctr.y;
					dVec.z=objM[ n].bPt.z - ctr.z;
					dVec.inUse = true;
					v=R.TransformCoord(dVec);
					// Adding v − dVec gives the same point as ctr + v, because bPt equals ctr +
					// dVec. With bPt.x = 5 and ctr.x = 2, dVec.x is 3; if v.x comes back as −3,
					// bPt.x becomes 5 + (−3 − 3) = −1, which is 2 + (−3).
					objM[ n].bPt.x += v.x - dVec.x;
					objM[ n].bPt.y += v.y - dVec.y;
					objM[ n].bPt.z += v.z - dVec.z;
				}
			}
			DeselectAll();
			
			return true;
		}


		/// <summary>
		/// Turns every objM entry with the selected flag by 15 degrees (about 0.2618 rad) about
		/// both x and y, around the world origin.
		/// </summary>
		public static bool rotateObjectSelection_XY15() {
			int n;
			ext3D ang;
			ang.x = 15 * Math.PI / 180;
			ang.y = 15 * Math.PI / 180;
			ang.z =  0;
			ext3D dVec, v, ctr;
			ctr.x = 0; ctr.y = 0; ctr.z = 0;

			Matrix3D R = new Matrix3D();
			R.Reset();
			R.RotXYZ(ang.x, ang.y, ang.z);

			for (n = 1; n <= lastMicrobe; n++) {
				if (objM[n].selected == true) {
					objM[n].RT = objM[n].RT * R;
					objM[n].RT_INV = objM[n].RT.Clone();
					objM[n].RT_INV.Invert();
					dVec.x=objM[n].bPt.x - ctr.x;
					dVec.y=objM[n].bPt.y - ctr.y;
					dVec.z=objM[n].bPt.z - ctr.z;
					dVec.inUse = true;
					v=R.TransformCoord(dVec);
					objM[n].bPt.x = ctr.x + v.x;
					objM[n].bPt.y = ctr.y + v.y;
					objM[n].bPt.z = ctr.z + v.z;
				}
			}
			DeselectAll();
			return true;
		}

		/// <summary>
		/// Turns selected objects 90 degrees about y around the point (0, 0, 2) rather than the
		/// origin.
		/// </summary>
		public static bool rotateObjectSelection_Y90() {
			int n;
			ext3D ang;
			ang.x =  0;
			ang.y =  90 * Math.PI / 180;
			ang.z =  0;
			ext3D dVec, v, ctr;
			ctr.x = 0; ctr.y = 0; ctr.z = 2;
			Matrix3D R = new Matrix3D();
			R.Reset();
			R.RotXYZ(ang.x, ang.y, ang.z);
			for (n = 1; n <= lastMicrobe; n++) {
				if (objM[n].selected == true) {
					objM[n].RT = objM[n].RT*R;
					objM[n].RT_INV = objM[n].RT.Clone();
					objM[n].RT_INV.Invert();
					dVec.x=objM[n].bPt.x - ctr.x;
					dVec.y=objM[n].bPt.y - ctr.y;
					dVec.z=objM[n].bPt.z - ctr.z;
					dVec.inUse = true;
					v=R.TransformCoord(dVec);
					objM[n].bPt.x = ctr.x + v.x;
					objM[n].bPt.y = ctr.y + v.y;
					objM[n].bPt.z = ctr.z + v.z;
				}
			}
			DeselectAll();
			return true;
		}

		/// <summary>
		/// Turns selected objects by the literal 3.141592654 rad about z around the origin.
		/// </summary>
		public static bool rotateObjectSelection_Z180() {
			int n;
			ext3D ang;
			ang.x =  0;
			ang.y =  0;
			ang.z =  3.141592654;
			ext3D dVec, v, ctr;
			ctr.x = 0; ctr.y = 0; ctr.z = 0;
			Matrix3D R = new Matrix3D();
			R.Reset();
			R.RotXYZ(ang.x, ang.y, ang.z);
			for (n = 1; n <= lastMicrobe; n++) {
				if (objM[ n].selected == true) {
					objM[ n].RT = objM[ n].RT* R;
					objM[ n].RT_INV=objM[ n].RT.Clone();
                    objM[ n].RT_INV.Invert();
					dVec.x=objM[ n].bPt.x - ctr.x;
					dVec.y=objM[ n].bPt.y - ctr.y;
					dVec.z=objM[ n].bPt.z - ctr.z;
					dVec.inUse = true;
					v=R.TransformCoord(dVec);
					objM[ n].bPt.x = ctr.x + v.x;
					objM[ n].bPt.y = ctr.y + v.y;
					objM[ n].bPt.z = ctr.z + v.z;
				}
			}
			DeselectAll();
			return true;
		}
		
		public static bool doRotate(int viewNr, Point startMouse, Point oldMouse, Point mouse, int status) {
			int unten;
			ext3D screenPos;
			ext3D a;
			double alfa;
			Matrix3D m = new Matrix3D();

			long _x0 = viewWindow[viewNr].theViewData.x0;
			long _y0 = viewWindow[viewNr].theViewData.y0;
			long _z0 = viewWindow[viewNr].theViewData.z0;

			// Together with the offsets x0, y0 and z0 read above, scale maps model coordinates of
			// bPt to pixel positions in this view.
			double scale = viewWindow[viewNr].theViewData.scale * ppi/inch;
			// A zero snap value, or snapping switched off, stores 1.0 back into the shared
			// preference, so turning the grid off also clears the previous snap value.
			if (Pref_Drawing_SnapOnGrad == 0.0) {
				Pref_Drawing_SnapOnGrad = 1.0;
			}
			if (modelParam.snapGrid == false) {
				Pref_Drawing_SnapOnGrad = 1.0;
			}
			// The angle is later rounded to multiples of π/teta, which is Pref_Drawing_SnapOnGrad
			// degrees. With a snap of 15, teta is 12; an angle of 0.30 rad gives 12 × 0.30 / π ≈
			// 1.146, which rounds to 1, so alfa becomes π/12 ≈ 0.2618 (15 degrees).
			double teta = 180 / Pref_Drawing_SnapOnGrad;
			// Runs only when pointer 0 refers to an M_ORIG object of class OBJECT and at least one
			// microbe is selected; the object turned is selectedObj. Objects whose nk is above
			// zero are refused with a beep.
			if (zeiger[0].objNr > 0 && zeiger[0].objClass == defines.OBJECT && zeiger[0].objType == defines.M_ORIG && CountSelectedMicrobes() > 0) {
				if (objM[selectedObj].nk <= 0) {
					switch (status) {
						case 1:
							// Status 1 stores a clone of the start orientation in M0, so later
							// changes to RT cannot alter it. oldPos keeps the start position for
							// the undo record.
							hasMoved = false;
							M0 = objM[selectedObj].RT.Clone();
							oldPos = objM[selectedObj].bPt;
						break;
						case 2:
							// The screen y coordinate is flipped with the window height because
							// pixel rows grow downward. Atan2 gives the direction from the object
							// to the mouse, and adding π/2 makes a mouse straight above the object
							// yield zero: atan2(−d, 0) = −π/2, plus π/2 is 0.
							viewWindow[viewNr].Refresh();
							m = new Matrix3D();
							switch (viewWindow[viewNr].theViewType) {
								case viewDirection.FRONT_VIEW:
									unten = viewWindow[viewNr].Bounds.Height;
									screenPos.x = _x0 + scale * objM[selectedObj].bPt.x;
									screenPos.y = unten - (_y0 + scale * objM[selectedObj].bPt.y);
									alfa = Math.Atan2(mouse.Y - screenPos.y, mouse.X - screenPos.x) + Math.PI / 2.0;
									alfa = Math.PI / teta * Math.Round(teta * alfa / Math.PI);
									actualPrimRotAng = alfa;
									m.Reset();
									m.RotZ(alfa);
									// RT is rebuilt from the snapshot M0 on every mouse move, so
									// successive moves do not pile up rotations. This preview step
									// does not rebuild RT_INV.
									objM[selectedObj].RT.Multiply(M0, m);
								break;
								case viewDirection.SIDE_VIEW_LEFT:
									unten = viewWindow[viewNr].Bounds.Height;
									screenPos.z = _z0 + scale * objM[selectedObj].bPt.z;
									screenPos.y = unten - (_y0 + scale * objM[selectedObj].bPt.y);
									alfa = Math.Atan2(mouse.Y - screenPos.y, mouse.X - screenPos.z) + Math.PI / 2.0;
									alfa = Math.PI / teta * Math.Round(teta * alfa / Math.PI);
									actualPrimRotAng = alfa;
									m.Reset();
									// In the left side view the angle is applied negated about x;
									// the top view uses alfa about y and does not flip its
									// vertical screen coordinate.
									m.RotX(-alfa);
									objM[selectedObj].RT.Multiply(M0, m);
								break;
								case viewDirection.TOP_VIEW:
									unten = viewWindow[viewNr].Bounds.Height;
									screenPos.x = _x0 + scale * objM[selectedObj].bPt.x;
									screenPos.z = _z0 + scale * objM[selectedObj].bPt.z;
									alfa = Math.Atan2(mouse.Y - screenPos.z, mouse.X - screenPos.x) + Math.PI / 2.0;
									alfa = Math.PI / teta * Math.Round(teta * alfa / Math.PI);
									actualPrimRotAng = alfa;
									m.Reset();
									m.RotY(alfa);
									objM[selectedObj].RT.Multiply(M0, m);
								break;
							}
						break;
						// Release repeats the preview calculation with the final mouse position
						// but does not update actualPrimRotAng.
						case 3:
							Matrix3D M1 = new Matrix3D();
							switch (viewWindow[viewNr].theViewType) {
								case viewDirection.FRONT_VIEW:
									unten = viewWindow[viewNr].Bounds.Height;
									screenPos.x = _x0 + scale * objM[selectedObj].bPt.x;
									screenPos.y = unten - (_y0 + scale * objM[selectedObj].bPt.y);
									alfa = Math.Atan2(mouse.Y - screenPos.y, mouse.X - screenPos.x) + Math.PI / 2.0;
									alfa = Math.PI / teta * Math.Round(teta * alfa / Math.PI);
									M1.Reset();
									M1.RotZ(alfa);
									objM[selectedObj].RT.Multiply(M0, M1);
									break;
								case viewDirection.SIDE_VIEW_LEFT:
									unten = viewWindow[viewNr].Bounds.Height;
									screenPos.z = _z0 + scale * objM[selectedObj].bPt.z;
									screenPos.y = unten - (_y0 + scale * objM[selectedObj].bPt.y);
									alfa = Math.Atan2(mouse.Y - screenPos.y, mouse.X - screenPos.z) + Math.PI / 2.0;
									alfa = Math.PI / teta * Math.Round(teta * alfa / Math.PI);
									M1.Reset();
									M1.RotX(-alfa);
									objM[selectedObj].RT.Multiply(M0, M1);
									break;
								case viewDirection.TOP_VIEW:
									unten = viewWindow[viewNr].Bounds.Height;
									screenPos.x = _x0 + scale * objM[selectedObj].bPt.x;
									screenPos.z = _z0 + scale * objM[selectedObj].bPt.z;
									alfa = Math.Atan2(mouse.Y - screenPos.z, mouse.X - screenPos.x) + Math.PI / 2.0;
									alfa = Math.PI / teta * Math.Round(teta * alfa / Math.PI);
									M1.Reset();
									M1.RotY(alfa);
									objM[selectedObj].RT.Multiply(M0, M1);
									break;
							}
							// RT_INV is rebuilt only here, at release. The undo line records the
							// start and end orientation M0 and RT, plus oldPos and the current
							// bPt; bPt is not changed by this rotation, so those two are equal
							// unless bPt moved elsewhere.
							objM[selectedObj].RT_INV = objM[selectedObj].RT.Clone();
							objM[selectedObj].RT_INV.Invert();
							a = objM[selectedObj].bPt;
							Undo.NewEventLine(
								event_ID.EVT_OBJECT_ROTATE, objectClass.OBJECT, selectedObj, selectedObj, oldPos,
								a, M0,
								objM[selectedObj].RT, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD
							);
						break;
					}
				} else {
					Beep();
				}
			}
			return true;
		}
	}
} // namespace sonar
