/*
 * Handles the view form's object context menu. Each handler reads the pointer hit in
 * Model.zeiger[0] (class, type and index), or falls back to Model.selectedObj. It then acts on the
 * shared static Model arrays objM (bodies), objK (links), actrPtr and dampPtr. Some handlers open
 * a modal edit dialog, some change the selection and run the model's cut, copy, paste or clear
 * logic, and others mark matching bodies with the magenta display mode. Bodies sit at indices 1 to
 * Model.lastMicrobe, while objM[0] holds the view's overlay flag used by Reset and Blank Others,
 * and most handlers end with Model.UpdateAllViews so every view redraws.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;



namespace sonar {
//
// ##########################################################################################################

    public partial class Viewname : System.Windows.Forms.Form
    {

//
	       //do some little draw 3D operations.



	     //
	     //#########################################################################################
	     //contextMenu2.Views...
	     //######################################################################################### 




	     //#########################################################################################
	     //Pick context.
	     //########################################################################################
    /// <summary>
    /// The body the context menu acts on: the one under the pointer, else the selected one (the
    /// menu's object items are enabled for either). 0 if there is none.
    /// </summary>
    private static int contextMenu2_PickedObject()
    {
             // Only a hit of class OBJECT and type M_ORIG counts as a body. An actuator or damper
             // hit, an empty model (lastMicrobe 0) or no hit (objNr 0) falls through to the
             // selection.
             if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0) && (Model.zeiger[0].objClass == defines.OBJECT) && (Model.zeiger[0].objType == defines.M_ORIG))
                 return Model.zeiger[0].objNr;
             // This may be 0 as well, so every caller tests the result for > 0 before indexing
             // objM.
             return Model.selectedObj;
    }



    /// <summary>
    /// Adds the picked body to the selection without clearing earlier selections, unlike the cut
    /// and copy handlers, and makes it the current selected body.
    /// </summary>
    private void contextMenu2_Views_SelectObj_Click(object sender, System.EventArgs e)
    {//EVENT-HANDLER
             // A pointer hit wins over the selection, so right-clicking another body selects that
             // one.
             int i = contextMenu2_PickedObject();

             if (i > 0) {
                 Model.objM[i].selected = true;
                 Model.selectedObj = i;
                 Model.UpdateAllViews(); //a Model object select interaction
             }
    }



	     /// <summary>
	     /// Selects every body in the group of the body under the pointer. The hit must be a body
	     /// (M_ORIG) or a MICROBE_GROUP item, and there is no fallback to the selection.
	     /// </summary>
	     private void contextMenu2_Views_SelectGroup_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER
	     int i;
	     int grNr;
	      if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) && (Model.zeiger[0].objClass == defines.OBJECT)){ //object
		  if ((Model.zeiger[0].objType == defines.M_ORIG) || (Model.zeiger[0].objType == (int)objectType.MICROBE_GROUP)){                        //element or link       
           	     // Group number of the hit body. 0 means the body belongs to no group, so the
           	     // select loop and redraw are skipped.
           	     grNr = Model.objM[Model.zeiger[0].objNr].objGroupNr;	       
                     if (grNr > 0) {
		        // Scans all bodies 1..lastMicrobe; index 0 is not a body.
		        for (i = 1; i <= Model.lastMicrobe; i++){
		            if (Model.objM[i].objGroupNr == grNr){
			       Model.objM[i].selected = true;
			       // Overwritten on each match, so selectedObj ends at the highest-indexed member:
			       // group 3 holding bodies 2, 5 and 9 leaves selectedObj = 9.
			       Model.selectedObj = i;
		           }
		        }
		        Model.UpdateAllViews(); //a Model object select interaction
		      }
		      //check auch level 3 group type properties.	      
		      if (Model.lastGroupProperty > 0){
			  // Looks for a level-3 group property with the same group number and runs after the
			  // redraw above. Only the first match is pushed, then the handler returns, so later
			  // entries with that number are not visited.
			  for (i = 1; i <= Model.lastGroupProperty; i++){
			      if (Model.groupProp[i].grpNr == grNr){
			         Model.pushSelectedGroupProp(grNr, false);
				 return;     //finish
			      } 
			  } 
		      }
		  }
	      }
	 }









	     /// <summary>
	     /// Same as group select but keyed on the supergroup number objGroupNr_S1. It accepts only
	     /// M_ORIG hits and has no group-property step.
	     /// </summary>
	     private void contextMenu2_Views_SelectSupergroup_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER
	     int i;
	     int grNr_S1;
	      if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) && (Model.zeiger[0].objClass == defines.OBJECT) && (Model.zeiger[0].objType == defines.M_ORIG) ){ //object
	         // Supergroup number 0 skips the loop, so nothing is selected or redrawn.
	         grNr_S1 = Model.objM[Model.zeiger[0].objNr].objGroupNr_S1;	       
                 if (grNr_S1 > 0) {
		    for (i = 1; i <= Model.lastMicrobe; i++){
		        if (Model.objM[i].objGroupNr_S1 == grNr_S1){
			   Model.objM[i].selected = true;
			   Model.selectedObj = i;
		        }
		    }
		    Model.UpdateAllViews(); //a Model object select interaction
		 }
	      }
	 }



         /// <summary>
         /// Makes two independent checks: a selected element opens its element dialog, then a
         /// pointer hit opens the dialog for its class and type. One click can therefore show two
         /// dialogs in turn.
         /// </summary>
         private void contextMenu2_Views_Properties_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER
	     int i;
	    

	      //element property check.
	      if (Model.selectedElem > 0){
	          
		  if ( Model.selectedElem < 1 ){
                     MessageBox.Show("please select an element prior calling this Dialag");
		  }
		  else{
		     // The dialog is modal; control returns here only once it is closed.
		     CreateElement parameterDialag = new CreateElement(Model.selectedElem);
                     parameterDialag.ShowDialog();
		  } //ende TRUE         
	     }




	      //objektspezifische. element property check.
	      if (Model.lastMicrobe > 0 && (Model.zeiger[0].objNr != 0 ) ) {

                 //assignments: element types.
		  switch(Model.zeiger[0].objClass){
		      case 1:  //class-1 objects.
		         // Type codes as the cut and copy handlers use them: 1 body, 4 damper, 5 actuator;
		         // any other type opens nothing. Only the body case redraws afterwards.
		         switch(Model.zeiger[0].objType){
			      
			     case 1:  //objMicrobe.

			            i = Model.zeiger[0].objNr;
				    EditObjectProperties orp2 = new EditObjectProperties(i); 
				    orp2.ShowDialog();
			            Model.UpdateAllViews();
				   break;

			    // The actuator and damper dialogs get the hit index, and no redraw follows them
			    // here.
			    case 5:        //objectActuator.

			           i = Model.zeiger[0].objNr;
       		                   CreateActuator actr2 = new CreateActuator(i); 
                                   actr2.ShowDialog();
				   break;




			    case 4:        //objectDamper.

			           i = Model.zeiger[0].objNr;   
       		                   CreateDamper dmpr2 = new CreateDamper(i); 
                                   dmpr2.ShowDialog();
				   break;

		            } //class-1 end.
                     break;




		     
		     //class-2-ooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooo
		     case 2:

		     //class-2-objects
		      i = Model.zeiger[0].objNr;
		      // Class-2 hits index the link array objK, and the link's lType picks the dialog.
		      switch(Model.objK[i].lType) {


		        case linkType.NORMAL:

				    EditLinkNormal orp2 = new EditLinkNormal(i);
				    orp2.ShowDialog();

				 break;


		        // All bend variants, and torsion below, share the bend dialog.
		        case linkType.BEND:	
                        case linkType.BEND_X:	
                        case linkType.BEND_Z:	  
                        case linkType.BEND_X_DYDZ:
                        case linkType.BEND_X_DZDY:
 	 	        case linkType.BEND_Y_DXDZ:
                        case linkType.BEND_Y_DZDX:
                        case linkType.BEND_Z_DXDY:	
                        case linkType.BEND_Z_DYDX:	

			           EditLinkBend orp3 = new EditLinkBend(i);                    
				   orp3.ShowDialog();

			  break;


		        case linkType.TORSION:
			           EditLinkBend orp4 = new EditLinkBend(i);
				   orp4.ShowDialog();

			  break;


                        // Both brake link types only show a message; no dialog opens.
                        case linkType.BRAKE_DRAW_OUT:
                        case linkType.U_BREMSE:

			    MessageBox.Show("error: unimplemented case (draw-out break)");

			  break;


		        // These link types fall through with no action, as does any link type not listed
		        // in this switch.
		        case linkType.SPRING_TENSION:	      
		        case linkType.SPRING_COMPRESSION:
                        case linkType.ACTUATOR:
                        case linkType.DAMPER:

		          break;
                        
			}//drawout-assignment.

                  break;
		  //class-2-oooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooooo

	     } //switch
        }//assignment.
    }
















	     //element _property.
	     private void contextMenu2_Views_Rotation_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER
	     int i;
	     // Three hit kinds are tried in order, each guarded by finished so at most one runs. If
	     // none matches, the current selection is used as a last resort.
	     int actrNr, dmpNr;
	     bool finished = false;

             if ( (Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) ){ //class 1 (object)
	         //1.element#_objektschritt.
	         if ( (Model.zeiger[0].objClass == defines.OBJECT) && (Model.zeiger[0].objType == defines.M_ORIG) ){

		      // Body hit: the rotation dialog gets the body index directly and a redraw follows.
		      i = Model.zeiger[0].objNr;
		      EditRotation testDialag = new EditRotation(i);
                      testDialag.ShowDialog();
                      Model.UpdateAllViews();

		      finished = true;
	         }
		  //2._objektschritt (objActrRef)
	         if ((finished == false)  &&  (Model.zeiger[0].objClass == defines.OBJECT)  &&  (Model.zeiger[0].objType == defines.ACTR_ORIG) ) {

		     actrNr = Model.zeiger[0].objNr;
		     // An actuator or damper has no rotation dialog of its own, so its base body bObj is
		     // rotated instead.
		     i = Model.actrPtr[actrNr].bObj;      //i-mean baseObj.
		     // The base body is marked selected only while the dialog is open.
		     Model.selectedObj = i;
		     Model.objM[i].selected = true;
		      
		     EditRotation testDialag1 = new EditRotation(i);
                     testDialag1.ShowDialog();
		      
		      // Afterwards selectedObj becomes 0, not whatever it was before the click. The damper
		      // branch below does the same.
		      Model.selectedObj = 0;
		      Model.objM[i].selected = false; 
		      Model.pushSelectedActuator(actrNr, false);
                      Model.UpdateAllViews();
			 
		      finished = true;
		 }
		  //3._objektschritt (dampRef)
	         if ((finished == false) && (Model.zeiger[0].objClass == defines.OBJECT) && (Model.zeiger[0].objType == defines.DAMP_ORIG) ){
		  
		     // Same steps as the actuator branch, using the damper's base body.
		     dmpNr = Model.zeiger[0].objNr;
		     i = Model.dampPtr[dmpNr].bObj;      //i-mean baseObj
		     Model.selectedObj = i;
		     Model.objM[i].selected = true;
		      
		     EditRotation testDialag2 = new EditRotation(i);
                     testDialag2.ShowDialog();
			 
		     //back.model
		     Model.selectedObj = 0;
		     Model.objM[i].selected = false;
		     Model.pushSelectedDamper(dmpNr, false);
                     Model.UpdateAllViews();

		     finished = true;
		 }
	       }//class 1.


             //letzte_moglichkeit_IstDasObjekt_gewaehlt.	     
	     if ((finished == false) && (Model.selectedObj > 0)) {     
                  // Fallback for a click that hit nothing usable; here no redraw follows the
                  // dialog.
                  EditRotation testDialag3 = new EditRotation(Model.selectedObj);
                  testDialag3.ShowDialog();
	     }

}//end_rotation_pick_grp_or_obj



	 //pick.
         public void contextMenu2_Views_Rotate2Null_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER
	     int i;
	     // Resets the rotation of the hit body, actuator or damper directly, without a dialog. The
	     // actuator and damper branches are guarded by lastActuator and lastDamper rather than
	     // lastMicrobe, and no redraw is requested here.
	     int actrNr, dmpNr;
	     bool finished = false;

             if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) && (Model.zeiger[0].objClass == defines.OBJECT) && (Model.zeiger[0].objType == defines.M_ORIG) ){ //objMicrobe
	         //1._objektschritt.
		     i = Model.zeiger[0].objNr;
		     // The body's own method receives its index again as an argument; actuators and
		     // dampers below follow the same pattern.
		     Model.objM[i].ResetObjRotation(i);
		     
		     finished = true;
	     }
             if ((finished == false) && (Model.lastActuator > 0) && (Model.zeiger[0].objClass == defines.OBJECT)  && (Model.zeiger[0].objType == defines.ACTR_ORIG) ){ //objActr
	         //1._objektschritt.
		     actrNr = Model.zeiger[0].objNr;
		     Model.actrPtr[actrNr].ResetActuatorRotation(actrNr);
		     
		     finished = true;
	     } 
             if ((finished == false) && (Model.lastDamper > 0) && (Model.zeiger[0].objClass == defines.OBJECT)  && (Model.zeiger[0].objType == defines.DAMP_ORIG) ){ //link
	         //1._objektschritt.
		     dmpNr = Model.zeiger[0].objNr;
		     Model.dampPtr[dmpNr].ResetDamperRotation(dmpNr);

		     finished = true;
	     } 
	 }



























	     /// <summary>
	     /// Opens the position dialog only for a body hit. Clicks on anything else, including an
	     /// empty spot while a body is selected, do nothing.
	     /// </summary>
	     private void contextMenu2_Views_Position_Click(object sender, System.EventArgs e)
        {//EVENT-HANDLER
	     int i;

	    //an_position
             if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) ){ //class 1 (object)
	      if ((Model.zeiger[0].objClass == defines.OBJECT) && (Model.zeiger[0].objType == defines.M_ORIG) ){

		      i = Model.zeiger[0].objNr;
		      EditObjectPosition testDialag = new EditObjectPosition(i);
                      testDialag.ShowDialog();
                      Model.UpdateAllViews();
	      }
           }
	   }







	     //virt.geometry
	     private void contextMenu2_Views_PrismContour_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER
	     int wrkObj;
 

             // Line-arc prism editor: only a body hit is accepted, and its primitive type must be
             // PRISM_LINE_ARC, otherwise an information box explains the limit.
             if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) && (Model.zeiger[0].objClass == defines.OBJECT) && (Model.zeiger[0].objType == defines.M_ORIG) ){ //objMicrobe
	      
	             wrkObj = Model.zeiger[0].objNr;

		     //check type line-arc.
		      primitiveType prmType = Model.objM[wrkObj].primData.primType; 
                      if (prmType == primitiveType.PRISM_LINE_ARC){

		          EditELAC lineArcPrismForm = new EditELAC(wrkObj);
                          lineArcPrismForm.ShowDialog();
                          Model.UpdateAllViews();
		      
		      }
		      else {
                          MessageBox.Show("sorry, this function is made for 'Line-Arc-Prism' only"," Information");
                      }
             }
     }





	    //ressize
	     private void contextMenu2_Views_Resize_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER
	     int i;   
	     // Set when the group-property check refuses the resize. It blocks the dialog but not the
	     // selection store below.
	     bool finished = false;


	     //initialObj-test.
	     if ((Model.zeiger[0].objClass == defines.OBJECT) && (Model.zeiger[0].objType == defines.M_ORIG) && (Model.objM[Model.zeiger[0].objNr].objGroupNr > 0) ){ //level-2-group.
	        // Both conditions must hold to refuse: a body in a group (objGroupNr > 0) without
	        // group properties is still resized.
	        if (Model.objM[Model.zeiger[0].objNr].hasGroupProperty == true){ //level-1-properties !!
	           MessageBox.Show("objects with special group properties cannot be resized","sonar",MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 

		   finished = true;   
		}	     
	     }

         
             // selectedObj is stored even when the resize was refused, so a refused click still
             // changes the current selection.
             if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) && (Model.zeiger[0].objClass == defines.OBJECT) && (Model.zeiger[0].objType == defines.M_ORIG) ){ //objMicrobe
	      
	             i = Model.zeiger[0].objNr;
		     Model.selectedObj = i; //store.
		     
		     if (finished == false){ //4.1k.
		         // The dialog is built without an index; selectedObj, set above, is the only
		         // record here of which body was clicked.
		         EditObjectSize testDialog = new EditObjectSize();            
		         testDialog.ShowDialog();
                         Model.UpdateAllViews();
		     }
             }
     }




	     //Mirror
	     private void contextMenu2_Views_Mirror_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER
	     int i;   
	     // Same flow as Resize: group-property check, selection store, then the mirror dialog
	     // unless refused.
	     bool finished = false;



	     //initialObj-test.
	     if ((Model.zeiger[0].objClass == defines.OBJECT) && (Model.zeiger[0].objType == defines.M_ORIG) && (Model.objM[Model.zeiger[0].objNr].objGroupNr > 0) ){ //level-2-group.
	        if (Model.objM[Model.zeiger[0].objNr].hasGroupProperty == true){ //level-1-properties !!
	           MessageBox.Show("objects with special group properties cannot be mirrored","sonar",MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 

		   finished = true;   
		}	     
	     }

         
             if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) && (Model.zeiger[0].objClass == defines.OBJECT) && (Model.zeiger[0].objType == defines.M_ORIG) ){  //objMicrobe
	      
	             i = Model.zeiger[0].objNr;
		     Model.selectedObj = i; //store.
		     
		     if (finished == false){           
		         // Like the size dialog, this is built without an index after selectedObj has been
		         // set.
		         EditObjectMirror testDialog = new EditObjectMirror();                    
		         testDialog.ShowDialog();
                         Model.UpdateAllViews();
		     }
             }
     }






     //
	     //procedure popupMenu_edit_cut;
	     private void contextMenu2_Views_Cut_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER
             if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) && (Model.zeiger[0].objClass == defines.OBJECT) ){
              // The edit commands share one pattern. Clear the selection, mark only the hit item,
              // and set the matching selectedObj, selectedActuator or selectedDamper. Then run the
              // model command and redraw. The outer test needs lastMicrobe > 0, so with no bodies
              // an actuator or damper hit is ignored too.
              switch(Model.zeiger[0].objType) {

		      // Types 2 and 3 do nothing here or in the other edit commands.
		      case 2:
		      case 3:  
                            break;

             	      //objects.
                      case 1:
                              int wrkObj = Model.zeiger[0].objNr;

                              // DeselectAll comes first so the clicked item is the only one marked
                              // when DoCut runs.
                              Model.DeselectAll();	

			      Model.objM[wrkObj].selected = true;
			      Model.selectedObj = wrkObj;
			      Model.DoCut(); //the logic.
                              Model.UpdateAllViews();
                            break;

                      //actr.
		      case 5: 
                            int wrkActr = Model.zeiger[0].objNr;

                            Model.DeselectAll();	

			    Model.actrPtr[wrkActr].selected = true;
			    Model.selectedActuator = wrkActr;
			    Model.DoCut(); //the logic.
                            Model.UpdateAllViews();
			    break;


                      //damper.
                      case 4: 
                            int wrkDamper = Model.zeiger[0].objNr;

                            Model.DeselectAll();	

			    Model.dampPtr[wrkDamper].selected = true;
			    Model.selectedDamper = wrkDamper;
			    Model.DoCut(); //the logic.
                            Model.UpdateAllViews();
                            break;
              }
             }
     }






     //
     //procedure popupMenu_edit_copy;
     private void contextMenu2_Views_Copy_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER  
	     if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) && (Model.zeiger[0].objClass == defines.OBJECT) ){
              // Same select-then-command pattern as Cut, calling DoCopy(false).
              switch (Model.zeiger[0].objType){

		      case 2:  //OBJ_INIT_LINK(H.Kolonne)
		      case 3:  //OBJ_INIT_JOINT(H.Zeile)
                            break;

                      //objects.
                      case 1:
                              int wrkObj = Model.zeiger[0].objNr;

		              Model.DeselectAll();
			      Model.objM[wrkObj].selected = true;
			      Model.selectedObj = wrkObj;
			      Model.DoCopy(false); //the logic.
                              Model.UpdateAllViews();
                            break;

                      //actr.
		      case 5: 
                            int wrkActr = Model.zeiger[0].objNr;

		            Model.DeselectAll();		
			    Model.actrPtr[wrkActr].selected = true;
			    Model.selectedActuator = wrkActr;
			    Model.DoCopy(false); //the logic.
                            Model.UpdateAllViews();
			    break;


                      //damper.
                      case 4: 
                            int wrkDamper = Model.zeiger[0].objNr;

                            Model.DeselectAll();	
			    Model.dampPtr[wrkDamper].selected = true;
			    Model.selectedDamper = wrkDamper;
			    Model.DoCopy(false); //the logic.
                            Model.UpdateAllViews();
                            break;
              }
                 
    	      
      }

    }








     //
     //procedure popupMenu_edit_paste;
     private void contextMenu2_Views_Paste_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER
	     if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) && (Model.zeiger[0].objClass == defines.OBJECT) ){
              // Paste marks the hit item as the only selection before DoPaste(false) runs.
              switch (Model.zeiger[0].objType){

		      case 2:
		      case 3:  
                            break;

                      //objects.
                      case 1:
                              int wrkObj = Model.zeiger[0].objNr;

                              Model.DeselectAll();	
			      Model.objM[wrkObj].selected = true;
			      Model.selectedObj = wrkObj;
			      Model.DoPaste(false);
                              Model.UpdateAllViews();
                            break;

                      //actr.
		      case 5: 
                            int wrkActr = Model.zeiger[0].objNr;

                            Model.DeselectAll();	
			    Model.actrPtr[wrkActr].selected = true;
			    Model.selectedActuator = wrkActr;
			    Model.DoPaste(false);
                            Model.UpdateAllViews();
			    break;


                      //damper.
                      case 4: 
                            int wrkDamper = Model.zeiger[0].objNr;

                            Model.DeselectAll();	
			    Model.dampPtr[wrkDamper].selected = true;
			    Model.selectedDamper = wrkDamper;
			    Model.DoPaste(false);
                            Model.UpdateAllViews();
                            break;
              }
	     }
     }






     //
     //procedure popupMenu_edit_clear;
     private void contextMenu2_Views_Clear_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER
             if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) && (Model.zeiger[0].objClass == defines.OBJECT) ){
              // Same pattern with DoClear; the hit item is the only one selected when it runs.
              switch (Model.zeiger[0].objType){


		      case 2:
		      case 3:  
                            break;

                      //objects.
                      case 1:
                              int wrkObj = Model.zeiger[0].objNr;

                              Model.DeselectAll();	
			      Model.objM[wrkObj].selected = true;
			      Model.selectedObj = wrkObj;
			      Model.DoClear(); //the logic.
                              Model.UpdateAllViews();
                            break;

                      //actr.
		      case 5: 
                            int wrkActr = Model.zeiger[0].objNr;

                            Model.DeselectAll();	
			    Model.actrPtr[wrkActr].selected = true;
			    Model.selectedActuator = wrkActr;
			    Model.DoClear(); //the logic.
                            Model.UpdateAllViews();
			    break;

                      //damper.
                      case 4: 
                            int wrkDamper = Model.zeiger[0].objNr;

                            Model.DeselectAll();	
			    Model.dampPtr[wrkDamper].selected = true;
			    Model.selectedDamper = wrkDamper;
			    Model.DoClear(); //the logic.
                            Model.UpdateAllViews();
                            break;
              }
     }
     }







    //
    //procedure popupMenu_edit_duplicate;
    private void contextMenu2_Views_Duplicate_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER
	     if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) && (Model.zeiger[0].objClass == defines.OBJECT) ){
              // Duplicate runs DoCopy and then DoPaste, both with the same one-item selection in
              // place.
              switch (Model.zeiger[0].objType){

		      case 2:
		      case 3:  
                            break;

                      //objects.
                      case 1:
                              int wrkObj = Model.zeiger[0].objNr;

                              Model.DeselectAll();	
			      Model.objM[wrkObj].selected = true;
			      Model.selectedObj = wrkObj;
			      Model.DoCopy(false); //the logic.
			      Model.DoPaste(false); //the logic.
                              Model.UpdateAllViews();
                            break;

                      //actr.
		      case 5: 
                            int wrkActr = Model.zeiger[0].objNr;

                            Model.DeselectAll();	
			    Model.actrPtr[wrkActr].selected = true;
			    Model.selectedActuator = wrkActr;
			    Model.DoCopy(false); //the logic.
			    Model.DoPaste(false); //the logic.
                            Model.UpdateAllViews();
			    break;

                      //damper.
                      case 4: 
                            int wrkDamper = Model.zeiger[0].objNr;

                            Model.DeselectAll();	
			    Model.dampPtr[wrkDamper].selected = true;
			    Model.selectedDamper = wrkDamper;
			    Model.DoCopy(false); //the logic.
			    Model.DoPaste(false); //the logic.
                            Model.UpdateAllViews();
                            break;
              }
	     }
     }
















	     //
	     //procedure popupMenu_edit_attrPointCurve;
             private void contextMenu2_Views_ExtPointCurve_Click(object sender, System.EventArgs e)
        {//EVENT-HANDLER
	     // Opens the external point-curve dialog for every curve entry whose refObj is the hit
	     // body, one after another. It beeps once for each entry that does not match: with 3
	     // entries of which one matches, one dialog opens and two beeps sound.
	     int iter;  
	     int selObj;
         

             if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) && (Model.zeiger[0].objClass == defines.OBJECT) && (Model.zeiger[0].objType == defines.M_ORIG) ){ //objMicrobe
	      
	             selObj = Model.zeiger[0].objNr;
		  //ext                
		    if (Model.lastPointCurveExt > 0) {
                     for (iter = 1; iter <= Model.lastPointCurveExt; iter++) {
                      if (Model.ptCurveExt[iter].refObj == selObj) {
		       
		       PointCurve_External pointCurveExt = new PointCurve_External(iter);
                       pointCurveExt.ShowDialog();
                                                
		      }
		      else Model.Beep();
                     }
		    }
             }
     }



	     /// <summary>
	     /// Runs before contextMenu2 appears and decides which menu shows and which items are
	     /// enabled.
	     /// </summary>
	     private void contextMenu2_Views_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {//EVENT-HANDLER
	     int iter;
	     int selObj;
	 
	      // A right-click on a fixpoint opens the fixpoint menu (Edit..., Fix Object, Unfix All)
	      // in place of this one; Fix Object needs a selected body.
	      if ((Model.zeiger[0].objClass == (int)objectClass.FIXPOINT) && (Model.zeiger[0].objNr > 0)) {
	         // Cancelling stops this menu, so only the fixpoint menu opens, placed at the current
	         // mouse position.
	         e.Cancel = true;
	         ContextMenuViews_FixObject.Enabled = (Model.CountSelectedMicrobes() > 0);
	         contextMenu_Views.Show(Control.MousePosition);
	         return;
	      }

	      // Only a body hit updates the point-curve item below.
	      if ((Model.lastMicrobe > 0) && (Model.zeiger[0].objNr != 0 ) && (Model.zeiger[0].objClass == defines.OBJECT) && (Model.zeiger[0].objType == defines.M_ORIG) ){
	         selObj = Model.zeiger[0].objNr;
		//ext                
		 if (Model.lastPointCurveExt > 0) {
		  // The item is disabled first, then re-enabled if any curve references the hit body. With
		  // no curves, or when the hit is not a body, it keeps whatever state it had from the last
		  // opening.
		  contextMenu2_Views_ExtPointCurve.Enabled = false;
		  for (iter = 1; iter <= Model.lastPointCurveExt; iter++) {
		   if (Model.ptCurveExt[iter].refObj == selObj) {
		       contextMenu2_Views_ExtPointCurve.Enabled = true;
		   }
		  }
		 }
	      } 
	}





     /// <summary>
     /// Marks every body whose simMember flag is false with magenta. Like the other Show handlers
     /// it only adds marks, and bodies already magenta stay so until Reset.
     /// </summary>
     private void contextMenu2_Views_FixedInSpace_Click(object sender, System.EventArgs e){
        //EVENT-HANDLER
             int i;
            
             for (i = 1; i <= Model.lastMicrobe; i++){
                if (Model.objM[i].simMember==false) 
       			  Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_MAGENTA; //fix
             }
	  
             Model.UpdateAllViews();
    }









    /// <summary>
    /// Marks bodies in ACTIVE interaction mode; the passive and no-interaction handlers below work
    /// the same way.
    /// </summary>
    private void contextMenu2_Show_ActiveObj_Click(object sender, System.EventArgs e)
    {//EVENT-HANDLER
	     int i;
            
             for (i = 1; i <= Model.lastMicrobe; i++){
                if (Model.objM[i].iActMode == interactionMode.ACTIVE)
       			  Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_MAGENTA;
             }
             Model.UpdateAllViews();

    }



    private void contextMenu2_Show_PassiveOb_Click(object sender, System.EventArgs e)
    {//EVENT-HANDLER
	     int i;
            
             for (i = 1; i <= Model.lastMicrobe; i++){
                  if (Model.objM[i].iActMode == interactionMode.PASSIVE)
       			  Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_MAGENTA;
             }
	  
             Model.UpdateAllViews();
    }


    private void contextMenu2_Show_noInteraction_Click(object sender, System.EventArgs e)
    {//EVENT-HANDLER
	     int i;
            
             for (i = 1; i <= Model.lastMicrobe; i++){
                // The mode is compared as an int against 0, the value this handler treats as no
                // interaction.
                if ( (int) Model.objM[i].iActMode == 0)
                          Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_MAGENTA;
             }
      
             Model.UpdateAllViews();
    }





    // Disable 'Show': every body back to the plain drawing mode, and record 0 (the view's
    // overlay flag) out of blank mode.
    private void contextMenu2_Views_Reset_Click(object sender, System.EventArgs e)
    {//EVENT-HANDLER
	     int i;

             // Starts at 0 so the overlay flag in objM[0] is reset too, ending the blank mode from
             // Blank Others.
             for (i = 0; i <= Model.lastMicrobe; i++){
                Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;   //30
             }
             Model.UpdateAllViews();
    }



    // Blank all others: only the bodies shown (31) and the selected ones stay drawn.
    private void contextMenu2_Views_BlankOthers_Click(object sender, System.EventArgs e)
    {//EVENT-HANDLER
             // Only slot 0 is written, and the bodies' own modes stay as the Show commands left
             // them. Those marks decide what remains visible.
             Model.objM[0].displayMode = (int)Mode.DISPLAY_MODE_BLANK;        //32
             Model.UpdateAllViews();
    }



    /// <summary>
    /// Marks just the picked body, the pointer hit or else the selection, in magenta; with neither,
    /// nothing happens.
    /// </summary>
    private void contextMenu2_Views_ShowObj_Click(object sender, System.EventArgs e)
    {//EVENT-HANDLER
	     int i = contextMenu2_PickedObject();

             if (i > 0) {
                Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_MAGENTA;
                Model.UpdateAllViews();
             }
    }



    /// <summary>
    /// Every body sharing the picked body's group number is marked, the picked body included.
    /// </summary>
    private void contextMenu2_Views_ShowGroup_Click(object sender, System.EventArgs e)
    {//EVENT-HANDLER
	     int i;
	     int o = contextMenu2_PickedObject();

             // Group number 0 means the body belongs to no group, so nothing is shown.
             if (o > 0 && Model.objM[o].objGroupNr > 0) {
                for (i = 1; i <= Model.lastMicrobe; i++){
                   if (Model.objM[i].objGroupNr == Model.objM[o].objGroupNr)
       			  Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_MAGENTA;
                }
                Model.UpdateAllViews();
             }
    }



    /// <summary>
    /// Supergroup version of Show Group, keyed on objGroupNr_S1; a value of 0 there skips the loop.
    /// </summary>
    private void contextMenu2_Views_ShowSupergroup_Click(object sender, System.EventArgs e)
    {//EVENT-HANDLER
	     int i;
	     int o = contextMenu2_PickedObject();

             if (o > 0 && Model.objM[o].objGroupNr_S1 > 0) {
                for (i = 1; i <= Model.lastMicrobe; i++){
                   if (Model.objM[i].objGroupNr_S1 == Model.objM[o].objGroupNr_S1)
       			  Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_MAGENTA;
                }
                Model.UpdateAllViews();
             }
    }



    /// <summary>
    /// Marks every body whose name equals the picked body's name, the picked body included.
    /// </summary>
    private void contextMenu2_Views_SameName_Click(object sender, System.EventArgs e)
    {//EVENT-HANDLER
	     int i;
	     int o = contextMenu2_PickedObject();

             if (o > 0) {
                for (i = 1; i <= Model.lastMicrobe; i++){
                   if (Model.objM[i].name == Model.objM[o].name)
       			  Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_MAGENTA;
                }
                Model.UpdateAllViews();
             }
    }



    /// <summary>
    /// Same scan as Same Name, comparing material instead.
    /// </summary>
    private void contextMenu2_Views_SameMaterial_Click(object sender, System.EventArgs e)
    {//EVENT-HANDLER
	     int i;
	     int o = contextMenu2_PickedObject();

             if (o > 0) {
                for (i = 1; i <= Model.lastMicrobe; i++){
                   if (Model.objM[i].material == Model.objM[o].material)
       			  Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_MAGENTA;
                }
                Model.UpdateAllViews();
             }
    }



    private void contextMenu2_Views_SameDensity_Click(object sender, System.EventArgs e)
    {//EVENT-HANDLER
	     int i;
	     int o = contextMenu2_PickedObject();

             if (o > 0) {
                for (i = 1; i <= Model.lastMicrobe; i++){
                   // ro is compared with ==, so only bodies with exactly the same value are
                   // marked.
                   if (Model.objM[i].ro == Model.objM[o].ro)
       			  Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_MAGENTA;
                }
                Model.UpdateAllViews();
             }
    }



    // Bodies with an external force (f_extern); the external moment is not looked at.
    private void contextMenu2_Views_ExtForces_Click_1(object sender, System.EventArgs e)
    {//EVENT-HANDLER
	     int i;

             for (i = 1; i <= Model.lastMicrobe; i++){
                // Any nonzero component counts: a force of (0, 0, -1) marks the body, while (0, 0,
                // 0) does not.
                if (Model.objM[i].f_extern.x != 0 || Model.objM[i].f_extern.y != 0 || Model.objM[i].f_extern.z != 0)
       			  Model.objM[i].displayMode = (int)Mode.DISPLAY_MODE_MAGENTA;
             }
             Model.UpdateAllViews();
    }





          /// <summary>
          /// Paint handler for the view: picks the 3D primitive drawer by theViewData.viewType and
          /// passes the paint arguments through unchanged.
          /// </summary>
          public void DrawView_Primitives_3D(object sender, System.Windows.Forms.PaintEventArgs e)
        {
             switch(theViewData.viewType)
             {

                   case viewDirection.FRONT_VIEW:
  		    Draw_Primitives_3D_FrontView(sender, e);
                    break;


                    case viewDirection.SIDE_VIEW_LEFT:
		    Draw_Primitives_3D_SideViewLeft(sender, e);
                    break;

   
                   case viewDirection.TOP_VIEW:
		    Draw_Primitives_3D_TopView(sender, e);
                    break;

                   // The right side view draws no primitives, and any view type not listed also
                   // draws none.
                   case viewDirection.SIDE_VIEW_RIGHT:
                    break;

      }

   
     }

// ##########################################################################################################
//
	} //viewName
} //sonar
