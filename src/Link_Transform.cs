/*
 * Rewrites a model's link network around a chosen object group and builds new links between
 * objects. Transform_NBT_2_CTR120 scans the shared Model.objK list for consecutive NORMAL, bend
 * and TORSION link triples that touch the group. It switches each such triple off and replaces it
 * through the CreateLinkNormal_* helpers, copying or splitting the original stiffness kc onto the
 * links those helpers append at Model.lastLink. Transform_NBT_2_NORMAL_Idx switches off bend and
 * torsion links in an index range. CreateLinkNormal_CUB_CUB_5 places five normal links on the face
 * of one cuboid that looks toward a second cuboid. createHelicalSpring_mathematical appends a
 * spring link and registers its anchor points on both objects.
 */
using System.Windows.Forms;

namespace sonar
{
 public partial class Link
{

 /// <summary>
 /// Replaces NORMAL+bend+TORSION link triples touching group gNr in five passes that must run in
 /// this order. Group membership is read from objGroupNr when mode is 1 and from objGroupNr_S1 when
 /// mode is 2; any other mode matches nothing. Each pass re-tests the triple's inUse flags, so a
 /// triple consumed by an earlier pass is skipped later.
 /// </summary>
 public bool Transform_NBT_2_CTR120(int gNr,int mode)
 {
int  o1;int  o2;int  i;int  nEnd;int  n;int  nc;
ext3D  krm1;ext3D  krm2;
double  E1;double  E2;
		// nEnd is captured once, so links appended by the later passes are never scanned. Stopping
		// i at nEnd-2 keeps objK[i+2] inside the original range.
		nEnd=Model.lastLink;
        // Gives the ref arguments for Coord defined starting values.
        krm1.x=krm1.y=krm1.z=0.0;
        krm2.x=krm2.y=krm2.z=0.0;
        krm1.inUse=krm2.inUse=true;

// Pass 1 sets the link point counter nk to 0 on both objects of every object-object triple
// touching the group. This happens before any replacement link is created, so point numbering on
// those objects restarts from the first slot.
for(i=1;i<=(nEnd-2);i++)
	if(Model.objK[i].inUse && Model.objK[i+1].inUse && Model.objK[i+2].inUse)
	 if(Model.objK[i].lType==linkType.NORMAL && Model.objK[i+2].lType==linkType.TORSION)
	  switch(Model.objK[i+1].lType)
       {
    	case linkType.BEND           :
    	case linkType.BEND_X         :
    	case linkType.BEND_Z         :
    	case linkType.BEND_X_DYDZ    :
    	case linkType.BEND_X_DZDY    :
    	case linkType.BEND_Y_DXDZ    :
    	case linkType.BEND_Y_DZDX    :
    	case linkType.BEND_Z_DXDY    :
    	case linkType.BEND_Z_DYDX    :
    		// Only triples whose NORMAL link joins two movable objects are handled here; triples
    		// with fixpoints are left for pass 2.
    		if(Model.objK[i].class1==objectClass.OBJECT && Model.objK[i].class2==objectClass.OBJECT)
    		 {
    		  o1=Model.objK[i].obj1;
    		  o2=Model.objK[i].obj2;
    		  if((mode==1 && Model.objM[o1].objGroupNr==gNr) ||
    		     (mode==2 && Model.objM[o1].objGroupNr_S1==gNr) ||
    		     (mode==1 && Model.objM[o2].objGroupNr==gNr) ||
    		     (mode==2 && Model.objM[o2].objGroupNr_S1==gNr)
    		    )
    		  { Model.objM[o1].nk=0;Model.objM[o2].nk=0; }
    		 }
    		break;
       }

// Pass 2 handles triples whose NORMAL link joins an object and a fixpoint, where the object side
// is in the group.
for(i=1;i<=(nEnd-2);i++)
	if(Model.objK[i].inUse && Model.objK[i+1].inUse && Model.objK[i+2].inUse)
	 if(Model.objK[i].lType==linkType.NORMAL && Model.objK[i+2].lType==linkType.TORSION)
	  switch(Model.objK[i+1].lType)
       {
    	case linkType.BEND           :
    	case linkType.BEND_X         :
    	case linkType.BEND_Z         :
    	case linkType.BEND_X_DYDZ    :
    	case linkType.BEND_X_DZDY    :
    	case linkType.BEND_Y_DXDZ    :
    	case linkType.BEND_Y_DZDX    :
    	case linkType.BEND_Z_DXDY    :
    	case linkType.BEND_Z_DYDX    :
    		if(Model.objK[i].class1==objectClass.OBJECT && Model.objK[i].class2==objectClass.FIXPOINT)
    		 {
    		  o1=Model.objK[i].obj1;
    		  o2=Model.objK[i].obj2;
    		  if((mode==1 && Model.objM[o1].objGroupNr==gNr) ||
    		     (mode==2 && Model.objM[o1].objGroupNr_S1==gNr)
    		    )
    		  {
    		   Model.objK[i].inUse=false;
    		   Model.objK[i+1].inUse=false;
    		   Model.objK[i+2].inUse=false;
       		   // The object goes first and the fixpoint second. kc is copied after the call
       		   // because the new link only exists at Model.lastLink once CreateLinkNormal_MF has
       		   // appended it.
       		   CreateLinkNormal_MF(o1,o2);
       		   Model.objK[Model.lastLink].kc=Model.objK[i].kc;
    	      }
    		}
    		else
    		if(Model.objK[i].class2==objectClass.OBJECT && Model.objK[i].class1==objectClass.FIXPOINT)
    		 {
    		  o1=Model.objK[i].obj1;
    		  o2=Model.objK[i].obj2;
    		  if((mode==1 && Model.objM[o2].objGroupNr==gNr) ||
    		     (mode==2 && Model.objM[o2].objGroupNr_S1==gNr)
    		    )
    		  {
    		   Model.objK[i].inUse=false;
    		   Model.objK[i+1].inUse=false;
    		   Model.objK[i+2].inUse=false;
       		   CreateLinkNormal_MF(o2,o1);
       		   Model.objK[Model.lastLink].kc=Model.objK[i].kc;
    	      }
    		}
    		break;
       }

// Pass 3 handles object-object triples where exactly one of the two objects is in the group. The
// inner negated tests exclude the case where both objects are in the group.
for(i=1;i<=(nEnd-2);i++)
	if(Model.objK[i].inUse && Model.objK[i+1].inUse && Model.objK[i+2].inUse)
	 if(Model.objK[i].lType==linkType.NORMAL && Model.objK[i+2].lType==linkType.TORSION)
	  switch(Model.objK[i+1].lType)
       {
    	case linkType.BEND           :
    	case linkType.BEND_X         :
    	case linkType.BEND_Z         :
    	case linkType.BEND_X_DYDZ    :
    	case linkType.BEND_X_DZDY    :
    	case linkType.BEND_Y_DXDZ    :
    	case linkType.BEND_Y_DZDX    :
    	case linkType.BEND_Z_DXDY    :
    	case linkType.BEND_Z_DYDX    :
    		if(Model.objK[i].class1==objectClass.OBJECT && Model.objK[i].class2==objectClass.OBJECT)
    		 {
    		  o1=Model.objK[i].obj1;
    		  o2=Model.objK[i].obj2;
    		  if((mode==1 && Model.objM[o1].objGroupNr==gNr) ||
    		     (mode==2 && Model.objM[o1].objGroupNr_S1==gNr)
    		    )
    		  {
    	       if(!((mode==1 && Model.objM[o2].objGroupNr==gNr) ||
    		        (mode==2 && Model.objM[o2].objGroupNr_S1==gNr)
    		       )
    		     )
    		    {
    		     // Coord fills both endpoints of link i. krm1 is passed when o1 is the in-group
    		     // object and krm2 when o2 is, so the new link is placed at the in-group object's
    		     // end.
    		     Model.objK[i].Coord(ref krm1,ref krm2);
    		     Model.objK[i].inUse=false;
    		     Model.objK[i+1].inUse=false;
    		     Model.objK[i+2].inUse=false;
       		     CreateLinkNormal_MMP(o1,o2,krm1);
       		     Model.objK[Model.lastLink].kc=Model.objK[i].kc;
    	        }
    	      }
    		  else
    		  if((mode==1 && Model.objM[o2].objGroupNr==gNr) ||
    		     (mode==2 && Model.objM[o2].objGroupNr_S1==gNr)
    		    )
    		  {
    	       if(!((mode==1 && Model.objM[o1].objGroupNr==gNr) ||
    		        (mode==2 && Model.objM[o1].objGroupNr_S1==gNr)
    		       )
    		     )
    		    {
    		     Model.objK[i].Coord(ref krm1,ref krm2);
    		     Model.objK[i].inUse=false;
    		     Model.objK[i+1].inUse=false;
    		     Model.objK[i+2].inUse=false;
       		     CreateLinkNormal_MMP(o1,o2,krm2);
       		     Model.objK[Model.lastLink].kc=Model.objK[i].kc;
    	        }
    	      }
    	     }
    		break;
       }

// After pass 3, every still-active object-object triple that passes the "either in group" test has
// both objects in the group. n counts only the triples replaced in this pass.
n=0;
for(i=1;i<=(nEnd-2);i++)
	if(Model.objK[i].inUse && Model.objK[i+1].inUse && Model.objK[i+2].inUse)
	 if(Model.objK[i].lType==linkType.NORMAL && Model.objK[i+2].lType==linkType.TORSION)
	  switch(Model.objK[i+1].lType)
       {
    	case linkType.BEND           :
    	case linkType.BEND_X         :
    	case linkType.BEND_Z         :
    	case linkType.BEND_X_DYDZ    :
    	case linkType.BEND_X_DZDY    :
    	case linkType.BEND_Y_DXDZ    :
    	case linkType.BEND_Y_DZDX    :
    	case linkType.BEND_Z_DXDY    :
    	case linkType.BEND_Z_DYDX    :
    		if(Model.objK[i].class1==objectClass.OBJECT && Model.objK[i].class2==objectClass.OBJECT)
    		 {
    		  o1=Model.objK[i].obj1;
    		  o2=Model.objK[i].obj2;
    	      // Both moduli are saved here and written back after CreateLinkNormal_Ctr120_CYL_CYL.
    	      // Any change that call makes to Emodul on the two objects is therefore undone.
    	      E1=Model.objM[o1].Emodul;
    	      E2=Model.objM[o2].Emodul;
    		  if((mode==1 && Model.objM[o1].objGroupNr==gNr) ||
    		     (mode==2 && Model.objM[o1].objGroupNr_S1==gNr) ||
    		     (mode==1 && Model.objM[o2].objGroupNr==gNr) ||
    		     (mode==2 && Model.objM[o2].objGroupNr_S1==gNr)
    		    )
    		  {
       		   CreateLinkNormal_Ctr120_CYL_CYL(o1,o2);
       		   // The helper's four newest links, at lastLink-3 to lastLink, share the original
       		   // stiffness 97/1/1/1 percent. For example, kc 1000 gives 970, 10, 10 and 10, which
       		   // sum back to 1000.
       		   Model.objK[Model.lastLink-3].kc=0.97*Model.objK[i].kc;
       		   Model.objK[Model.lastLink-2].kc=0.01*Model.objK[i].kc;
       		   Model.objK[Model.lastLink-1].kc=0.01*Model.objK[i].kc;
       		   Model.objK[Model.lastLink  ].kc=0.01*Model.objK[i].kc;
       		   Model.objK[i  ].inUse=false;
       		   Model.objK[i+1].inUse=false;
       		   Model.objK[i+2].inUse=false;
       		   n++;
       		   Model.objM[o1].Emodul=E1;
       		   Model.objM[o2].Emodul=E2;
    	      }
    		 }
    		break;
       }

// Pass 5 has no inUse test, so it also reaches triples already switched off. For object-object
// triples with exactly one object in the group, it clears only the bend and torsion links and
// leaves link i's flag as it was.
for(i=1;i<=(nEnd-2);i++)
	if(Model.objK[i].lType==linkType.NORMAL && Model.objK[i+2].lType==linkType.TORSION)
	  switch(Model.objK[i+1].lType)
      {
    	case linkType.BEND           :
    	case linkType.BEND_X         :
    	case linkType.BEND_Z         :
    	case linkType.BEND_X_DYDZ    :
    	case linkType.BEND_X_DZDY    :
    	case linkType.BEND_Y_DXDZ    :
    	case linkType.BEND_Y_DZDX    :
    	case linkType.BEND_Z_DXDY    :
    	case linkType.BEND_Z_DYDX    :
    		if(Model.objK[i].class1==objectClass.OBJECT && Model.objK[i].class2==objectClass.OBJECT)
    		 {
    		  o1=Model.objK[i].obj1;
    		  o2=Model.objK[i].obj2;
     		  // nc ends as 0, 1 or 2, the number of the pair's objects that belong to the group.
     		  nc=0;
    		  if((mode==1 && Model.objM[o1].objGroupNr==gNr) ||
    		     (mode==2 && Model.objM[o1].objGroupNr_S1==gNr)
    		    )
    		   nc++;
    		  if((mode==1 && Model.objM[o2].objGroupNr==gNr) ||
    		     (mode==2 && Model.objM[o2].objGroupNr_S1==gNr)
    		    )
    		   nc++;
    		  if(nc==1)
    		  {
    		   Model.objK[i+1].inUse=false;
    		   Model.objK[i+2].inUse=false;
    	      }
    		 }
    		break;
       }

// Rebuilds the tree views so the switched-off and appended links are shown.
ObjectTool.treeView1_setupLinkGroupStructure();  
ObjectTool.treeView1_setupLinkStructure();

// The summary dialog is suppressed during macro execution.
if(!Model.macroExecution)
 MessageBox.Show("number of replaced Link combinations: "+n.ToString(),"sonar",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);

 // The result is always true; the method has no failure path.
 return(true);
 }

