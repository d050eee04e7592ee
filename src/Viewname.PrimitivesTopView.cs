/*
 * Paints the top view of the model on every paint event. Each used, visible microbe object is
 * projected with world x across the screen and world z down, scaled by scaleFactor and shifted by
 * the view offset. Every case first works out the object's corner pixels by rotating local points
 * with RT and then adding bPt. The selected object then gets markers and handles on those corners.
 * Which handles appear depends on the live left-button state, Model.activeOperation,
 * Model.dirVecVertex and Model.stretchDir. Painting also writes to Model: it snaps
 * actualPrimRotAng and actualPrimSweepAng to the grid step, can reset Pref_Drawing_SnapOnGrad, and
 * forces stretch settings for torus types.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname : Form
    {
        /// <summary>
        /// Runs once per paint and redraws every object from scratch. Nothing is kept between
        /// paints except the Model fields it writes back. Objects are drawn in index order, so
        /// where two overlap the one with the higher index is painted over the other, including
        /// over the selected object's markers. All input comes from e.Graphics, Model and
        /// theViewData, and all output goes through the one Graphics object.
        /// </summary>
        private void Draw_Primitives_3D_TopView(object sender, PaintEventArgs e)
        {
            // The loop index doubles as the object index. The sweep helpers receive this index,
            // that is, the position in Model.objM rather than the object itself, so they can look
            // the object up again.
            int i;
            // Handle geometry shared by all primitive cases. x0 and y0 are the rotation centre in
            // pixels, u and v are the tip of the rotation handle, and r is its length. Each
            // selected-object block assigns all five before reading them, so no value from one
            // object is used for the next.
            float x0, y0, u, v, r;
            // x and y hold the current object's bPt.x and bPt.z, the two world axes this view
            // keeps. a and b are used only by the cuboid, where they hold the rotated corner's x
            // and z before bPt is added.
            double x, y, a, b;
            // These are assigned only inside the selected-object blocks, just before the first
            // marker is drawn. Every handle helper in a case therefore receives the gray pen and
            // white brush set in that same block.
            Pen markerPen; Brush markerBrush;
            // For the sphere this is the top-left corner of the bounding square. For every
            // box-like primitive it is vertex 1. Both come from the truncating int cast, so they
            // are whole pixels.
            int x1, y1;
            // The sphere's diameter in pixels, after the clamp to at least 1. The sphere's stretch
            // crosses use it as the side of the drawn square, so they stay on the square's corners
            // even when the clamp applies.
            int value;
            // Pixel corners of the inner box of tubes and tube segments. They are computed with
            // radius2 instead of radius. xIn1 to xIn8 correspond to vertex numbers 9 to 16 in the
            // stretch switches.
            int xIn1, yIn1, xIn2, yIn2, xIn3, yIn3, xIn4, yIn4, xIn5, yIn5, xIn6, yIn6, xIn7, yIn7, xIn8, yIn8;
            // Start (x3, y3) and tip (x4, y4) of the sweep handle for tube and torus segments.
            // They are floats, but every value they receive has already been truncated to a whole
            // pixel by an int cast.
            float x3, y3, x4, y4;
            // The view offsets from theViewData. Each projection adds scaleFactor, a double, to
            // these, so the sum is computed in double and only the final cast truncates it to int.
            long x_Offset, y_Offset;
            // alpha is the sweep handle's start angle in radians. a1 is the label rotation passed
            // to the string helper, set to 0 before every label. radius is the current object's
            // sphere, cone, tube or torus radius, reassigned by each case before use.
            double alpha, a1, radius;
            // scaleFactor converts model units to pixels. alpha_Pref_Drawing_SnapOnGrad is the
            // number of snap steps in a half turn. Both are computed once per paint and used
            // unchanged by every object and every angle snap in the loop.
            double scaleFactor, alpha_Pref_Drawing_SnapOnGrad;
            float distanceMarker3D;
            // Rectangle is a value type, so this is a copy of the form's bounds. Moving its X and
            // Y below changes only the clip region and does not move the form.
            Rectangle rectangle;
            // All three pens are created anew on every paint. blackPen is the default outline
            // colour, and repeat placements also fall back to it when objM[0] is in mode 32.
            Pen blackPen = new Pen(Color.Black);
            // repeatPen and magentaPen have the same colour but are separate objects. Repeat
            // placements and selected objects therefore look the same on screen. Giving either
            // group its own colour needs only a change to this line or the next.
            Pen repeatPen = new Pen(Color.Magenta);
            Pen magentaPen = new Pen(Color.Magenta);
            // Label text for the rotation or sweep angle. Every call to the string helper is
            // preceded, in the same branch, by a string.Format that sets this value, so each label
            // shows the angle formatted in its own branch.
            string description_actualRotAng = "";
            // The label anchor. The rotate and sweep branches set it to 20 px right of and 8 px
            // above the handle tip before drawing the label.
            PointF actualRotPoint = default(PointF);
            // Centre handed to the string helper together with a1. The rotate branches set it to
            // the rotation centre, and the sweep branches set it to the sweep handle's start.
            PointF angularCenterPixel = default(PointF);
            // paintGraphics and e.Graphics are the same object. The clip set through e.Graphics
            // below therefore applies to everything drawn through paintGraphics, including every
            // helper call that receives it.
            Graphics paintGraphics = e.Graphics;
            // Set before the first draw call, so lines, ellipses, markers and handles drawn in
            // this paint are antialiased unless a helper changes the mode itself.
            paintGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; /* f∏r optimales Zeichnen */

            /* ClippingAera muﬂ ver‰ndert werden, so daﬂ die Hohleiste nicht ‹berschrieben wird */
            rectangle = this.Bounds;
            // Only X and Y are moved to 20. Width and Height keep the form's size, so the region
            // starts 20 px in from the left and top and runs past the right and bottom. That
            // overhang is cut by the control surface anyway. The 20 px strips are what protect the
            // ruler mentioned above.
            rectangle.X = 20;
            rectangle.Y = 20;
            // SetClip with a Rectangle replaces any earlier clip region rather than intersecting
            // with it. This rectangle alone therefore bounds all drawing in this paint. Pixels
            // whose x or y is below 20, such as a projected corner at a negative coordinate, are
            // not drawn.
            e.Graphics.SetClip(rectangle);

            // The form's full height, handed to every stretch helper. It is read once per paint,
            // so a resize is picked up on the next paint.
            int Hoehepanel = this.Bounds.Height;

            // Scratch points for the box corners. Single fields of these locals are assigned
            // before any whole assignment, which C# allows only for a value type, so ext3D is a
            // struct. Each case fills x, y and z itself before calling TransformCoord.
            ext3D temp3D1, temp3D2, temp3D3, temp3D4;

            // Gives x and y a value before the loop. Every primitive case overwrites both with
            // bPt.x and bPt.z before reading them.
            x = y = 0;

            // Only a starting value. The colour test at the top of each loop pass either assigns
            // penSave or skips the object, so the pen used for drawing always comes from that
            // test.
            Pen penSave = blackPen;
            // The rotation handle's radius is 1.5 × objSize, converted to pixels. For example,
            // objSize 4 at scaleFactor 8 gives r = 48 px. The torus types halve this again to 0.75
            // × objSize.
            distanceMarker3D = 1.5f;
            // The view origin in pixels. The x offset comes from x0 and the vertical screen offset
            // comes from z0, because the top view shows world x across and world z down.
            x_Offset = theViewData.x0;
            y_Offset = theViewData.z0;
            // Pixels per model unit. For example, scale 2, ppi 96 and inch 24 give 8 px per unit.
            // Every world length in this method is multiplied by this factor before the offset is
            // added.
            scaleFactor = theViewData.scale * Model.ppi / Model.inch;
            // Handles and markers appear only for the object whose index equals this value. This
            // is separate from objM[i].selected, which only picks the magenta pen. An object can
            // therefore be magenta without handles, or the reverse.
            int selectedObj = Model.selectedObj;

            // With grid snapping off, the step is forced to 1°, so angles still snap to whole
            // degrees rather than staying free. This writes into Model, so the user's step is
            // replaced until it is set again elsewhere.
            if (!Model.modelParam.snapGrid) Model.Pref_Drawing_SnapOnGrad = 1f;
            // Guards the division on the next line. A step of 0 would make alpha infinite, and the
            // snap formula would then produce NaN for the stored angle.
            if (Model.Pref_Drawing_SnapOnGrad == 0) Model.Pref_Drawing_SnapOnGrad = 1;
            // Pref_Drawing_SnapOnGrad is floating point (1f is assigned to it), so the division is
            // not truncated: a step of 7 gives 25.714…. alpha is the number of snap steps in 180°.
            // With a step of 15, alpha is 12 and one step is π/12 rad.
            alpha_Pref_Drawing_SnapOnGrad = 180 / Model.Pref_Drawing_SnapOnGrad;

            // Walks entries 1 up to and including lastMicrobe. Entry 0 is not an object here but
            // the source of the global display mode.
            for (i = 1; i <= Model.lastMicrobe; ++i)
            {
                /* Die verfeinerten Gleitkommakoordinaten werden in das Pixelformat gerundet und als Integer deklariert */

                if (Model.objM[i].selected)
                    penSave = magentaPen;
                else if (Model.objM[i].displayMode == (int)Mode.DISPLAY_MODE_MAGENTA) /* zweite Rapportstellung an- oder abgeschaltet */
                {
                    // A repeat placement (displayMode 31) is drawn in magenta normally and in
                    // black when objM[0] is in mode 32. Entry 0 holds this view-wide mode and is
                    // never drawn itself, since the loop starts at 1.
                    if (Model.objM[0].displayMode == (int)Mode.DISPLAY_MODE_BLANK) penSave = blackPen;
                    else penSave = repeatPen;
                }
                else
                {
                    // In mode 32, objects that are neither selected nor repeat placements are
                    // skipped. This happens before the inUse and visible test. Every branch either
                    // sets penSave or skips, so no colour carries over from the previous object.
                    if (Model.objM[0].displayMode == (int)Mode.DISPLAY_MODE_BLANK)
                        continue;
                    else
                        penSave = blackPen;
                }

                // Unused slots and hidden objects are passed over without markers or handles, even
                // if their index equals selectedObj.
                if (Model.objM[i].inUse && Model.objM[i].visible)
                {
                    // Only objects of type MICROBE produce output. Any other objType falls out of
                    // the switch and draws nothing.
                    switch (Model.objM[i].objType)
                    {
                        // Only microbe objects reach the primitive switch. The primitive type then
                        // decides which corner layout is computed and which stretch helpers are
                        // used.
                        case objectType.MICROBE:
                            // Every case below reads bPt into x and y first and then builds its
                            // own corners, so no case depends on values from another. Labels that
                            // share a section, such as the two torus segment types, run the same
                            // code.
                            switch (Model.objM[i].primType)
                            {
                                // These primitive types draw nothing in the top view. Their break
                                // leaves them without outline, markers or handles.
                                case primitiveType.PRISM:
                                case primitiveType.PRISM_QUAD_STRIP:
                                case primitiveType.TWIST:
                                case primitiveType.CYLINDER_BEVELLED:
                                    break;
                                // The sphere's circle is drawn on every paint, selected or not.
                                // When the sphere is selected it also gets five markers and
                                // stretch handles, but no rotation handle, because rotating does
                                // not change a sphere's outline.
                                case primitiveType.SPHERE:
                                    // A sphere's outline does not depend on rotation, so RT is not
                                    // applied. The centre bPt is projected directly.
                                    x = Model.objM[i].bPt.x; y = Model.objM[i].bPt.z;
                                    // objSize serves as the sphere's radius. This one radius sets
                                    // the square's corner, the diameter and the marker positions
                                    // below, so a change to it moves all three together.
                                    radius = (float)Model.objM[i].objSize;
                                    // Left edge of the bounding square, one radius left of the
                                    // centre. For example, centre x −13, radius 1, scaleFactor 8
                                    // and offset 100 give 100 + 8 × (−14) = −12. That lies inside
                                    // the clipped strip, so the circle's left part is hidden.
                                    x1 = (int)(x_Offset + scaleFactor * (x - radius));
                                    // Top edge of the bounding square. The view maps world z to
                                    // the vertical axis, so bPt.z minus the radius gives the
                                    // topmost pixel row of the circle.
                                    y1 = (int)(y_Offset + scaleFactor * (y - radius));
                                    // The diameter in pixels. It is clamped to at least 1 so that
                                    // DrawEllipse never receives a zero or negative size when the
                                    // sphere is tiny or the zoom is low. For example, radius 0.05
                                    // at scaleFactor 8 gives 0.8, which becomes 0 and is then
                                    // clamped to 1.
                                    value = (int)(2 * scaleFactor * radius);
                                    /* FˆrdereCoordinaten in Pixellogik umsetzen, transformation von page-based zu content-based */
                                    if (value < 1) value = 1;
                                    // x1 and y1 are the top-left corner of the bounding square, so
                                    // equal width and height give a circle. For example, centre
                                    // (10, 5), radius 2, scaleFactor 8 and offset (100, 50) give
                                    // x1 = 164, y1 = 74 and a diameter of 32 px.
                                    paintGraphics.DrawEllipse(penSave, x1, y1, value, value);

                                    // Markers and handles appear only for the object at index
                                    // Model.selectedObj. The pen colour chosen above plays no part
                                    // in this test.
                                    if (i == selectedObj)
                                    {
                                        // A gray pen is created each time the selected sphere is
                                        // painted. The white brush is the shared system brush, so
                                        // every marker is filled the same.
                                        markerPen = new Pen(Color.Gray); markerBrush = Brushes.White;
                                        // Five markers: the centre, then the four corners of the
                                        // bounding square. The centre is recomputed from
                                        // scaleFactor × radius rather than from value, so after
                                        // the clamp to 1 it can sit off the square's middle by a
                                        // pixel.
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, (int)(x1 + scaleFactor * radius), (int)(y1 + scaleFactor * radius));
                                        // The four corner markers add the unclamped 2 ×
                                        // scaleFactor × radius to x1 and y1. For example, radius
                                        // 0.05 at scaleFactor 8 adds 0.8, which truncates to 0, so
                                        // all four markers collapse onto (x1, y1) together with
                                        // the circle's clamped square.
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x1, y1);
                                        // Top-right corner. Its y is y1 itself, so it sits on the
                                        // same row as the top-left marker whatever the radius.
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, (int)(x1 + 2 * scaleFactor * radius), y1);
                                        // Bottom-left corner, one unclamped diameter below (x1,
                                        // y1).
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x1, (int)(y1 + 2 * scaleFactor * radius));
                                        // Bottom-right corner, one unclamped diameter right of and
                                        // below (x1, y1). With radius 2 and scaleFactor 8 that is
                                        // 32 px along each axis.
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, (int)(x1 + 2 * scaleFactor * radius), (int)(y1 + 2 * scaleFactor * radius));

                                        /* drei Kontrollvektoren zeichnen */
                                        if (Model.activeOperation == activeEditOperation.STRETCH_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                            if (Model.dirVecActive)
                                            {
                                                // The top view collapses the upper and lower
                                                // corners, so each square corner serves two vertex
                                                // numbers. 1 and 4 map to the bottom-right, 2 and 3
                                                // to the bottom-left, 5 and 8 to the top-left, and 6
                                                // and 7 to the top-right. value is the clamped
                                                // diameter, so the crosses sit on the drawn square.
                                                // Numbers outside 1–8 draw no cross.
                                                switch (Model.dirVecVertex)
                                                {
                                                    // Vertices 1 and 4 anchor at the bottom-right of the
                                                    // drawn square, (x1 + value, y1 + value). With x1 =
                                                    // 164, y1 = 74 and value = 32, the cross is drawn at
                                                    // (196, 106).
                                                    case 1: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(x1 + value), (int)(y1 + value), Model.dirVecVertex); break;
                                                    // Vertices 2 and 3 anchor at the bottom-left, (x1,
                                                    // y1 + value). With the same numbers this is (164,
                                                    // 106).
                                                    case 2: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)x1, (int)(y1 + value), Model.dirVecVertex); break;
                                                    case 3: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)x1, (int)(y1 + value), Model.dirVecVertex); break;
                                                    case 4: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(x1 + value), (int)(y1 + value), Model.dirVecVertex); break;
                                                    // Vertices 5 and 8 anchor at the square's origin,
                                                    // (164, 74) in the example, the same point as the
                                                    // top-left marker.
                                                    case 5: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)x1, (int)y1, Model.dirVecVertex); break;
                                                    // Vertices 6 and 7 anchor at the top-right, (x1 +
                                                    // value, y1), which is (196, 74) in the example.
                                                    case 6: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(x1 + value), (int)y1, Model.dirVecVertex); break;
                                                    case 7: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(x1 + value), (int)y1, Model.dirVecVertex); break;
                                                    case 8: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)x1, (int)y1, Model.dirVecVertex); break;
                                                }
                                            }
                                            else
                                            {
                                                // Without a direction vector, both the scale and the
                                                // sphere stretch outline are centred on the middle
                                                // of the circle, whichever corner was picked.
                                                Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(x1 + 0.5 * value), (int)(y1 + 0.5 * value), Model.stretchDir);
                                                // The scale is centred with 0.5 × value and the
                                                // sphere outline with scaleFactor × radius. These
                                                // agree when no clamp applies: radius 2 at
                                                // scaleFactor 8 gives 16 for both. With radius 0.05,
                                                // value is 1 and 0.5 truncates away, and 0.4
                                                // truncates away as well, so both fall on (x1, y1).
                                                Draw_primitives_3D_StretchSphere(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(x1 + scaleFactor * radius), (int)(y1 + scaleFactor * radius), Model.stretchDir);
                                            }
                                    }
                                    // Leaves the sphere case without touching the box corner
                                    // variables. Those are used only by the box-like primitives
                                    // below.
                                    break;
                                // The cuboid's eight corners come from two faces, s1 and s2, with
                                // four points each in primData.surface. The points are stored in
                                // the object's local frame, so the drawn box follows any rotation
                                // in RT without extra code.
                                case primitiveType.CUBOID:
                                    // bPt.x and bPt.z give the world position that each rotated
                                    // corner is moved by. bPt.y has no effect on this view.
                                    x = Model.objM[i].bPt.x; y = Model.objM[i].bPt.z;

                                    // Each corner is rotated by RT in the object's own frame and
                                    // only then moved by bPt. Swapping the order would rotate the
                                    // position as well. The top view keeps world x and z and drops
                                    // y.
                                    temp3D3 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt1);
                                    // Only the rotated x and z are kept. The rotated y is depth
                                    // along the viewing direction, so a cuboid turned about world
                                    // y changes shape on screen, while a shift along world y does
                                    // not.
                                    a = temp3D3.x; b = temp3D3.z;
                                    // Projection used throughout: pixel = offset + scaleFactor ×
                                    // world coordinate. The (int) cast truncates toward zero
                                    // instead of rounding. For example, with offset 100,
                                    // scaleFactor 8 and world x 12.35: 100 + 98.8 = 198.8 becomes
                                    // 198. An offset of 0 and a world value of −0.1 give −0.8,
                                    // which becomes 0.
                                    x1 = (int)(x_Offset + scaleFactor * (x + a));
                                    // The same projection as the sphere uses, applied to the
                                    // rotated corner. x1, y1 is therefore face s1's first point,
                                    // vertex 1 for markers and stretch handles.
                                    y1 = (int)(y_Offset + scaleFactor * (y + b));

                                    // s1.pt2 becomes vertex 2. Each corner repeats the
                                    // transform-then-project pair into its own variables, so later
                                    // code can read the eight corners in any order.
                                    temp3D3 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt2);
                                    a = temp3D3.x; b = temp3D3.z;
                                    int x2n = (int)(x_Offset + scaleFactor * (x + a));
                                    // Declares the corner variables that the cylinder, cone and
                                    // tube cases reuse. Each case assigns all eight before reading
                                    // any of them.
                                    int y2n = (int)(y_Offset + scaleFactor * (y + b));

                                    temp3D3 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt3);
                                    a = temp3D3.x; b = temp3D3.z;
                                    // s1.pt3 becomes vertex 3. It lies diagonally opposite vertex
                                    // 1 on face s1 only if the face lists its points in order
                                    // around the edge. The closed outline below assumes that
                                    // order.
                                    int x3n = (int)(x_Offset + scaleFactor * (x + a));
                                    int y3n = (int)(y_Offset + scaleFactor * (y + b));

                                    temp3D3 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt4);
                                    a = temp3D3.x; b = temp3D3.z;
                                    // s1.pt4 becomes vertex 4, which completes face s1.
                                    int x4n = (int)(x_Offset + scaleFactor * (x + a));
                                    int y4n = (int)(y_Offset + scaleFactor * (y + b));

                                    temp3D3 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt1);
                                    a = temp3D3.x; b = temp3D3.z;
                                    // Face s2 starts here. Its pt1 becomes vertex 5, which the
                                    // connecting edges below join to s1.pt2, vertex 2.
                                    int x5 = (int)(x_Offset + scaleFactor * (x + a));
                                    int y5 = (int)(y_Offset + scaleFactor * (y + b));

                                    temp3D3 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt2);
                                    a = temp3D3.x; b = temp3D3.z;
                                    // s2.pt2 becomes vertex 6, the corner joined to vertex 1 by a
                                    // connecting edge.
                                    int x6n = (int)(x_Offset + scaleFactor * (x + a));
                                    int y6n = (int)(y_Offset + scaleFactor * (y + b));

                                    temp3D3 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt3);
                                    a = temp3D3.x; b = temp3D3.z;
                                    // s2.pt3 becomes vertex 7, joined to vertex 4.
                                    int x7n = (int)(x_Offset + scaleFactor * (x + a));
                                    int y7n = (int)(y_Offset + scaleFactor * (y + b));

                                    temp3D3 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt4);
                                    a = temp3D3.x; b = temp3D3.z;
                                    // s2.pt4 becomes vertex 8, joined to vertex 3. With these four
                                    // pairings, each vertex number names a fixed corner of the box
                                    // for the stretch switches.
                                    int x8 = (int)(x_Offset + scaleFactor * (x + a));
                                    int y8 = (int)(y_Offset + scaleFactor * (y + b));

                                    // Face s1 is drawn as a closed four-sided outline, pt1 to pt2
                                    // to pt3 to pt4 and back to pt1, in the pen chosen by the
                                    // colour test.
                                    paintGraphics.DrawLine(penSave, x1, y1, x2n, y2n);
                                    paintGraphics.DrawLine(penSave, x2n, y2n, x3n, y3n);
                                    paintGraphics.DrawLine(penSave, x3n, y3n, x4n, y4n);
                                    paintGraphics.DrawLine(penSave, x4n, y4n, x1, y1);

                                    // Face s2 is drawn in its own point order, pt1 to pt4 and back
                                    // to pt1. Its pairing with face s1 is handled by the
                                    // connecting edges, not by this order.
                                    paintGraphics.DrawLine(penSave, x5, y5, x6n, y6n);
                                    paintGraphics.DrawLine(penSave, x6n, y6n, x7n, y7n);
                                    paintGraphics.DrawLine(penSave, x7n, y7n, x8, y8);
                                    paintGraphics.DrawLine(penSave, x8, y8, x5, y5);

                                    // The connecting edges pair s1.pt1 with s2.pt2, pt2 with pt1,
                                    // pt3 with pt4 and pt4 with pt3. The two faces therefore list
                                    // their points in opposite order. If the point order of either
                                    // face changes, these four lines must change with it, or the
                                    // edges will cross the box.
                                    paintGraphics.DrawLine(penSave, x1, y1, x6n, y6n);
                                    paintGraphics.DrawLine(penSave, x2n, y2n, x5, y5);
                                    paintGraphics.DrawLine(penSave, x3n, y3n, x8, y8);
                                    paintGraphics.DrawLine(penSave, x4n, y4n, x7n, y7n);

                                    /* Marker zeichnen */
                                    if (i == selectedObj)
                                    {
                                        // A gray marker pen is created for each selected object on
                                        // every paint.
                                        markerPen = new Pen(Color.Gray); markerBrush = Brushes.White;
                                        // Corner markers in vertex order 1 to 8, where 5 to 8 are
                                        // face s2's pt1 to pt4. The stretch switches below use the
                                        // same numbering, so a marker and its stretch handle
                                        // always land on the same pixel.
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x1, y1);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x2n, y2n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x3n, y3n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x4n, y4n);

                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x5, y5);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x6n, y6n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x7n, y7n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x8, y8);

                                        /* Rotationsvektor zeichnen */
                                        r = (float)(distanceMarker3D * scaleFactor * Model.objM[i].objSize);
                                        // The eight corners are ints, so the sum is divided as an
                                        // int and truncated before it is stored in the float. For
                                        // example, a sum of 1283 gives 160, not 160.375. The
                                        // rotation handle and the scale are centred on this
                                        // truncated point.
                                        x0 = (x1 + x2n + x3n + x4n + x5 + x6n + x7n + x8) / 8; y0 = (y1 + y2n + y3n + y4n + y5 + y6n + y7n + y8) / 8;
                                        // u, v is the resting tip, straight above the centre at r
                                        // + 5. For example, y0 = 120 and r = 48 give v = 67. That
                                        // is 10 px farther out than the tip at 77 that the
                                        // rotating branch draws for an angle of 0.
                                        u = x0; v = y0 - r - 5;

                                        // Control.MouseButtons reports the button state at the
                                        // moment of painting, not the state of an event. With the
                                        // left button up, the handle is drawn straight up at r + 5
                                        // above the centre. With it down, the handle moves only
                                        // when rotating.
                                        if ((Control.MouseButtons & MouseButtons.Left) == 0)
                                        {
                                            // With the button up, the handle points straight up
                                            // whatever actualPrimRotAng holds. The stored rotation
                                            // is therefore visible on the handle only while a
                                            // rotation is being dragged.
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                        }
                                        else if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                                        {
                                            // Places the tip of the rotation handle at distance r
                                            // − 5 and angle actualPrimRotAng + π/2. This works out
                                            // to u = x0 + (r − 5)·sin θ and v = y0 − (r − 5)·cos
                                            // θ. Screen y grows downward, so a positive angle
                                            // turns the handle clockwise on screen. For example,
                                            // with x0 = 160, y0 = 120 and r = 48: θ = 0 gives
                                            // (160, 77), straight up, and θ = π/2 gives (203,
                                            // 120), to the right. If r is below 5 px, r − 5 is
                                            // negative and the tip lands on the opposite side of
                                            // the centre.
                                            u = (float)(x0 - (r - 5) * Math.Cos(Model.actualPrimRotAng + Math.PI / 2));
                                            v = (float)(y0 - (r - 5) * Math.Sin(Model.actualPrimRotAng + Math.PI / 2));
                                            // The handle is drawn with the angle as it stands
                                            // before the snap at the following step, so its
                                            // position can differ from the snapped value in the
                                            // label. The snap must stay after the label point is
                                            // taken from u and v, because the label rides on the
                                            // tip.
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                            // The label anchor follows the unsnapped tip, 20 px
                                            // right and 8 px up. For example, a tip at (203, 120)
                                            // puts the label at (223, 112).
                                            actualRotPoint.X = (float)(u + 20);
                                            actualRotPoint.Y = (float)(v - 8);
                                            a1 = 0;
                                            // The angular centre is the handle's centre, the same
                                            // point RotScale is drawn around below.
                                            angularCenterPixel.X = (float)x0; angularCenterPixel.Y = (float)y0;

                                            // Snaps the rotation angle to the grid step. The step
                                            // is π / alpha_Pref_Drawing_SnapOnGrad radians, which
                                            // is Pref_Drawing_SnapOnGrad degrees. For example,
                                            // with a step of 15: alpha = 12, an angle of 0.5 rad
                                            // gives 12 / π × 0.5 = 1.9099, which rounds to 2, and
                                            // 2 × π / 12 = 0.5236 rad, shown as "30.0 °". With the
                                            // grid off the step is 1°, so 0.5 rad (28.65°) becomes
                                            // 29°. Math.Round rounds halves to even, so 6.5 steps
                                            // become 6 and 7.5 steps become 8. The result is
                                            // written back into Model, which means each paint with
                                            // the left button held moves the stored angle onto the
                                            // grid.
                                            Model.actualPrimRotAng = Math.PI / alpha_Pref_Drawing_SnapOnGrad * Math.Round(alpha_Pref_Drawing_SnapOnGrad / Math.PI * Model.actualPrimRotAng);
                                            // The snapped radians are converted to degrees with
                                            // one decimal, using the current culture's decimal
                                            // separator. For example, 0.5236 rad gives "30.0 °".
                                            description_actualRotAng = string.Format("{0:F1} °", 180 / Math.PI * Model.actualPrimRotAng);

                                            // The label sits 20 px right of and 8 px above the
                                            // handle tip. a1 = 0 means no rotation around
                                            // angularCenterPixel.
                                            Draw_primitives_3D_DrawString(description_actualRotAng, paintGraphics, Brushes.Black, actualRotPoint, (float)a1, angularCenterPixel);
                                        }

                                        // The rotation scale covers a full circle, from −180° to
                                        // 180°, centred on the handle's centre with radius r.
                                        int start_alpha_StartMarker = -180;
                                        int end_alpha_StartMarker = 180;

                                        // This is the same condition as the rotating branch above.
                                        // While the button is held in any other operation, neither
                                        // the rotation handle nor the scale is drawn, so the
                                        // handle disappears during a stretch.
                                        if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                            Draw_primitives_3D_RotScale(paintGraphics, markerPen, markerBrush, start_alpha_StartMarker, end_alpha_StartMarker, x0, y0, r);

                                        // Stretch handles are drawn only while the left button is
                                        // held in stretch mode. A dirVecVertex outside 1–8 matches
                                        // no case and draws nothing.
                                        if (Model.activeOperation == activeEditOperation.STRETCH_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                        {
                                            // dirVecActive chooses between the axis cross on the
                                            // grabbed corner and the scale-plus-outline pair
                                            // below. The if and else make the two mutually
                                            // exclusive within one paint.
                                            if (Model.dirVecActive)
                                                switch (Model.dirVecVertex)
                                                {
                                                    // Each case uses the projected corner with the same
                                                    // number as its marker above, so the cross appears
                                                    // on the corner that was grabbed.
                                                    case 1: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.dirVecVertex); break;
                                                    case 2: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.dirVecVertex); break;
                                                    case 3: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.dirVecVertex); break;
                                                    case 4: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.dirVecVertex); break;
                                                    case 5: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.dirVecVertex); break;
                                                    case 6: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.dirVecVertex); break;
                                                    case 7: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.dirVecVertex); break;
                                                    case 8: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.dirVecVertex); break;
                                                }
                                            else
                                            {
                                                switch (Model.dirVecVertex)
                                                {
                                                    // The scale is drawn first and the cuboid outline
                                                    // afterwards, both anchored on the chosen corner, so
                                                    // the outline is painted over the scale.
                                                    case 1: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.stretchDir); break;
                                                    case 2: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.stretchDir); break;
                                                    case 3: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.stretchDir); break;
                                                    case 4: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.stretchDir); break;
                                                    case 5: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                    case 6: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                    case 7: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                    case 8: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                }
                                                switch (Model.dirVecVertex)
                                                {
                                                    // StretchCuboid receives the chosen corner's pixel,
                                                    // the form height and stretchDir, but no object
                                                    // index. The anchor is the corner itself for every
                                                    // stretchDir, unlike the cylinder, which moves its
                                                    // scale to the cap centre for stretchDir 0.
                                                    case 1: Draw_primitives_3D_StretchCuboid(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.stretchDir); break;
                                                    case 2: Draw_primitives_3D_StretchCuboid(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.stretchDir); break;
                                                    case 3: Draw_primitives_3D_StretchCuboid(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.stretchDir); break;
                                                    case 4: Draw_primitives_3D_StretchCuboid(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.stretchDir); break;
                                                    case 5: Draw_primitives_3D_StretchCuboid(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                    case 6: Draw_primitives_3D_StretchCuboid(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                    case 7: Draw_primitives_3D_StretchCuboid(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                    case 8: Draw_primitives_3D_StretchCuboid(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                }
                                            }
                                        }
                                    }
                                    // Ends the cuboid case. The corner variables keep their
                                    // values, but every following case assigns all eight before
                                    // reading any of them.
                                    break;
                                // The cylinder's box is built from primData alone: radius1 sets
                                // the half width, and topPt.z and basisPt.z set the two caps. It
                                // is then rotated and moved like the cuboid.
                                case primitiveType.CYLINDER:
                                    x = Model.objM[i].bPt.x; y = Model.objM[i].bPt.z;

                                    // radius1 is declared inside this case, but like every local
                                    // in a switch block its scope is the whole switch. No other
                                    // case reads it.
                                    double radius1 = Model.objM[i].primData.radius;
                                    // All four temporaries are marked in use before their
                                    // coordinates are filled. The later lines overwrite only x, y
                                    // and z, so this flag carries through every corner below.
                                    temp3D1.inUse = temp3D2.inUse = temp3D3.inUse = temp3D4.inUse = true;
                                    // The cylinder's bounding box is the square ±radius in local x
                                    // and y, at the local z of topPt for corners 1–4 and of
                                    // basisPt for corners 5–8. It is rotated by RT and then moved
                                    // by bPt like the cuboid.
                                    temp3D1.x = radius1; temp3D1.y = radius1; temp3D1.z = Model.objM[i].primData.topPt.z;
                                    // The corner is rotated in place by assigning the result back
                                    // to the same temporary. The projection on the next line reads
                                    // the rotated x and z.
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    // Example with RT as the identity: radius1 2, topPt.z 3, bPt
                                    // (10, 0, 5), offset (100, 50) and scaleFactor 8. Local (2, 2,
                                    // 3) projects to x1 = 100 + 8 × 12 = 196 and y1 = 50 + 8 × 8 =
                                    // 114.
                                    x1 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); y1 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));

                                    temp3D2.x = -radius1; temp3D2.y = radius1; temp3D2.z = Model.objM[i].primData.topPt.z;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    // Corner 2 mirrors corner 1 across local x. With RT as the
                                    // identity, local y is dropped by this view, so corners 1 and
                                    // 4 fall on the same pixel, and so do 2 and 3. That is the
                                    // same pairing the sphere uses for its crosses.
                                    x2n = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); y2n = (int)(y_Offset + scaleFactor * (y + temp3D2.z));

                                    temp3D3.x = -radius1; temp3D3.y = -radius1; temp3D3.z = Model.objM[i].primData.topPt.z;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    x3n = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); y3n = (int)(y_Offset + scaleFactor * (y + temp3D3.z));

                                    temp3D4.x = radius1; temp3D4.y = -radius1; temp3D4.z = Model.objM[i].primData.topPt.z;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    // The top cap is now complete. Corners 1 to 4 run around the
                                    // square as (+r, +r), (−r, +r), (−r, −r), (+r, −r) at topPt.z.
                                    x4n = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); y4n = (int)(y_Offset + scaleFactor * (y + temp3D4.z));

                                    // The base corners are listed in a different order from the
                                    // top ones, and each base corner lies under a top corner: 5
                                    // under 2, 6 under 1, 7 under 4 and 8 under 3. This is the
                                    // same pairing as the cuboid's connecting edges, so vertex
                                    // numbers 1–8 mean the same corner across the box-like
                                    // primitives. The stretch midpoint pairs below (1–3, 2–4, 5–7,
                                    // 6–8) also rely on this order.
                                    temp3D1.x = -radius1; temp3D1.y = radius1; temp3D1.z = Model.objM[i].primData.basisPt.z;
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    // Corner 5 is (−r, +r) at base height. With the numbers above
                                    // and basisPt.z 0, x5 = 100 + 8 × 8 = 164 and y5 = 50 + 8 × 5
                                    // = 90. The top cap at 114 is therefore drawn lower on screen,
                                    // because screen y grows with z.
                                    x5 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); y5 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));

                                    temp3D2.x = radius1; temp3D2.y = radius1; temp3D2.z = Model.objM[i].primData.basisPt.z;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    x6n = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); y6n = (int)(y_Offset + scaleFactor * (y + temp3D2.z));

                                    temp3D3.x = radius1; temp3D3.y = -radius1; temp3D3.z = Model.objM[i].primData.basisPt.z;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    x7n = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); y7n = (int)(y_Offset + scaleFactor * (y + temp3D3.z));

                                    temp3D4.x = -radius1; temp3D4.y = -radius1; temp3D4.z = Model.objM[i].primData.basisPt.z;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    x8 = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); y8 = (int)(y_Offset + scaleFactor * (y + temp3D4.z));

                                    /* Marker zeichnen */
                                    if (i == selectedObj)
                                    {
                                        // Markers for the eight box corners, in vertex order. They
                                        // are the only marks the top view makes for a cylinder, so
                                        // they show its projected box.
                                        markerPen = new Pen(Color.Gray); markerBrush = Brushes.White;
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x1, y1);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x2n, y2n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x3n, y3n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x4n, y4n);

                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x5, y5);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x6n, y6n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x7n, y7n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x8, y8);

                                        /* Rotationsvektor zeichnen */
                                        r = (float)(distanceMarker3D * scaleFactor * Model.objM[i].objSize);
                                        // The average of the eight corners, truncated by integer
                                        // division. In the identity example the x values are four
                                        // of 196 and four of 164, a sum of 1440, giving 180. The y
                                        // values are four of 114 and four of 90, giving 102, the
                                        // projection of the axis midpoint.
                                        x0 = (x1 + x2n + x3n + x4n + x5 + x6n + x7n + x8) / 8; y0 = (y1 + y2n + y3n + y4n + y5 + y6n + y7n + y8) / 8;
                                        u = x0; v = y0 - r - 5;

                                        // The handle logic matches the cuboid's. The handle is
                                        // upright at rest, follows actualPrimRotAng while
                                        // rotating, and is absent while any other drag is in
                                        // progress.
                                        if ((Control.MouseButtons & MouseButtons.Left) == 0)
                                        {
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                        }
                                        else if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                                        {
                                            // Example with the centre above: x0 = 180, y0 = 102, r
                                            // = 48 (objSize 4 at scaleFactor 8) and an angle of π.
                                            // The tip is u = 180, v = 102 + 43 = 145, straight
                                            // below the centre.
                                            u = (float)(x0 - (r - 5) * Math.Cos(Model.actualPrimRotAng + Math.PI / 2));
                                            v = (float)(y0 - (r - 5) * Math.Sin(Model.actualPrimRotAng + Math.PI / 2));
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                            actualRotPoint.X = (float)(u + 20);
                                            actualRotPoint.Y = (float)(v - 8);
                                            a1 = 0;
                                            angularCenterPixel.X = (float)x0; angularCenterPixel.Y = (float)y0;

                                            // The snap runs again on every paint while the button
                                            // is held. A value already on the grid maps to itself,
                                            // apart from floating-point rounding, so repeated
                                            // paints do not drift.
                                            Model.actualPrimRotAng = Math.PI / alpha_Pref_Drawing_SnapOnGrad * Math.Round(alpha_Pref_Drawing_SnapOnGrad / Math.PI * Model.actualPrimRotAng);
                                            // Negative angles keep their sign. For example, −π/4
                                            // is shown as "-45.0 °", using the current culture's
                                            // decimal separator.
                                            description_actualRotAng = string.Format("{0:F1} °", 180 / Math.PI * Model.actualPrimRotAng);

                                            Draw_primitives_3D_DrawString(description_actualRotAng, paintGraphics, Brushes.Black, actualRotPoint, (float)a1, angularCenterPixel);
                                        }

                                        int start_alpha_StartMarker = -180;
                                        int end_alpha_StartMarker = 180;

                                        // The scale ring has radius r around the same centre,
                                        // while the rotating tip sits at r − 5. With r = 48 the
                                        // ring is 48 px out and the tip 43 px, so the tip stays
                                        // just inside the ring.
                                        if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                            Draw_primitives_3D_RotScale(paintGraphics, markerPen, markerBrush, start_alpha_StartMarker, end_alpha_StartMarker, x0, y0, r);

                                        // Cylinder stretch visuals go through stretchDir first and
                                        // the outline afterwards. Unlike the cuboid, the scale's
                                        // position depends on the stretch direction.
                                        if (Model.activeOperation == activeEditOperation.STRETCH_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                        {
                                            if (Model.dirVecActive)
                                                switch (Model.dirVecVertex)
                                                {
                                                    case 1: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.dirVecVertex); break;
                                                    case 2: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.dirVecVertex); break;
                                                    case 3: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.dirVecVertex); break;
                                                    case 4: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.dirVecVertex); break;
                                                    case 5: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.dirVecVertex); break;
                                                    case 6: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.dirVecVertex); break;
                                                    case 7: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.dirVecVertex); break;
                                                    case 8: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.dirVecVertex); break;
                                                }
                                            else
                                            {
                                                // stretchDir chooses where the scale sits. 0 puts it
                                                // on the centre of the grabbed corner's cap, and 1
                                                // to 3 put it on the corner itself.
                                                switch (Model.stretchDir)
                                                {
                                                    case 0:
                                                        switch (Model.dirVecVertex)
                                                        {
                                                            // With stretchDir 0, the scale sits at the midpoint
                                                            // of the diagonal of the grabbed corner's own cap
                                                            // (1–3, 2–4, 5–7, 6–8), which is the projected cap
                                                            // centre. For example, x1 = 200 and x3n = 121 give
                                                            // 0.5 × 321 = 160.5, which becomes 160.
                                                            case 1: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x1 + x3n)), (int)(0.5 * (y1 + y3n)), Model.stretchDir); break;
                                                            case 2: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x2n + x4n)), (int)(0.5 * (y2n + y4n)), Model.stretchDir); break;
                                                            case 3: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x3n + x1)), (int)(0.5 * (y3n + y1)), Model.stretchDir); break;
                                                            case 4: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x4n + x2n)), (int)(0.5 * (y4n + y2n)), Model.stretchDir); break;
                                                            case 5: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x5 + x7n)), (int)(0.5 * (y5 + y7n)), Model.stretchDir); break;
                                                            case 6: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x6n + x8)), (int)(0.5 * (y6n + y8)), Model.stretchDir); break;
                                                            case 7: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x7n + x5)), (int)(0.5 * (y7n + y5)), Model.stretchDir); break;
                                                            case 8: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x8 + x6n)), (int)(0.5 * (y8 + y6n)), Model.stretchDir); break;
                                                        }
                                                        // Leaves the stretchDir switch. The outline switch
                                                        // below runs in every case, including a stretchDir
                                                        // that matched nothing.
                                                        break;
                                                    case 1:
                                                    case 2:
                                                    case 3:
                                                        switch (Model.dirVecVertex)
                                                        {
                                                            // Stretch directions 1–3 put the scale on the
                                                            // grabbed corner itself. A stretchDir outside 0–3
                                                            // draws no scale, but the cylinder outline after
                                                            // this switch is still drawn.
                                                            case 1: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.stretchDir); break;
                                                            case 2: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.stretchDir); break;
                                                            case 3: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.stretchDir); break;
                                                            case 4: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.stretchDir); break;
                                                            case 5: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                            case 6: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                            case 7: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                            case 8: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                        }
                                                        break;
                                                }
                                                // The outline always follows the grabbed corner.
                                                // This holds whether or not a scale was drawn above.
                                                switch (Model.dirVecVertex)
                                                {
                                                    // StretchCylinder always receives the grabbed corner
                                                    // itself, even when the scale above was placed on
                                                    // the cap centre. With stretchDir 0 the two helpers
                                                    // are therefore anchored on different pixels.
                                                    case 1: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.stretchDir); break;
                                                    case 2: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.stretchDir); break;
                                                    case 3: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.stretchDir); break;
                                                    case 4: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.stretchDir); break;
                                                    case 5: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                    case 6: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                    case 7: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                    case 8: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                }
                                            }
                                        }
                                    }
                                    // Ends the cylinder case.
                                    break;
                                // The corner layout is the same as the cylinder's, but the top cap
                                // uses radius2 and the base cap uses radius. The rotation centre
                                // comes from the transformed local origin instead of the corner
                                // average.
                                case primitiveType.CONE:
                                    x = Model.objM[i].bPt.x; y = Model.objM[i].bPt.z;
                                    // The lower radius spans the base corners 5–8 and the upper
                                    // radius spans the top corners 1–4. When the two differ, the
                                    // projected box is narrower at one end.
                                    radius = Model.objM[i].primData.radius; /* lower radius */
                                    // radius2 is declared here, but its scope is the whole switch.
                                    // The tube, tube segment and torus cases assign the same
                                    // variable, and each sets it before reading it.
                                    double radius2 = Model.objM[i].primData.radius2; /* upper radius */

                                    // The scratch points are marked in use before they are filled,
                                    // as in the cylinder case.
                                    temp3D1.inUse = temp3D2.inUse = temp3D3.inUse = temp3D4.inUse = true;
                                    temp3D1.x = radius2; temp3D1.y = radius2; temp3D1.z = Model.objM[i].primData.topPt.z;
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    // Example: radius2 1, topPt.z 3, RT as the identity, bPt (10,
                                    // 0, 5), offset (100, 50) and scaleFactor 8 give x1 = 100 + 8
                                    // × 11 = 188 and y1 = 114.
                                    x1 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); y1 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));

                                    temp3D2.x = -radius2; temp3D2.y = radius2; temp3D2.z = Model.objM[i].primData.topPt.z;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    x2n = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); y2n = (int)(y_Offset + scaleFactor * (y + temp3D2.z));

                                    temp3D3.x = -radius2; temp3D3.y = -radius2; temp3D3.z = Model.objM[i].primData.topPt.z;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    x3n = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); y3n = (int)(y_Offset + scaleFactor * (y + temp3D3.z));

                                    temp3D4.x = radius2; temp3D4.y = -radius2; temp3D4.z = Model.objM[i].primData.topPt.z;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    x4n = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); y4n = (int)(y_Offset + scaleFactor * (y + temp3D4.z));

                                    temp3D1.x = -radius; temp3D1.y = radius; temp3D1.z = Model.objM[i].primData.basisPt.z;
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    // With radius 3 and basisPt.z 0, base corner 5 lands at x5 =
                                    // 100 + 8 × 7 = 156, y5 = 90. The base then spans 48 px,
                                    // against 16 px for the top cap.
                                    x5 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); y5 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));

                                    temp3D2.x = radius; temp3D2.y = radius; temp3D2.z = Model.objM[i].primData.basisPt.z;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    x6n = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); y6n = (int)(y_Offset + scaleFactor * (y + temp3D2.z));

                                    temp3D3.x = radius; temp3D3.y = -radius; temp3D3.z = Model.objM[i].primData.basisPt.z;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    x7n = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); y7n = (int)(y_Offset + scaleFactor * (y + temp3D3.z));

                                    temp3D4.x = -radius; temp3D4.y = -radius; temp3D4.z = Model.objM[i].primData.basisPt.z;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    x8 = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); y8 = (int)(y_Offset + scaleFactor * (y + temp3D4.z));

                                    /* Marker zeichnen */
                                    if (i == selectedObj)
                                    {
                                        // Markers for the eight box corners. With unequal radii
                                        // they outline a projected frustum box rather than a
                                        // square column.
                                        markerPen = new Pen(Color.Gray); markerBrush = Brushes.White;
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x1, y1);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x2n, y2n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x3n, y3n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x4n, y4n);

                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x5, y5);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x6n, y6n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x7n, y7n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x8, y8);

                                        /* Rotationsvektor zeichnen */
                                        r = (float)(distanceMarker3D * scaleFactor * Model.objM[i].objSize);
                                        // The cone's rotation centre is its local origin, rotated
                                        // by RT and then moved by bPt, not the average of the box
                                        // corners. A cone with unequal radii therefore turns about
                                        // its origin rather than about the middle of its box. The
                                        // y part is computed but not used by the top view.
                                        if (Model.objM[i].primData.radius2 > 0)
                                        {
                                            temp3D1.x = 0.0;
                                            temp3D1.y = 0.0;
                                            temp3D1.z = 0.0;
                                            temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                            temp3D1.x += Model.objM[i].bPt.x;
                                            temp3D1.y += Model.objM[i].bPt.y;
                                            temp3D1.z += Model.objM[i].bPt.z;
                                            // The pixel centre is truncated to whole pixels before
                                            // it is stored in the float x0.
                                            x0 = (int)(x_Offset + scaleFactor * (temp3D1.x));
                                            y0 = (int)(y_Offset + scaleFactor * (temp3D1.z));
                                        }
                                        else
                                        {
                                            temp3D1.x = 0.0;
                                            temp3D1.y = 0.0;
                                            temp3D1.z = 0.0;
                                            temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                            temp3D1.x += Model.objM[i].bPt.x;
                                            temp3D1.y += Model.objM[i].bPt.y;
                                            temp3D1.z += Model.objM[i].bPt.z;
                                            x0 = (int)(x_Offset + scaleFactor * (temp3D1.x));
                                            y0 = (int)(y_Offset + scaleFactor * (temp3D1.z));
                                        }
                                        // The resting tip is r + 5 above the transformed origin.
                                        // For example, a centre at (180, 90) with r = 48 gives the
                                        // tip (180, 37).
                                        u = x0; v = y0 - r - 5;

                                        if ((Control.MouseButtons & MouseButtons.Left) == 0)
                                        {
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                        }
                                        else if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                                        {
                                            u = (float)(x0 - (r - 5) * Math.Cos(Model.actualPrimRotAng + Math.PI / 2));
                                            v = (float)(y0 - (r - 5) * Math.Sin(Model.actualPrimRotAng + Math.PI / 2));
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                            actualRotPoint.X = (float)(u + 20);
                                            actualRotPoint.Y = (float)(v - 8);
                                            a1 = 0;
                                            angularCenterPixel.X = (float)x0; angularCenterPixel.Y = (float)y0;

                                            // With the grid off, the step is 1°. A drag to 0.79
                                            // rad, which is 45.26°, is 45.26 steps and snaps to
                                            // 45, so the stored angle becomes 0.7854 rad and the
                                            // label reads "45.0 °".
                                            Model.actualPrimRotAng = Math.PI / alpha_Pref_Drawing_SnapOnGrad * Math.Round(alpha_Pref_Drawing_SnapOnGrad / Math.PI * Model.actualPrimRotAng);
                                            description_actualRotAng = string.Format("{0:F1} °", 180 / Math.PI * Model.actualPrimRotAng);

                                            Draw_primitives_3D_DrawString(description_actualRotAng, paintGraphics, Brushes.Black, actualRotPoint, (float)a1, angularCenterPixel);
                                        }

                                        int start_alpha_StartMarker = -180;
                                        int end_alpha_StartMarker = 180;

                                        if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                            Draw_primitives_3D_RotScale(paintGraphics, markerPen, markerBrush, start_alpha_StartMarker, end_alpha_StartMarker, x0, y0, r);

                                        // Cone stretch follows the cylinder pattern, with a cross
                                        // when dirVecActive is set, otherwise a scale chosen by
                                        // stretchDir, followed by the cone's own outline helper.
                                        if (Model.activeOperation == activeEditOperation.STRETCH_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                        {
                                            if (Model.dirVecActive)
                                                switch (Model.dirVecVertex)
                                                {
                                                    case 1: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.dirVecVertex); break;
                                                    case 2: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.dirVecVertex); break;
                                                    case 3: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.dirVecVertex); break;
                                                    case 4: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.dirVecVertex); break;
                                                    case 5: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.dirVecVertex); break;
                                                    case 6: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.dirVecVertex); break;
                                                    case 7: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.dirVecVertex); break;
                                                    case 8: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.dirVecVertex); break;
                                                }
                                            else
                                            {
                                                // The same stretchDir choice as the cylinder: 0 uses
                                                // the cap centre and 1 to 3 use the corner. A value
                                                // outside 0 to 3 places no scale.
                                                switch (Model.stretchDir)
                                                {
                                                    case 0:
                                                        switch (Model.dirVecVertex)
                                                        {
                                                            // For the cone, the 1–3 diagonal lies on the top cap
                                                            // built from radius2. When a top corner is grabbed,
                                                            // the scale therefore sits on the centre of the
                                                            // radius2 cap.
                                                            case 1: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x1 + x3n)), (int)(0.5 * (y1 + y3n)), Model.stretchDir); break;
                                                            case 2: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x2n + x4n)), (int)(0.5 * (y2n + y4n)), Model.stretchDir); break;
                                                            case 3: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x3n + x1)), (int)(0.5 * (y3n + y1)), Model.stretchDir); break;
                                                            case 4: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x4n + x2n)), (int)(0.5 * (y4n + y2n)), Model.stretchDir); break;
                                                            // Base corners pair 5 with 7 across the cap built
                                                            // from radius. In the example, x5 = 156 and x7n =
                                                            // 100 + 8 × 13 = 204 give 0.5 × 360 = 180, the
                                                            // projected axis.
                                                            case 5: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x5 + x7n)), (int)(0.5 * (y5 + y7n)), Model.stretchDir); break;
                                                            case 6: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x6n + x8)), (int)(0.5 * (y6n + y8)), Model.stretchDir); break;
                                                            case 7: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x7n + x5)), (int)(0.5 * (y7n + y5)), Model.stretchDir); break;
                                                            case 8: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x8 + x6n)), (int)(0.5 * (y8 + y6n)), Model.stretchDir); break;
                                                        }
                                                        break;
                                                    case 1:
                                                    case 2:
                                                    case 3:
                                                        switch (Model.dirVecVertex)
                                                        {
                                                            case 1: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.stretchDir); break;
                                                            case 2: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.stretchDir); break;
                                                            case 3: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.stretchDir); break;
                                                            case 4: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.stretchDir); break;
                                                            case 5: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                            case 6: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                            case 7: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                            case 8: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                        }
                                                        break;
                                                }
                                                // StretchCone receives the grabbed corner's pixel
                                                // and stretchDir. dirVecVertex itself is not passed,
                                                // so which cap the corner belongs to reaches the
                                                // helper only through that pixel.
                                                switch (Model.dirVecVertex)
                                                {
                                                    case 1: Draw_primitives_3D_StretchCone(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.stretchDir); break;
                                                    case 2: Draw_primitives_3D_StretchCone(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.stretchDir); break;
                                                    case 3: Draw_primitives_3D_StretchCone(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.stretchDir); break;
                                                    case 4: Draw_primitives_3D_StretchCone(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.stretchDir); break;
                                                    case 5: Draw_primitives_3D_StretchCone(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                    case 6: Draw_primitives_3D_StretchCone(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                    case 7: Draw_primitives_3D_StretchCone(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                    case 8: Draw_primitives_3D_StretchCone(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                }
                                            }
                                        }
                                    }
                                    // Ends the cone case.
                                    break;
                                // Corners 1–8 bound the outer radius and corners 9–16 (xIn/yIn)
                                // bound radius2. Both sets use the same top and base heights and
                                // the same corner order.
                                case primitiveType.TUBE: /* Hintergrund gedachter Hohlzylinder */
                                    x = Model.objM[i].bPt.x; y = Model.objM[i].bPt.z;
                                    // The outer radius is used for both caps of the outer box, so
                                    // corners 1 to 8 are exactly the corners a cylinder of this
                                    // radius would get.
                                    radius = Model.objM[i].primData.radius; /* obere Radius i.g. gr–ﬂer als der untere Helixradius */
                                    // The inner radius for corners 9 to 16. It assigns the radius2
                                    // variable declared in the cone case.
                                    radius2 = Model.objM[i].primData.radius2; /* Helixradius */

                                    temp3D1.inUse = temp3D2.inUse = temp3D3.inUse = temp3D4.inUse = true;
                                    /* radien Tube */
                                    temp3D1.x = radius; temp3D1.y = radius; temp3D1.z = Model.objM[i].primData.topPt.z; /* upper radius */
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    // Outer corner 1 has the cylinder's coordinates, so the outer
                                    // vertex numbers keep their cylinder meaning and share its
                                    // stretch outline helper.
                                    x1 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); y1 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));
                                    temp3D2.x = -radius; temp3D2.y = radius; temp3D2.z = Model.objM[i].primData.topPt.z;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    x2n = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); y2n = (int)(y_Offset + scaleFactor * (y + temp3D2.z));
                                    temp3D3.x = -radius; temp3D3.y = -radius; temp3D3.z = Model.objM[i].primData.topPt.z;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    x3n = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); y3n = (int)(y_Offset + scaleFactor * (y + temp3D3.z));
                                    temp3D4.x = radius; temp3D4.y = -radius; temp3D4.z = Model.objM[i].primData.topPt.z;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    x4n = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); y4n = (int)(y_Offset + scaleFactor * (y + temp3D4.z));
                                    temp3D1.x = -radius; temp3D1.y = radius; temp3D1.z = Model.objM[i].primData.basisPt.z;
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    x5 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); y5 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));
                                    temp3D2.x = radius; temp3D2.y = radius; temp3D2.z = Model.objM[i].primData.basisPt.z;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    x6n = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); y6n = (int)(y_Offset + scaleFactor * (y + temp3D2.z));
                                    temp3D3.x = radius; temp3D3.y = -radius; temp3D3.z = Model.objM[i].primData.basisPt.z;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    x7n = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); y7n = (int)(y_Offset + scaleFactor * (y + temp3D3.z));
                                    temp3D4.x = -radius; temp3D4.y = -radius; temp3D4.z = Model.objM[i].primData.basisPt.z;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    x8 = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); y8 = (int)(y_Offset + scaleFactor * (y + temp3D4.z));

                                    /* innere Radien */
                                    temp3D1.x = radius2; temp3D1.y = radius2; temp3D1.z = Model.objM[i].primData.topPt.z; /* upper radius */
                                    // The inner box repeats the outer corner order at radius2, so
                                    // inner corner k + 8 lies inside outer corner k. The stretch
                                    // handles below depend on this numbering.
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    // Inner corner 9. With inner radius 1 and the cylinder
                                    // example's numbers, xIn1 = 100 + 8 × 11 = 188, which lies
                                    // inside outer corner 1 at x1 = 196.
                                    xIn1 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); yIn1 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));
                                    temp3D2.x = -radius2; temp3D2.y = radius2; temp3D2.z = Model.objM[i].primData.topPt.z;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    xIn2 = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); yIn2 = (int)(y_Offset + scaleFactor * (y + temp3D2.z));
                                    temp3D3.x = -radius2; temp3D3.y = -radius2; temp3D3.z = Model.objM[i].primData.topPt.z;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    xIn3 = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); yIn3 = (int)(y_Offset + scaleFactor * (y + temp3D3.z));
                                    temp3D4.x = radius2; temp3D4.y = -radius2; temp3D4.z = Model.objM[i].primData.topPt.z;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    xIn4 = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); yIn4 = (int)(y_Offset + scaleFactor * (y + temp3D4.z));
                                    temp3D1.x = -radius2; temp3D1.y = radius2; temp3D1.z = Model.objM[i].primData.basisPt.z;
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    xIn5 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); yIn5 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));
                                    temp3D2.x = radius2; temp3D2.y = radius2; temp3D2.z = Model.objM[i].primData.basisPt.z;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    xIn6 = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); yIn6 = (int)(y_Offset + scaleFactor * (y + temp3D2.z));
                                    temp3D3.x = radius2; temp3D3.y = -radius2; temp3D3.z = Model.objM[i].primData.basisPt.z;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    xIn7 = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); yIn7 = (int)(y_Offset + scaleFactor * (y + temp3D3.z));
                                    temp3D4.x = -radius2; temp3D4.y = -radius2; temp3D4.z = Model.objM[i].primData.basisPt.z;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    xIn8 = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); yIn8 = (int)(y_Offset + scaleFactor * (y + temp3D4.z));

                                    // The tube's sixteen corners are all computed before this
                                    // test, so a selected tube has every marker and stretch anchor
                                    // ready. An unselected tube only has them computed.
                                    if (i == selectedObj)
                                    {
                                        markerPen = new Pen(Color.Gray); markerBrush = Brushes.White;
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x1, y1);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x2n, y2n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x3n, y3n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x4n, y4n);

                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x5, y5);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x6n, y6n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x7n, y7n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x8, y8);

                                        // Markers for the inner corners, numbered 9–16 to match
                                        // the dirVecVertex cases below.
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn1, yIn1);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn2, yIn2);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn3, yIn3);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn4, yIn4);

                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn5, yIn5);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn6, yIn6);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn7, yIn7);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn8, yIn8);

                                        /* Rotationsvektor */
                                        r = (float)(distanceMarker3D * scaleFactor * Model.objM[i].objSize);
                                        // The centre averages the eight outer corners. The inner
                                        // corners play no part in the rotation centre.
                                        x0 = (x1 + x2n + x3n + x4n + x5 + x6n + x7n + x8) / 8; y0 = (y1 + y2n + y3n + y4n + y5 + y6n + y7n + y8) / 8;
                                        u = x0; v = y0 - r - 5;

                                        if ((Control.MouseButtons & MouseButtons.Left) == 0)
                                        {
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                        }
                                        else if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                                        {
                                            // The rotate branch is the same as the cylinder's, so
                                            // tubes and cylinders with the same outer box and
                                            // objSize show identical rotation handles.
                                            u = (float)(x0 - (r - 5) * Math.Cos(Model.actualPrimRotAng + Math.PI / 2));
                                            v = (float)(y0 - (r - 5) * Math.Sin(Model.actualPrimRotAng + Math.PI / 2));
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                            actualRotPoint.X = (float)(u + 20);
                                            actualRotPoint.Y = (float)(v - 8);
                                            a1 = 0;
                                            angularCenterPixel.X = (float)x0; angularCenterPixel.Y = (float)y0;

                                            Model.actualPrimRotAng = Math.PI / alpha_Pref_Drawing_SnapOnGrad * Math.Round(alpha_Pref_Drawing_SnapOnGrad / Math.PI * Model.actualPrimRotAng);
                                            description_actualRotAng = string.Format("{0:F1} °", 180 / Math.PI * Model.actualPrimRotAng);

                                            Draw_primitives_3D_DrawString(description_actualRotAng, paintGraphics, Brushes.Black, actualRotPoint, (float)a1, angularCenterPixel);
                                        }

                                        int start_alpha_StartMarker = -180;
                                        int end_alpha_StartMarker = 180;

                                        if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                            Draw_primitives_3D_RotScale(paintGraphics, markerPen, markerBrush, start_alpha_StartMarker, end_alpha_StartMarker, x0, y0, r);

                                        // The stretch visuals for a tube branch on dirVecActive,
                                        // then on zeiger[0].ptNr, and only then on dirVecVertex.
                                        if (Model.activeOperation == activeEditOperation.STRETCH_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                        {
                                            // For the tube, zeiger[0].ptNr chooses between the
                                            // outer corners (up to 8) and the inner corners (above
                                            // 8). A cross is drawn only when dirVecVertex falls in
                                            // the same range. For example, ptNr 9 with
                                            // dirVecVertex 3 draws nothing.
                                            if (Model.dirVecActive)
                                                if (Model.zeiger[0].ptNr <= 8)
                                                    switch (Model.dirVecVertex)
                                                    {
                                                        case 1: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.dirVecVertex); break;
                                                        case 2: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.dirVecVertex); break;
                                                        case 3: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.dirVecVertex); break;
                                                        case 4: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.dirVecVertex); break;
                                                        case 5: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.dirVecVertex); break;
                                                        case 6: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.dirVecVertex); break;
                                                        case 7: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.dirVecVertex); break;
                                                        case 8: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.dirVecVertex); break;
                                                    }
                                                else
                                                    switch (Model.dirVecVertex)
                                                    {
                                                        // When zeiger[0].ptNr is above 8, only vertex
                                                        // numbers 9–16 draw a cross. An outer number here
                                                        // draws nothing.
                                                        case 9: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn1, yIn1, Model.dirVecVertex); break;
                                                        case 10: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn2, yIn2, Model.dirVecVertex); break;
                                                        case 11: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn3, yIn3, Model.dirVecVertex); break;
                                                        case 12: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn4, yIn4, Model.dirVecVertex); break;
                                                        case 13: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn5, yIn5, Model.dirVecVertex); break;
                                                        case 14: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn6, yIn6, Model.dirVecVertex); break;
                                                        case 15: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn7, yIn7, Model.dirVecVertex); break;
                                                        case 16: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn8, yIn8, Model.dirVecVertex); break;
                                                    }
                                            else
                                            {
                                                // In the scale switch, ptNr again selects the outer
                                                // or inner set first, and dirVecVertex then selects
                                                // the corner within it.
                                                switch (Model.stretchDir)
                                                {
                                                    case 0:
                                                        // The stretchDir 0 midpoints use the same diagonal
                                                        // pairing on the inner box (9–11, 10–12, 13–15,
                                                        // 14–16) when an inner corner is grabbed.
                                                        if (Model.zeiger[0].ptNr <= 8)
                                                            switch (Model.dirVecVertex)
                                                            {
                                                                case 1: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x1 + x3n)), (int)(0.5 * (y1 + y3n)), Model.stretchDir); break;
                                                                case 2: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x2n + x4n)), (int)(0.5 * (y2n + y4n)), Model.stretchDir); break;
                                                                case 3: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x3n + x1)), (int)(0.5 * (y3n + y1)), Model.stretchDir); break;
                                                                case 4: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x4n + x2n)), (int)(0.5 * (y4n + y2n)), Model.stretchDir); break;
                                                                case 5: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x5 + x7n)), (int)(0.5 * (y5 + y7n)), Model.stretchDir); break;
                                                                case 6: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x6n + x8)), (int)(0.5 * (y6n + y8)), Model.stretchDir); break;
                                                                case 7: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x7n + x5)), (int)(0.5 * (y7n + y5)), Model.stretchDir); break;
                                                                case 8: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x8 + x6n)), (int)(0.5 * (y8 + y6n)), Model.stretchDir); break;
                                                            }
                                                        else
                                                            switch (Model.dirVecVertex)
                                                            {
                                                                // Inner midpoint example: xIn1 = 188 and xIn3 = 100
                                                                // + 8 × 9 = 172 give 0.5 × 360 = 180, the projected
                                                                // tube axis, which is the same point the outer
                                                                // diagonal gives.
                                                                case 9: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn1 + xIn3)), (int)(0.5 * (yIn1 + yIn3)), Model.stretchDir); break;
                                                                case 10: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn2 + xIn4)), (int)(0.5 * (yIn2 + yIn4)), Model.stretchDir); break;
                                                                case 11: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn3 + xIn1)), (int)(0.5 * (yIn3 + yIn1)), Model.stretchDir); break;
                                                                case 12: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn4 + xIn2)), (int)(0.5 * (yIn4 + yIn2)), Model.stretchDir); break;
                                                                case 13: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn5 + xIn7)), (int)(0.5 * (yIn5 + yIn7)), Model.stretchDir); break;
                                                                case 14: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn6 + xIn8)), (int)(0.5 * (yIn6 + yIn8)), Model.stretchDir); break;
                                                                case 15: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn7 + xIn5)), (int)(0.5 * (yIn7 + yIn5)), Model.stretchDir); break;
                                                                case 16: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn8 + xIn6)), (int)(0.5 * (yIn8 + yIn6)), Model.stretchDir); break;
                                                            }
                                                        break;
                                                    case 1:
                                                    case 2:
                                                    case 3:
                                                        if (Model.zeiger[0].ptNr <= 8)
                                                            switch (Model.dirVecVertex)
                                                            {
                                                                case 1: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.stretchDir); break;
                                                                case 2: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.stretchDir); break;
                                                                case 3: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.stretchDir); break;
                                                                case 4: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.stretchDir); break;
                                                                case 5: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                                case 6: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                                case 7: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                                case 8: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                            }
                                                        else
                                                            switch (Model.dirVecVertex)
                                                            {
                                                                // With stretchDir 1 to 3, an inner corner's scale
                                                                // sits on the corner itself, just as an outer
                                                                // corner's does.
                                                                case 9: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn1, yIn1, Model.stretchDir); break;
                                                                case 10: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn2, yIn2, Model.stretchDir); break;
                                                                case 11: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn3, yIn3, Model.stretchDir); break;
                                                                case 12: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn4, yIn4, Model.stretchDir); break;
                                                                case 13: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn5, yIn5, Model.stretchDir); break;
                                                                case 14: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn6, yIn6, Model.stretchDir); break;
                                                                case 15: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn7, yIn7, Model.stretchDir); break;
                                                                case 16: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn8, yIn8, Model.stretchDir); break;
                                                            }
                                                        break;
                                                }
                                                // The outer corners use the cylinder stretch outline
                                                // and the inner corners use the hole outline. Which
                                                // one applies depends on ptNr, not on dirVecVertex
                                                // alone.
                                                if (Model.zeiger[0].ptNr <= 8)
                                                    switch (Model.dirVecVertex)
                                                    {
                                                        case 1: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.stretchDir); break;
                                                        case 2: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.stretchDir); break;
                                                        case 3: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.stretchDir); break;
                                                        case 4: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.stretchDir); break;
                                                        case 5: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                        case 6: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                        case 7: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                        case 8: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                    }
                                                else
                                                    switch (Model.dirVecVertex)
                                                    {
                                                        // StretchTubeHole receives the inner corner's pixel.
                                                        // When ptNr is above 8, an outer vertex number
                                                        // matches no case here, so no outline is drawn.
                                                        case 9: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn1, yIn1, Model.stretchDir); break;
                                                        case 10: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn2, yIn2, Model.stretchDir); break;
                                                        case 11: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn3, yIn3, Model.stretchDir); break;
                                                        case 12: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn4, yIn4, Model.stretchDir); break;
                                                        case 13: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn5, yIn5, Model.stretchDir); break;
                                                        case 14: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn6, yIn6, Model.stretchDir); break;
                                                        case 15: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn7, yIn7, Model.stretchDir); break;
                                                        case 16: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn8, yIn8, Model.stretchDir); break;
                                                    }
                                            }
                                        }
                                    }
                                    // Ends the tube case.
                                    break;
                                // A tube segment shares the tube's box and numbering. In addition,
                                // every point is shifted by cPt.y along local y before RT, and it
                                // gets a sweep handle.
                                case primitiveType.TUBE_SEGMENT: /* sweept Hohlzylinder */
                                    x = Model.objM[i].bPt.x; y = Model.objM[i].bPt.z;
                                    // The outer radius again. Every corner below is also shifted
                                    // by cPt.y along local y before RT is applied.
                                    radius = Model.objM[i].primData.radius; /* upper radius */
                                    radius2 = Model.objM[i].primData.radius2; /* lower radius */

                                    temp3D1.inUse = temp3D2.inUse = temp3D3.inUse = temp3D4.inUse = true;
                                    /* radien Tube */
                                    temp3D1.x = radius; temp3D1.y = radius + Model.objM[i].cPt.y; temp3D1.z = Model.objM[i].primData.topPt.z; /* upper radius */
                                    // Adding cPt.y to local y before the rotation moves the whole
                                    // box along the rotated local y axis, not along world y.
                                    // Rotating first and shifting afterwards would put the box in
                                    // a different place once RT is not the identity.
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    // Example: radius 2, cPt.y 3 and RT as the identity give local
                                    // (2, 5, topPt.z). The shift lies along local y, which this
                                    // view drops, so with the identity the projected box does not
                                    // move. The shift shows only once RT turns local y into x or
                                    // z.
                                    x1 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); y1 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));
                                    temp3D2.x = -radius; temp3D2.y = radius + Model.objM[i].cPt.y; temp3D2.z = Model.objM[i].primData.topPt.z;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    x2n = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); y2n = (int)(y_Offset + scaleFactor * (y + temp3D2.z));
                                    temp3D3.x = -radius; temp3D3.y = -radius + Model.objM[i].cPt.y; temp3D3.z = Model.objM[i].primData.topPt.z;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    x3n = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); y3n = (int)(y_Offset + scaleFactor * (y + temp3D3.z));
                                    temp3D4.x = radius; temp3D4.y = -radius + Model.objM[i].cPt.y; temp3D4.z = Model.objM[i].primData.topPt.z;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    x4n = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); y4n = (int)(y_Offset + scaleFactor * (y + temp3D4.z));
                                    temp3D1.x = -radius; temp3D1.y = radius + Model.objM[i].cPt.y; temp3D1.z = Model.objM[i].primData.basisPt.z;
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    x5 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); y5 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));
                                    temp3D2.x = radius; temp3D2.y = radius + Model.objM[i].cPt.y; temp3D2.z = Model.objM[i].primData.basisPt.z;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    x6n = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); y6n = (int)(y_Offset + scaleFactor * (y + temp3D2.z));
                                    temp3D3.x = radius; temp3D3.y = -radius + Model.objM[i].cPt.y; temp3D3.z = Model.objM[i].primData.basisPt.z;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    x7n = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); y7n = (int)(y_Offset + scaleFactor * (y + temp3D3.z));
                                    temp3D4.x = -radius; temp3D4.y = -radius + Model.objM[i].cPt.y; temp3D4.z = Model.objM[i].primData.basisPt.z;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    x8 = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); y8 = (int)(y_Offset + scaleFactor * (y + temp3D4.z));

                                    /* innere Radien */
                                    temp3D1.x = radius2; temp3D1.y = radius2 + Model.objM[i].cPt.y; temp3D1.z = Model.objM[i].primData.topPt.z; /* upper radius */
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    // Inner corner 9 of the segment, with the same cPt.y shift as
                                    // the outer corners. The inner box therefore stays centred
                                    // inside the outer one.
                                    xIn1 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); yIn1 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));
                                    temp3D2.x = -radius2; temp3D2.y = radius2 + Model.objM[i].cPt.y; temp3D2.z = Model.objM[i].primData.topPt.z;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    xIn2 = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); yIn2 = (int)(y_Offset + scaleFactor * (y + temp3D2.z));
                                    temp3D3.x = -radius2; temp3D3.y = -radius2 + Model.objM[i].cPt.y; temp3D3.z = Model.objM[i].primData.topPt.z;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    xIn3 = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); yIn3 = (int)(y_Offset + scaleFactor * (y + temp3D3.z));
                                    temp3D4.x = radius2; temp3D4.y = -radius2 + Model.objM[i].cPt.y; temp3D4.z = Model.objM[i].primData.topPt.z;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    xIn4 = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); yIn4 = (int)(y_Offset + scaleFactor * (y + temp3D4.z));
                                    temp3D1.x = -radius2; temp3D1.y = radius2 + Model.objM[i].cPt.y; temp3D1.z = Model.objM[i].primData.basisPt.z;
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    xIn5 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); yIn5 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));
                                    temp3D2.x = radius2; temp3D2.y = radius2 + Model.objM[i].cPt.y; temp3D2.z = Model.objM[i].primData.basisPt.z;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    xIn6 = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); yIn6 = (int)(y_Offset + scaleFactor * (y + temp3D2.z));
                                    temp3D3.x = radius2; temp3D3.y = -radius2 + Model.objM[i].cPt.y; temp3D3.z = Model.objM[i].primData.basisPt.z;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    xIn7 = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); yIn7 = (int)(y_Offset + scaleFactor * (y + temp3D3.z));
                                    temp3D4.x = -radius2; temp3D4.y = -radius2 + Model.objM[i].cPt.y; temp3D4.z = Model.objM[i].primData.basisPt.z;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    xIn8 = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); yIn8 = (int)(y_Offset + scaleFactor * (y + temp3D4.z));

                                    if (i == selectedObj)
                                    {
                                        // Sixteen markers, eight outer and eight inner, as for the
                                        // full tube. The vertex numbers therefore mean the same
                                        // corners for tubes and tube segments.
                                        markerPen = new Pen(Color.Gray); markerBrush = Brushes.White;
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x1, y1);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x2n, y2n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x3n, y3n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x4n, y4n);

                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x5, y5);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x6n, y6n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x7n, y7n);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x8, y8);

                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn1, yIn1);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn2, yIn2);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn3, yIn3);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn4, yIn4);

                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn5, yIn5);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn6, yIn6);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn7, yIn7);
                                        Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, xIn8, yIn8);
                                        /* Null-Rotationsvektor */
                                        r = (float)(distanceMarker3D * scaleFactor * Model.objM[i].objSize);
                                        // The rotation centre is bPt itself, with no RT or cPt
                                        // offset. The sweep handle's start below is shifted by
                                        // cPt.y, so it need not coincide with this centre.
                                        x0 = (int)(x_Offset + scaleFactor * (x)); y0 = (int)(y_Offset + scaleFactor * (y));
                                        // The resting tip sits r + 5 above bPt's projection. For
                                        // example, bPt (10, 0, 5) with offset (100, 50) and
                                        // scaleFactor 8 gives the centre (180, 90), and r = 48
                                        // puts the tip at (180, 37).
                                        u = x0; v = y0 - r - 5;

                                        /* Sweepvektor */
                                        radius2 = 0.9 * Model.objM[i].primData.radius2;
                                        // alpha = π/2 − sweepAngle/2, which is the start edge of a
                                        // sector of width sweepAngle centred on local +y. For
                                        // example, a sweep of 120° gives alpha = 30°, so the
                                        // sector runs from 30° to 150°. A sweep of 0 gives alpha =
                                        // 90° (along +y), and a full 360° gives −90°, so the
                                        // sector closes on itself. The radius2 variable was
                                        // overwritten on the line above with 90% of the inner
                                        // radius. The inner box points were already computed from
                                        // the unscaled value, so that overwrite must stay after
                                        // them.
                                        alpha = 0.5 * (Math.PI - Model.objM[i].primData.sweepAngle);
                                        // The sweep handle starts at the local point (0, cPt.y) at
                                        // base height. This is the same shift along local y that
                                        // was applied to every box corner, so the handle sits at
                                        // the segment's own centre rather than at bPt.
                                        temp3D2.x = 0; temp3D2.y = Model.objM[i].cPt.y; temp3D2.z = Model.objM[i].primData.basisPt.z;
                                        temp3D2.inUse = true;
                                        temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                        // Truncated to a whole pixel and then stored in the float
                                        // x3, so the handle starts on the same pixel grid as the
                                        // corners.
                                        x3 = (int)(x_Offset + scaleFactor * (x + temp3D2.x));
                                        y3 = (int)(y_Offset + scaleFactor * (y + temp3D2.z));

                                        // Tip of the sweep handle, at 0.9 × primData.radius2 from
                                        // the sweep centre, placed in the local x-y plane at the
                                        // base height and then rotated by RT. For example, an
                                        // inner radius of 10 and alpha = 30° give local x = 9·cos
                                        // 30° = 7.79 and y = cPt.y + 4.5.
                                        temp3D3.x = radius2 * Math.Cos(alpha); temp3D3.y = Model.objM[i].cPt.y + radius2 * Math.Sin(alpha); temp3D3.z = Model.objM[i].primData.basisPt.z;
                                        temp3D3.inUse = true;
                                        temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                        x4 = (int)(x_Offset + scaleFactor * (x + temp3D3.x));
                                        // Continuing the tip example with RT as the identity, bPt
                                        // (10, 0, 5), offset (100, 50) and scaleFactor 8: local x
                                        // 7.79 gives x4 = 100 + 8 × 17.79 = 242 after truncation.
                                        // y4 depends only on bPt.z plus the base height, because
                                        // local y is dropped.
                                        y4 = (int)(y_Offset + scaleFactor * (y + temp3D3.z));

                                        // With the button up, both the upright rotation handle and
                                        // the sweep handle at the stored sweep angle are shown.
                                        if ((Control.MouseButtons & MouseButtons.Left) == 0)
                                        {
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                            // At rest both handles are drawn. During a drag only
                                            // the handle for the active operation appears, and
                                            // during a stretch neither does.
                                            Draw_Primitives_3D_SweepVec(paintGraphics, markerPen, markerBrush, x3, y3, x4, y4);
                                        }
                                        else if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                                        {
                                            u = (float)(x0 - (r - 5) * Math.Cos(Model.actualPrimRotAng + Math.PI / 2));
                                            v = (float)(y0 - (r - 5) * Math.Sin(Model.actualPrimRotAng + Math.PI / 2));
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                            actualRotPoint.X = (float)(u + 20);
                                            actualRotPoint.Y = (float)(v - 8);
                                            a1 = 0;
                                            angularCenterPixel.X = (float)x0; angularCenterPixel.Y = (float)y0;

                                            Model.actualPrimRotAng = Math.PI / alpha_Pref_Drawing_SnapOnGrad * Math.Round(alpha_Pref_Drawing_SnapOnGrad / Math.PI * Model.actualPrimRotAng);
                                            description_actualRotAng = string.Format("{0:F1} °", 180 / Math.PI * Model.actualPrimRotAng);

                                            Draw_primitives_3D_DrawString(description_actualRotAng, paintGraphics, Brushes.Black, actualRotPoint, (float)a1, angularCenterPixel);
                                        }
                                        else if (Model.activeOperation == activeEditOperation.SWEEP_OPERATIOIN)
                                        {
                                            /* Sweepvektor Ende ausmachen */
                                            radius2 = 0.9 * Model.objM[i].primData.radius2; /* Bahn√§nderung radius2 */
                                            // While sweeping, the tip follows the live
                                            // actualPrimSweepAng instead of the stored sweepAngle.
                                            // x3 and y3 were fixed above from the stored geometry
                                            // and stay as the handle's start.
                                            alpha = 0.5 * (Math.PI - Model.actualPrimSweepAng);
                                            // The same tip formula as the resting handle, now fed
                                            // by actualPrimSweepAng. For example, a live angle of
                                            // 90° gives alpha = 45°, so with inner radius 10 the
                                            // local tip is (6.36, cPt.y + 6.36).
                                            temp3D3.x = radius2 * Math.Cos(alpha); temp3D3.y = Model.objM[i].cPt.y + radius2 * Math.Sin(alpha); temp3D3.z = Model.objM[i].primData.basisPt.z;
                                            temp3D3.inUse = true;
                                            temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                            x4 = (int)(x_Offset + scaleFactor * (x + temp3D3.x));
                                            y4 = (int)(y_Offset + scaleFactor * (y + temp3D3.z));
                                            // The handle runs from the fixed start to the live
                                            // tip, so its length stays 0.9 × the inner radius
                                            // while its direction follows the drag.
                                            Draw_Primitives_3D_SweepVec(paintGraphics, markerPen, markerBrush, x3, y3, x4, y4);
                                            // Receives the tip rounded to whole pixels, the object
                                            // index and the sweep angle before the snap below. The
                                            // handle and this outline therefore show the unsnapped
                                            // value, while the label shows the snapped one.
                                            Draw_primitives_3D_SweepTubeSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)x4, (int)y4, i, Model.actualPrimSweepAng);
                                            // The label anchor is 20 px right of and 8 px above
                                            // the sweep tip. It is taken before the snap, so it
                                            // follows the unsnapped angle.
                                            actualRotPoint.X = (float)(x4 + 20);
                                            actualRotPoint.Y = (float)(y4 - 8);
                                            a1 = 0;
                                            // The label's angular centre is the sweep handle's
                                            // start, not the rotation centre x0, y0.
                                            angularCenterPixel.X = (float)x3; angularCenterPixel.Y = (float)y3;

                                            // Same snap as for rotation, using the same step, but
                                            // applied to the sweep angle and written back to
                                            // Model.actualPrimSweepAng. For example, with a 15°
                                            // step, 1.0 rad (57.3°) becomes 60.0°.
                                            Model.actualPrimSweepAng = Math.PI / alpha_Pref_Drawing_SnapOnGrad * Math.Round(alpha_Pref_Drawing_SnapOnGrad / Math.PI * Model.actualPrimSweepAng);
                                            description_actualRotAng = string.Format("{0:F1} °", 180 / Math.PI * Model.actualPrimSweepAng);

                                            Draw_primitives_3D_DrawString(description_actualRotAng, paintGraphics, Brushes.Black, actualRotPoint, (float)a1, angularCenterPixel);
                                        }

                                        int start_alpha_StartMarker = -180;
                                        int end_alpha_StartMarker = 180;

                                        if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                            Draw_primitives_3D_RotScale(paintGraphics, markerPen, markerBrush, start_alpha_StartMarker, end_alpha_StartMarker, x0, y0, r);

                                        // radius2 holds 0.9 × primData.radius2 at this point, so
                                        // dividing by 0.9 gives the full inner radius in pixels,
                                        // up to floating-point rounding. For example, an inner
                                        // radius of 10 at scaleFactor 8 gives a scale radius of 80
                                        // px.
                                        if (Model.activeOperation == activeEditOperation.SWEEP_OPERATIOIN && (Control.MouseButtons & MouseButtons.Left) != 0)
                                            Draw_primitives_3D_SweepScale(paintGraphics, markerPen, markerBrush, start_alpha_StartMarker, end_alpha_StartMarker, (float)x3, 0, (float)y3, (float)(scaleFactor * radius2 / 0.9), i, scaleFactor);

                                        // Stretch for the tube segment keeps the tube's branching
                                        // on ptNr and dirVecVertex. Only the helper for the outer
                                        // outline is different.
                                        if (Model.activeOperation == activeEditOperation.STRETCH_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                        {
                                            if (Model.dirVecActive)
                                                if (Model.zeiger[0].ptNr <= 8)
                                                    switch (Model.dirVecVertex)
                                                    {
                                                        case 1: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.dirVecVertex); break;
                                                        case 2: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.dirVecVertex); break;
                                                        case 3: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.dirVecVertex); break;
                                                        case 4: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.dirVecVertex); break;
                                                        case 5: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.dirVecVertex); break;
                                                        case 6: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.dirVecVertex); break;
                                                        case 7: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.dirVecVertex); break;
                                                        case 8: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.dirVecVertex); break;
                                                    }
                                                else
                                                    switch (Model.dirVecVertex)
                                                    {
                                                        case 9: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn1, yIn1, Model.dirVecVertex); break;
                                                        case 10: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn2, yIn2, Model.dirVecVertex); break;
                                                        case 11: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn3, yIn3, Model.dirVecVertex); break;
                                                        case 12: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn4, yIn4, Model.dirVecVertex); break;
                                                        case 13: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn5, yIn5, Model.dirVecVertex); break;
                                                        case 14: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn6, yIn6, Model.dirVecVertex); break;
                                                        case 15: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn7, yIn7, Model.dirVecVertex); break;
                                                        case 16: Draw_primitives_3D_Achsenkreuz(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn8, yIn8, Model.dirVecVertex); break;
                                                    }
                                            else
                                            {
                                                switch (Model.stretchDir)
                                                {
                                                    case 0:
                                                        if (Model.zeiger[0].ptNr <= 8)
                                                            switch (Model.dirVecVertex)
                                                            {
                                                                case 1: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x1 + x3n)), (int)(0.5 * (y1 + y3n)), Model.stretchDir); break;
                                                                case 2: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x2n + x4n)), (int)(0.5 * (y2n + y4n)), Model.stretchDir); break;
                                                                case 3: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x3n + x1)), (int)(0.5 * (y3n + y1)), Model.stretchDir); break;
                                                                case 4: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x4n + x2n)), (int)(0.5 * (y4n + y2n)), Model.stretchDir); break;
                                                                case 5: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x5 + x7n)), (int)(0.5 * (y5 + y7n)), Model.stretchDir); break;
                                                                case 6: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x6n + x8)), (int)(0.5 * (y6n + y8)), Model.stretchDir); break;
                                                                case 7: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x7n + x5)), (int)(0.5 * (y7n + y5)), Model.stretchDir); break;
                                                                case 8: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x8 + x6n)), (int)(0.5 * (y8 + y6n)), Model.stretchDir); break;
                                                            }
                                                        else
                                                            switch (Model.dirVecVertex)
                                                            {
                                                                case 9: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn1 + xIn3)), (int)(0.5 * (yIn1 + yIn3)), Model.stretchDir); break;
                                                                case 10: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn2 + xIn4)), (int)(0.5 * (yIn2 + yIn4)), Model.stretchDir); break;
                                                                case 11: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn3 + xIn1)), (int)(0.5 * (yIn3 + yIn1)), Model.stretchDir); break;
                                                                case 12: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn4 + xIn2)), (int)(0.5 * (yIn4 + yIn2)), Model.stretchDir); break;
                                                                case 13: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn5 + xIn7)), (int)(0.5 * (yIn5 + yIn7)), Model.stretchDir); break;
                                                                case 14: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn6 + xIn8)), (int)(0.5 * (yIn6 + yIn8)), Model.stretchDir); break;
                                                                case 15: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn7 + xIn5)), (int)(0.5 * (yIn7 + yIn5)), Model.stretchDir); break;
                                                                case 16: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (xIn8 + xIn6)), (int)(0.5 * (yIn8 + yIn6)), Model.stretchDir); break;
                                                            }
                                                        break;
                                                    case 1:
                                                    case 2:
                                                    case 3:
                                                        if (Model.zeiger[0].ptNr <= 8)
                                                            switch (Model.dirVecVertex)
                                                            {
                                                                case 1: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.stretchDir); break;
                                                                case 2: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.stretchDir); break;
                                                                case 3: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.stretchDir); break;
                                                                case 4: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.stretchDir); break;
                                                                case 5: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                                case 6: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                                case 7: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                                case 8: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                            }
                                                        else
                                                            switch (Model.dirVecVertex)
                                                            {
                                                                case 9: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn1, yIn1, Model.stretchDir); break;
                                                                case 10: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn2, yIn2, Model.stretchDir); break;
                                                                case 11: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn3, yIn3, Model.stretchDir); break;
                                                                case 12: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn4, yIn4, Model.stretchDir); break;
                                                                case 13: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn5, yIn5, Model.stretchDir); break;
                                                                case 14: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn6, yIn6, Model.stretchDir); break;
                                                                case 15: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn7, yIn7, Model.stretchDir); break;
                                                                case 16: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn8, yIn8, Model.stretchDir); break;
                                                            }
                                                        break;
                                                }
                                                // The outer corners of a segment use the segment
                                                // stretch outline, while the inner corners share the
                                                // tube's hole outline.
                                                if (Model.zeiger[0].ptNr <= 8)
                                                    switch (Model.dirVecVertex)
                                                    {
                                                        // StretchTubeSegment receives the outer corner's
                                                        // pixel and stretchDir. Inner corners go to the
                                                        // shared hole helper in the else branch.
                                                        case 1: Draw_primitives_3D_StretchTubeSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.stretchDir); break;
                                                        case 2: Draw_primitives_3D_StretchTubeSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.stretchDir); break;
                                                        case 3: Draw_primitives_3D_StretchTubeSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.stretchDir); break;
                                                        case 4: Draw_primitives_3D_StretchTubeSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.stretchDir); break;
                                                        case 5: Draw_primitives_3D_StretchTubeSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                        case 6: Draw_primitives_3D_StretchTubeSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                        case 7: Draw_primitives_3D_StretchTubeSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                        case 8: Draw_primitives_3D_StretchTubeSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                    }
                                                else
                                                    switch (Model.dirVecVertex)
                                                    {
                                                        case 9: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn1, yIn1, Model.stretchDir); break;
                                                        case 10: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn2, yIn2, Model.stretchDir); break;
                                                        case 11: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn3, yIn3, Model.stretchDir); break;
                                                        case 12: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn4, yIn4, Model.stretchDir); break;
                                                        case 13: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn5, yIn5, Model.stretchDir); break;
                                                        case 14: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn6, yIn6, Model.stretchDir); break;
                                                        case 15: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn7, yIn7, Model.stretchDir); break;
                                                        case 16: Draw_primitives_3D_StretchTubeHole(paintGraphics, markerPen, markerBrush, Hoehepanel, xIn8, yIn8, Model.stretchDir); break;
                                                    }
                                            }
                                        }
                                    }

                                    // Ends the tube segment case.
                                    break;
                                // The torus box lies in the ring's own plane at local z = 0, so
                                // there is no top or base cap. Only the outer radius sets its
                                // size.
                                case primitiveType.TORUS: /* Hintergrund gedachter Hohlzylinder */
                                    x = Model.objM[i].bPt.x; y = Model.objM[i].bPt.z;
                                    radius = Model.objM[i].primData.radius; /* upper radius */ /*gr–ﬂer*/
                                    radius2 = Model.objM[i].primData.radius2; /* Helixradius */

                                    temp3D1.inUse = temp3D2.inUse = temp3D3.inUse = temp3D4.inUse = true;
                                    /* radien Tube */
                                    temp3D1.x = radius; temp3D1.y = radius; temp3D1.z = 0.0; /* upper radius */
                                    // The ring's plane is local z = 0, so topPt and basisPt play
                                    // no part in the torus box.
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    // Example: radius 4, RT as the identity, bPt (10, 0, 5),
                                    // offset (100, 50) and scaleFactor 8. Local (4, 4, 0) projects
                                    // to x1 = 100 + 8 × 14 = 212, y1 = 90. With the identity the
                                    // ring lies in local x-y, so all four corners share y = 90 and
                                    // the square collapses to a line from 148 to 212.
                                    x1 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); y1 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));

                                    temp3D2.x = -radius; temp3D2.y = radius; temp3D2.z = 0.0;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    x2n = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); y2n = (int)(y_Offset + scaleFactor * (y + temp3D2.z));

                                    temp3D3.x = -radius; temp3D3.y = -radius; temp3D3.z = 0.0;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    x3n = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); y3n = (int)(y_Offset + scaleFactor * (y + temp3D3.z));

                                    temp3D4.x = radius; temp3D4.y = -radius; temp3D4.z = 0.0;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    x4n = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); y4n = (int)(y_Offset + scaleFactor * (y + temp3D4.z));

                                    // Points 5–8 lie where the local y and x axes cross the outer
                                    // circle: (0, r), (r, 0), (0, −r) and (−r, 0). They are not
                                    // box corners.
                                    temp3D1.x = 0; temp3D1.y = radius; temp3D1.z = 0.0;
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    // Axis point 5, local (0, r, 0). In the identity example it
                                    // lands at (180, 90), the same pixel as axis point 7, because
                                    // the two differ only in the dropped y.
                                    x5 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); y5 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));

                                    temp3D2.x = radius; temp3D2.y = 0; temp3D2.z = 0.0;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    // Axis point 6, local (r, 0, 0). It lands at (212, 90) in the
                                    // example, on the same pixel as corners 1 and 4.
                                    x6n = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); y6n = (int)(y_Offset + scaleFactor * (y + temp3D2.z));

                                    temp3D3.x = 0; temp3D3.y = -radius; temp3D3.z = 0.0;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    x7n = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); y7n = (int)(y_Offset + scaleFactor * (y + temp3D3.z));

                                    temp3D4.x = -radius; temp3D4.y = 0; temp3D4.z = 0.0;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    x8 = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); y8 = (int)(y_Offset + scaleFactor * (y + temp3D4.z));

                                    if (i == selectedObj)
                                    {
                                        markerPen = new Pen(Color.Gray); markerBrush = Brushes.White;
                                        // The normal is set up from scratch here, because temp3D1
                                        // still holds a transformed corner from above.
                                        temp3D1.x = 0; temp3D1.y = 0; temp3D1.z = 1.0; temp3D1.inUse = true; /* normalvektor Tube 0,0,1 */
                                        // With RT as the identity the axis stays (0, 0, 1), its y
                                        // part is 0, and the 45° test fails. The axis points 5 to
                                        // 8 then get the markers, which matches the edge-on line
                                        // seen in the example.
                                        temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1); /* R transformation auf Normalenvektor Zylinder */
                                        // Transforms the local axis (0, 0, 1) of the ring and
                                        // tests how much of it points along y, the axis this view
                                        // discards. 0.707 is about √2 / 2, so the test passes when
                                        // the axis is within 45° of y. In that case the ring is
                                        // seen mostly face-on, and the square's corners (1–4) get
                                        // markers. Otherwise the ring is seen edge-on, and the
                                        // four axis points (5–8) get markers.
                                        if (Math.Abs(temp3D1.y) > 0.707)
                                        {  /* Ellipsenanschluss unter 45∞ zeichnen */
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x1, y1);
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x2n, y2n);
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x3n, y3n);
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x4n, y4n);
                                        }
                                        else
                                        {
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x5, y5);
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x6n, y6n);
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x7n, y7n);
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x8, y8);
                                        }

                                        /* Rotationsvektor */
                                        r = (float)(distanceMarker3D * 0.5 * scaleFactor * Model.objM[i].objSize);
                                        // Dividing by 4f keeps the fraction, unlike the
                                        // eight-point averages of the other primitives. For
                                        // example, a sum of 641 gives 160.25. Only the four square
                                        // corners count, because points 5–8 are axis points that
                                        // would shift nothing but repeat the centre.
                                        x0 = (x1 + x2n + x3n + x4n) / 4f; y0 = (y1 + y2n + y3n + y4n) / 4f;
                                        // The resting tip sits above the four-corner average. In
                                        // the example the x values 212, 148, 148 and 212 give 180,
                                        // and y is 90. With objSize 4, r = 24, so the tip is at
                                        // (180, 61).
                                        u = x0; v = y0 - r - 5;

                                        // The upright handle when the button is up is drawn at the
                                        // float centre, not at a truncated one.
                                        if ((Control.MouseButtons & MouseButtons.Left) == 0)
                                        {
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                        }
                                        else if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                                        {
                                            u = (float)(x0 - (r - 5) * Math.Cos(Model.actualPrimRotAng + Math.PI / 2));
                                            v = (float)(y0 - (r - 5) * Math.Sin(Model.actualPrimRotAng + Math.PI / 2));
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                            actualRotPoint.X = (float)(u + 20);
                                            actualRotPoint.Y = (float)(v - 8);
                                            a1 = 0;
                                            angularCenterPixel.X = (float)x0; angularCenterPixel.Y = (float)y0;

                                            // Snap with a 5° step: alpha is 36, and 0.1 rad
                                            // (5.73°) is 1.146 steps, which rounds to 1. That
                                            // gives 0.0873 rad, labelled "5.0 °".
                                            Model.actualPrimRotAng = Math.PI / alpha_Pref_Drawing_SnapOnGrad * Math.Round(alpha_Pref_Drawing_SnapOnGrad / Math.PI * Model.actualPrimRotAng);
                                            description_actualRotAng = string.Format("{0:F1} °", 180 / Math.PI * Model.actualPrimRotAng);

                                            Draw_primitives_3D_DrawString(description_actualRotAng, paintGraphics, Brushes.Black, actualRotPoint, (float)a1, angularCenterPixel);
                                        }

                                        int start_alpha_StartMarker = -180;
                                        int end_alpha_StartMarker = 180;

                                        // For the torus the ring uses the halved r. With objSize 4
                                        // at scaleFactor 8 the ring has radius 24 px and the
                                        // rotating tip sits 19 px from the centre.
                                        if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                            Draw_primitives_3D_RotScale(paintGraphics, markerPen, markerBrush, start_alpha_StartMarker, end_alpha_StartMarker, x0, y0, r);

                                        if (Model.activeOperation == activeEditOperation.STRETCH_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                        {
                                            // These writes to Model force a plain stretch with no
                                            // direction vector for the torus, whatever was chosen
                                            // elsewhere. Because stretchDir is set to 0 here, the
                                            // two stretchDir == 0 tests below always pass.
                                            Model.stretchDir = (int)stretchDirection.SETPPTN; Model.dirVecActive = false; Model.dirVecR.inUse = true;

                                            if (Model.stretchDir == (int)stretchDirection.SETPPTN)
                                                switch (Model.dirVecVertex)
                                                {
                                                    // For corners 1–4, the diagonal midpoint is the
                                                    // projected ring centre. Corners 5–8 already lie on
                                                    // the ring, so the scale sits on them directly.
                                                    case 1: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x1 + x3n)), (int)(0.5 * (y1 + y3n)), Model.stretchDir); break;
                                                    case 2: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x2n + x4n)), (int)(0.5 * (y2n + y4n)), Model.stretchDir); break;
                                                    case 3: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x3n + x1)), (int)(0.5 * (y3n + y1)), Model.stretchDir); break;
                                                    case 4: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x4n + x2n)), (int)(0.5 * (y4n + y2n)), Model.stretchDir); break;
                                                    // Axis point 5 already lies on the ring, so the
                                                    // scale is placed on it directly, with no midpoint
                                                    // taken.
                                                    case 5: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                    case 6: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                    case 7: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                    case 8: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                }

                                            if (Model.stretchDir == (int)stretchDirection.SETPPTN)
                                                switch (Model.dirVecVertex)
                                                {
                                                    // Square corners 1–4 reuse the cylinder stretch
                                                    // outline, while axis points 5–8 use the
                                                    // cross-section outline.
                                                    case 1: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.stretchDir); break;
                                                    case 2: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.stretchDir); break;
                                                    case 3: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.stretchDir); break;
                                                    case 4: Draw_primitives_3D_StretchCylinder(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.stretchDir); break;
                                                    // StretchTorusCrosssection receives the axis point's
                                                    // pixel. These are the points marked when the ring
                                                    // is seen edge-on.
                                                    case 5: Draw_primitives_3D_StretchTorusCrosssection(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                    case 6: Draw_primitives_3D_StretchTorusCrosssection(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                    case 7: Draw_primitives_3D_StretchTorusCrosssection(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                    case 8: Draw_primitives_3D_StretchTorusCrosssection(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                }
                                        }
                                    }
                                    // Ends the full torus case.
                                    break;
                                // Both torus segment types share this code, including the cPt.y
                                // shift, the sweep handle and the forced stretch settings below.
                                case primitiveType.TORUS_SEGMENT:
                                case primitiveType.TORUS_SEGMENT_2: /* sweept Hohlzylinder */
                                    x = Model.objM[i].bPt.x; y = Model.objM[i].bPt.z;
                                    // radius sets both the shifted square and the axis points.
                                    // primData.radius2 enters only the sweep handle's length
                                    // further down.
                                    radius = Model.objM[i].primData.radius; /* € uÃere Radius in y Richtung  */
                                    radius2 = Model.objM[i].primData.radius2; /* Helixradius */

                                    temp3D1.inUse = temp3D2.inUse = temp3D3.inUse = temp3D4.inUse = true;
                                    /* € uÃere Radien Tube */
                                    temp3D1.x = radius; temp3D1.y = radius + Model.objM[i].cPt.y; temp3D1.z = 0.0; /* upper radius */
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    // Example: radius 4, cPt.y 2 and RT as the identity give local
                                    // (4, 6, 0). This lands on the same pixel, (212, 90), as the
                                    // unshifted torus, because the shift lies along the dropped
                                    // local y.
                                    x1 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); y1 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));

                                    temp3D2.x = -radius; temp3D2.y = radius + Model.objM[i].cPt.y; temp3D2.z = 0.0;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    x2n = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); y2n = (int)(y_Offset + scaleFactor * (y + temp3D2.z));

                                    temp3D3.x = -radius; temp3D3.y = -radius + Model.objM[i].cPt.y; temp3D3.z = 0.0;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    x3n = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); y3n = (int)(y_Offset + scaleFactor * (y + temp3D3.z));

                                    temp3D4.x = radius; temp3D4.y = -radius + Model.objM[i].cPt.y; temp3D4.z = 0.0;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    x4n = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); y4n = (int)(y_Offset + scaleFactor * (y + temp3D4.z));

                                    // These axis points are shifted by cPt.y, like the corners, so
                                    // they stay on the shifted circle.
                                    temp3D1.x = 0; temp3D1.y = radius + Model.objM[i].cPt.y; temp3D1.z = 0.0;
                                    temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1);
                                    x5 = (int)(x_Offset + scaleFactor * (x + temp3D1.x)); y5 = (int)(y_Offset + scaleFactor * (y + temp3D1.z));

                                    temp3D2.x = radius; temp3D2.y = 0 + Model.objM[i].cPt.y; temp3D2.z = 0.0;
                                    temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                    // Axis point 6 at local (r, cPt.y, 0) lies on the shifted
                                    // circle's local x axis, to the side of its centre.
                                    x6n = (int)(x_Offset + scaleFactor * (x + temp3D2.x)); y6n = (int)(y_Offset + scaleFactor * (y + temp3D2.z));

                                    temp3D3.x = 0; temp3D3.y = -radius + Model.objM[i].cPt.y; temp3D3.z = 0.0;
                                    temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                    x7n = (int)(x_Offset + scaleFactor * (x + temp3D3.x)); y7n = (int)(y_Offset + scaleFactor * (y + temp3D3.z));

                                    temp3D4.x = -radius; temp3D4.y = 0 + Model.objM[i].cPt.y; temp3D4.z = 0.0;
                                    temp3D4 = Model.objM[i].RT.TransformCoord(temp3D4);
                                    x8 = (int)(x_Offset + scaleFactor * (x + temp3D4.x)); y8 = (int)(y_Offset + scaleFactor * (y + temp3D4.z));

                                    if (i == selectedObj)
                                    {
                                        markerPen = new Pen(Color.Gray); markerBrush = Brushes.White;
                                        // Same 45° test as for the full torus. temp3D1 is reset
                                        // first because it still holds a corner.
                                        temp3D1.x = 0; temp3D1.y = 0; temp3D1.z = 1.0; temp3D1.inUse = true; /* normalvektor Hüllkörperzylinder 0,0,1 */
                                        // The cPt.y shift does not affect the transformed axis, so
                                        // a segment and a full torus with the same RT get the same
                                        // marker set.
                                        temp3D1 = Model.objM[i].RT.TransformCoord(temp3D1); /* R transformation auf Normalenvektor Zylinder */
                                        if (Math.Abs(temp3D1.y) > 0.707)
                                        {  /* Ellipsenanschluss unter 45∞ zeichnen */
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x1, y1);
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x2n, y2n);
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x3n, y3n);
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x4n, y4n);
                                        }
                                        else
                                        {
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x5, y5);
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x6n, y6n);
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x7n, y7n);
                                            Draw_Primitives_3D_Marker(paintGraphics, markerPen, markerBrush, x8, y8);
                                        }
                                        /* Rotationsvektor */
                                        r = (float)(distanceMarker3D * 0.5 * scaleFactor * Model.objM[i].objSize);
                                        // The rotation centre is bPt. The sweep handle's start is
                                        // shifted by cPt.y, so the two centres can differ.
                                        x0 = (int)(x_Offset + scaleFactor * (x)); y0 = (int)(y_Offset + scaleFactor * (y));
                                        u = x0; v = y0 - r - 5;

                                        /* Sweepvektor */
                                        radius2 = 0.9 * (Model.objM[i].primData.radius - Model.objM[i].primData.radius2); /* Bahn√§nderung radiusM - radius2 */
                                        // The sweep handle's length is 90% of radius minus
                                        // radius2. For example, radius 10 and radius2 3 give 6.3.
                                        // The radius2 variable is overwritten here, after all box
                                        // points have been computed.
                                        alpha = 0.5 * (Math.PI - Model.objM[i].primData.sweepAngle);
                                        // The sweep handle starts at local (0, cPt.y) at the base
                                        // height of primData, the same start point the tube
                                        // segment uses.
                                        temp3D2.x = 0; temp3D2.y = Model.objM[i].cPt.y; temp3D2.z = Model.objM[i].primData.basisPt.z;
                                        temp3D2.inUse = true;
                                        temp3D2 = Model.objM[i].RT.TransformCoord(temp3D2);
                                        x3 = (int)(x_Offset + scaleFactor * (x + temp3D2.x));
                                        y3 = (int)(y_Offset + scaleFactor * (y + temp3D2.z));

                                        // The sweep tip lies at the base height of primData,
                                        // although the box points above lie at z = 0.
                                        temp3D3.x = radius2 * Math.Cos(alpha); temp3D3.y = Model.objM[i].cPt.y + radius2 * Math.Sin(alpha); temp3D3.z = Model.objM[i].primData.basisPt.z;
                                        temp3D3.inUse = true;
                                        temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                        x4 = (int)(x_Offset + scaleFactor * (x + temp3D3.x));
                                        // Example: radius 10, radius2 3 and a stored sweep of 120°
                                        // give a length of 6.3 and alpha = 30°, so the local tip
                                        // is (5.46, cPt.y + 3.15) before RT.
                                        y4 = (int)(y_Offset + scaleFactor * (y + temp3D3.z));

                                        if ((Control.MouseButtons & MouseButtons.Left) == 0)
                                        {
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                            Draw_Primitives_3D_SweepVec(paintGraphics, markerPen, markerBrush, x3, y3, x4, y4);
                                        }
                                        else if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION)
                                        {
                                            u = (float)(x0 - (r - 5) * Math.Cos(Model.actualPrimRotAng + Math.PI / 2));
                                            v = (float)(y0 - (r - 5) * Math.Sin(Model.actualPrimRotAng + Math.PI / 2));
                                            Draw_Primitives_3D_RotVec(paintGraphics, markerPen, markerBrush, x0, y0, u, v);
                                            actualRotPoint.X = (float)(u + 20);
                                            actualRotPoint.Y = (float)(v - 8);
                                            a1 = 0;
                                            angularCenterPixel.X = (float)x0; angularCenterPixel.Y = (float)y0;

                                            Model.actualPrimRotAng = Math.PI / alpha_Pref_Drawing_SnapOnGrad * Math.Round(alpha_Pref_Drawing_SnapOnGrad / Math.PI * Model.actualPrimRotAng);
                                            description_actualRotAng = string.Format("{0:F1} °", 180 / Math.PI * Model.actualPrimRotAng);

                                            Draw_primitives_3D_DrawString(description_actualRotAng, paintGraphics, Brushes.Black, actualRotPoint, (float)a1, angularCenterPixel);
                                        }
                                        else if (Model.activeOperation == activeEditOperation.SWEEP_OPERATIOIN)
                                        {
                                            /* Sweepvektor Ende wird noch ausgemacht */
                                            radius2 = 0.9 * (Model.objM[i].primData.radius - Model.objM[i].primData.radius2); /* Bahn√§nderung radiusM - radius2 */
                                            // A live sweep of 180° gives alpha = 0, so the tip
                                            // points along local +x at the full handle length, 6.3
                                            // in the example.
                                            alpha = 0.5 * (Math.PI - Model.actualPrimSweepAng);
                                            temp3D3.x = radius2 * Math.Cos(alpha); temp3D3.y = Model.objM[i].cPt.y + radius2 * Math.Sin(alpha); temp3D3.z = Model.objM[i].primData.basisPt.z;
                                            temp3D3.inUse = true;
                                            temp3D3 = Model.objM[i].RT.TransformCoord(temp3D3);
                                            x4 = (int)(x_Offset + scaleFactor * (x + temp3D3.x));
                                            y4 = (int)(y_Offset + scaleFactor * (y + temp3D3.z));
                                            Draw_Primitives_3D_SweepVec(paintGraphics, markerPen, markerBrush, x3, y3, x4, y4);
                                            // Receives the integer tip, the object index and the
                                            // sweep angle before the snap below.
                                            Draw_primitives_3D_SweepTorusSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)x4, (int)y4, i, Model.actualPrimSweepAng);
                                            actualRotPoint.X = (float)(x4 + 20);
                                            actualRotPoint.Y = (float)(y4 - 8);
                                            a1 = 0;
                                            // The angular centre for the sweep label is the
                                            // handle's start, as for the tube segment.
                                            angularCenterPixel.X = (float)x3; angularCenterPixel.Y = (float)y3;

                                            // Sweep snap with a 10° step: alpha is 18, and 2.0 rad
                                            // (114.6°) is 11.46 steps, which rounds to 11. That
                                            // gives 1.9199 rad and the label "110.0 °".
                                            Model.actualPrimSweepAng = Math.PI / alpha_Pref_Drawing_SnapOnGrad * Math.Round(alpha_Pref_Drawing_SnapOnGrad / Math.PI * Model.actualPrimSweepAng);
                                            description_actualRotAng = string.Format("{0:F1} °", 180 / Math.PI * Model.actualPrimSweepAng);

                                            Draw_primitives_3D_DrawString(description_actualRotAng, paintGraphics, Brushes.Black, actualRotPoint, (float)a1, angularCenterPixel);
                                        }

                                        int start_alpha_StartMarker = -180;
                                        int end_alpha_StartMarker = 180;

                                        if (Model.activeOperation == activeEditOperation.ROTATE_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                            Draw_primitives_3D_RotScale(paintGraphics, markerPen, markerBrush, start_alpha_StartMarker, end_alpha_StartMarker, x0, y0, r);

                                        if (Model.activeOperation == activeEditOperation.SWEEP_OPERATIOIN && (Control.MouseButtons & MouseButtons.Left) != 0)
                                        {
                                            // 0.9 × radius is divided by 0.9 again in the call, so
                                            // the scale radius is scaleFactor × radius in pixels.
                                            // For example, radius 10 at scaleFactor 8 gives 80 px.
                                            // The arithmetic is done in float, not double.
                                            radius2 = 0.9 * Model.objM[i].primData.radius; /* Aufbl√§hung bis zum ƒ uÃere Radius */
                                            // Draws the sweep scale around the sweep handle's
                                            // start, with the torus's full outer radius in pixels.
                                            Draw_primitives_3D_SweepScale(paintGraphics, markerPen, markerBrush, start_alpha_StartMarker, end_alpha_StartMarker, (float)x3, 0, (float)y3, (float)scaleFactor * (float)radius2 / (0.9f), i, scaleFactor);
                                        }
                                        if (Model.activeOperation == activeEditOperation.STRETCH_OPERATION && (Control.MouseButtons & MouseButtons.Left) != 0)
                                        {
                                            // Same forcing as for the full torus: direction vector
                                            // off and stretchDir 0, written into Model during
                                            // painting. The stretchDir == 0 tests below therefore
                                            // always pass.
                                            Model.dirVecActive = false; Model.stretchDir = (int)stretchDirection.SETPPTN; Model.dirVecR.inUse = true;

                                            if (Model.stretchDir == (int)stretchDirection.SETPPTN)
                                                switch (Model.dirVecVertex)
                                                {
                                                    case 1: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x1 + x3n)), (int)(0.5 * (y1 + y3n)), Model.stretchDir); break;
                                                    case 2: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x2n + x4n)), (int)(0.5 * (y2n + y4n)), Model.stretchDir); break;
                                                    case 3: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x3n + x1)), (int)(0.5 * (y3n + y1)), Model.stretchDir); break;
                                                    case 4: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, (int)(0.5 * (x4n + x2n)), (int)(0.5 * (y4n + y2n)), Model.stretchDir); break;
                                                    case 5: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                    case 6: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                    case 7: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                    case 8: Draw_primitives_3D_StretchScale(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                }

                                            if (Model.stretchDir == (int)stretchDirection.SETPPTN)
                                                switch (Model.dirVecVertex)
                                                {
                                                    // Square corners use the segment outline and axis
                                                    // points use the cross-section outline, as for the
                                                    // full torus.
                                                    case 1: Draw_primitives_3D_StretchTorusSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, x1, y1, Model.stretchDir); break;
                                                    case 2: Draw_primitives_3D_StretchTorusSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, x2n, y2n, Model.stretchDir); break;
                                                    case 3: Draw_primitives_3D_StretchTorusSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, x3n, y3n, Model.stretchDir); break;
                                                    case 4: Draw_primitives_3D_StretchTorusSegment(paintGraphics, markerPen, markerBrush, Hoehepanel, x4n, y4n, Model.stretchDir); break;
                                                    case 5: Draw_primitives_3D_StretchTorusCrosssection(paintGraphics, markerPen, markerBrush, Hoehepanel, x5, y5, Model.stretchDir); break;
                                                    case 6: Draw_primitives_3D_StretchTorusCrosssection(paintGraphics, markerPen, markerBrush, Hoehepanel, x6n, y6n, Model.stretchDir); break;
                                                    case 7: Draw_primitives_3D_StretchTorusCrosssection(paintGraphics, markerPen, markerBrush, Hoehepanel, x7n, y7n, Model.stretchDir); break;
                                                    case 8: Draw_primitives_3D_StretchTorusCrosssection(paintGraphics, markerPen, markerBrush, Hoehepanel, x8, y8, Model.stretchDir); break;
                                                }
                                        }
                                    }
                                    break;
                            } // Ende von switch(objM[i].primType)
                            // Ends the microbe case. Objects of any other type pass on to the next
                            // index without drawing anything.
                            break;
                    } // Ende von  switch(objM[i].objType)
                } // Ende von  if(objM[i].inUse)
            } // Ende der for-Schleife
        }
    }
}
