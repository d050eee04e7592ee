/*
 * Walks the object table Model.objM once per paint and turns each drawable MICROBE into pixels.
 * Every point is built in the object's local frame, passed through RT.TransformCoord, offset by
 * bPt, multiplied by scalef and shifted by the view origin x0, y0 taken from theViewData. Only the
 * sphere and the box draw an outline with the chosen pen. The other shapes compute their corners
 * only so that, for the object whose index equals Model.selectedObj, the drawing helpers can place
 * markers, the rotation arm and scale, the sweep arm and scale, and the stretch guides. Which
 * guides appear depends on Model.activeOperation, dirVecActive, dirVecVertex, stretchDir and
 * zeiger[0].ptNr as read from Model, and on the left mouse button as read during the paint; the
 * torus shapes also write some of these. The snap divisor is settled before the loop, and each
 * angle written back during a drag is snapped with it only after its arm has been drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar {
	public partial class Viewname : System.Windows.Forms.Form {
		/// <summary>
		/// This is the paint handler for the front view. Each object in use and visible is
		/// projected onto the x/y plane, and z never reaches the screen. For the selected object it
		/// adds handles, the rotation arm, and stretch or sweep guides. Screen rows are taken as
		/// szenenhoehe minus a model-up pixel y. This is done either here or by handing szenenhoehe
		/// to the helper together with an unflipped y. Painting also writes to Model: the snap
		/// step, and the snapped rotation or sweep angle during a drag.
		/// </summary>
		private void Draw_Primitives_3D_FrontView(object sender, System.Windows.Forms.PaintEventArgs e) {

    // x1..x16 and y1..y16 hold projected points as whole pixels with y still pointing up, so every
    // use either subtracts y from szenenhoehe or hands szenenhoehe to the helper. Each shape case
    // writes every point it reads before reading it. The sphere uses only x1 and y1, the
    // eight-point shapes use 1..8, and only the tube and tube segment fill 9..16.
    int x1, y1, x2, y2;
    int x3, y3, x4, y4;
    int x5, y5, x6, y6;
    int x7, y7, x8, y8;
    // x9..x16 form the tube shapes' second frame. It is built from radius2 with the same sign and
    // z pattern as 1..8, so point k + 8 always corresponds to point k.
    int x9, y9, x10, y10;
    int x11, y11, x12, y12;
    int x13, y13, x14, y14;
    int x15, y15, x16, y16;

    // cx and cy hold the rotation pivot in model-up pixels for every shape except the sphere,
    // where cx instead holds the radius in model units. bogenMP and punkt are the x and model-up y
    // of the rotation arm tip, and hoehe is the arm length in pixels.
    float cx, cy, bogenMP, hoehe, punkt;
    // dirRadius is the sweep arm length in model units, and only the tube segment and the two
    // torus segment types set it. It reaches pixels in two ways: through the projected arm tip,
    // and, divided by 0.9 and multiplied by scalef, as the sweep scale radius.
    float dirRadius;
    // sweepMx and sweepMy are the start of the sweep arm, and sweepEx and sweepEy its end, in
    // model-up pixels. The start is computed once per object and kept when a sweep drag recomputes
    // the end from the live angle.
    float sweepMx, sweepMy, sweepEx, sweepEy;
    // bogenstart and bogenEnde are degree bounds handed unchanged to the rotation and sweep scale
    // helpers.
    int bogenstart, bogenEnde;
    // sweepWinkel is a direction in radians in the object's local x/y plane, measured from local
    // +x before RT is applied.
    double sweepWinkel;

    // This is the arm length factor. The rotation arm and its scale are 1.5 times objSize after
    // scaling, and half of that for the torus shapes.
    const float LEISETE = 1.5f;

    // roterZeiger is assigned only after an object has passed its i != m test. Every helper call
    // that takes it follows that assignment in the same case, so no read comes before a write.
    Pen roterZeiger;
    // Only the sphere ellipse and the twelve box edges read hotPen. The pen chosen in the loop has
    // no visible effect on the cylinder, cone, tube or torus shapes.
    Pen hotPen;
    // These pens are created on every paint and have the default width of one pixel. hotPen only
    // ever refers to one of these two.
    Pen black = new Pen(Color.Black);
    Pen magenta = new Pen(Color.Magenta);
    // hotB is the marker fill passed to every helper. Each selected shape sets it to the shared
    // white system brush before its first marker.
    System.Drawing.Brush hotB;

    // i indexes Model.objM. It is also passed to the two sweep previews and to the sweep scale.
    int i;
    // zeichenprimitiv is read only in the sphere case, both for the ellipse size and for the
    // stretch cross positions.
    int zeichenprimitiv;
    // m is read once before the loop and compared with i in every shape case to decide whether
    // handles follow the projection.
    int m;

    // Rectangle is a struct, so clip is a copy, and moving its X and Y leaves the form's Bounds
    // unchanged.
    System.Drawing.Rectangle clip;
    // winkel is the text angle handed to the string helper. Every caller sets it to 0 just before
    // the call.
    int winkel;

    int szenenhoehe;
    // x0 and y0 are added after scaling, so the view origin is a pixel offset that does not change
    // with zoom. Because these long values are added to a double product, each point sum is a
    // double until its int cast.
    long x0, y0;
    // Each scaled product keeps its fraction until the final int cast, which truncates and does
    // not round. Example: x0 50, scalef 2 and a model x of 10.9 give 71.8, which is stored as 71.
    double scalef;
    double fangWinkel;
    // basisX and basisY are added to each point after RT.TransformCoord. So bPt translates the
    // already transformed shape and is itself never passed through RT.
    double basisX, basisY;
    // windex holds the radius currently used for corner offsets, in model units. It is reloaded
    // wherever a second ring or frame needs a different radius.
    double windex;
    // ext2..ext5 and sweepPt are written field by field before any whole assignment, which C#
    // allows only for a struct local, so ext3D is a value type. Each TransformCoord result
    // replaces the local, which is why every later point sets x, y and z afresh.
    ext3D ext2, ext3, ext4, ext5, sweepPt;


    System.Drawing.Graphics dc;

    // pt is where an angle readout is drawn, and ptr is the pivot or sweep start handed along with
    // it. Both are overwritten before each readout, so no value carries over from one object to
    // the next.
    PointF pt = new PointF();
    PointF ptr = new PointF();
    // PaintEventArgs.Graphics is valid only while this handler runs. Neither this method nor the
    // helpers that receive dc may keep it for later drawing.
    dc = e.Graphics;
    // Anti-aliasing covers every outline, marker and label in this pass. The helpers draw on the
    // same dc.
    dc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

    // Bounds is used only for its size. Moving the clip origin to (20, 20) masks a 20-pixel band
    // along the top and the left edge of the view.
    clip = this.Bounds;
    clip.X = 20;
    clip.Y = 20;

    // SetClip replaces the clip the event arrived with. Because clip keeps the full Bounds size,
    // its right and bottom edges lie 20 pixels beyond the form's width and height, so only the top
    // and left bands are actually masked.
    dc.SetClip(clip);


    // Model y points up and screen y points down, so a model-up pixel y becomes szenenhoehe - y.
    // Example: with height 500, y 120 becomes screen row 380. This is the full form height from
    // Bounds, not the client height.
    szenenhoehe = this.Bounds.Height;

    // Every object that reaches the drawing switch has its pen set by the selection test below
    // first. This initial black only gives the variable a value.
    hotPen = black;

    x0 = theViewData.x0;
    // Example: y0 100, scalef 8 and a model y of 5 give model-up pixel 140. A form 500 pixels high
    // shows this at screen row 360.
    y0 = theViewData.y0;


    // This converts model units to pixels. Every point below is computed as x0 + scalef × (base +
    // local offset) and then truncated to int.
    scalef = theViewData.scale * Model.ppi / Model.inch;

    // Handles and guides follow Model.selectedObj only. The magenta outline follows each object's
    // own selected flag, so the two can refer to different objects.
    m = Model.selectedObj;

    // With grid snapping off, the step is forced to 1, which still snaps angles to whole degrees.
    // The value is written back to Model and is still there after this paint.
    if (!Model.modelParam.snapGrid) {
      Model.Pref_Drawing_SnapOnGrad = 1;
    }
    // A step of 0 would make the division below fail or give an infinite divisor, so it is
    // replaced by 1.
    if (Model.Pref_Drawing_SnapOnGrad == 0) {
      Model.Pref_Drawing_SnapOnGrad = 1;
    }

    // This is the snap divisor. Angles are snapped to multiples of PI / fangWinkel radians, which
    // is Pref_Drawing_SnapOnGrad degrees. Example: a step of 15 gives fangWinkel 12 and a snap
    // unit of PI/12, i.e. 15°. A step of 1 gives 180 and a unit of one degree.
    fangWinkel = 180 / Model.Pref_Drawing_SnapOnGrad;


    // Slot 0 is never drawn. Its displayMode only signals overlay mode (32). Objects run from 1 to
    // lastMicrobe inclusive.
    for (i = 1; i <= Model.lastMicrobe; i++) {
      // Selection wins over overlay. A selected object always gets the magenta pen and is never
      // skipped, even when overlay mode hides the other non-overlaid objects.
      if (Model.objM[i].selected) {
        hotPen = magenta; // wenn selektiert grell rosa
      } else {
        // 31 marks an overlaid object. In overlay mode (slot 0 at 32) it gets the black pen;
        // outside overlay mode it gets the magenta one.
        if (Model.objM[i].displayMode == (int)Mode.DISPLAY_MODE_MAGENTA) // wenn überlagert
        {
          if (Model.objM[0].displayMode ==
              (int)Mode.DISPLAY_MODE_BLANK) // den Grund schwarz zeichnen, das Überlagerte grell rosa
          {
            hotPen = black;
          } else {
            // Outside overlay mode, an object marked 31 gets the same magenta as a selected
            // object, so colour alone cannot tell the two apart.
            hotPen = magenta;
          }
        }

        else // falls nicht überlagert
        {
          // In overlay mode, an object that is neither selected nor marked 31 is skipped entirely:
          // no outline and no handles.
          if (Model.objM[0].displayMode ==
              (int)Mode.DISPLAY_MODE_BLANK) // und Overlay, dann Grund nicht zeichnen
          {
            // continue also skips the inUse and visible test and all projection. The object at
            // Model.selectedObj is skipped here too if its own selected flag is false and it is
            // not marked 31, so in overlay mode it then gets no handles.
            continue;
          }

          // sonst schwarz
          hotPen = black;
        }
      }


      // Both flags must be set. An object failing either one is skipped after its pen was chosen,
      // and the pen choice has no other effect.
      if ((Model.objM[i].inUse) &&
          (Model.objM[i].visible)) // wenn benutzt und sichtbar
      {
        // Only MICROBE objects are drawn in this view. Every other objType falls through to the
        // empty default.
        switch (Model.objM[i].objType) {
        // C# forbids falling from one non-empty case into the next, so every primitive case below
        // ends in break. The early breaks for unselected objects and for an inactive stretch leave
        // through the same exit.
        case objectType.MICROBE: {
            // PRISM, PRISM_QUAD_STRIP, TWIST and CYLINDER_BEVELLED draw nothing here. Any
            // primitive type not listed reaches the empty default at the end.
            switch (Model.objM[i].primType) {
            // PRISM-Typen nicht zeichnen
            case primitiveType
                .PRISM: {
                  // These four types leave before any point is projected. Even the selected object
                  // of such a type gets no markers, arm or guides.
                  break;
                }
            case primitiveType
                .PRISM_QUAD_STRIP: {
                  break;
                }

            case primitiveType
                .TWIST: {
                  break;
                }

            case primitiveType
                .CYLINDER_BEVELLED: {
                  break;
                }


            // HIER geht es mit den primitiven los
            case primitiveType
                .SPHERE:
                  basisX = Model.objM[i].bPt.x;
                  basisY = Model.objM[i].bPt.y;

                  // For the sphere only bPt and objSize are used. RT plays no part, so the outline
                  // is always a circle of radius objSize around the base point.
                  cx = (float)Model.objM[i].objSize; // Radius in Baumaterial
                  // (x1, y1) is the top-left corner of the circle's bounding square in model-up
                  // pixels: x uses basisX - r and y uses basisY + r. Example: y0 100, scalef 2,
                  // basisY 0 and r 10 give y1 120. With szenenhoehe 500 the square then starts at
                  // screen row 380.
                  x1 = (int)(x0 + scalef * (basisX - cx));
                  y1 = (int)(y0 + scalef * (basisY + cx));

                  // This is the diameter in pixels, kept at 1 or more so a tiny or zero-size
                  // sphere still yields a drawable ellipse. Example: r 10 at scalef 2 gives 40.
                  // The clamped value also places the sphere's stretch axis crosses.
                  zeichenprimitiv = (int)(2 * scalef * cx);
                  if (zeichenprimitiv < 1) {
                    zeichenprimitiv = 1;
                  }

                  // DrawEllipse takes the top-left corner of the bounding box plus a width and
                  // height. So the flipped y1 is the top screen row, and the centre lands at
                  // szenenhoehe - y1 + d/2. Example: y1 120, d 40 and szenenhoehe 500 give a top
                  // row of 380 and a centre row of 400.
                  dc.DrawEllipse(hotPen, x1, szenenhoehe - y1, zeichenprimitiv,
                                 zeichenprimitiv);


                  // The rest of this case is for the selected object only. Other spheres stop
                  // after their outline.
                  if (i != m) {
                    // An unselected sphere ends with its outline alone, and no gray pen is created
                    // for it.
                    break;
                  }

                  // A new gray pen is made for the selected object on each paint and is shared by
                  // all handle helpers below.
                  roterZeiger = new Pen(Color.Gray);
                  hotB = System.Drawing.Brushes.White;

                  // There are five handles: the centre first, then the four corners of the
                  // bounding square (top-left, top-right, bottom-left, bottom-right), all in
                  // screen coordinates.
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB,
                                            (int)(x1 + scalef * cx),
                                            (int)(szenenhoehe - y1 + scalef * cx)
                                           );

                  // The corner markers use the unclamped diameter 2 × scalef × cx, while the
                  // stretch crosses below use the clamped zeichenprimitiv. The two agree unless
                  // the clamp applied. For r 0.2 at scalef 1 and a positive x1, the right-hand
                  // markers sit at x1, because 0.4 truncates away, while the crosses sit at x1 +
                  // 1.
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, (int)x1,
                                            (int)(szenenhoehe - y1));

                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB,
                                            (int)(x1 + 2 * scalef * cx),
                                            (int)(szenenhoehe - y1));
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, (int)x1,
                                            (int)(szenenhoehe - y1 +
                                                  2 * scalef * cx));

                  // Marker rows are already screen rows. The diameter is added after the flip,
                  // because screen rows grow downward from the top edge of the square.
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB,
                                            (int)(x1 + 2 * scalef * cx),
                                            (int)(szenenhoehe - y1 +
                                                  2 * scalef * cx));


                  // MouseButtons here is the live button state read while painting, not the state
                  // carried by a mouse event. These guides therefore show only on repaints made
                  // while the left button is held.
                  if ((Model.activeOperation ==
                       activeEditOperation.STRETCH_OPERATION) &&
                      ((MouseButtons & MouseButtons.Left) !=
                       0)) // wenn gestretcht wird und linke Maustaste gedrückt
                  {
                    // also ist stretch active


                    if (Model.dirVecActive) {
                      // dirVecVertex 1..8 map onto the four corners of the bounding square in
                      // model-up pixels: 1 and 6 top-right, 2 and 5 top-left, 3 and 8 bottom-left,
                      // 4 and 7 bottom-right. Any other value draws no cross. The y passed is
                      // unflipped and comes together with szenenhoehe.
                      switch (Model.dirVecVertex) {
                      // Vertices 5..8 reuse the four square corners in the pairing of the box's
                      // side edges: 5 matches 2, 6 matches 1, 7 matches 4 and 8 matches 3.
                      case 1:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe,
                                                       x1 + zeichenprimitiv,
                                                       (y1),
                                                       Model.dirVecVertex);
                        break;
                      case 2:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x1,
                                                       (y1), Model.dirVecVertex);
                        break;
                      case 3:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x1,
                                                       (y1 - zeichenprimitiv),
                                                       Model.dirVecVertex);
                        break;
                      case 4:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe,
                                                       x1 + zeichenprimitiv,
                                                       (y1 - zeichenprimitiv),
                                                       Model.dirVecVertex);
                        break;


                      case 5:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x1,
                                                       (y1), Model.dirVecVertex);
                        break;

                      case 6:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe,
                                                       x1 + zeichenprimitiv,
                                                       (y1),
                                                       Model.dirVecVertex);
                        break;

                      case 7:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe,
                                                       x1 + zeichenprimitiv,
                                                       (y1 - zeichenprimitiv),
                                                       Model.dirVecVertex);
                        break;

                      case 8:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x1,
                                                       (y1 - zeichenprimitiv),
                                                       Model.dirVecVertex);
                        break;

                      default: break;
                      }


                    }
                    else {
                      // Without a direction vector, the stretch scale sits at the circle centre.
                      // It is given in model-up pixels (y1 minus half the diameter) together with
                      // szenenhoehe. The sphere symbol below gets the same centre already turned
                      // into a screen row.
                      Draw_primitives_3D_StretchScale(
                          dc, roterZeiger, hotB, szenenhoehe,
                          (int)(x1 + 0.5 * zeichenprimitiv),
                          (int)(y1 - 0.5 * zeichenprimitiv), Model.stretchDir);

                      // Example: x1 80, y1 120 and r 10 at scalef 2 give a diameter of 40. The
                      // scale then gets (100, 100) in model-up pixels and the symbol gets (100,
                      // szenenhoehe - 100), so both mark the circle centre.
                      Draw_primitives_3D_StretchSphere(
                          dc, roterZeiger, hotB, szenenhoehe,
                          (int)(x1 + scalef * cx),
                          (int)(szenenhoehe - y1 + scalef * cx), Model.stretchDir);
                    }
                  }

                  break;

            case primitiveType
                .CUBOID:
                  basisX = Model.objM[i].bPt.x;
                  // The box's shape comes entirely from primData.surface. objSize is read only for
                  // the rotation arm length further down.
                  basisY = Model.objM[i].bPt.y;

                  // The box's eight corners come from the two stored faces s1 and s2. Each point
                  // goes through RT and is then offset by bPt. ext2..ext5 are reused for face s2,
                  // so the s1 values survive only in x1..y4.
                  ext2
                      = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt1);

                  // All eight corners use the same projection, so any change to how corners reach
                  // the screen has to be made in each of them alike.
                  x1 = (int)(x0 + scalef * (basisX + ext2.x));
                  y1 = (int)(y0 + scalef * (basisY + ext2.y));

                  ext3
                      = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt2);

                  x2 = (int)(x0 + scalef * (basisX + ext3.x));
                  y2 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4
                      = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt3);

                  x3 = (int)(x0 + scalef * (basisX + ext4.x));
                  y3 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5
                      = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt4);

                  x4 = (int)(x0 + scalef * (basisX + ext5.x));
                  y4 = (int)(y0 + scalef * (basisY + ext5.y));

                  ext2
                      = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt1);

                  x5 = (int)(x0 + scalef * (basisX + ext2.x));
                  y5 = (int)(y0 + scalef * (basisY + ext2.y));

                  ext3
                      = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt2);

                  x6 = (int)(x0 + scalef * (basisX + ext3.x));
                  y6 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4
                      = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt3);

                  x7 = (int)(x0 + scalef * (basisX + ext4.x));
                  y7 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5
                      = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt4);

                  x8 = (int)(x0 + scalef * (basisX + ext5.x));
                  y8 = (int)(y0 + scalef * (basisY + ext5.y));

                  // The s1 outline is drawn as 1-2-3-4-1, and the s2 outline below as 5-6-7-8-5.
                  dc.DrawLine(hotPen, x1, szenenhoehe - y1, x2,
                              szenenhoehe - y2);
                  dc.DrawLine(hotPen, x2, szenenhoehe - y2, x3,
                              szenenhoehe - y3);
                  dc.DrawLine(hotPen, x3, szenenhoehe - y3, x4,
                              szenenhoehe - y4);
                  dc.DrawLine(hotPen, x4, szenenhoehe - y4, x1,
                              szenenhoehe - y1);

                  dc.DrawLine(hotPen, x5, szenenhoehe - y5, x6,
                              szenenhoehe - y6);
                  dc.DrawLine(hotPen, x6, szenenhoehe - y6, x7,
                              szenenhoehe - y7);
                  dc.DrawLine(hotPen, x7, szenenhoehe - y7, x8,
                              szenenhoehe - y8);
                  dc.DrawLine(hotPen, x8, szenenhoehe - y8, x5,
                              szenenhoehe - y5);


                  // The side edges join 1-6, 2-5, 3-8 and 4-7. The face data must keep the points
                  // of s2 in this order relative to s1, or these lines cross the box. The
                  // cylinder, cone and tube corners below are numbered with the same pairing, so a
                  // vertex number means the matching corner in every one of them.
                  dc.DrawLine(hotPen, x1, szenenhoehe - y1, x6,
                              szenenhoehe - y6);
                  dc.DrawLine(hotPen, x2, szenenhoehe - y2, x5,
                              szenenhoehe - y5);
                  dc.DrawLine(hotPen, x3, szenenhoehe - y3, x8,
                              szenenhoehe - y8);
                  dc.DrawLine(hotPen, x4, szenenhoehe - y4, x7,
                              szenenhoehe - y7);

                  // Only the selected box goes on to markers and guides. Other boxes end with
                  // their twelve edges.
                  if (i != m) {
                    break;
                  }

                  roterZeiger = new Pen(Color.Gray);
                  hotB = System.Drawing.Brushes.White;

                  // Suppose the two faces differ only in z and RT does not turn them. Then each s1
                  // corner projects onto its s2 partner, and the edges and markers overlap in
                  // pairs.
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x1,
                                            szenenhoehe - y1);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x2,
                                            szenenhoehe - y2);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x3,
                                            szenenhoehe - y3);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x4,
                                            szenenhoehe - y4);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x5,
                                            szenenhoehe - y5);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x6,
                                            szenenhoehe - y6);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x7,
                                            szenenhoehe - y7);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x8,
                                            szenenhoehe - y8);


                  // This is the arm length in pixels: 1.5 × scalef × objSize. Example: objSize 20
                  // at scalef 2 gives 60. The arm tip stops 5 pixels short of that, at 55.
                  hoehe = (float)(LEISETE * scalef *
                                  Model.objM[i].objSize);
                  // Both sums are ints, so /8 is integer division and drops the fraction before
                  // the result reaches the float. Example: a sum of 803 gives 100, not 100.375.
                  // The pivot is the mean of the eight projected corners in model-up pixels.
                  cx = (x1 + x2 + x3 + x4 + x5 + x6 + x7 + x8) / 8;
                  cy = (y1 + y2 + y3 + y4 + y5 + y6 + y7 + y8) / 8;

                  // If hoehe is under 5, hoehe - 5 is negative and the resting tip lies below the
                  // pivot. Example: objSize 1 at scalef 2 gives hoehe 3 and a tip 2 pixels below
                  // the pivot.
                  bogenMP = cx;
                  // At rest the arm points straight up from the pivot: same x, with y raised by
                  // hoehe - 5.
                  punkt = cy + hoehe - 5;


                  // With the button up, the resting arm is drawn. With the button down, the arm
                  // follows the angle only during ROTATE_OPERATION. In any other operation with
                  // the button down, no arm is drawn at all.
                  if ((MouseButtons & MouseButtons.Left) ==
                      0) // wenn die linke Maustaste nicht gedrückt ist.
                  {
                    // RotVec receives both the pivot and the tip as screen coordinates, with their
                    // y values flipped in the call.
                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);
                  }

                  else if (Model.activeOperation ==
                           activeEditOperation.ROTATE_OPERATION) {
                    // This is the arm tip at angle a = actualPrimRotAng with arm length r = hoehe
                    // - 5. cx - r·cos(a + PI/2) equals cx + r·sin a, and the y below equals cy +
                    // r·cos a. So a = 0 points straight up, and a = PI/2 puts the tip r pixels to
                    // the right at the pivot's height. Positive angles therefore turn clockwise on
                    // screen.
                    bogenMP = (float)(cx - (hoehe - 5) *
                                    Math.Cos(Model.actualPrimRotAng +
                                        (Math.PI / 2)));
                    punkt = (float)(cy + (hoehe - 5) *
                                  Math.Sin(Model.actualPrimRotAng +
                                      (Math.PI / 2)));

                    // Only this redrawn arm shows during a rotate drag. The resting arm belongs to
                    // the button-up branch and is not drawn here.
                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);

                    // The readout sits 20 pixels right of the arm tip and 8 pixels above it on
                    // screen. ptr carries the pivot in screen coordinates, and winkel is passed as
                    // 0.
                    pt.X = (float)(bogenMP + 20);
                    pt.Y = (float)(szenenhoehe - punkt - 8);
                    winkel = 0;
                    ptr.X = (float)cx;
                    ptr.Y = (float)(szenenhoehe - cy);

                    // The arm above was drawn with the raw angle, and the readout below uses the
                    // snapped one. The snapped value is also written back into
                    // Model.actualPrimRotAng while painting, so every repaint during a rotate drag
                    // leaves the model angle on the snap grid. Math.Round rounds exact halves to
                    // the even neighbour. Example: fangWinkel 12 and 0.30 rad give round(1.146) =
                    // 1, which is stored as PI/12 ≈ 0.2618 rad (15°).
                    Model.actualPrimRotAng = (Math.PI / fangWinkel) *
                        Math.Round(fangWinkel / Math.PI * Model.actualPrimRotAng);

                    string myString;
                    // 57.29577951308232 is 180/PI, degrees per radian. F1 gives one decimal in the
                    // current culture, so 0.2618 rad shows as 15.0 °.
                    myString = string.Format("{0:F1} °",
                                             57.29577951308232 *
                                             Model.actualPrimRotAng);

                    // The string is built from the snapped angle, while the arm used the raw one,
                    // so the readout can differ from the drawn arm by up to half a snap step.
                    // Example: with a 15° step, a raw 22° draws the arm at 22° but reads 15.0 °.
                    Draw_primitives_3D_DrawString(myString, dc, System.Drawing.Brushes.Black, pt, winkel, ptr);
                  }


                  // The rotation scale spans a full circle, -180 to 180. Every shape sets the same
                  // values.
                  bogenstart = -180;
                  bogenEnde = 180;

                  // The scale is drawn after the arm and the readout, so it paints over both where
                  // they cross.
                  if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                      && ((MouseButtons & MouseButtons.Left) != 0)) {
                    // The scale gets the pivot as a screen row plus hoehe, the full arm length.
                    // The arm tip itself stops at hoehe - 5.
                    Draw_primitives_3D_RotScale(dc, roterZeiger, hotB,
                                                bogenstart,
                                                bogenEnde, cx,
                                                szenenhoehe - cy, hoehe);
                  }


                  // These breaks leave the primitive switch. Stretch guides need both
                  // STRETCH_OPERATION and the left button held.
                  if (Model.activeOperation != activeEditOperation.STRETCH_OPERATION) {
                    // A rotate drag also leaves here, after its arm, readout and scale.
                    break;
                  }
                  if ((MouseButtons & MouseButtons.Left) == 0) {
                    break;
                  }


                  // With a direction vector, only the axis cross at the grabbed corner is drawn,
                  // in model-up pixels together with szenenhoehe. A dirVecVertex outside 1..8
                  // draws nothing.
                  if (Model.dirVecActive) {
                    // For the box, dirVecVertex is a corner number that maps straight onto x1..x8.
                    // The sphere, by contrast, folds eight numbers onto four corners.
                    switch (Model.dirVecVertex) {
                    case 1:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x1, y1,
                                                     Model.dirVecVertex);
                      break;
                    case 2:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x2, y2,
                                                     Model.dirVecVertex);
                      break;
                    case 3:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x3, y3,
                                                     Model.dirVecVertex);
                      break;

                    case 4:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x4, y4,
                                                     Model.dirVecVertex);
                      break;

                    case 5:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x5, y5,
                                                     Model.dirVecVertex);
                      break;

                    case 6:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x6, y6,
                                                     Model.dirVecVertex);
                      break;

                    case 7:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x7, y7,
                                                     Model.dirVecVertex);
                      break;

                    case 8:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x8, y8,
                                                     Model.dirVecVertex);
                      break;

                    default: break;
                    }
                  }

                  else {
                    // #STRETCHD# hier das Symbol zum stretchen des Cubiods
                    switch (Model.dirVecVertex) {
                    // The stretch scale is always placed on the grabbed corner. For the box,
                    // unlike the cylinder family, stretchDir does not move the scale.
                    case 1:
                      // The scale receives the corner in model-up pixels together with
                      // szenenhoehe, the same convention the axis cross uses.
                      Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                      szenenhoehe, x1,
                                                      y1, Model.stretchDir);
                      break;
                    case 2:
                      Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                      szenenhoehe,
                                                      x2, y2, Model.stretchDir);
                      break;
                    case 3:
                      Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                      szenenhoehe, x3,
                                                      y3, Model.stretchDir);
                      break;
                    case 4:
                      Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                      szenenhoehe,
                                                      x4, y4, Model.stretchDir);
                      break;
                    case 5:
                      Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                      szenenhoehe,
                                                      x5, y5, Model.stretchDir);
                      break;
                    case 6:
                      Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                      szenenhoehe, x6,
                                                      y6, Model.stretchDir);
                      break;
                    case 7:
                      Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                      szenenhoehe,
                                                      x7, y7, Model.stretchDir);
                      break;
                    case 8:
                      Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                      szenenhoehe,
                                                      x8, y8, Model.stretchDir);
                      break;
                    default: break;
                    }


                    // The box symbol goes on the same corner, with stretchDir handed through
                    // unchanged.
                    switch (Model.dirVecVertex) {
                    case 1:
                        // The box symbol gets the same corner as the scale above, so symbol and
                        // scale overlap at the grabbed vertex.
                        Draw_primitives_3D_StretchCuboid(
                            dc, roterZeiger, hotB, szenenhoehe, x1, y1, Model.stretchDir);
                      break;
                    case 2:
                        Draw_primitives_3D_StretchCuboid(
                            dc, roterZeiger, hotB, szenenhoehe, x2, y2, Model.stretchDir);
                      break;
                    case 3:
                        Draw_primitives_3D_StretchCuboid(
                            dc, roterZeiger, hotB, szenenhoehe, x3, y3, Model.stretchDir);
                      break;
                    case 4:
                        Draw_primitives_3D_StretchCuboid(
                            dc, roterZeiger, hotB, szenenhoehe, x4, y4, Model.stretchDir);
                      break;
                    case 5:
                        Draw_primitives_3D_StretchCuboid(
                            dc, roterZeiger, hotB, szenenhoehe, x5, y5, Model.stretchDir);
                      break;
                    case 6:
                        Draw_primitives_3D_StretchCuboid(
                            dc, roterZeiger, hotB, szenenhoehe, x6, y6, Model.stretchDir);
                      break;
                    case 7:
                        Draw_primitives_3D_StretchCuboid(
                            dc, roterZeiger, hotB, szenenhoehe, x7, y7, Model.stretchDir);
                      break;
                    case 8:
                        Draw_primitives_3D_StretchCuboid(
                            dc, roterZeiger, hotB, szenenhoehe, x8, y8, Model.stretchDir);
                      break;
                    default: break;
                    }
                  }


                  break;

            case primitiveType
                .CYLINDER: {
                  // The cylinder uses the same eight-corner frame as the box. It is built from
                  // ±radius in x and y, at topPt.z for 1..4 and at basisPt.z for 5..8. Only the z
                  // of topPt and basisPt is read here.
                  basisX = Model.objM[i].bPt.x;
                  // Only bPt.x and bPt.y are read. bPt.z has no effect on where the cylinder
                  // appears in this view.
                  basisY = Model.objM[i].bPt.y;

                  // A radius of 0 collapses each ring of four corners onto one projected point, so
                  // the eight markers show as at most two.
                  windex = Model.objM[i].primData.radius;

                  // ext2..ext5 are filled field by field, so inUse is set here along with x, y and
                  // z before the first TransformCoord call.
                  ext2.inUse = ext3.inUse = ext4.inUse = ext5.inUse = true;

                  // The top corners go (+,+), (-,+), (-,-), (+,-) in local x and y.
                  ext2.x = windex; // radius in x-Richtung
                  ext2.y = windex;
                  // If topPt.z equals basisPt.z, each top corner projects onto its base partner (1
                  // on 6, 2 on 5, 3 on 8 and 4 on 7), so the markers overlap in pairs.
                  ext2.z = Model.objM[i].primData.topPt.z;
                  // The call replaces ext2, so the next time ext2 is used every coordinate is set
                  // again before transforming.
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  // The pixel position of a transformed corner is x0 + scalef × (basisX + local
                  // x), truncated toward zero by the int cast. Example: x0 50, scalef 2, basisX 10
                  // and ext2.x 5 give 80, and 80.9 would also give 80.
                  x1 = (int)(x0 + scalef * (basisX + ext2.x));
                  y1 = (int)(y0 + scalef * (basisY + ext2.y));


                  ext3.x = -windex;
                  ext3.y = windex;
                  ext3.z = Model.objM[i].primData.topPt.z;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x2 = (int)(x0 + scalef * (basisX + ext3.x));
                  y2 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = -windex;
                  ext4.y = -windex;
                  ext4.z = Model.objM[i].primData.topPt.z;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);
                  x3 = (int)(x0 + scalef * (basisX + ext4.x));
                  y3 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = windex;
                  ext5.y = -windex;
                  ext5.z = Model.objM[i].primData.topPt.z;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x4 = (int)(x0 + scalef * (basisX + ext5.x));
                  y4 = (int)(y0 + scalef * (basisY + ext5.y));

                  // The base corners go (-,+), (+,+), (+,-), (-,-) in local x and y. So 5 pairs
                  // with 2, 6 with 1, 7 with 4 and 8 with 3, the same as the box's side edges.
                  ext2.x = -windex;
                  ext2.y = windex;
                  ext2.z = Model.objM[i].primData.basisPt.z;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x5 = (int)(x0 + scalef * (basisX + ext2.x));
                  y5 = (int)(y0 + scalef * (basisY + ext2.y));

                  ext3.x = windex;
                  ext3.y = windex;
                  ext3.z = Model.objM[i].primData.basisPt.z;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x6 = (int)(x0 + scalef * (basisX + ext3.x));
                  y6 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = windex;
                  ext4.y = -windex;
                  ext4.z = Model.objM[i].primData.basisPt.z;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);

                  x7 = (int)(x0 + scalef * (basisX + ext4.x));
                  y7 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = -windex;
                  ext5.y = -windex;
                  ext5.z = Model.objM[i].primData.basisPt.z;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x8 = (int)(x0 + scalef * (basisX + ext5.x));
                  y8 = (int)(y0 + scalef * (basisY + ext5.y));

                  // Markers and guides below are for the selected cylinder only.
                  if (i != m) {
                    // No outline is drawn before this test, so an unselected cylinder leaves
                    // nothing on screen here. The cone, tube and torus shapes below behave the
                    // same way.
                    break;
                  }

                  roterZeiger = new Pen(Color.Gray);
                  hotB = System.Drawing.Brushes.White;

                  // These markers are the corners of the square around each cap circle, at
                  // (±radius, ±radius). They therefore lie outside the cylinder's round outline.
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x1,
                                            szenenhoehe - y1);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x2,
                                            szenenhoehe - y2);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x3,
                                            szenenhoehe - y3);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x4,
                                            szenenhoehe - y4);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x5,
                                            szenenhoehe - y5);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x6,
                                            szenenhoehe - y6);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x7,
                                            szenenhoehe - y7);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x8,
                                            szenenhoehe - y8);

                  // The arm length comes from objSize, not from radius. Changing the radius alone
                  // leaves the arm and the scale the same size.
                  hoehe = (float)(LEISETE * scalef *
                                  Model.objM[i].objSize);
                  // The pivot is computed as for the box: the integer mean of the eight corners in
                  // model-up pixels, with the fraction dropped.
                  cx = (x1 + x2 + x3 + x4 + x5 + x6 + x7 + x8) / 8;
                  cy = (y1 + y2 + y3 + y4 + y5 + y6 + y7 + y8) / 8;

                  bogenMP = cx;
                  punkt = cy + hoehe - 5;

                  // With the button up, the resting arm shows whatever the active operation is,
                  // including a stretch or sweep that is not being dragged.
                  if ((MouseButtons & MouseButtons.Left) ==
                      0) // wenn die linke Maustaste nicht gedrückt ist.
                  {
                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);
                  }

                  else if (Model.activeOperation ==
                           activeEditOperation.ROTATE_OPERATION) {
                    // Example: hoehe 60, a pivot at (100, 200) and an angle of PI/2 give the tip
                    // (155, 200) in model-up pixels, 55 pixels right of the pivot.
                    bogenMP = (float)(cx - (hoehe - 5) *
                                    Math.Cos(Model.actualPrimRotAng +
                                        (Math.PI / 2)));
                    punkt = (float)(cy + (hoehe - 5) *
                                  Math.Sin(Model.actualPrimRotAng +
                                      (Math.PI / 2)));

                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);

                    // Example: a tip at (155, 200) with szenenhoehe 500 puts the readout at (175,
                    // 292) on screen.
                    pt.X = (float)(bogenMP + 20);
                    pt.Y = (float)(szenenhoehe - punkt - 8);
                    winkel = 0;
                    ptr.X = (float)cx;
                    ptr.Y = (float)(szenenhoehe - cy);

                    // Snapping works as in the box case: the arm is drawn with the raw angle,
                    // while the readout and the stored Model value are snapped.
                    Model.actualPrimRotAng = (Math.PI / fangWinkel) *
                        Math.Round(fangWinkel / Math.PI * Model.actualPrimRotAng);

                    string myString;
                    myString = string.Format("{0:F1} °",
                                             57.29577951308232 *
                                             Model.actualPrimRotAng);

                    Draw_primitives_3D_DrawString(myString, dc, System.Drawing.Brushes.Black, pt, winkel, ptr);
                  }

                  bogenstart = -180;
                  bogenEnde = 180;

                  if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                      && ((MouseButtons & MouseButtons.Left) != 0)) {
                    // The cylinder's scale is centred on the same integer-mean pivot the arm turns
                    // about, with hoehe as its radius.
                    Draw_primitives_3D_RotScale(dc, roterZeiger, hotB,
                                                bogenstart,
                                                bogenEnde, cx,
                                                (szenenhoehe - cy), hoehe);
                  }

                  if (Model.activeOperation != activeEditOperation.STRETCH_OPERATION) {
                    break;
                  }
                  if ((MouseButtons & MouseButtons.Left) == 0) {
                    break;
                  }

                  // With a direction vector, the cross always sits on the exact grabbed corner.
                  // The scale below, by contrast, can move to a cap centre.
                  if (Model.dirVecActive) {
                    switch (Model.dirVecVertex) {
                    case 1:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x1, y1,
                                                     Model.dirVecVertex);
                      break;
                    case 2:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x2, y2,
                                                     Model.dirVecVertex);
                      break;
                    case 3:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x3, y3,
                                                     Model.dirVecVertex);
                      break;
                    case 4:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x4, y4,
                                                     Model.dirVecVertex);
                      break;
                    case 5:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x5, y5,
                                                     Model.dirVecVertex);
                      break;
                    case 6:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x6, y6,
                                                     Model.dirVecVertex);
                      break;
                    case 7:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x7, y7,
                                                     Model.dirVecVertex);
                      break;
                    case 8:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x8, y8,
                                                     Model.dirVecVertex);
                      break;
                    default: break;
                    }
                  }

                  else {
                    // Without a direction vector, stretchDir 0 puts the scale at the centre of the
                    // grabbed corner's cap. stretchDir 1, 2 or 3 puts it on the corner itself. Any
                    // other value draws no scale, but the cylinder symbol below is drawn whatever
                    // stretchDir is.
                    switch (Model.stretchDir) {
                    // stretchDir 0 reads the grabbed corner and the opposite corner of the same
                    // ring. The cone and tube use the same pairs: 1 with 3, 2 with 4, 5 with 7 and
                    // 6 with 8.
                    case 0:
                      switch (Model.dirVecVertex) {
                      case 1:
                          // 1 and 3 are opposite corners of the top cap, (+,+) and (-,-). Their
                          // midpoint is where the local axis meets that cap, and 2 with 4, 5 with
                          // 7 and 6 with 8 give the same two cap centres. Example: x1 120 and x3
                          // 81 give (int)(0.5 × 201) = 100.
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x1 + x3)), (int)(0.5 * (y1 + y3)),
                              Model.stretchDir);
                        break;
                      case 2:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x2 + x4)), (int)(0.5 * (y2 + y4)),
                              Model.stretchDir);
                        break;
                      case 3:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x3 + x1)), (int)(0.5 * (y3 + y1)),
                              Model.stretchDir);
                        break;
                      case 4:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x4 + x2)), (int)(0.5 * (y4 + y2)),
                              Model.stretchDir);
                        break;
                      case 5:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x5 + x7)), (int)(0.5 * (y5 + y7)),
                              Model.stretchDir);
                        break;
                      case 6:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x6 + x8)), (int)(0.5 * (y6 + y8)),
                              Model.stretchDir);
                        break;
                      case 7:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x7 + x5)), (int)(0.5 * (y7 + y5)),
                              Model.stretchDir);
                        break;
                      case 8:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x8 + x6)), (int)(0.5 * (y8 + y6)),
                              Model.stretchDir);
                        break;
                      default: break;
                      }
                      break;

                    // Directions 1, 2 and 3 share one placement, the grabbed corner itself. The
                    // value is still handed to the helper unchanged.
                    case 1:
                    case 2:
                    case 3:
                      switch (Model.dirVecVertex) {
                      case 1:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x1,
                                                        y1, Model.stretchDir);
                        break;
                      case 2:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x2,
                                                        y2, Model.stretchDir);
                        break;
                      case 3:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x3,
                                                        y3, Model.stretchDir);
                        break;
                      case 4:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x4,
                                                        y4, Model.stretchDir);
                        break;
                      case 5:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x5,
                                                        y5, Model.stretchDir);
                        break;
                      case 6:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x6,
                                                        y6, Model.stretchDir);
                        break;
                      case 7:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x7,
                                                        y7, Model.stretchDir);
                        break;
                      case 8:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x8,
                                                        y8, Model.stretchDir);
                        break;
                      default: break;
                      }
                      break;

                    default: break;
                    }

                    // The cylinder symbol goes on the grabbed corner itself for every stretchDir,
                    // and only for vertices 1..8.
                    switch (Model.dirVecVertex) {
                    case 1:
                        Draw_primitives_3D_StretchCylinder(
                            dc, roterZeiger, hotB, szenenhoehe, x1, y1, Model.stretchDir);
                      break;
                    case 2:
                        Draw_primitives_3D_StretchCylinder(
                            dc, roterZeiger, hotB, szenenhoehe, x2, y2, Model.stretchDir);
                      break;
                    case 3:
                        Draw_primitives_3D_StretchCylinder(
                            dc, roterZeiger, hotB, szenenhoehe, x3, y3, Model.stretchDir);
                      break;
                    case 4:
                        Draw_primitives_3D_StretchCylinder(
                            dc, roterZeiger, hotB, szenenhoehe, x4, y4, Model.stretchDir);
                      break;
                    case 5:
                        Draw_primitives_3D_StretchCylinder(
                            dc, roterZeiger, hotB, szenenhoehe, x5, y5, Model.stretchDir);
                      break;
                    case 6:
                        Draw_primitives_3D_StretchCylinder(
                            dc, roterZeiger, hotB, szenenhoehe, x6, y6, Model.stretchDir);
                      break;
                    case 7:
                        Draw_primitives_3D_StretchCylinder(
                            dc, roterZeiger, hotB, szenenhoehe, x7, y7, Model.stretchDir);
                      break;
                    case 8:
                        Draw_primitives_3D_StretchCylinder(
                            dc, roterZeiger, hotB, szenenhoehe, x8, y8, Model.stretchDir);
                      break;
                    default: break;
                    }
                  }
                  break;
                }

            case primitiveType
                .CONE: {
                  // The cone is built like the cylinder, but the top ring 1..4 uses radius2 and
                  // the base ring 5..8 uses radius.
                  basisX = Model.objM[i].bPt.x;
                  // The corners add only bPt.x and bPt.y, while the pivot below adds the whole of
                  // bPt, z included.
                  basisY = Model.objM[i].bPt.y;

                  // radius2 sizes the top ring. With radius2 0 the four top corners coincide on
                  // the transformed top centre, so markers 1..4 and the stretch points for
                  // vertices 1..4 all land on one spot.
                  windex = Model.objM[i].primData.radius2;

                  ext2.inUse = ext3.inUse = ext4.inUse = ext5.inUse = true;

                  // Nothing here orders the two radii. If radius2 is larger than radius, the top
                  // ring is the wider one.
                  ext2.x = windex; // radius2 in x-Richtung
                  ext2.y = windex;
                  ext2.z = Model.objM[i].primData.topPt.z;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x1 = (int)(x0 + scalef * (basisX + ext2.x));
                  y1 = (int)(y0 + scalef * (basisY + ext2.y));


                  ext3.x = -windex;
                  ext3.y = windex;
                  ext3.z = Model.objM[i].primData.topPt.z;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x2 = (int)(x0 + scalef * (basisX + ext3.x));
                  y2 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = -windex;
                  ext4.y = -windex;
                  ext4.z = Model.objM[i].primData.topPt.z;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);
                  x3 = (int)(x0 + scalef * (basisX + ext4.x));
                  y3 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = windex;
                  ext5.y = -windex;
                  ext5.z = Model.objM[i].primData.topPt.z;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x4 = (int)(x0 + scalef * (basisX + ext5.x));
                  y4 = (int)(y0 + scalef * (basisY + ext5.y));

                  // From here on windex holds radius, for the base ring 5..8.
                  windex = Model.objM[i].primData.radius;

                  // The base ring keeps the cylinder's sign order, so 5 pairs with 2, 6 with 1, 7
                  // with 4 and 8 with 3, even though the two rings differ in size.
                  ext2.x = -windex;
                  ext2.y = windex;
                  ext2.z = Model.objM[i].primData.basisPt.z;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x5 = (int)(x0 + scalef * (basisX + ext2.x));
                  y5 = (int)(y0 + scalef * (basisY + ext2.y));

                  ext3.x = windex;
                  ext3.y = windex;
                  ext3.z = Model.objM[i].primData.basisPt.z;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x6 = (int)(x0 + scalef * (basisX + ext3.x));
                  y6 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = windex;
                  ext4.y = -windex;
                  ext4.z = Model.objM[i].primData.basisPt.z;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);

                  x7 = (int)(x0 + scalef * (basisX + ext4.x));
                  y7 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = -windex;
                  ext5.y = -windex;
                  ext5.z = Model.objM[i].primData.basisPt.z;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x8 = (int)(x0 + scalef * (basisX + ext5.x));
                  y8 = (int)(y0 + scalef * (basisY + ext5.y));

                  if (i != m) {
                    break;
                  }

                  roterZeiger = new Pen(Color.Gray);
                  hotB = System.Drawing.Brushes.White;

                  // Markers 1..4 sit on the radius2 ring and markers 5..8 on the radius ring, so
                  // the gap between the two sets shows the taper.
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x1,
                                            szenenhoehe - y1);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x2,
                                            szenenhoehe - y2);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x3,
                                            szenenhoehe - y3);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x4,
                                            szenenhoehe - y4);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x5,
                                            szenenhoehe - y5);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x6,
                                            szenenhoehe - y6);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x7,
                                            szenenhoehe - y7);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x8,
                                            szenenhoehe - y8);

                  // The arm length is the same as for the box and cylinder: 1.5 × scalef ×
                  // objSize.
                  hoehe = (float)(LEISETE * scalef *
                                  Model.objM[i].objSize);

                  // The cone pivot is RT applied to the local origin, plus bPt, then scaled. It is
                  // not the mean of the corners as for the box and cylinder. Only x and y reach
                  // the screen, so the z sum plays no part in this view.
                  if (Model.objM[i].primData.radius2 > 0)
                      // radius2 wird für den Konus verwendet
                  {
                    ext2.x = 0;
                    ext2.y = 0;
                    ext2.z = 0;

                    ext2 = Model.objM[i].RT.TransformCoord(ext2);

                    ext2.x = ext2.x + Model.objM[i].bPt.x;
                    ext2.y = ext2.y + Model.objM[i].bPt.y;
                    ext2.z = ext2.z + Model.objM[i].bPt.z;

                    // The int cast snaps the pivot to whole pixels before it is stored in the
                    // float cx.
                    cx = (int)(x0 + scalef * ext2.x);
                    cy = (int)(y0 + scalef * ext2.y);
                  }

                  else {
                    ext2.x = 0;
                    ext2.y = 0;
                    ext2.z = 0;

                    ext2 = Model.objM[i].RT.TransformCoord(ext2);

                    ext2.x = ext2.x + Model.objM[i].bPt.x;
                    ext2.y = ext2.y + Model.objM[i].bPt.y;
                    ext2.z = ext2.z + Model.objM[i].bPt.z;

                    cx = (int)(x0 + scalef * ext2.x);
                    cy = (int)(y0 + scalef * ext2.y);
                  }

                  bogenMP = cx;
                  punkt = cy + hoehe - 5;

                  if ((MouseButtons & MouseButtons.Left) ==
                      0) // wenn die linke Maustaste nicht gedrückt ist.
                  {
                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);
                  }

                  else if (Model.activeOperation ==
                           activeEditOperation.ROTATE_OPERATION) {
                    // Example: hoehe 30 and an angle of -PI/2 give a tip 25 pixels left of the
                    // pivot, at the pivot's height, since sin(-PI/2) is -1 and cos(-PI/2) is 0.
                    bogenMP = (float)(cx - (hoehe - 5) *
                                    Math.Cos(Model.actualPrimRotAng +
                                        (Math.PI / 2)));
                    punkt = (float)(cy + (hoehe - 5) *
                                  Math.Sin(Model.actualPrimRotAng +
                                      (Math.PI / 2)));

                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);

                    pt.X = (float)(bogenMP + 20);
                    pt.Y = (float)(szenenhoehe - punkt - 8);
                    winkel = 0;
                    ptr.X = (float)cx;
                    ptr.Y = (float)(szenenhoehe - cy);

                    // Snapping works as in the box case: the arm is drawn with the raw angle,
                    // while the readout and the stored Model value are snapped.
                    Model.actualPrimRotAng = (Math.PI / fangWinkel) *
                        Math.Round(fangWinkel / Math.PI * Model.actualPrimRotAng);

                    string myString;
                    myString = string.Format("{0:F1} °",
                                             57.29577951308232 *
                                             Model.actualPrimRotAng);

                    Draw_primitives_3D_DrawString(myString, dc, System.Drawing.Brushes.Black, pt, winkel, ptr);
                  }

                  bogenstart = -180;
                  bogenEnde = 180;

                  if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                      && ((MouseButtons & MouseButtons.Left) != 0)) {
                    // The cone's scale is centred on the transformed origin, the same point the
                    // arm turns about, with hoehe as its radius.
                    Draw_primitives_3D_RotScale(dc, roterZeiger, hotB,
                                                bogenstart,
                                                bogenEnde, cx,
                                                (szenenhoehe - cy), hoehe);
                  }

                  if (Model.activeOperation != activeEditOperation.STRETCH_OPERATION) {
                    break;
                  }
                  if ((MouseButtons & MouseButtons.Left) == 0) {
                    break;
                  }

                  if (Model.dirVecActive) {
                    switch (Model.dirVecVertex) {
                    case 1:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x1, y1,
                                                     Model.dirVecVertex);
                      break;
                    case 2:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x2, y2,
                                                     Model.dirVecVertex);
                      break;
                    case 3:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x3, y3,
                                                     Model.dirVecVertex);
                      break;
                    case 4:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x4, y4,
                                                     Model.dirVecVertex);
                      break;
                    case 5:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x5, y5,
                                                     Model.dirVecVertex);
                      break;
                    case 6:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x6, y6,
                                                     Model.dirVecVertex);
                      break;
                    case 7:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x7, y7,
                                                     Model.dirVecVertex);
                      break;
                    case 8:
                      Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                     szenenhoehe, x8, y8,
                                                     Model.dirVecVertex);
                      break;
                    default: break;
                    }
                  }

                  else {
                    switch (Model.stretchDir) {
                    // For stretchDir 0, vertices 1..4 put the scale at the centre of the radius2
                    // ring, and vertices 5..8 at the centre of the radius ring.
                    case 0:
                      switch (Model.dirVecVertex) {
                      case 1:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x1 + x3)), (int)(0.5 * (y1 + y3)),
                              Model.stretchDir);
                        break;
                      case 2:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x2 + x4)), (int)(0.5 * (y2 + y4)),
                              Model.stretchDir);
                        break;
                      case 3:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x3 + x1)), (int)(0.5 * (y3 + y1)),
                              Model.stretchDir);
                        break;
                      case 4:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x4 + x2)), (int)(0.5 * (y4 + y2)),
                              Model.stretchDir);
                        break;
                      case 5:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x5 + x7)), (int)(0.5 * (y5 + y7)),
                              Model.stretchDir);
                        break;
                      case 6:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x6 + x8)), (int)(0.5 * (y6 + y8)),
                              Model.stretchDir);
                        break;
                      case 7:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x7 + x5)), (int)(0.5 * (y7 + y5)),
                              Model.stretchDir);
                        break;
                      case 8:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe,
                              (int)(0.5 * (x8 + x6)), (int)(0.5 * (y8 + y6)),
                              Model.stretchDir);
                        break;
                      default: break;
                      }
                      break;

                    // For stretchDir 1..3 the scale sits on the grabbed corner. With radius2 0,
                    // vertices 1..4 therefore all place it on the same spot.
                    case 1:
                    case 2:
                    case 3:
                      switch (Model.dirVecVertex) {
                      case 1:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x1,
                                                        y1, Model.stretchDir);
                        break;
                      case 2:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x2,
                                                        y2, Model.stretchDir);
                        break;
                      case 3:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x3,
                                                        y3, Model.stretchDir);
                        break;
                      case 4:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x4,
                                                        y4, Model.stretchDir);
                        break;
                      case 5:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x5,
                                                        y5, Model.stretchDir);
                        break;
                      case 6:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x6,
                                                        y6, Model.stretchDir);
                        break;
                      case 7:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x7,
                                                        y7, Model.stretchDir);
                        break;
                      case 8:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x8,
                                                        y8, Model.stretchDir);
                        break;
                      default: break;
                      }
                      break;

                    default: break;
                    }

                    // The cone symbol goes on the grabbed corner for every stretchDir, and only
                    // for vertices 1..8.
                    switch (Model.dirVecVertex) {
                    case 1:
                        Draw_primitives_3D_StretchCone(
                            dc, roterZeiger, hotB, szenenhoehe, x1, y1, Model.stretchDir);
                      break;
                    case 2:
                        Draw_primitives_3D_StretchCone(
                            dc, roterZeiger, hotB, szenenhoehe, x2, y2, Model.stretchDir);
                      break;
                    case 3:
                        Draw_primitives_3D_StretchCone(
                            dc, roterZeiger, hotB, szenenhoehe, x3, y3, Model.stretchDir);
                      break;
                    case 4:
                        Draw_primitives_3D_StretchCone(
                            dc, roterZeiger, hotB, szenenhoehe, x4, y4, Model.stretchDir);
                      break;
                    case 5:
                        Draw_primitives_3D_StretchCone(
                            dc, roterZeiger, hotB, szenenhoehe, x5, y5, Model.stretchDir);
                      break;
                    case 6:
                        Draw_primitives_3D_StretchCone(
                            dc, roterZeiger, hotB, szenenhoehe, x6, y6, Model.stretchDir);
                      break;
                    case 7:
                        Draw_primitives_3D_StretchCone(
                            dc, roterZeiger, hotB, szenenhoehe, x7, y7, Model.stretchDir);
                      break;
                    case 8:
                        Draw_primitives_3D_StretchCone(
                            dc, roterZeiger, hotB, szenenhoehe, x8, y8, Model.stretchDir);
                      break;
                    default: break;
                    }
                  }
                  break;
                }

            case primitiveType
                .TUBE: {
                  // The tube has two eight-corner frames: 1..8 from radius and 9..16 from radius2.
                  // Both span topPt.z to basisPt.z with the same corner order.
                  basisX = Model.objM[i].bPt.x;
                  basisY = Model.objM[i].bPt.y;

                  windex = Model.objM[i].primData.radius;

                  ext2.inUse = ext3.inUse = ext4.inUse = ext5.inUse = true;

                  ext2.x = windex; // radius in x-Richtung
                  ext2.y = windex;
                  ext2.z = Model.objM[i].primData.topPt.z;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x1 = (int)(x0 + scalef * (basisX + ext2.x));
                  y1 = (int)(y0 + scalef * (basisY + ext2.y));


                  ext3.x = -windex;
                  ext3.y = windex;
                  ext3.z = Model.objM[i].primData.topPt.z;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x2 = (int)(x0 + scalef * (basisX + ext3.x));
                  y2 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = -windex;
                  ext4.y = -windex;
                  ext4.z = Model.objM[i].primData.topPt.z;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);
                  x3 = (int)(x0 + scalef * (basisX + ext4.x));
                  y3 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = windex;
                  ext5.y = -windex;
                  ext5.z = Model.objM[i].primData.topPt.z;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x4 = (int)(x0 + scalef * (basisX + ext5.x));
                  y4 = (int)(y0 + scalef * (basisY + ext5.y));

                  ext2.x = -windex;
                  ext2.y = windex;
                  ext2.z = Model.objM[i].primData.basisPt.z;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x5 = (int)(x0 + scalef * (basisX + ext2.x));
                  y5 = (int)(y0 + scalef * (basisY + ext2.y));

                  ext3.x = windex;
                  ext3.y = windex;
                  ext3.z = Model.objM[i].primData.basisPt.z;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x6 = (int)(x0 + scalef * (basisX + ext3.x));
                  y6 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = windex;
                  ext4.y = -windex;
                  ext4.z = Model.objM[i].primData.basisPt.z;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);

                  x7 = (int)(x0 + scalef * (basisX + ext4.x));
                  y7 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = -windex;
                  ext5.y = -windex;
                  ext5.z = Model.objM[i].primData.basisPt.z;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x8 = (int)(x0 + scalef * (basisX + ext5.x));
                  y8 = (int)(y0 + scalef * (basisY + ext5.y));

                  // This is the second frame, from radius2. ext2..ext5 are overwritten, so the
                  // first frame survives only in x1..y8.
                  windex = Model.objM[i].primData.radius2;

                  ext2.x = windex; // radius2 in x-Richtung
                  ext2.y = windex;
                  ext2.z = Model.objM[i].primData.topPt.z;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  // Point 9 has the signs and z of point 1 but at radius2. Before RT, both lie on
                  // one ray from the axis, and the same holds for every k and k + 8.
                  x9 = (int)(x0 + scalef * (basisX + ext2.x));
                  y9 = (int)(y0 + scalef * (basisY + ext2.y));


                  ext3.x = -windex;
                  ext3.y = windex;
                  ext3.z = Model.objM[i].primData.topPt.z;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x10 = (int)(x0 + scalef * (basisX + ext3.x));
                  y10 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = -windex;
                  ext4.y = -windex;
                  ext4.z = Model.objM[i].primData.topPt.z;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);
                  x11 = (int)(x0 + scalef * (basisX + ext4.x));
                  y11 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = windex;
                  ext5.y = -windex;
                  ext5.z = Model.objM[i].primData.topPt.z;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x12 = (int)(x0 + scalef * (basisX + ext5.x));
                  y12 = (int)(y0 + scalef * (basisY + ext5.y));

                  ext2.x = -windex;
                  ext2.y = windex;
                  ext2.z = Model.objM[i].primData.basisPt.z;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x13 = (int)(x0 + scalef * (basisX + ext2.x));
                  y13 = (int)(y0 + scalef * (basisY + ext2.y));

                  ext3.x = windex;
                  ext3.y = windex;
                  ext3.z = Model.objM[i].primData.basisPt.z;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x14 = (int)(x0 + scalef * (basisX + ext3.x));
                  y14 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = windex;
                  ext4.y = -windex;
                  ext4.z = Model.objM[i].primData.basisPt.z;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);

                  x15 = (int)(x0 + scalef * (basisX + ext4.x));
                  y15 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = -windex;
                  ext5.y = -windex;
                  ext5.z = Model.objM[i].primData.basisPt.z;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x16 = (int)(x0 + scalef * (basisX + ext5.x));
                  y16 = (int)(y0 + scalef * (basisY + ext5.y));

                  if (i != m) {
                    break;
                  }

                  roterZeiger = new Pen(Color.Gray);
                  hotB = System.Drawing.Brushes.White;

                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x1,
                                            szenenhoehe - y1);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x2,
                                            szenenhoehe - y2);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x3,
                                            szenenhoehe - y3);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x4,
                                            szenenhoehe - y4);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x5,
                                            szenenhoehe - y5);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x6,
                                            szenenhoehe - y6);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x7,
                                            szenenhoehe - y7);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x8,
                                            szenenhoehe - y8);
                  // Markers 9..16 belong to the radius2 frame. When radius2 equals radius, they
                  // land exactly on markers 1..8.
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x9,
                                            szenenhoehe - y9);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x10,
                                            szenenhoehe - y10);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x11,
                                            szenenhoehe - y11);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x12,
                                            szenenhoehe - y12);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x13,
                                            szenenhoehe - y13);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x14,
                                            szenenhoehe - y14);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x15,
                                            szenenhoehe - y15);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x16,
                                            szenenhoehe - y16);


                  hoehe = (float)(LEISETE * scalef *
                                  Model.objM[i].objSize);
                  // The pivot uses only the radius frame 1..8, so the radius2 frame does not move
                  // it.
                  cx = (x1 + x2 + x3 + x4 + x5 + x6 + x7 + x8) / 8;
                  cy = (y1 + y2 + y3 + y4 + y5 + y6 + y7 + y8) / 8;

                  bogenMP = cx;
                  punkt = cy + hoehe - 5;

                  if ((MouseButtons & MouseButtons.Left) ==
                      0) // wenn die linke Maustaste nicht gedrückt ist.
                  {
                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);
                  }

                  else if (Model.activeOperation ==
                           activeEditOperation.ROTATE_OPERATION) {
                    bogenMP = (float)(cx - (hoehe - 5) *
                                    Math.Cos(Model.actualPrimRotAng +
                                        (Math.PI / 2)));
                    punkt = (float)(cy + (hoehe - 5) *
                                  Math.Sin(Model.actualPrimRotAng +
                                      (Math.PI / 2)));

                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);

                    pt.X = (float)(bogenMP + 20);
                    pt.Y = (float)(szenenhoehe - punkt - 8);
                    winkel = 0;
                    ptr.X = (float)cx;
                    ptr.Y = (float)(szenenhoehe - cy);

                    // Snapping works as in the box case: the arm is drawn with the raw angle,
                    // while the readout and the stored Model value are snapped.
                    Model.actualPrimRotAng = (Math.PI / fangWinkel) *
                        Math.Round(fangWinkel / Math.PI * Model.actualPrimRotAng);

                    string myString;
                    myString = string.Format("{0:F1} °",
                                             57.29577951308232 *
                                             Model.actualPrimRotAng);

                    Draw_primitives_3D_DrawString(myString, dc, System.Drawing.Brushes.Black, pt, winkel, ptr);
                  }

                  bogenstart = -180;
                  bogenEnde = 180;

                  if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                      && ((MouseButtons & MouseButtons.Left) != 0)) {
                    Draw_primitives_3D_RotScale(dc, roterZeiger, hotB,
                                                bogenstart,
                                                bogenEnde, cx,
                                                (szenenhoehe - cy), hoehe);
                  }

                  if (Model.activeOperation != activeEditOperation.STRETCH_OPERATION) {
                    break;
                  }
                  if ((MouseButtons & MouseButtons.Left) == 0) {
                    break;
                  }


                  if (Model.dirVecActive) {
                    // Model.zeiger[0].ptNr picks the frame: up to 8 selects the radius corners
                    // 1..8, and above 8 selects the radius2 corners 9..16. dirVecVertex must lie
                    // in the chosen range. If ptNr is up to 8 while dirVecVertex is 9..16, or the
                    // other way round, nothing is drawn.
                    if (Model.zeiger[0].ptNr <= 8) {
                      switch (Model.dirVecVertex) {
                      case 1:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x1, y1,
                                                       Model.dirVecVertex);
                        break;
                      case 2:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x2, y2,
                                                       Model.dirVecVertex);
                        break;
                      case 3:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x3, y3,
                                                       Model.dirVecVertex);
                        break;
                      case 4:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x4, y4,
                                                       Model.dirVecVertex);
                        break;
                      case 5:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x5, y5,
                                                       Model.dirVecVertex);
                        break;
                      case 6:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x6, y6,
                                                       Model.dirVecVertex);
                        break;
                      case 7:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x7, y7,
                                                       Model.dirVecVertex);
                        break;
                      case 8:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x8, y8,
                                                       Model.dirVecVertex);
                        break;
                      default: break;
                      }
                    }

                    else {
                      // For the radius2 frame, only vertices 9..16 draw a cross.
                      switch (Model.dirVecVertex) {
                      case 9:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x9, y9,
                                                       Model.dirVecVertex);
                        break;
                      case 10:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x10, y10,
                                                       Model.dirVecVertex);
                        break;
                      case 11:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x11, y11,
                                                       Model.dirVecVertex);
                        break;
                      case 12:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x12, y12,
                                                       Model.dirVecVertex);
                        break;
                      case 13:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x13, y13,
                                                       Model.dirVecVertex);
                        break;
                      case 14:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x14, y14,
                                                       Model.dirVecVertex);
                        break;
                      case 15:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x15, y15,
                                                       Model.dirVecVertex);
                        break;
                      case 16:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x16, y16,
                                                       Model.dirVecVertex);
                        break;
                      default: break;
                      }
                    }
                  }


                  else {
                    // Scale placement follows the cylinder's stretchDir rules, applied within
                    // whichever frame ptNr selects.
                    switch (Model.stretchDir) {
                    case 0:
                      // The frame is chosen by ptNr, not by dirVecVertex, and each branch repeats
                      // the ptNr test.
                      if (Model.zeiger[0].ptNr <= 8) {
                        switch (Model.dirVecVertex) {
                        case 1:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x1 + x3)), (int)(0.5 * (y1 + y3)),
                                Model.stretchDir);
                          break;
                        case 2:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x2 + x4)), (int)(0.5 * (y2 + y4)),
                                Model.stretchDir);
                          break;
                        case 3:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x3 + x1)), (int)(0.5 * (y3 + y1)),
                                Model.stretchDir);
                          break;
                        case 4:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x4 + x2)), (int)(0.5 * (y4 + y2)),
                                Model.stretchDir);
                          break;
                        case 5:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x5 + x7)), (int)(0.5 * (y5 + y7)),
                                Model.stretchDir);
                          break;
                        case 6:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x6 + x8)), (int)(0.5 * (y6 + y8)),
                                Model.stretchDir);
                          break;
                        case 7:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x7 + x5)), (int)(0.5 * (y7 + y5)),
                                Model.stretchDir);
                          break;
                        case 8:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x8 + x6)), (int)(0.5 * (y8 + y6)),
                                Model.stretchDir);
                          break;
                        default: break;
                        }
                      }

                      else {
                        // In the radius2 frame, 9 pairs with 11, 10 with 12, 13 with 15 and 14
                        // with 16. These again give the two cap centres.
                        switch (Model.dirVecVertex) {
                        case 9:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x9 + x11)), (int)(0.5 * (y9 + y11)),
                                Model.stretchDir);
                          break;
                        case 10:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x10 + x12)), (int)(0.5 * (y10 + y12)),
                                Model.stretchDir);
                          break;
                        case 11:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x11 + x9)), (int)(0.5 * (y11 + y9)),
                                Model.stretchDir);
                          break;
                        case 12:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x12 + x10)), (int)(0.5 * (y12 + y10)),
                                Model.stretchDir);
                          break;
                        case 13:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x13 + x15)), (int)(0.5 * (y13 + y15)),
                                Model.stretchDir);
                          break;
                        case 14:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x14 + x16)), (int)(0.5 * (y14 + y16)),
                                Model.stretchDir);
                          break;
                        case 15:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x15 + x13)), (int)(0.5 * (y15 + y13)),
                                Model.stretchDir);
                          break;
                        case 16:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x16 + x14)), (int)(0.5 * (y16 + y14)),
                                Model.stretchDir);
                          break;
                        default: break;
                        }
                      }

                      break;

                    case 1:
                    case 2:
                    case 3: {
                        if (Model.zeiger[0].ptNr <= 8) {
                          switch (Model.dirVecVertex) {
                          case 1:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x1, y1,
                                  Model.stretchDir);
                            break;
                          case 2:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x2, y2,
                                  Model.stretchDir);
                            break;
                          case 3:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x3, y3,
                                  Model.stretchDir);
                            break;
                          case 4:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x4, y4,
                                  Model.stretchDir);
                            break;
                          case 5:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x5, y5,
                                  Model.stretchDir);
                            break;
                          case 6:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x6, y6,
                                  Model.stretchDir);
                            break;
                          case 7:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x7, y7,
                                  Model.stretchDir);
                            break;
                          case 8:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x8, y8,
                                  Model.stretchDir);
                            break;
                          default: break;
                          }
                        }

                        else {
                          // With ptNr above 8, only vertices 9..16 place a scale. A dirVecVertex
                          // of 1..8 falls to the default and draws none.
                          switch (Model.dirVecVertex) {
                          case 9:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x9, y9,
                                  Model.stretchDir);
                            break;
                          case 10:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x10, y10,
                                  Model.stretchDir);
                            break;
                          case 11:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x11, y11,
                                  Model.stretchDir);
                            break;
                          case 12:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x12, y12,
                                  Model.stretchDir);
                            break;
                          case 13:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x13, y13,
                                  Model.stretchDir);
                            break;
                          case 14:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x14, y14,
                                  Model.stretchDir);
                            break;
                          case 15:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x15, y15,
                                  Model.stretchDir);
                            break;
                          case 16:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x16, y16,
                                  Model.stretchDir);
                            break;
                          default: break;
                          }
                        }
                      }

                      break;
                    // A stretchDir outside 0..3 draws no scale, but the frame symbol below is
                    // still drawn.
                    default:
                        {
                          break;
                        }
                    }

                    // The radius frame gets the cylinder symbol and the radius2 frame gets the
                    // tube-hole symbol. Both go on the grabbed corner, whatever stretchDir is.
                    if (Model.zeiger[0].ptNr <= 8) {
                      switch (Model.dirVecVertex) {
                      case 1:
                          Draw_primitives_3D_StretchCylinder(
                              dc, roterZeiger, hotB, szenenhoehe, x1, y1, Model.stretchDir);
                        break;
                      case 2:
                          Draw_primitives_3D_StretchCylinder(
                              dc, roterZeiger, hotB, szenenhoehe, x2, y2, Model.stretchDir);
                        break;
                      case 3:
                          Draw_primitives_3D_StretchCylinder(
                              dc, roterZeiger, hotB, szenenhoehe, x3, y3, Model.stretchDir);
                        break;
                      case 4:
                          Draw_primitives_3D_StretchCylinder(
                              dc, roterZeiger, hotB, szenenhoehe, x4, y4, Model.stretchDir);
                        break;
                      case 5:
                          Draw_primitives_3D_StretchCylinder(
                              dc, roterZeiger, hotB, szenenhoehe, x5, y5, Model.stretchDir);
                        break;
                      case 6:
                          Draw_primitives_3D_StretchCylinder(
                              dc, roterZeiger, hotB, szenenhoehe, x6, y6, Model.stretchDir);
                        break;
                      case 7:
                          Draw_primitives_3D_StretchCylinder(
                              dc, roterZeiger, hotB, szenenhoehe, x7, y7, Model.stretchDir);
                        break;
                      case 8:
                          Draw_primitives_3D_StretchCylinder(
                              dc, roterZeiger, hotB, szenenhoehe, x8, y8, Model.stretchDir);
                        break;
                      default: break;
                      }
                    }

                    else {
                      // The tube-hole symbol needs both a ptNr above 8 and a dirVecVertex of
                      // 9..16. Any other pairing draws no symbol.
                      switch (Model.dirVecVertex) {
                      case 9:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x9, y9, Model.stretchDir);
                        break;
                      case 10:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x10, y10, Model.stretchDir);
                        break;
                      case 11:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x11, y11, Model.stretchDir);
                        break;
                      case 12:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x12, y12, Model.stretchDir);
                        break;
                      case 13:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x13, y13, Model.stretchDir);
                        break;
                      case 14:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x14, y14, Model.stretchDir);
                        break;
                      case 15:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x15, y15, Model.stretchDir);
                        break;
                      case 16:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x16, y16, Model.stretchDir);
                        break;
                      default: break;
                      }
                    }
                  }
                  break;
                }

            case primitiveType
                .TUBE_SEGMENT: {
                  // The tube segment has the same sixteen corners as the tube. Every local y is
                  // shifted by cPt.y before RT, so both frames sit around the local point (0,
                  // cPt.y) instead of the origin.
                  basisX = Model.objM[i].bPt.x;
                  basisY = Model.objM[i].bPt.y;

                  // The segment reads radius and radius2 as the full tube does. What it adds is
                  // the cPt.y shift and the sweep arm.
                  windex = Model.objM[i].primData.radius;

                  ext2.inUse = ext3.inUse = ext4.inUse = ext5.inUse = true;

                  ext2.x = windex; // radius in x-Richtung
                  // Example: cPt.y 5 and radius 10 put local corner 1 at (10, 15) and corner 4 at
                  // (10, -5) before RT.
                  ext2.y = windex + Model.objM[i].cPt.y;
                  ext2.z = Model.objM[i].primData.topPt.z;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x1 = (int)(x0 + scalef * (basisX + ext2.x));
                  y1 = (int)(y0 + scalef * (basisY + ext2.y));


                  ext3.x = -windex;
                  ext3.y = windex + Model.objM[i].cPt.y;
                  ext3.z = Model.objM[i].primData.topPt.z;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x2 = (int)(x0 + scalef * (basisX + ext3.x));
                  y2 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = -windex;
                  ext4.y = -windex + Model.objM[i].cPt.y;
                  ext4.z = Model.objM[i].primData.topPt.z;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);
                  x3 = (int)(x0 + scalef * (basisX + ext4.x));
                  y3 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = windex;
                  ext5.y = -windex + Model.objM[i].cPt.y;
                  ext5.z = Model.objM[i].primData.topPt.z;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x4 = (int)(x0 + scalef * (basisX + ext5.x));
                  y4 = (int)(y0 + scalef * (basisY + ext5.y));

                  ext2.x = -windex;
                  ext2.y = windex + Model.objM[i].cPt.y;
                  ext2.z = Model.objM[i].primData.basisPt.z;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x5 = (int)(x0 + scalef * (basisX + ext2.x));
                  y5 = (int)(y0 + scalef * (basisY + ext2.y));

                  ext3.x = windex;
                  ext3.y = windex + Model.objM[i].cPt.y;
                  ext3.z = Model.objM[i].primData.basisPt.z;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x6 = (int)(x0 + scalef * (basisX + ext3.x));
                  y6 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = windex;
                  ext4.y = -windex + Model.objM[i].cPt.y;
                  ext4.z = Model.objM[i].primData.basisPt.z;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);

                  x7 = (int)(x0 + scalef * (basisX + ext4.x));
                  y7 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = -windex;
                  ext5.y = -windex + Model.objM[i].cPt.y;
                  ext5.z = Model.objM[i].primData.basisPt.z;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x8 = (int)(x0 + scalef * (basisX + ext5.x));
                  y8 = (int)(y0 + scalef * (basisY + ext5.y));

                  // The radius2 frame of the segment is shifted by cPt.y as well.
                  windex = Model.objM[i].primData.radius2;

                  ext2.x = windex; // radius2 in x-Richtung
                  ext2.y = windex + Model.objM[i].cPt.y;
                  ext2.z = Model.objM[i].primData.topPt.z;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x9 = (int)(x0 + scalef * (basisX + ext2.x));
                  y9 = (int)(y0 + scalef * (basisY + ext2.y));


                  ext3.x = -windex;
                  ext3.y = windex + Model.objM[i].cPt.y;
                  ext3.z = Model.objM[i].primData.topPt.z;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x10 = (int)(x0 + scalef * (basisX + ext3.x));
                  y10 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = -windex;
                  ext4.y = -windex + Model.objM[i].cPt.y;
                  ext4.z = Model.objM[i].primData.topPt.z;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);
                  x11 = (int)(x0 + scalef * (basisX + ext4.x));
                  y11 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = windex;
                  ext5.y = -windex + Model.objM[i].cPt.y;
                  ext5.z = Model.objM[i].primData.topPt.z;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x12 = (int)(x0 + scalef * (basisX + ext5.x));
                  y12 = (int)(y0 + scalef * (basisY + ext5.y));

                  ext2.x = -windex;
                  ext2.y = windex + Model.objM[i].cPt.y;
                  ext2.z = Model.objM[i].primData.basisPt.z;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x13 = (int)(x0 + scalef * (basisX + ext2.x));
                  y13 = (int)(y0 + scalef * (basisY + ext2.y));

                  ext3.x = windex;
                  ext3.y = windex + Model.objM[i].cPt.y;
                  ext3.z = Model.objM[i].primData.basisPt.z;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x14 = (int)(x0 + scalef * (basisX + ext3.x));
                  y14 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = windex;
                  ext4.y = -windex + Model.objM[i].cPt.y;
                  ext4.z = Model.objM[i].primData.basisPt.z;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);

                  x15 = (int)(x0 + scalef * (basisX + ext4.x));
                  y15 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = -windex;
                  ext5.y = -windex + Model.objM[i].cPt.y;
                  ext5.z = Model.objM[i].primData.basisPt.z;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x16 = (int)(x0 + scalef * (basisX + ext5.x));
                  y16 = (int)(y0 + scalef * (basisY + ext5.y));

                  if (i != m) {
                    break;
                  }

                  roterZeiger = new Pen(Color.Gray);
                  hotB = System.Drawing.Brushes.White;

                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x1,
                                            szenenhoehe - y1);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x2,
                                            szenenhoehe - y2);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x3,
                                            szenenhoehe - y3);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x4,
                                            szenenhoehe - y4);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x5,
                                            szenenhoehe - y5);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x6,
                                            szenenhoehe - y6);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x7,
                                            szenenhoehe - y7);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x8,
                                            szenenhoehe - y8);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x9,
                                            szenenhoehe - y9);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x10,
                                            szenenhoehe - y10);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x11,
                                            szenenhoehe - y11);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x12,
                                            szenenhoehe - y12);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x13,
                                            szenenhoehe - y13);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x14,
                                            szenenhoehe - y14);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x15,
                                            szenenhoehe - y15);
                  Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x16,
                                            szenenhoehe - y16);

                  hoehe = (float)(LEISETE * scalef *
                                  Model.objM[i].objSize);
                  // Unlike the full tube, the rotation pivot is bPt itself in pixels, not the mean
                  // of the corners. The int casts drop the fraction.
                  cx = (int)(x0 + scalef * basisX);
                  // The pivot is bPt rather than the centre of the shifted frames. So a nonzero
                  // cPt.y leaves the rotation arm off the centre of the drawn corners.
                  cy = (int)(y0 + scalef * basisY);
                  bogenMP = cx;
                  punkt = cy + hoehe - 5;
                  // The sweep arm is 90 % of radius2, a tenth shorter than the radius2 frame's
                  // half-width.
                  dirRadius = (float)(0.9 * Model.objM[i].primData.radius2);

                  // The sweep arm points at half the sweep, measured from local +y toward +x. Its
                  // direction from local +x is (PI - sweepAngle) / 2. Examples: sweepAngle 0
                  // points along +y. 2·PI/3 (120°) gives PI/6 from +x, which is 60° from +y. PI
                  // points along +x.
                  sweepWinkel = 0.5 *
                      (Math.PI - Model.objM[i].primData.sweepAngle);

                  // The sweep arm starts at the local point (0, cPt.y) at basisPt.z, the same
                  // point the corner frames are centred on.
                  sweepPt.x = 0;
                  // basisPt.z gives the arm its depth, but only the transformed x and y reach the
                  // screen.
                  sweepPt.y = Model.objM[i].cPt.y;
                  sweepPt.z = Model.objM[i].primData.basisPt.z;
                  sweepPt.inUse = true;

                  sweepPt = Model.objM[i].RT.TransformCoord(sweepPt);

                  // These hold whole pixels in floats, because the int cast truncates before the
                  // assignment.
                  sweepMx = (int)(x0 + scalef * (basisX + sweepPt.x));
                  sweepMy = (int)(y0 + scalef * (basisY + sweepPt.y));

                  // The arm ends dirRadius away from (0, cPt.y) in the direction computed above,
                  // before RT is applied.
                  sweepPt.x = dirRadius * Math.Cos(sweepWinkel);
                  // Example: dirRadius 9 and sweepAngle PI/2 give sweepWinkel PI/4, so the local
                  // tip is (6.36, cPt.y + 6.36).
                  sweepPt.y = Model.objM[i].cPt.y +
                                  dirRadius * Math.Sin(sweepWinkel);
                  sweepPt.z = Model.objM[i].primData.basisPt.z;
                  sweepPt.inUse = true;

                  sweepPt = Model.objM[i].RT.TransformCoord(sweepPt);

                  // Example: x0 50, scalef 2, basisX 10 and a transformed tip x of 6.36 give
                  // 82.72, which is stored as 82.
                  sweepEx = (int)(x0 + scalef * (basisX + sweepPt.x));
                  sweepEy = (int)(y0 + scalef * (basisY + sweepPt.y));

                  // With the button up, both the rotation arm and the sweep arm are drawn at rest.
                  // With the button down, only the arm of the active operation, rotate or sweep,
                  // is drawn. In any other operation neither is drawn.
                  if ((MouseButtons & MouseButtons.Left) ==
                      0) // wenn die linke Maustaste nicht gedrückt ist.
                  {
                    // With the button up, the sweep arm uses the stored primData.sweepAngle. Only
                    // a sweep drag switches it to actualPrimSweepAng.
                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);
                    // SweepVec receives start and end as screen coordinates, with both y values
                    // flipped in the call, just as RotVec does.
                    Draw_Primitives_3D_SweepVec(dc, roterZeiger, hotB, sweepMx,
                                                szenenhoehe - sweepMy, sweepEx,
                                                szenenhoehe - sweepEy);
                  }

                  else if (Model.activeOperation ==
                           activeEditOperation.ROTATE_OPERATION) {
                    bogenMP = (float)(cx - (hoehe - 5) *
                                    Math.Cos(Model.actualPrimRotAng +
                                        (Math.PI / 2)));
                    punkt = (float)(cy + (hoehe - 5) *
                                  Math.Sin(Model.actualPrimRotAng +
                                      (Math.PI / 2)));

                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);

                    pt.X = (float)(bogenMP + 20);
                    pt.Y = (float)(szenenhoehe - punkt - 8);
                    winkel = 0;
                    ptr.X = (float)cx;
                    ptr.Y = (float)(szenenhoehe - cy);

                    // Snapping works as in the box case: the arm is drawn with the raw angle,
                    // while the readout and the stored Model value are snapped.
                    Model.actualPrimRotAng = (Math.PI / fangWinkel) *
                        Math.Round(fangWinkel / Math.PI * Model.actualPrimRotAng);

                    string myString;
                    myString = string.Format("{0:F1} °",
                                             57.29577951308232 *
                                             Model.actualPrimRotAng);

                    Draw_primitives_3D_DrawString(myString, dc, System.Drawing.Brushes.Black, pt, winkel, ptr);
                  } else if (Model.activeOperation ==
                             activeEditOperation.SWEEP_OPERATIOIN) {
                    // While sweeping, the arm follows Model.actualPrimSweepAng instead of the
                    // stored sweepAngle. The start point sweepMx, sweepMy computed above is kept.
                    dirRadius = (float)(0.9 *
                                        Model.objM[i].primData.radius2);
                    // The direction now follows actualPrimSweepAng. A value of PI points the arm
                    // along local +x, and 0 points it along local +y.
                    sweepWinkel = 0.5 *
                        (Math.PI - Model.actualPrimSweepAng);

                    sweepPt.x = dirRadius * Math.Cos(sweepWinkel);
                    sweepPt.y = Model.objM[i].cPt.y +
                                    dirRadius * Math.Sin(sweepWinkel);
                    sweepPt.z = Model.objM[i].primData.basisPt.z;
                    sweepPt.inUse = true;

                    sweepPt = Model.objM[i].RT.TransformCoord(sweepPt);

                    sweepEx = (int)(x0 + scalef * (basisX + sweepPt.x));
                    sweepEy = (int)(y0 + scalef * (basisY + sweepPt.y));

                    Draw_Primitives_3D_SweepVec(dc, roterZeiger, hotB, sweepMx,
                                                szenenhoehe - sweepMy, sweepEx,
                                                szenenhoehe - sweepEy);

                    // The segment preview gets the arm tip in model-up pixels cast to int,
                    // together with szenenhoehe and the object index i.
                    Draw_primitives_3D_SweepTubeSegment(dc, roterZeiger, hotB,
                                                        szenenhoehe, (int)sweepEx, (int)sweepEy, i,
                                                        Model.actualPrimSweepAng);

                    // The sweep readout sits 20 pixels right of the arm tip and 8 pixels above it.
                    // ptr holds the arm's start point.
                    pt.X = (float)(sweepEx + 20);
                    pt.Y = (float)(szenenhoehe - sweepEy - 8);
                    winkel = 0;
                    ptr.X = (float)sweepMx;
                    ptr.Y = (float)(szenenhoehe - sweepMy);

                    // As with rotation, the arm was drawn with the raw sweep angle while the
                    // readout shows the snapped one. The snapped value is written back to
                    // Model.actualPrimSweepAng. Example: with fangWinkel 180, 1.2345 rad becomes
                    // round(70.73) = 71 one-degree steps.
                    Model.actualPrimSweepAng = (Math.PI / fangWinkel) *
                        Math.Round(fangWinkel / Math.PI * Model.actualPrimSweepAng);

                    string myString;
                    myString = string.Format("{0:F1} °",
                                             57.29577951308232 *
                                             Model.actualPrimSweepAng);

                    // The sweep readout is drawn after the segment preview, so the text lies on
                    // top of it.
                    Draw_primitives_3D_DrawString(myString, dc, System.Drawing.Brushes.Black, pt, winkel, ptr);
                  }

                  bogenstart = -180;
                  bogenEnde = 180;

                  if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                      && ((MouseButtons & MouseButtons.Left) != 0)) {
                    Draw_primitives_3D_RotScale(dc, roterZeiger, hotB,
                                                bogenstart,
                                                bogenEnde, cx,
                                                szenenhoehe - cy, hoehe);
                  }

                  if ((Model.activeOperation == activeEditOperation.SWEEP_OPERATIOIN)
                      && ((MouseButtons & MouseButtons.Left) != 0)) {
                    // The sweep scale radius is scalef × dirRadius / 0.9, which is scalef ×
                    // radius2 in pixels, a tenth beyond the arm tip. Example: radius2 10 at scalef
                    // 2 gives an 18-pixel arm and a 20-pixel scale.
                    Draw_primitives_3D_SweepScale(dc, roterZeiger, hotB,
                                                  bogenstart,
                                                  bogenEnde, sweepMx,
                                                  szenenhoehe - sweepMy, 0f,
                                                  (float)scalef * dirRadius /
                                                  0.9f, i, scalef);
                  }

                  // Rotate and sweep drags both leave the segment case here, after their own
                  // guides.
                  if (Model.activeOperation != activeEditOperation.STRETCH_OPERATION) {
                    break;
                  }
                  if ((MouseButtons & MouseButtons.Left) == 0) {
                    break;
                  }


                  if (Model.dirVecActive) {
                    if (Model.zeiger[0].ptNr <= 8) {
                      switch (Model.dirVecVertex) {
                      case 1:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x1, y1,
                                                       Model.dirVecVertex);
                        break;
                      case 2:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x2, y2,
                                                       Model.dirVecVertex);
                        break;
                      case 3:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x3, y3,
                                                       Model.dirVecVertex);
                        break;
                      case 4:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x4, y4,
                                                       Model.dirVecVertex);
                        break;
                      case 5:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x5, y5,
                                                       Model.dirVecVertex);
                        break;
                      case 6:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x6, y6,
                                                       Model.dirVecVertex);
                        break;
                      case 7:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x7, y7,
                                                       Model.dirVecVertex);
                        break;
                      case 8:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x8, y8,
                                                       Model.dirVecVertex);
                        break;
                      default: break;
                      }
                    }

                    else {
                      switch (Model.dirVecVertex) {
                      case 9:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x9, y9,
                                                       Model.dirVecVertex);
                        break;
                      case 10:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x10, y10,
                                                       Model.dirVecVertex);
                        break;
                      case 11:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x11, y11,
                                                       Model.dirVecVertex);
                        break;
                      case 12:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x12, y12,
                                                       Model.dirVecVertex);
                        break;
                      case 13:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x13, y13,
                                                       Model.dirVecVertex);
                        break;
                      case 14:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x14, y14,
                                                       Model.dirVecVertex);
                        break;
                      case 15:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x15, y15,
                                                       Model.dirVecVertex);
                        break;
                      case 16:
                        Draw_primitives_3D_Achsenkreuz(dc, roterZeiger, hotB,
                                                       szenenhoehe, x16, y16,
                                                       Model.dirVecVertex);
                        break;
                      default: break;
                      }
                    }
                  }

                  else {
                    switch (Model.stretchDir) {
                    case 0:
                      if (Model.zeiger[0].ptNr <= 8) {
                        switch (Model.dirVecVertex) {
                        case 1:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x1 + x3)),
                                (int)(0.5 * (y1 + y3)), Model.stretchDir);
                          break;
                        case 2:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x2 + x4)),
                                (int)(0.5 * (y2 + y4)), Model.stretchDir);
                          break;
                        case 3:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x3 + x1)),
                                (int)(0.5 * (y3 + y1)), Model.stretchDir);
                          break;
                        case 4:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x4 + x2)),
                                (int)(0.5 * (y4 + y2)), Model.stretchDir);
                          break;
                        case 5:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x5 + x7)),
                                (int)(0.5 * (y5 + y7)), Model.stretchDir);
                          break;
                        case 6:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x6 + x8)),
                                (int)(0.5 * (y6 + y8)), Model.stretchDir);
                          break;
                        case 7:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x7 + x5)),
                                (int)(0.5 * (y7 + y5)), Model.stretchDir);
                          break;
                        case 8:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x8 + x6)),
                                (int)(0.5 * (y8 + y6)), Model.stretchDir);
                          break;
                        default: break;
                        }
                      }

                      else {
                        switch (Model.dirVecVertex) {
                        case 9:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x9 + x11)),
                                (int)(0.5 * (y9 + y11)), Model.stretchDir);
                          break;
                        case 10:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x10 + x12)), (int)(0.5 * (y10 + y12)),
                                Model.stretchDir);
                          break;
                        case 11:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x11 + x9)), (int)(0.5 * (y11 + y9)),
                                Model.stretchDir);
                          break;
                        case 12:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x12 + x10)), (int)(0.5 * (y12 + y10)),
                                Model.stretchDir);
                          break;
                        case 13:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x13 + x15)), (int)(0.5 * (y13 + y15)),
                                Model.stretchDir);
                          break;
                        case 14:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x14 + x16)), (int)(0.5 * (y14 + y16)),
                                Model.stretchDir);
                          break;
                        case 15:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x15 + x13)), (int)(0.5 * (y15 + y13)),
                                Model.stretchDir);
                          break;
                        case 16:
                            Draw_primitives_3D_StretchScale(
                                dc, roterZeiger, hotB, szenenhoehe,
                                (int)(0.5 * (x16 + x14)), (int)(0.5 * (y16 + y14)),
                                Model.stretchDir);
                          break;
                        default: break;
                        }
                      }

                      break;

                    case 1:
                    case 2:
                    case 3: {
                        if (Model.zeiger[0].ptNr <= 8) {
                          switch (Model.dirVecVertex) {
                          case 1:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x1, y1,
                                  Model.stretchDir);
                            break;
                          case 2:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x2, y2,
                                  Model.stretchDir);
                            break;
                          case 3:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x3, y3,
                                  Model.stretchDir);
                            break;
                          case 4:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x4, y4,
                                  Model.stretchDir);
                            break;
                          case 5:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x5, y5,
                                  Model.stretchDir);
                            break;
                          case 6:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x6, y6,
                                  Model.stretchDir);
                            break;
                          case 7:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x7, y7,
                                  Model.stretchDir);
                            break;
                          case 8:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x8, y8,
                                  Model.stretchDir);
                            break;
                          default: break;
                          }
                        }

                        else {
                          switch (Model.dirVecVertex) {
                          case 9:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x9, y9,
                                  Model.stretchDir);
                            break;
                          case 10:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x10, y10,
                                  Model.stretchDir);
                            break;
                          case 11:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x11, y11,
                                  Model.stretchDir);
                            break;
                          case 12:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x12, y12,
                                  Model.stretchDir);
                            break;
                          case 13:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x13, y13,
                                  Model.stretchDir);
                            break;
                          case 14:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x14, y14,
                                  Model.stretchDir);
                            break;
                          case 15:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x15, y15,
                                  Model.stretchDir);
                            break;
                          case 16:
                              Draw_primitives_3D_StretchScale(
                                  dc, roterZeiger, hotB, szenenhoehe, x16, y16,
                                  Model.stretchDir);
                            break;
                          default: break;
                          }
                        }
                      }

                      break;
                    default:
                        {
                          break;
                        }
                    }

                    // As in the full tube, the radius frame gets the tube-segment symbol and the
                    // radius2 frame gets the tube-hole symbol.
                    if (Model.zeiger[0].ptNr <= 8) {
                      switch (Model.dirVecVertex) {
                      case 1:
                          Draw_primitives_3D_StretchTubeSegment(
                              dc, roterZeiger, hotB, szenenhoehe, x1, y1, Model.stretchDir);
                        break;
                      case 2:
                          Draw_primitives_3D_StretchTubeSegment(
                              dc, roterZeiger, hotB, szenenhoehe, x2, y2, Model.stretchDir);
                        break;
                      case 3:
                          Draw_primitives_3D_StretchTubeSegment(
                              dc, roterZeiger, hotB, szenenhoehe, x3, y3, Model.stretchDir);
                        break;
                      case 4:
                          Draw_primitives_3D_StretchTubeSegment(
                              dc, roterZeiger, hotB, szenenhoehe, x4, y4, Model.stretchDir);
                        break;
                      case 5:
                          Draw_primitives_3D_StretchTubeSegment(
                              dc, roterZeiger, hotB, szenenhoehe, x5, y5, Model.stretchDir);
                        break;
                      case 6:
                          Draw_primitives_3D_StretchTubeSegment(
                              dc, roterZeiger, hotB, szenenhoehe, x6, y6, Model.stretchDir);
                        break;
                      case 7:
                          Draw_primitives_3D_StretchTubeSegment(
                              dc, roterZeiger, hotB, szenenhoehe, x7, y7, Model.stretchDir);
                        break;
                      case 8:
                          Draw_primitives_3D_StretchTubeSegment(
                              dc, roterZeiger, hotB, szenenhoehe, x8, y8, Model.stretchDir);
                        break;
                      default: break;
                      }
                    }

                    else {
                      switch (Model.dirVecVertex) {
                      case 9:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x9, y9, Model.stretchDir);
                        break;
                      case 10:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x10, y10, Model.stretchDir);
                        break;
                      case 11:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x11, y11, Model.stretchDir);
                        break;
                      case 12:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x12, y12, Model.stretchDir);
                        break;
                      case 13:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x13, y13, Model.stretchDir);
                        break;
                      case 14:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x14, y14, Model.stretchDir);
                        break;
                      case 15:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x15, y15, Model.stretchDir);
                        break;
                      case 16:
                          Draw_primitives_3D_StretchTubeHole(
                              dc, roterZeiger, hotB, szenenhoehe, x16, y16, Model.stretchDir);
                        break;
                      default: break;
                      }
                    }
                  }

                  break;
                }

            case primitiveType
                .TORUS: {
                  // All torus points lie at local z 0. Points 1..4 are the corners of the square
                  // ±radius. Points 5..8 are where the local axes cross the radius circle: 5 is
                  // (0,+r), 6 is (+r,0), 7 is (0,-r) and 8 is (-r,0).
                  basisX = Model.objM[i].bPt.x;
                  basisY = Model.objM[i].bPt.y;

                  // Only radius sizes the full torus. radius2 is never read in this case, so it
                  // moves no point or marker.
                  windex = Model.objM[i].primData.radius;

                  ext2.inUse = ext3.inUse = ext4.inUse = ext5.inUse =
                      sweepPt.inUse = true;

                  ext2.x = windex; // radius in x-Richtung
                  ext2.y = windex;
                  // Every torus point lies at local z 0, so topPt and basisPt play no part for the
                  // torus.
                  ext2.z = 0;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x1 = (int)(x0 + scalef * (basisX + ext2.x));
                  y1 = (int)(y0 + scalef * (basisY + ext2.y));


                  ext3.x = -windex;
                  ext3.y = windex;
                  ext3.z = 0;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x2 = (int)(x0 + scalef * (basisX + ext3.x));
                  y2 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = -windex;
                  ext4.y = -windex;
                  ext4.z = 0;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);
                  x3 = (int)(x0 + scalef * (basisX + ext4.x));
                  y3 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = windex;
                  ext5.y = -windex;
                  ext5.z = 0;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x4 = (int)(x0 + scalef * (basisX + ext5.x));
                  y4 = (int)(y0 + scalef * (basisY + ext5.y));

                  // The axis points lie on the radius circle, while corners 1..4 lie radius × √2
                  // from the centre. Example: radius 10 puts corner 1 about 14.1 units out and
                  // point 5 exactly 10.
                  ext2.x = 0; // side part of torus
                  ext2.y = windex;
                  ext2.z = 0;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x5 = (int)(x0 + scalef * (basisX + ext2.x));
                  y5 = (int)(y0 + scalef * (basisY + ext2.y));

                  ext3.x = windex;
                  ext3.y = 0; // side part of torus
                  ext3.z = 0;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x6 = (int)(x0 + scalef * (basisX + ext3.x));
                  y6 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = 0; // side part of torus
                  ext4.y = -windex;
                  ext4.z = 0;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);

                  x7 = (int)(x0 + scalef * (basisX + ext4.x));
                  y7 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = -windex;
                  ext5.y = 0; // side part of torus
                  ext5.z = 0;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x8 = (int)(x0 + scalef * (basisX + ext5.x));
                  y8 = (int)(y0 + scalef * (basisY + ext5.y));

                  if (i != m) {
                    break;
                  }

                  roterZeiger = new Pen(Color.Gray);
                  hotB = System.Drawing.Brushes.White;
                  // RT is applied to (0,0,1) to decide which set of four points gets markers.
                  ext2.x = 0;
                  ext2.y = 0;
                  ext2.z = 1;
                  ext2.inUse = true;

                  // Only the z of the result is read. The transformed x and y of the axis are
                  // ignored.
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  // An |z| above 0.707 (about cos 45°) puts markers on the square corners 1..4. A
                  // smaller |z|, where RT has turned the local z axis more than about 45° away
                  // from the depth axis, puts them on the axis points 5..8 instead.
                  if ((Math.Abs(ext2.z)) > 0.707) {
                    // Example: if RT turns the local z axis 30° away from the depth axis, |z| is
                    // about 0.866 and corners 1..4 get markers. At 60°, |z| is 0.5 and the markers
                    // move to 5..8.
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x1,
                                              szenenhoehe - y1);
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x2,
                                              szenenhoehe - y2);
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x3,
                                              szenenhoehe - y3);
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x4,
                                              szenenhoehe - y4);
                  } else {
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x5,
                                              szenenhoehe - y5);
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x6,
                                              szenenhoehe - y6);
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x7,
                                              szenenhoehe - y7);
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x8,
                                              szenenhoehe - y8);
                  }


                  // The torus arm is half as long as for the other shapes: 0.75 × scalef ×
                  // objSize. Example: objSize 20 at scalef 2 gives 30 pixels, with the tip at 25.
                  hoehe = (float)(0.5 *
                                  LEISETE * scalef *
                                  Model.objM[i].objSize);
                  // The 4f makes this a float division, so unlike the box, cylinder and tube the
                  // pivot keeps its fraction. Example: a sum of 402 gives 100.5.
                  cx = (x1 + x2 + x3 + x4) / 4f;
                  cy = (y1 + y2 + y3 + y4) / 4f;

                  bogenMP = cx;
                  punkt = cy + hoehe - 5;

                  // The full torus has no sweep arm, so with the button up only the rotation arm
                  // is drawn.
                  if ((MouseButtons & MouseButtons.Left) ==
                      0) // wenn die linke Maustaste nicht gedrückt ist.
                  {
                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);
                  }

                  else if (Model.activeOperation ==
                           activeEditOperation.ROTATE_OPERATION) {
                    bogenMP = (float)(cx - (hoehe - 5) *
                                    Math.Cos(Model.actualPrimRotAng +
                                        (Math.PI / 2)));
                    punkt = (float)(cy + (hoehe - 5) *
                                  Math.Sin(Model.actualPrimRotAng +
                                      (Math.PI / 2)));

                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);

                    pt.X = (float)(bogenMP + 20);
                    pt.Y = (float)(szenenhoehe - punkt - 8);
                    winkel = 0;
                    ptr.X = (float)cx;
                    ptr.Y = (float)(szenenhoehe - cy);

                    // Snapping works as in the box case: the arm is drawn with the raw angle,
                    // while the readout and the stored Model value are snapped.
                    Model.actualPrimRotAng = (Math.PI / fangWinkel) *
                        Math.Round(fangWinkel / Math.PI * Model.actualPrimRotAng);

                    string myString;
                    myString = string.Format("{0:F1} °",
                                             57.29577951308232 *
                                             Model.actualPrimRotAng);

                    Draw_primitives_3D_DrawString(myString, dc, System.Drawing.Brushes.Black, pt, winkel, ptr);
                  }

                  bogenstart = -180;
                  bogenEnde = 180;

                  if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                      && ((MouseButtons & MouseButtons.Left) != 0)) {
                    // The torus scale uses the halved hoehe, so for the same objSize it is half
                    // the size of the box's scale.
                    Draw_primitives_3D_RotScale(dc, roterZeiger, hotB,
                                                bogenstart,
                                                bogenEnde, cx,
                                                szenenhoehe - cy, hoehe);
                  }

                  if (Model.activeOperation != activeEditOperation.STRETCH_OPERATION) {
                    break;
                  }
                  if ((MouseButtons & MouseButtons.Left) == 0) {
                    break;
                  }


                  // Torus stretching has no direction mode. Every paint during a stretch drag
                  // writes dirVecActive false, stretchDir 0 and dirVecR.inUse true into Model.
                  // Both tests below therefore take the stretchDir 0 path.
                  Model.dirVecActive = false;
                  Model.stretchDir = (int)stretchDirection.SETPPTN;
                  // Only the inUse flag of dirVecR is written, and its other fields are left as
                  // they were.
                  Model.dirVecR.inUse = true;

                  // Vertices 1..4 put the scale on the ring centre, the midpoint of opposite
                  // square corners. Vertices 5..8 put it on the axis point itself.
                  if (Model.stretchDir == (int)stretchDirection.SETPPTN) {
                    switch (Model.dirVecVertex) {
                    case 1:
                        Draw_primitives_3D_StretchScale(
                            dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x1 + x3)),
                            (int)(0.5 * (y1 + y3)), Model.stretchDir);
                      break;
                    case 2:
                        Draw_primitives_3D_StretchScale(
                            dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x2 + x4)),
                            (int)(0.5 * (y2 + y4)), Model.stretchDir);
                      break;
                    case 3:
                        Draw_primitives_3D_StretchScale(
                            dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x3 + x1)),
                            (int)(0.5 * (y3 + y1)), Model.stretchDir);
                      break;
                    case 4:
                        Draw_primitives_3D_StretchScale(
                            dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x4 + x2)),
                            (int)(0.5 * (y4 + y2)), Model.stretchDir);
                      break;
                    case 5:
                      Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                      szenenhoehe, x5, y5,
                                                      Model.stretchDir);
                      break;
                    case 6:
                      Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                      szenenhoehe, x6, y6,
                                                      Model.stretchDir);
                      break;
                    case 7:
                      Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                      szenenhoehe, x7, y7,
                                                      Model.stretchDir);
                      break;
                    case 8:
                      Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                      szenenhoehe, x8, y8,
                                                      Model.stretchDir);
                      break;
                    default: break;
                    }
                  }

                  // The square corners 1..4 get the cylinder symbol, and the axis points 5..8 get
                  // the cross-section symbol.
                  if (Model.stretchDir == (int)stretchDirection.SETPPTN) {
                    switch (Model.dirVecVertex) {
                    case 1:
                        Draw_primitives_3D_StretchCylinder(dc, roterZeiger, hotB,
                                                           szenenhoehe, x1,
                                                           y1, Model.stretchDir);
                      break;
                    case 2:
                        Draw_primitives_3D_StretchCylinder(dc, roterZeiger, hotB,
                                                           szenenhoehe, x2,
                                                           y2, Model.stretchDir);
                      break;
                    case 3:
                        Draw_primitives_3D_StretchCylinder(dc, roterZeiger, hotB,
                                                           szenenhoehe, x3,
                                                           y3, Model.stretchDir);
                      break;
                    case 4:
                        Draw_primitives_3D_StretchCylinder(dc, roterZeiger, hotB,
                                                           szenenhoehe, x4,
                                                           y4, Model.stretchDir);
                      break;
                    case 5:
                        Draw_primitives_3D_StretchTorusCrosssection(
                            dc, roterZeiger, hotB, szenenhoehe, x5, y5, Model.stretchDir);
                      break;
                    case 6:
                        Draw_primitives_3D_StretchTorusCrosssection(
                            dc, roterZeiger, hotB, szenenhoehe, x6, y6, Model.stretchDir);
                      break;
                    case 7:
                        Draw_primitives_3D_StretchTorusCrosssection(
                            dc, roterZeiger, hotB, szenenhoehe, x7, y7, Model.stretchDir);
                      break;
                    case 8:
                        Draw_primitives_3D_StretchTorusCrosssection(
                            dc, roterZeiger, hotB, szenenhoehe, x8, y8, Model.stretchDir);
                      break;
                    default: break;
                    }
                  }

                  break;
                }

            // Both segment types share one drawing path. Their points are those of the torus, with
            // every local y shifted by cPt.y.
            case primitiveType
                .TORUS_SEGMENT:
            case primitiveType
                .TORUS_SEGMENT_2: {
                  basisX = Model.objM[i].bPt.x;
                  basisY = Model.objM[i].bPt.y;

                  // The segment's eight points use radius, as the full torus does. radius2 enters
                  // only the sweep arm length.
                  windex = Model.objM[i].primData.radius;

                  ext2.inUse = ext3.inUse = ext4.inUse = ext5.inUse = true;

                  ext2.x = windex; // radius in x-Richtung
                  // Every point gets cPt.y added, so the axis points 6 and 8 sit at local y =
                  // cPt.y instead of 0.
                  ext2.y = windex + Model.objM[i].cPt.y;
                  ext2.z = 0;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x1 = (int)(x0 + scalef * (basisX + ext2.x));
                  y1 = (int)(y0 + scalef * (basisY + ext2.y));


                  ext3.x = -windex;
                  ext3.y = windex + Model.objM[i].cPt.y;
                  ext3.z = 0;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x2 = (int)(x0 + scalef * (basisX + ext3.x));
                  y2 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = -windex;
                  ext4.y = -windex + Model.objM[i].cPt.y;
                  ext4.z = 0;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);
                  x3 = (int)(x0 + scalef * (basisX + ext4.x));
                  y3 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = windex;
                  ext5.y = -windex + Model.objM[i].cPt.y;
                  ext5.z = 0;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x4 = (int)(x0 + scalef * (basisX + ext5.x));
                  y4 = (int)(y0 + scalef * (basisY + ext5.y));

                  // Points 5..8 are where the local axes through (0, cPt.y) cross the shifted
                  // circle.
                  ext2.x = 0; // side part of torus
                  ext2.y = windex + Model.objM[i].cPt.y;
                  ext2.z = 0;
                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  x5 = (int)(x0 + scalef * (basisX + ext2.x));
                  y5 = (int)(y0 + scalef * (basisY + ext2.y));

                  ext3.x = windex;
                  ext3.y = 0 + Model.objM[i].cPt.y; // side part of torus
                  ext3.z = 0;
                  ext3 = Model.objM[i].RT.TransformCoord(ext3);

                  x6 = (int)(x0 + scalef * (basisX + ext3.x));
                  y6 = (int)(y0 + scalef * (basisY + ext3.y));

                  ext4.x = 0; // side part of torus
                  ext4.y = -windex + Model.objM[i].cPt.y;
                  ext4.z = 0;
                  ext4 = Model.objM[i].RT.TransformCoord(ext4);

                  x7 = (int)(x0 + scalef * (basisX + ext4.x));
                  y7 = (int)(y0 + scalef * (basisY + ext4.y));

                  ext5.x = -windex;
                  ext5.y = 0 + Model.objM[i].cPt.y; // side part of torus
                  ext5.z = 0;
                  ext5 = Model.objM[i].RT.TransformCoord(ext5);

                  x8 = (int)(x0 + scalef * (basisX + ext5.x));
                  y8 = (int)(y0 + scalef * (basisY + ext5.y));

                  if (i != m) {
                    break;
                  }

                  roterZeiger = new Pen(Color.Gray);
                  hotB = System.Drawing.Brushes.White;

                  // The marker set depends on RT alone, and cPt.y has no effect on the 0.707 test.
                  ext2.x = 0;
                  ext2.y = 0;
                  ext2.z = 1;
                  ext2.inUse = true;

                  ext2 = Model.objM[i].RT.TransformCoord(ext2);

                  if ((Math.Abs(ext2.z)) > 0.707) {
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x1,
                                              szenenhoehe - y1);
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x2,
                                              szenenhoehe - y2);
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x3,
                                              szenenhoehe - y3);
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x4,
                                              szenenhoehe - y4);
                  } else {
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x5,
                                              szenenhoehe - y5);
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x6,
                                              szenenhoehe - y6);
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x7,
                                              szenenhoehe - y7);
                    Draw_Primitives_3D_Marker(dc, roterZeiger, hotB, x8,
                                              szenenhoehe - y8);
                  }

                  // The arm is halved, the same as for the full torus.
                  hoehe = (float)(0.5 *
                                  LEISETE * scalef *
                                  Model.objM[i].objSize);
                  // The rotation pivot is bPt itself, as for the tube segment, not the mean of the
                  // marker points.
                  cx = (int)(x0 + scalef * basisX);
                  cy = (int)(y0 + scalef * basisY);
                  bogenMP = cx;
                  punkt = cy + hoehe - 5;
                  // The sweep arm is 90 % of radius - radius2. Example: radius 10 and radius2 3
                  // give 6.3 units, or 12.6 pixels at scalef 2. If radius2 is equal to or above
                  // radius, the length is zero or negative, and the tip lands on the start point
                  // or on the opposite side of it.
                  dirRadius = (float)(0.9 *
                                      (Model.objM[i].primData.radius -
                                       Model.objM[i].primData.radius2));

                  // The same half-sweep rule as for the tube segment applies: the direction is (PI
                  // - sweepAngle) / 2 from local +x.
                  sweepWinkel = 0.5 *
                      (Math.PI - Model.objM[i].primData.sweepAngle);

                  // The sweep start is the shifted centre (0, cPt.y) at basisPt.z, as for the tube
                  // segment, although the segment's own points lie at z 0.
                  sweepPt.x = 0;
                  sweepPt.y = Model.objM[i].cPt.y;
                  sweepPt.z = Model.objM[i].primData.basisPt.z;
                  sweepPt.inUse = true;

                  sweepPt = Model.objM[i].RT.TransformCoord(sweepPt);

                  sweepMx = (int)(x0 + scalef * (basisX + sweepPt.x));
                  sweepMy = (int)(y0 + scalef * (basisY + sweepPt.y));

                  // Example: radius 10, radius2 3 and sweepAngle 0 give dirRadius 6.3 and
                  // sweepWinkel PI/2, so the local tip is (0, cPt.y + 6.3).
                  sweepPt.x = dirRadius * Math.Cos(sweepWinkel);
                  sweepPt.y = Model.objM[i].cPt.y +
                                  dirRadius * Math.Sin(sweepWinkel);
                  sweepPt.z = Model.objM[i].primData.basisPt.z;
                  sweepPt.inUse = true;

                  sweepPt = Model.objM[i].RT.TransformCoord(sweepPt);

                  sweepEx = (int)(x0 + scalef * (basisX + sweepPt.x));
                  sweepEy = (int)(y0 + scalef * (basisY + sweepPt.y));

                  if ((MouseButtons & MouseButtons.Left) ==
                      0) // wenn die linke Maustaste nicht gedrückt ist.
                  {
                    // With the button up, both arms show: the rotation arm from bPt and the sweep
                    // arm from the shifted centre.
                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);
                    Draw_Primitives_3D_SweepVec(dc, roterZeiger, hotB, sweepMx,
                                                szenenhoehe - sweepMy, sweepEx,
                                                szenenhoehe - sweepEy);
                  }

                  else if (Model.activeOperation ==
                           activeEditOperation.ROTATE_OPERATION) {
                    bogenMP = (float)(cx - (hoehe - 5) *
                                    Math.Cos(Model.actualPrimRotAng +
                                        (Math.PI / 2)));
                    punkt = (float)(cy + (hoehe - 5) *
                                  Math.Sin(Model.actualPrimRotAng +
                                      (Math.PI / 2)));

                    Draw_Primitives_3D_RotVec(dc, roterZeiger, hotB, cx,
                                              szenenhoehe - cy, bogenMP,
                                              szenenhoehe - punkt);

                    pt.X = (float)(bogenMP + 20);
                    pt.Y = (float)(szenenhoehe - punkt - 8);
                    winkel = 0;
                    ptr.X = (float)cx;
                    ptr.Y = (float)(szenenhoehe - cy);

                    // Snapping works as in the box case: the arm is drawn with the raw angle,
                    // while the readout and the stored Model value are snapped.
                    Model.actualPrimRotAng = (Math.PI / fangWinkel) *
                        Math.Round(fangWinkel / Math.PI * Model.actualPrimRotAng);

                    string myString;
                    myString = string.Format("{0:F1} °",
                                             57.29577951308232 *
                                             Model.actualPrimRotAng);

                    Draw_primitives_3D_DrawString(myString, dc, System.Drawing.Brushes.Black, pt, winkel, ptr);
                  } else if (Model.activeOperation ==
                             activeEditOperation.SWEEP_OPERATIOIN) {
                    // During a sweep drag only the angle source changes, and the arm keeps its
                    // radius - radius2 length.
                    dirRadius = (float)(0.9 *
                                        (Model.objM[i].primData.radius -
                                         Model.objM[i].primData.radius2));
                    sweepWinkel = 0.5 *
                        (Math.PI - Model.actualPrimSweepAng);

                    sweepPt.x = dirRadius * Math.Cos(sweepWinkel);
                    sweepPt.y = Model.objM[i].cPt.y +
                                    dirRadius * Math.Sin(sweepWinkel);
                    sweepPt.z = Model.objM[i].primData.basisPt.z;
                    sweepPt.inUse = true;

                    sweepPt = Model.objM[i].RT.TransformCoord(sweepPt);

                    sweepEx = (int)(x0 + scalef * (basisX + sweepPt.x));
                    sweepEy = (int)(y0 + scalef * (basisY + sweepPt.y));

                    Draw_Primitives_3D_SweepVec(dc, roterZeiger, hotB, sweepMx,
                                                szenenhoehe - sweepMy, sweepEx,
                                                szenenhoehe - sweepEy);

                    // The torus-segment preview receives the same arguments as the tube-segment
                    // preview: the arm tip in model-up pixels, szenenhoehe, the index i and the
                    // raw sweep angle.
                    Draw_primitives_3D_SweepTorusSegment(dc, roterZeiger, hotB,
                                                         szenenhoehe, (int)sweepEx, (int)sweepEy, i,
                                                         Model.actualPrimSweepAng);

                    pt.X = (float)(sweepEx + 20);
                    pt.Y = (float)(szenenhoehe - sweepEy - 8);
                    winkel = 0;
                    ptr.X = (float)sweepMx;
                    ptr.Y = (float)(szenenhoehe - sweepMy);

                    // The sweep angle is snapped and stored back as in the tube segment case,
                    // after the arm and the preview were drawn with the raw value.
                    Model.actualPrimSweepAng = (Math.PI / fangWinkel) *
                        Math.Round(fangWinkel / Math.PI * Model.actualPrimSweepAng);

                    string myString;
                    myString = string.Format("{0:F1} °",
                                             57.29577951308232 *
                                             Model.actualPrimSweepAng);

                    Draw_primitives_3D_DrawString(myString, dc, System.Drawing.Brushes.Black, pt, winkel, ptr);
                  }

                  bogenstart = -180;
                  bogenEnde = 180;

                  if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                      && ((MouseButtons & MouseButtons.Left) != 0)) {
                    Draw_primitives_3D_RotScale(dc, roterZeiger, hotB,
                                                bogenstart,
                                                bogenEnde, cx,
                                                szenenhoehe - cy, hoehe);
                  }

                  if ((Model.activeOperation == activeEditOperation.SWEEP_OPERATIOIN)
                      && ((MouseButtons & MouseButtons.Left) != 0)) {
                    // dirRadius is reset to 90 % of radius only for the scale, after the arm was
                    // already drawn with radius - radius2. The scale radius therefore becomes
                    // scalef × radius. Example: radius 10 at scalef 2 gives 20 pixels.
                    dirRadius = (float)(0.9 * Model.objM[i].primData.radius);

                    Draw_primitives_3D_SweepScale(dc, roterZeiger, hotB,
                                                  bogenstart,
                                                  bogenEnde, sweepMx,
                                                  szenenhoehe - sweepMy, 0f,
                                                  (float)scalef * dirRadius /
                                                  0.9f, i, scalef);
                  }

                  // This is the same gate as for the other shapes, written as one test instead of
                  // two breaks.
                  if ((Model.activeOperation == activeEditOperation.STRETCH_OPERATION)
                      && ((MouseButtons & MouseButtons.Left) !=
                          0)) // wenn gestretcht wird und linke Maustaste gedrückt
                  {
                    // As for the full torus, the stretch state is written into Model on each paint
                    // during a stretch drag.
                    Model.dirVecActive = false;
                    Model.stretchDir = (int)stretchDirection.SETPPTN;
                    Model.dirVecR.inUse = true;

                    if (Model.stretchDir == (int)stretchDirection.SETPPTN) {
                      switch (Model.dirVecVertex) {
                      case 1:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x1 + x3)),
                              (int)(0.5 * (y1 + y3)), Model.stretchDir);
                        break;
                      case 2:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x2 + x4)),
                              (int)(0.5 * (y2 + y4)), Model.stretchDir);
                        break;
                      case 3:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x3 + x1)),
                              (int)(0.5 * (y3 + y1)), Model.stretchDir);
                        break;
                      case 4:
                          Draw_primitives_3D_StretchScale(
                              dc, roterZeiger, hotB, szenenhoehe, (int)(0.5 * (x4 + x2)),
                              (int)(0.5 * (y4 + y2)), Model.stretchDir);
                        break;
                      case 5:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x5, y5,
                                                        Model.stretchDir);
                        break;
                      case 6:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x6, y6,
                                                        Model.stretchDir);
                        break;
                      case 7:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x7, y7,
                                                        Model.stretchDir);
                        break;
                      case 8:
                        Draw_primitives_3D_StretchScale(dc, roterZeiger, hotB,
                                                        szenenhoehe, x8, y8,
                                                        Model.stretchDir);
                        break;
                      default: break;
                      }
                    }

                    // The corners 1..4 get the torus-segment symbol, and the axis points 5..8 get
                    // the cross-section symbol.
                    if (Model.stretchDir == (int)stretchDirection.SETPPTN) {
                      switch (Model.dirVecVertex) {
                      case 1:
                          Draw_primitives_3D_StretchTorusSegment(
                              dc, roterZeiger, hotB, szenenhoehe, x1, y1, Model.stretchDir);
                        break;
                      case 2:
                          Draw_primitives_3D_StretchTorusSegment(
                              dc, roterZeiger, hotB, szenenhoehe, x2, y2, Model.stretchDir);
                        break;
                      case 3:
                          Draw_primitives_3D_StretchTorusSegment(
                              dc, roterZeiger, hotB, szenenhoehe, x3, y3, Model.stretchDir);
                        break;
                      case 4:
                          Draw_primitives_3D_StretchTorusSegment(
                              dc, roterZeiger, hotB, szenenhoehe, x4, y4, Model.stretchDir);
                        break;
                      case 5:
                          Draw_primitives_3D_StretchTorusCrosssection(
                              dc, roterZeiger, hotB, szenenhoehe, x5, y5, Model.stretchDir);
                        break;
                      case 6:
                          Draw_primitives_3D_StretchTorusCrosssection(
                              dc, roterZeiger, hotB, szenenhoehe, x6, y6, Model.stretchDir);
                        break;
                      case 7:
                          Draw_primitives_3D_StretchTorusCrosssection(
                              dc, roterZeiger, hotB, szenenhoehe, x7, y7, Model.stretchDir);
                        break;
                      case 8:
                          Draw_primitives_3D_StretchTorusCrosssection(
                              dc, roterZeiger, hotB, szenenhoehe, x8, y8, Model.stretchDir);
                        break;
                      default: break;
                      }
                    }
                  }

                  break;
                }

            default:
                {
                  break;
                }
            }

            // This leaves the objType switch once the primitive switch is done, and the loop moves
            // on to the next object.
            break;
         }

        // A non-MICROBE object is skipped here even when it is the selected one, so it gets no
        // markers in this view.
        default: break;

        }
      }
    }
  }

	}
}