 /// <summary>
 /// Switches off every bend or torsion link with index from idx1 to idx2 inclusive, without
 /// checking inUse or the list bounds. NORMAL and any other link types hit the default branch and
 /// are left unchanged.
 /// </summary>
 public void Transform_NBT_2_NORMAL_Idx(int idx1,int idx2)
 {
  for(int i=idx1;i<=idx2;i++)
  {
   switch(Model.objK[i].lType)
   {
    case linkType.BEND: break;
    case linkType.TORSION: break;
    case linkType.BEND_X: break;
    case linkType.BEND_Z: break;
    case linkType.BEND_X_DYDZ: break;
    case linkType.BEND_X_DZDY: break;
    case linkType.BEND_Y_DXDZ: break;
    case linkType.BEND_Y_DZDX: break;
    case linkType.BEND_Z_DXDY: break;
    case linkType.BEND_Z_DYDX: break;
    default: 
     continue;
	}
	Model.objK[i].inUse=false;
  }
 }

 /// <summary>
 /// Connects two cuboids with five normal links placed on the face of o1 that looks toward o2. The
 /// four corner links get stiffness kr and the face-centre link gets kc. It returns false, after a
 /// message box, if either object is not a cuboid or if o2 does not lie entirely on one side of o1.
 /// </summary>
 public bool CreateLinkNormal_CUB_CUB_5(
                                        int o1,
                                        int o2,
                                        double  kc,
                                        double  kr
                                       )
  {
ext3D  src;
ext3D  sr1,sr2,sr3,sr4;
ext3D  sl1,sl2,sl3,sl4;
ext3D  sb1,sb2,sb3,sb4;
ext3D  sk1,sk2,sk3,sk4;
int  rk;
ext3D  cr;
bool  objOK=false;
double  cu1x,cu1y,cu1z,cu2x,cu2y,cu2z;

		if( (Model.objM[o1].primType==primitiveType.CUBOID   ) &&
            (Model.objM[o2].primType==primitiveType.CUBOID   )
          )
        {objOK=true;}
        if(!objOK)
        { 
 	     MessageBox.Show("error: unimplemented case in function 'CreateLinkNormal_CUB_CUB()'\n"+
                         "(only cuboids are allowed in this function)"
                        );
	     return(false);
        }

cu1x=Model.objM[o1].primData.size.x;
cu1y=Model.objM[o1].primData.size.y;
cu1z=Model.objM[o1].primData.size.z;
cu2x=Model.objM[o2].primData.size.x;
cu2y=Model.objM[o2].primData.size.y;
cu2z=Model.objM[o2].primData.size.z;

		// These are the corners of o1's two surfaces s1 and s2, kept in o1's local frame.
		sr1=Model.objM[o1].primData.surface.s1.pt1;
		sr2=Model.objM[o1].primData.surface.s1.pt2;
		sr3=Model.objM[o1].primData.surface.s1.pt3;
		sr4=Model.objM[o1].primData.surface.s1.pt4;
		sl1=Model.objM[o1].primData.surface.s2.pt1;
		sl2=Model.objM[o1].primData.surface.s2.pt2;
		sl3=Model.objM[o1].primData.surface.s2.pt3;
		sl4=Model.objM[o1].primData.surface.s2.pt4;

		// These are the corners of o2's surfaces s1 and s2, still in o2's local frame until they
		// are transformed below.
		sb1=Model.objM[o2].primData.surface.s1.pt1;
		sb2=Model.objM[o2].primData.surface.s1.pt2;
		sb3=Model.objM[o2].primData.surface.s1.pt3;
		sb4=Model.objM[o2].primData.surface.s1.pt4;
		sk1=Model.objM[o2].primData.surface.s2.pt1;
		sk2=Model.objM[o2].primData.surface.s2.pt2;
		sk3=Model.objM[o2].primData.surface.s2.pt3;
		sk4=Model.objM[o2].primData.surface.s2.pt4;

		// Each o2 corner is rotated into world orientation by o2's RT, shifted by the difference
		// of the base points, and then rotated back by o1's RT_INV. The result is the corner's
		// position in o1's local frame.
		sb1=Model.objM[o2].RT.TransformCoord(sb1);
        sb1.x=sb1.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
        sb1.y=sb1.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
        sb1.z=sb1.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
		sb1=Model.objM[o1].RT_INV.TransformCoord(sb1);
		sb2=Model.objM[o2].RT.TransformCoord(sb2);
        sb2.x=sb2.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
        sb2.y=sb2.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
        sb2.z=sb2.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
		sb2=Model.objM[o1].RT_INV.TransformCoord(sb2);
		sb3=Model.objM[o2].RT.TransformCoord(sb3);
        sb3.x=sb3.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
        sb3.y=sb3.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
        sb3.z=sb3.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
		sb3=Model.objM[o1].RT_INV.TransformCoord(sb3);
		sb4=Model.objM[o2].RT.TransformCoord(sb4);
        sb4.x=sb4.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
        sb4.y=sb4.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
        sb4.z=sb4.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
		sb4=Model.objM[o1].RT_INV.TransformCoord(sb4);
		sk1=Model.objM[o2].RT.TransformCoord(sk1);
        sk1.x=sk1.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
        sk1.y=sk1.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
        sk1.z=sk1.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
		sk1=Model.objM[o1].RT_INV.TransformCoord(sk1);
		sk2=Model.objM[o2].RT.TransformCoord(sk2);
        sk2.x=sk2.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
        sk2.y=sk2.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
        sk2.z=sk2.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
		sk2=Model.objM[o1].RT_INV.TransformCoord(sk2);
		sk3=Model.objM[o2].RT.TransformCoord(sk3);
        sk3.x=sk3.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
        sk3.y=sk3.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
        sk3.z=sk3.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
		sk3=Model.objM[o1].RT_INV.TransformCoord(sk3);
		sk4=Model.objM[o2].RT.TransformCoord(sk4);
        sk4.x=sk4.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
        sk4.y=sk4.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
        sk4.z=sk4.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
		sk4=Model.objM[o1].RT_INV.TransformCoord(sk4);

bool ok;
int rkm=0;

		// All eight o2 corners must lie strictly on one side of one of o1's local axis planes. The
		// sides are tested in the order +x, -x, +y, -y, +z, -z, and the first match fixes rkm. For
		// example, if every corner has x>0, rkm becomes 4.
		ok=false;
		if(sb1.x>0.0 && sb2.x>0.0 && sb3.x>0.0 && sb4.x>0.0 &&
		   sk1.x>0.0 && sk2.x>0.0 && sk3.x>0.0 && sk4.x>0.0    )
		{ok=true; rkm=4;}
		if(!ok)
		if(sb1.x<0.0 && sb2.x<0.0 && sb3.x<0.0 && sb4.x<0.0 &&
		   sk1.x<0.0 && sk2.x<0.0 && sk3.x<0.0 && sk4.x<0.0    )
		{ok=true; rkm=3;}
		if(!ok)
		if(sb1.y>0.0 && sb2.y>0.0 && sb3.y>0.0 && sb4.y>0.0 &&
		   sk1.y>0.0 && sk2.y>0.0 && sk3.y>0.0 && sk4.y>0.0    )
		{ok=true; rkm=5;}
		if(!ok)
		if(sb1.y<0.0 && sb2.y<0.0 && sb3.y<0.0 && sb4.y<0.0 &&
		   sk1.y<0.0 && sk2.y<0.0 && sk3.y<0.0 && sk4.y<0.0    )
		{ok=true; rkm=6;}
		if(!ok)
		if(sb1.z>0.0 && sb2.z>0.0 && sb3.z>0.0 && sb4.z>0.0 &&
		   sk1.z>0.0 && sk2.z>0.0 && sk3.z>0.0 && sk4.z>0.0    )
		{ok=true; rkm=1;}
		if(!ok)
		if(sb1.z<0.0 && sb2.z<0.0 && sb3.z<0.0 && sb4.z<0.0 &&
		   sk1.z<0.0 && sk2.z<0.0 && sk3.z<0.0 && sk4.z<0.0    )
		{ok=true; rkm=2;}
		// This branch is reached when o2's corners straddle a plane, or any corner lies exactly on
		// one (a coordinate of 0.0), for all three axes.
		if(!ok)
		{
		 MessageBox.Show("error: unallowed relative position while connecting two cuboids "
		                 ,"sonar"
                         ,MessageBoxButtons.OK
                         ,MessageBoxIcon.Error
                        );
	     return(false);
        }

		rk=rkm;

		// Picks the four o1 corners of the face on o2's side, reusing sb1..sb4 to hold them. Cases
		// 1 and 2 take all of surface s1 or s2, while cases 3 to 6 take two corners from each
		// surface.
		switch(rk)
		{
		case 1:
			sb1=sr1;sb2=sr2;sb3=sr3;sb4=sr4;
			break;
		case 2:
			sb1=sl1;sb2=sl2;sb3=sl3;sb4=sl4;
			break;
		case 3:
			sb1=sr2;sb2=sr3;sb3=sl1;sb4=sl4;
			break;
		case 4:
			sb1=sr1;sb2=sr4;sb3=sl2;sb4=sl3;
			break;
		case 5:
			sb1=sr1;sb2=sr2;sb3=sl1;sb4=sl2;
			break;
		case 6:
			sb1=sr3;sb2=sr4;sb3=sl3;sb4=sl4;
			break;
		}

		// Each chosen corner is turned into a world point by rotating it with o1's RT and adding
		// o1's base point. A link is then created there.
		src=Model.objM[o1].RT.TransformCoord(sb1);
		src.x=src.x+Model.objM[o1].bPt.x;
		src.y=src.y+Model.objM[o1].bPt.y;
		src.z=src.z+Model.objM[o1].bPt.z;
		CreateLinkNormal_MMP(o1,o2,src);
		Model.objK[Model.lastLink].kc=kr;

		src=Model.objM[o1].RT.TransformCoord(sb2);
		src.x=src.x+Model.objM[o1].bPt.x;
		src.y=src.y+Model.objM[o1].bPt.y;
		src.z=src.z+Model.objM[o1].bPt.z;
		CreateLinkNormal_MMP(o1,o2,src);
		Model.objK[Model.lastLink].kc=kr;

		src=Model.objM[o1].RT.TransformCoord(sb3);
		src.x=src.x+Model.objM[o1].bPt.x;
		src.y=src.y+Model.objM[o1].bPt.y;
		src.z=src.z+Model.objM[o1].bPt.z;
		CreateLinkNormal_MMP(o1,o2,src);
		Model.objK[Model.lastLink].kc=kr;

		src=Model.objM[o1].RT.TransformCoord(sb4);
		src.x=src.x+Model.objM[o1].bPt.x;
		src.y=src.y+Model.objM[o1].bPt.y;
		src.z=src.z+Model.objM[o1].bPt.z;
		CreateLinkNormal_MMP(o1,o2,src);
		Model.objK[Model.lastLink].kc=kr;

		// The face centre is the mean of the four local corners. For example, corners (±1, ±1, 2)
		// give cr = (0, 0, 2).
		cr.x=0.25*(sb1.x+sb2.x+sb3.x+sb4.x);
		cr.y=0.25*(sb1.y+sb2.y+sb3.y+sb4.y);
		cr.z=0.25*(sb1.z+sb2.z+sb3.z+sb4.z);
		cr.inUse=true;
		src=Model.objM[o1].RT.TransformCoord(cr);
		src.x=src.x+Model.objM[o1].bPt.x;
		src.y=src.y+Model.objM[o1].bPt.y;
		src.z=src.z+Model.objM[o1].bPt.z;

		CreateLinkNormal_MMP(o1,o2,src);
		Model.objK[Model.lastLink].kc=kc;

return(true);
 }

