/*
 * Both methods edit a model object through the shared Model tables, finding the object through
 * index(). transformToMathSpring replaces an object that has exactly two object-to-object links
 * with one new mathematical spring link joining the far ends of those links. It takes the spring's
 * settings from a groupProp entry, then retires the object, the old links, that groupProp entry
 * and any iActRule entry that names the object. stretchObj_2 reshapes a TUBE or TUBE_SEGMENT,
 * either by scaling its inner radius or by lengthening it along its local z axis. It then
 * recomputes size, volume, mass and inertia and records an undo event.
 */
namespace sonar {
	using System;

	public partial class Microbe {

/// <summary>
/// Returns false without changing anything when nk is not 2. When fewer than two matching links are
/// found, it also returns false, but leaves a retired extra link in objK. Returns true once the
/// spring link has replaced the object.
/// </summary>
public bool transformToMathSpring(int groupPropIdx)
{
	int k,scnt,i;
	int[] found = new int[2];


	  // only an object with exactly two links can become a spring
	  if (this.nk != 2)
	  {   
          return(false);
	  }

      int i_box = index();

       //------------------------
       // zero collector - start
        scnt=0;

		// The new link is appended and gets a fresh ID from the pre-incremented linkID; lastLink
		// then indexes it for the rest of the method.
		Model.objK.Add(new Link(++Model.linkID));
		Model.lastLink = Model.objK.Count-1;;

		Model.objK[Model.lastLink].ClearRecord();
		Model.objK[Model.lastLink].inUse=true;


	  //set the spring type
      switch (Model.groupProp[groupPropIdx].grpType) 
		{
                // Only these two group types set lType; any other type leaves lType as ClearRecord
                // set it.
                case groupType.GROUP_SPRING_MATH_TENSION:
					Model.objK[Model.lastLink].lType=linkType.SPRING_TENSION;
					break;

				case groupType.GROUP_SPRING_MATH_COMPRESSION:
					Model.objK[Model.lastLink].lType=linkType.SPRING_COMPRESSION;
					break;
		}

		Model.objK[Model.lastLink].utilization=linkUtilization.MATHEMATICAL;
		Model.objK[Model.lastLink].fct=linkFunction.NO_FUNCTION;
		// The groupProp slots are copied field by field in this fixed order: iVar1 to wind, then
		// dVar1 to dVar7 to dist_abs, diam, strain_0, strain_max, strength_0, strength_max and kc.
		Model.objK[Model.lastLink].wind=Model.groupProp[groupPropIdx].iVar1;
		Model.objK[Model.lastLink].dist_abs=Model.groupProp[groupPropIdx].dVar1;
		Model.objK[Model.lastLink].diam=Model.groupProp[groupPropIdx].dVar2;
		Model.objK[Model.lastLink].strain_0=Model.groupProp[groupPropIdx].dVar3;
		Model.objK[Model.lastLink].strain_max=Model.groupProp[groupPropIdx].dVar4;
		Model.objK[Model.lastLink].strength_0=Model.groupProp[groupPropIdx].dVar5;
		Model.objK[Model.lastLink].strength_max=Model.groupProp[groupPropIdx].dVar6;
		Model.objK[Model.lastLink].kc=Model.groupProp[groupPropIdx].dVar7;
		Model.objK[Model.lastLink].name=Model.groupProp[groupPropIdx].grpName;
		
	  //---------------------
      // Get Links - Collector

      // Test each existing link : (1) is it currently in use; (2) does it tie to this object
      // Note that object must have nk=2 (e.g., two links). This code checks this to be sure.

	  for (k=1;k<=Model.lastLink && scnt<2;k++) 
	  {
         // Only in-use links whose two ends are both objects count. The scan starts at index 1 and
         // stops as soon as a second match is found.
         if (Model.objK[k].inUse && Model.objK[k].class1==objectClass.OBJECT && Model.objK[k].class2==objectClass.OBJECT)
		 {
               // The spring takes the end that is not this object. For example, if link 5 runs
               // from this object to object 7, and link 9 runs from object 3 to this object, the
               // spring gets obj1=7 and obj2=3, and found holds {5, 9}.
               if (Model.objK[k].obj1==i_box)
               {
                  scnt++;
		          if (scnt==1)
		          {
                  Model.objK[Model.lastLink].class1= Model.objK[k].class2;
                  Model.objK[Model.lastLink].obj1  = Model.objK[k].obj2;
                  Model.objK[Model.lastLink].link1 = Model.objK[k].link2;
		          }
                  else if (scnt==2)
		          {
                  Model.objK[Model.lastLink].class2= Model.objK[k].class2;
                  Model.objK[Model.lastLink].obj2  = Model.objK[k].obj2;
                  Model.objK[Model.lastLink].link2 = Model.objK[k].link2;
		          }

                  found[scnt-1]=k;
                  // Each matched link is retired at once, so the failure branch below has to
                  // restore the links recorded in found.
                  Model.objK[k].inUse=false;

               }
               else if (Model.objK[k].obj2==i_box)
               {
                  scnt++;
		          if (scnt==1)
		          {
                  Model.objK[Model.lastLink].class1= Model.objK[k].class1;
                  Model.objK[Model.lastLink].obj1  = Model.objK[k].obj1;
                  Model.objK[Model.lastLink].link1 = Model.objK[k].link1;
		          }
                  else if (scnt==2)
		          {
                  Model.objK[Model.lastLink].class2= Model.objK[k].class1;
                  Model.objK[Model.lastLink].obj2  = Model.objK[k].obj1;
                  Model.objK[Model.lastLink].link2 = Model.objK[k].link1;
		          }
                  found[scnt-1]=k;
                  Model.objK[k].inUse=false;
               }
	     }
      }

      // On failure the new link stays in the list but is retired, and any old link already found
      // is put back in use.
      if (scnt < 2)
      {  
         // Only the first scnt entries of found are valid, so only those links are put back in
         // use.
         for (i=0;i<scnt;i++)
            Model.objK[found[i]].inUse=true;
         Model.objK[Model.lastLink].inUse=false;
         System.Windows.Forms.MessageBox.Show("function 'transformToMathSpring() -> links not found?",
                                                          "sonar",
                                                          System.Windows.Forms.MessageBoxButtons.OK,
                                                          System.Windows.Forms.MessageBoxIcon.Error);
         return false;
      }

      // Fixed values that groupProp does not provide.
      Model.objK[Model.lastLink].dc=.1;
	  Model.objK[Model.lastLink].selected=false;

   	  Model.objK[Model.lastLink].inUse=true; 
	  Model.objK[Model.lastLink].matModel=materialModel.MATMODEL_002_LINEAR_ELASTIC;
	  Model.objK[Model.lastLink].yldModel=yieldModel.YIELDMODEL_000_NO_YIELD;
   
	 //---------------------
     // Get Rid of Primitive 
	 
     this.inUse = false;

     // The groupProp entry is consumed by the conversion and is not reused.
     Model.groupProp[groupPropIdx].inUse = false;

	 // clean any associated 'sensor' or 'action' rules 
     // that include the original object

	 for (i=1;i<= Model.lastiActRule;i++)
	 {
		// Rules refer to objects by index, so a rule with either end equal to i_box would point at
		// the retired object.
		if(Model.iActRule[i].obj1 == i_box || Model.iActRule[i].obj2 == i_box)
		{
            Model.iActRule[i].inUse=false;
		}
	 }

      // The tree views are rebuilt only while the object tool is open, so that they show the new
      // link and the removed object.
      if (ObjectTool.Active)
      {
         ObjectTool.treeView1_setupLinkStructure();   
         ObjectTool.treeView1_setupObjectStructure();   
         ObjectTool.treeView1_setupPhysSpringStructure();
         ObjectTool.treeView1_setupMathSpringStructure();  
      }
	 return true;
   }


