/*
 * Sets up and retunes links between model objects held in the shared Model tables: objM for
 * objects and objK for links, with lastLink as the index of the last link. ResetAngle turns a bend
 * or torsion link's current pose into its rest angles, and CreateLinkNormal_MMPP appends a normal
 * link between two objects from two world points. Link_SetMaterialModel, its MixedGroups form and
 * Link_setStrength walk links 1 to lastLink and rewrite fields of those whose end objects sit in a
 * chosen group; Link_SetMaterialModel_1 applies the same test to a single link. Group tests read
 * objGroupNr when grp_mode is 1 and objGroupNr_S1 when it is 2, and any other mode matches
 * nothing. Errors show MessageBox dialogs, and the group loops stop at an unmapped number or
 * primitive type.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
  public partial class Link
  {
    /// <summary>
    /// Recomputes the stored reference angles from the current poses of obj1 and obj2 for bend and
    /// torsion links. Normal and spring links are left unchanged. obj1, and obj2 unless it is a
    /// fixed point, must be valid objM indices.
    /// </summary>
    public void ResetAngle()
    {
      int m1Idx, m2Idx;
      ext3D pPt_local, angle_0, angle_1;

      m1Idx = obj1;
      m2Idx = obj2;

      switch (lType)
      {
        case linkType.BEND_Z:

          // The point one unit along m2's own x axis; after the two transforms below, its x and y
          // in m1's frame give m2's turn about m1's z axis.
          pPt_local.x = 1;
          pPt_local.y = 0;
          pPt_local.z = 0;
          pPt_local.inUse = true;

          // Order matters: m2's RT first takes the point into world coordinates, then m1's RT_INV
          // takes it into m1's frame; swapping them would mix the two frames.
          pPt_local = Model.objM[m2Idx].RT.TransformCoord(pPt_local);     // intrinsic coordinates  --->  world coordinates
          pPt_local = Model.objM[m1Idx].RT_INV.TransformCoord(pPt_local); // world coordinates      --->  local coordinates (m1)

          //assuming that rotation is about local z-axis of m1 (not displayed to user but assumed to be)
          angle_0.z = dAngle_z;
          // Atan2 keeps the quadrant and returns a value from -pi to pi, and z plays no part: a
          // point landing at (0, 1, z) gives pi/2, one at (-1, 0, z) gives pi.
          angle_1.z = Math.Atan2(pPt_local.y, pPt_local.x);
          // The current angle becomes the rest angle, so Link_GetAngle reads 0 however often
          // this runs.
          dAngle_z = angle_1.z;

          dz = 0;
          dz1 = 0;
          break;

        case linkType.BEND:
        case linkType.BEND_X:

          ext3D tmpPt1, tmpPt2;

          // m2: basis -> in object coordinates; top -> 1m (to expect a 'unit distance' in resulting data structures)
          tmpPt1 = Model.objM[m2Idx].primData.basisPt;
          // m2's axis runs from basisPt to topPt; both ends are moved through world coordinates
          // into m1's frame, so their difference is that axis as seen from m1.
          tmpPt2 = Model.objM[m2Idx].primData.topPt;

          tmpPt1 = Model.objM[m2Idx].RT.TransformCoord(tmpPt1);   // intrinsic coordinates --->  world coordinates
          tmpPt2 = Model.objM[m2Idx].RT.TransformCoord(tmpPt2);

          tmpPt1 = Model.objM[m1Idx].RT_INV.TransformCoord(tmpPt1);  // world coordinates --->  local (m1) coordinates
          tmpPt2 = Model.objM[m1Idx].RT_INV.TransformCoord(tmpPt2);

          angle_0.x = dAngle_x;
          angle_0.y = dAngle_y;
          angle_0.z = dAngle_z;

          // A zero z difference means the axis lies flat in m1's x-y plane; both tilts are then
          // set to 0 instead of dividing by zero.
          if (Math.Abs(tmpPt2.z - tmpPt1.z) > 0)
          {
            // Tilt about x comes from the y offset and tilt about y from the x offset with its
            // sign flipped, both over the absolute z span, so an axis pointing down -z gives the
            // same tilt as one pointing up. Example: offset (0.5, 1, -1) gives x = atan(1) = pi/4
            // and y = -atan(0.5) ≈ -0.464.
            angle_1.x = Math.Atan((tmpPt2.y - tmpPt1.y) / Math.Abs(tmpPt2.z - tmpPt1.z));
            angle_1.y = -Math.Atan((tmpPt2.x - tmpPt1.x) / Math.Abs(tmpPt2.z - tmpPt1.z));
          }
          else
          {
            angle_1.x = 0;
            angle_1.y = 0;
          }
          angle_1.z = 0;

          // Same pattern: the current tilts become the rest angles. dAngle_z is forced to zero
          // for bend links.
          dAngle_x = angle_1.x;
          dAngle_y = angle_1.y;
          dAngle_z = 0;

          dx = 0;
          dy = 0;
          dx1 = 0;
          dy1 = 0;
          break;

        case linkType.TORSION:

          pPt_local.x = 1;
          pPt_local.y = 0;
          pPt_local.z = 0;
          pPt_local.inUse = true;

          // When the far end is an object, m2's x axis is read in m1's frame as for BEND_Z;
          // otherwise obj2 is not used as an objM index and only m1's own RT is applied.
          if (class2 == objectClass.OBJECT)
          {
            pPt_local = Model.objM[m2Idx].RT.TransformCoord(pPt_local);     // intrinsic coordinates  --->  world coordinates
            pPt_local = Model.objM[m1Idx].RT_INV.TransformCoord(pPt_local); // world coordinates      --->  local coordinates (m1)
          }
          else
          {
            // spiral spring to a fixed point: the turn of m1 itself, as Link_GetAngle reads it
            pPt_local = Model.objM[m1Idx].RT.TransformCoord(pPt_local);
          }

          //assuming that rotation is about local z-axis of m1 (not displayed to user but assumed to be)
          angle_0.z = dAngle_z;
          // Same -pi to pi angle as in BEND_Z; it becomes the torsion link's rest angle.
          angle_1.z = Math.Atan2(pPt_local.y, pPt_local.x);
          dAngle_z = angle_1.z;

          dz = 0;
          dz1 = 0;
          break;
        case linkType.NORMAL:
        case linkType.SPRING_TENSION:
        case linkType.SPRING_COMPRESSION:
          break;
        default:
          break;
      }
    }


    //------------------------------------------
    //------------------------------------------
    //------------------------------------------

    public bool CreateLinkNormal_MMPP(int m1Idx, int m2Idx, ext3D p1, ext3D p2)
    {
      // Builds a NORMAL link between objects m1Idx and m2Idx, anchored at world points p1 and p2.
      // Each point is stored as a new kPt entry on its object in that object's local frame, the
      // new Link is appended to objK and filled with default constants and models, and the result
      // is false only when either object already has too many link points.
      ext3D tmpPt1, tmpPt2;

      // The world point is taken relative to the object's base point bPt and then mapped through
      // RT_INV, giving the local coordinates kept in kPt.
      tmpPt1.x = p1.x - Model.objM[m1Idx].bPt.x;
      tmpPt1.y = p1.y - Model.objM[m1Idx].bPt.y;
      tmpPt1.z = p1.z - Model.objM[m1Idx].bPt.z;
      tmpPt1.inUse = true;

      tmpPt1 = Model.objM[m1Idx].RT_INV.TransformCoord(tmpPt1);

      tmpPt2.x = p2.x - Model.objM[m2Idx].bPt.x;
      tmpPt2.y = p2.y - Model.objM[m2Idx].bPt.y;
      tmpPt2.z = p2.z - Model.objM[m2Idx].bPt.z;
      tmpPt2.inUse = true;

      tmpPt2 = Model.objM[m2Idx].RT_INV.TransformCoord(tmpPt2);

      // Both counts are checked before either is changed, so a refusal leaves both objects
      // untouched. A count of 542 still passes and becomes 543, which is then used as a kPt index.
      if (Model.objM[m1Idx].nk > 542)
      {
        MessageBox.Show("error: maxLinksPerMicrobe -> overflow");

        return false;
      }

      if (Model.objM[m2Idx].nk > 542)
      {
        MessageBox.Show("error: maxLinksPerMicrobe -> overflow");

        return false;
      }

      // nk is raised first and its new value is used as the slot index, so with nk starting at 0
      // the first point goes to kPt[1]. link1 and link2 keep these slots in the Link.
      Model.objM[m1Idx].nk = Model.objM[m1Idx].nk + 1;
      int link1 = Model.objM[m1Idx].nk;

      Model.objM[m1Idx].kPt[link1].x = tmpPt1.x;
      Model.objM[m1Idx].kPt[link1].y = tmpPt1.y;
      Model.objM[m1Idx].kPt[link1].z = tmpPt1.z;
      Model.objM[m1Idx].kPt[link1].inUse = true;

      Model.objM[m2Idx].nk = Model.objM[m2Idx].nk + 1;
      int link2 = Model.objM[m2Idx].nk;

      Model.objM[m2Idx].kPt[link2].x = tmpPt2.x;
      Model.objM[m2Idx].kPt[link2].y = tmpPt2.y;
      Model.objM[m2Idx].kPt[link2].z = tmpPt2.z;
      Model.objM[m2Idx].kPt[link2].inUse = true;

      //------------------------------------------
      //------------------------------------------

      Model.objK.Add(new Link(Model.linkID = Model.linkID + 1)); Model.lastLink = Model.objK.Count - 1;

      // All following writes go to objK[lastLink], which was just set to the newly appended Link;
      // ClearRecord is called before any field is filled in.
      Model.objK[Model.lastLink].ClearRecord();
      Model.objK[Model.lastLink].inUse = true;
      Model.objK[Model.lastLink].lType = linkType.NORMAL;
      Model.objK[Model.lastLink].utilization = linkUtilization.NORMAL;
      Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;

      // Both ends are objects, so obj2 is an objM index and the group filters further down test it
      // as well.
      Model.objK[Model.lastLink].class1 = objectClass.OBJECT;
      Model.objK[Model.lastLink].class2 = objectClass.OBJECT;

      Model.objK[Model.lastLink].obj1 = m1Idx;
      Model.objK[Model.lastLink].obj2 = m2Idx;
      Model.objK[Model.lastLink].link1 = link1;
      Model.objK[Model.lastLink].link2 = link2;

      // kc and dc are copied from the Model preference values at the moment the link is created.
      Model.objK[Model.lastLink].kc = Model.Pref_stdLinkConstNormal;
      Model.objK[Model.lastLink].dc = Model.Pref_cD_Link_Normal;
      Model.objK[Model.lastLink].selected = false;
      Model.objK[Model.lastLink].inUse = true;

      Model.objK[Model.lastLink].name = "not specified";
      Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_001_DEFAULT_MATMODEL;
      Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_003_RANKINE;

      // The link is listed in the object tool's tree only while that tool is active.
      if (ObjectTool.Active) { ObjectTool.treeView1_AddLink(Model.objK[Model.lastLink].name); }

      // An interaction rule is added through iActRule[0] when at least one of the two end objects
      // is in ACTIVE mode.
      if (Model.objM[m1Idx].iActMode == interactionMode.ACTIVE || Model.objM[m2Idx].iActMode == interactionMode.ACTIVE)
      {
        Model.iActRule[0].CreateNew(m1Idx, m2Idx, false);
      }

      // Called on m1 only, with the new link's index and a factor of 1.0.
      Model.objM[m1Idx].SetEmodul_Default(Model.lastLink, 1.0);

      return true;
    }

    //------------------------------------------
    //------------------------------------------
    //------------------------------------------

    public void Link_SetMaterialModel(int grp_mode, int gNr, int matModelNr)
    {
      // Sets matModel on each link from 1 to lastLink that has an end in group gNr; one end is
      // enough. matModelNr 0 to 8 maps to MATMODEL_000 through MATMODEL_008. Any other number
      // shows the error at the first matching link and ends the loop, leaving links already
      // visited as they were set; if no link matches, a bad number goes unreported.
      bool errorFound;
      int lNr, m1Idx, m2Idx, modelIdx;

      // objK[0] is never visited; errorFound ends the loop right after the link that raised it.
      for (lNr = 1, errorFound = false; lNr <= Model.lastLink && !errorFound; lNr++)
      {
        m1Idx = Model.objK[lNr].obj1;
        m2Idx = Model.objK[lNr].obj2;

        modelIdx = 0;

        // The first matching branch wins, and modelIdx only records that a match was found.
        // Because the test below is modelIdx > 0, a match on the object at objM index 0 counts as
        // no match.
        if (grp_mode == 1 && Model.objM[m1Idx].objGroupNr == gNr)
        {
          modelIdx = m1Idx;
        }
        else if (grp_mode == 1 && Model.objK[lNr].class2 == objectClass.OBJECT && Model.objM[m2Idx].objGroupNr == gNr)
        {
          modelIdx = m2Idx;
        }
        else if (grp_mode == 2 && Model.objM[m1Idx].objGroupNr_S1 == gNr)
        {
          modelIdx = m1Idx;
        }
        else if (grp_mode == 2 && Model.objK[lNr].class2 == objectClass.OBJECT && Model.objM[m2Idx].objGroupNr_S1 == gNr)
        {
          modelIdx = m2Idx;
        }

        if (modelIdx > 0)
        {
          switch (matModelNr)
          {
            case 0:
              Model.objK[lNr].matModel = materialModel.MATMODEL_000_NO_MATMODEL;
              break;

            case 1:
              Model.objK[lNr].matModel = materialModel.MATMODEL_001_DEFAULT_MATMODEL;
              break;

            case 2:
              Model.objK[lNr].matModel = materialModel.MATMODEL_002_LINEAR_ELASTIC;
              break;

            case 3:
              Model.objK[lNr].matModel = materialModel.MATMODEL_003_LINEAR_ELASTIC_LIMITED_STRESS;
              break;

            case 4:
              Model.objK[lNr].matModel = materialModel.MATMODEL_004_LINEAR_ELASTIC_IDEAL_PLASTIC;
              break;

            case 5:
              Model.objK[lNr].matModel = materialModel.MATMODEL_005_LINEAR_ELASTIC_LINEAR_ISOTROPIC_HARDENING;
              break;

            case 6:
              Model.objK[lNr].matModel = materialModel.MATMODEL_006_JOHNSON_COOK;
              break;

            case 7:
              Model.objK[lNr].matModel = materialModel.MATMODEL_007_LINEAR_ELASTIC_LINEAR_ISOTROPIC_SOFTENING;
              break;

            case 8:
              Model.objK[lNr].matModel = materialModel.MATMODEL_008_LINKED_STATIC_AND_DYNAMIC_FRICTION;
              break;

            default:
              MessageBox.Show("unimplemented case in function 'Link_SetMaterialModel()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
              errorFound = true;
              break;
          }
        }
      }
    }

    //------------------------------------------
    //------------------------------------------
    //------------------------------------------

    public void Link_SetMaterialModel_1(int grp_mode, int gNr, int matModelNr)
    {
      // Single-link form of Link_SetMaterialModel: it tests this link's own ends against group gNr
      // by the same rules and sets this link's matModel. index() is called before the ends are
      // read.
      int m1Idx, m2Idx, modelIdx;

      index();

      m1Idx = obj1;
      m2Idx = obj2;

      modelIdx = 0;

      if (grp_mode == 1 && Model.objM[m1Idx].objGroupNr == gNr)
      {
        modelIdx = m1Idx;
      }
      else if (grp_mode == 1 && class2 == objectClass.OBJECT && Model.objM[m2Idx].objGroupNr == gNr)
      {
        modelIdx = m2Idx;
      }
      else if (grp_mode == 2 && Model.objM[m1Idx].objGroupNr_S1 == gNr)
      {
        modelIdx = m1Idx;
      }
      else if (grp_mode == 2 && class2 == objectClass.OBJECT && Model.objM[m2Idx].objGroupNr_S1 == gNr)
      {
        modelIdx = m2Idx;
      }

      if (modelIdx > 0)
      {
        switch (matModelNr)
        {
          case 0:
            matModel = materialModel.MATMODEL_000_NO_MATMODEL;
            break;

          case 1:
            matModel = materialModel.MATMODEL_001_DEFAULT_MATMODEL;
            break;

          case 2:
            matModel = materialModel.MATMODEL_002_LINEAR_ELASTIC;
            break;

          case 3:
            matModel = materialModel.MATMODEL_003_LINEAR_ELASTIC_LIMITED_STRESS;
            break;

          case 4:
            matModel = materialModel.MATMODEL_004_LINEAR_ELASTIC_IDEAL_PLASTIC;
            break;

          case 5:
            matModel = materialModel.MATMODEL_005_LINEAR_ELASTIC_LINEAR_ISOTROPIC_HARDENING;
            break;

          case 6:
            matModel = materialModel.MATMODEL_006_JOHNSON_COOK;
            break;

          case 7:
            matModel = materialModel.MATMODEL_007_LINEAR_ELASTIC_LINEAR_ISOTROPIC_SOFTENING;
            break;

          case 8:
            matModel = materialModel.MATMODEL_008_LINKED_STATIC_AND_DYNAMIC_FRICTION;
            break;

          // With no loop to end, the message is the only effect and matModel keeps its value.
          default:
            MessageBox.Show("unimplemented case in function 'Link_SetMaterialModel()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
            break;
        }
      }
    }

    //------------------------------------------
    //------------------------------------------
    //------------------------------------------

    public void Link_SetMaterialModel_MixedGroups(int grp_mode, int gNr1, int gNr2, int matModelNr)
    {
      // Sets matModel on links that join group gNr1 to group gNr2. Links to a fixed point never
      // qualify, since both ends must be objects. With gNr1 equal to gNr2 it picks links whose two
      // ends are both in that group. Only numbers 0 to 7 are mapped here; any other number shows
      // the message and ends the loop.
      bool errorFound;
      int lNr, m1Idx, m2Idx;

      for (lNr = 1, errorFound = false; lNr <= Model.lastLink && !errorFound; lNr++)
      {
        m1Idx = Model.objK[lNr].obj1;
        m2Idx = Model.objK[lNr].obj2;

        bool bothPartsInGroups = false;

        if (grp_mode == 1 && Model.objK[lNr].class2 == objectClass.OBJECT)
        {
          if (Model.objM[m1Idx].objGroupNr == gNr1 && Model.objM[m2Idx].objGroupNr == gNr2)
          {
            bothPartsInGroups = true;
          }
          // The reversed test lets the ends come in either order: obj1 in gNr2 with obj2 in gNr1
          // also qualifies.
          if (Model.objM[m1Idx].objGroupNr == gNr2 && Model.objM[m2Idx].objGroupNr == gNr1)
          {
            bothPartsInGroups = true;
          }
        }
        else if (grp_mode == 2 && Model.objK[lNr].class2 == objectClass.OBJECT)
        {
          if (Model.objM[m1Idx].objGroupNr_S1 == gNr1 && Model.objM[m2Idx].objGroupNr_S1 == gNr2)
          {
            bothPartsInGroups = true;
          }
          if (Model.objM[m1Idx].objGroupNr_S1 == gNr2 && Model.objM[m2Idx].objGroupNr_S1 == gNr1)
          {
            bothPartsInGroups = true;
          }
        }

        if (bothPartsInGroups)
        {
          switch (matModelNr)
          {
            case 0:
              Model.objK[lNr].matModel = materialModel.MATMODEL_000_NO_MATMODEL;
              break;

            case 1:
              Model.objK[lNr].matModel = materialModel.MATMODEL_001_DEFAULT_MATMODEL;
              break;

            case 2:
              Model.objK[lNr].matModel = materialModel.MATMODEL_002_LINEAR_ELASTIC;
              break;

            case 3:
              Model.objK[lNr].matModel = materialModel.MATMODEL_003_LINEAR_ELASTIC_LIMITED_STRESS;
              break;

            case 4:
              Model.objK[lNr].matModel = materialModel.MATMODEL_004_LINEAR_ELASTIC_IDEAL_PLASTIC;
              break;

            case 5:
              Model.objK[lNr].matModel = materialModel.MATMODEL_005_LINEAR_ELASTIC_LINEAR_ISOTROPIC_HARDENING;
              break;

            case 6:
              Model.objK[lNr].matModel = materialModel.MATMODEL_006_JOHNSON_COOK;
              break;

            case 7:
              Model.objK[lNr].matModel = materialModel.MATMODEL_007_LINEAR_ELASTIC_LINEAR_ISOTROPIC_SOFTENING;
              break;

            default:
              MessageBox.Show("unimplemented case in function 'Link_SetMaterialModel_MixedGroups()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
              errorFound = true;
              break;
          }
        }
      }
    }

    //------------------------------------------
    //------------------------------------------
    //------------------------------------------

    public void Link_setStrength(int grp_mode, int gNr, int calc_mode, double value, double fac)
    {
      // Sets strengths on links with an end in group gNr, using the same one-end rule as
      // Link_SetMaterialModel. calc_mode sets how value is read: MACRO_ABSOLUTE takes it as a
      // strength and derives the per-area figure from the matched object's cross section, while
      // MACRO_SPECIFIC takes it as per-area and multiplies it by that cross section. CTR120 and
      // EXCL120 links take a fixed share of the strength; all other links are scaled by fac.
      bool errorFound;
      int i, k, m1Idx, m2Idx, idx, polygonDataIdx, contourDataIdx;
      int pDataIdx, pointNum;
      double area, r, r2, a, b, c, d, x1, y1, gamma;
      elementType edata_type;


      area = 0;
      gamma = 0;

      // A fac of 0 would zero the strength of every link that uses fac, so it is replaced by 1
      // after a notice; CTR120 and EXCL120 links do not use fac.
      if (fac == 0)
      {
        MessageBox.Show("function Link_setStrength() -> parameter fac = 0 ?\n-> link strength = 0 ?\n-> maybe you missed the parameter 'fac' in a macro command?", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
        fac = 1;
      }

      switch (calc_mode)
      {
        // per CROSS SECTION

        case (int)macro_code_parameter.MACRO_ABSOLUTE:

          for (i = 1, errorFound = false; i <= Model.lastLink && !errorFound; i++)
          {
            m1Idx = Model.objK[i].obj1;
            m2Idx = Model.objK[i].obj2;

            idx = 0;

            // idx is the object whose cross section is used below: obj1 when it is in the group,
            // otherwise obj2.
            if (grp_mode == 1 && Model.objM[m1Idx].objGroupNr == gNr)
            {
              idx = m1Idx;
            }
            else if (grp_mode == 1 && Model.objK[i].class2 == objectClass.OBJECT && Model.objM[m2Idx].objGroupNr == gNr)
            {
              idx = m2Idx;
            }
            else if (grp_mode == 2 && Model.objM[m1Idx].objGroupNr_S1 == gNr)
            {
              idx = m1Idx;
            }
            else if (grp_mode == 2 && Model.objK[i].class2 == objectClass.OBJECT && Model.objM[m2Idx].objGroupNr_S1 == gNr)
            {
              idx = m2Idx;
            }

            if (idx > 0)
            {
              switch (Model.objM[idx].primType)
              {
                case primitiveType.CYLINDER:

                  // Cylinder cross section is pi r^2. Example: r = 0.01 gives area ≈ 3.1416e-4, so
                  // value 100 gives gamma ≈ 318310. An area of 0 makes gamma infinite or NaN under
                  // double division.
                  r = Model.objM[idx].primData.radius;
                  area = r * r * Math.PI;
                  gamma = value / area;
                  break;

                case primitiveType.TUBE:

                  r = Model.objM[idx].primData.radius;
                  r2 = Model.objM[idx].primData.radius2;
                  // The tube's cross section is the ring between radius and radius2, pi (r^2 -
                  // r2^2); r = 2 and r2 = 1 give 3 pi ≈ 9.42.
                  area = ((r * r) - (r2 * r2)) * Math.PI;
                  gamma = value / area;
                  break;

                case primitiveType.CUBOID:

                  // The cuboid's cross section is taken in the x-y plane as size.x times size.y;
                  // size.z plays no part.
                  a = Model.objM[idx].primData.size.x;
                  b = Model.objM[idx].primData.size.y;
                  area = a * b;
                  gamma = value / area;
                  break;

                // A torus has the circular cross section of radius2, as a torus segment.
                case primitiveType.TORUS:
                  r = Model.objM[idx].primData.radius2;
                  area = r * r * Math.PI;
                  gamma = value / area;
                  break;

                case primitiveType.TORUS_SEGMENT:
                case primitiveType.TORUS_SEGMENT_2:

                  r = Model.objM[idx].primData.radius2;
                  area = r * r * Math.PI;
                  gamma = value / area;
                  break;

                case primitiveType.PRISM:

                  // The prism's cross section is read from element data objED at crossSectionIdx.
                  // Only a POLYGON element is handled, and its points start at pData[pDataIdx].
                  polygonDataIdx = Model.objM[idx].primData.crossSectionIdx;
                  edata_type = Model.objED[polygonDataIdx].elemType;

                  if (edata_type == elementType.POLYGON)
                  {
                    pDataIdx = Model.objED[polygonDataIdx].pDataIdx;
                    pointNum = Model.objED[polygonDataIdx].elemLength;

                    area = 0;

                    // Shoelace sum over pointNum edges; each step reads point k + 1, so pData must
                    // hold the first point again at pDataIdx + pointNum. Example: square (0,0),
                    // (1,0), (1,1), (0,1), (0,0) sums 0 + 1 + 1 + 0 = 2, so area = 1.
                    for (k = 0; k < pointNum; k++)
                    {
                      a = Model.pData[pDataIdx + k].x;
                      b = Model.pData[pDataIdx + k].y;

                      c = Model.pData[pDataIdx + k + 1].x;
                      d = Model.pData[pDataIdx + k + 1].y;

                      area = area + a * d - c * b;
                    }

                    area = Math.Abs(area) / 2;
                    gamma = value / area;
                  }
                  else
                  {
                    MessageBox.Show("unexpected element type in function 'Link_setStrength()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  break;

                case primitiveType.PRISM_LINE_ARC:

                  // PRISM_LINE_ARC reaches its polygon through contour data objCD, then uses the
                  // same polygon area as PRISM.
                  contourDataIdx = Model.objM[idx].primData.contourDataIdx;

                  polygonDataIdx = Model.objCD[contourDataIdx].polygonDataIdx;
                  edata_type = Model.objED[polygonDataIdx].elemType;

                  if (edata_type == elementType.POLYGON)
                  {
                    pDataIdx = Model.objED[polygonDataIdx].pDataIdx;
                    pointNum = Model.objED[polygonDataIdx].elemLength;

                    area = 0;

                    for (k = 0; k < pointNum; k++)
                    {
                      a = Model.pData[pDataIdx + k].x;
                      b = Model.pData[pDataIdx + k].y;

                      c = Model.pData[pDataIdx + k + 1].x;
                      d = Model.pData[pDataIdx + k + 1].y;

                      area = area + a * d - c * b;
                    }

                    area = Math.Abs(area) / 2;
                    gamma = value / area;
                  }
                  else
                  {
                    MessageBox.Show("unexpected element type in function 'Link_setStrength()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  break;

                // Unknown primitive: gamma becomes 0 and the loop ends after this link, whose
                // strengths are still written below.
                default:
                  MessageBox.Show("unimplemented case in function 'Link_setStrength()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  gamma = 0;
                  errorFound = true;
                  break;
              }

              //------------------------------------------

              x1 = value;

              // In this mode the input value itself, not gamma, feeds strength_0.
              switch (Model.objK[i].fct)
              {
                case linkFunction.CTR120_1:
                case linkFunction.CTR120_2:
                case linkFunction.CTR120_3:
                case linkFunction.CTR120_4:

                  // CTR120_1 takes half of the strength and CTR120_2 to _4 a sixth each; value 60
                  // gives 30 or 10.
                  if (Model.objK[i].fct == linkFunction.CTR120_1) { y1 = 0.5; } else { y1 = 1.0 / 6.0; }

                  Model.objK[i].strength_0 = y1 * x1;
                  break;

                case linkFunction.EXCL120_1:
                case linkFunction.EXCL120_2:
                case linkFunction.EXCL120_3:

                  // Each EXCL120 link takes about a third: value 60 gives ≈ 20.
                  y1 = 0.333333333;

                  Model.objK[i].strength_0 = y1 * x1;
                  break;

                default:

                  // Every other link gets fac times value; with fac 2 and value 60, strength_0 is
                  // 120.
                  Model.objK[i].strength_0 = fac * x1;
                  break;
              }

              // strengthSpecific keeps the per-area figure gamma, and strength restarts at
              // strength_0.
              Model.objK[i].strengthSpecific = gamma;
              Model.objK[i].strength = Model.objK[i].strength_0;
              // strength_max sits just above strength_0, by a factor of 1.001, so value 100 gives
              // 100.1. The MACRO_SPECIFIC branch leaves strength_max as it was.
              Model.objK[i].strength_max = 1.001 * Model.objK[i].strength_0;
            }
          }
          break;

        // ----------------------------------------------------------
        // ----------------------------------------------------------
        // ----------------------------------------------------------
        // ----------------------------------------------------------
        // ----------------------------------------------------------
        // ----------------------------------------------------------

        case (int)macro_code_parameter.MACRO_SPECIFIC:

          // Same group walk as MACRO_ABSOLUTE; here value is a per-area figure.
          for (i = 1, errorFound = false; i <= Model.lastLink && !errorFound; i++)
          {
            m1Idx = Model.objK[i].obj1;
            m2Idx = Model.objK[i].obj2;

            idx = 0;

            if (grp_mode == 1 && Model.objM[m1Idx].objGroupNr == gNr)
            {
              idx = m1Idx;
            }
            else if (grp_mode == 1 && Model.objK[i].class2 == objectClass.OBJECT && Model.objM[m2Idx].objGroupNr == gNr)
            {
              idx = m2Idx;
            }
            else if (grp_mode == 2 && Model.objM[m1Idx].objGroupNr_S1 == gNr)
            {
              idx = m1Idx;
            }
            else if (grp_mode == 2 && Model.objK[i].class2 == objectClass.OBJECT && Model.objM[m2Idx].objGroupNr_S1 == gNr)
            {
              idx = m2Idx;
            }

            if (idx > 0)
            {
              switch (Model.objM[idx].primType)
              {
                case primitiveType.CYLINDER:

                  r = Model.objM[idx].primData.radius;
                  area = r * r * Math.PI;
                  // Example: r = 0.01 gives area ≈ 3.1416e-4, so value 1e6 gives gamma ≈ 314.16.
                  gamma = area * value;
                  break;

                case primitiveType.TUBE:

                  r = Model.objM[idx].primData.radius;
                  r2 = Model.objM[idx].primData.radius2;
                  area = ((r * r) - (r2 * r2)) * Math.PI;
                  gamma = area * value;
                  break;

                case primitiveType.CUBOID:

                  a = Model.objM[idx].primData.size.x;
                  b = Model.objM[idx].primData.size.y;
                  area = a * b;
                  gamma = area * value;
                  break;

                case primitiveType.TORUS:
                  r = Model.objM[idx].primData.radius2;
                  area = r * r * Math.PI;
                  gamma = area * value;
                  break;

                case primitiveType.TORUS_SEGMENT:
                case primitiveType.TORUS_SEGMENT_2:

                  r = Model.objM[idx].primData.radius2;
                  area = r * r * Math.PI;
                  gamma = area * value;
                  break;

                case primitiveType.PRISM:

                  polygonDataIdx = Model.objM[idx].primData.crossSectionIdx;
                  edata_type = Model.objED[polygonDataIdx].elemType;

                  if (edata_type == elementType.POLYGON)
                  {
                    pDataIdx = Model.objED[polygonDataIdx].pDataIdx;
                    pointNum = Model.objED[polygonDataIdx].elemLength;

                    area = 0;

                    // Same shoelace sum as in mode 3002: it needs the closing point repeated at
                    // pDataIdx + pointNum. The sum is twice the signed area, so it is halved and
                    // made positive after the loop.
                    for (k = 0; k < pointNum; k++)
                    {
                      a = Model.pData[pDataIdx + k].x;
                      b = Model.pData[pDataIdx + k].y;

                      c = Model.pData[pDataIdx + k + 1].x;
                      d = Model.pData[pDataIdx + k + 1].y;

                      area = area + a * d - c * b;
                    }

                    area = Math.Abs(area) / 2;
                    gamma = area * value;
                  }
                  else
                  {
                    MessageBox.Show("unexpected element type in function 'Link_setStrength()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  break;

                case primitiveType.PRISM_LINE_ARC:

                  contourDataIdx = Model.objM[idx].primData.contourDataIdx;

                  polygonDataIdx = Model.objCD[contourDataIdx].polygonDataIdx;
                  edata_type = Model.objED[polygonDataIdx].elemType;

                  if (edata_type == elementType.POLYGON)
                  {
                    pDataIdx = Model.objED[polygonDataIdx].pDataIdx;
                    pointNum = Model.objED[polygonDataIdx].elemLength;

                    area = 0;

                    for (k = 0; k < pointNum; k++)
                    {
                      a = Model.pData[pDataIdx + k].x;
                      b = Model.pData[pDataIdx + k].y;

                      c = Model.pData[pDataIdx + k + 1].x;
                      d = Model.pData[pDataIdx + k + 1].y;

                      area = area + a * d - c * b;
                    }

                    area = Math.Abs(area) / 2;
                    gamma = area * value;
                  }
                  else
                  {
                    MessageBox.Show("unexpected element type in function 'Link_setStrength()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  break;

                // Unknown primitive: gamma is 0, so a link that uses fac gets strength_0 = 0
                // before the loop ends.
                default:
                  MessageBox.Show("unimplemented case in function 'Link_setStrength()'", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  gamma = 0;
                  errorFound = true;
                  break;
              }

              //------------------------------------------

              switch (Model.objK[i].fct)
              {
                case linkFunction.CTR120_1:
                case linkFunction.CTR120_2:
                case linkFunction.CTR120_3:
                case linkFunction.CTR120_4:

                  // Same shares as in MACRO_ABSOLUTE, but applied to gamma: with gamma 314.16,
                  // CTR120_1 gets 157.08.
                  if (Model.objK[i].fct == linkFunction.CTR120_1) { y1 = 0.5; } else { y1 = (1.0 / 6.0); }

                  Model.objK[i].strength_0 = y1 * gamma;
                  break;

                case linkFunction.EXCL120_1:
                case linkFunction.EXCL120_2:
                case linkFunction.EXCL120_3:

                  y1 = 0.333333333;

                  Model.objK[i].strength_0 = y1 * gamma;
                  break;

                default:

                  // fac scales gamma for every other link; fac 2 turns gamma 314.16 into 628.32.
                  Model.objK[i].strength_0 = fac * gamma;
                  break;
              }

              Model.objK[i].strengthSpecific = value;   // print out input data value for control reasons
              Model.objK[i].strength = Model.objK[i].strength_0;
            }
          }
          break;

        // Any other calc_mode changes no link.
        default:
          MessageBox.Show("error: unimplemented 'calc_mode' in function Link_setStrength()");
          break;
      }
    }

    //------------------------------------------
    //------------------------------------------
    //------------------------------------------
  }
}
