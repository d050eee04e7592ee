using System;
using System.Windows.Forms;

namespace sonar
{

/// <summary>
/// link belongs to one class, has two objects and has a link constant
/// </summary>
    public partial class Link
    {
    /// <summary>
    /// Types of the two objects joined by this link; the setEmodul_* methods compare both against
    /// objectClass.OBJECT before a plain link's constant is set.
    /// </summary>
    public linkType lType;
    public linkFunction fct;
    public objectClass class1;
    public objectClass class2;
    /// <summary>
    /// Indices into Model.objM for the two linked objects; every setEmodul_* method indexes
    /// Model.objM with them directly, so they must be valid indices there.
    /// </summary>
    public int obj1;
    public int obj2;
    /// <summary>
    /// Used as an index into Model.objM[obj1].kPt when the spring direction of a cuboid-cuboid link
    /// is chosen.
    /// </summary>
    public int link1; //which link of obj1? used for dimensions of Membrane

    /// <summary>
    /// Spring constant written by the setEmodul_* methods, in units of E times length (E * area /
    /// length).
    /// </summary>
    public double kc;
    /// <summary>
    /// Scratch values: the cuboid branches overwrite them with the size of obj1 each time a cuboid
    /// link is handled, so they hold the last handled object's size, not this link's.
    /// </summary>
    public double dx, dy, dz;
    /// <summary>
    /// Links with this flag false are skipped by every setEmodul_* loop and keep their old kc.
    /// </summary>
    public bool inUse; //indicates if the link is considered by the simulators.