   /// <summary>
   /// With stretchDir 0, stretchL is a factor applied to the inner radius. With 1 to 3, it is a
   /// length added along the local z axis. Only the zero-factor and oversized-radius checks return
   /// false; any other primitive type or direction falls through and returns true.
   /// </summary>
   public bool stretchObj_2(int stretchDir,int stretchVertex,double stretchL)
   {
   	int i_box = this.index();

   	switch (Model.objM[i_box].primType)
   	{
   		case primitiveType.TUBE:
   		   int i = stretchDir; 
   		   switch(i)
   		   {
   			  case 0:
  				   // A zero factor would collapse the inner radius, so it is refused with a beep.
  				   if (stretchL==0)
   				   {
   					  Model.Beep();
   					  return false;
   				   }
   				   // The new inner radius must stay below the outer one. For example, with radius
   				   // 2 and radius2 1, a factor of 1.5 gives 1.5 and is accepted, while a factor of
   				   // 2 gives 2 and is refused.
   				   if(this.primData.radius2*stretchL >= this.primData.radius)
   				   {
   					  Model.Beep();
   					  return false;
   				   }
   				   this.primData.radius2 = this.primData.radius2*stretchL;
				   // hgt is half the tube's height, since topPt.z lies that far from the local
				   // origin.
				   double hgt = Math.Abs(this.primData.topPt.z);
				   double Rout = this.primData.radius;
				   double Rin = this.primData.radius2;

				   // objSize is the distance from the centre to the rim at either end: the square
				   // root of the half height squared plus the outer radius squared.
				   this.objSize = Math.Sqrt(hgt*hgt + Rout*Rout);

				   this.primData.size.x=2*Rout;
				   this.primData.size.y=2*Rout;
				   // The volume of a hollow cylinder with height 2*hgt, a ring area of pi times (R
				   // squared minus r squared), and a factor of 2 for the full height.
				   V =  2*hgt*Math.PI*(this.primData.radius*this.primData.radius - this.primData.radius2*
				            this.primData.radius2);

				   M =  this.ro*V;	
				   this.setMomentOfInertia();
                   
                   // The base point is unchanged, so the same bPt is logged as before and after,
                   // and the kind code is 2.
                   Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH,
                                     objectClass.OBJECT, Model.selectedObj, Model.selectedObj,
                                     this.bPt,  this.bPt,
                                     this.RT,  this.RT,
                                     stretchL,0,
                                     stretchDir,2, // 0=position,1=rotation,2=undefined 
                                     0,undo_Method.EVENT_RECORD);
   					break;
   			   case 1:
   			   case 2:
   			   case 3:
   				   ext3D bPt_0 = this.bPt;
   				   ext3D direc;
   				   // direc is the local z axis passed through RT, which is the direction in which
   				   // the tube grows.
   				   direc.x=0;direc.y=0;direc.z=1;direc.inUse=true;
   				   direc=this.RT.TransformCoord(direc);

   				   switch(stretchVertex)
   				   {
   					  // For vertices 9 to 12, bPt moves half of stretchL along the axis. For
   					  // vertices 13 to 16, it moves half against it. For any other vertex bPt
   					  // stays put, but the length still changes.
   					  case 9:
   					  case 10:
   					  case 11:
   					  case 12:
   						 bPt.x=bPt.x + (direc.x*0.5*stretchL);
   						 bPt.y=bPt.y + (direc.y*0.5*stretchL);
   						 bPt.z=bPt.z + (direc.z*0.5*stretchL);
   						 break;
   					   case 13:
   					   case 14:
   					   case 15:
   					   case 16:
   						 bPt.x=bPt.x - (direc.x*0.5*stretchL);
   						 bPt.y=bPt.y - (direc.y*0.5*stretchL);
   						 bPt.z=bPt.z - (direc.z*0.5*stretchL);
   						 break;
   				   }

   				   // Both ends move out by half of stretchL, so the tube stays centred on its
   				   // local origin. For example, with topPt.z at 3 and stretchL 2, the ends move to
   				   // -4 and 4 and hgt becomes 4.
   				   this.primData.size.z=this.primData.size.z + stretchL;
   				   this.primData.basisPt.z=this.primData.basisPt.z - 0.5*stretchL; 	
   				   this.primData.topPt.z=this.primData.topPt.z + 0.5*stretchL;      

   				   Rout = this.primData.radius;
   				   Rin = this.primData.radius2;
   				   hgt = Math.Abs(this.primData.topPt.z);

   				   this.objSize = Math.Sqrt(hgt*hgt + Rout*Rout);
   				   V =  2*hgt*Math.PI*(Rout*Rout - Rin*Rin);

   				   M =  this.ro*V;	
   				   this.setMomentOfInertia();

                      Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH,
                                     objectClass.OBJECT, Model.selectedObj, Model.selectedObj,
                                     bPt_0,  this.bPt,
                                     this.RT,  this.RT,
                                     stretchL,0,
                                     stretchDir,0, // 0=position,1=rotation,2=undefined 
                                     0,undo_Method.EVENT_RECORD);

      				break;
   				}
   		break;