 /// <summary>
 /// Appends one MATHEMATICAL spring link of type springType between objects o1 and o2. p1 and p2
 /// are world points that become the spring's anchor points on each object. The values n, D, d, L0,
 /// Ln, F0, Fn and cS are stored unchanged on the new link. The result is always true.
 /// </summary>
 public bool createHelicalSpring_mathematical(
              int  o1,
              ext3D  p1,
              int  o2,
              ext3D  p2,
              linkType  springType,
              int    n,
              double  D,
              double  d,
              double  L0,
              double  Ln,
              double  F0,
              double  Fn,
              double  cS
             )
{
int  rk;
ext3D  kr1;
ext3D  kr2;

// The new link gets the next linkID and becomes Model.lastLink, which callers use to address it
// afterwards.
Model.objK.Add(new Link(Model.linkID=Model.linkID+1));
Model.lastLink=Model.objK.Count-1;

// ClearRecord runs first, so the fields set below are not overwritten by the reset.
Model.objK[Model.lastLink].ClearRecord();

Model.objK[Model.lastLink].inUse=true;
Model.objK[Model.lastLink].lType=springType;
Model.objK[Model.lastLink].utilization=linkUtilization.MATHEMATICAL;
Model.objK[Model.lastLink].fct=linkFunction.NO_FUNCTION;

Model.objK[Model.lastLink].wind=n;
Model.objK[Model.lastLink].dist_abs=D;
Model.objK[Model.lastLink].diam=d;
 
Model.objK[Model.lastLink].strain_0=L0;
Model.objK[Model.lastLink].strain_max=Ln;
Model.objK[Model.lastLink].strength_0=F0;
Model.objK[Model.lastLink].strength_max=Fn;
Model.objK[Model.lastLink].kc=cS;

Model.objK[Model.lastLink].name="math. spring";

Model.objK[Model.lastLink].obj1=o1;
Model.objK[Model.lastLink].obj2=o2;
Model.objK[Model.lastLink].class1=objectClass.OBJECT;
Model.objK[Model.lastLink].class2=objectClass.OBJECT;
Model.objK[Model.lastLink].dc=0.1;
 
Model.objK[Model.lastLink].selected=false;
 
Model.objK[Model.lastLink].inUse=true;
Model.objK[Model.lastLink].matModel=materialModel.MATMODEL_002_LINEAR_ELASTIC;
Model.objK[Model.lastLink].yldModel=yieldModel.YIELDMODEL_000_NO_YIELD;

// Converts p1 to o1's local frame by subtracting o1's base point and applying o1's RT_INV. This is
// the inverse of the local-to-world step used in CreateLinkNormal_CUB_CUB_5.
kr1.x=p1.x-Model.objM[o1].bPt.x;
kr1.y=p1.y-Model.objM[o1].bPt.y;
kr1.z=p1.z-Model.objM[o1].bPt.z;
kr1.inUse=true;
ext3D krm1=Model.objM[o1].RT_INV.TransformCoord(kr1);

 kr2.x=p2.x-Model.objM[o2].bPt.x;
 kr2.y=p2.y-Model.objM[o2].bPt.y;
 kr2.z=p2.z-Model.objM[o2].bPt.z;
 kr2.inUse=true;
 ext3D krm2=Model.objM[o2].RT_INV.TransformCoord(kr2);

// nk is incremented before it is used as an index, so an object with nk 0 stores its first anchor
// point in kPt[1]. link1 and link2 record these slot numbers on the spring.
Model.objM[o1].nk=Model.objM[o1].nk+1;
rk=Model.objM[o1].nk;
Model.objK[Model.lastLink].link1=rk;
Model.objM[o1].kPt[rk].x=krm1.x;
Model.objM[o1].kPt[rk].y=krm1.y;
Model.objM[o1].kPt[rk].z=krm1.z;
Model.objM[o1].kPt[rk].inUse=true;

Model.objM[o2].nk=Model.objM[o2].nk+1;
rk=Model.objM[o2].nk;
Model.objK[Model.lastLink].link2=rk;
Model.objM[o2].kPt[rk].x=krm2.x;
Model.objM[o2].kPt[rk].y=krm2.y;
Model.objM[o2].kPt[rk].z=krm2.z;
Model.objM[o2].kPt[rk].inUse=true;

// The tree views are refreshed only when the object tool is active.
if(ObjectTool.Active)   
 {
  ObjectTool.treeView1_setupLinkStructure();
  ObjectTool.treeView1_setupObjectStructure();
  ObjectTool.treeView1_setupPhysSpringStructure();
  ObjectTool.treeView1_setupMathSpringStructure();
 }

return(true);
}

}

}
