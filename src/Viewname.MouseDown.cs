/*
 * Handles a mouse press in one view window of a drawing or modelling form, based on the shared
 * Model's active operation and its status step. It first clears and records the press point
 * fields, and then blocks element creation outside the front view. A left press either advances
 * the operation's status, draws the first frame of a primitive, selection rectangle or pan, or
 * picks the item under the pointer (Model.zeiger[0]) and starts a rotate, sweep, stretch or
 * translate on it. A right press sets the enabled state of each context menu item from the current
 * selection and then shows the menu. The do* and DrawView_* calls all get status 1 as the first
 * step of an operation.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
															

namespace sonar {
	/// <summary>
	/// Beschreibung für Viewname.
	/// </summary>
	public partial class Viewname : System.Windows.Forms.Form {

		/// <summary>
		/// Static, so its value is shared by every Viewname window. This handler reads it to decide
		/// whether a press adds to the selection, and clears it after each NO_OPERATION press.
		/// </summary>
		private static bool shiftKeyPressed;
		/// <summary>
		/// Aktionen bei Mausklicks innerhalb eines View-Fensters
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Viewname_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {

			#region Variablendeklaration
			// Set from e.Location, so it is relative to this control and not to the screen.
			Point lastMouse;			// letzte Bildschirm-Koordinaten der Maus
			// Starts true and works as a permission flag. When it is false, the whole button
			// switch is skipped, including the right-click context menu.
			bool isThereAnythingSelected = true;
			#endregion  
		

		#region Vorbereitung		
			// neue Mouse sollte leer sein
			if (Model.activeOperation == activeEditOperation.NEW_ELEM_OPERATION_ARC) {
				// While an arc is being built, newMouse survives the earlier clicks and is cleared
				// only once the arc status has gone past 4.
				if (Model.status_activeOperation>4) {
					newMouse.X=newMouse.Y=0;
				}
			
			}
			else {
				newMouse.X=newMouse.Y=0;
			}
	

			lastMouse = e.Location;

			if (Model.activeOperation == activeEditOperation.NEW_ELEM_OPERATION_ARC) {
				// At arc status 4 or higher, the start, old and stretch points from the earlier
				// clicks are kept. At status 3 or lower, they restart at this press.
				if (Model.status_activeOperation <= 3)  {
					startMouse = lastMouse;
					oldMouse = lastMouse;  // default
					stretchStartMouse = lastMouse;
				}
			}
			else {							// alle anderen Operationen
				startMouse = lastMouse;
				oldMouse = lastMouse;  // default
				stretchStartMouse = lastMouse;

			}

		#endregion
			
			// check whether actionsare allowed for the desired actualView
			switch (Model.activeOperation) {

				case activeEditOperation.NEW_ELEM_OPERATION_POINT:
				case activeEditOperation.NEW_ELEM_OPERATION_LINE:
				case activeEditOperation.NEW_ELEM_OPERATION_ARC:
				case activeEditOperation.NEW_ELEM_OPERATION_CIRCLE:
					// Point, line, arc and circle elements may be created only in the front view.
					// In any other view, a message is shown and the press does nothing else.
					if (theViewData.viewType!=viewDirection.FRONT_VIEW) {
						MessageBox.Show("rawdata (Elements) always must be drawn in the Front View","sonar",MessageBoxButtons.OK,MessageBoxIcon.Information);
						isThereAnythingSelected = false;
					}
				break;

			}


			if (isThereAnythingSelected) {


				switch(e.Button)  {
					#region Switch: links Maustaste 
					case MouseButtons.Left:
						switch(Model.activeOperation) {

							// These operations do nothing at press time, and
							// Model.status_activeOperation is left unchanged.
							case activeEditOperation.DRAG_OPERATION:
							case activeEditOperation.ROTATE_OPERATION:
							case activeEditOperation.NEW_OBJ_OPERATION_PRISM_CONVEX: case activeEditOperation.NEW_OBJ_OPERATION_PRISM_QUADSTRIP: case activeEditOperation.NEW_OBJ_OPERATION_PRISM_LINEARC: 
							case activeEditOperation.STRETCH_OPERATION:
							case activeEditOperation.NEW_ELEM_OPERATION_POLYLINE: 
							case activeEditOperation.NEW_ELEM_OPERATION_POLYGON: case activeEditOperation.NEW_ELEM_OPERATION_QUADSTRIP: 
							case activeEditOperation.SWEEP_OPERATIOIN:
							break;

							case activeEditOperation.NEW_OBJ_OPERATION_SPHERE: 
							case activeEditOperation.NEW_OBJ_OPERATION_CYLINDER: case activeEditOperation.NEW_OBJ_OPERATION_CUBOID:
							case activeEditOperation.NEW_OBJ_OPERATION_CONE: case activeEditOperation.NEW_OBJ_OPERATION_FRUSTUM:
							case activeEditOperation.NEW_OBJ_OPERATION_TUBE: case activeEditOperation.NEW_OBJ_OPERATION_TUBESEGMENT:
							case activeEditOperation.NEW_OBJ_OPERATION_TORUS: case activeEditOperation.NEW_OBJ_OPERATION_TORUSSEGMENT:
								// Status 1 makes DrawView_Primitive draw the first frame at the
								// press point, with a zero third argument. Status 2 then marks the
								// primitive as in progress for later mouse events.
								Model.status_activeOperation = 1;
								DrawView_Primitive(theViewData.viewNr,lastMouse,0,Model.status_activeOperation,Model.activeOperation);
								Model.status_activeOperation = 2;
							break;
						
							case activeEditOperation.NEW_ELEM_OPERATION_POINT:
								// A point element skips status 1 and goes straight to 2.
								Model.status_activeOperation = 2;
							break;
					
							case activeEditOperation.NEW_ELEM_OPERATION_LINE:  case activeEditOperation.NEW_ELEM_OPERATION_CIRCLE:
								Model.status_activeOperation = 1;
							break;
							case activeEditOperation.NEW_ELEM_OPERATION_ARC:
							// An arc takes several clicks. A press at status 4 moves it to 5,
							// while a press at any other status, such as the first click at 0,
							// restarts it at 1.
							if (Model.status_activeOperation==4) {
								Model.status_activeOperation = 5;
							}
							else {
								Model.status_activeOperation = 1;
							}
							break;	
				
							case activeEditOperation.SELECTION_RECT:   case activeEditOperation.ZOOM2RECT_OPERATION: case activeEditOperation.SELECTION_RECT_LINK:
								// Without Shift, the old selection is cleared and the parent is
								// repainted with its children before the rectangle starts. With
								// Shift, the new rectangle adds to the existing selection.
								if (!shiftKeyPressed) {
									// löschen all selected and redraw view to get rid of 
									Model.DeselectAll();
									this.Parent.Invalidate(true);
								}
								Model.status_activeOperation = 1;
								DrawView_SelectionRect(theViewData.viewNr,lastMouse,0,Model.status_activeOperation);
								Model.status_activeOperation = 2;
							break;
				
							case activeEditOperation.PAN_OPERATION: 
									// Same pattern as the rectangle: status 1 for the initial
									// DrawView_Pan call, then 2 while the drag goes on.
									Model.status_activeOperation = 1;
									DrawView_Pan(theViewData.viewNr,lastMouse,0,Model.status_activeOperation);
									Model.status_activeOperation = 2;							
							break;

							case activeEditOperation.NO_OPERATION:
								// In NO_OPERATION Fall ist die alte Auswahl ungültig geworden, abwählen...	
								bool something2Deselect = true;
								// something2Deselect ends up false only when the item under the
								// pointer is already selected. For objects, that means an M_ORIG,
								// ACTR_ORIG or DAMP_ORIG entry. For anything else, it means the
								// objED entry at elemNr.
								if (Model.zeiger[0].objClass == defines.OBJECT) { 
									if (Model.zeiger[0].objType == defines.M_ORIG) { if (Model.objM[Model.zeiger[0].objNr].selected) something2Deselect=false; }
									else if (Model.zeiger[0].objType == defines.ACTR_ORIG) { if (Model.actrPtr[Model.zeiger[0].objNr].selected) something2Deselect=false; }
									else if (Model.zeiger[0].objType == defines.DAMP_ORIG) { if (Model.dampPtr[Model.zeiger[0].objNr].selected) something2Deselect=false; }
								}
								// Any pointer target whose objClass is not OBJECT is treated as an
								// element and checked in objED through elemNr.
								if ((Model.zeiger[0].objClass != defines.OBJECT) && (Model.objED[Model.zeiger[0].elemNr].selected)) { something2Deselect=false; }
								// ^vorher keine Auswahl = was zum abwählen überhaupt vorhanden..
								if (something2Deselect) {
									// When the item under the pointer is not yet selected, a plain
									// press replaces the selection, while Shift keeps it.
									if (!shiftKeyPressed) {
										// löschen all selected and redraw view to get rid of 
										Model.DeselectAll();
										this.Parent.Invalidate(true);
									}
								}
								else {
									// When the item is already selected, a plain press keeps the
									// selection and only repaints.
									if (!shiftKeyPressed) this.Parent.Invalidate(true);
								}

								// erkenne Deine Schätzelein wieder
								bool retVal = true;			// Objekt oder Element wurde selektiert?
								// retVal stays true when the item was already selected, so a press
								// on a selected item goes straight on to the handle operation
								// below.
								if (something2Deselect) retVal = Model.DoSelectZeiger(lastMouse, shiftKeyPressed);
								else {
									if (shiftKeyPressed) {
										// Shift on an already selected item deselects that item
										// and resets the matching selection counters. Any object
										// type other than ACTR_ORIG and DAMP_ORIG is cleared in
										// objM.
										if (Model.zeiger[0].objClass == defines.OBJECT) { 
											if (Model.zeiger[0].objType == defines.ACTR_ORIG) Model.actrPtr[Model.zeiger[0].objNr].selected = false;
											else if (Model.zeiger[0].objType == defines.DAMP_ORIG) Model.dampPtr[Model.zeiger[0].objNr].selected = false;
											else Model.objM[Model.zeiger[0].objNr].selected = false;
											Model.selectedObj=0;
											Model.selectedObj2=0;
										}
										else {
											Model.objED[Model.zeiger[0].elemNr].selected = false;
											Model.selectedElem=0;
										}
									}
								}

								// An ANSATZ pointer target never starts an operation. For any
								// other target, the handle type picks the operation. startMouse,
								// oldMouse and lastMouse are all this press point here, and the
								// last argument 1 marks the first step.
								if (Model.zeiger[0].zeigerType!=defines.ANSATZ) {
									if (retVal) {					// OK, parts were selected
										if (Model.zeiger[0].zeigerType == defines.ROTATATE_SIGN_PRIM) {
											Model.activeOperation = activeEditOperation.ROTATE_OPERATION;
											Model.doRotate(theViewData.viewNr, startMouse, oldMouse, lastMouse, 1); 
										}
										else if (Model.zeiger[0].zeigerType == defines.SWEEP_SIGN_PRIM) { 
											// Diese Bedingung ersetzt defines.ROTATATE_SIGN_SWEEP
											Model.activeOperation = activeEditOperation.SWEEP_OPERATIOIN;
											// Keeps the primitive's sweep angle as it was before
											// dragging, as the reference value for the sweep.
											Model.actualPrimSweepAng = Model.objM[Model.zeiger[0].objNr].primData.sweepAngle;	// save the start angle		
											Model.doSweep(theViewData.viewNr, startMouse, oldMouse, lastMouse, 1); 		
										}
										else if (Model.zeiger[0].zeigerType == defines.STRETCH_SIGN) {
											Model.activeOperation = activeEditOperation.STRETCH_OPERATION;
											Model.doStretch(theViewData.viewNr, startMouse, oldMouse, lastMouse, 1); 
										}
										else {	// defines.TRANSLATE_SIGN_OBJ naa zick markieren
											Model.activeOperation = activeEditOperation.DRAG_OPERATION;
											Model.doTranslate(theViewData.viewNr, startMouse, oldMouse,lastMouse,1);									
										}
									}
								}
								// Clears Shift after every NO_OPERATION press, so the additive
								// mode lasts for one click only.
								shiftKeyPressed = false;

								// wenn'ne Node verbogen wird, überleben zugehörige Elemente die Redraw-Aktion nicht
								// wenn Objectoberflächen betroffen sind, kommen Objekte fast nie durch...
								// deshalb hier ein Redraw
if (Model.zeiger[0].objClass != defines.OBJECT) this.Parent.Invalidate(true);

								break;
						
							default:
								break;
							
						}
						break;
		#endregion

						
	#region Switch: rechts Maustaste
					case MouseButtons.Right:

					// Three tiers: a model object selected or pointed at enables every item; an
					// actuator or damper enables only cut, copy, paste, clear, duplicate,
					// properties, rotation and rotate-to-zero; nothing selected leaves only Reset
					// enabled.
					if (Model.selectedObj > 0 || Model.zeiger[0].objType == defines.M_ORIG) 
					{
						contextMenu2_Views_Cut.Enabled = true;
						contextMenu2_Views_Copy.Enabled = true;
						contextMenu2_Views_Paste.Enabled = true;
						contextMenu2_Views_Clear.Enabled = true;
						contextMenu2_Views_Duplicate.Enabled = true;
						contextMenu2_Views_Rotation.Enabled = true;
						contextMenu2_Views_Position.Enabled = true;
						contextMenu2_Views_Rotate2Null.Enabled = true;
						contextMenu2_Views_Reset.Enabled = true;
						contextMenu2_Views_Resize.Enabled = true;
						contextMenu2_Views_Mirror.Enabled = true;
						contextMenu2_Views_Properties.Enabled = true;
						contextMenu2_Views_PrismContour.Enabled = true;
						contextMenu2_Views_ExtPointCurve.Enabled = true;
						contextMenu2_Views_ShowObj.Enabled = true;
						contextMenu2_Views_ShowGroup.Enabled = true;
						contextMenu2_Views_ShowSupergroup.Enabled = true;
						contextMenu2_Views_SameName.Enabled = true;
						contextMenu2_Views_SameMaterial.Enabled = true;
						contextMenu2_Views_SameDensity.Enabled = true;
					}
					else if (Model.selectedActuator > 0  || Model.zeiger[0].objType == defines.ACTR_ORIG || Model.selectedDamper > 0  || Model.zeiger[0].objType == defines.DAMP_ORIG) 
					{
						// enabled
						contextMenu2_Views_Cut.Enabled = true;
						contextMenu2_Views_Copy.Enabled = true;						
						contextMenu2_Views_Paste.Enabled = true;
						contextMenu2_Views_Clear.Enabled = true;
						contextMenu2_Views_Duplicate.Enabled = true;
						contextMenu2_Views_Properties.Enabled = true;
						contextMenu2_Views_Rotation.Enabled = true;
						contextMenu2_Views_Rotate2Null.Enabled = true;
						// disabled
						contextMenu2_Views_Position.Enabled = false;
						contextMenu2_Views_Reset.Enabled = false;
						contextMenu2_Views_Resize.Enabled = false;
						contextMenu2_Views_Mirror.Enabled = false;
						contextMenu2_Views_PrismContour.Enabled = false;
						contextMenu2_Views_ExtPointCurve.Enabled = false;
						contextMenu2_Views_ShowObj.Enabled = false;
						contextMenu2_Views_ShowGroup.Enabled = false;
						contextMenu2_Views_ShowSupergroup.Enabled = false;
						contextMenu2_Views_SameName.Enabled = false;
						contextMenu2_Views_SameMaterial.Enabled = false;
						contextMenu2_Views_SameDensity.Enabled = false;
					}
					else 
					{
						// ausgegraut...
						contextMenu2_Views_Cut.Enabled = false;
						contextMenu2_Views_Copy.Enabled = false;
						contextMenu2_Views_Paste.Enabled = false;
						contextMenu2_Views_Clear.Enabled = false;
						contextMenu2_Views_Duplicate.Enabled = false;
						contextMenu2_Views_Rotation.Enabled = false;
						contextMenu2_Views_Position.Enabled = false;
						contextMenu2_Views_Rotate2Null.Enabled = false;
						contextMenu2_Views_Reset.Enabled = true;
						contextMenu2_Views_Resize.Enabled = false;
						contextMenu2_Views_Mirror.Enabled = false;
						contextMenu2_Views_Properties.Enabled = false;
						contextMenu2_Views_PrismContour.Enabled = false;
						contextMenu2_Views_ExtPointCurve.Enabled = false;
						contextMenu2_Views_ShowObj.Enabled = false;
						contextMenu2_Views_ShowGroup.Enabled = false;
						contextMenu2_Views_ShowSupergroup.Enabled = false;
						contextMenu2_Views_SameName.Enabled = false;
						contextMenu2_Views_SameMaterial.Enabled = false;
						contextMenu2_Views_SameDensity.Enabled = false;
					}

					// An element selection turns Properties on again, whatever tier was applied
					// above.
					if (Model.selectedElem > 0) 
					{
						contextMenu2_Views_Properties.Enabled = true;
					}
					// Shows the menu at the press point, in this form's coordinates.
					contextMenu2_Views.Show(this, new Point(e.X, e.Y));

				
					break;
			#endregion
						

							// Other mouse buttons are ignored.
							default:
								break;
							} // endele link/recht
			}
		}
	}
}
