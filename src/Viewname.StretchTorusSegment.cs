/*
 * Draws the live stretch preview for the selected torus segment in the front, top and left side
 * views, with an "old ± change = new mm" label. It first builds the eight corners of the box
 * around the ring, rotates them by the object's RT, offsets them by the stretch base point and
 * scales them into pixel coordinates. It then turns the mouse drag since the stretch began into a
 * model vector. By stretchDir it either redraws the ring at a new radius or slides one face of the
 * box along dirVecX, dirVecY or dirVecZ by a snapped amount. Each branch that draws ends with
 * Draw_primitives_3D_DrawString and returns at once. An inactive direction vector, an unmatched
 * grab vertex or direction, and the right side view all leave the view without a preview.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace sonar
{
  public partial class Viewname : Form
  {
    // ----------------------------------------------------------------
    private void Draw_primitives_3D_StretchTorusSegment(Graphics g, Pen pm, Brush bm,
      int rBorder, int xp, int yp, int stretchDir)   
    {
      // Pixel-scaled corner coordinates of the box, kept in all three axes. Each view later picks
      // the two axes it shows: x and y in the front view, x and z from above, z and y from the
      // side.
      float xL, yL, zL, xR, yR, zR;
      float xLO, yLO, zLO, xRO, yRO, zRO;
      float xLI, yLI, zLI, xRI, yRI, zRI;
      
      // Lu and Rd are the remaining two far corners. Like the others, they hold whole-pixel values
      // even though they are declared float.
      float xLu, yLu, zLu, xRd, yRd, zRd;

      // Moved copies of the corners; the trailing s marks a shifted corner. A branch assigns only
      // the four corners of the face it moves, and only in the two axes the current view draws.
      float xLs, yLs, zLs, xRs, yRs, zRs;
      float xLOs, yLOs, zLOs, xROs, yROs, zROs;
      float xLIs, yLIs, zLIs, xRIs, yRIs, zRIs;
      float xLus, yLus, zLus, xRds, yRds, zRds;

      // View origin in pixels for each model axis. The front view adds x0 and y0, the top view x0
      // and z0, and the side view z0 and y0, to both the corners and the ring samples.
      long xp0, yp0, zp0;

      float t1, rMu;
      // xBP, yBP and zBP first hold the stretch base point for the corners, and the radius
      // branches later reuse them for the ring centre. R_pri is the stored ring radius and is the
      // base value in every radius label.
      double xBP, yBP, zBP, R_pri;

      // xt is the old size along the stretched axis. zt is half the box depth, since the corners
      // sit at +zt and -zt. R1r is the ring radius, which is not snapped, in the radius branches.
      double xt, zt, R1r;
      // i counts ring samples. selObjt receives the projection call's return value, and only its
      // sign is read, to decide whether the drag grows or shrinks the object.
      int i, selObj, selObjt;

      // PF is the label position in screen pixels. PFO is the extra point passed to the string
      // routine and is zero at every call, either from its declaration or from an explicit reset.
      PointF PF = new PointF();
      PointF PFO = new PointF();

      // Label text, built from one of the two format strings in each branch, depending on the sign
      // of the snapped change.
      String xYprim;

      // Raising pp makes the ring smoother but also shrinks rtd, because the angle step is derived
      // from it. P must stay one element longer than pp.
      int pp = 64;
      Point[] P = new Point[pp + 1];

      // These ext3D locals are filled field by field without new, which C# allows only for value
      // types. Assigning the result of TransformCoord therefore replaces the whole vector. dm is
      // scratch for corners, the grab point and every ring sample.
      ext3D ZV, zeroV, dm, pm1, pm2;

      // rPt and uN are the snap step and its inverse, rtd is the ring's angle step in radians, and
      // rVt is the signed change that ends up in the label and moves the preview face.
      double rPt, rtd, rVt, uN;

      // Every preview line and ring is drawn with sPen2, a gray pen of the default one-pixel
      // width.
      Pen sPen1 = new Pen(Color.Gray);
      sPen1.Width = 1.0F;
      Pen sPen2 = new Pen(Color.Gray);

      // zeroV is the fixed start point from which VectorLength measures the projected drag held in
      // pm1.
      zeroV.x = zeroV.y = zeroV.z = 0.0;
      zeroV.inUse = true;

      // The view origin is read once, and every corner and ring sample is offset by it before
      // drawing.
      xp0 = theViewData.x0;
      yp0 = theViewData.y0;
      zp0 = theViewData.z0;

      // Scale from model units to pixels. Every drag distance below is divided by this value, and
      // every model offset is multiplied by it.
      rMu = (float)(theViewData.scale * Model.ppi / Model.inch);

      // The selected object index is read once. Every later lookup in Model.objM uses it, so the
      // preview always refers to a single object.
      selObj = Model.selectedObj;

      // Angle step for the ring outline: a full turn split into pp = 64 segments, about 5.6
      // degrees each.
      rtd = Math.PI * 2.0 / pp;
      // R1r keeps this zero unless a radius branch runs, and each radius branch sets it before
      // reading it.
      R1r = 0.0;

      // Snap factors: uN is grid steps per model unit and rPt is the step length. With a snap
      // distance of 5, uN = 2 and rPt = 0.5. The labels multiply by 10 to show millimetres, so a
      // snap distance of 5 is a 0.5-unit grid, which is 5 mm.
      uN = 1.0 * 10.0 / Model.Pref_Drawing_SnapOnDistance;
      // A zero snap distance makes uN infinite and rPt zero, and every snapped value depends on
      // both.
      rPt = 1.0 / uN;

      // Offset added to every corner before projection, so the moved outline lines up with the
      // object's current place on screen.
      xBP = stretchObj_bPt.x;
      yBP = stretchObj_bPt.y;
      zBP = stretchObj_bPt.z;

      // The corners sit at plus and minus R_pri in local x and y, so the box is 2 × R_pri wide in
      // both. A radius of 3 gives a 6-unit square before scaling.
      R_pri = Model.objM[selObj].primData.radius;

      // The face height is taken as an absolute value. Corners are then placed symmetrically at
      // +zt and -zt, whatever the sign of topPt.z.
      zt = Math.Abs(Model.objM[selObj].primData.topPt.z);

      // The eight corners of the bounding box around the ring are built the same way. x and y are
      // ±radius, with y shifted by cPt.y, and z is ±zt. Each corner is rotated by RT, shifted by
      // the base point, scaled and truncated to whole pixels. The first four corners (L, R, LI,
      // RI) lie at +zt and the last four (LO, RO, Lu, Rd) lie at -zt. Each axis case below moves
      // the four that share one face.
      pm1.x = R_pri;
      // Corner L is local (+R, +R + cPt.y, +zt). It lies on the +x, +y and +zt faces and shares x
      // and y with RO.
      pm1.y = R_pri + Model.objM[selObj].cPt.y;
      pm1.z = zt;
      pm1.inUse = true;
      // TransformCoord is applied before the base point is added, so the rotation acts about the
      // object's own origin and not about the scene origin.
      pm1 = Model.objM[selObj].RT.TransformCoord(pm1);
      // The cast to int truncates toward zero. Preview corners can therefore sit up to a pixel off
      // the exact projection.
      xL = (int)(xp0 + rMu * (xBP + pm1.x));
      yL = (int)(yp0 + rMu * (yBP + pm1.y));
      zL = (int)(zp0 + rMu * (zBP + pm1.z));

      // Corner R is local (-R, +R + cPt.y, +zt). It lies on the -x, +y and +zt faces and shares x
      // and y with LO.
      dm.x = -R_pri;
      dm.y = R_pri + Model.objM[selObj].cPt.y;
      dm.z = zt;
      dm.inUse = true;
      dm = Model.objM[selObj].RT.TransformCoord(dm);
      xR = (int)(xp0 + rMu * (xBP + dm.x));
      yR = (int)(yp0 + rMu * (yBP + dm.y));
      zR = (int)(zp0 + rMu * (zBP + dm.z));

      // Corner LI is local (-R, -R + cPt.y, +zt). It lies on the -x, -y and +zt faces and shares x
      // and y with Lu.
      pm2.x = -R_pri;
      pm2.y = -R_pri + Model.objM[selObj].cPt.y;
      pm2.z = zt;
      pm2.inUse = true;
      pm2 = Model.objM[selObj].RT.TransformCoord(pm2);
      xLI = (int)(xp0 + rMu * (xBP + pm2.x));
      yLI = (int)(yp0 + rMu * (yBP + pm2.y));
      zLI = (int)(zp0 + rMu * (zBP + pm2.z));

      // Corner RI is local (+R, -R + cPt.y, +zt). It lies on the +x, -y and +zt faces and shares x
      // and y with Rd.
      dm.x = R_pri;
      dm.y = -R_pri + Model.objM[selObj].cPt.y;
      dm.z = zt;
      dm.inUse = true;
      dm = Model.objM[selObj].RT.TransformCoord(dm);
      xRI = (int)(xp0 + rMu * (xBP + dm.x));
      yRI = (int)(yp0 + rMu * (yBP + dm.y));
      zRI = (int)(zp0 + rMu * (zBP + dm.z));

      // Corner LO is local (-R, +R + cPt.y, -zt). It lies on the -x, +y and -zt faces, directly
      // behind R in depth.
      pm1.x = -R_pri;
      pm1.y = R_pri + Model.objM[selObj].cPt.y;
      pm1.z = -zt;
      pm1.inUse = true;
      pm1 = Model.objM[selObj].RT.TransformCoord(pm1);
      xLO = (int)(xp0 + rMu * (xBP + pm1.x));
      yLO = (int)(yp0 + rMu * (yBP + pm1.y));
      zLO = (int)(zp0 + rMu * (zBP + pm1.z));

      // Corner RO is local (+R, +R + cPt.y, -zt). It lies on the +x, +y and -zt faces, directly
      // behind L in depth.
      dm.x = R_pri;
      dm.y = R_pri + Model.objM[selObj].cPt.y;
      dm.z = -zt;
      dm.inUse = true;
      dm = Model.objM[selObj].RT.TransformCoord(dm);
      xRO = (int)(xp0 + rMu * (xBP + dm.x));
      yRO = (int)(yp0 + rMu * (yBP + dm.y));
      zRO = (int)(zp0 + rMu * (zBP + dm.z));

      // Corner Lu is local (-R, -R + cPt.y, -zt). It lies on the -x, -y and -zt faces, directly
      // behind LI in depth.
      pm2.x = -R_pri;
      pm2.y = -R_pri + Model.objM[selObj].cPt.y;
      pm2.z = -zt;
      pm2.inUse = true;
      pm2 = Model.objM[selObj].RT.TransformCoord(pm2);
      xLu = (int)(xp0 + rMu * (xBP + pm2.x));
      yLu = (int)(yp0 + rMu * (yBP + pm2.y));
      zLu = (int)(zp0 + rMu * (zBP + pm2.z));

      // Corner Rd is local (+R, -R + cPt.y, -zt). It lies on the +x, -y and -zt faces, directly
      // behind RI in depth.
      dm.x = R_pri;
      dm.y = -R_pri + Model.objM[selObj].cPt.y;
      dm.z = -zt;
      dm.inUse = true;
      dm = Model.objM[selObj].RT.TransformCoord(dm);
      xRd = (int)(xp0 + rMu * (xBP + dm.x));
      yRd = (int)(yp0 + rMu * (yBP + dm.y));
      zRd = (int)(zp0 + rMu * (zBP + dm.z));

      // Each view maps the 2D mouse drag into a 3D model vector ZV with one axis held at zero. The
      // stretch direction is then measured from that vector.
      switch (theViewData.viewType)
      {
        case viewDirection.FRONT_VIEW:
          // Front view: screen x is model x. Screen y grows downward, so it is negated to get
          // model y.
          ZV.x = (stretchNewMouse.X - stretchStartMouse.X) / rMu;
          ZV.y = -(float)(stretchNewMouse.Y - stretchStartMouse.Y) / rMu;
          ZV.z = 0.0;
          ZV.inUse = true;

          // dm is cleared so that the grab point starts with z = 0. The radius branch sets only
          // its x and y from the grab vertex.
          dm.x = dm.y = dm.z = 0.0F;
          dm.inUse = true;

          // Only the four listed directions draw anything. Any other stretchDir, or a branch that
          // breaks out early, leaves this view without a preview.
          switch (stretchDir)
          {
            // Radius stretch: the corner under the grab vertex, plus the drag, gives the new
            // radius as a distance from the ring's axis in the view plane.
            case orthoDir.ORTHO_RADIUS:
              // With the radial direction vector inactive, a radius stretch draws nothing in this
              // view.
              if (!Model.dirVecR.inUse)
                break;

              // The radius is reread here because R_pri must hold the unmodified radius for the
              // label and the snap below.
              R_pri = Model.objM[selObj].primData.radius;

              // The four grab vertices map to the four corners of the square around the ring. The
              // _CLOSEST variants use the same corner as their plain forms.
              switch (Model.dirVecVertex)
              {
                // NUT maps to (+R, +R), the same x and y signs as corner L. This pairing of vertex
                // and signs holds for the label anchors in every axis branch too.
                case vertex.NUT:
                case vertex.NUT_CLOSEST:
                  dm.x = R_pri;
                  dm.y = R_pri;
                  break;

                // NUB maps to (-R, +R), the same x and y signs as corner R.
                case vertex.NUB:
                case vertex.NUB_CLOSEST:
                  dm.x = -R_pri;
                  dm.y = R_pri;
                  break;

                // NLB maps to (-R, -R), the same x and y signs as corner LI.
                case vertex.NLB:
                case vertex.NLB_CLOSEST:
                  dm.x = -R_pri;
                  dm.y = -R_pri;
                  break;

                // NLT maps to (+R, -R), the same x and y signs as corner RI.
                case vertex.NLT:
                case vertex.NLT_CLOSEST:
                  dm.x = R_pri;
                  dm.y = -R_pri;
                  break;
              }

              // This second switch only limits drawing to the eight known vertices. Any other
              // vertex value skips the preview.
              switch (Model.dirVecVertex)
              {
                case vertex.NUT:
                case vertex.NUT_CLOSEST:
                case vertex.NUB:
                case vertex.NUB_CLOSEST:
                case vertex.NLB:
                case vertex.NLB_CLOSEST:
                case vertex.NLT:
                case vertex.NLT_CLOSEST:
                  // The corner is rotated into model orientation first, so the drag (already in
                  // model axes) is added in the same frame. It is first pulled in onto the ring,
                  // R from the axis, as the stretch itself does.
                  dm.x /= Math.Sqrt(2.0); dm.y /= Math.Sqrt(2.0);
                  // For R = 3, the point before rotation is about (2.12, 2.12, 0), exactly 3 from
                  // the local axis. The rotation is the same RT used for the corners.
                  dm = Model.objM[selObj].RT.TransformCoord(dm);
                  // New radius = |rotated corner + drag| in x and y. For example, a ring of
                  // radius 3 with its corner at (2.12, 2.12) dragged by (1, 0) gives
                  // sqrt(9.74 + 4.5), about 3.77; a zero drag yields R.
                  R1r = Math.Sqrt((dm.x + ZV.x) * (dm.x + ZV.x)
                    + (dm.y + ZV.y) * (dm.y + ZV.y));
                  // The ring centre is the primitive's basis point with the same cPt.y shift used
                  // for the corners.
                  xBP = Model.objM[selObj].primData.basisPt.x;
                  // These lines overwrite the stretchObj_bPt values that the corner setup read.
                  // This works only because every corner is already computed, and moving the
                  // corner code below this point would shift all eight corners.
                  yBP = Model.objM[selObj].primData.basisPt.y + Model.objM[selObj].cPt.y;
                  zBP = Model.objM[selObj].primData.basisPt.z;
                  // The ring is sampled in the local x-y plane, then rotated and moved by bPt, so
                  // it follows the object's orientation.
                  for (i = 0; i < pp; ++i)
                  {
                    // Sample i lies at angle i × rtd. With pp = 64, sample 16 is at 90 degrees,
                    // straight along local +y from the centre.
                    dm.x = xBP + R1r * Math.Cos(i * rtd);
                    dm.y = yBP + R1r * Math.Sin(i * rtd);
                    dm.z = zBP;
                    dm.inUse = true;

                    // The centre is added before the rotation, so basisPt and the cPt.y shift turn
                    // with the object before bPt places the whole ring.
                    dm = Model.objM[selObj].RT.TransformCoord(dm);

                    // bPt is added after rotation, so it acts as a shift in model axes, not in the
                    // object's own axes.
                    dm.x += Model.objM[selObj].bPt.x;
                    dm.y += Model.objM[selObj].bPt.y;
                    dm.z += Model.objM[selObj].bPt.z;

                    // Front projection: x to the right, and y flipped against rBorder so that
                    // model +y points up on screen.
                    P[i].X = (int)(xp0 + rMu * dm.x);
                    // The cast truncates each sample to a whole pixel, because Point holds
                    // integers.
                    P[i].Y = (int)(rBorder - (yp0 + rMu * dm.y));
                  }
                  // The first point is repeated in the extra slot (the array holds pp + 1 points),
                  // so DrawLines closes the loop without a separate segment.
                  P[pp] = P[0];

                  // The ring is drawn at the unsnapped R1r, while the label shows the snapped
                  // radius. The outline can therefore differ from the shown size by up to half a
                  // grid step.
                  g.DrawLines(sPen2, P);

                  // The label sits 6 px right of and 20 px above the current mouse position.
                  PF.X = stretchNewMouse.X + 6;
                  // In the radius case the label follows the mouse, not a corner, so it stays
                  // beside the cursor wherever the drag goes.
                  PF.Y = stretchNewMouse.Y - 20;

                  // t1 is passed as zero, so the label is drawn unrotated.
                  t1 = 0.0F;

                  // The change is snapped by rounding the new total radius to the grid, not the
                  // raw delta, so the displayed result always lands on a grid line. With R = 3.2,
                  // a raw new radius of 4.1 and uN = 2: round(8.2) = 8, 8 × 0.5 = 4.0, so the
                  // change is 0.8. Math.Round rounds exact halves to the even step.
                  rVt = R1r - R_pri;
                  // With a 0.5 grid and R = 3.2, any R1r from 2.75 to 3.25 becomes 3.0, because
                  // round(5.5) and round(6.5) both give 6. Each such drag shows "32.00 - 2.00 =
                  // 30.00 mm".
                  rVt = rPt * Math.Round((rVt + R_pri) * uN) - R_pri;

                  // The sign picks "+" or "-" so the change is always printed as a positive
                  // number. The third value is the snapped new size. Factor 10 gives millimetres:
                  // 3.2 and 0.8 show as "32.00 + 8.00 = 40.00 mm".
                  if (rVt >= 0)
                  {
                    // String.Format here uses the current culture, so the decimal separator in the
                    // label follows the user's locale settings.
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * R_pri), (float)(10.0 * rVt)
                        , (float)(10.0 * (R_pri + rVt)));
                  }
                  else
                  {
                    // For R = 3.2 and a snapped radius of 3.0, this prints "32.00 - 2.00 = 30.00
                    // mm". The third figure still adds the signed rVt.
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * R_pri), (float)(10.0 * -rVt)
                        , (float)(10.0 * (R_pri + rVt)));
                  }

                  // PFO here is still the zero point from its declaration. This matches the axis
                  // branches, which reset it explicitly.
                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  // Every drawing branch returns like this, so at most one preview is drawn per
                  // call and the outer breaks are skipped.
                  return;
              }
              // Reached only for a grab vertex outside the eight listed. dm stays zero, and
              // nothing is drawn.
              break;

            // Axis stretch along the model x direction vector. pm1 receives the drag projected
            // onto dirVecX.
            case orthoDir.ORTHO_X:
              // With the x direction vector inactive, an x stretch draws nothing.
              if (!Model.dirVecX.inUse)
                break;

              // pm1 last held a corner. It is cleared before being passed by ref to receive the
              // projection of the drag.
              pm1.x = pm1.y = pm1.z = 0.0;
              pm1.inUse = true;
              // The return value of the projection carries the direction. The length from zeroV is
              // never negative, so a negative return flips rVt to mean shrinking.
              selObjt = Model.calc3D.ProjectVectorToVector_2(ZV,
                Model.dirVecX, ref pm1);
              // ZV was divided by rMu, so this length is in model units. It is unsigned until the
              // check on the return value below.
              rVt = Model.calc3D.VectorLength(zeroV, pm1);
              if (selObjt < 0)
                rVt = -rVt;

              // Vertices on one side of the x axis move the face made of L, RI, Rd, RO. The other
              // side moves R, LI, Lu, LO. The _CLOSEST variants choose the same face.
              switch (Model.dirVecVertex)
              {
                // NUT and NLT are the +x corners L and RI, so these four vertices move the +x
                // face.
                case vertex.NUT:
                case vertex.NLT:
                case vertex.NUT_CLOSEST:
                case vertex.NLT_CLOSEST:
                  // xt is the old x size. It is the first figure in the label and the base that
                  // the snap rounds against.
                  xt = Model.objM[selObj].primData.size.x;

                  // The total x size is snapped to the grid, as in the radius case. rVt becomes
                  // the snapped change and may be negative. With size 2.0, a drag of 0.6 and a 0.5
                  // grid: round(5.2) = 5, total 2.5, change 0.5.
                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  // Each moved corner is shifted by change × pixel scale along the screen
                  // components of the direction vector. Only the two components visible in this
                  // view are used.
                  xLs = (float)(xL + rMu * rVt * Model.dirVecX.x);
                  // Only x and y are shifted, because the front view shows those two. The z values
                  // of these moved corners are neither set nor read here.
                  yLs = (float)(yL + rMu * rVt * Model.dirVecX.y);
                  xRIs = (float)(xRI + rMu * rVt * Model.dirVecX.x);
                  yRIs = (float)(yRI + rMu * rVt * Model.dirVecX.y);
                  xRds = (float)(xRd + rMu * rVt * Model.dirVecX.x);
                  yRds = (float)(yRd + rMu * rVt * Model.dirVecX.y);
                  xROs = (float)(xRO + rMu * rVt * Model.dirVecX.x);
                  yROs = (float)(yRO + rMu * rVt * Model.dirVecX.y);

                  // Four edges join each old corner to its moved copy, and then the moved face is
                  // outlined in order. Corner order matters: swapping two corners would draw a
                  // crossed quadrilateral.
                  g.DrawLine(sPen2, xL, rBorder - yL, xLs, rBorder - yLs);
                  // Every y is flipped against rBorder, like the ring and the rest of the front
                  // view, so model +y points up on screen.
                  g.DrawLine(sPen2, xRI, rBorder - yRI, xRIs, rBorder - yRIs);
                  g.DrawLine(sPen2, xRd, rBorder - yRd, xRds, rBorder - yRds);
                  g.DrawLine(sPen2, xRO, rBorder - yRO, xROs, rBorder - yROs);

                  // The outline walks L, RI, Rd, RO, which in (y, z) is (+,+), (-,+), (-,-),
                  // (+,-), one full turn around the face.
                  g.DrawLine(sPen2, xLs, rBorder - yLs, xRIs, rBorder - yRIs);
                  g.DrawLine(sPen2, xRIs, rBorder - yRIs, xRds, rBorder - yRds);
                  g.DrawLine(sPen2, xRds, rBorder - yRds, xROs, rBorder - yROs);
                  g.DrawLine(sPen2, xROs, rBorder - yROs, xLs, rBorder - yLs);

                  // The label is anchored at the moved corner matching the grabbed vertex. A
                  // vertex with no case here leaves PF at its zero default.
                  switch (Model.dirVecVertex)
                  {
                    // NUT anchors at L, the +zt corner with its x and y signs. The label sits 6 px
                    // right of it and 20 px above it.
                    case vertex.NUT:
                      PF.X = xLs + 6;
                      PF.Y = rBorder - yLs - 20;
                      break;

                    // NLT anchors at RI, the +x, -y corner on the +zt face.
                    case vertex.NLT:
                      PF.X = xRIs + 6;
                      PF.Y = rBorder - yRIs - 20;
                      break;

                    // NUT_CLOSEST anchors at RO, the -zt corner that shares x and y with L.
                    case vertex.NUT_CLOSEST:
                      PF.X = xROs + 6;
                      PF.Y = rBorder - yROs - 20;
                      break;

                    // NLT_CLOSEST anchors at Rd, the -zt corner that shares x and y with RI.
                    case vertex.NLT_CLOSEST:
                      PF.X = xRds + 6;
                      PF.Y = rBorder - yRds - 20;
                      break;
                  }

                  t1 = 0.0F;
                  // The label offset is reset to zero before drawing.
                  PFO.X = PFO.Y = 0.0F;

                  // A snapped change of exactly zero takes this branch and prints "+ 0.00".
                  if (rVt >= 0)
                  {
                    // With xt = 2.0 and a change of 0.5, this prints "20.00 + 5.00 = 25.00 mm".
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    // A shrink of 0.5 from xt = 2.0 prints "20.00 - 5.00 = 15.00 mm". The third
                    // figure is xt plus the negative rVt.
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  // Returning here keeps the outer break, meant for unmatched vertices, from
                  // running.
                  return;

                // Opposite x face: R, LI, Lu, LO are moved. The snapping and label rules match the
                // branch above.
                case vertex.NUB:
                // NUB and NLB are the -x corners R and LI, so these four vertices move the -x
                // face.
                case vertex.NLB:
                case vertex.NUB_CLOSEST:
                case vertex.NLB_CLOSEST:
                  // Both x faces snap the same total size.x, so an equal projected drag gives the
                  // same label on either face.
                  xt = Model.objM[selObj].primData.size.x;

                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  // R, LI, Lu and LO all sit at local x = -R, which makes them the -x face.
                  xRs = (float)(xR + rMu * rVt * Model.dirVecX.x);
                  yRs = (float)(yR + rMu * rVt * Model.dirVecX.y);
                  xLIs = (float)(xLI + rMu * rVt * Model.dirVecX.x);
                  yLIs = (float)(yLI + rMu * rVt * Model.dirVecX.y);
                  xLus = (float)(xLu + rMu * rVt * Model.dirVecX.x);
                  yLus = (float)(yLu + rMu * rVt * Model.dirVecX.y);
                  xLOs = (float)(xLO + rMu * rVt * Model.dirVecX.x);
                  yLOs = (float)(yLO + rMu * rVt * Model.dirVecX.y);

                  g.DrawLine(sPen2, xR, rBorder - yR, xRs, rBorder - yRs);
                  g.DrawLine(sPen2, xLI, rBorder - yLI, xLIs, rBorder - yLIs);
                  g.DrawLine(sPen2, xLu, rBorder - yLu, xLus, rBorder - yLus);
                  g.DrawLine(sPen2, xLO, rBorder - yLO, xLOs, rBorder - yLOs);

                  // The outline R, LI, Lu, LO runs (+,+), (-,+), (-,-), (+,-) in (y, z), so the
                  // quadrilateral does not cross itself.
                  g.DrawLine(sPen2, xRs, rBorder - yRs, xLIs, rBorder - yLIs);
                  g.DrawLine(sPen2, xLIs, rBorder - yLIs, xLus, rBorder - yLus);
                  g.DrawLine(sPen2, xLus, rBorder - yLus, xLOs, rBorder - yLOs);
                  g.DrawLine(sPen2, xLOs, rBorder - yLOs, xRs, rBorder - yRs);

                  switch (Model.dirVecVertex)
                  {
                    // The anchors follow the vertex signs: NUB at R, NLB at LI, NUB_CLOSEST at LO
                    // and NLB_CLOSEST at Lu.
                    case vertex.NUB:
                      PF.X = xRs + 6;
                      PF.Y = rBorder - yRs - 20;
                      break;

                    case vertex.NLB:
                      PF.X = xLIs + 6;
                      PF.Y = rBorder - yLIs - 20;
                      break;

                    case vertex.NUB_CLOSEST:
                      PF.X = xLOs + 6;
                      PF.Y = rBorder - yLOs - 20;
                      break;

                    case vertex.NLB_CLOSEST:
                      PF.X = xLus + 6;
                      PF.Y = rBorder - yLus - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;
              }
              // Reached only when the vertex matched neither x face, and nothing is drawn.
              break;

            // Axis stretch along the y direction vector. The sign and snap rules match the x case,
            // using size.y as the base.
            case orthoDir.ORTHO_Y:
              // With the y direction vector inactive, a y stretch draws nothing.
              if (!Model.dirVecY.inUse)
                break;

              pm1.x = pm1.y = pm1.z = 0.0;
              pm1.inUse = true;
              selObjt = Model.calc3D.ProjectVectorToVector_2(ZV,
                Model.dirVecY, ref pm1);
              rVt = Model.calc3D.VectorLength(zeroV, pm1);
              if (selObjt < 0)
                rVt = -rVt;

              // Upper vertices move the face L, R, LO, RO. Lower vertices move LI, RI, Rd, Lu.
              switch (Model.dirVecVertex)
              {
                // NUT and NUB are the +y corners L and R, so these four vertices move the +y face.
                case vertex.NUT:
                case vertex.NUB:
                case vertex.NUT_CLOSEST:
                case vertex.NUB_CLOSEST:
                  // With size.y = 3.0, a drag of 0.7 along dirVecY and a 0.5 grid: round(7.4) = 7,
                  // so the total is 3.5 and the change 0.5.
                  xt = Model.objM[selObj].primData.size.y;

                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  // The four corners of the upper face are shifted along the screen components of
                  // dirVecY.
                  xLs = (float)(xL + rMu * rVt * Model.dirVecY.x);
                  yLs = (float)(yL + rMu * rVt * Model.dirVecY.y);
                  xRs = (float)(xR + rMu * rVt * Model.dirVecY.x);
                  yRs = (float)(yR + rMu * rVt * Model.dirVecY.y);
                  xLOs = (float)(xLO + rMu * rVt * Model.dirVecY.x);
                  yLOs = (float)(yLO + rMu * rVt * Model.dirVecY.y);
                  xROs = (float)(xRO + rMu * rVt * Model.dirVecY.x);
                  yROs = (float)(yRO + rMu * rVt * Model.dirVecY.y);

                  // Connectors run from L, R, LO and RO, the four corners at local y = R + cPt.y,
                  // to their moved copies.
                  g.DrawLine(sPen2, xL, rBorder - yL, xLs, rBorder - yLs);
                  g.DrawLine(sPen2, xR, rBorder - yR, xRs, rBorder - yRs);
                  g.DrawLine(sPen2, xLO, rBorder - yLO, xLOs, rBorder - yLOs);
                  g.DrawLine(sPen2, xRO, rBorder - yRO, xROs, rBorder - yROs);

                  // The outline L, R, LO, RO runs (+,+), (-,+), (-,-), (+,-) in local (x, z).
                  g.DrawLine(sPen2, xLs, rBorder - yLs, xRs, rBorder - yRs);
                  g.DrawLine(sPen2, xRs, rBorder - yRs, xLOs, rBorder - yLOs);
                  g.DrawLine(sPen2, xLOs, rBorder - yLOs, xROs, rBorder - yROs);
                  g.DrawLine(sPen2, xROs, rBorder - yROs, xLs, rBorder - yLs);

                  // Anchors: NUT at L, NUB at R, NUB_CLOSEST at LO and NUT_CLOSEST at RO.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NUT:
                      PF.X = xLs + 6;
                      PF.Y = rBorder - yLs - 20;
                      break;

                    case vertex.NUB:
                      PF.X = xRs + 6;
                      PF.Y = rBorder - yRs - 20;
                      break;

                    case vertex.NUB_CLOSEST:
                      PF.X = xLOs + 6;
                      PF.Y = rBorder - yLOs - 20;
                      break;

                    case vertex.NUT_CLOSEST:
                      PF.X = xROs + 6;
                      PF.Y = rBorder - yROs - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;

                // Lower y face: LI, RI, Rd, Lu are moved, and the label follows the grabbed lower
                // vertex.
                case vertex.NLT:
                case vertex.NLB:
                case vertex.NLT_CLOSEST:
                case vertex.NLB_CLOSEST:
                  // The lower face also snaps against size.y, so both y faces share the same
                  // snapped total.
                  xt = Model.objM[selObj].primData.size.y;

                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  // LI, RI, Rd and Lu all sit at local y = -R + cPt.y, the lower face.
                  xLIs = (float)(xLI + rMu * rVt * Model.dirVecY.x);
                  yLIs = (float)(yLI + rMu * rVt * Model.dirVecY.y);
                  xRIs = (float)(xRI + rMu * rVt * Model.dirVecY.x);
                  yRIs = (float)(yRI + rMu * rVt * Model.dirVecY.y);
                  xRds = (float)(xRd + rMu * rVt * Model.dirVecY.x);
                  yRds = (float)(yRd + rMu * rVt * Model.dirVecY.y);
                  xLus = (float)(xLu + rMu * rVt * Model.dirVecY.x);
                  yLus = (float)(yLu + rMu * rVt * Model.dirVecY.y);

                  g.DrawLine(sPen2, xLI, rBorder - yLI, xLIs, rBorder - yLIs);
                  g.DrawLine(sPen2, xRI, rBorder - yRI, xRIs, rBorder - yRIs);
                  g.DrawLine(sPen2, xRd, rBorder - yRd, xRds, rBorder - yRds);
                  g.DrawLine(sPen2, xLu, rBorder - yLu, xLus, rBorder - yLus);

                  // The outline LI, RI, Rd, Lu runs (-,+), (+,+), (+,-), (-,-) in local (x, z).
                  g.DrawLine(sPen2, xLIs, rBorder - yLIs, xRIs, rBorder - yRIs);
                  g.DrawLine(sPen2, xRIs, rBorder - yRIs, xRds, rBorder - yRds);
                  g.DrawLine(sPen2, xRds, rBorder - yRds, xLus, rBorder - yLus);
                  g.DrawLine(sPen2, xLus, rBorder - yLus, xLIs, rBorder - yLIs);

                  // Anchors: NLB at LI, NLT at RI, NLT_CLOSEST at Rd and NLB_CLOSEST at Lu.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NLB:
                      PF.X = xLIs + 6;
                      PF.Y = rBorder - yLIs - 20;
                      break;

                    case vertex.NLT:
                      PF.X = xRIs + 6;
                      PF.Y = rBorder - yRIs - 20;
                      break;

                    case vertex.NLT_CLOSEST:
                      PF.X = xRds + 6;
                      PF.Y = rBorder - yRds - 20;
                      break;

                    case vertex.NLB_CLOSEST:
                      PF.X = xLus + 6;
                      PF.Y = rBorder - yLus - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;
              }
              // Reached only for a vertex outside both y groups.
              break;

            // Axis stretch along the z direction vector. The plain vertices move the +zt face (L,
            // R, LI, RI). The _CLOSEST vertices move the -zt face (LO, RO, Rd, Lu).
            case orthoDir.ORTHO_Z:
              // With the z direction vector inactive, a z stretch draws nothing.
              if (!Model.dirVecZ.inUse)
                break;

              pm1.x = pm1.y = pm1.z = 0.0;
              pm1.inUse = true;
              selObjt = Model.calc3D.ProjectVectorToVector_2(ZV,
                Model.dirVecZ, ref pm1);
              rVt = Model.calc3D.VectorLength(zeroV, pm1);
              if (selObjt < 0)
                rVt = -rVt;

              switch (Model.dirVecVertex)
              {
                // All four plain vertices select the +zt face, whatever their x and y signs.
                case vertex.NUT:
                case vertex.NUB:
                case vertex.NLB:
                case vertex.NLT:
                  // The base size for snapping is size.z, so the label reads as old depth ±
                  // change.
                  xt = Model.objM[selObj].primData.size.z;

                  // With size.z = 1.2, a drag of -0.4 and a 0.5 grid: round(1.6) = 2, so the total
                  // is 1.0 and the change -0.2, shown as "12.00 - 2.00 = 10.00 mm".
                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  xLs = (float)(xL + rMu * rVt * Model.dirVecZ.x);
                  yLs = (float)(yL + rMu * rVt * Model.dirVecZ.y);
                  xRs = (float)(xR + rMu * rVt * Model.dirVecZ.x);
                  yRs = (float)(yR + rMu * rVt * Model.dirVecZ.y);
                  xLIs = (float)(xLI + rMu * rVt * Model.dirVecZ.x);
                  yLIs = (float)(yLI + rMu * rVt * Model.dirVecZ.y);
                  xRIs = (float)(xRI + rMu * rVt * Model.dirVecZ.x);
                  yRIs = (float)(yRI + rMu * rVt * Model.dirVecZ.y);

                  // Connectors join L, R, LI and RI, the +zt corners, to their moved copies.
                  g.DrawLine(sPen2, xL, rBorder - yL, xLs, rBorder - yLs);
                  g.DrawLine(sPen2, xR, rBorder - yR, xRs, rBorder - yRs);
                  g.DrawLine(sPen2, xLI, rBorder - yLI, xLIs, rBorder - yLIs);
                  g.DrawLine(sPen2, xRI, rBorder - yRI, xRIs, rBorder - yRIs);

                  // The outline L, R, LI, RI runs (+,+), (-,+), (-,-), (+,-) in local (x, y).
                  g.DrawLine(sPen2, xLs, rBorder - yLs, xRs, rBorder - yRs);
                  g.DrawLine(sPen2, xRs, rBorder - yRs, xLIs, rBorder - yLIs);
                  g.DrawLine(sPen2, xLIs, rBorder - yLIs, xRIs, rBorder - yRIs);
                  g.DrawLine(sPen2, xRIs, rBorder - yRIs, xLs, rBorder - yLs);

                  // Each plain vertex anchors at its own corner: NUT at L, NUB at R, NLB at LI and
                  // NLT at RI.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NUT:
                      PF.X = xLs + 6;
                      PF.Y = rBorder - yLs - 20;
                      break;

                    case vertex.NUB:
                      PF.X = xRs + 6;
                      PF.Y = rBorder - yRs - 20;
                      break;

                    case vertex.NLB:
                      PF.X = xLIs + 6;
                      PF.Y = rBorder - yLIs - 20;
                      break;

                    case vertex.NLT:
                      PF.X = xRIs + 6;
                      PF.Y = rBorder - yRIs - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;

                // The _CLOSEST vertices stand for the far (-zt) corners in this branch.
                case vertex.NUT_CLOSEST:
                case vertex.NUB_CLOSEST:
                case vertex.NLB_CLOSEST:
                case vertex.NLT_CLOSEST:
                  // The far face also snaps against size.z, so both z faces share the same snapped
                  // total.
                  xt = Model.objM[selObj].primData.size.z;

                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  // LO, RO, Rd and Lu are the four corners at -zt.
                  xLOs = (float)(xLO + rMu * rVt * Model.dirVecZ.x);
                  yLOs = (float)(yLO + rMu * rVt * Model.dirVecZ.y);
                  xROs = (float)(xRO + rMu * rVt * Model.dirVecZ.x);
                  yROs = (float)(yRO + rMu * rVt * Model.dirVecZ.y);
                  xRds = (float)(xRd + rMu * rVt * Model.dirVecZ.x);
                  yRds = (float)(yRd + rMu * rVt * Model.dirVecZ.y);
                  xLus = (float)(xLu + rMu * rVt * Model.dirVecZ.x);
                  yLus = (float)(yLu + rMu * rVt * Model.dirVecZ.y);

                  g.DrawLine(sPen2, xLO, rBorder - yLO, xLOs, rBorder - yLOs);
                  g.DrawLine(sPen2, xRO, rBorder - yRO, xROs, rBorder - yROs);
                  g.DrawLine(sPen2, xRd, rBorder - yRd, xRds, rBorder - yRds);
                  g.DrawLine(sPen2, xLu, rBorder - yLu, xLus, rBorder - yLus);

                  // The outline LO, RO, Rd, Lu runs (-,+), (+,+), (+,-), (-,-) in local (x, y).
                  g.DrawLine(sPen2, xLOs, rBorder - yLOs, xROs, rBorder - yROs);
                  g.DrawLine(sPen2, xROs, rBorder - yROs, xRds, rBorder - yRds);
                  g.DrawLine(sPen2, xRds, rBorder - yRds, xLus, rBorder - yLus);
                  g.DrawLine(sPen2, xLus, rBorder - yLus, xLOs, rBorder - yLOs);

                  // Anchors: NUB_CLOSEST at LO, NUT_CLOSEST at RO, NLT_CLOSEST at Rd and
                  // NLB_CLOSEST at Lu, each matching the vertex's x and y signs.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NUB_CLOSEST:
                      PF.X = xLOs + 6;
                      PF.Y = rBorder - yLOs - 20;
                      break;

                    case vertex.NUT_CLOSEST:
                      PF.X = xROs + 6;
                      PF.Y = rBorder - yROs - 20;
                      break;

                    case vertex.NLT_CLOSEST:
                      PF.X = xRds + 6;
                      PF.Y = rBorder - yRds - 20;
                      break;

                    case vertex.NLB_CLOSEST:
                      PF.X = xLus + 6;
                      PF.Y = rBorder - yLus - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;
              }
              // Reached only for a vertex outside both z groups.
              break;
          }
          // End of the front view, reached only when no branch drew and returned.
          break;

        // Top view: screen x is model x, and screen y is model z with no sign flip. Model y is not
        // visible, so its drag part is zero.
        case viewDirection.TOP_VIEW:
          // A downward drag gives a positive ZV.z, which matches the top-view corners, whose
          // screen y grows with model z.
          ZV.x = (stretchNewMouse.X - stretchStartMouse.X) / rMu;
          // ZV.y stays zero because vertical mouse motion is assigned to z in this view.
          ZV.y = 0.0;
          ZV.z = (stretchNewMouse.Y - stretchStartMouse.Y) / rMu;
          ZV.inUse = true;

          // dm is cleared so that the grab point starts at z = 0 before rotation.
          dm.x = dm.y = dm.z = 0.0F;
          dm.inUse = true;

          switch (stretchDir)
          {
            case orthoDir.ORTHO_RADIUS:
              // With the radial direction vector inactive, a radius stretch draws nothing from
              // above.
              if (!Model.dirVecR.inUse)
                break;

              // The radius is reread so the label's base value is the stored radius, as in the
              // front view.
              R_pri = Model.objM[selObj].primData.radius;

              // The vertex-to-sign table is the same as in the front view.
              switch (Model.dirVecVertex)
              {
                case vertex.NUT:
                case vertex.NUT_CLOSEST:
                  dm.x = R_pri;
                  dm.y = R_pri;
                  break;

                case vertex.NUB:
                case vertex.NUB_CLOSEST:
                  dm.x = -R_pri;
                  dm.y = R_pri;
                  break;

                case vertex.NLB:
                case vertex.NLB_CLOSEST:
                  dm.x = -R_pri;
                  dm.y = -R_pri;
                  break;

                case vertex.NLT:
                case vertex.NLT_CLOSEST:
                  dm.x = R_pri;
                  dm.y = -R_pri;
                  break;
              }

              switch (Model.dirVecVertex)
              {
                case vertex.NUT:
                case vertex.NUT_CLOSEST:
                case vertex.NUB:
                case vertex.NUB_CLOSEST:
                case vertex.NLB:
                case vertex.NLB_CLOSEST:
                case vertex.NLT:
                case vertex.NLT_CLOSEST:
                  // Same corner-plus-drag radius as in the front view, but measured in the x-z
                  // plane because y is not visible here.
                  dm.x /= Math.Sqrt(2.0); dm.y /= Math.Sqrt(2.0);
                  // After rotation the grab point can have a non-zero z, and that z is combined
                  // with the drag's z below.
                  dm = Model.objM[selObj].RT.TransformCoord(dm);
                  // If RT leaves the point unchanged, a grab x of 2.12 and a drag of (1, 0, 2)
                  // give sqrt(9.73 + 4), about 3.71.
                  R1r = Math.Sqrt((dm.x + ZV.x) * (dm.x + ZV.x)
                    + (dm.z + ZV.z) * (dm.z + ZV.z));
                  // As in the front view, these overwrite the stretch base point only after all
                  // corners are built.
                  xBP = Model.objM[selObj].primData.basisPt.x;
                  yBP = Model.objM[selObj].primData.basisPt.y + Model.objM[selObj].cPt.y;
                  zBP = Model.objM[selObj].primData.basisPt.z;
                  // The ring is still built in local x-y and rotated by RT. Only its x and z
                  // projections are drawn.
                  for (i = 0; i < pp; ++i)
                  {
                    dm.x = xBP + R1r * Math.Cos(i * rtd);
                    dm.y = yBP + R1r * Math.Sin(i * rtd);
                    dm.z = zBP;
                    dm.inUse = true;

                    dm = Model.objM[selObj].RT.TransformCoord(dm);

                    dm.x += Model.objM[selObj].bPt.x;
                    dm.y += Model.objM[selObj].bPt.y;
                    dm.z += Model.objM[selObj].bPt.z;

                    // Top projection: z maps directly to screen y. This is why there is no rBorder
                    // flip in any top-view drawing.
                    P[i].X = (int)(xp0 + rMu * dm.x);
                    // P[i].Y uses zp0, the same origin the top-view corners use, so the ring and
                    // the box line up.
                    P[i].Y = (int)(zp0 + rMu * dm.z);
                  }
                  P[pp] = P[0];

                  // The extra closing point makes the outline a closed ring.
                  g.DrawLines(sPen2, P);

                  // The label follows the mouse, 6 px right of it and 20 px above it.
                  PF.X = stretchNewMouse.X + 6;
                  PF.Y = stretchNewMouse.Y - 20;

                  t1 = 0.0F;

                  // The snap and label rules match the front-view radius case.
                  rVt = R1r - R_pri;
                  // With a 0.5 grid, R1r = 3.71 becomes round(7.42)/2 = 3.5, and rVt is 3.5 minus
                  // the stored radius.
                  rVt = rPt * Math.Round((rVt + R_pri) * uN) - R_pri;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * R_pri), (float)(10.0 * rVt)
                        , (float)(10.0 * (R_pri + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * R_pri), (float)(10.0 * -rVt)
                        , (float)(10.0 * (R_pri + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;
              }
              break;

            // X stretch in the top view. The projection and sign are as in the front view, but the
            // moved corners use the x and z components of dirVecX.
            case orthoDir.ORTHO_X:
              if (!Model.dirVecX.inUse)
                break;

              pm1.x = pm1.y = pm1.z = 0.0;
              pm1.inUse = true;
              selObjt = Model.calc3D.ProjectVectorToVector_2(ZV,
                Model.dirVecX, ref pm1);
              // rVt is the unsigned projected drag length in model units until the sign check
              // below.
              rVt = Model.calc3D.VectorLength(zeroV, pm1);
              if (selObjt < 0)
                rVt = -rVt;

              switch (Model.dirVecVertex)
              {
                // NUT and NLT again select the +x face L, RI, Rd, RO.
                case vertex.NUT:
                case vertex.NLT:
                case vertex.NUT_CLOSEST:
                case vertex.NLT_CLOSEST:
                  xt = Model.objM[selObj].primData.size.x;

                  // With size.x = 4.0, a drag of -0.3 and a 0.5 grid: round(7.4) = 7, so the total
                  // is 3.5 and the change -0.5.
                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  // Shift in screen x and z only, because these two components are visible from
                  // above.
                  xLs = (float)(xL + rMu * rVt * Model.dirVecX.x);
                  zLs = (float)(zL + rMu * rVt * Model.dirVecX.z);
                  xRIs = (float)(xRI + rMu * rVt * Model.dirVecX.x);
                  zRIs = (float)(zRI + rMu * rVt * Model.dirVecX.z);
                  xRds = (float)(xRd + rMu * rVt * Model.dirVecX.x);
                  zRds = (float)(zRd + rMu * rVt * Model.dirVecX.z);
                  xROs = (float)(xRO + rMu * rVt * Model.dirVecX.x);
                  zROs = (float)(zRO + rMu * rVt * Model.dirVecX.z);

                  // Coordinates are used as-is (no rBorder flip) to match the top projection.
                  g.DrawLine(sPen2, xL, zL, xLs, zLs);
                  g.DrawLine(sPen2, xRI, zRI, xRIs, zRIs);
                  g.DrawLine(sPen2, xRd, zRd, xRds, zRds);
                  g.DrawLine(sPen2, xRO, zRO, xROs, zROs);

                  // The outline order matches the front view's +x face but is drawn in (x, z).
                  g.DrawLine(sPen2, xLs, zLs, xRIs, zRIs);
                  g.DrawLine(sPen2, xRIs, zRIs, xRds, zRds);
                  g.DrawLine(sPen2, xRds, zRds, xROs, zROs);
                  g.DrawLine(sPen2, xROs, zROs, xLs, zLs);

                  // Anchors as in the front view: NUT at L, NLT at RI, NUT_CLOSEST at RO and
                  // NLT_CLOSEST at Rd. The 20 px offset goes up on screen, here toward smaller z.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NUT:
                      PF.X = xLs + 6;
                      PF.Y = zLs - 20;
                      break;

                    case vertex.NLT:
                      PF.X = xRIs + 6;
                      PF.Y = zRIs - 20;
                      break;

                    case vertex.NUT_CLOSEST:
                      PF.X = xROs + 6;
                      PF.Y = zROs - 20;
                      break;

                    case vertex.NLT_CLOSEST:
                      PF.X = xRds + 6;
                      PF.Y = zRds - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;

                // Opposite x face in the top view, with the same corners as the front-view
                // counterpart.
                case vertex.NUB:
                // NUB and NLB select the -x face R, LI, Lu, LO, as in the front view.
                case vertex.NLB:
                case vertex.NUB_CLOSEST:
                case vertex.NLB_CLOSEST:
                  xt = Model.objM[selObj].primData.size.x;

                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  // Only x and z of each corner move, because y is not drawn from above.
                  xRs = (float)(xR + rMu * rVt * Model.dirVecX.x);
                  zRs = (float)(zR + rMu * rVt * Model.dirVecX.z);
                  xLIs = (float)(xLI + rMu * rVt * Model.dirVecX.x);
                  zLIs = (float)(zLI + rMu * rVt * Model.dirVecX.z);
                  xLus = (float)(xLu + rMu * rVt * Model.dirVecX.x);
                  zLus = (float)(zLu + rMu * rVt * Model.dirVecX.z);
                  xLOs = (float)(xLO + rMu * rVt * Model.dirVecX.x);
                  zLOs = (float)(zLO + rMu * rVt * Model.dirVecX.z);

                  g.DrawLine(sPen2, xR, zR, xRs, zRs);
                  g.DrawLine(sPen2, xLI, zLI, xLIs, zLIs);
                  g.DrawLine(sPen2, xLu, zLu, xLus, zLus);
                  g.DrawLine(sPen2, xLO, zLO, xLOs, zLOs);

                  // The outline R, LI, Lu, LO is drawn unflipped in (x, z).
                  g.DrawLine(sPen2, xRs, zRs, xLIs, zLIs);
                  g.DrawLine(sPen2, xLIs, zLIs, xLus, zLus);
                  g.DrawLine(sPen2, xLus, zLus, xLOs, zLOs);
                  g.DrawLine(sPen2, xLOs, zLOs, xRs, zRs);

                  // Anchors: NUB at R, NLB at LI, NUB_CLOSEST at LO and NLB_CLOSEST at Lu.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NUB:
                      PF.X = xRs + 6;
                      PF.Y = zRs - 20;
                      break;

                    case vertex.NLB:
                      PF.X = xLIs + 6;
                      PF.Y = zLIs - 20;
                      break;

                    case vertex.NUB_CLOSEST:
                      PF.X = xLOs + 6;
                      PF.Y = zLOs - 20;
                      break;

                    case vertex.NLB_CLOSEST:
                      PF.X = xLus + 6;
                      PF.Y = zLus - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;
              }
              break;

            // Y stretch in the top view. The face moves along the x and z components of dirVecY,
            // which for an unrotated object are zero, leaving the outline in place.
            case orthoDir.ORTHO_Y:
              if (!Model.dirVecY.inUse)
                break;

              pm1.x = pm1.y = pm1.z = 0.0;
              pm1.inUse = true;
              selObjt = Model.calc3D.ProjectVectorToVector_2(ZV,
                Model.dirVecY, ref pm1);
              rVt = Model.calc3D.VectorLength(zeroV, pm1);
              if (selObjt < 0)
                rVt = -rVt;

              switch (Model.dirVecVertex)
              {
                // NUT and NUB and their _CLOSEST forms move the +y face L, R, LO, RO.
                case vertex.NUT:
                case vertex.NUB:
                case vertex.NUT_CLOSEST:
                case vertex.NUB_CLOSEST:
                  xt = Model.objM[selObj].primData.size.y;

                  // The snap uses size.y, so the label reports the y size even though model y is
                  // not drawn from above.
                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  // Only the x and z parts of dirVecY shift these corners.
                  xLs = (float)(xL + rMu * rVt * Model.dirVecY.x);
                  zLs = (float)(zL + rMu * rVt * Model.dirVecY.z);
                  xRs = (float)(xR + rMu * rVt * Model.dirVecY.x);
                  zRs = (float)(zR + rMu * rVt * Model.dirVecY.z);
                  xLOs = (float)(xLO + rMu * rVt * Model.dirVecY.x);
                  zLOs = (float)(zLO + rMu * rVt * Model.dirVecY.z);
                  xROs = (float)(xRO + rMu * rVt * Model.dirVecY.x);
                  zROs = (float)(zRO + rMu * rVt * Model.dirVecY.z);

                  g.DrawLine(sPen2, xL, zL, xLs, zLs);
                  g.DrawLine(sPen2, xR, zR, xRs, zRs);
                  g.DrawLine(sPen2, xLO, zLO, xLOs, zLOs);
                  g.DrawLine(sPen2, xRO, zRO, xROs, zROs);

                  // The outline L, R, LO, RO visits (+,+), (-,+), (-,-), (+,-) in local (x, z).
                  g.DrawLine(sPen2, xLs, zLs, xRs, zRs);
                  g.DrawLine(sPen2, xRs, zRs, xLOs, zLOs);
                  g.DrawLine(sPen2, xLOs, zLOs, xROs, zROs);
                  g.DrawLine(sPen2, xROs, zROs, xLs, zLs);

                  // Anchors: NUT at L, NUB at R, NUB_CLOSEST at LO and NUT_CLOSEST at RO.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NUT:
                      PF.X = xLs + 6;
                      PF.Y = zLs - 20;
                      break;

                    case vertex.NUB:
                      PF.X = xRs + 6;
                      PF.Y = zRs - 20;
                      break;

                    case vertex.NUB_CLOSEST:
                      PF.X = xLOs + 6;
                      PF.Y = zLOs - 20;
                      break;

                    case vertex.NUT_CLOSEST:
                      PF.X = xROs + 6;
                      PF.Y = zROs - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;

                // Lower y face in the top view.
                case vertex.NLT:
                case vertex.NLB:
                case vertex.NLT_CLOSEST:
                case vertex.NLB_CLOSEST:
                  // The lower face LI, RI, Rd, Lu also snaps against size.y.
                  xt = Model.objM[selObj].primData.size.y;

                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  // Only the x and z parts of dirVecY shift the lower corners.
                  xLIs = (float)(xLI + rMu * rVt * Model.dirVecY.x);
                  zLIs = (float)(zLI + rMu * rVt * Model.dirVecY.z);
                  xRIs = (float)(xRI + rMu * rVt * Model.dirVecY.x);
                  zRIs = (float)(zRI + rMu * rVt * Model.dirVecY.z);
                  xRds = (float)(xRd + rMu * rVt * Model.dirVecY.x);
                  zRds = (float)(zRd + rMu * rVt * Model.dirVecY.z);
                  xLus = (float)(xLu + rMu * rVt * Model.dirVecY.x);
                  zLus = (float)(zLu + rMu * rVt * Model.dirVecY.z);

                  g.DrawLine(sPen2, xLI, zLI, xLIs, zLIs);
                  g.DrawLine(sPen2, xRI, zRI, xRIs, zRIs);
                  g.DrawLine(sPen2, xRd, zRd, xRds, zRds);
                  g.DrawLine(sPen2, xLu, zLu, xLus, zLus);

                  // The outline LI, RI, Rd, Lu runs (-,+), (+,+), (+,-), (-,-) in local (x, z).
                  g.DrawLine(sPen2, xLIs, zLIs, xRIs, zRIs);
                  g.DrawLine(sPen2, xRIs, zRIs, xRds, zRds);
                  g.DrawLine(sPen2, xRds, zRds, xLus, zLus);
                  g.DrawLine(sPen2, xLus, zLus, xLIs, zLIs);

                  // Anchors: NLB at LI, NLT at RI, NLT_CLOSEST at Rd and NLB_CLOSEST at Lu.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NLB:
                      PF.X = xLIs + 6;
                      PF.Y = zLIs - 20;
                      break;

                    case vertex.NLT:
                      PF.X = xRIs + 6;
                      PF.Y = zRIs - 20;
                      break;

                    case vertex.NLT_CLOSEST:
                      PF.X = xRds + 6;
                      PF.Y = zRds - 20;
                      break;

                    case vertex.NLB_CLOSEST:
                      PF.X = xLus + 6;
                      PF.Y = zLus - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;
              }
              break;

            // Z stretch in the top view. Plain vertices move the +zt face and _CLOSEST vertices
            // move the -zt face.
            case orthoDir.ORTHO_Z:
              if (!Model.dirVecZ.inUse)
                break;

              pm1.x = pm1.y = pm1.z = 0.0;
              pm1.inUse = true;
              selObjt = Model.calc3D.ProjectVectorToVector_2(ZV,
                Model.dirVecZ, ref pm1);
              rVt = Model.calc3D.VectorLength(zeroV, pm1);
              if (selObjt < 0)
                rVt = -rVt;

              switch (Model.dirVecVertex)
              {
                // The plain vertices select the +zt face L, R, LI, RI.
                case vertex.NUT:
                case vertex.NUB:
                case vertex.NLB:
                case vertex.NLT:
                  xt = Model.objM[selObj].primData.size.z;

                  // With size.z = 1.0, a drag of 0.26 and a 0.5 grid: round(2.52) = 3, so the
                  // total is 1.5 and the change 0.5. The snapped face can move farther than the
                  // mouse did.
                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  // From above, the z part of dirVecZ moves these corners in screen y.
                  xLs = (float)(xL + rMu * rVt * Model.dirVecZ.x);
                  zLs = (float)(zL + rMu * rVt * Model.dirVecZ.z);
                  xRs = (float)(xR + rMu * rVt * Model.dirVecZ.x);
                  zRs = (float)(zR + rMu * rVt * Model.dirVecZ.z);
                  xLIs = (float)(xLI + rMu * rVt * Model.dirVecZ.x);
                  zLIs = (float)(zLI + rMu * rVt * Model.dirVecZ.z);
                  xRIs = (float)(xRI + rMu * rVt * Model.dirVecZ.x);
                  zRIs = (float)(zRI + rMu * rVt * Model.dirVecZ.z);

                  g.DrawLine(sPen2, xL, zL, xLs, zLs);
                  g.DrawLine(sPen2, xR, zR, xRs, zRs);
                  g.DrawLine(sPen2, xLI, zLI, xLIs, zLIs);
                  g.DrawLine(sPen2, xRI, zRI, xRIs, zRIs);

                  // The outline L, R, LI, RI runs (+,+), (-,+), (-,-), (+,-) in local (x, y),
                  // drawn here in (x, z).
                  g.DrawLine(sPen2, xLs, zLs, xRs, zRs);
                  g.DrawLine(sPen2, xRs, zRs, xLIs, zLIs);
                  g.DrawLine(sPen2, xLIs, zLIs, xRIs, zRIs);
                  g.DrawLine(sPen2, xRIs, zRIs, xLs, zLs);

                  // Anchors: NUT at L, NUB at R, NLB at LI and NLT at RI.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NUT:
                      PF.X = xLs + 6;
                      PF.Y = zLs - 20;
                      break;

                    case vertex.NUB:
                      PF.X = xRs + 6;
                      PF.Y = zRs - 20;
                      break;

                    case vertex.NLB:
                      PF.X = xLIs + 6;
                      PF.Y = zLIs - 20;
                      break;

                    case vertex.NLT:
                      PF.X = xRIs + 6;
                      PF.Y = zRIs - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;

                // The _CLOSEST vertices move the far face.
                case vertex.NLT_CLOSEST:
                // The _CLOSEST vertices select the -zt face LO, RO, Rd, Lu.
                case vertex.NLB_CLOSEST:
                case vertex.NUT_CLOSEST:
                case vertex.NUB_CLOSEST:
                  xt = Model.objM[selObj].primData.size.z;

                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  xLOs = (float)(xLO + rMu * rVt * Model.dirVecZ.x);
                  zLOs = (float)(zLO + rMu * rVt * Model.dirVecZ.z);
                  xROs = (float)(xRO + rMu * rVt * Model.dirVecZ.x);
                  zROs = (float)(zRO + rMu * rVt * Model.dirVecZ.z);
                  xRds = (float)(xRd + rMu * rVt * Model.dirVecZ.x);
                  zRds = (float)(zRd + rMu * rVt * Model.dirVecZ.z);
                  xLus = (float)(xLu + rMu * rVt * Model.dirVecZ.x);
                  zLus = (float)(zLu + rMu * rVt * Model.dirVecZ.z);

                  g.DrawLine(sPen2, xLO, zLO, xLOs, zLOs);
                  g.DrawLine(sPen2, xRO, zRO, xROs, zROs);
                  g.DrawLine(sPen2, xRd, zRd, xRds, zRds);
                  g.DrawLine(sPen2, xLu, zLu, xLus, zLus);

                  // The outline LO, RO, Rd, Lu runs (-,+), (+,+), (+,-), (-,-) in local (x, y).
                  g.DrawLine(sPen2, xLOs, zLOs, xROs, zROs);
                  g.DrawLine(sPen2, xROs, zROs, xRds, zRds);
                  g.DrawLine(sPen2, xRds, zRds, xLus, zLus);
                  g.DrawLine(sPen2, xLus, zLus, xLOs, zLOs);

                  // Anchors: NUB_CLOSEST at LO, NUT_CLOSEST at RO, NLT_CLOSEST at Rd and
                  // NLB_CLOSEST at Lu.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NUB_CLOSEST:
                      PF.X = xLOs + 6;
                      PF.Y = zLOs - 20;
                      break;

                    case vertex.NUT_CLOSEST:
                      PF.X = xROs + 6;
                      PF.Y = zROs - 20;
                      break;

                    case vertex.NLT_CLOSEST:
                      PF.X = xRds + 6;
                      PF.Y = zRds - 20;
                      break;

                    case vertex.NLB_CLOSEST:
                      PF.X = xLus + 6;
                      PF.Y = zLus - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;
              }
              break;
          }
          // End of the top view, reached only when nothing was drawn.
          break;

        // Left side view: screen x is model z and screen y is negated model y. Model x is not
        // visible.
        case viewDirection.SIDE_VIEW_LEFT:
          ZV.x = 0.0;
          ZV.y = -(float)(stretchNewMouse.Y - stretchStartMouse.Y) / rMu;
          // Horizontal mouse motion becomes model z, which matches the side-view corners, whose
          // screen x is taken from z.
          ZV.z = (stretchNewMouse.X - stretchStartMouse.X) / rMu;
          ZV.inUse = true;

          dm.x = dm.y = dm.z = 0.0F;
          dm.inUse = true;

          switch (stretchDir)
          {
            case orthoDir.ORTHO_RADIUS:
              if (!Model.dirVecR.inUse)
                break;

              // The radius is reread so the label's base value is the stored radius.
              R_pri = Model.objM[selObj].primData.radius;

              // The vertex-to-sign table is the same as in the other two views.
              switch (Model.dirVecVertex)
              {
                case vertex.NUT:
                case vertex.NUT_CLOSEST:
                  dm.x = R_pri;
                  dm.y = R_pri;
                  break;

                case vertex.NUB:
                case vertex.NUB_CLOSEST:
                  dm.x = -R_pri;
                  dm.y = R_pri;
                  break;

                case vertex.NLB:
                case vertex.NLB_CLOSEST:
                  dm.x = -R_pri;
                  dm.y = -R_pri;
                  break;

                case vertex.NLT:
                case vertex.NLT_CLOSEST:
                  dm.x = R_pri;
                  dm.y = -R_pri;
                  break;
              }

              switch (Model.dirVecVertex)
              {
                case vertex.NUT:
                case vertex.NUT_CLOSEST:
                case vertex.NUB:
                case vertex.NUB_CLOSEST:
                case vertex.NLB:
                case vertex.NLB_CLOSEST:
                case vertex.NLT:
                case vertex.NLT_CLOSEST:
                  dm.x /= Math.Sqrt(2.0); dm.y /= Math.Sqrt(2.0);
                  // The grab point is rotated before its z and y are combined with the drag.
                  dm = Model.objM[selObj].RT.TransformCoord(dm);
                  // Radius measured in the z-y plane, the only plane visible from the side.
                  R1r = Math.Sqrt((dm.z + ZV.z) * (dm.z + ZV.z)
                    + (dm.y + ZV.y) * (dm.y + ZV.y));
                  // The ring centre is rebuilt with the same cPt.y shift as in the other views,
                  // after the corners are done.
                  xBP = Model.objM[selObj].primData.basisPt.x;
                  yBP = Model.objM[selObj].primData.basisPt.y + Model.objM[selObj].cPt.y;
                  zBP = Model.objM[selObj].primData.basisPt.z;
                  // The ring is still sampled in local x-y and rotated by RT, and only its z and y
                  // reach the screen.
                  for (i = 0; i < pp; ++i)
                  {
                    dm.x = xBP + R1r * Math.Cos(i * rtd);
                    dm.y = yBP + R1r * Math.Sin(i * rtd);
                    dm.z = zBP;
                    dm.inUse = true;

                    dm = Model.objM[selObj].RT.TransformCoord(dm);

                    dm.x += Model.objM[selObj].bPt.x;
                    dm.y += Model.objM[selObj].bPt.y;
                    dm.z += Model.objM[selObj].bPt.z;

                    // Side projection: model z maps to screen x, and model y is flipped against
                    // rBorder so up stays up.
                    P[i].X = (int)(zp0 + rMu * dm.z);
                    P[i].Y = (int)(rBorder - (yp0 + rMu * dm.y));
                  }
                  P[pp] = P[0];

                  // As in the other views, the ring is drawn at the unsnapped R1r.
                  g.DrawLines(sPen2, P);

                  PF.X = stretchNewMouse.X + 6;
                  PF.Y = stretchNewMouse.Y - 20;

                  t1 = 0.0F;

                  // The snap and label rules match the front-view radius case.
                  rVt = R1r - R_pri;
                  // A rotated grab point of (0, 2.12, 0) and a drag of (0, 1, 1) give sqrt(1 +
                  // 9.73), about 3.28. A 0.5 grid makes that round(6.55)/2 = 3.5.
                  rVt = rPt * Math.Round((rVt + R_pri) * uN) - R_pri;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * R_pri), (float)(10.0 * rVt)
                        , (float)(10.0 * (R_pri + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * R_pri), (float)(10.0 * -rVt)
                        , (float)(10.0 * (R_pri + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;
              }
              break;

            // X stretch in the side view. The moved corners use the z and y components of dirVecX,
            // and screen x is taken from z.
            case orthoDir.ORTHO_X:
              if (!Model.dirVecX.inUse)
                break;

              pm1.x = pm1.y = pm1.z = 0.0;
              pm1.inUse = true;
              selObjt = Model.calc3D.ProjectVectorToVector_2(ZV,
                Model.dirVecX, ref pm1);
              rVt = Model.calc3D.VectorLength(zeroV, pm1);
              if (selObjt < 0)
                rVt = -rVt;

              switch (Model.dirVecVertex)
              {
                // NUT and NLT select the +x face, drawn here in (z, y).
                case vertex.NUT:
                case vertex.NLT:
                case vertex.NUT_CLOSEST:
                case vertex.NLT_CLOSEST:
                  xt = Model.objM[selObj].primData.size.x;

                  // With size.x = 2.5, a drag of 0.1 and a 0.5 grid: round(5.2) = 5, so the change
                  // is 0 and prints "25.00 + 0.00 = 25.00 mm".
                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  // The shifts use the z and y parts of dirVecX. If both are zero, the face stays
                  // in place on screen while the label still shows the snapped change.
                  zLs = (float)(zL + rMu * rVt * Model.dirVecX.z);
                  yLs = (float)(yL + rMu * rVt * Model.dirVecX.y);
                  zRIs = (float)(zRI + rMu * rVt * Model.dirVecX.z);
                  yRIs = (float)(yRI + rMu * rVt * Model.dirVecX.y);
                  zRds = (float)(zRd + rMu * rVt * Model.dirVecX.z);
                  yRds = (float)(yRd + rMu * rVt * Model.dirVecX.y);
                  zROs = (float)(zRO + rMu * rVt * Model.dirVecX.z);
                  yROs = (float)(yRO + rMu * rVt * Model.dirVecX.y);

                  // Each line is drawn with z as the horizontal and flipped y as the vertical,
                  // matching the side projection.
                  g.DrawLine(sPen2, zL, rBorder - yL, zLs, rBorder - yLs);
                  g.DrawLine(sPen2, zRI, rBorder - yRI, zRIs, rBorder - yRIs);
                  g.DrawLine(sPen2, zRd, rBorder - yRd, zRds, rBorder - yRds);
                  g.DrawLine(sPen2, zRO, rBorder - yRO, zROs, rBorder - yROs);

                  // The outline L, RI, Rd, RO keeps the same corner cycle as in the other views,
                  // drawn in (z, flipped y).
                  g.DrawLine(sPen2, zLs, rBorder - yLs, zRIs, rBorder - yRIs);
                  g.DrawLine(sPen2, zRIs, rBorder - yRIs, zRds, rBorder - yRds);
                  g.DrawLine(sPen2, zRds, rBorder - yRds, zROs, rBorder - yROs);
                  g.DrawLine(sPen2, zROs, rBorder - yROs, zLs, rBorder - yLs);

                  // Anchors: NUT at L, NLT at RI, NUT_CLOSEST at RO and NLT_CLOSEST at Rd.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NUT:
                      PF.X = zLs + 6;
                      PF.Y = rBorder - yLs - 20;
                      break;

                    case vertex.NLT:
                      PF.X = zRIs + 6;
                      PF.Y = rBorder - yRIs - 20;
                      break;

                    case vertex.NUT_CLOSEST:
                      PF.X = zROs + 6;
                      PF.Y = rBorder - yROs - 20;
                      break;

                    case vertex.NLT_CLOSEST:
                      PF.X = zRds + 6;
                      PF.Y = rBorder - yRds - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;

                // Opposite x face in the side view.
                case vertex.NUB:
                // NUB and NLB select the -x face R, LI, Lu, LO.
                case vertex.NLB:
                case vertex.NUB_CLOSEST:
                case vertex.NLB_CLOSEST:
                  xt = Model.objM[selObj].primData.size.x;

                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  zRs = (float)(zR + rMu * rVt * Model.dirVecX.z);
                  yRs = (float)(yR + rMu * rVt * Model.dirVecX.y);
                  zLIs = (float)(zLI + rMu * rVt * Model.dirVecX.z);
                  yLIs = (float)(yLI + rMu * rVt * Model.dirVecX.y);
                  zLus = (float)(zLu + rMu * rVt * Model.dirVecX.z);
                  yLus = (float)(yLu + rMu * rVt * Model.dirVecX.y);
                  zLOs = (float)(zLO + rMu * rVt * Model.dirVecX.z);
                  yLOs = (float)(yLO + rMu * rVt * Model.dirVecX.y);

                  g.DrawLine(sPen2, zR, rBorder - yR, zRs, rBorder - yRs);
                  g.DrawLine(sPen2, zLI, rBorder - yLI, zLIs, rBorder - yLIs);
                  g.DrawLine(sPen2, zLu, rBorder - yLu, zLus, rBorder - yLus);
                  g.DrawLine(sPen2, zLO, rBorder - yLO, zLOs, rBorder - yLOs);

                  // The outline R, LI, Lu, LO is drawn in (z, flipped y).
                  g.DrawLine(sPen2, zRs, rBorder - yRs, zLIs, rBorder - yLIs);
                  g.DrawLine(sPen2, zLIs, rBorder - yLIs, zLus, rBorder - yLus);
                  g.DrawLine(sPen2, zLus, rBorder - yLus, zLOs, rBorder - yLOs);
                  g.DrawLine(sPen2, zLOs, rBorder - yLOs, zRs, rBorder - yRs);

                  // Anchors: NUB at R, NLB at LI, NUB_CLOSEST at LO and NLB_CLOSEST at Lu.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NUB:
                      PF.X = zRs + 6;
                      PF.Y = rBorder - yRs - 20;
                      break;

                    case vertex.NLB:
                      PF.X = zLIs + 6;
                      PF.Y = rBorder - yLIs - 20;
                      break;

                    case vertex.NUB_CLOSEST:
                      PF.X = zLOs + 6;
                      PF.Y = rBorder - yLOs - 20;
                      break;

                    case vertex.NLB_CLOSEST:
                      PF.X = zLus + 6;
                      PF.Y = rBorder - yLus - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;
              }
              break;

            // Y stretch in the side view, using the z and y components of dirVecY.
            case orthoDir.ORTHO_Y:
              if (!Model.dirVecY.inUse)
                break;

              pm1.x = pm1.y = pm1.z = 0.0;
              pm1.inUse = true;
              selObjt = Model.calc3D.ProjectVectorToVector_2(ZV,
                Model.dirVecY, ref pm1);
              rVt = Model.calc3D.VectorLength(zeroV, pm1);
              if (selObjt < 0)
                rVt = -rVt;

              switch (Model.dirVecVertex)
              {
                // NUT and NUB and their _CLOSEST forms move the +y face L, R, LO, RO.
                case vertex.NUT:
                case vertex.NUB:
                case vertex.NUT_CLOSEST:
                case vertex.NUB_CLOSEST:
                  xt = Model.objM[selObj].primData.size.y;

                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  // The y part of dirVecY moves the face up or down on screen, flipped against
                  // rBorder like the rest of the side view.
                  zLs = (float)(zL + rMu * rVt * Model.dirVecY.z);
                  yLs = (float)(yL + rMu * rVt * Model.dirVecY.y);
                  zRs = (float)(zR + rMu * rVt * Model.dirVecY.z);
                  yRs = (float)(yR + rMu * rVt * Model.dirVecY.y);
                  zLOs = (float)(zLO + rMu * rVt * Model.dirVecY.z);
                  yLOs = (float)(yLO + rMu * rVt * Model.dirVecY.y);
                  zROs = (float)(zRO + rMu * rVt * Model.dirVecY.z);
                  yROs = (float)(yRO + rMu * rVt * Model.dirVecY.y);

                  g.DrawLine(sPen2, zL, rBorder - yL, zLs, rBorder - yLs);
                  g.DrawLine(sPen2, zR, rBorder - yR, zRs, rBorder - yRs);
                  g.DrawLine(sPen2, zLO, rBorder - yLO, zLOs, rBorder - yLOs);
                  g.DrawLine(sPen2, zRO, rBorder - yRO, zROs, rBorder - yROs);

                  // The outline L, R, LO, RO runs (+,+), (-,+), (-,-), (+,-) in local (x, z),
                  // drawn in (z, flipped y).
                  g.DrawLine(sPen2, zLs, rBorder - yLs, zRs, rBorder - yRs);
                  g.DrawLine(sPen2, zRs, rBorder - yRs, zLOs, rBorder - yLOs);
                  g.DrawLine(sPen2, zLOs, rBorder - yLOs, zROs, rBorder - yROs);
                  g.DrawLine(sPen2, zROs, rBorder - yROs, zLs, rBorder - yLs);

                  // Anchors: NUT at L, NUB at R, NUB_CLOSEST at LO and NUT_CLOSEST at RO.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NUT:
                      PF.X = zLs + 6;
                      PF.Y = rBorder - yLs - 20;
                      break;

                    case vertex.NUB:
                      PF.X = zRs + 6;
                      PF.Y = rBorder - yRs - 20;
                      break;

                    case vertex.NUB_CLOSEST:
                      PF.X = zLOs + 6;
                      PF.Y = rBorder - yLOs - 20;
                      break;

                    case vertex.NUT_CLOSEST:
                      PF.X = zROs + 6;
                      PF.Y = rBorder - yROs - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;

                // Lower y face in the side view.
                case vertex.NLB:
                // The lower face LI, RI, Rd, Lu snaps against size.y.
                case vertex.NLT:
                case vertex.NLB_CLOSEST:
                case vertex.NLT_CLOSEST:
                  xt = Model.objM[selObj].primData.size.y;

                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  zLIs = (float)(zLI + rMu * rVt * Model.dirVecY.z);
                  yLIs = (float)(yLI + rMu * rVt * Model.dirVecY.y);
                  zRIs = (float)(zRI + rMu * rVt * Model.dirVecY.z);
                  yRIs = (float)(yRI + rMu * rVt * Model.dirVecY.y);
                  zRds = (float)(zRd + rMu * rVt * Model.dirVecY.z);
                  yRds = (float)(yRd + rMu * rVt * Model.dirVecY.y);
                  zLus = (float)(zLu + rMu * rVt * Model.dirVecY.z);
                  yLus = (float)(yLu + rMu * rVt * Model.dirVecY.y);

                  g.DrawLine(sPen2, zLI, rBorder - yLI, zLIs, rBorder - yLIs);
                  g.DrawLine(sPen2, zRI, rBorder - yRI, zRIs, rBorder - yRIs);
                  g.DrawLine(sPen2, zRd, rBorder - yRd, zRds, rBorder - yRds);
                  g.DrawLine(sPen2, zLu, rBorder - yLu, zLus, rBorder - yLus);

                  // The outline LI, RI, Rd, Lu closes back on LI, drawn in (z, flipped y).
                  g.DrawLine(sPen2, zLIs, rBorder - yLIs, zRIs, rBorder - yRIs);
                  g.DrawLine(sPen2, zRIs, rBorder - yRIs, zRds, rBorder - yRds);
                  g.DrawLine(sPen2, zRds, rBorder - yRds, zLus, rBorder - yLus);
                  g.DrawLine(sPen2, zLus, rBorder - yLus, zLIs, rBorder - yLIs);

                  // Anchors: NLB at LI, NLT at RI, NLT_CLOSEST at Rd and NLB_CLOSEST at Lu.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NLB:
                      PF.X = zLIs + 6;
                      PF.Y = rBorder - yLIs - 20;
                      break;

                    case vertex.NLT:
                      PF.X = zRIs + 6;
                      PF.Y = rBorder - yRIs - 20;
                      break;

                    case vertex.NLT_CLOSEST:
                      PF.X = zRds + 6;
                      PF.Y = rBorder - yRds - 20;
                      break;

                    case vertex.NLB_CLOSEST:
                      PF.X = zLus + 6;
                      PF.Y = rBorder - yLus - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;
              }
              break;

            // Z stretch in the side view. Plain vertices move the +zt face and _CLOSEST vertices
            // move the -zt face.
            case orthoDir.ORTHO_Z:
              if (!Model.dirVecZ.inUse)
                break;

              pm1.x = pm1.y = pm1.z = 0.0;
              pm1.inUse = true;
              selObjt = Model.calc3D.ProjectVectorToVector_2(ZV,
                Model.dirVecZ, ref pm1);
              rVt = Model.calc3D.VectorLength(zeroV, pm1);
              if (selObjt < 0)
                rVt = -rVt;

              switch (Model.dirVecVertex)
              {
                // The plain vertices select the +zt face L, R, LI, RI.
                case vertex.NUT:
                case vertex.NUB:
                case vertex.NLB:
                case vertex.NLT:
                  xt = Model.objM[selObj].primData.size.z;

                  // With size.z = 3.0, a drag of 1.1 along dirVecZ and a 0.5 grid: round(8.2) = 8,
                  // so the total is 4.0 and the change 1.0.
                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  // From the side, the z part of dirVecZ moves these corners along screen x.
                  zLs = (float)(zL + rMu * rVt * Model.dirVecZ.z);
                  yLs = (float)(yL + rMu * rVt * Model.dirVecZ.y);
                  zRs = (float)(zR + rMu * rVt * Model.dirVecZ.z);
                  yRs = (float)(yR + rMu * rVt * Model.dirVecZ.y);
                  zLIs = (float)(zLI + rMu * rVt * Model.dirVecZ.z);
                  yLIs = (float)(yLI + rMu * rVt * Model.dirVecZ.y);
                  zRIs = (float)(zRI + rMu * rVt * Model.dirVecZ.z);
                  yRIs = (float)(yRI + rMu * rVt * Model.dirVecZ.y);

                  g.DrawLine(sPen2, zL, rBorder - yL, zLs, rBorder - yLs);
                  g.DrawLine(sPen2, zR, rBorder - yR, zRs, rBorder - yRs);
                  g.DrawLine(sPen2, zLI, rBorder - yLI, zLIs, rBorder - yLIs);
                  g.DrawLine(sPen2, zRI, rBorder - yRI, zRIs, rBorder - yRIs);

                  // The outline L, R, LI, RI is drawn in (z, flipped y).
                  g.DrawLine(sPen2, zLs, rBorder - yLs, zRs, rBorder - yRs);
                  g.DrawLine(sPen2, zRs, rBorder - yRs, zLIs, rBorder - yLIs);
                  g.DrawLine(sPen2, zLIs, rBorder - yLIs, zRIs, rBorder - yRIs);
                  g.DrawLine(sPen2, zRIs, rBorder - yRIs, zLs, rBorder - yLs);

                  // Anchors: NUT at L, NUB at R, NLB at LI and NLT at RI.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NUT:
                      PF.X = zLs + 6;
                      PF.Y = rBorder - yLs - 20;
                      break;

                    case vertex.NUB:
                      PF.X = zRs + 6;
                      PF.Y = rBorder - yRs - 20;
                      break;

                    case vertex.NLB:
                      PF.X = zLIs + 6;
                      PF.Y = rBorder - yLIs - 20;
                      break;

                    case vertex.NLT:
                      PF.X = zRIs + 6;
                      PF.Y = rBorder - yRIs - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;

                // The _CLOSEST vertices move the far face.
                case vertex.NUT_CLOSEST:
                // The _CLOSEST vertices select the -zt face LO, RO, Rd, Lu.
                case vertex.NUB_CLOSEST:
                case vertex.NLB_CLOSEST:
                case vertex.NLT_CLOSEST:
                  xt = Model.objM[selObj].primData.size.z;

                  rVt = rPt * Math.Round((rVt + xt) * uN) - xt;

                  zLOs = (float)(zLO + rMu * rVt * Model.dirVecZ.z);
                  yLOs = (float)(yLO + rMu * rVt * Model.dirVecZ.y);
                  zROs = (float)(zRO + rMu * rVt * Model.dirVecZ.z);
                  yROs = (float)(yRO + rMu * rVt * Model.dirVecZ.y);
                  zRds = (float)(zRd + rMu * rVt * Model.dirVecZ.z);
                  yRds = (float)(yRd + rMu * rVt * Model.dirVecZ.y);
                  zLus = (float)(zLu + rMu * rVt * Model.dirVecZ.z);
                  yLus = (float)(yLu + rMu * rVt * Model.dirVecZ.y);

                  g.DrawLine(sPen2, zLO, rBorder - yLO, zLOs, rBorder - yLOs);
                  g.DrawLine(sPen2, zRO, rBorder - yRO, zROs, rBorder - yROs);
                  g.DrawLine(sPen2, zRd, rBorder - yRd, zRds, rBorder - yRds);
                  g.DrawLine(sPen2, zLu, rBorder - yLu, zLus, rBorder - yLus);

                  // The outline LO, RO, Rd, Lu is drawn in (z, flipped y).
                  g.DrawLine(sPen2, zLOs, rBorder - yLOs, zROs, rBorder - yROs);
                  g.DrawLine(sPen2, zROs, rBorder - yROs, zRds, rBorder - yRds);
                  g.DrawLine(sPen2, zRds, rBorder - yRds, zLus, rBorder - yLus);
                  g.DrawLine(sPen2, zLus, rBorder - yLus, zLOs, rBorder - yLOs);

                  // Anchors: NUB_CLOSEST at LO, NUT_CLOSEST at RO, NLT_CLOSEST at Rd and
                  // NLB_CLOSEST at Lu.
                  switch (Model.dirVecVertex)
                  {
                    case vertex.NUB_CLOSEST:
                      PF.X = zLOs + 6;
                      PF.Y = rBorder - yLOs - 20;
                      break;

                    case vertex.NUT_CLOSEST:
                      PF.X = zROs + 6;
                      PF.Y = rBorder - yROs - 20;
                      break;

                    case vertex.NLT_CLOSEST:
                      PF.X = zRds + 6;
                      PF.Y = rBorder - yRds - 20;
                      break;

                    case vertex.NLB_CLOSEST:
                      PF.X = zLus + 6;
                      PF.Y = rBorder - yLus - 20;
                      break;
                  }

                  t1 = 0.0F;
                  PFO.X = PFO.Y = 0.0F;

                  if (rVt >= 0)
                  {
                    xYprim = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }
                  else
                  {
                    xYprim = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                       (float)(10.0 * xt), (float)(10.0 * -rVt)
                        , (float)(10.0 * (xt + rVt)));
                  }

                  Draw_primitives_3D_DrawString(xYprim, g, Brushes.Black, PF, t1, PFO);

                  return;
              }
              break;
          }
          // End of the side view, reached only when nothing was drawn.
          break;

        // No preview is drawn for the right side view.
        case viewDirection.SIDE_VIEW_RIGHT:
          break;
      }
    }
  }
}