    ///<summary>
    ///sets the link-constants of all CYLINDER_CYLINDER and BOX_BOX links in the object group
    ///proportional to Emodul E, average surface of the two objects and inverse of average length
    ///These link springs represent basically a solid body
    ///</summary>
    public void setEmodul_Group(double E, int grNr, double fac)
    {
      double area1 = 0, area2 = 0; //areas of obj 1 and 2
      int a, c1, c2, o1, o2, li, za;
      double len1, len2, av_area, av_len, loc_plus;

      // Turns a zero factor into 1 so the spring constants below cannot silently become zero.
      if(fac == 0) fac = 1;

      len1 = area1 = len2 = area2 = av_area = area2 = av_len = 0;
      // Link 0 is not visited; the loop bound includes lastLink itself.
      for(a = 1; a <= Model.lastLink; a++)
      {
        if(Model.objK[a].inUse)
        {
          if(Model.objK[a].lType == linkType.NORMAL) // simple link
          {
            // first, filter out all links in the linker structure (fcts __1, __2, __3, __4) and protect the string
            // this prevents a defect of linker strings:
            switch (Model.objK[a].fct)
            {
              // The second to fourth links of a CTR120 block and the later links of an EXCL120
              // block are skipped here. They are written together with their first link, so each
              // block is handled once, from its _1 entry.
              case linkFunction.CTR120_2:
                break;
              case linkFunction.CTR120_3:
                break;
              case linkFunction.CTR120_4:
                break;
              case linkFunction.EXCL120_2:
                break;
              case linkFunction.EXCL120_3:
                break;

              // A CTR120 block must be four consecutive links _1.._4. If _2 or _3 is out of place
              // the block is left as it is without a warning; only a wrong _4 shows the message.
              case linkFunction.CTR120_1:

                if(Model.objK[a + 1].fct != linkFunction.CTR120_2) break;
                if(Model.objK[a + 2].fct != linkFunction.CTR120_3) break;

                if(Model.objK[a + 3].fct == linkFunction.CTR120_4)
                {
                  double k, w, tmp;
                  double rA, kA, kB, rB, dlenA;

                  // get kc-values:
                  k = Model.objK[a + 0].kc;
                  w = Model.objK[a + 1].kc;

                  // set new kc-values according to a generic length:
                  tmp = k + (3.0 * w);
                  // kA + 3*kB is always 1, so the old ratio between the first link and the other
                  // three is kept while the total becomes E*A/L. Example: k=2, w=1 gives tmp=5,
                  // kA=0.4, kB=0.2. With E*A/L=10 this gives kc = 4, 2, 2, 2, which adds up to 10.
                  // The second link's old kc is used for all three others.
                  kA = k / tmp;
                  kB = w / tmp;

                  o1 = Model.objK[a].obj1;
                  o2 = Model.objK[a].obj2;
                  // Both objects must be in grNr and be cylinders; otherwise the whole block keeps
                  // its old constants.
                  if(Model.objM[o1].objGroupNr != grNr) break;
                  if(Model.objM[o2].objGroupNr != grNr) break;
                  if(Model.objM[o1].primType != primitiveType.CYLINDER) break;
                  if(Model.objM[o2].primType != primitiveType.CYLINDER) break;
                  if(tmp <= 0)
                  {
                    MessageBox.Show("error: Link-Const. of CTR120-Links are zero in function setEmodul_Group()", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                  }

                  // Cylinder length is taken only along z, as the distance between base and top
                  // point; a tilted cylinder counts only its z extent.
                  len1 = System.Math.Abs(Model.objM[o1].primData.topPt.z - Model.objM[o1].primData.basisPt.z);
                  len2 = System.Math.Abs(Model.objM[o2].primData.topPt.z - Model.objM[o2].primData.basisPt.z);
                  av_len = 0.5 * (len1 + len2);

                  rA = Model.objM[o1].primData.radius;
                  rB = Model.objM[o2].primData.radius;
                  // Averages the two radii before squaring. Example: radii 1 and 3 give 2 and an
                  // area of 4*PI, about 12.57, not the 5*PI mean of the two areas.
                  dlenA = 0.5 * (rA + rB);
                  av_area = dlenA * dlenA * System.Math.PI;

                  // av_len of 0, when both cylinders are flat in z, is not checked here; the
                  // division then follows IEEE double rules.
                  Model.objK[a + 0].kc = kA * E * av_area / av_len;
                  Model.objK[a + 1].kc = kB * E * av_area / av_len;
                  Model.objK[a + 2].kc = kB * E * av_area / av_len;
                  Model.objK[a + 3].kc = kB * E * av_area / av_len;
                  // The modulus is stored on both objects only when the block was actually
                  // rescaled.
                  Model.objM[o1].Emodul = E;
                  Model.objM[o2].Emodul = E;
                }
                else
                {
                  MessageBox.Show("error: unexpected order of CTR120-Links in function setEmodul_Group()", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                break;
              // An EXCL120 block is three consecutive links _1.._3; the check order matches the
              // CTR120 case.
              case linkFunction.EXCL120_1:

                if(Model.objK[a + 1].fct != linkFunction.EXCL120_2) break;
                if(Model.objK[a + 2].fct == linkFunction.EXCL120_3)
                {
                  o1 = Model.objK[a].obj1;
                  o2 = Model.objK[a].obj2;
                  if(Model.objM[o1].objGroupNr != grNr) break;
                  if(Model.objM[o2].objGroupNr != grNr) break;
                  if(Model.objM[o1].primType != primitiveType.CYLINDER) break;
                  if(Model.objM[o2].primType != primitiveType.CYLINDER) break;

                  len1 = System.Math.Abs(Model.objM[o1].primData.topPt.z - Model.objM[o1].primData.basisPt.z);
                  len2 = System.Math.Abs(Model.objM[o2].primData.topPt.z - Model.objM[o2].primData.basisPt.z);
                  av_len = 0.5 * (len1 + len2);

                  // area1 and area2 hold radii here, not areas; the area is formed from their mean
                  // below.
                  area1 = Model.objM[o1].primData.radius;
                  area2 = Model.objM[o2].primData.radius;
                  loc_plus = 0.5 * (area1 + area2);
                  av_area = loc_plus * loc_plus * System.Math.PI;

                  // only factors used by CTR120 are considdered!
                  // is here: kA = 1.0 and kB = 1.0, so:
                  Model.objK[a + 0].kc = E * av_area / (3.0 * av_len);
                  Model.objK[a + 1].kc = Model.objK[a + 0].kc;
                  Model.objK[a + 2].kc = Model.objK[a + 0].kc;
                  Model.objM[o1].Emodul = E;
                  Model.objM[o2].Emodul = E;
                }
                else
                {
                  MessageBox.Show("error: unexpected order of EXCL120-Links in function setEmodul_Group()", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                break;
              // All other plain links: only links between two OBJECT-class ends that are both
              // MICROBE and both in grNr are changed.
              default:

                // hint: a system may also check the class of an object while its in-use flag is false, so don't trust those to lower values than minObjectNr!
                c1 = (int)(Model.objK[a].class1);
                c2 = (int)(Model.objK[a].class2);
                if(c1 == (int)objectClass.OBJECT && c2 == (int)objectClass.OBJECT)
                {
                  o1 = Model.objK[a].obj1;
                  o2 = Model.objK[a].obj2;
                  if(Model.objM[o1].objType == objectType.MICROBE && Model.objM[o2].objType == objectType.MICROBE && (Model.objM[o1].objGroupNr == grNr && Model.objM[o2].objGroupNr == grNr))
                  {
                    // The modulus is stored even when the pair is neither cylinder-cylinder nor
                    // cuboid-cuboid and no kc is written.
                    Model.objM[o1].Emodul = E;
                    Model.objM[o2].Emodul = E;

                    // this setEmodul_*-function does not consider swelling or volume reduction!
                    if(Model.objM[o1].primType == primitiveType.CYLINDER && Model.objM[o2].primType == primitiveType.CYLINDER)
                    {
                      len1 = System.Math.Abs(Model.objM[o1].primData.topPt.z - Model.objM[o1].primData.basisPt.z);
                      len2 = System.Math.Abs(Model.objM[o2].primData.topPt.z - Model.objM[o2].primData.basisPt.z);
                      av_len = 0.5 * (len1 + len2);
                      area1 = Model.objM[o1].primData.radius;
                      area2 = Model.objM[o2].primData.radius;
                      loc_plus = 0.5 * (area1 + area2);
                      av_area = loc_plus * loc_plus * System.Math.PI;
                      // Example: E=100, fac=1, radii 1 and 1, lengths 2 and 4 give 100 * PI / 3,
                      // about 104.7.
                      Model.objK[a].kc = fac * E * av_area / av_len;
                    }
                    else if(Model.objM[o1].primType == primitiveType.CUBOID && Model.objM[o2].primType == primitiveType.CUBOID)
                    {
                      // the spring direction causes a lower spring constant (or damping), to adjust for unwanted behaviour (e.g. y-spring is weak and causes rotation)
                      li = Model.objK[a].link1;
                      // Absolute components of this kPt entry decide the axis, so a negative offset
                      // can still select its axis.
                      ext3D tmp = Model.objM[o1].kPt[li];
                      tmp.x = System.Math.Abs(tmp.x);
                      tmp.y = System.Math.Abs(tmp.y);
                      tmp.z = System.Math.Abs(tmp.z);

                      switch(Model.objK[a].fct)
                      {
                        case linkFunction.NORMAL_X1:
                        case linkFunction.NORMAL_X2:
                        case linkFunction.NORMAL_X3:
                        case linkFunction.NORMAL_X4:
                          // Explicitly tagged directional links choose their axis from the tag;
                          // only untagged links fall back to the kPt comparison.
                          za = 1; // x-direction
                          break;
                        case linkFunction.NORMAL_Y1:
                        case linkFunction.NORMAL_Y2:
                        case linkFunction.NORMAL_Y3:
                        case linkFunction.NORMAL_Y4:
                          za = 2; // y-direction
                          break;
                        case linkFunction.NORMAL_Z1:
                        case linkFunction.NORMAL_Z2:
                        case linkFunction.NORMAL_Z3:
                        case linkFunction.NORMAL_Z4:
                          za = 3; // z-direction
                          break;

                        default:
                          // Ties and equal components default to x, since y and z need to be
                          // strictly largest.
                          za = 1; // x-direction
                          if(tmp.y > tmp.x && tmp.y > tmp.z)
                            za = 2; // y-direction
                          else if(tmp.z > tmp.x && tmp.z > tmp.y)
                            za = 3; // z-direction
                          break;
                      }

                      // Dimensions come from obj1 only; obj2's size does not affect the constant.
                      dx = Model.objM[o1].primData.size.x;
                      dy = Model.objM[o1].primData.size.y;
                      dz = Model.objM[o1].primData.size.z;

                      // Length along the spring axis, area from the two other sides. Example: size
                      // (2,3,4) on x gives length 2, area 12, kc = 6*fac*E.
                      switch(za)
                      {
                        case 1:
                          av_len = dx;
                          av_area = dy * dz;
                          break;
                        case 2:
                          av_len = dy;
                          av_area = dx * dz;
                          break;
                        case 3:
                          av_len = dz;
                          av_area = dx * dy;
                          break;
                      }
                      // A zero or negative size along the axis leaves kc unchanged and shows a
                      // message for each such link.
                      if(av_len <= 0)
                      {
                        MessageBox.Show("error: division by zero in function 'setEmodul_Group()'");
                      }
                      else
                      {
                        Model.objK[a].kc = fac * E * av_area / av_len;
                      }
                    } // if cuboid-cuboid
                  } // if both objects are in the specified group
                } // if MEMBRANE links
                break;
            }
          } // end of simple links if
        }// end of inUse-if
      }// end of links-for
    } // end of setEmodul_Group()

    ///<summary>
    ///sets the link-constants of all MEMBRANE_MEMBRANE links in the object supergroup groupNr_S1
    ///proportional to Emodul E, average surface of the two objects and inverse of average length
    ///
    ///These link springs represent basically a solid body
    ///</summary>
    public void setEmodul_SuperGroup(double E, int superGrNr, double fac)
    {
      double area1 = 0, area2 = 0; //areas of obj 1 and 2
      int a, c1, c2, o1, o2, li, za;
      double len1, len2, av_area, av_len, loc_plus;

      // A zero factor counts as 1, as in setEmodul_Group.
      if(fac == 0) fac = 1;

      len1 = area1 = len2 = area2 = av_area = area2 = av_len = 0;
      for(a = 1; a <= Model.lastLink; a++)
      {
        if(Model.objK[a].inUse)
        {
          if(Model.objK[a].lType == linkType.NORMAL) // simple link
          {
            switch (Model.objK[a].fct)
            {
              case linkFunction.CTR120_2:
                break;
              case linkFunction.CTR120_3:
                break;
              case linkFunction.CTR120_4:
                break;
              case linkFunction.EXCL120_2:
                break;
              case linkFunction.EXCL120_3:
                break;

              case linkFunction.CTR120_1:

                if(Model.objK[a + 1].fct != linkFunction.CTR120_2) break;
                if(Model.objK[a + 2].fct != linkFunction.CTR120_3) break;

                if(Model.objK[a + 3].fct == linkFunction.CTR120_4)
                {
                  double k, w, tmp;
                  double rA, kA, kB, rB, dlenA;

                  // get kc-values:
                  k = Model.objK[a + 0].kc;
                  w = Model.objK[a + 1].kc;

                  // set new kc-values according to a generic length:
                  tmp = k + (3.0 * w);
                  // Zero old constants give no ratio to keep, so the block keeps them after the
                  // warning.
                  if(tmp <= 0)
                  {
                    MessageBox.Show("error: Link-Const. of CTR120-Links are zero in function setEmodul_SuperGroup()", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                  }
                  kA = k / tmp;
                  kB = w / tmp;

                  o1 = Model.objK[a].obj1;
                  o2 = Model.objK[a].obj2;
                  // The selection uses the supergroup number objGroupNr_S1, not objGroupNr.
                  if(Model.objM[o1].objGroupNr_S1 != superGrNr) break;
                  if(Model.objM[o2].objGroupNr_S1 != superGrNr) break;
                  if(Model.objM[o1].primType != primitiveType.CYLINDER) break;
                  if(Model.objM[o2].primType != primitiveType.CYLINDER) break;

                  len1 = System.Math.Abs(Model.objM[o1].primData.topPt.z - Model.objM[o1].primData.basisPt.z);
                  len2 = System.Math.Abs(Model.objM[o2].primData.topPt.z - Model.objM[o2].primData.basisPt.z);
                  av_len = 0.5 * (len1 + len2);

                  rA = Model.objM[o1].primData.radius;
                  rB = Model.objM[o2].primData.radius;
                  dlenA = 0.5 * (rA + rB);
                  av_area = dlenA * dlenA * System.Math.PI;

                  // Same split as in setEmodul_Group, scaled by fac. Example: kA=0.4, kB=0.2,
                  // fac=2, E*A/L=10 gives 8, 4, 4, 4.
                  Model.objK[a + 0].kc = fac * kA * E * av_area / av_len;
                  Model.objK[a + 1].kc = fac * kB * E * av_area / av_len;
                  Model.objK[a + 2].kc = fac * kB * E * av_area / av_len;
                  Model.objK[a + 3].kc = fac * kB * E * av_area / av_len;
                  Model.objM[o1].Emodul = E;
                  Model.objM[o2].Emodul = E;
                }
                else
                {
                  MessageBox.Show("error: unexpected order of CTR120-Links in function setEmodul_SuperGroup()", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                break;
              case linkFunction.EXCL120_1:

                if(Model.objK[a + 1].fct != linkFunction.EXCL120_2) break;
                if(Model.objK[a + 2].fct == linkFunction.EXCL120_3)
                {
                  o1 = Model.objK[a].obj1;
                  o2 = Model.objK[a].obj2;
                  if(Model.objM[o1].objGroupNr_S1 != superGrNr) break;
                  if(Model.objM[o2].objGroupNr_S1 != superGrNr) break;
                  if(Model.objM[o1].primType != primitiveType.CYLINDER) break;
                  if(Model.objM[o2].primType != primitiveType.CYLINDER) break;

                  len1 = System.Math.Abs(Model.objM[o1].primData.topPt.z - Model.objM[o1].primData.basisPt.z);
                  len2 = System.Math.Abs(Model.objM[o2].primData.topPt.z - Model.objM[o2].primData.basisPt.z);
                  av_len = 0.5 * (len1 + len2);

                  area1 = Model.objM[o1].primData.radius;
                  area2 = Model.objM[o2].primData.radius;
                  loc_plus = 0.5 * (area1 + area2);
                  av_area = loc_plus * loc_plus * System.Math.PI;

                  // only factors used by CTR120 are considdered!
                  // is here: kA = 1.0 and kB = 1.0, so:
                  Model.objK[a + 0].kc = fac * E * av_area / (3.0 * av_len);
                  Model.objK[a + 1].kc = fac * E * av_area / (3.0 * av_len);
                  Model.objK[a + 2].kc = fac * E * av_area / (3.0 * av_len);
                  Model.objM[o1].Emodul = E;
                  Model.objM[o2].Emodul = E;
                }
                else
                {
                  MessageBox.Show("error: unexpected order of EXCL120-Links in function setEmodul_SuperGroup()", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                break;

      // Tagged x-links are handled here and not in the default case. continue leaves the switch
      // and goes on to the next link.
      case linkFunction.NORMAL_X1:
      case linkFunction.NORMAL_X2:
      case linkFunction.NORMAL_X3:
      case linkFunction.NORMAL_X4:
        {

          // hint: a system may also check the class of an object while its in-use flag is false, so don't trust those to lower values than minObjectNr!
          c1 = (int)(Model.objK[a].class1);
          c2 = (int)(Model.objK[a].class2);
          if(c1 != (int)objectClass.OBJECT || c2 != (int)objectClass.OBJECT) continue;

          o1 = Model.objK[a].obj1;
          o2 = Model.objK[a].obj2;
          if(Model.objM[o1].objType != objectType.MICROBE || Model.objM[o2].objType != objectType.MICROBE || Model.objM[o1].objGroupNr_S1 != superGrNr || Model.objM[o2].objGroupNr_S1 != superGrNr) continue;

          // The modulus is set before the cuboid check, so members that are not cuboids get E but
          // no new kc.
          Model.objM[o1].Emodul = E;
          Model.objM[o2].Emodul = E;
          if(Model.objM[o1].primType != primitiveType.CUBOID || Model.objM[o2].primType != primitiveType.CUBOID) continue;

          // Only obj1's size is used. Example: size (2,3,4) gives length 2, area 12 and kc =
          // 0.25*fac*E*6 = 1.5*fac*E.
          dx = Model.objM[o1].primData.size.x;
          dy = Model.objM[o1].primData.size.y;
          dz = Model.objM[o1].primData.size.z;

          av_len = dx;
          av_area = dy * dz;

          if(av_len <= 0)
          {
            MessageBox.Show("error: division by zero in function 'setEmodul_SuperGroup()'");
          }
          else
          {
            // The quarter factor applies only to the NORMAL_X/Y/Z tagged links; untagged cuboid
            // links in the default case get the full value.
            Model.objK[a].kc = 0.25 * fac * E * av_area / av_len;
          }

        }
        break;

      case linkFunction.NORMAL_Y1:
      case linkFunction.NORMAL_Y2:
      case linkFunction.NORMAL_Y3:
      case linkFunction.NORMAL_Y4:
        {
          // hint: a system may also check the class of an object while its in-use flag is false, so don't trust those to lower values than minObjectNr!
          c1 = (int)(Model.objK[a].class1);
          c2 = (int)(Model.objK[a].class2);
          if(c1 != (int)objectClass.OBJECT || c2 != (int)objectClass.OBJECT) continue;

          o1 = Model.objK[a].obj1;
          o2 = Model.objK[a].obj2;
          if(Model.objM[o1].objType != objectType.MICROBE || Model.objM[o2].objType != objectType.MICROBE || Model.objM[o1].objGroupNr_S1 != superGrNr || Model.objM[o2].objGroupNr_S1 != superGrNr) continue;

          Model.objM[o1].Emodul = E;
          Model.objM[o2].Emodul = E;
          if(Model.objM[o1].primType != primitiveType.CUBOID || Model.objM[o2].primType != primitiveType.CUBOID) continue;

          dx = Model.objM[o1].primData.size.x;
          dy = Model.objM[o1].primData.size.y;
          dz = Model.objM[o1].primData.size.z;

          // y-links: length dy, area dx*dz. Example: size (2,3,4) gives kc = 0.25*fac*E*8/3.
          av_len = dy;
          av_area = dx * dz;

          if(av_len <= 0)
          {
            MessageBox.Show("error: division by zero in function 'setEmodul_SuperGroup()'");
          }
          else
          {
            Model.objK[a].kc = 0.25 * fac * E * av_area / av_len;
          }

        }
        break;

      case linkFunction.NORMAL_Z1:
      case linkFunction.NORMAL_Z2:
      case linkFunction.NORMAL_Z3:
      case linkFunction.NORMAL_Z4:
        {
          // hint: a system may also check the class of an object while its in-use flag is false, so don't trust those to lower values than minObjectNr!
          c1 = (int)(Model.objK[a].class1);
          c2 = (int)(Model.objK[a].class2);
          if(c1 != (int)objectClass.OBJECT || c2 != (int)objectClass.OBJECT) continue;

          o1 = Model.objK[a].obj1;
          o2 = Model.objK[a].obj2;
          if(Model.objM[o1].objType != objectType.MICROBE || Model.objM[o2].objType != objectType.MICROBE || Model.objM[o1].objGroupNr_S1 != superGrNr || Model.objM[o2].objGroupNr_S1 != superGrNr) continue;

          Model.objM[o1].Emodul = E;
          Model.objM[o2].Emodul = E;
          if(Model.objM[o1].primType != primitiveType.CUBOID || Model.objM[o2].primType != primitiveType.CUBOID) continue;

          dx = Model.objM[o1].primData.size.x;
          dy = Model.objM[o1].primData.size.y;
          dz = Model.objM[o1].primData.size.z;

          // z-links: length dz, area dx*dy. Example: size (2,3,4) gives kc = 0.25*fac*E*6/4.
          av_len = dz;
          av_area = dx * dy;

          if(av_len <= 0)
          {
            MessageBox.Show("error: division by zero in function 'setEmodul_SuperGroup()'");
          }
          else
          {
            Model.objK[a].kc = 0.25 * fac * E * av_area / av_len;
          }

        }
        break;

      default:
          // hint: a system may also check the class of an object while its in-use flag is false, so don't trust those to lower values than minObjectNr!
          c1 = (int)(Model.objK[a].class1);
          c2 = (int)(Model.objK[a].class2);
          if(c1 == (int)objectClass.OBJECT && c2 == (int)objectClass.OBJECT)
          {
            o1 = Model.objK[a].obj1;
            o2 = Model.objK[a].obj2;
            if(Model.objM[o1].objType == objectType.MICROBE && Model.objM[o2].objType == objectType.MICROBE && (Model.objM[o1].objGroupNr_S1 == superGrNr && Model.objM[o2].objGroupNr_S1 == superGrNr))
            {
              Model.objM[o1].Emodul = E;
              Model.objM[o2].Emodul = E;

              // this setEmodul_*-function does not consider swelling or volume reduction!
              if(Model.objM[o1].primType == primitiveType.CYLINDER && Model.objM[o2].primType == primitiveType.CYLINDER)
              {
                len1 = System.Math.Abs(Model.objM[o1].primData.topPt.z - Model.objM[o1].primData.basisPt.z);
                len2 = System.Math.Abs(Model.objM[o2].primData.topPt.z - Model.objM[o2].primData.basisPt.z);
                av_len = 0.5 * (len1 + len2);

                area1 = Model.objM[o1].primData.radius;
                area2 = Model.objM[o2].primData.radius;
                loc_plus = 0.5 * (area1 + area2);
                av_area = loc_plus * loc_plus * System.Math.PI;

                Model.objK[a].kc = fac * E * av_area / av_len;
              }
              else if(Model.objM[o1].primType == primitiveType.CUBOID && Model.objM[o2].primType == primitiveType.CUBOID)
              {
                // the spring direction causes a lower spring constant (or damping), to adjust for unwanted behaviour (e.g. y-spring is weak and causes rotation)
                li = Model.objK[a].link1;

                // please read this in 2D only, z-coordinate needs extra care!
                ext3D tmp = Model.objM[o1].kPt[li];
                // Absolute values are compared here, so a negative offset can still select its
                // axis.
                tmp.x = System.Math.Abs(tmp.x);
                tmp.y = System.Math.Abs(tmp.y);
                tmp.z = System.Math.Abs(tmp.z);

                // Ties default to x.
                za = 1; // 1 = x-direction by default, if known: 2 = y-direction, 3 = z-direction
                if(tmp.y > tmp.x && tmp.y > tmp.z)
                  za = 2;
                else if(tmp.z > tmp.x && tmp.z > tmp.y)
                  za = 3;

                dx = Model.objM[o1].primData.size.x;
                dy = Model.objM[o1].primData.size.y;
                dz = Model.objM[o1].primData.size.z;

                switch(za)
                {
                  case 1:
                    av_len = dx;
                    av_area = dy * dz;
                    break;
                  case 2:
                    av_len = dy;
                    av_area = dx * dz;
                    break;
                  case 3:
                    av_len = dz;
                    av_area = dx * dy;
                    break;
                }
                if(av_len <= 0)
                {
                 MessageBox.Show("error: division by zero in function 'setEmodul_SuperGroup()'");
                }
                else
                {
                  Model.objK[a].kc = fac * E * av_area / av_len;
                }
              }
            }
          }

          break;
            }// end of links-switch
          }// end of simple links if
        }// end of inUse-if
      }// end of links-for
    } // end of setEmodul_SuperGroup()

    /// <summary>
    /// Handles only links stored with obj1 == o1 and obj2 == o2 in that order; the same pair stored
    /// the other way round is not matched. No group check is made. A fac of 0 counts as 1, but fac
    /// is not used in the CTR120 and EXCL120 cases.
    /// </summary>
    public void setEmodul_Obj_Obj(double E, int o1, int o2, double fac)
    {
      // this method only affects CYLINDER and CUBOID at this time
      // please read this in 2D only, z-coordinate needs extra care!
      if(fac == 0) fac = 1;

      double area1 = 0, area2 = 0; //areas of obj 1 and 2
      int a, c1, c2, li, za;
      double len1, len2, av_area, av_len, loc_plus;

      av_len = area1 = av_area = len1 = av_area = area2 = 0;
      len2 = 0;
      for(a = 1; a <= Model.lastLink; a++)
      {
        // Every CTR120 or EXCL120 block link has to match the pair; only the _1 entry's pair is
        // tested before its followers are rescaled.
        if(Model.objK[a].inUse && Model.objK[a].lType == linkType.NORMAL && Model.objK[a].obj1 == o1 && Model.objK[a].obj2 == o2)
        {
          switch(Model.objK[a].fct)
          {
            case linkFunction.CTR120_2:
              break;
            case linkFunction.CTR120_3:
              break;
            case linkFunction.CTR120_4:
              break;
            case linkFunction.EXCL120_2:
              break;
            case linkFunction.EXCL120_3:
              break;


            case linkFunction.CTR120_1:

              if(Model.objK[a + 1].fct != linkFunction.CTR120_2) break;
              if(Model.objK[a + 2].fct != linkFunction.CTR120_3) break;

              if(Model.objK[a + 3].fct == linkFunction.CTR120_4)
              {
                double k, w, tmp;
                double rA, kA, kB, rB, dlenA;

                // get kc-values:
                k = Model.objK[a + 0].kc;
                w = Model.objK[a + 1].kc;

                // set new kc-values according to a generic length:
                tmp = k + (3.0 * w);
                if(tmp <= 0)
                {
                  MessageBox.Show("error: Link-Const. of CTR120-Links are zero in function setEmodul_Obj_Obj()", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                  break;
                }
                kA = k / tmp;
                kB = w / tmp;

                // Non-cylinder pairs leave the block unchanged without a message.
                if(Model.objM[o1].primType != primitiveType.CYLINDER) break;
                if(Model.objM[o2].primType != primitiveType.CYLINDER) break;

                len1 = System.Math.Abs(Model.objM[o1].primData.topPt.z - Model.objM[o1].primData.basisPt.z);
                len2 = System.Math.Abs(Model.objM[o2].primData.topPt.z - Model.objM[o2].primData.basisPt.z);
                av_len = 0.5 * (len1 + len2);

                rA = Model.objM[o1].primData.radius;
                rB = Model.objM[o2].primData.radius;
                dlenA = 0.5 * (rA + rB);
                av_area = dlenA * dlenA * System.Math.PI;

                Model.objK[a + 0].kc = kA * E * av_area / av_len;
                Model.objK[a + 1].kc = kB * E * av_area / av_len;
                Model.objK[a + 2].kc = kB * E * av_area / av_len;
                Model.objK[a + 3].kc = kB * E * av_area / av_len;
                Model.objM[o1].Emodul = E;
                Model.objM[o2].Emodul = E;
              }
              else
              {
                MessageBox.Show("error: unexpected order of CTR120-Links in function setEmodul_Obj_Obj()", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              }
              break;
            case linkFunction.EXCL120_1:

              if(Model.objK[a + 1].fct != linkFunction.EXCL120_2) break;
              if(Model.objK[a + 2].fct == linkFunction.EXCL120_3)
              {
                if(Model.objM[o1].primType != primitiveType.CYLINDER) break;
                if(Model.objM[o2].primType != primitiveType.CYLINDER) break;

                len1 = System.Math.Abs(Model.objM[o1].primData.topPt.z - Model.objM[o1].primData.basisPt.z);
                len2 = System.Math.Abs(Model.objM[o2].primData.topPt.z - Model.objM[o2].primData.basisPt.z);
                av_len = 0.5 * (len1 + len2);

                area1 = Model.objM[o1].primData.radius;
                area2 = Model.objM[o2].primData.radius;
                loc_plus = 0.5 * (area1 + area2);
                av_area = loc_plus * loc_plus * System.Math.PI;

                // only factors used by CTR120 are considdered!
                // is here: kA = 1.0 and kB = 1.0, so:
                Model.objK[a + 0].kc = E * av_area / (3.0 * av_len);
                Model.objK[a + 1].kc = Model.objK[a + 0].kc;
                Model.objK[a + 2].kc = Model.objK[a + 0].kc;
                Model.objM[o1].Emodul = E;
                Model.objM[o2].Emodul = E;
              }
              else
              {
                MessageBox.Show("error: unexpected order of EXCL120-Links in function setEmodul_Obj_Obj()", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              }
              break;


            default:
              // hint: a system may also check the class of an object while its in-use flag is false, so don't trust those to lower values than minObjectNr!
              c1 = (int)(Model.objK[a].class1);
              c2 = (int)(Model.objK[a].class2);
              if(c1 == (int)objectClass.OBJECT && c2 == (int)objectClass.OBJECT)
              {
                // The modulus is set for any MICROBE pair, before the shape checks.
                if(Model.objM[o1].objType == objectType.MICROBE && Model.objM[o2].objType == objectType.MICROBE)
                {
                  Model.objM[o1].Emodul = E;
                  Model.objM[o2].Emodul = E;

                  // this setEmodul_*-function does not consider swelling or volume reduction!
                  if(Model.objM[o1].primType == primitiveType.CYLINDER)
                  {
                    if(Model.objM[o2].primType == primitiveType.CYLINDER)
                    {
                      len1 = System.Math.Abs(Model.objM[o1].primData.topPt.z - Model.objM[o1].primData.basisPt.z);
                      len2 = System.Math.Abs(Model.objM[o2].primData.topPt.z - Model.objM[o2].primData.basisPt.z);
                      av_len = 0.5 * (len1 + len2);
                      area1 = Model.objM[o1].primData.radius;
                      area2 = Model.objM[o2].primData.radius;
                      loc_plus = 0.5 * (area1 + area2);
                      av_area = loc_plus * loc_plus * System.Math.PI;
                      Model.objK[a].kc = fac * E * av_area / av_len;
                    }
                  }
                  else if(Model.objM[o1].primType == primitiveType.CUBOID)
                  {
                    if(Model.objM[o2].primType == primitiveType.CUBOID)
                    {
                      // the spring direction causes a lower spring constant (or damping), to adjust for unwanted behaviour (e.g. y-spring is weak and causes rotation)
                      li = Model.objK[a].link1;
                      // Absolute components decide the axis here; ties default to x.
                      ext3D tmp = Model.objM[o1].kPt[li];
                      tmp.x = System.Math.Abs(tmp.x);
                      tmp.y = System.Math.Abs(tmp.y);
                      tmp.z = System.Math.Abs(tmp.z);
                      za = 1; // please read this in 2D only, z-coordinate needs extra care!
                      if(tmp.y > tmp.x && tmp.y > tmp.z)
                        za = 2;
                      else if(tmp.z > tmp.x && tmp.z > tmp.y)
                        za = 3;

                      // Only obj1's size is used.
                      dx = Model.objM[o1].primData.size.x;
                      dy = Model.objM[o1].primData.size.y;
                      dz = Model.objM[o1].primData.size.z;

                      switch(za)
                      {
                        case 1:
                          av_len = dx;
                          av_area = dy * dz;
                          break;
                        case 2:
                          av_len = dy;
                          av_area = dx * dz;
                          break;
                        case 3:
                          av_len = dz;
                          av_area = dx * dy;
                          break;
                      }
                      if(av_len <= 0)
                      {
                        MessageBox.Show("error: division by zero in function 'setEmodul_Obj_Obj()'");
                      }
                      else
                      {
                        Model.objK[a].kc = fac * E * av_area / av_len;
                      }
                    }
                  }
                  else
                  {
                    MessageBox.Show("error: unimplemented case in function 'setEmodul_Obj_Obj()'");
                  }
                }// end of modelType-if
              }// end of BEAM-if
              break;
          }// end of links-switch
        } // end of inUse
      } // end of links-for
    }// end of setEmodul_Obj_Obj-function


    /// <summary>
    /// Unlike the other methods, the length and cross-section come from the objects' own
    /// GetObjectLength and GetCrosssectionArea, and the areas are averaged directly, not their
    /// radii. The factor comes from each link's calcLinkFactor. Example: areas 2 and 4 and lengths
    /// 1 and 3 give kc = fac*E*3/2. Any primitive type is accepted.
    /// </summary>
    public void setEmodul_SuperGroup_autoFac(double E, int superGrNr)
    {
      double fac;
      int a, c1, c2, o1, o2;

      for(a = 1; a <= Model.lastLink; a++)
      {
        if(Model.objK[a].inUse)
        {
          if(Model.objK[a].lType == linkType.NORMAL)
          {
            // hint: a system may also check the class of an object while its in-use flag is false, so don't trust those to lower values than minObjectNr!
            c1 = (int)(Model.objK[a].class1);
            c2 = (int)(Model.objK[a].class2);
            if(c1 == (int)objectClass.OBJECT && c2 == (int)objectClass.OBJECT)
            {
              o1 = Model.objK[a].obj1;
              o2 = Model.objK[a].obj2;
              if(Model.objM[o1].objType == objectType.MICROBE && Model.objM[o2].objType == objectType.MICROBE && (Model.objM[o1].objGroupNr_S1 == superGrNr && Model.objM[o2].objGroupNr_S1 == superGrNr))
              {
                Model.objM[o1].Emodul = E;
                Model.objM[o2].Emodul = E;

                double area1, area2, len1, len2, av_area, av_len;

                // The factor is set per link, so links in the same supergroup may get different
                // scalings.
                fac = Model.objK[a].calcLinkFactor();
                len1 = Model.objM[o1].GetObjectLength();
                len2 = Model.objM[o2].GetObjectLength();
                // av_len is not checked for zero before the division below.
                av_len = 0.5 * (len1 + len2);

                area1 = Model.objM[o1].GetCrosssectionArea();
                area2 = Model.objM[o2].GetCrosssectionArea();
                av_area = 0.5 * (area1 + area2);

                Model.objK[a].kc = fac * E * av_area / av_len;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Only reads the two objects of each MEMBRANE link; no kc or Emodul is written.
    /// </summary>
    public void setEmodul_Group_autoFactor(double E, int grNr)
    {
        int a, c1, c2, o1, o2;

        for (a = 1; a <= Model.lastLink; a++)
        {
            if (Model.objK[a].inUse)
            {
                if (Model.objK[a].lType == linkType.NORMAL) // simple link
                {
                    // hint: a system may also check the class of an object while its in-use flag is false, so don't trust those to lower values than minObjectNr!
                    c1 = (int)(Model.objK[a].class1);
                    c2 = (int)(Model.objK[a].class2);
                    if (c1 == (int)objectClass.OBJECT && c2 == (int)objectClass.OBJECT)
                    {
                        o1 = Model.objK[a].obj1;
                        o2 = Model.objK[a].obj2;
                    }
                }
            }
        }
    }

  /// <summary>
  /// Links between two MICROBE membranes where one object is in gNr1 and the other in gNr2 are
  /// changed, in either order. If gNr1 equals gNr2, links inside one group are also matched.
  /// </summary>
  public void setEmodul_MixedGroups_autoFactor(double E, int gNr1, int gNr2)
    {
      double fac;
      int a, c1, c2, o1, o2;
      
      for(a = 1; a <= Model.lastLink; a++)
      {
        if(Model.objK[a].inUse)
        {
          if(Model.objK[a].lType == linkType.NORMAL)
          {
            // hint: a system may also check the class of an object while its in-use flag is false, so don't trust those to lower values than minObjectNr!
            c1 = (int)(Model.objK[a].class1);
            c2 = (int)(Model.objK[a].class2);
            if(c1 == (int)objectClass.OBJECT && c2 == (int)objectClass.OBJECT)
            {
              o1 = Model.objK[a].obj1;
              o2 = Model.objK[a].obj2;
              if(Model.objM[o1].objType == objectType.MICROBE && Model.objM[o2].objType == objectType.MICROBE)
              {
                if((Model.objM[o1].objGroupNr == gNr1 && Model.objM[o2].objGroupNr == gNr2) || (Model.objM[o2].objGroupNr == gNr1 && Model.objM[o1].objGroupNr == gNr2))
                {

                  // The modulus is set before the shape check, so pairs that are not handled still
                  // get E.
                  Model.objM[o1].Emodul = E;
                  Model.objM[o2].Emodul = E;

                  double area1, area2, len1, len2, av_area, av_len;

                  fac = Model.objK[a].calcLinkFactor();

                  // Only cylinder-cylinder pairs get a new kc. A cylinder linked to a non-cylinder
                  // is skipped without a message; a non-cylinder first object shows the message
                  // below.
                  if(Model.objM[o1].primType == primitiveType.CYLINDER)
                  {
                    if(Model.objM[o2].primType == primitiveType.CYLINDER)
                    {
                      len1 = System.Math.Abs(Model.objM[o1].primData.topPt.z - Model.objM[o1].primData.basisPt.z);
                      len2 = System.Math.Abs(Model.objM[o2].primData.topPt.z - Model.objM[o2].primData.basisPt.z);
                      av_len = 0.5 * (len1 + len2);

                      area1 = Model.objM[o1].primData.radius;
                      area2 = Model.objM[o2].primData.radius;
                                      // Mean of the radii, squared into a circular area. Example:
                                      // radii 2 and 4 give 9*PI.
                                      double loc_plus = 0.5 * (area1 + area2);
                      av_area = loc_plus * loc_plus * System.Math.PI;

                      Model.objK[a].kc = fac * E * av_area / av_len;
                    }
                  }
                  else
                  {
                    MessageBox.Show("error: unimplemented case in function 'setEmodul_MixedGroups_autoFactor()'");
                  }
                }
              }
            }
          }
        }
      }
    }
    }
}