   		// Handled like TUBE, except that the radius change keeps the centre of mass in place and
   		// the volume is scaled by the sweep angle.
   		case primitiveType.TUBE_SEGMENT:
   		   int j = stretchDir; 
   		   switch(j)
   		   {
   			  case 0:
  				   if (stretchL==0)
   				   {
   					  Model.Beep();
   					  return false;
   				   }
   				   if(this.primData.radius2*stretchL >= this.primData.radius)
   				   {
   					  Model.Beep();
   					  return false;
   				   }
   				   ext3D bPt_0 = this.bPt;
   				   ext3D cPt_0 = this.cPt;
   				   // Converting the old centre of mass through RT gives a world position that can
   				   // be compared with the recomputed centre after the change.
   				   cPt_0=this.RT.TransformCoord(cPt_0);

   				   this.primData.radius2 = this.primData.radius2*stretchL;
   				   this.setCenterOfMass();
   				   this.setMomentOfInertia();
  

   				   ext3D betCtr = this.cPt;
   				   betCtr=this.RT.TransformCoord(betCtr);
   				   // bPt is shifted by the difference between the old and new transformed centres,
   				   // so the centre of mass ends up where it was before the inner radius changed.
   				   bPt.x = bPt.x - betCtr.x + cPt_0.x;
   				   bPt.y = bPt.y - betCtr.y + cPt_0.y;
   				   bPt.z = bPt.z - betCtr.z + cPt_0.z;
   				   double hgt = Math.Abs(this.primData.topPt.z);
   				   double Rout = this.primData.radius;
   				   double Rin = this.primData.radius2;

   				   this.objSize = Math.Sqrt(hgt*hgt + Rout*Rout);

   				   this.primData.size.x=2*Rout;
   				   this.primData.size.y=2*Rout;
   				   // sweepAngle divided by 2*pi is the share of the full ring that the segment
   				   // covers. For example, a sweepAngle of pi gives half the volume of a full tube.
   				   V =   this.primData.sweepAngle/2/Math.PI*2*hgt*Math.PI*
   				               (this.primData.radius*this.primData.radius - 
   						        this.primData.radius2*this.primData.radius2);

   				   M =  this.ro*V;	
   				   // Recomputed here so the inertia uses the mass M just derived from the new
   				   // volume.
   				   this.setMomentOfInertia();

                  Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH,
                                     objectClass.OBJECT, Model.selectedObj, Model.selectedObj,
                                     bPt_0,  this.bPt,
                                     this.RT,  this.RT,
                                     stretchL,0,
                                     stretchDir,2, // 0=position,1=rotation,2=undefined 
                                     0,undo_Method.EVENT_RECORD);
      		break;
   			  case 1:
   			  case 2:
   			  case 3:
   				   bPt_0 = this.bPt;

