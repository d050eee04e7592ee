/*
 * Paints the left side view of the primitive model. It walks Model.objM from index 1 to
 * lastMicrobe and skips objects that are not in use, not visible or not MICROBE. Each remaining
 * shape is projected by taking model z as screen x and model y as screen y, scaled by pptI and
 * panned by the view's z0 and y0. Spheres and cuboids get outlines in a pen chosen from the
 * selection flag and the display modes. For the one object whose index equals Model.selectedObj,
 * each shape section builds its own reference points, then draws handle markers and, depending on
 * Model.activeOperation and the live left-button state, rotation, sweep or stretch guides through
 * the form's Draw_ helper methods. Snap settings are normalised before the loop, and every snapped
 * angle is written to Model only after its handle has been placed, so the order of steps inside a
 * section matters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace sonar {
  public partial class Viewname : Form {
   

    /// <summary>
    /// Paint handler for the left side view. Model z becomes screen x and model y becomes screen y,
    /// so model x is the depth axis and is never drawn. Besides drawing, this method writes back
    /// into Model: the snap step preference, the snapped rotation and sweep angles, and, for tori,
    /// the stretch mode fields. Any code that reads those values after a repaint sees what this
    /// method left there.
    /// </summary>
    private void Draw_Primitives_3D_SideViewLeft(object sender, PaintEventArgs e)
    {
      // n is the object index driving the loop. cx and cy are not a centre: every shape section
      // stores its vertex 2 in them, so they are general corner slots shared by all sections.
      int n, cx, cy;
      // x0 and y0 hold vertex 1 of whichever shape is being handled. viewHeight is the flip base
      // for every y. minAngleValue and angleValue carry the fixed range handed to the rotation and
      // sweep scales.
      int x0, y0, viewHeight, minAngleValue, angleValue;
      // Black outline pen. The three contour pens are created once per paint and shared by every
      // object; actualDrawingPenPrim only points at one of them, so changing its colour would
      // change one of these three.
      System.Drawing.Pen Contour1 = new Pen(Color.Black);
      // Magenta pen used for objects in magenta display mode while objM[0] is not in blank mode.
      System.Drawing.Pen Contour2 = new Pen(Color.Magenta);
      // Magenta pen used for any object whose selected flag is set, whatever its display mode.
      System.Drawing.Pen Contour3 = new Pen(Color.Magenta);
      // Starts as a separate black pen but is pointed at Contour1 before the loop and re-pointed
      // for each object by the selection rules, so this first instance never draws anything.
      System.Drawing.Pen actualDrawingPenPrim = new Pen(Color.Black);
      // Offsets of the object's base point in model units. dXOffSet receives bPt.z and dYOffSet
      // receives bPt.y at the top of each shape section, before any point of that shape is
      // projected.
      double dXOffSet, dYOffSet;
      // Pixels per model unit, computed once per paint and used by every projection, marker
      // offset, handle length and scale radius.
      double pptI;
      // Length in pixels that sizes the rotation handle and is passed to the rotation scale. It is
      // set anew inside the selected-object block of each shape, so it never carries a value from
      // one object to the next.
      float scale;
      // Label rotation handed to the string helper. Every assignment in this method sets it to 0.
      double textAngle;
      // Holds the formatted angle label, for example "15.0 °", rebuilt just before each DrawString
      // call.
      String TestString = "";
      // Label anchor in screen coordinates. It starts at (0, 0) and is filled in only inside the
      // rotate and sweep branches, right before it is used.
      PointF point;
      point = new PointF();
      // Pivot passed with each label: the rotation centre or the sweep centre, already flipped to
      // screen y.
      PointF RotatePoint;
      RotatePoint = new PointF();

      // x, y take vertex 3 and xx, yy vertex 4 for the box-shaped sections. In the sphere section,
      // x and y instead hold the left edge and the top edge of the circle's box.
      int x, y, xx, yy;
      // Pivot and handle tip of the rotation handle, kept in upward model pixels and flipped only
      // when passed to a drawing call. They are floats, but most assignments store truncated or
      // integer-averaged values.
      float centerX, centerY, rotVecX, rotVecY;
      // Centre and tip of the sweep handle for tube and torus segments, in upward model pixels.
      float sweepCenterX, sweepCenterY, sweepX, sweepY;

      // The Graphics object comes from the paint event and is valid only for this call. It is
      // passed to every helper, so their drawing shares the clip and antialiasing set here.
      System.Drawing.Graphics graphicsDrawing = e.Graphics;
      // Antialiasing applies to every line, ellipse, handle and label drawn through this Graphics.
      graphicsDrawing.SmoothingMode = SmoothingMode.AntiAlias;
      // Clip rectangle built from the form's Bounds below.
      Rectangle drawingRectange;


      // Width and height come from the form's outer Bounds, while the origin moves to (20, 20).
      // Anything drawn left of x 20 or above y 20 is clipped.
      drawingRectange = this.Bounds;
      // Rectangle is a value type, so these two assignments change only the local copy. The form's
      // Bounds keep their real position, and the width and height stay those of the whole form.
      drawingRectange.X = 20;
      drawingRectange.Y = 20;
      // SetClip with a Rectangle replaces any clip already on this Graphics. Every later call in
      // this paint, including those made inside the helper methods, is limited to this region.
      graphicsDrawing.SetClip(drawingRectange);

      
      
      // Screen y is viewHeight minus the model-pixel y, which turns the upward model axis into the
      // downward screen axis. This is the outer Bounds height of the form.
      viewHeight = this.Bounds.Height;
      // Zeroed before the loop. Every section that projects points overwrites both offsets first,
      // so these zeros never reach a projection.
      dXOffSet = 0.0;
      dYOffSet = 0.0;

      // Starting pen. Inside the loop it is replaced for every object before anything is drawn.
      actualDrawingPenPrim = Contour1;
      // Used as a size factor, not as a pen width. scale = 1.5 · pptI · objSize sets the handle
      // length and is passed to RotScale.
      float ElementPenWith = 1.5f;
      // Horizontal pan comes from the view's z0 because model z is drawn horizontally here.
      // Vertical pan comes from y0.
      long Xslide = theViewData.z0;
      // Both pans are long. In each projection they are added to a double product, so the sum is a
      // double and is truncated by the (int) cast that follows.
      long Yslide = theViewData.y0;

      // Pixels per model unit: the view scale times ppi, divided by Model.inch. Example: scale 2,
      // ppi 100 and inch 10 give 20 pixels per unit.
      pptI = theViewData.scale * Model.ppi / Model.inch;
      // Copied once before the loop. Which object gets handles is fixed for the whole paint, even
      // if Model.selectedObj changes while the helpers run.
      int selectedObjectNumber = Model.selectedObj;
      // When grid snapping is off, the step is forced to 1 and written back into the Model
      // preference. Rotation and sweep then still snap, to whole degrees, and the stored
      // preference keeps the value 1 after this paint.
      if (Model.modelParam.snapGrid == false) { Model.Pref_Drawing_SnapOnGrad = 1;}
      // A zero step would make the division on the next line divide by zero, so it is raised to 1
      // as well.
      if (Model.Pref_Drawing_SnapOnGrad == 0)  {Model.Pref_Drawing_SnapOnGrad = 1; }
      // Number of snap steps per half turn. One step is π / angle_per_snap radians, which equals
      // Pref_Drawing_SnapOnGrad degrees. Example: a preference of 15 gives 180 / 15 = 12 and a
      // step of π/12 rad, that is 15°.
      double angle_per_snap = (180 / Model.Pref_Drawing_SnapOnGrad);
      
      // Index 0 is never drawn; it only supplies the display mode read inside the loop.
      // lastMicrobe is inclusive, so objM needs at least lastMicrobe + 1 entries, and a value
      // below 1 draws nothing.
      for (n = 1; n <= Model.lastMicrobe; n++)//**Microelement zeichnen*
      {               
        // The pen is chosen before the inUse and visible checks. An object flagged selected is
        // drawn in magenta. Otherwise, with objM[0] in blank mode (32), overlaid objects (31) are black and
        // all others are skipped. In any other mode, overlaid objects are magenta and the rest are
        // black. Contour2 and Contour3 are both magenta, so a selected object and an overlaid object
        // look alike.
        if (Model.objM[n].selected == true) actualDrawingPenPrim = Contour3;
        else
        {
          // Reached only for objects not flagged selected. Example: with objM[0] in blank mode,
          // object 3 in magenta mode is drawn black and object 4 in any other mode is skipped.
          // With objM[0] in another mode, object 3 is magenta and object 4 is black.
          if (Model.objM[n].displayMode == (int)Mode.DISPLAY_MODE_MAGENTA)
          {
            // Either result draws the object. Only the colour depends on whether objM[0] is in
            // blank mode.
            if (Model.objM[0].displayMode == (int)Mode.DISPLAY_MODE_BLANK) actualDrawingPenPrim = Contour1; else actualDrawingPenPrim = Contour2;
          }
          else
          {
            // continue ends this iteration before inUse, visible or the type are read, so an
            // object skipped here costs no projection work.
            if (Model.objM[0].displayMode != (int)Mode.DISPLAY_MODE_BLANK) actualDrawingPenPrim = Contour1; else continue;
          }
        }
        // The pen chosen above has no effect on a skipped object, and the next iteration picks its
        // pen again from scratch, so nothing carries over.
        if (Model.objM[n].inUse != true) continue;
        // Both inUse and visible must be true before any outline or handle is drawn. A hidden
        // object that is also the selected one therefore shows no handles.
        if (Model.objM[n].visible != true) continue;
        // Only MICROBE objects are drawn here; primType then picks the shape.
        if (Model.objM[n].objType == objectType.MICROBE)
        {
          // Each case computes its own reference points from primData, bPt, cPt and RT. Any
          // primType not listed reaches the default case and draws nothing.
          switch (Model.objM[n].primType)
          {
            case primitiveType.PRISM:
              break;
            case primitiveType.PRISM_QUAD_STRIP:
              break;
            case primitiveType.TWIST:
              break;
            case primitiveType.CYLINDER_BEVELLED:
              break;
            // The sphere is drawn as a circle of radius objSize around bPt, so primData is not
            // read in this section.
            case primitiveType.SPHERE:

              // No RT transform is applied, since a sphere's outline does not change with
              // rotation.
              dXOffSet = Model.objM[n].bPt.z;
              dYOffSet = Model.objM[n].bPt.y;
              // objSize serves as the radius here. It passes through a float cast before being
              // widened back to double, so precision beyond float is dropped.
              double scaleR = (float)Model.objM[n].objSize;
              // x is the left edge (z minus the radius) and y the top edge (y plus the radius),
              // both in upward model pixels. Example: Xslide 100, Yslide 50, pptI 20, bPt z 3, bPt
              // y 2 and radius 0.5 give x 150, y 100 and size 20. With viewHeight 400, the ellipse
              // box starts at (150, 300).
              x = (int)(Xslide + pptI * (dXOffSet - scaleR));        
              y = (int)(Yslide + pptI * (dYOffSet + scaleR));
              // Diameter in pixels, truncated toward zero. The stretch guides below reuse it to
              // find the corners and the centre of the box.
              int size = (int)(2 * pptI * scaleR);
              // Keeps a very small sphere visible as a one-pixel circle instead of an empty box.
              if (size < 1) size = 1;
              // DrawEllipse needs the top-left corner of its box in screen coordinates. Because y
              // is the sphere's top, the flip gives that corner directly.
              graphicsDrawing.DrawEllipse(actualDrawingPenPrim, x, (viewHeight - y), size, size);
              // The selected flag only changes the pen. Handles and guides are drawn only for the
              // object whose index equals Model.selectedObj, so at most one object gets them per
              // paint.
              if (n == selectedObjectNumber)
              {
                // Gray pen for the sphere's handles and guides, created each time the selected
                // sphere is painted.
                System.Drawing.Pen markingPen = new Pen(Color.Gray);
                // Brushes.White is the library's shared brush and is not owned by this method.
                System.Drawing.Brush fillBrush = System.Drawing.Brushes.White;
                // Five handles: the centre first, then the four corners of the drawn box. The
                // (int) casts truncate toward zero, so fractional pixels are dropped.
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, (int)(x + pptI * scaleR), (int)((viewHeight - y) + pptI * scaleR));
                // Top-left corner of the box, the same screen point that DrawEllipse used as its
                // origin.
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, (int)(x), (int)((viewHeight - y)));
                // Top-right corner. x + 2·pptI·scaleR is computed in double before truncation, so
                // it can land one pixel away from x + size.
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, (int)(x + 2 * pptI * scaleR), (int)((viewHeight - y)));
                // Bottom-left corner. Screen y grows downward, so adding the diameter moves the
                // marker down to the bottom edge.
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, (int)(x), (int)((viewHeight - y + 2 * pptI * scaleR)));
                // Bottom-right corner, the diagonal opposite of the top-left marker.
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, (int)(x + 2 * pptI * scaleR), (int)((viewHeight - y + 2 * pptI * scaleR)));
        
                // The sphere's stretch guides appear only while the left button is held during a
                // stretch operation. dirVecActive chooses between the axis cross at a corner and
                // the stretch scale with the sphere guide at the centre.
                if (Model.activeOperation == activeEditOperation.STRETCH_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  // The axis cross and the pair of stretch scale plus sphere guide exclude each
                  // other: only one of the two branches runs in any paint.
                  if (Model.dirVecActive == true)
                  {
                    // Vertex numbers map in pairs onto the four corners of the drawn box. Unlike
                    // for the markers, y is passed here in upward model pixels, not flipped,
                    // together with viewHeight. Values outside 1–8 draw no cross.
                    switch (Model.dirVecVertex)
                    {
                      case 1:
                        // Example: x 150, y 100 and size 20 put vertices 1 and 2 at (170, 100) in
                        // upward pixels. The helper receives viewHeight and does the flip itself.
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x + size), (int)(y), Model.dirVecVertex);//rechtsoben
                        break;
                      case 2:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x + size), (int)(y), Model.dirVecVertex);//rechtsoben
                        break;
                      case 3:
                        // y marks the top edge, so y - size is the bottom edge in upward pixels.
                        // With the same example the cross sits at (170, 80).
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x + size), (int)(y- size), Model.dirVecVertex);//rechtsunten
                        break;
                      case 4:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x + size), (int)(y - size), Model.dirVecVertex);//rechtsunten
                        break;
                      case 5:
                        // The left edge is x itself. With the same example: (150, 100).
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.dirVecVertex);//linksoben
                        break;
                      case 6:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.dirVecVertex);  // linksoben
                        break;
                      case 7:
                        // Bottom-left corner. With the same example: (150, 80).
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y-size), Model.dirVecVertex);//linksunten
                        break;
                      case 8:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y-size), Model.dirVecVertex);//linksunten
                        break;
                    }
                  }
                  else
                  {
            
                    // StretchScale gets the box centre with y in upward model pixels.
                    // StretchSphere on the next line gets the same centre with y already flipped
                    // to screen coordinates. Both also receive viewHeight.
                    Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x + 0.5 * size), (int)(y - 0.5 * size), Model.stretchDir);
                    // pptI · scaleR equals half the diameter before truncation, while 0.5 · size
                    // halves the already truncated diameter. The two centres can therefore differ
                    // by a pixel.
                    Draw_primitives_3D_StretchSphere(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x + pptI * scaleR), (int)((viewHeight - y) + pptI * scaleR), Model.stretchDir);
                  }
                }
              }
	
              break;
            // The cuboid is the only shape here built from stored corners: surface s1 and s2 each
            // hold four points in local coordinates, which become vertices 1–4 and 5–8.
            case primitiveType.CUBOID:
              // Only the z and y of bPt enter this view. bPt.x would move the object along the
              // depth axis, which this projection drops.
              dXOffSet = Model.objM[n].bPt.z;
              dYOffSet = Model.objM[n].bPt.y;
        
        
              // RT turns each local corner before bPt is added, so the offset itself is never
              // rotated. The z result goes across the screen and the y result goes up.
              ext3D cuboidPt = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.surface.s1.pt1);
              // The (int) cast truncates toward zero, so 2.7 becomes 2 and -2.7 becomes -2. Points
              // on either side of the origin therefore round in opposite directions.
              x0 = (int)(Xslide + pptI * (dXOffSet + cuboidPt.z)); 
              y0 = (int)(Yslide + pptI * (dYOffSet + cuboidPt.y));
              // Vertex 2, s1.pt2, is stored in cx, cy. Every later shape also stores its own
              // vertex 2 in these two names.
              cuboidPt = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.surface.s1.pt2);
              cx = (int)(Xslide + pptI * (dXOffSet + cuboidPt.z));
              cy = (int)(Yslide + pptI * (dYOffSet + cuboidPt.y));
              // Vertex 3, s1.pt3, goes into x, y. Here these names hold a corner, not the edges
              // they held for the sphere.
              cuboidPt = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.surface.s1.pt3);
              x = (int)(Xslide + pptI * (dXOffSet + cuboidPt.z));
              y = (int)(Yslide + pptI * (dYOffSet + cuboidPt.y));
              // Vertex 4, s1.pt4, goes into xx, yy.
              cuboidPt = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.surface.s1.pt4);
              xx = (int)(Xslide + pptI * (dXOffSet + cuboidPt.z));
              yy = (int)(Yslide + pptI * (dYOffSet + cuboidPt.y));

              // The second face begins. Its four corners become vertices 5–8, and cuboidPt is
              // reused for each TransformCoord result.
              cuboidPt = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.surface.s2.pt1);
              // These are declared in the cuboid section. All sections of a C# switch share one
              // scope, so the cylinder, cone, tube and torus sections below reuse x5..y8. Each
              // section assigns them before reading them, as the definite assignment rules
              // require. Removing or moving this declaration breaks the later sections.
              int x5, y5, x6, y6, x7, y7, x8, y8;
              x5 = (int)(Xslide + pptI * (dXOffSet + cuboidPt.z));
              y5 = (int)(Yslide + pptI * (dYOffSet + cuboidPt.y));
              cuboidPt = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.surface.s2.pt2);
              x6 = (int)(Xslide + pptI * (dXOffSet + cuboidPt.z));
              y6 = (int)(Yslide + pptI * (dYOffSet + cuboidPt.y));
              cuboidPt = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.surface.s2.pt3);
              x7 = (int)(Xslide + pptI * (dXOffSet + cuboidPt.z));
              y7 = (int)(Yslide + pptI * (dYOffSet + cuboidPt.y));
              cuboidPt = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.surface.s2.pt4);
              x8 = (int)(Xslide + pptI * (dXOffSet + cuboidPt.z));
              y8 = (int)(Yslide + pptI * (dYOffSet + cuboidPt.y));

              // Outline of face s1 as a closed loop 1→2→3→4→1 in the pen picked for this object. x
              // is already a screen coordinate, so only y is flipped.
              graphicsDrawing.DrawLine(actualDrawingPenPrim, x0, viewHeight - y0, cx, viewHeight - cy);
              graphicsDrawing.DrawLine(actualDrawingPenPrim, cx, viewHeight - cy, x, viewHeight - y);
              graphicsDrawing.DrawLine(actualDrawingPenPrim, x, viewHeight - y, xx, viewHeight - yy);
              graphicsDrawing.DrawLine(actualDrawingPenPrim, xx, viewHeight - yy, x0, viewHeight - y0);
              
              // Outline of face s2 as the closed loop 5→6→7→8→5.
              graphicsDrawing.DrawLine(actualDrawingPenPrim, x5, viewHeight - y5, x6, viewHeight - y6);
              graphicsDrawing.DrawLine(actualDrawingPenPrim, x6, viewHeight - y6, x7, viewHeight - y7);
              graphicsDrawing.DrawLine(actualDrawingPenPrim, x7, viewHeight - y7, x8, viewHeight - y8);
              graphicsDrawing.DrawLine(actualDrawingPenPrim, x8, viewHeight - y8, x5, viewHeight - y5);

              // The joining edges pair s1.pt1 with s2.pt2, s1.pt2 with s2.pt1, s1.pt3 with s2.pt4
              // and s1.pt4 with s2.pt3. The drawn box is only correct while s2 lists its points in
              // that order relative to s1; any other order crosses the side edges.
              graphicsDrawing.DrawLine(actualDrawingPenPrim, x0, viewHeight - y0, x6, viewHeight - y6);
              graphicsDrawing.DrawLine(actualDrawingPenPrim, cx, viewHeight - cy, x5, viewHeight - y5);
              graphicsDrawing.DrawLine(actualDrawingPenPrim, x, viewHeight - y, x8, viewHeight - y8);
              graphicsDrawing.DrawLine(actualDrawingPenPrim, xx, viewHeight - yy, x7, viewHeight - y7);
              
        
              // The outlines above are drawn for every visible cuboid. Everything inside this
              // block is drawn only for the object whose index equals selectedObj.
              if (n == selectedObjectNumber)
              {
                // Gray handle pen, created anew whenever the selected cuboid is painted.
                System.Drawing.Pen markingPen = new Pen(Color.Gray);
                System.Drawing.Brush fillBrush = System.Drawing.Brushes.White;
        
                // Eight handles in vertex order 1–8: s1.pt1..pt4, then s2.pt1..pt4. The same
                // numbering selects the corner for the stretch guides below.
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x0, viewHeight - y0);
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, cx, viewHeight - cy);
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x, viewHeight - y);
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, xx, viewHeight - yy);
                // Handles 5–8 sit on the s2 face, in the order of its stored points.
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x5, viewHeight - y5);
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x6, viewHeight - y6);
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x7, viewHeight - y7);
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x8, viewHeight - y8);

                // Example: pptI 20 and objSize 2 give 60 pixels.
                scale = (float)(ElementPenWith * pptI * Model.objM[n].objSize);
                // The eight-corner sum is an int and is divided by the int 8, so the centre is
                // truncated to a whole pixel before it is stored in the float. Example: a sum of
                // 1003 gives 125, not 125.375.
                centerX = (x0 + cx + x + xx + x5 + x6 + x7 + x8) / 8;
                centerY = (y0 + cy + y + yy + y5 + y6 + y7 + y8) / 8;
		
                // Both ends of the idle handle share centerX, so it is a vertical line on screen.
                rotVecX = centerX;
                // The idle handle points straight up, scale - 5 pixels above the centre, measured
                // in upward model pixels. If scale is below 5, the length is negative and the tip
                // falls below the centre. Example: pptI 20 and objSize 2 give scale 1.5·20·2 = 60
                // and a 55-pixel handle.
                rotVecY = centerY + (float)scale - 5;
                // The button state is polled while painting, not taken from a mouse event. With
                // the left button up, the rotation handle is always drawn at rest, whatever
                // actualPrimRotAng holds. With the button down, the handle appears only during a
                // rotate operation and is left out during a stretch.
                if ((Control.MouseButtons & MouseButtons.Left) == 0)
                {
                  // The pivot goes first and the tip second, each flipped to screen y. Example:
                  // centerY 200, scale 60 and viewHeight 400 put the pivot at y 200 and the tip at
                  // 400 - 255 = 145, 55 pixels higher on screen.
                  Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                }
                else
                {
                  // A rotate drag redraws the handle at the live angle. Any other operation with
                  // the button held leaves the rotation handle out.
                  if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                  {
                    // Adding π/2 turns this into centerX + (scale - 5)·sin(angle) and centerY +
                    // (scale - 5)·cos(angle). At angle 0 the tip lands exactly where the idle
                    // handle sits, straight above the centre. At π/2 it lies to the right, so a
                    // growing angle turns the handle clockwise on screen.
                    rotVecX = (float)(centerX - (scale - 5) * Math.Cos(Model.actualPrimRotAng + 1.57079632679489661923));
                    // Example: an angle of π gives cos(3π/2) = 0 and sin(3π/2) = -1, so the tip
                    // sits scale - 5 pixels straight below the centre.
                    rotVecY = (float)(centerY + (scale - 5) * Math.Sin(Model.actualPrimRotAng + 1.57079632679489661923));
                    Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                    // The label anchor sits 20 pixels right of the handle tip and 8 pixels above
                    // it on screen.
                    point.X = (float)(rotVecX + 20);
                    point.Y = (float)(viewHeight - rotVecY - 8);
                    // A textAngle of 0 keeps the label horizontal. RotatePoint is the handle
                    // centre in screen coordinates and is passed along with it.
                    textAngle = 0;
                    RotatePoint.X = (float)(centerX);
                    RotatePoint.Y = (float)(viewHeight - centerY);
                    // Rounds the angle to the nearest snap step and stores the result back into
                    // Model, so the next paint and any other reader see the snapped value. Example
                    // with a 15° step: 0.30 rad times 12/π is 1.146, which rounds to 1 and gives
                    // π/12 = 0.2618 rad. Math.Round sends exact halves to the even neighbour, so
                    // 22.5° with a 15° step becomes 30°, not 15°. The handle above was placed with
                    // the angle from before this line; the label below shows the snapped value.
                    Model.actualPrimRotAng = (Math.PI / angle_per_snap) * Math.Round((angle_per_snap / Math.PI) * Model.actualPrimRotAng);
                    // Radians to degrees with one decimal: π/12 prints as "15.0 °". string.Format
                    // without a provider uses the current culture, so the decimal separator
                    // follows the user's settings.
                    TestString = string.Format("{0:F1} °", 360 / (2 * Math.PI) * Model.actualPrimRotAng);
                    // The label is drawn after the handle so it stays on top of it. Brushes.Black
                    // is the library's shared brush and is not owned here.
                    Draw_primitives_3D_DrawString(TestString, graphicsDrawing, System.Drawing.Brushes.Black, point, (float)textAngle, RotatePoint);
                  }
                }
		
                // The rotation scale always gets the fixed range -180 to +180.
                minAngleValue = -(180);
                // These two locals receive the same constants before every scale call, in every
                // shape section.
                angleValue = (+180);
                // The rotation scale appears only during a rotate drag. It is drawn after the
                // handle and label, so it paints over them where they overlap, and it takes scale
                // as its size, the length from which the handle subtracts 5 pixels.
                if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  Draw_primitives_3D_RotScale(graphicsDrawing, markingPen, fillBrush, minAngleValue, angleValue, centerX, (viewHeight - centerY), scale);
                }
                // activeOperation holds a single value, so this stretch block and the rotate block
                // above never both run in one paint.
                if ((Model.activeOperation == activeEditOperation.STRETCH_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  // Either the axis cross alone, or the stretch scale together with the cuboid
                  // guide.
                  if (Model.dirVecActive == true)
                  {
                    // dirVecVertex picks which corner gets the axis cross. As for every guide
                    // below, y is passed unflipped together with viewHeight. Values outside 1–8
                    // draw nothing.
                    switch (Model.dirVecVertex)
                    {
                      case 1:
                        // Vertex 1 is s1.pt1, projected into x0, y0 above.
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.dirVecVertex);
                        break;
                      case 2:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.dirVecVertex);
                        break;
                      case 3:
                        // Vertex 3 is s1.pt3, held in x and y.
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.dirVecVertex);
                        break;
                      case 4:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.dirVecVertex);
                        break;
                      case 5:
                        // Vertices 5–8 come from face s2.
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.dirVecVertex);
                        break;
                      case 6:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.dirVecVertex);
                        break;
                      case 7:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.dirVecVertex);
                        break;
                      case 8:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.dirVecVertex);
                        break;

                    }
                  }
                  else
                  {

          
                    // For a cuboid, the scale sits on the grabbed corner for every stretchDir. The
                    // cylinder, cone and tube instead move it to a face centre in SETPPTN mode.
                    switch (Model.dirVecVertex)
                    {
                      case 1:
                        // Same corner choice as the axis cross, now used for the stretch scale.
                        Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.stretchDir);
                        break;
                      case 2:
                        Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.stretchDir);
                        break;
                      case 3:
                        Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.stretchDir);
                        break;
                      case 4:
                        Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.stretchDir);
                        break;
                      case 5:
                        Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.stretchDir);
                        break;
                      case 6:
                        Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.stretchDir);
                        break;
                      case 7:
                        Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.stretchDir);
                        break;
                      case 8:
                        Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.stretchDir);
                        break;
                    }
                    // The cuboid guide is drawn at the same corner as the scale.
                    switch (Model.dirVecVertex)
                    {
                      case 1:
                        Draw_primitives_3D_StretchCuboid(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.stretchDir);
                        break;
                      case 2:
                        Draw_primitives_3D_StretchCuboid(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.stretchDir);
                        break;
                      case 3:
                        Draw_primitives_3D_StretchCuboid(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.stretchDir);
                        break;
                      case 4:
                        Draw_primitives_3D_StretchCuboid(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.stretchDir);
                        break;
                      case 5:
                        Draw_primitives_3D_StretchCuboid(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.stretchDir);
                        break;
                      case 6:
                        Draw_primitives_3D_StretchCuboid(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.stretchDir);
                        break;
                      case 7:
                        Draw_primitives_3D_StretchCuboid(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.stretchDir);
                        break;
                      case 8:
                        Draw_primitives_3D_StretchCuboid(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.stretchDir);
                        break;
                    }
                  }//if not direction
                }//stretch
              }//if selected
              break;
            // The cylinder is represented by its bounding box: a square of half-width radius at
            // topPt.z and another at basisPt.z, both in local coordinates and each mapped through
            // RT.
            case primitiveType.CYLINDER:
              dXOffSet = Model.objM[n].bPt.z;
              dYOffSet = Model.objM[n].bPt.y;
              // Declared here and reassigned by the cone, tube and torus sections, which reach it
              // through the switch's shared scope. Each of them assigns it before reading it.
              double radius = Model.objM[n].primData.radius;
              // Declared here and reused by the later sections through the shared switch scope.
              // ext3D locals are built field by field without a constructor, so every field, inUse
              // included, must be set before a point is passed to TransformCoord. That is why each
              // later section sets inUse again.
              ext3D point0, point1, point2, point3;
              point0.inUse = point1.inUse = point2.inUse = point3.inUse = true;
        
              // Vertices 1–4 are the corners of the square (±r, ±r) at topPt.z, and 5–8 are the
              // corners at basisPt.z, each mapped through RT. Only the z of topPt and basisPt is
              // read, so the axis runs along local z. The base square starts at (-r, r), which
              // puts vertex 5 under 2, 6 under 1, 7 under 4 and 8 under 3. This is the same
              // pairing the cuboid's joining edges use.
              point0.x = radius;
              point0.y = radius;
              point0.z = Model.objM[n].primData.topPt.z;
              // TransformCoord's result overwrites point0. The next vertex sets x, y and z afresh,
              // so no local coordinate carries over from one vertex to the next.
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x0 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              // Example: radius 1, topPt.z 2 and an RT that leaves points unchanged give local (1,
              // 1, 2). With bPt z and y 0, pptI 20, Xslide 100 and Yslide 50, this projects to x0
              // 140, y0 70.
              y0 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = -radius;
              point1.y = radius;
              point1.z = Model.objM[n].primData.topPt.z;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              cx = (int)(Xslide + pptI * (dXOffSet + point1.z));
              cy = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = -radius;
              point2.y = -radius;
              point2.z = Model.objM[n].primData.topPt.z;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = radius;
              point3.y = -radius;
              point3.z = Model.objM[n].primData.topPt.z;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              xx = (int)(Xslide + pptI * (dXOffSet + point3.z));
              yy = (int)(Yslide + pptI * (dYOffSet + point3.y));
             
              // The base square reuses the point slots. The top-square results are already stored
              // as ints, so refilling the slots loses nothing.
              point0.x = -radius;
              point0.y = radius;
              point0.z = Model.objM[n].primData.basisPt.z;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x5 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y5 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = radius;
              point1.y = radius;
              point1.z = Model.objM[n].primData.basisPt.z;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              x6 = (int)(Xslide + pptI * (dXOffSet + point1.z));
              y6 = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = radius;
              point2.y = -radius;
              point2.z = Model.objM[n].primData.basisPt.z;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x7 = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y7 = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = -radius;
              point3.y = -radius;
              point3.z = Model.objM[n].primData.basisPt.z;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              x8 = (int)(Xslide + pptI * (dXOffSet + point3.z));
              y8 = (int)(Yslide + pptI * (dYOffSet + point3.y));
        
              if (n == selectedObjectNumber)
              {
                // Same handle set as the cuboid: eight markers in vertex order 1–8.
                System.Drawing.Pen markingPen = new Pen(Color.Gray);
                System.Drawing.Brush fillBrush = Brushes.White;
        
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x0, (viewHeight - y0));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, cx, (viewHeight - cy));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x, (viewHeight - y));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, xx, (viewHeight - yy));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x5, (viewHeight - y5));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x6, (viewHeight - y6));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x7, (viewHeight - y7));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x8, (viewHeight - y8));
        
                // Example: pptI 20 and objSize 1 give 30 pixels and a 25-pixel handle.
                scale = (float)(ElementPenWith * pptI * Model.objM[n].objSize);
                // The same truncating integer average as for the cuboid, giving the projected
                // centre of the cylinder's bounding box.
                centerX = (x0 + cx + x + xx + x5 + x6 + x7 + x8) / 8;
                centerY = (y0 + cy + y + yy + y5 + y6 + y7 + y8) / 8;
                rotVecX = centerX;
                rotVecY = centerY + (float)scale - 5;
                // The button state is read again at this point rather than once per paint, so each
                // shape reacts to the state at the moment it is drawn.
                if ((Control.MouseButtons & MouseButtons.Left) == 0)
                {
                  Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                }
                else
                {
                  // The handle follows the live angle only during a rotate drag. During a stretch
                  // drag no rotation handle is drawn.
                  if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                  {
                    rotVecX = (float)(centerX - (scale - 5) * Math.Cos(Model.actualPrimRotAng + 1.57079632679489661923));
                    rotVecY = (float)(centerY + (scale - 5) * Math.Sin(Model.actualPrimRotAng + 1.57079632679489661923));
                    Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                    point.X = (float)(rotVecX + 20);
                    point.Y = (float)(viewHeight - rotVecY - 8);
                    textAngle = 0;
                    RotatePoint.X = (float)(centerX);
                    RotatePoint.Y = (float)(viewHeight - centerY);
                    // Example with a 15° step: -0.2 rad gives -0.764 steps, which rounds to -1, so
                    // the stored angle becomes -π/12.
                    Model.actualPrimRotAng = (Math.PI / angle_per_snap) * Math.Round((angle_per_snap / Math.PI) * Model.actualPrimRotAng);
                    // Example: a snapped -π/12 prints as -15.0 °.
                    TestString = string.Format("{0:F1} °", 360 / (2 * Math.PI) * Model.actualPrimRotAng);
                    Draw_primitives_3D_DrawString(TestString, graphicsDrawing, System.Drawing.Brushes.Black, point, (float)textAngle, RotatePoint);
                  }
                }
		
                minAngleValue = -(180);
                angleValue = (+180);
                if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  Draw_primitives_3D_RotScale(graphicsDrawing, markingPen, fillBrush, minAngleValue, angleValue, centerX, (viewHeight - centerY),scale);
                }
                if ((Model.activeOperation == activeEditOperation.STRETCH_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  // dirVecActive chooses between the axis cross alone and the pair of stretch
                  // scale plus cylinder guide.
                  if (Model.dirVecActive == true)
                  {
                    // Same vertex-to-point mapping as the markers. Values outside 1–8 draw no
                    // cross.
                    switch (Model.dirVecVertex)
                    {
                      case 1:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.dirVecVertex);
                       break;
                      case 2:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.dirVecVertex);
                        break;
                      case 3:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.dirVecVertex);
                        break;
                      case 4:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.dirVecVertex);
                        break;
                      case 5:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.dirVecVertex);
                        break;
                      case 6:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.dirVecVertex);
                        break;
                      case 7:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.dirVecVertex);
                        break;
                      case 8:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.dirVecVertex);
                        break;
                    }
                  }
                  else
                  {
                    // In SETPPTN mode the scale goes to the centre of the grabbed vertex's face.
                    // Vertices 1–4 use the midpoint of vertices 1 and 3, or of 2 and 4, which are
                    // both the centre of the top square. Vertices 5–8 use the centre of the base
                    // square. Example: (120, 80) and (100, 60) give (110, 70). A stretchDir
                    // outside the four listed values draws no scale, but the guide below is still
                    // drawn.
                    switch (Model.stretchDir)
                    {
                      case (int)stretchDirection.SETPPTN:
                        switch (Model.dirVecVertex)
                        {
                          case 1:
                            // 0.5 · (sum) is computed in double and then truncated, so an odd sum
                            // loses half a pixel: 201 gives 100.
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x0 + x)), (int)(0.5 * (y0 + y)), Model.stretchDir);
                            break;
                          case 2:
                            // Vertex 2 pairs with 4, the other diagonal of the same top square, so
                            // it reaches the same centre as vertex 1.
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (cx + xx)), (int)(0.5 * (cy + yy)), Model.stretchDir);
                            break;
                          case 3:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x + x0)), (int)(0.5 * (y + y0)), Model.stretchDir);
                            break;
                          case 4:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (xx + cx)), (int)(0.5 * (yy + cy)), Model.stretchDir);
                            break;
                          case 5:
                            // Vertices 5 and 7 are opposite corners of the base square, so their
                            // midpoint is the base centre.
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x5 + x7)), (int)(0.5 * (y5 + y7)), Model.stretchDir);
                            break;
                          case 6:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x6 + x8)), (int)(0.5 * (y6 + y8)), Model.stretchDir);
                            break;
                          case 7:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x7 + x5)), (int)(0.5 * (y7 + y5)), Model.stretchDir);
                            break;
                          case 8:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x8 + x6)), (int)(0.5 * (y8 + y6)), Model.stretchDir);
                            break;
                        }
                        // This break leaves only the stretchDir switch. The cylinder guide switch
                        // below still runs.
                        break;
                      // XDIR, YDIR and ZDIR put the scale on the grabbed vertex itself.
                      case (int)stretchDirection.XDIR:
                      case (int)stretchDirection.YDIR:
                      case (int)stretchDirection.ZDIR:
                        switch (Model.dirVecVertex)
                        {
                          case 1:
                            // Direction stretches put the scale on the grabbed vertex, just as the
                            // cuboid does for every mode.
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.stretchDir);
                            break;
                          case 2:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.stretchDir);
                            break;
                          case 3:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.stretchDir);
                            break;
                          case 4:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.stretchDir);
                            break;
                          case 5:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.stretchDir);
                            break;
                          case 6:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.stretchDir);
                            break;
                          case 7:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.stretchDir);
                            break;
                          case 8:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.stretchDir);
                            break;
                        }
                        break;
                    }
                    // The cylinder guide always sits at the grabbed vertex, whatever stretchDir
                    // is.
                    switch (Model.dirVecVertex)
                    {
                      case 1:
                        // The guide receives vertex 1's unflipped coordinates and the current
                        // stretchDir.
                        Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.stretchDir);
                        break;
                      case 2:
                        Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.stretchDir);
                        break;
                      case 3:
                        Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.stretchDir);
                        break;
                      case 4:
                        Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.stretchDir);
                        break;
                      case 5:
                        Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.stretchDir);
                        break;
                      case 6:
                        Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.stretchDir);
                        break;
                      case 7:
                        Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.stretchDir);
                        break;
                      case 8:
                        Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.stretchDir);
                        break;
                    }
                  }//if not direction
                }//stretch
              }//if selected
              break;
            // The cone keeps the cylinder's eight-point layout, but its two squares differ in
            // size: radius2 sets the top square and radius the base.
            case primitiveType.CONE:
              dXOffSet = Model.objM[n].bPt.z;
              dYOffSet = Model.objM[n].bPt.y;
              // Reassigns the radius variable declared in the cylinder section.
              radius = Model.objM[n].primData.radius;
              // The top square uses radius2 and the base square uses radius. Vertices 1–4 outline
              // the top and 5–8 the base, in the same order as the cylinder.
              double radius2 = Model.objM[n].primData.radius2;
              point0.inUse = point1.inUse = point2.inUse = point3.inUse = true;
              // Top corners use radius2. Example: radius2 0.5 and radius 1 give a top square half
              // as wide as the base.
              point0.x = radius2;
              point0.y = radius2;
              point0.z = Model.objM[n].primData.topPt.z;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x0 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y0 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = -radius2;
              point1.y = radius2;
              point1.z = Model.objM[n].primData.topPt.z;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              cx = (int)(Xslide + pptI * (dXOffSet + point1.z));
              cy = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = -radius2;
              point2.y = -radius2;
              point2.z = Model.objM[n].primData.topPt.z;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = radius2;
              point3.y = -radius2;
              point3.z = Model.objM[n].primData.topPt.z;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              xx = (int)(Xslide + pptI * (dXOffSet + point3.z));
              yy = (int)(Yslide + pptI * (dYOffSet + point3.y));
	
              // Base corners switch to radius, in the same 5–8 order as the cylinder base.
              point0.x = -radius;
              point0.y = radius;
              point0.z = Model.objM[n].primData.basisPt.z;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x5 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y5 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = radius;
              point1.y = radius;
              point1.z = Model.objM[n].primData.basisPt.z;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              x6 = (int)(Xslide + pptI * (dXOffSet + point1.z));
              y6 = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = radius;
              point2.y = -radius;
              point2.z = Model.objM[n].primData.basisPt.z;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x7 = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y7 = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = -radius;
              point3.y = -radius;
              point3.z = Model.objM[n].primData.basisPt.z;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              x8 = (int)(Xslide + pptI * (dXOffSet + point3.z));
              y8 = (int)(Yslide + pptI * (dYOffSet + point3.y));
	
              if (n == selectedObjectNumber)
              {
                System.Drawing.Pen markingPen = new Pen(Color.Gray);
                System.Drawing.Brush fillBrush = Brushes.White;
		
                // Eight markers in vertex order: top square 1–4, base square 5–8.
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x0, (viewHeight - y0));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, cx, (viewHeight - cy));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x, (viewHeight - y));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, xx, (viewHeight - yy));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x5, (viewHeight - y5));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x6, (viewHeight - y6));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x7, (viewHeight - y7));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x8, (viewHeight - y8));
		
                // Full-size handle length, as for the cuboid and cylinder.
                scale = (float)(ElementPenWith * pptI * Model.objM[n].objSize);
                // Here the rotation centre is RT applied to the local origin, plus bPt. It is not
                // the average of the eight handles, as it is for the cuboid and cylinder.
                if (Model.objM[n].primData.radius2 > 0)//Cone
                {
                  point0.x = 0;
                  point0.y = 0;
                  point0.z = 0;
                  // Mapping (0, 0, 0) through RT gives the point where RT sends the local origin.
                  // bPt is then added on all three axes, although only z and y are projected.
                  point0 = Model.objM[n].RT.TransformCoord(point0);
                  // bPt is added in model units before scaling, which matches adding dXOffSet
                  // inside the bracket elsewhere.
                  point0.x = point0.x + Model.objM[n].bPt.x;
                  point0.y = point0.y + Model.objM[n].bPt.y;
                  point0.z = point0.z + Model.objM[n].bPt.z;
                  // Truncated to whole pixels, although centerX is a float.
                  centerX = (int)(Xslide + pptI * point0.z);
                  // Example: bPt z 3 and y 2, a transformed origin at 0, pptI 20, Xslide 100 and
                  // Yslide 50 give centerX 160 and centerY 90.
                  centerY = (int)(Yslide + pptI * point0.y);
                }
                else//cylinder
                {
                  point0.x = 0;
                  point0.y = 0;
                  point0.z = 0;
                  point0 = Model.objM[n].RT.TransformCoord(point0);
                  point0.x = point0.x + Model.objM[n].bPt.x;
                  point0.y = point0.y + Model.objM[n].bPt.y;
                  point0.z = point0.z + Model.objM[n].bPt.z;
                  centerX = (int)(Xslide + pptI * point0.z);
                  centerY = (int)(Yslide + pptI * point0.y);
                }
                rotVecX = centerX;
                rotVecY = centerY + (float)scale - 5;
                if ((Control.MouseButtons & MouseButtons.Left) == 0)
                {
                  Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                }
                else
                {
                  if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                  {
                    rotVecX = (float)(centerX - (scale - 5) * Math.Cos(Model.actualPrimRotAng + 1.57079632679489661923));
                    rotVecY = (float)(centerY + (scale - 5) * Math.Sin(Model.actualPrimRotAng + 1.57079632679489661923));
                    // The handle pivots on the transformed origin. When topPt.z and basisPt.z are
                    // not symmetric about 0, this pivot lies away from the middle of the drawn
                    // handles.
                    Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                    point.X = (float)(rotVecX + 20);
                    point.Y = (float)(viewHeight - rotVecY - 8);
                    textAngle = 0;
                    RotatePoint.X = (float)(centerX);
                    RotatePoint.Y = (float)(viewHeight - centerY);
                    Model.actualPrimRotAng = (Math.PI / angle_per_snap) * Math.Round((angle_per_snap / Math.PI) * Model.actualPrimRotAng);
                    TestString = string.Format("{0:F1} °", 360 / (2 * Math.PI) * Model.actualPrimRotAng);
                    Draw_primitives_3D_DrawString(TestString, graphicsDrawing, System.Drawing.Brushes.Black, point, (float)textAngle, RotatePoint);
                  }
                }
                minAngleValue = -(180);
                angleValue = (+180);
                if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  Draw_primitives_3D_RotScale(graphicsDrawing, markingPen, fillBrush, minAngleValue, angleValue, centerX, (viewHeight - centerY), scale);
                }
                if ((Model.activeOperation == activeEditOperation.STRETCH_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  if (Model.dirVecActive == true)
                  {
            
                    // Vertices 1–4 lie on the radius2 square and 5–8 on the radius square, so the
                    // cross lands on the top or the base outline to match.
                    switch (Model.dirVecVertex)
                    {
                      case 1:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.dirVecVertex);
                       break;
                      case 2:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.dirVecVertex);
                        break;
                      case 3:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.dirVecVertex);
                        break;
                      case 4:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.dirVecVertex);
                        break;
                      case 5:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.dirVecVertex);
                        break;
                      case 6:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.dirVecVertex);
                        break;
                      case 7:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.dirVecVertex);
                        break;
                      case 8:
                        Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.dirVecVertex);
                        break;
                    }
                  }
                  else
                  {
                    switch (Model.stretchDir)
                    {
                      case (int)stretchDirection.SETPPTN:
                        // Same face-centre rule as the cylinder: 1–4 give the top square's centre
                        // and 5–8 the base square's centre.
                        switch (Model.dirVecVertex)
                        {
                          case 1:
                            // Example: x0 140, x 120, y0 70 and y 50 give the centre of the top
                            // square at (130, 60).
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x0 + x)), (int)(0.5 * (y0 + y)), Model.stretchDir);
                            break;
                          case 2:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (cx + xx)), (int)(0.5 * (cy + yy)), Model.stretchDir);
                            break;
                          case 3:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x + x0)), (int)(0.5 * (y + y0)), Model.stretchDir);
                            break;
                          case 4:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (xx + cx)), (int)(0.5 * (yy + cy)), Model.stretchDir);
                            break;
                          case 5:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x5 + x7)), (int)(0.5 * (y5 + y7)), Model.stretchDir);
                            break;
                          case 6:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x6 + x8)), (int)(0.5 * (y6 + y8)), Model.stretchDir);
                            break;
                          case 7:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x7 + x5)), (int)(0.5 * (y7 + y5)), Model.stretchDir);
                            break;
                          case 8:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x8 + x6)), (int)(0.5 * (y8 + y6)), Model.stretchDir);
                            break;
                        }
                        break;
                      case (int)stretchDirection.XDIR:
                      case (int)stretchDirection.YDIR:
                      case (int)stretchDirection.ZDIR:
                        switch (Model.dirVecVertex)
                        {
                          case 1:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.stretchDir);
                            break;
                          case 2:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.stretchDir);
                            break;
                          case 3:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.stretchDir);
                            break;
                          case 4:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.stretchDir);
                            break;
                          case 5:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.stretchDir);
                            break;
                          case 6:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.stretchDir);
                            break;
                          case 7:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.stretchDir);
                            break;
                          case 8:
                            Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.stretchDir);
                            break;
                        }
                        break;
                    }
                    // The cone guide sits at the grabbed vertex, whatever stretchDir is.
                    switch (Model.dirVecVertex)
                    {
                      // The guide sits on the grabbed vertex of either square.
                      case 1:
                        Draw_primitives_3D_StretchCone(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.stretchDir);
                        break;
                      case 2:
                        Draw_primitives_3D_StretchCone(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.stretchDir);
                        break;
                      case 3:
                        Draw_primitives_3D_StretchCone(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.stretchDir);
                        break;
                      case 4:
                        Draw_primitives_3D_StretchCone(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.stretchDir);
                        break;
                      case 5:
                        Draw_primitives_3D_StretchCone(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.stretchDir);
                        break;
                      case 6:
                        Draw_primitives_3D_StretchCone(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.stretchDir);
                        break;
                      case 7:
                        Draw_primitives_3D_StretchCone(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.stretchDir);
                        break;
                      case 8:
                        Draw_primitives_3D_StretchCone(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.stretchDir);
                        break;
                    }
                  }//if not direction
                }//stretch
              }//if selected
              break;
            // In the tube, radius sets the outer squares and radius2 the inner ones. Both sets sit
            // at topPt.z and basisPt.z.
            case primitiveType.TUBE:
              dXOffSet = Model.objM[n].bPt.z;
              dYOffSet = Model.objM[n].bPt.y;
              radius = Model.objM[n].primData.radius;
              radius2 = Model.objM[n].primData.radius2;
              // x9..y16 hold the inner-radius points 9–16. The tube segment section below reuses
              // them through the shared switch scope.
              int x9, y9, x10, y10, x11, y11, x12, y12, x13, y13, x14, y14, x15, y15, x16, y16;
              point0.inUse = point1.inUse = point2.inUse = point3.inUse = true;
              // Tube points 1–8 are the outer square (radius) at top and base. Points 9–16 are the
              // inner square (radius2) in the same order, so vertex k + 8 lies directly inside
              // vertex k.
              point0.x = radius;
              point0.y = radius;
              point0.z = Model.objM[n].primData.topPt.z;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x0 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y0 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = -radius;
              point1.y = radius;
              point1.z = Model.objM[n].primData.topPt.z;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              cx = (int)(Xslide + pptI * (dXOffSet + point1.z));
              cy = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = -radius;
              point2.y = -radius;
              point2.z = Model.objM[n].primData.topPt.z;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = radius;
              point3.y = -radius;
              point3.z = Model.objM[n].primData.topPt.z;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              xx = (int)(Xslide + pptI * (dXOffSet + point3.z));
              yy = (int)(Yslide + pptI * (dYOffSet + point3.y));
              // Outer base square, vertices 5–8, in the same order as the cylinder base.
              point0.x = -radius;
              point0.y = radius;
              point0.z = Model.objM[n].primData.basisPt.z;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x5 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y5 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = radius;
              point1.y = radius;
              point1.z = Model.objM[n].primData.basisPt.z;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              x6 = (int)(Xslide + pptI * (dXOffSet + point1.z));
              y6 = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = radius;
              point2.y = -radius;
              point2.z = Model.objM[n].primData.basisPt.z;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x7 = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y7 = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = -radius;
              point3.y = -radius;
              point3.z = Model.objM[n].primData.basisPt.z;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              x8 = (int)(Xslide + pptI * (dXOffSet + point3.z));
              y8 = (int)(Yslide + pptI * (dYOffSet + point3.y));
              // The inner set begins. The point slots are reused, but the outer results already
              // stored in x0 through y8 are not touched.
              point0.x = radius2;
              point0.y = radius2;
              point0.z = Model.objM[n].primData.topPt.z;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x9 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y9 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = -radius2;
              point1.y = radius2;
              point1.z = Model.objM[n].primData.topPt.z;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              x10 = (int)(Xslide + pptI * (dXOffSet + point1.z));
              y10 = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = -radius2;
              point2.y = -radius2;
              point2.z = Model.objM[n].primData.topPt.z;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x11 = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y11 = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = radius2;
              point3.y = -radius2;
              point3.z = Model.objM[n].primData.topPt.z;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              x12 = (int)(Xslide + pptI * (dXOffSet + point3.z));
              y12 = (int)(Yslide + pptI * (dYOffSet + point3.y));
              // Inner base square, vertices 13–16, laid out like vertices 5–8.
              point0.x = -radius2;
              point0.y = radius2;
              point0.z = Model.objM[n].primData.basisPt.z;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x13 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y13 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = radius2;
              point1.y = radius2;
              point1.z = Model.objM[n].primData.basisPt.z;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              x14 = (int)(Xslide + pptI * (dXOffSet + point1.z));
              y14 = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = radius2;
              point2.y = -radius2;
              point2.z = Model.objM[n].primData.basisPt.z;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x15 = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y15 = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = -radius2;
              point3.y = -radius2;
              point3.z = Model.objM[n].primData.basisPt.z;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              x16 = (int)(Xslide + pptI * (dXOffSet + point3.z));
              y16 = (int)(Yslide + pptI * (dYOffSet + point3.y));
              if (n == selectedObjectNumber)
              {
                System.Drawing.Pen markingPen = new Pen(Color.Gray);
                System.Drawing.Brush fillBrush = Brushes.White;
               
          
                // Sixteen markers: the outer set 1–8 first, then the inner set 9–16.
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x0, (viewHeight - y0));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, cx, (viewHeight - cy));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x, (viewHeight - y));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, xx, (viewHeight - yy));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x5, (viewHeight - y5));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x6, (viewHeight - y6));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x7, (viewHeight - y7));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x8, (viewHeight - y8));
                // Inner handles: 9–12 on the top square, 13–16 on the base square.
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x9, (viewHeight - y9));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x10, (viewHeight - y10));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x11, (viewHeight - y11));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x12, (viewHeight - y12));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x13, (viewHeight - y13));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x14, (viewHeight - y14));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x15, (viewHeight - y15));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x16, (viewHeight - y16));
                scale = (float)(ElementPenWith * pptI * Model.objM[n].objSize);
                // The centre uses only the outer eight vertices, with the same truncating integer
                // average.
                centerX = (x0 + cx + x + xx + x5 + x6 + x7 + x8) / 8;
                centerY = (y0 + cy + y + yy + y5 + y6 + y7 + y8) / 8;
                rotVecX = centerX;
                rotVecY = centerY + (float)scale - 5;
                if ((Control.MouseButtons & MouseButtons.Left) == 0)
                {
                  Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                }
                else
                {
                  if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                  {
                    rotVecX = (float)(centerX - (scale - 5) * Math.Cos(Model.actualPrimRotAng + 1.57079632679489661923));
                    rotVecY = (float)(centerY + (scale - 5) * Math.Sin(Model.actualPrimRotAng + 1.57079632679489661923));
                    Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                    point.X = (float)(rotVecX + 20);
                    point.Y = (float)(viewHeight - rotVecY - 8);
                    textAngle = 0;
                    RotatePoint.X = (float)(centerX);
                    RotatePoint.Y = (float)(viewHeight - centerY);
                    Model.actualPrimRotAng = (Math.PI / angle_per_snap) * Math.Round((angle_per_snap / Math.PI) * Model.actualPrimRotAng);
                    TestString = string.Format("{0:F1} °", 360 / (2 * Math.PI) * Model.actualPrimRotAng);
                    Draw_primitives_3D_DrawString(TestString, graphicsDrawing, System.Drawing.Brushes.Black, point, (float)textAngle, RotatePoint);
                  }
                }
		
                minAngleValue = -(180);
                angleValue = (+180);
                if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  Draw_primitives_3D_RotScale(graphicsDrawing, markingPen, fillBrush, minAngleValue, angleValue, centerX, (viewHeight - centerY),scale);
                }
                if ((Model.activeOperation == activeEditOperation.STRETCH_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  // The axis cross appears alone when dirVecActive is true. Otherwise the scale
                  // and a guide are drawn together.
                  if (Model.dirVecActive == true)
                  {
                    // Model.zeiger[0].ptNr decides whether the outer set 1–8 or the inner set 9–16
                    // is in play. dirVecVertex must lie in that same range; otherwise the switch
                    // matches nothing and no cross is drawn.
                    if (Model.zeiger[0].ptNr <= 8)
                    {
                      // Example: ptNr 5 with dirVecVertex 5 puts the cross at x5, y5, while ptNr 5
                      // with dirVecVertex 12 matches no case and draws nothing.
                      switch (Model.dirVecVertex)
                      {
                        case 1:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.dirVecVertex);
                          break;
                        case 2:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.dirVecVertex);
                          break;
                        case 3:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.dirVecVertex);
                          break;
                        case 4:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.dirVecVertex);
                          break;
                        case 5:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.dirVecVertex); 
                          break;
                        case 6:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.dirVecVertex);
                          break;
                        case 7:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.dirVecVertex);
                          break;
                        case 8:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.dirVecVertex);
                          break;
                      }
                    }
                    else
                    {
                      // This branch runs for any ptNr above 8, including values beyond 16. The
                      // cases match only 9–16.
                      switch (Model.dirVecVertex)
                      {
                        case 9:
                          // Inner vertices get the axis cross at their own point, with y unflipped
                          // as for the outer ones.
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x9), (int)(y9), Model.dirVecVertex); break;
                        case 10:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x10), (int)(y10), Model.dirVecVertex); break;
                        case 11:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x11), (int)(y11), Model.dirVecVertex); break;
                        case 12:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x12), (int)(y12), Model.dirVecVertex); break;
                        case 13:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x13), (int)(y13), Model.dirVecVertex); break;
                        case 14:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x14), (int)(y14), Model.dirVecVertex); break;
                        case 15:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x15), (int)(y15), Model.dirVecVertex); break;
                        case 16:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x16), (int)(y16), Model.dirVecVertex); break;
                      }
                    }
                  }
                  else
                  {
                    // Scale placement depends on stretchDir and on which set ptNr names, which
                    // gives four combinations. The guide chosen afterwards depends on ptNr and the
                    // vertex but not on stretchDir.
                    switch (Model.stretchDir)
                    {
                      case (int)stretchDirection.SETPPTN:
                        // ptNr splits outer from inner again. A dirVecVertex from the other range
                        // draws no scale.
                        if (Model.zeiger[0].ptNr <= 8)
                        {
                          switch (Model.dirVecVertex)
                          {
                            case 1:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x0 + x)), (int)(0.5 * (y0 + y)), Model.stretchDir);
                              break;
                            case 2:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (cx + xx)), (int)(0.5 * (cy + yy)), Model.stretchDir);
                              break;
                            case 3:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x + x0)), (int)(0.5 * (y + y0)), Model.stretchDir);
                              break;
                            case 4:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (xx + cx)), (int)(0.5 * (yy + cy)), Model.stretchDir);
                              break;
                            case 5:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x5 + x7)), (int)(0.5 * (y5 + y7)), Model.stretchDir);
                              break;
                            case 6:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x6 + x8)), (int)(0.5 * (y6 + y8)), Model.stretchDir);
                              break;
                            case 7:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x7 + x5)), (int)(0.5 * (y7 + y5)), Model.stretchDir);
                              break;
                            case 8:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x8 + x6)), (int)(0.5 * (y8 + y6)), Model.stretchDir);
                              break;
                          }
                        }
                        else
                        {
                          // For the inner set in SETPPTN mode, the midpoint of 9 and 11, or of 10
                          // and 12, is the centre of the inner top square. Vertices 13–16 give the
                          // centre of the inner base square.
                          switch (Model.dirVecVertex)
                          {
                            case 9:
                              // Example: (130, 90) and (110, 70) give (120, 80), the centre of the
                              // inner top square.
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x9 + x11)), (int)(0.5 * (y9 + y11)), Model.stretchDir);
                              break;
                            case 10:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x10 + x12)), (int)(0.5 * (y10 + y12)), Model.stretchDir);
                              break;
                            case 11:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x11 + x9)), (int)(0.5 * (y11 + y9)), Model.stretchDir);
                              break;
                            case 12:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x12 + x10)), (int)(0.5 * (y12 + y10)), Model.stretchDir);
                              break;
                            case 13:
                              // Vertices 13 and 15 are opposite corners of the inner base square.
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x13 + x15)), (int)(0.5 * (y13 + y15)), Model.stretchDir);
                              break;
                            case 14:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x14 + x16)), (int)(0.5 * (y14 + y16)), Model.stretchDir);
                              break;
                            case 15:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x15 + x13)), (int)(0.5 * (y15 + y13)), Model.stretchDir);
                              break;
                            case 16:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x16 + x14)), (int)(0.5 * (y16 + y14)), Model.stretchDir);
                              break;
                          }
                        }
                        break;
                      case (int)stretchDirection.XDIR:
                      case (int)stretchDirection.YDIR:
                      case (int)stretchDirection.ZDIR:
                        // Direction stretches put the scale on the grabbed vertex, from whichever
                        // set ptNr selects.
                        if (Model.zeiger[0].ptNr <= 8)
                        {
                          switch (Model.dirVecVertex)
                          {
                            case 1:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.stretchDir);
                              break;
                            case 2:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.stretchDir);
                              break;
                            case 3:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.stretchDir);
                              break;
                            case 4:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.stretchDir);
                              break;
                            case 5:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.stretchDir);
                              break;
                            case 6:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.stretchDir);
                              break;
                            case 7:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.stretchDir);
                              break;
                            case 8:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.stretchDir);
                              break;
                          }
                        }
                        else
                        {
                          switch (Model.dirVecVertex)
                          {
                            case 9:
                              // In direction mode an inner vertex carries the scale at its own
                              // point.
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x9), (int)(y9), Model.stretchDir);
                              break;
                            case 10:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x10), (int)(y10), Model.stretchDir);
                              break;
                            case 11:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x11), (int)(y11), Model.stretchDir);
                              break;
                            case 12:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x12), (int)(y12), Model.stretchDir);
                              break;
                            case 13:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x13), (int)(y13), Model.stretchDir);
                              break;
                            case 14:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x14), (int)(y14), Model.stretchDir);
                              break;
                            case 15:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x15), (int)(y15), Model.stretchDir);
                              break;
                            case 16:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x16), (int)(y16), Model.stretchDir);
                              break;
                          }
                        }
                        break;
                    }
            
                    // Outer vertices get the cylinder guide, and inner ones get the tube-hole
                    // guide.
                    if (Model.zeiger[0].ptNr <= 8)
                    {
                      switch (Model.dirVecVertex)
                      {
                        case 1:
                          Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.stretchDir);
                          break;
                        case 2:
                          Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.stretchDir);
                          break;
                        case 3:
                          Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.stretchDir);
                          break;
                        case 4:
                          Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.stretchDir);
                          break;
                        case 5:
                          Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.stretchDir);
                          break;
                        case 6:
                          Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.stretchDir);
                          break;
                        case 7:
                          Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.stretchDir);
                          break;
                        case 8:
                          Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.stretchDir);
                          break;
                      }
                    }
                    else
                    {
                      switch (Model.dirVecVertex)
                      {
                        case 9:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x9), (int)(y9), Model.stretchDir); break;
                        case 10:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x10), (int)(y10), Model.stretchDir); break;
                        case 11:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x11), (int)(y11), Model.stretchDir); break;
                        case 12:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x12), (int)(y12), Model.stretchDir); break;
                        case 13:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x13), (int)(y13), Model.stretchDir); break;
                        case 14:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x14), (int)(y14), Model.stretchDir); break;
                        case 15:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x15), (int)(y15), Model.stretchDir); break;
                        case 16:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x16), (int)(y16), Model.stretchDir); break;
                      }
                    }
                  }//if not direction
                }//stretch
              }//if selected
              break;
            // The tube segment builds the same sixteen points as the tube, in the same order,
            // differing only by the cPt.y shift.
            case primitiveType.TUBE_SEGMENT:
              dXOffSet = Model.objM[n].bPt.z;
              dYOffSet = Model.objM[n].bPt.y;
              radius = Model.objM[n].primData.radius;
              radius2 = Model.objM[n].primData.radius2;
              point0.inUse = point1.inUse = point2.inUse = point3.inUse = true;
              point0.x = radius;
              // Every point is shifted by cPt.y along local y before RT. The squares are therefore
              // centred on (0, cPt.y) in local coordinates rather than on the local origin.
              point0.y = radius + Model.objM[n].cPt.y;
              point0.z = Model.objM[n].primData.topPt.z;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              // Example: radius 1, cPt.y 4, topPt.z 2 and an RT that leaves points unchanged give
              // local (1, 5, 2). With bPt z and y 0, pptI 20, Xslide 100 and Yslide 50, this
              // projects to x0 140, y0 150.
              x0 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y0 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = -radius;
              point1.y = radius + Model.objM[n].cPt.y;
              point1.z = Model.objM[n].primData.topPt.z;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              cx = (int)(Xslide + pptI * (dXOffSet + point1.z));
              cy = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = -radius;
              point2.y = -radius + Model.objM[n].cPt.y;
              point2.z = Model.objM[n].primData.topPt.z;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = radius;
              point3.y = -radius + Model.objM[n].cPt.y;
              point3.z = Model.objM[n].primData.topPt.z;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              xx = (int)(Xslide + pptI * (dXOffSet + point3.z));
              yy = (int)(Yslide + pptI * (dYOffSet + point3.y));
              // Outer base square, vertices 5–8, with the same shift.
              point0.x = -radius;
              point0.y = radius + Model.objM[n].cPt.y;
              point0.z = Model.objM[n].primData.basisPt.z;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x5 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y5 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = radius;
              point1.y = radius + Model.objM[n].cPt.y;
              point1.z = Model.objM[n].primData.basisPt.z;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              x6 = (int)(Xslide + pptI * (dXOffSet + point1.z));
              y6 = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = radius;
              point2.y = -radius + Model.objM[n].cPt.y;
              point2.z = Model.objM[n].primData.basisPt.z;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x7 = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y7 = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = -radius;
              point3.y = -radius + Model.objM[n].cPt.y;
              point3.z = Model.objM[n].primData.basisPt.z;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              x8 = (int)(Xslide + pptI * (dXOffSet + point3.z));
              y8 = (int)(Yslide + pptI * (dYOffSet + point3.y));
              // The inner set with radius2 begins, shifted by the same cPt.y.
              point0.x = radius2;
              point0.y = radius2 + Model.objM[n].cPt.y;
              point0.z = Model.objM[n].primData.topPt.z;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x9 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y9 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = -radius2;
              point1.y = radius2 + Model.objM[n].cPt.y;
              point1.z = Model.objM[n].primData.topPt.z;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              x10 = (int)(Xslide + pptI * (dXOffSet + point1.z));
              y10 = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = -radius2;
              point2.y = -radius2 + Model.objM[n].cPt.y;
              point2.z = Model.objM[n].primData.topPt.z;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x11 = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y11 = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = radius2;
              point3.y = -radius2 + Model.objM[n].cPt.y;
              point3.z = Model.objM[n].primData.topPt.z;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              x12 = (int)(Xslide + pptI * (dXOffSet + point3.z));
              y12 = (int)(Yslide + pptI * (dYOffSet + point3.y));
              // Inner base square, vertices 13–16.
              point0.x = -radius2;
              point0.y = radius2 + Model.objM[n].cPt.y;
              point0.z = Model.objM[n].primData.basisPt.z;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x13 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y13 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = radius2;
              point1.y = radius2 + Model.objM[n].cPt.y;
              point1.z = Model.objM[n].primData.basisPt.z;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              x14 = (int)(Xslide + pptI * (dXOffSet + point1.z));
              y14 = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = radius2;
              point2.y = -radius2 + Model.objM[n].cPt.y;
              point2.z = Model.objM[n].primData.basisPt.z;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x15 = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y15 = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = -radius2;
              point3.y = -radius2 + Model.objM[n].cPt.y;
              point3.z = Model.objM[n].primData.basisPt.z;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              x16 = (int)(Xslide + pptI * (dXOffSet + point3.z));
              y16 = (int)(Yslide + pptI * (dYOffSet + point3.y));
              if (n == selectedObjectNumber)
              {
                System.Drawing.Pen markingPen = new Pen(Color.Gray);
                System.Drawing.Brush fillBrush = Brushes.White;

                // Sixteen markers, outer set first, built from the shifted squares.
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x0, (viewHeight - y0));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, cx, (viewHeight - cy));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x, (viewHeight - y));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, xx, (viewHeight - yy));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x5, (viewHeight - y5));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x6, (viewHeight - y6));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x7, (viewHeight - y7));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x8, (viewHeight - y8));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x9, (viewHeight - y9));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x10, (viewHeight - y10));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x11, (viewHeight - y11));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x12, (viewHeight - y12));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x13, (viewHeight - y13));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x14, (viewHeight - y14));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x15, (viewHeight - y15));
                Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x16, (viewHeight - y16));

                // Full-size handle length, as for the tube.
                scale = (float)(ElementPenWith * pptI * Model.objM[n].objSize);
                // The rotation pivot is the base point bPt itself, with no RT applied, and not the
                // average of the handles.
                centerX = (int)(Xslide + pptI * dXOffSet);
                // Example: Xslide 100, Yslide 50, pptI 20 and bPt z 1, y 1 put the pivot at (120,
                // 70).
                centerY = (int)(Yslide + pptI * dYOffSet);
                rotVecX = centerX;
                rotVecY = centerY + (float)scale - 5;
                // The sweep handle tip sits at 90 percent of radius2 from the sweep centre.
                float tubeSegmentRad2 = (float)(0.9 * Model.objM[n].primData.radius2);
                // The tip lies at π/2 minus half the sweep angle in the local x–y plane, on the
                // edge of a wedge centred on local +y. Example: a sweepAngle of π/2 gives π/4 and
                // a tip at (0.636·r2, cPt.y + 0.636·r2) before RT. A sweepAngle of π gives 0, a
                // tip on local +x. A sweepAngle of 0 points the tip along +y.
                double alphaPos = 0.5 * (Math.PI - Model.objM[n].primData.sweepAngle); 
                // Declared inside the selected-object block, so they exist only while this
                // object's handles are drawn. The torus segment section declares its own pair in
                // its own block.
                ext3D sweepCenterPt, sweepPt;
                // The sweep centre is the local point (0, cPt.y) at basisPt.z, the same centre the
                // shifted squares use. It passes through RT like the handles.
                sweepCenterPt.x = 0;
                sweepCenterPt.y = Model.objM[n].cPt.y;
                sweepCenterPt.z = Model.objM[n].primData.basisPt.z;
                sweepCenterPt.inUse = true;
                // Example: cPt.y 4, basisPt.z 0 and an RT that leaves the point unchanged give (0,
                // 4, 0). With bPt z 3, y 2, pptI 20, Xslide 100 and Yslide 50, the centre lands at
                // sweepCenterX 160, sweepCenterY 170.
                sweepCenterPt = Model.objM[n].RT.TransformCoord(sweepCenterPt);
                sweepCenterX = (int)(Xslide + pptI * (dXOffSet + sweepCenterPt.z));
                sweepCenterY = (int)(Yslide + pptI * (dYOffSet + sweepCenterPt.y));
                // The resting tip comes from the stored primData.sweepAngle. The live
                // actualPrimSweepAng replaces it only during a sweep drag.
                sweepPt.x = tubeSegmentRad2 * Math.Cos(alphaPos);
                sweepPt.y = Model.objM[n].cPt.y + tubeSegmentRad2 * Math.Sin(alphaPos);
                sweepPt.z = Model.objM[n].primData.basisPt.z;
                sweepPt.inUse = true;
                sweepPt = Model.objM[n].RT.TransformCoord(sweepPt);
                sweepX = (int)(Xslide + pptI * (dXOffSet + sweepPt.z));
                sweepY = (int)(Yslide + pptI * (dYOffSet + sweepPt.y));
                // With the button up, both handles are drawn at rest. During a rotate drag only
                // the rotation handle is drawn; during a sweep drag only the sweep handle, its
                // guide and its scale are drawn.
                if ((Control.MouseButtons & MouseButtons.Left) == 0)
                {
                  // Both handles are drawn at rest: the rotation tip straight above bPt, and the
                  // sweep tip taken from the stored sweep angle.
                  Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                  Draw_Primitives_3D_SweepVec(graphicsDrawing, markingPen, fillBrush, sweepCenterX, (viewHeight - sweepCenterY), sweepX, (viewHeight - sweepY));
                }
                else
                {
                  // Only one of the rotate and sweep branches runs in a paint. During a stretch
                  // drag neither handle is drawn.
                  if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                  {
                    rotVecX = (float)(centerX - (scale - 5) * Math.Cos(Model.actualPrimRotAng + 1.57079632679489661923));
                    rotVecY = (float)(centerY + (scale - 5) * Math.Sin(Model.actualPrimRotAng + 1.57079632679489661923));
                    Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                    point.X = (float)(rotVecX + 20);
                    point.Y = (float)(viewHeight - rotVecY - 8);
                    textAngle = 0;
                    RotatePoint.X = (float)(centerX);
                    RotatePoint.Y = (float)(viewHeight - centerY);
                    Model.actualPrimRotAng = (Math.PI / angle_per_snap) * Math.Round((angle_per_snap / Math.PI) * Model.actualPrimRotAng);
                    TestString = string.Format("{0:F1} °", 360 / (2 * Math.PI) * Model.actualPrimRotAng);
                    Draw_primitives_3D_DrawString(TestString, graphicsDrawing, Brushes.Black, point, (float)textAngle, RotatePoint);
                  }
                  else if (Model.activeOperation == activeEditOperation.SWEEP_OPERATIOIN)
                  {
                    tubeSegmentRad2 = (float)(0.9 * Model.objM[n].primData.radius2);
                    // The live, unsnapped sweep angle positions the tip. It is snapped only
                    // further down, after the handle and guide are drawn, and the label shows the
                    // snapped value.
                    alphaPos = 0.5 * (Math.PI - Model.actualPrimSweepAng); 
                    // Same formula as for the resting tip, now with the live angle. Example:
                    // actualPrimSweepAng π gives alphaPos 0, so the tip lies 0.9·radius2 along
                    // local +x from the sweep centre.
                    sweepPt.x = tubeSegmentRad2 * Math.Cos(alphaPos);
                    sweepPt.y = Model.objM[n].cPt.y + tubeSegmentRad2 * Math.Sin(alphaPos);
                    sweepPt.z = Model.objM[n].primData.basisPt.z;
                    sweepPt.inUse = true;
                    sweepPt = Model.objM[n].RT.TransformCoord(sweepPt);
                    sweepX = (int)(Xslide + pptI * (dXOffSet + sweepPt.z));
                    sweepY = (int)(Yslide + pptI * (dYOffSet + sweepPt.y));

                    // The sweep centre computed earlier is reused; only the tip moves during a
                    // drag.
                    Draw_Primitives_3D_SweepVec(graphicsDrawing, markingPen, fillBrush, sweepCenterX, (viewHeight - sweepCenterY), sweepX, (viewHeight - sweepY));
                    // Receives the tip with y in upward model pixels, the object index and the raw
                    // sweep angle.
                    Draw_primitives_3D_SweepTubeSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)sweepX, (int)sweepY, n, Model.actualPrimSweepAng);
                    // The label anchor is taken from the live tip, 20 pixels right of it and 8
                    // above it, not from the snapped angle stored below.
                    point.X = (float)(sweepX + 20);
                    point.Y = (float)(viewHeight - sweepY - 8);
                    textAngle = 0;
                    // The label's pivot is the sweep centre, not bPt.
                    RotatePoint.X = (float)(sweepCenterX);
                    RotatePoint.Y = (float)(viewHeight - sweepCenterY);
                    // Same snapping as for rotation, stored back into Model. Example with a 15°
                    // step: 100° gives 100/15 = 6.67, which rounds to 7, so the result is 105°.
                    Model.actualPrimSweepAng = (Math.PI / angle_per_snap) * Math.Round((angle_per_snap / Math.PI) * Model.actualPrimSweepAng);
                    // Example: a snapped 105° prints as 105.0 °.
                    TestString = string.Format("{0:F1} °", 360 / (2 * Math.PI) * Model.actualPrimSweepAng);
                    Draw_primitives_3D_DrawString(TestString, graphicsDrawing, Brushes.Black, point, (float)textAngle, RotatePoint);
                  }
                }

                minAngleValue = -(180);
                angleValue = (+180);

                // The rotation scale is centred on bPt, the same pivot the rotation handle uses.
                if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  Draw_primitives_3D_RotScale(graphicsDrawing, markingPen, fillBrush, minAngleValue, angleValue, centerX, (viewHeight - centerY), scale);
                }
                // The argument order differs from RotScale: the literal 0 and the flipped centre y
                // come before the centre x, followed by the radius, the object index and pptI.
                if ((Model.activeOperation == activeEditOperation.SWEEP_OPERATIOIN) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  // Dividing by 0.9f undoes the 0.9 factor, so the scale radius is pptI · radius2.
                  // Example: radius2 10 and pptI 2 give a tubeSegmentRad2 of 9, and 2·9/0.9 = 20 =
                  // 2·10. The sweep centre goes in with its y already flipped to screen
                  // coordinates.
                  Draw_primitives_3D_SweepScale(graphicsDrawing, markingPen, fillBrush, minAngleValue, angleValue, 0, (viewHeight - sweepCenterY), sweepCenterX, (float)(pptI * tubeSegmentRad2) / 0.9f, n, pptI);
                }
                // Stretch guides for the segment follow the tube's split by ptNr into outer and
                // inner sets. The sweep handle is not drawn during a stretch.
                if ((Model.activeOperation == activeEditOperation.STRETCH_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  if (Model.dirVecActive == true)
                  {
                    // Same outer/inner split by ptNr as for the tube. A vertex from the other
                    // range draws nothing.
                    if (Model.zeiger[0].ptNr <= 8)
                    {
                      switch (Model.dirVecVertex)
                      {
                        case 1:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.dirVecVertex);
                          break;
                        case 2:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.dirVecVertex);
                          break;
                        case 3:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.dirVecVertex);
                          break;
                        case 4:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.dirVecVertex);
                          break;
                        case 5:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.dirVecVertex);
                          break;
                        case 6:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.dirVecVertex); 
                          break;
                        case 7:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.dirVecVertex);
                          break;
                        case 8:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.dirVecVertex);
                          break;
                      }
                    }
                    else
                    {
                      // This inner branch runs for any ptNr above 8, and its cases match only
                      // 9–16.
                      switch (Model.dirVecVertex)
                      {
                        case 9:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x9), (int)(y9), Model.dirVecVertex); break;
                        case 10:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x10), (int)(y10), Model.dirVecVertex); break;
                        case 11:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x11), (int)(y11), Model.dirVecVertex); break;
                        case 12:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x12), (int)(y12), Model.dirVecVertex); break;
                        case 13:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x13), (int)(y13), Model.dirVecVertex); break;
                        case 14:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x14), (int)(y14), Model.dirVecVertex); break;
                        case 15:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x15), (int)(y15), Model.dirVecVertex); break;
                        case 16:
                          Draw_primitives_3D_Achsenkreuz(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x16), (int)(y16), Model.dirVecVertex); break;
                      }
                    }
                  }
                  else
                  {
                    // stretchDir is used as it stands in Model. Unlike the torus sections, nothing
                    // here forces it to SETPPTN.
                    switch (Model.stretchDir)
                    {
                      case (int)stretchDirection.SETPPTN:
                        // The midpoint rules are the tube's: the face centre of the grabbed
                        // square, outer or inner.
                        if (Model.zeiger[0].ptNr <= 8)
                        {
                          switch (Model.dirVecVertex)
                          {
                            case 1:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x0 + x)), (int)(0.5 * (y0 + y)), Model.stretchDir);
                              break;
                            case 2:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (cx + xx)), (int)(0.5 * (cy + yy)), Model.stretchDir);
                              break;
                            case 3:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x + x0)), (int)(0.5 * (y + y0)), Model.stretchDir);
                              break;
                            case 4:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (xx + cx)), (int)(0.5 * (yy + cy)), Model.stretchDir);
                              break;
                            case 5:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x5 + x7)), (int)(0.5 * (y5 + y7)), Model.stretchDir);
                              break;
                            case 6:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x6 + x8)), (int)(0.5 * (y6 + y8)), Model.stretchDir);
                              break;
                            case 7:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x7 + x5)), (int)(0.5 * (y7 + y5)), Model.stretchDir);
                              break;
                            case 8:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x8 + x6)), (int)(0.5 * (y8 + y6)), Model.stretchDir);
                              break;
                          }
                        }
                        else
                        {
                          switch (Model.dirVecVertex)
                          {
                            case 9:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x9 + x11)), (int)(0.5 * (y9 + y11)), Model.stretchDir);
                              break;
                            case 10:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x10 + x12)), (int)(0.5 * (y10 + y12)), Model.stretchDir);
                              break;
                            case 11:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x11 + x9)), (int)(0.5 * (y11 + y9)), Model.stretchDir);
                              break;
                            case 12:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x12 + x10)), (int)(0.5 * (y12 + y10)), Model.stretchDir);
                              break;
                            case 13:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x13 + x15)), (int)(0.5 * (y13 + y15)), Model.stretchDir);
                              break;
                            case 14:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x14 + x16)), (int)(0.5 * (y14 + y16)), Model.stretchDir);
                              break;
                            case 15:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x15 + x13)), (int)(0.5 * (y15 + y13)), Model.stretchDir);
                              break;
                            case 16:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x16 + x14)), (int)(0.5 * (y16 + y14)), Model.stretchDir);
                              break;
                          }
                        }
                        break;
                      case (int)stretchDirection.XDIR:
                      case (int)stretchDirection.YDIR:
                      case (int)stretchDirection.ZDIR:
                        if (Model.zeiger[0].ptNr <= 8)
                        {
                          switch (Model.dirVecVertex)
                          {
                            case 1:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.stretchDir);
                              break;
                            case 2:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.stretchDir);
                              break;
                            case 3:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.stretchDir);
                              break;
                            case 4:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.stretchDir);
                              break;
                            case 5:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.stretchDir);
                              break;
                            case 6:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.stretchDir);
                              break;
                            case 7:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.stretchDir);
                              break;
                            case 8:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.stretchDir);
                              break;
                          }
                        }
                        else
                        {
                          switch (Model.dirVecVertex)
                          {
                            case 9:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x9), (int)(y9), Model.stretchDir);
                              break;
                            case 10:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x10), (int)(y10), Model.stretchDir);
                              break;
                            case 11:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x11), (int)(y11), Model.stretchDir);
                              break;
                            case 12:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x12), (int)(y12), Model.stretchDir);
                              break;
                            case 13:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x13), (int)(y13), Model.stretchDir);
                              break;
                            case 14:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x14), (int)(y14), Model.stretchDir);
                              break;
                            case 15:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x15), (int)(y15), Model.stretchDir);
                              break;
                            case 16:
                              Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x16), (int)(y16), Model.stretchDir);
                              break;
                          }

                        }
                        break;
                    }
            
                    // Outer vertices get the tube-segment guide, and inner ones get the same
                    // tube-hole guide as the full tube.
                    if (Model.zeiger[0].ptNr <= 8)
                    {
                      switch (Model.dirVecVertex)
                      {
                        case 1:
                          Draw_primitives_3D_StretchTubeSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.stretchDir);
                          break;
                        case 2:
                          Draw_primitives_3D_StretchTubeSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.stretchDir);
                          break;
                        case 3:
                          Draw_primitives_3D_StretchTubeSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.stretchDir);
                          break;
                        case 4:
                          Draw_primitives_3D_StretchTubeSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.stretchDir);
                          break;
                        case 5:
                          Draw_primitives_3D_StretchTubeSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x5), (int)(y5), Model.stretchDir);
                          break;
                        case 6:
                          Draw_primitives_3D_StretchTubeSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x6), (int)(y6), Model.stretchDir);
                          break;
                        case 7:
                          Draw_primitives_3D_StretchTubeSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x7), (int)(y7), Model.stretchDir);
                          break;
                        case 8:
                          Draw_primitives_3D_StretchTubeSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x8), (int)(y8), Model.stretchDir);
                          break;
                      }
                    }
                    else
                    {
                      switch (Model.dirVecVertex)
                      {
                        case 9:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x9), (int)(y9), Model.stretchDir); break;
                        case 10:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x10), (int)(y10), Model.stretchDir); break;
                        case 11:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x11), (int)(y11), Model.stretchDir); break;
                        case 12:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x12), (int)(y12), Model.stretchDir); break;
                        case 13:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x13), (int)(y13), Model.stretchDir); break;
                        case 14:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x14), (int)(y14), Model.stretchDir); break;
                        case 15:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x15), (int)(y15), Model.stretchDir); break;
                        case 16:
                          Draw_primitives_3D_StretchTubeHole(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x16), (int)(y16), Model.stretchDir); break;
                      }
                    }
                  }//if not direction
                }//stretch
              }//if selected
              break;
            // The torus builds eight points in its ring plane from radius alone. Unlike the tube
            // and the tube segment, it has no inner set.
            case primitiveType.TORUS:
              dXOffSet = Model.objM[n].bPt.z;
              dYOffSet = Model.objM[n].bPt.y;
              radius = Model.objM[n].primData.radius;
              radius2 = Model.objM[n].primData.radius2;
              point0.inUse = point1.inUse = point2.inUse = point3.inUse = true;
              // Torus reference points lie in the local z = 0 plane; topPt and basisPt are not
              // used. Points 1–4 are the corners of the square (±r, ±r), and 5–8 are the edge
              // midpoints (0, r), (r, 0), (0, -r), (-r, 0).
              point0.x = radius;
              point0.y = radius;
              point0.z = 0;
              // Example: radius 2 and an RT that leaves the point unchanged give (2, 2, 0). With
              // bPt z 3, y 2, pptI 20, Xslide 100 and Yslide 50, x0 is 100 + 20·3 = 160 and y0 is
              // 50 + 20·(2 + 2) = 130.
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x0 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y0 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = -radius;
              point1.y = radius;
              point1.z = 0;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              cx = (int)(Xslide + pptI * (dXOffSet + point1.z));
              cy = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = -radius;
              point2.y = -radius;
              point2.z = 0;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = radius;
              point3.y = -radius;
              point3.z = 0;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              xx = (int)(Xslide + pptI * (dXOffSet + point3.z));
              yy = (int)(Yslide + pptI * (dYOffSet + point3.y));
              point0.x = 0;
              point0.y = radius;
              point0.z = 0;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x5 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y5 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = radius;
              point1.y = 0;
              point1.z = 0;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              x6 = (int)(Xslide + pptI * (dXOffSet + point1.z));
              y6 = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = 0;
              point2.y = -radius;
              point2.z = 0;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x7 = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y7 = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = -radius;
              point3.y = 0;
              point3.z = 0;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              x8 = (int)(Xslide + pptI * (dXOffSet + point3.z));
              y8 = (int)(Yslide + pptI * (dYOffSet + point3.y));
              if (n == selectedObjectNumber)
              {
                System.Drawing.Pen markingPen = new Pen(Color.Gray);
                System.Drawing.Brush fillBrush = Brushes.White;
                // This is the local z axis as mapped by RT. Model x is the depth axis of this
                // view, so its x part tells how far the ring's axis points toward the viewer.
                ext3D pt;
                pt.x = 0;
                pt.y = 0;
                pt.z = 1;
                pt.inUse = true;
                // Example: a transformed axis of (0.8, 0, 0.6) has |x| 0.8, above the threshold,
                // so the corners are marked. An axis of (0.6, 0, 0.8) marks the edge midpoints
                // instead.
                pt = Model.objM[n].RT.TransformCoord(pt);
                // A large x part leaves the ring plane facing the view, and the four square
                // corners are marked. Otherwise the four edge midpoints are marked. Exactly one
                // set of four handles is shown, never both.
                if (Math.Abs(pt.x) > 0.707)
                {
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x0, (viewHeight - y0));
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, cx, (viewHeight - cy));
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x, (viewHeight - y));
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, xx, (viewHeight - yy));
                }
                else
                {
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x5, (viewHeight - y5));
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x6, (viewHeight - y6));
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x7, (viewHeight - y7));
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x8, (viewHeight - y8));
                }
                // Half the factor used for the other shapes. Example: pptI 20 and objSize 2 give
                // 30 pixels.
                scale = (float)(0.5 * ElementPenWith * pptI * Model.objM[n].objSize);
                // Divided by the float 4f, so unlike the eight-corner averages this centre keeps
                // its fraction. Example: a sum of 1003 gives 250.75. The four corners are opposite
                // pairs, so this is the centre of the square.
                centerX = (x0 + cx + x + xx) / 4f;
                centerY = (y0 + cy + y + yy) / 4f;
                rotVecX = centerX;
                // Example: centerY 200 and a scale of 30 put the idle tip 25 pixels above the
                // centre, at 225 in upward pixels.
                rotVecY = centerY + (float)scale - 5;
                if ((Control.MouseButtons & MouseButtons.Left) == 0)
                {
                  Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                }
                else
                {
                  // Same rotate handling as the other shapes, pivoting on the centre of the
                  // square.
                  if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                  {
                    rotVecX = (float)(centerX - (scale - 5) * Math.Cos(Model.actualPrimRotAng + 1.57079632679489661923));
                    rotVecY = (float)(centerY + (scale - 5) * Math.Sin(Model.actualPrimRotAng + 1.57079632679489661923));
                    Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                    point.X = (float)(rotVecX + 20);
                    point.Y = (float)(viewHeight - rotVecY - 8);
                    textAngle = 0;
                    RotatePoint.X = (float)(centerX);
                    RotatePoint.Y = (float)(viewHeight - centerY);
                    Model.actualPrimRotAng = (Math.PI / angle_per_snap) * Math.Round((angle_per_snap / Math.PI) * Model.actualPrimRotAng);
                    TestString = string.Format("{0:F1} °", 360 / (2 * Math.PI) * Model.actualPrimRotAng);
                    Draw_primitives_3D_DrawString(TestString, graphicsDrawing, System.Drawing.Brushes.Black, point, (float)textAngle, RotatePoint);
                  }
                }
                minAngleValue = -(180);
                angleValue = (+180);
                // The rotation scale receives the halved scale as its size, so for the same
                // objSize it is drawn smaller for a torus than for a cuboid.
                if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  Draw_primitives_3D_RotScale(graphicsDrawing, markingPen, fillBrush, minAngleValue, angleValue, centerX, (viewHeight - centerY), scale);
                }
                if ((Model.activeOperation == activeEditOperation.STRETCH_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  // During a torus stretch these three Model fields are overwritten on every
                  // paint. The switches below therefore only ever take the SETPPTN branch, and the
                  // values stay in Model after painting, where later objects and later paints read
                  // them.
                  Model.stretchDir = (int)stretchDirection.SETPPTN;
                  Model.dirVecActive = false;
                  Model.dirVecR.inUse = true;
                  switch (Model.stretchDir)
                  {
                    case (int)stretchDirection.SETPPTN:
                      switch (Model.dirVecVertex)
                      {
                        case 1:
                          // For vertices 1–4 the scale sits at the centre of the square, the
                          // midpoint of opposite corners. For 5–8 it sits on the edge midpoint
                          // itself.
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x0 + x)), (int)(0.5 * (y0 + y)), Model.stretchDir);
                          break;
                        case 2:
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (cx + xx)), (int)(0.5 * (cy + yy)), Model.stretchDir);
                          break;
                        case 3:
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x + x0)), (int)(0.5 * (y + y0)), Model.stretchDir);
                          break;
                        case 4:
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (xx + cx)), (int)(0.5 * (yy + cy)), Model.stretchDir);
                          break;
                        case 5:
                          // The edge midpoints are used directly as the already truncated ints
                          // stored above, with no midpoint arithmetic.
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (x5), (y5), Model.stretchDir);
                          break;
                        case 6:
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (x6), (y6), Model.stretchDir);
                          break;
                        case 7:
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (x7), (y7), Model.stretchDir);
                          break;
                        case 8:
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (x8), (y8), Model.stretchDir);
                          break;
                      }
                      break;
                  }
                  // A second switch on the same forced value draws the guide after the scale.
                  switch (Model.stretchDir)
                  {
                    case (int)stretchDirection.SETPPTN:
                      switch (Model.dirVecVertex)
                      {
                        // Corners 1–4 get the cylinder guide, and edge midpoints 5–8 get the
                        // cross-section guide.
                        case 1:
                          Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.stretchDir);
                          break;
                        case 2:
                          Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.stretchDir);
                          break;
                        case 3:
                          Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.stretchDir);
                          break;
                        case 4:
                          Draw_primitives_3D_StretchCylinder(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.stretchDir);
                          break;
                        case 5:
                          // An edge midpoint gets the cross-section guide at its own point.
                          Draw_primitives_3D_StretchTorusCrosssection(graphicsDrawing, markingPen, fillBrush, viewHeight, (x5), (y5), Model.stretchDir);
                          break;
                        case 6:
                          Draw_primitives_3D_StretchTorusCrosssection(graphicsDrawing, markingPen, fillBrush, viewHeight, (x6), (y6), Model.stretchDir);
                          break;
                        case 7:
                          Draw_primitives_3D_StretchTorusCrosssection(graphicsDrawing, markingPen, fillBrush, viewHeight, (x7), (y7), Model.stretchDir);
                          break;
                        case 8:
                          Draw_primitives_3D_StretchTorusCrosssection(graphicsDrawing, markingPen, fillBrush, viewHeight, (x8), (y8), Model.stretchDir);
                          break;
                      }
                      break;
                  }
		
                }//stretch
              }//if selected
              break;
            // Both segment kinds project the same eight points, so in this view the enum value
            // makes no difference.
            case primitiveType.TORUS_SEGMENT:
            // Both segment kinds share this drawing code.
            case primitiveType.TORUS_SEGMENT_2:
              dXOffSet = Model.objM[n].bPt.z;
              dYOffSet = Model.objM[n].bPt.y;
              radius = Model.objM[n].primData.radius;
              radius2 = Model.objM[n].primData.radius2;
              point0.inUse = point1.inUse = point2.inUse = point3.inUse = true;
              // Same points as the full torus, with every point shifted by cPt.y along local y
              // before RT.
              point0.x = radius;
              point0.y = radius + Model.objM[n].cPt.y;
              point0.z = 0;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              // Example: radius 2, cPt.y 3 and an RT that leaves points unchanged give local (2,
              // 5, 0) for vertex 1.
              x0 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y0 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = -radius;
              point1.y = radius + Model.objM[n].cPt.y;
              point1.z = 0;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              cx = (int)(Xslide + pptI * (dXOffSet + point1.z));
              cy = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = -radius;
              point2.y = -radius + Model.objM[n].cPt.y;
              point2.z = 0;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = radius;
              point3.y = -radius + Model.objM[n].cPt.y;
              point3.z = 0;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              xx = (int)(Xslide + pptI * (dXOffSet + point3.z));
              yy = (int)(Yslide + pptI * (dYOffSet + point3.y));
              point0.x = 0;
              point0.y = radius + Model.objM[n].cPt.y;
              point0.z = 0;
              point0 = Model.objM[n].RT.TransformCoord(point0);
              x5 = (int)(Xslide + pptI * (dXOffSet + point0.z));
              y5 = (int)(Yslide + pptI * (dYOffSet + point0.y));
              point1.x = radius;
              point1.y = 0 + Model.objM[n].cPt.y;
              point1.z = 0;
              point1 = Model.objM[n].RT.TransformCoord(point1);
              x6 = (int)(Xslide + pptI * (dXOffSet + point1.z));
              y6 = (int)(Yslide + pptI * (dYOffSet + point1.y));
              point2.x = 0;
              point2.y = -radius + Model.objM[n].cPt.y;
              point2.z = 0;
              point2 = Model.objM[n].RT.TransformCoord(point2);
              x7 = (int)(Xslide + pptI * (dXOffSet + point2.z));
              y7 = (int)(Yslide + pptI * (dYOffSet + point2.y));
              point3.x = -radius;
              point3.y = 0 + Model.objM[n].cPt.y;
              point3.z = 0;
              point3 = Model.objM[n].RT.TransformCoord(point3);
              x8 = (int)(Xslide + pptI * (dXOffSet + point3.z));
              y8 = (int)(Yslide + pptI * (dYOffSet + point3.y));
              if (n == selectedObjectNumber)
              {
                System.Drawing.Pen markingPen = new Pen(Color.Gray);
                System.Drawing.Brush fillBrush = Brushes.White;
                // The axis test uses RT alone. cPt.y plays no part, because the unit z vector is
                // built without the shift.
                ext3D pt;
                pt.x = 0;
                pt.y = 0;
                pt.z = 1;
                pt.inUse = true;
                pt = Model.objM[n].RT.TransformCoord(pt);
                // Same choice as for the full torus: corners when the ring faces the view, edge
                // midpoints otherwise.
                if (Math.Abs(pt.x) > 0.707)
                {
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x0, (viewHeight - y0));
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, cx, (viewHeight - cy));
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x, (viewHeight - y));
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, xx, (viewHeight - yy));
                }
                else
                {
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x5, (viewHeight - y5));
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x6, (viewHeight - y6));
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x7, (viewHeight - y7));
                  Draw_Primitives_3D_Marker(graphicsDrawing, markingPen, fillBrush, x8, (viewHeight - y8));
                }
                // Half-size handle length, as for the full torus.
                scale = (float)(0.5 * ElementPenWith * pptI * Model.objM[n].objSize);
                // The rotation pivot is the base point bPt without RT, as for the tube segment.
                centerX = (int)(Xslide + pptI * dXOffSet);
                centerY = (int)(Yslide + pptI * dYOffSet);
                rotVecX = centerX;
                rotVecY = centerY + (float)scale - 5;
                // The tip radius is 90 percent of radius minus radius2. Example: radius 10 and
                // radius2 3 give 6.3.
                float torusSegmentRad = (float)(0.9 * (Model.objM[n].primData.radius - Model.objM[n].primData.radius2));
                // Same angle rule as the tube segment: π/2 minus half the stored sweep angle.
                double alphaPosT = 0.5 * (Math.PI - Model.objM[n].primData.sweepAngle); 
                ext3D sweepCenterPt, sweepPt;
                sweepCenterPt.x = 0;
                sweepCenterPt.y = Model.objM[n].cPt.y;
                sweepCenterPt.z = Model.objM[n].primData.basisPt.z;
                sweepCenterPt.inUse = true;
                sweepCenterPt = Model.objM[n].RT.TransformCoord(sweepCenterPt);
                sweepCenterX = (int)(Xslide + pptI * (dXOffSet + sweepCenterPt.z));
                // The sweep centre is the local point (0, cPt.y, basisPt.z), the same rule the
                // tube segment uses.
                sweepCenterY = (int)(Yslide + pptI * (dYOffSet + sweepCenterPt.y));
                sweepPt.x = torusSegmentRad * Math.Cos(alphaPosT);
                sweepPt.y = Model.objM[n].cPt.y + torusSegmentRad * Math.Sin(alphaPosT);
                sweepPt.z = Model.objM[n].primData.basisPt.z;
                sweepPt.inUse = true;
                sweepPt = Model.objM[n].RT.TransformCoord(sweepPt);
                sweepX = (int)(Xslide + pptI * (dXOffSet + sweepPt.z));
                // Example: radius 10, radius2 3 and a sweepAngle of π/2 give alphaPosT π/4 and a
                // tip near (4.45, cPt.y + 4.45) before RT.
                sweepY = (int)(Yslide + pptI * (dYOffSet + sweepPt.y));
                // As for the tube segment: both handles at rest while idle, and only the handle of
                // the active operation while dragging.
                if ((Control.MouseButtons & MouseButtons.Left) == 0)
                {
                  Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                  Draw_Primitives_3D_SweepVec(graphicsDrawing, markingPen, fillBrush, sweepCenterX, (viewHeight - sweepCenterY), sweepX, (viewHeight - sweepY));
                }
                else
                {
                  if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                  {
                    rotVecX = (float)(centerX - (scale - 5) * Math.Cos(Model.actualPrimRotAng + 1.57079632679489661923));
                    rotVecY = (float)(centerY + (scale - 5) * Math.Sin(Model.actualPrimRotAng + 1.57079632679489661923));
                    Draw_Primitives_3D_RotVec(graphicsDrawing, markingPen, fillBrush, centerX, (viewHeight - centerY), rotVecX, (viewHeight - rotVecY));
                    point.X = (float)(rotVecX + 20);
                    point.Y = (float)(viewHeight - rotVecY - 8);
                    textAngle = 0;
                    RotatePoint.X = (float)(centerX);
                    RotatePoint.Y = (float)(viewHeight - centerY);
                    Model.actualPrimRotAng = (Math.PI / angle_per_snap) * Math.Round((angle_per_snap / Math.PI) * Model.actualPrimRotAng);
                    TestString = string.Format("{0:F1} °", 360 / (2 * Math.PI) * Model.actualPrimRotAng);
                    Draw_primitives_3D_DrawString(TestString, graphicsDrawing, Brushes.Black, point, (float)textAngle, RotatePoint);
                  }
                  else if (Model.activeOperation == activeEditOperation.SWEEP_OPERATIOIN)
                  {
                    // Recomputed from the live sweep angle. Snapping follows after the handle and
                    // guide are drawn.
                    torusSegmentRad = (float)(0.9 * (Model.objM[n].primData.radius - Model.objM[n].primData.radius2));
                    // Example: actualPrimSweepAng 0 gives alphaPosT π/2, so the tip lies on local
                    // +y from the sweep centre.
                    alphaPosT = 0.5 * (Math.PI - Model.actualPrimSweepAng); 
                    sweepPt.x = torusSegmentRad * Math.Cos(alphaPosT);
                    sweepPt.y = Model.objM[n].cPt.y + torusSegmentRad * Math.Sin(alphaPosT);
                    sweepPt.z = Model.objM[n].primData.basisPt.z;
                    sweepPt.inUse = true;
                    sweepPt = Model.objM[n].RT.TransformCoord(sweepPt);
                    sweepX = (int)(Xslide + pptI * (dXOffSet + sweepPt.z));
                    sweepY = (int)(Yslide + pptI * (dYOffSet + sweepPt.y));

                    Draw_Primitives_3D_SweepVec(graphicsDrawing, markingPen, fillBrush, sweepCenterX, (viewHeight - sweepCenterY), sweepX, (viewHeight - sweepY));
                    // Receives the tip with y in upward model pixels, the object index and the raw
                    // sweep angle.
                    Draw_primitives_3D_SweepTorusSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)sweepX, (int)sweepY, n, Model.actualPrimSweepAng);
                    point.X = (float)(sweepX + 20);
                    point.Y = (float)(viewHeight - sweepY - 8);
                    textAngle = 0;
                    RotatePoint.X = (float)(sweepCenterX);
                    RotatePoint.Y = (float)(viewHeight - sweepCenterY);
                    // Snapped and stored back into Model after drawing, as for the tube segment.
                    Model.actualPrimSweepAng = (Math.PI / angle_per_snap) * Math.Round((angle_per_snap / Math.PI) * Model.actualPrimSweepAng);
                    TestString = string.Format("{0:F1} °", 360 / (2 * Math.PI) * Model.actualPrimSweepAng);
                    Draw_primitives_3D_DrawString(TestString, graphicsDrawing, Brushes.Black, point, (float)textAngle, RotatePoint);
                  }
                }

                minAngleValue = -(180);
                angleValue = (+180);
                if ((Model.activeOperation == activeEditOperation.ROTATE_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  Draw_primitives_3D_RotScale(graphicsDrawing, markingPen, fillBrush, minAngleValue, angleValue, centerX, (viewHeight - centerY),scale);
                }
                if ((Model.activeOperation == activeEditOperation.SWEEP_OPERATIOIN) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  // Reassigned only for the scale, after the tip above has been placed. Once the
                  // 0.9 is divided out, the scale radius is pptI · radius, while the tip stays at
                  // 0.9 · (radius - radius2). Example: radius 10 and pptI 2 give a scale radius of
                  // 20.
                  torusSegmentRad = (float)(0.9 * (Model.objM[n].primData.radius));
                  Draw_primitives_3D_SweepScale(graphicsDrawing, markingPen, fillBrush, minAngleValue, angleValue, 0, (viewHeight - sweepCenterY), sweepCenterX, (float)pptI * torusSegmentRad / 0.9f, n, pptI);
                }
                if ((Model.activeOperation == activeEditOperation.STRETCH_OPERATION) && (Control.MouseButtons & MouseButtons.Left) != 0)
                {
                  // As for the full torus, a stretch is forced into SETPPTN mode with no direction
                  // vector, and the values remain in Model after this paint.
                  Model.dirVecActive = false;
                  // These assignments run in a different order from the full torus, but the result
                  // is the same: SETPPTN mode, no direction vector, and dirVecR marked in use.
                  Model.stretchDir = (int)stretchDirection.SETPPTN;
                  Model.dirVecR.inUse = true;
                  switch (Model.stretchDir)
                  {
                    case (int)stretchDirection.SETPPTN:
                      switch (Model.dirVecVertex)
                      {
                        case 1:
                          // Vertices 1–4 put the scale at the centre of the shifted square, and
                          // 5–8 put it on the edge midpoint itself.
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x0 + x)), (int)(0.5 * (y0 + y)), Model.stretchDir);
                          break;
                        case 2:
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (cx + xx)), (int)(0.5 * (cy + yy)), Model.stretchDir);
                          break;
                        case 3:
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (x + x0)), (int)(0.5 * (y + y0)), Model.stretchDir);
                          break;
                        case 4:
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(0.5 * (xx + cx)), (int)(0.5 * (yy + cy)), Model.stretchDir);
                          break;
                        case 5:
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (x5), (y5), Model.stretchDir);
                          break;
                        case 6:
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (x6), (y6), Model.stretchDir);
                          break;
                        case 7:
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (x7), (y7), Model.stretchDir);
                          break;
                        case 8:
                          Draw_primitives_3D_StretchScale(graphicsDrawing, markingPen, fillBrush, viewHeight, (x8), (y8), Model.stretchDir);
                          break;
                      }
                      break;
                  }
                  // A second pass over the forced SETPPTN value draws the guide after the scale.
                  switch (Model.stretchDir)
                  {
                    case (int)stretchDirection.SETPPTN:
                      switch (Model.dirVecVertex)
                      {
                        case 1:
                          // Corners 1–4 get the torus-segment guide, and edge midpoints 5–8 get
                          // the cross-section guide.
                          Draw_primitives_3D_StretchTorusSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x0), (int)(y0), Model.stretchDir);
                          break;
                        case 2:
                          Draw_primitives_3D_StretchTorusSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(cx), (int)(cy), Model.stretchDir);
                          break;
                        case 3:
                          Draw_primitives_3D_StretchTorusSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(x), (int)(y), Model.stretchDir);
                          break;
                        case 4:
                          Draw_primitives_3D_StretchTorusSegment(graphicsDrawing, markingPen, fillBrush, viewHeight, (int)(xx), (int)(yy), Model.stretchDir);
                          break;
                        case 5:
                          Draw_primitives_3D_StretchTorusCrosssection(graphicsDrawing, markingPen, fillBrush, viewHeight, (x5), (y5), Model.stretchDir);
                          break;
                        case 6:
                          Draw_primitives_3D_StretchTorusCrosssection(graphicsDrawing, markingPen, fillBrush, viewHeight, (x6), (y6), Model.stretchDir);
                          break;
                        case 7:
                          Draw_primitives_3D_StretchTorusCrosssection(graphicsDrawing, markingPen, fillBrush, viewHeight, (x7), (y7), Model.stretchDir);
                          break;
                        case 8:
                          Draw_primitives_3D_StretchTorusCrosssection(graphicsDrawing, markingPen, fillBrush, viewHeight, (x8), (y8), Model.stretchDir);
                          break;
                      }
                      break;
                  }
		
                }
              }
              break;
            // Any other primitive type is passed over here without drawing.
            default: break;
          }
        }
      }
    }
  }
}
