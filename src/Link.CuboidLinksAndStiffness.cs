/*
 * Part of the Link class: it sets link spring stiffness from an elastic modulus and object
 * geometry, moves the link points of cylinder pairs in a supergroup to change bending stiffness,
 * creates normal links between cuboid and tube-segment objects, marks the links inside a group as
 * unlimited in strength, and counts parallel links between one object pair. Every method reads or
 * writes the shared model arrays Model.objM (objects) and Model.objK (links), walked by index from
 * 1 up to Model.lastLink. When links are created, each CreateLinkNormal_MMP call is followed at
 * once by a write of kc on Model.objK[Model.lastLink], so that call order must be kept. Stiffness
 * values follow the form E*A/L, split evenly over parallel links.
 */
using System;
using System.Xml.Serialization;
using sonar;
using System.Windows.Forms;


namespace sonar {
public partial class Link{

/// <summary>
/// Sets this link's kc from E, but only for an in-use normal link between two MICROBE objects that
/// are both cylinders; in every other case kc is left as it was. Example: E=1000, r1=r2=1, both
/// heights 4, fac=1 gives d=1, A=π, L=4 and kc≈785.4.
/// </summary>
public void setEmodul(double E, double fac){
  // A factor of zero is taken to mean "no scaling", so it is replaced by 1 instead of zeroing kc.
  if(fac==0.0) fac = 1.0;

  if(inUse && (lType == linkType.NORMAL)){
	int n1, n2;
	int cl1 = (int)class1;
	int cl2 = (int)class2;
	if((cl1==(int)objectClass.OBJECT)&&(cl2==(int)objectClass.OBJECT)){
	  n1 = obj1; n2=obj2;
	  if((Model.objM[n1].objType == objectType.MICROBE) &&
         (Model.objM[n2].objType == objectType.MICROBE) ){
	     // E is written to both objects before the primitive types are checked, so an
	     // unimplemented pair still gets the new Emodul while kc stays unchanged.
	     Model.objM[n1].Emodul = E;
	     Model.objM[n2].Emodul = E;
         double L1, L2, L;
         double d1, d2, d, r1, r2, A;
         primitiveType pt1 = Model.objM[n1].primType;
         switch(pt1){
         case primitiveType.CYLINDER:
           primitiveType pt2 = Model.objM[n2].primType;
           switch(pt2){
           case primitiveType.CYLINDER:
             // Cylinder length is the z distance between basis and top points in local
             // coordinates; Abs keeps it positive if top lies below basis. Zero lengths make L
             // zero, and double division then yields an infinite kc.
             L1 = System.Math.Abs(Model.objM[n1].primData.topPt.z - Model.objM[n1].primData.basisPt.z);
             L2 = System.Math.Abs(Model.objM[n2].primData.topPt.z - Model.objM[n2].primData.basisPt.z);
             L = 0.5*(L1+L2);
             r1 = Model.objM[n1].primData.radius;
             r2 = Model.objM[n2].primData.radius;
             // d is the mean of the two radii, not a diameter, so A is the area of a circle with
             // that mean radius.
             d = 0.5*(r1+r2);
             A = d*d*System.Math.PI;
             kc = fac*E*A/L; //P = A*E (A...cross section area; E...E-modulus)
             break;
           default:
             MessageBox.Show("error: unimplemented case in function 'setEmodul()'");
             break;
           }
           break;
         default:
            MessageBox.Show("error: unimplemented case in function 'setEmodul()'");
           break;
         } //end switch
      }//endif
    }//endif
  }//endif
}//end setEmodul()



//===============================================================
//ChangeBendingStiffness_NNNN_SuperGroup():
//  This function is used to change the bending stiffness for the links between all cylinder microbes
//  in a super group ('superGrNr'). Function returns 'true' if ok (else 'false'):
//  'superGrNr':    must be >0.
//  'fac':          the link points of both objects are moved relative to the fibre centre by this factor.

public bool ChangeBendingStiffness_NNNN_SuperGroup(int superGrNr, double fac){
  // Returns false only when there are no microbes or no links; otherwise it returns true even if
  // no link matched.
  if(Model.lastMicrobe <= 0) return false;
  if(Model.lastLink <= 0) return false;

  int i, o1, o2;
  ext3D qc, xC, vC;
  ext3D A3, B3, C2, S3;
  ext3D KPt1, KPt2;
  int ll1, ll2;

  for(i=1; i<=Model.lastLink; i++){
    if( (Model.objK[i].lType==linkType.NORMAL)
      &&(Model.objK[i].class1==objectClass.OBJECT)
      &&(Model.objK[i].class2==objectClass.OBJECT)
      ){
      // Both points are reset each pass and marked in use because they are passed by ref to Coord
      // below and must be definitely assigned.
      KPt1.x = 0.0; KPt1.y = 0.0; KPt1.z = 0.0;
      KPt2.x = 0.0; KPt2.y = 0.0; KPt2.z = 0.0;
      KPt1.inUse = true; KPt2.inUse = true;

      o1 = Model.objK[i].obj1;
      o2 = Model.objK[i].obj2;

      // Only normal OBJECT-OBJECT links whose two objects are both cylinders and both in superGrNr
      // are changed; superGrNr itself is not checked against zero here.
      if( (Model.objM[o1].objGroupNr_S1 == superGrNr) &&
          (Model.objM[o2].objGroupNr_S1 == superGrNr) &&
          (Model.objM[o1].primType == primitiveType.CYLINDER) &&
          (Model.objM[o2].primType == primitiveType.CYLINDER) ){
        // Die Achsen von Objekt 2 werden im Koordinatensystem von Objekt 1 berechnet
        A3 = Model.objM[o2].primData.basisPt;
        // Each end point of o2 is rotated by o2's RT, shifted by the difference of the two bPt
        // positions, then rotated back by o1's RT_INV, so it ends up in o1's local frame.
        A3 = Model.objM[o2].RT.TransformCoord(A3);
        A3.x = A3.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
        A3.y = A3.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
        A3.z = A3.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
        A3 = Model.objM[o1].RT_INV.TransformCoord(A3);
        B3 = Model.objM[o2].primData.topPt;
        B3 = Model.objM[o2].RT.TransformCoord(B3);
        B3.x = B3.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
        B3.y = B3.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
        B3.z = B3.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
        // With both o2 axis ends in o1's frame, the end with the smaller |z| becomes vC; the sign
        // of its z then picks o1's top or basis point as xC, and S3 is the midpoint of xC and vC.
        B3 = Model.objM[o1].RT_INV.TransformCoord(B3);
        //'.... die Molekel-Achsenrichtung, die priorität geniesst, festlegen ...'
    		if(System.Math.Abs(A3.z) < System.Math.Abs(B3.z)) vC = A3;
    		else vC = B3;
        //'... die jeweils andere Achsen-Spalte von Molekel 1 (bzw.Obj1) wählen ...'
    		if(vC.z > 0.0) xC = Model.objM[o1].primData.topPt;
    		else           xC = Model.objM[o1].primData.basisPt;
        //'... und die Faser (0.5*(xC+vC), lokales Koord.System[1]) in KD eintragen...'
    		S3.x = 0.5*(xC.x + vC.x);
    		S3.y = 0.5*(xC.y + vC.y);
    		S3.z = 0.5*(xC.z + vC.z);
    		// S3 is marked in use before the transform, like the other points built field by
    		// field.
    		S3.inUse = true;
    		// S3 is taken from o1's local frame to world coordinates: rotate by RT, then add o1's
    		// bPt.
    		S3 = Model.objM[o1].RT.TransformCoord(S3);
    		S3.x = S3.x + Model.objM[o1].bPt.x;
    		S3.y = S3.y + Model.objM[o1].bPt.y;
    		S3.z = S3.z + Model.objM[o1].bPt.z;
    		// Den Angriffspunkts des Kraftepaares definieren (lokales KOS1)
    		Model.objK[i].Coord(ref KPt1, ref KPt2);
    		// link1 and link2 are used as slot indices into the kPt arrays of o1 and o2
    		// respectively.
    		ll1 = Model.objK[i].link1;
    		ll2 = Model.objK[i].link2;
    		// Each link point is moved along its line from the fibre centre S3: new = S3 +
    		// fac*(old - S3). Example: S3=(0,0,0), KPt1=(2,0,1), fac=1.5 gives (3,0,1.5); fac=1
    		// leaves it in place, fac<1 pulls it inward. vC is reused to hold the second point.
    		qc.x=S3.x+fac*(KPt1.x-S3.x); qc.y=S3.y+fac*(KPt1.y-S3.y); qc.z=S3.z+fac*(KPt1.z-S3.z);
    		vC.x=S3.x+fac*(KPt2.x-S3.x); vC.y=S3.y+fac*(KPt2.y-S3.y); vC.z=S3.z+fac*(KPt2.z-S3.z);
    		// The code subtracts S3 from KPt1 and KPt2, treating them as world coordinates; the
    		// moved point is now brought back into o1's local frame (subtract bPt, then RT_INV)
    		// before it is stored.
    		C2.x = qc.x - Model.objM[o1].bPt.x;
    		C2.y = qc.y - Model.objM[o1].bPt.y;
    		C2.z = qc.z - Model.objM[o1].bPt.z;
    		C2.inUse = true;
    		A3 = Model.objM[o1].RT_INV.TransformCoord(C2);
            Model.objM[o1].kPt[ll1] = A3;
    		// Same conversion for the second point, but in o2's frame, since kPt[ll2] belongs to
    		// o2.
    		B3.x = vC.x - Model.objM[o2].bPt.x;
    		B3.y = vC.y - Model.objM[o2].bPt.y;
    		B3.z = vC.z - Model.objM[o2].bPt.z;
    		B3.inUse = true;
    		A3 = Model.objM[o2].RT_INV.TransformCoord(B3);
    		Model.objM[o2].kPt[ll2] = A3;
      } //endif
    } //endif
  }//endfor
return true;
}//end func. ChangeBendingStiffness_NNNN_SuperGroup()



private int index(){
  // Position of this link in Model.objK; a miss (-1) is returned as 0, a slot the 1-based loops in
  // this class never visit.
  int p = Model.objK.IndexOf(this);
  if(p < 0) p = 0;
  return p;
}


//CreateLinkNormal_OBJ_OBJ(): creates the normal links between two objects (cuboids or tube segments)
// with project-specific link parameters

public bool CreateLinkNormal_OBJ_OBJ(
  int o1, int o2, coordDirection dir, double E)
{
  // The project-specific warning appears only while msgDone is false; setting it stops repeats on
  // later calls.
  if(!msgDone){
    MessageBox.Show("Links (OBJ-OBJ) are set project-specific (Northgate Depot, Blech = 6mm)", "sonar",MessageBoxButtons.OK, MessageBoxIcon.Warning);
    msgDone = true;
  }

  double par1, par2;
  // Dispatch on both primitive types: cuboid-first pairs use par1=0.83, par2=0.1, and
  // tube-segment-first pairs use 0.55 and 0.068. Any other combination shows a message and returns
  // false.
  primitiveType pt = Model.objM[o1].primType;
  switch(pt){
  case primitiveType.CUBOID:
    primitiveType pt2 = Model.objM[o2].primType;
    switch(pt2){
    case primitiveType.CUBOID:
        par1 = 0.83;
        par2 = 0.1;
        CreateLinkNormal_CUB_CUB_5(o1, o2, par1, par2);
      break; //end case CUBOID-CUBOID

    case primitiveType.TUBE_SEGMENT:
        par1 = 0.83;
        par2 = 0.1;
        CreateLinkNormal_CUB_TSG_5(o1, o2, par1, par2);
        break; //end case CUBOID-TUBE_SEGMENT
      default:
        MessageBox.Show("error: unimplemented case in function 'CreateLinkNormal_OBJ_OBJ()");
        return false;
      }

    break;
  //......................................................................................
  case primitiveType.TUBE_SEGMENT:
    switch(Model.objM[o2].primType){
    case primitiveType.CUBOID:
      //swapped objects: the cuboid is passed first
        par1 = 0.55;
        par2 = 0.068;

      CreateLinkNormal_CUB_TSG_5(o2, o1, par1, par2);
      break;

     case primitiveType.TUBE_SEGMENT:
        par1 = 0.55;
        par2 = 0.068;
       CreateLinkNormal_TSG_TSG_5(o1, o2, par1, par2);
       break;

      default:
        MessageBox.Show("error: unimplemented case in function 'CreateLinkNormal_OBJ_OBJ()");
        return false;
      }
    break;
  //......................................................................................
  default:
    MessageBox.Show("error: unimplemented case in function 'CreateLinkNormal_OBJ_OBJ()");
    return false;
  }//end switch()
// Returns true once a helper was called; the helpers' own results are not checked.
return true;
}//end Func. CreateLinkNormal_OBJ_OBJ()



//function CreateLinkNormal_CUB_CUB(): creates flexible link for 'dir' (X, Z) between two cuboids (o1, o2)
public bool CreateLinkNormal_CUB_CUB(int o1, int o2, coordDirection dir, double E){
    // Creates four parallel links between two cuboids: o2's corners are brought into o1's frame,
    // the face of o2 nearest o1 along dir is chosen, each link point is the midpoint of an o2
    // corner and an o1 corner, and each link gets a quarter of the total stiffness.
    ext3D pc1, pc2, pc3, pc4;
    ext3D pm1, pm2, pm3, pm4;
    ext3D pp1, pp2, pp3, pp4;
    ext3D lPt, t5, t6, t7, t8;
    double dist1;
    double distP, distM;
    double LA, LenA, x;
    bool cuboids = false;

//=================================================
    if((Model.objM[o1].primType == primitiveType.CUBOID)&&
       (Model.objM[o2].primType == primitiveType.CUBOID))
      cuboids = true;

    // Either object not being a cuboid ends the call with a message and no links.
    if(!cuboids){
      System.Windows.Forms.MessageBox.Show("error: unimplemented case in function 'CreateLinkNormal_CUB_CUB()'\n"+
         "(only cuboids are allowed in this function)");
      return false;
    }

//=================================================

    double Bx1 = Model.objM[o1].primData.size.x;
    // Only o1's y size is read, so the cross-section comes from o1 alone.
    double By1 = Model.objM[o1].primData.size.y;
    double Bz1 = Model.objM[o1].primData.size.z;
    double Bx2 = Model.objM[o2].primData.size.x;
    double Bz2 = Model.objM[o2].primData.size.z;

    // Total stiffness x = E*A/L, with A the area of o1's face across dir and L the mean of both
    // sizes along dir. Example for dir_X: Bz1=2, By1=1, Bx1=4, Bx2=2, E=300 gives A=2, L=3, x=200,
    // so each of the four links gets 50.
    switch(dir){
      case coordDirection.dir_X: LA = Bz1*By1;  LenA = 0.5*((Bx1+Bx2)); x = E*LA/LenA; break;
      case coordDirection.dir_Z: LA = Bx1*By1;  LenA = 0.5*((Bz1+Bz2)); x = E*LA/LenA; break;
    default:
      x=0.0;
      break;
    }

    // cuboid 1
    pc1 = Model.objM[o1].primData.surface.s1.pt1;
    // The eight points of each cuboid come from its surfaces s1 and s2, four each; they are
    // treated as local coordinates, since they are later passed through RT.
    pc2 = Model.objM[o1].primData.surface.s1.pt2;
    pc3 = Model.objM[o1].primData.surface.s1.pt3;
    pc4 = Model.objM[o1].primData.surface.s1.pt4;

    pm1 = Model.objM[o1].primData.surface.s2.pt1;
    pm2 = Model.objM[o1].primData.surface.s2.pt2;
    pm3 = Model.objM[o1].primData.surface.s2.pt3;
    pm4 = Model.objM[o1].primData.surface.s2.pt4;

    // cuboid 2
    pp1 = Model.objM[o2].primData.surface.s1.pt1;
    pp2 = Model.objM[o2].primData.surface.s1.pt2;
    pp3 = Model.objM[o2].primData.surface.s1.pt3;
    pp4 = Model.objM[o2].primData.surface.s1.pt4;

    t5 = Model.objM[o2].primData.surface.s2.pt1;
    t6 = Model.objM[o2].primData.surface.s2.pt2;
    t7 = Model.objM[o2].primData.surface.s2.pt3;
    t8 = Model.objM[o2].primData.surface.s2.pt4;

    // Cuboid 2 in das  Koordinaten-Syst. von Cuboid 1 Transformieren
    pp1 = Model.objM[o2].RT.TransformCoord(pp1);
    // Each of o2's eight points goes through the same chain: rotate by o2's RT, shift by o2's bPt
    // minus o1's bPt, rotate by o1's RT_INV. All sums and midpoints below are then taken in o1's
    // local frame.
    pp1.x=pp1.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
    pp1.y=pp1.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
    pp1.z=pp1.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
    pp1 = Model.objM[o1].RT_INV.TransformCoord(pp1);

    pp2 = Model.objM[o2].RT.TransformCoord(pp2);
    pp2.x=pp2.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
    pp2.y=pp2.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
    pp2.z=pp2.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
    pp2 = Model.objM[o1].RT_INV.TransformCoord(pp2);

    pp3 = Model.objM[o2].RT.TransformCoord(pp3);
    pp3.x=pp3.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
    pp3.y=pp3.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
    pp3.z=pp3.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
    pp3 = Model.objM[o1].RT_INV.TransformCoord(pp3);

    pp4 = Model.objM[o2].RT.TransformCoord(pp4);
    pp4.x=pp4.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
    pp4.y=pp4.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
    pp4.z=pp4.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
    pp4 = Model.objM[o1].RT_INV.TransformCoord(pp4);

    t5 = Model.objM[o2].RT.TransformCoord(t5);
    t5.x=t5.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
    t5.y=t5.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
    t5.z=t5.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
    t5 = Model.objM[o1].RT_INV.TransformCoord(t5);

    t6 = Model.objM[o2].RT.TransformCoord(t6);
    t6.x=t6.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
    t6.y=t6.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
    t6.z=t6.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
    t6 = Model.objM[o1].RT_INV.TransformCoord(t6);

    t7 = Model.objM[o2].RT.TransformCoord(t7);
    t7.x=t7.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
    t7.y=t7.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
    t7.z=t7.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
    t7 = Model.objM[o1].RT_INV.TransformCoord(t7);

    t8 = Model.objM[o2].RT.TransformCoord(t8);
    t8.x=t8.x+Model.objM[o2].bPt.x-Model.objM[o1].bPt.x;
    t8.y=t8.y+Model.objM[o2].bPt.y-Model.objM[o1].bPt.y;
    t8.z=t8.z+Model.objM[o2].bPt.z-Model.objM[o1].bPt.z;
    t8 = Model.objM[o1].RT_INV.TransformCoord(t8);

    switch(dir){
      case coordDirection.dir_Y:
      case coordDirection.allDir:
        // dir_Y and allDir are refused here with a message, before any link is created.
        System.Windows.Forms.MessageBox.Show("error: unimplemented docking direction in function 'CreateLinkNormal_CUB_CUB()'\n"+
          "(only 'dir_X' and 'dir_Z' are implemented in this function so far)");
        return false; //end case
      case coordDirection.dir_X:
        // dtot is eight times the mean x of o2's corners, so its sign tells on which side of o1
        // along x the cuboid o2 lies.
        double dtot = pp1.x+pp2.x+pp3.x+pp4.x+t5.x+t6.x+t7.x+t8.x;
        // distP and distM sum x over two sets of four o2 corners; the comparisons below choose the
        // set with the larger sum when o2 is on the negative side, and the smaller sum otherwise.
        // Ties fall to the "minus" branch in both cases.
        distP=pp1.x+pp4.x+t7.x+t6.x;
        distM=pp2.x+pp3.x+t8.x+t5.x;
        if(dtot < 0.0){ //is "+" approaching...
            if(distP > distM){ //plus side(s) is "better"
              // Midpoint of an o2 corner and an o1 corner in o1's frame, turned into world
              // coordinates with o1's RT and bPt before it is passed to CreateLinkNormal_MMP.
              lPt.x = 0.5*(pp1.x+pc2.x); lPt.y = 0.5*(pp1.y+pc2.y); lPt.z = 0.5*(pp1.z+pc2.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              // The new link is read as Model.objK[Model.lastLink], so kc must be set right after
              // each creation call; 0.25*x makes the four parallel springs add up to x.
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

              lPt.x = 0.5*(pp4.x+pc3.x); lPt.y = 0.5*(pp4.y+pc3.y); lPt.z = 0.5*(pp4.z+pc3.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

              lPt.x = 0.5*(t7.x+pm4.x); lPt.y = 0.5*(t7.y+pm4.y); lPt.z = 0.5*(t7.z+pm4.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

              lPt.x = 0.5*(t6.x+pm1.x); lPt.y = 0.5*(t6.y+pm1.y); lPt.z = 0.5*(t6.z+pm1.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

            }
            else{ //minus side(s) is "better"
              lPt.x = 0.5*(pp3.x+pc2.x); lPt.y = 0.5*(pp3.y+pc2.y); lPt.z = 0.5*(pp3.z+pc2.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

              lPt.x = 0.5*(pp2.x+pc3.x); lPt.y = 0.5*(pp2.y+pc3.y); lPt.z = 0.5*(pp2.z+pc3.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

              lPt.x = 0.5*(t5.x+pm4.x); lPt.y = 0.5*(t5.y+pm4.y); lPt.z = 0.5*(t5.z+pm4.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

              lPt.x = 0.5*(t8.x+pm1.x); lPt.y = 0.5*(t8.y+pm1.y); lPt.z = 0.5*(t8.z+pm1.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;
            }
        }
        else{ //"-" approaching
          // dtot of exactly zero lands in this branch.
          if(distM < distP){ //plus side(s) is "better"
              lPt.x = 0.5*(pp2.x+pc1.x); lPt.y = 0.5*(pp2.y+pc1.y); lPt.z = 0.5*(pp2.z+pc1.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

              lPt.x = 0.5*(pp3.x+pc4.x); lPt.y = 0.5*(pp3.y+pc4.y); lPt.z = 0.5*(pp3.z+pc4.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

              lPt.x = 0.5*(t8.x+pm3.x); lPt.y = 0.5*(t8.y+pm3.y); lPt.z = 0.5*(t8.z+pm3.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

              lPt.x = 0.5*(t5.x+pm2.x); lPt.y = 0.5*(t5.y+pm2.y); lPt.z = 0.5*(t5.z+pm2.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;
          }
          else{ //minus side(s) is "better"
              lPt.x = 0.5*(pp4.x+pc1.x); lPt.y = 0.5*(pp4.y+pc1.y); lPt.z = 0.5*(pp4.z+pc1.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

              lPt.x = 0.5*(pp1.x+pc4.x); lPt.y = 0.5*(pp1.y+pc4.y); lPt.z = 0.5*(pp1.z+pc4.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

              lPt.x = 0.5*(t6.x+pm3.x); lPt.y = 0.5*(t6.y+pm3.y); lPt.z = 0.5*(t6.z+pm3.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

              lPt.x = 0.5*(t7.x+pm2.x); lPt.y = 0.5*(t7.y+pm2.y); lPt.z = 0.5*(t7.z+pm2.z); lPt.inUse = true;
              lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
              CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;
          }
        }   //end case dir_X
        break;
      case coordDirection.dir_Z:
        // The z sum of o2's corners decides the side: negative pairs o2's s1 corners (pp) with
        // o1's s2 corners (pm); otherwise o2's s2 corners (t) pair with o1's s1 corners (pc).
        dist1 = pp1.z+pp2.z+pp3.z+pp4.z+t5.z+t6.z+t7.z+t8.z;
        if(dist1 < 0.0){
          lPt.x = 0.5*(pp1.x+pm2.x); lPt.y = 0.5*(pp1.y+pm2.y); lPt.z = 0.5*(pp1.z+pm2.z); lPt.inUse = true;
          lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
          CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

          lPt.x = 0.5*(pp2.x+pm1.x); lPt.y = 0.5*(pp2.y+pm1.y); lPt.z = 0.5*(pp2.z+pm1.z); lPt.inUse = true;
          lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
          CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

          lPt.x = 0.5*(pp3.x+pm4.x); lPt.y = 0.5*(pp3.y+pm4.y); lPt.z = 0.5*(pp3.z+pm4.z); lPt.inUse = true;
          lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
          CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

          lPt.x = 0.5*(pp4.x+pm3.x); lPt.y = 0.5*(pp4.y+pm3.y); lPt.z = 0.5*(pp4.z+pm3.z); lPt.inUse = true;
          lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
          CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;
        } else{
          lPt.x = 0.5*(t6.x+pc1.x); lPt.y = 0.5*(t6.y+pc1.y); lPt.z = 0.5*(t6.z+pc1.z); lPt.inUse = true;
          lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
          CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

          lPt.x = 0.5*(t5.x+pc2.x); lPt.y = 0.5*(t5.y+pc2.y); lPt.z = 0.5*(t5.z+pc2.z); lPt.inUse = true;
          lPt = Model.objM[o1].RT.TransformCoord(lPt);
          lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
          CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

          lPt.x = 0.5*(t8.x+pc3.x); lPt.y = 0.5*(t8.y+pc3.y); lPt.z = 0.5*(t8.z+pc3.z); lPt.inUse = true;
          lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
          CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;

          lPt.x = 0.5*(t7.x+pc4.x); lPt.y = 0.5*(t7.y+pc4.y); lPt.z = 0.5*(t7.z+pc4.z); lPt.inUse = true;
          lPt = Model.objM[o1].RT.TransformCoord(lPt); lPt.x = lPt.x+Model.objM[o1].bPt.x; lPt.y = lPt.y+Model.objM[o1].bPt.y; lPt.z = lPt.z+Model.objM[o1].bPt.z;
          CreateLinkNormal_MMP(o1, o2, lPt); Model.objK[Model.lastLink].kc = 0.25*x;
        }   //end case dir_Z
        break;
      }//end switch(dir)

    // lastLink-3 is the first of the four links this call appended, so this must stay after the
    // four creations with no other links added in between.
    Model.objM[o1].SetEmodul_Default(Model.lastLink-3, 0.25);

    return true;
}//end Func. createLink_CUB_CUB()

//=======================================================================================
//=======================================================================================
// changeStrainToUnlimited(): change all my link strains to be unlimited...
public bool changeStrainToUnlimited(int objNr){
  // Marks links as unlimited in strength for the group of objNr; if the object has a supergroup
  // number above 0, that supergroup is used instead of its group.
  int i;
  int obj1, obj2, grNr;

  // An object in neither a group nor a supergroup is refused with a message.
  if((Model.objM[objNr].objGroupNr <=0)&&(Model.objM[objNr].objGroupNr_S1 <=0)){
    MessageBox.Show("please select an object (group member) prior calling this function",
      "sonar",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    return false;
  }

  if(Model.objM[objNr].objGroupNr_S1 > 0){
    grNr = Model.objM[objNr].objGroupNr_S1;
    // Every link from 1 to lastLink is checked, whatever its inUse flag, type or class; it is
    // changed only when both of its objects carry the same supergroup number.
    for(i=1; i<=Model.lastLink; i++){
      obj1 = Model.objK[i].obj1;
      obj2 = Model.objK[i].obj2;
      if((Model.objM[obj1].objGroupNr_S1 == grNr)&&
         (Model.objM[obj2].objGroupNr_S1 == grNr) ){
        Model.objK[i].strengthUnlimited = true;
      }//endif
    }//endfor
    MessageBox.Show("all objects in selected supergroup were modified", "sonar",MessageBoxButtons.OK, MessageBoxIcon.Information);
  }
  else{
    grNr = Model.objM[objNr].objGroupNr;
    // Same loop using the plain group number, reached only when the supergroup number is 0 or
    // less.
    for(i=1; i<=Model.lastLink; i++){
      obj1 = Model.objK[i].obj1;
      obj2 = Model.objK[i].obj2;
      if((Model.objM[obj1].objGroupNr == grNr)&&
         (Model.objM[obj2].objGroupNr == grNr) ){
        Model.objK[i].strengthUnlimited = true;
      }//endif
    }//endfor
    MessageBox.Show("all objects in selected group were modified", "sonar",MessageBoxButtons.OK, MessageBoxIcon.Information);
}//endif-else

return true;
}//end func changeStrainToUnlimited()

//=======================================================================================
//=======================================================================================
// changeStrainToUnlimited_gNr(): the following function does the same as the preceding one...
// ...but is (1) less complex and allows also (2) to change links of complete SuperGroups

public bool changeStrainToUnlimited_gNr(int mode, int gNr){ //mode==1(-->group); ==2(---> superGr)
  // Accepts only mode 1 or 2 with gNr above 0. Trace: mode=1, gNr=5 fails the outer test and
  // passes; mode=2, gNr=5 passes the outer test but fails the inner one and passes; mode=3 or
  // gNr=0 passes both tests and is refused.
  if((mode!=1)||(gNr <=0)){
    if((mode!=2)||(gNr <=0)){

      MessageBox.Show("parameters for function 'changeStrainToUnlimited_gNr()' not as expected",
      "sonar",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    return false;
    }
  }

  int i;
  int obj1, obj2;

  // Mode 2 matches links by supergroup number and mode 1 by group number; unlike
  // changeStrainToUnlimited, no message is shown on success.
  if(mode==2){
    for(i=1; i<=Model.lastLink; i++){
      obj1 = Model.objK[i].obj1;
      obj2 = Model.objK[i].obj2;
      if((Model.objM[obj1].objGroupNr_S1 == gNr)&&
         (Model.objM[obj2].objGroupNr_S1 == gNr) ){
        Model.objK[i].strengthUnlimited = true;
      }//endif
    }//endfor
  }
  else{
    for(i=1; i<=Model.lastLink; i++){
      obj1 = Model.objK[i].obj1;
      obj2 = Model.objK[i].obj2;
      if((Model.objM[obj1].objGroupNr == gNr)&&
         (Model.objM[obj2].objGroupNr == gNr) ){
        Model.objK[i].strengthUnlimited = true;
      }//endif
    }//endfor
  }//endif-else

return true;
}//end func changeStrainToUnlimited_gNr()

//===============================================================================
//function calcNumOfLinks_Obj_Obj():
//   All normal links between the two objects of this link are counted.
//   The number of such links is returned by the function.
//   This function is required for the normalization in the function calcLinkFactor()
public int calcNumOfLinks_Obj_Obj(){
  int i, o1, o2;
  int O1, O2;
  int n=0;

// Returns 0 unless this link is an in-use normal OBJECT-OBJECT link between two MICROBE objects.
if(inUse && (lType == linkType.NORMAL)){
  objectClass cl1 = class1;
  objectClass cl2 = class2;
  if((cl1==objectClass.OBJECT)&&(cl2==objectClass.OBJECT)){
	o1 = obj1; o2=obj2;
	if((Model.objM[o1].objType == objectType.MICROBE) &&
       (Model.objM[o2].objType == objectType.MICROBE) ){
       // Counts every in-use normal OBJECT-OBJECT link joining the same two objects in either
       // order, this link included. Example: links (4,7), (7,4) and (4,7) give n=3.
       for(i=1; i<=Model.lastLink; i++){
         if(Model.objK[i].inUse && (Model.objK[i].lType == linkType.NORMAL)){
           objectClass cl1_2 = Model.objK[i].class1;
           objectClass cl2_2 = Model.objK[i].class2;
           if((cl1_2==objectClass.OBJECT)&&(cl2_2==objectClass.OBJECT)){
             O1 = Model.objK[i].obj1;
             O2 = Model.objK[i].obj2;
             if(((O1==o1)&&(O2==o2))||((O1==o2)&&(O2==o1))) n++;
           }//endif
         }//endif
       }//endfor
    }//endif
  }//endif
}//endif
return n;
}//end func.calcNumOfLinks_Obj_Obj()


//================================================================================
//function calcLinkFactor(): (convenience function) - Simply returns (1.0/calcNumOfLinks_Obj_Obj())
//           Normalization is needed, as all parallel links between two objects act as one spring.
public double calcLinkFactor(){
// Example: three parallel links give 1/3, so each carries a third of the pair's stiffness. A count
// of 0 gives positive infinity from double division, not an exception.
double x = 1.0/((double)calcNumOfLinks_Obj_Obj());
return x;
}//endfunc

} //endclass Link

}//endnamespace sonar