   				   ext3D direc;
   				   direc.x=0;direc.y=0;direc.z=1;direc.inUse=true;
   				   direc=this.RT.TransformCoord(direc);

   				   switch(stretchVertex)
   				   {
   					  case 9:
   					  case 10:
   					  case 11:
   					  case 12:
   						 bPt.x=bPt.x + (direc.x*0.5*stretchL);
   						 bPt.y=bPt.y + (direc.y*0.5*stretchL); 
   						 bPt.z=bPt.z + (direc.z*0.5*stretchL);   						 
   						 break;
   					   case 13:
   					   case 14:
   					   case 15:
   					   case 16:
   						 bPt.x=bPt.x - (direc.x*0.5*stretchL);
   						 bPt.y=bPt.y - (direc.y*0.5*stretchL);
   						 bPt.z=bPt.z - (direc.z*0.5*stretchL);
   						 break;
   				   }

   				   this.primData.size.z=this.primData.size.z + stretchL;
   				   this.primData.basisPt.z=this.primData.basisPt.z - 0.5*stretchL; 	
   				   this.primData.topPt.z=this.primData.topPt.z + 0.5*stretchL;      

   				   Rout = this.primData.radius;
   				   Rin = this.primData.radius2;
   				   hgt = Math.Abs(this.primData.topPt.z);

   				   this.objSize = Math.Sqrt(hgt*hgt + Rout*Rout);
   				   V =  this.primData.sweepAngle/2/Math.PI*2*hgt*Math.PI*(this.primData.radius*this.primData.radius - 
   						        this.primData.radius2*this.primData.radius2);

   				   M =  this.ro*V;	
   				   this.setMomentOfInertia();

                      Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH,
                                     objectClass.OBJECT, Model.selectedObj, Model.selectedObj,
                                     bPt_0,  this.bPt,
                                     this.RT,  this.RT,
                                     stretchL,0,
                                     stretchDir,0, // 0=position,1=rotation,2=undefined 
                                     0,undo_Method.EVENT_RECORD);

      				break;
   		     }
   		break;
   	 }
	  // This point is also reached for primitive types, directions and vertices that the switches
	  // do not handle; those leave the object unchanged.
	  return true;
   }


 }


}
