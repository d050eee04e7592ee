/*
 * Previews a primitive shape on the form's surface while the user drags the mouse to create it.
 * DrawView_Primitive picks a drawing method by primType, and each method then acts on op_status: 1
 * stores the press point in the form fields startMouse and oldMouse, 2 stores the current point in
 * newMouse and outlines the shape between the two, and any other value draws nothing. Only the
 * cuboid also gets handle markers, drawn at op_status 3 from the startMouse and newMouse left by
 * the last op_status 2 call, so a 1-then-2 sequence must come first for the markers to have a
 * size. The cuboid previews as a rectangle, and every other primitive previews as a circle whose
 * diameter is the larger side of the dragged box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname : System.Windows.Forms.Form
    {
        //*************************************************************************
        private void DrawView_Primitive(Int32 theViewNr, Point mouse, Int32 modifier, Int32 op_status, activeEditOperation primType)
        //*************************************************************************
        {
            // Primitive types without a case here leave the switch untouched and nothing is drawn.
            switch (primType)
            {
                case activeEditOperation.NEW_OBJ_OPERATION_CUBOID:
                    // The cuboid is the only type routed to two methods, and both run on every
                    // call. The outline reacts only to op_status 1 and 2 and the markers only to
                    // op_status 3, so at most one of them draws anything.
                    DrawView_Primitive_2D_Cuboid(theViewNr, mouse, modifier, op_status, primType);
                    DrawView_Markers_2D_Cuboid(theViewNr, mouse, modifier, op_status, primType);
                    break;

                case activeEditOperation.NEW_OBJ_OPERATION_SPHERE:
                    // From here on each primitive calls only its own preview method; these eight
                    // methods share the cuboid's drag logic but square the box and draw a circle.
                    DrawView_Primitive_2D_Sphere(theViewNr, mouse, modifier, op_status, primType);
                    break;

                case activeEditOperation.NEW_OBJ_OPERATION_CYLINDER:
                    DrawView_Primitive_2D_Cylinder(theViewNr, mouse, modifier, op_status, primType);
                    break;

                case activeEditOperation.NEW_OBJ_OPERATION_TUBE:
                    DrawView_Primitive_2D_Tube(theViewNr, mouse, modifier, op_status, primType);
                    break;

                case activeEditOperation.NEW_OBJ_OPERATION_CONE:
                    DrawView_Primitive_2D_Cone(theViewNr, mouse, modifier, op_status, primType);
                    break;

                case activeEditOperation.NEW_OBJ_OPERATION_FRUSTUM:
                    DrawView_Primitive_2D_Frustum(theViewNr, mouse, modifier, op_status, primType);
                    break;

                case activeEditOperation.NEW_OBJ_OPERATION_TORUS:
                    DrawView_Primitive_2D_Torus(theViewNr, mouse, modifier, op_status, primType);
                    break;

                case activeEditOperation.NEW_OBJ_OPERATION_TUBESEGMENT:
                    DrawView_Primitive_2D_TubeSegment(theViewNr, mouse, modifier, op_status, primType);
                    break;

                case activeEditOperation.NEW_OBJ_OPERATION_TORUSSEGMENT:
                    DrawView_Primitive_2D_TorusSegment(theViewNr, mouse, modifier, op_status, primType);
                    break;

            }
        }

        //*************************************************************************
        private void DrawView_Primitive_2D_Cuboid(Int32 theViewNr, Point mouse, Int32 modifier, Int32 op_status, activeEditOperation primType)
        //*************************************************************************
        {
            Int32 width, height;
            Point pt;
            // The switch below is the body of both using statements, so the Graphics and Pen are
            // created on each call and disposed when the switch ends. Anything drawn through
            // CreateGraphics is not retained and is lost when the form next repaints.
            using (Graphics g = this.CreateGraphics())
            using (Pen p = new Pen(Color.Black))

            switch (op_status)
            {
                // Mouse press: both startMouse and oldMouse take the press point, which becomes
                // the fixed anchor for later op_status 2 calls; nothing is drawn yet.
                case 1:
                    startMouse = mouse;
                    oldMouse = mouse;
                    break;

                case 2:
                    newMouse = mouse;
                    // Signed extents from anchor to cursor; each is negative when the cursor is
                    // left of or above the anchor.
                    width = newMouse.X - startMouse.X;
                    height = newMouse.Y - startMouse.Y;
                    pt = startMouse;
                    // DrawRectangle takes a top-left corner and a size, so a negative extent moves
                    // that corner coordinate to the cursor and flips the sign. Example: anchor
                    // (50,40), cursor (20,70) gives width -30 and height 30, so pt becomes (20,40)
                    // with a 30 by 30 box.
                    if (width < 0) { pt.X = newMouse.X; width = -width; }
                    if (height < 0) { pt.Y = newMouse.Y; height = -height; }
                    g.DrawRectangle(p, pt.X, pt.Y, width, height);
                    break;

                default:
                    break;
            }
        }


        //*************************************************************************
        private void DrawView_Primitive_2D_Sphere(Int32 theViewNr, Point mouse, Int32 modifier, Int32 op_status, activeEditOperation primType)
        //*************************************************************************
        {
            Int32 width, height;
            Point pt;
            using (Graphics g = this.CreateGraphics())
            using (Pen p = new Pen(Color.Black))

            switch (op_status)
            {
                // Same press handling as the cuboid: the anchor is recorded and nothing is drawn.
                case 1:
                    startMouse = mouse;
                    oldMouse = mouse;
                    break;

                case 2:
                    newMouse = mouse;
                    width = newMouse.X - startMouse.X;
                    height = newMouse.Y - startMouse.Y;
                    pt = startMouse;
                    if (width < 0) { pt.X = newMouse.X; width = -width; }
                    if (height < 0) { pt.Y = newMouse.Y; height = -height; }
                    // Forces a square box so DrawEllipse yields a circle, with the larger side
                    // winning. Example: anchor (10,10), cursor (40,20) gives 30 and 10, so both
                    // become 30 and the circle fills a 30 by 30 box at (10,10), reaching 20 pixels
                    // below the cursor. Equal sides take the else branch and stay unchanged.
                    if (width < height) { width = height; } else { height = width; }
                    // The square hangs right and down from pt, the normalized top-left, so the
                    // circle is not centered on the anchor.
                    g.DrawEllipse(p, pt.X, pt.Y, width, height);
                    break;

                default:
                    break;
            }
        }


        //*************************************************************************
        private void DrawView_Primitive_2D_Cylinder(Int32 theViewNr, Point mouse, Int32 modifier, Int32 op_status, activeEditOperation primType)
        //*************************************************************************
        {
            Int32 width, height;
            Point pt;
            // Same drag-to-circle preview as the sphere; graphics and pen live for one call only.
            using (Graphics g = this.CreateGraphics())
            using (Pen p = new Pen(Color.Black))

            switch (op_status)
            {
                case 1:
                    startMouse = mouse;
                    oldMouse = mouse;
                    break;

                case 2:
                    newMouse = mouse;
                    width = newMouse.X - startMouse.X;
                    height = newMouse.Y - startMouse.Y;
                    pt = startMouse;
                    if (width < 0) { pt.X = newMouse.X; width = -width; }
                    if (height < 0) { pt.Y = newMouse.Y; height = -height; }
                    // Example of an up-left drag: anchor (50,50), cursor (30,45) gives width -20,
                    // so pt.X is 30 and width 20, and height -5, so pt.Y is 45 and height 5; the
                    // square side is 20 and the circle sits at (30,45).
                    if (width < height) { width = height; } else { height = width; }
                    g.DrawEllipse(p, pt.X, pt.Y, width, height);
                    break;

                default:
                    break;
            }
        }


        //*************************************************************************
        private void DrawView_Primitive_2D_Cone(Int32 theViewNr, Point mouse, Int32 modifier, Int32 op_status, activeEditOperation primType)
        //*************************************************************************
        {
            Int32 width, height;
            Point pt;
            using (Graphics g = this.CreateGraphics())
            using (Pen p = new Pen(Color.Black))

            switch (op_status)
            {
                // op_status 1 only sets the anchor, so an op_status 2 call without a prior 1
                // measures from whatever startMouse still holds from an earlier drag.
                case 1:
                    startMouse = mouse;
                    oldMouse = mouse;
                    break;

                case 2:
                    newMouse = mouse;
                    width = newMouse.X - startMouse.X;
                    height = newMouse.Y - startMouse.Y;
                    pt = startMouse;
                    if (width < 0) { pt.X = newMouse.X; width = -width; }
                    if (height < 0) { pt.Y = newMouse.Y; height = -height; }
                    // The diameter is the larger extent itself, not twice it: a 40-pixel drag
                    // gives a 40-pixel circle.
                    if (width < height) { width = height; } else { height = width; }
                    g.DrawEllipse(p, pt.X, pt.Y, width, height);
                    break;

                default:
                    break;
            }
        }


        //*************************************************************************
        private void DrawView_Primitive_2D_Frustum(Int32 theViewNr, Point mouse, Int32 modifier, Int32 op_status, activeEditOperation primType)
        //*************************************************************************
        {
            Int32 width, height;
            Point pt;
            // Only op_status 1 and 2 are handled; op_status 3 reaches default, so this shape gets
            // no markers.
            using (Graphics g = this.CreateGraphics())
            using (Pen p = new Pen(Color.Black))

            switch (op_status)
            {
                case 1:
                    startMouse = mouse;
                    oldMouse = mouse;
                    break;

                case 2:
                    newMouse = mouse;
                    width = newMouse.X - startMouse.X;
                    height = newMouse.Y - startMouse.Y;
                    pt = startMouse;
                    if (width < 0) { pt.X = newMouse.X; width = -width; }
                    if (height < 0) { pt.Y = newMouse.Y; height = -height; }
                    // Example: anchor (0,0), cursor (25,25) gives equal sides, so the else branch
                    // keeps 25 and the circle fills a 25 by 25 box.
                    if (width < height) { width = height; } else { height = width; }
                    g.DrawEllipse(p, pt.X, pt.Y, width, height);
                    break;

                default:
                    break;
            }
        }


        //*************************************************************************
        private void DrawView_Primitive_2D_Tube(Int32 theViewNr, Point mouse, Int32 modifier, Int32 op_status, activeEditOperation primType)
        //*************************************************************************
        {
            Int32 width, height;
            Point pt;
            using (Graphics g = this.CreateGraphics())
            using (Pen p = new Pen(Color.Black))

            switch (op_status)
            {
                case 1:
                    startMouse = mouse;
                    oldMouse = mouse;
                    break;

                case 2:
                    // newMouse is overwritten on every op_status 2 call, so it holds the last
                    // previewed cursor position, which the cuboid markers read.
                    newMouse = mouse;
                    width = newMouse.X - startMouse.X;
                    height = newMouse.Y - startMouse.Y;
                    pt = startMouse;
                    if (width < 0) { pt.X = newMouse.X; width = -width; }
                    if (height < 0) { pt.Y = newMouse.Y; height = -height; }
                    // Example: anchor (100,100), cursor (160,90) gives width 60 and height -10,
                    // which flips to 10 with pt.Y at 90; the side becomes 60, so the circle spans
                    // (100,90) to (160,150).
                    if (width < height) { width = height; } else { height = width; }
                    g.DrawEllipse(p, pt.X, pt.Y, width, height);
                    break;

                default:
                    break;
            }
        }


        //*************************************************************************
        private void DrawView_Primitive_2D_TubeSegment(Int32 theViewNr, Point mouse, Int32 modifier, Int32 op_status, activeEditOperation primType)
        //*************************************************************************
        {
            Int32 width, height;
            Point pt;
            using (Graphics g = this.CreateGraphics())
            using (Pen p = new Pen(Color.Black))

            switch (op_status)
            {
                case 1:
                    // A new press resets the anchor, so each drag measures from its own start
                    // point.
                    startMouse = mouse;
                    oldMouse = mouse;
                    break;

                case 2:
                    newMouse = mouse;
                    width = newMouse.X - startMouse.X;
                    height = newMouse.Y - startMouse.Y;
                    pt = startMouse;
                    if (width < 0) { pt.X = newMouse.X; width = -width; }
                    if (height < 0) { pt.Y = newMouse.Y; height = -height; }
                    // Squaring after normalization keeps both sides non-negative, so the circle
                    // always extends right and down from pt.
                    if (width < height) { width = height; } else { height = width; }
                    g.DrawEllipse(p, pt.X, pt.Y, width, height);
                    break;

                default:
                    break;
            }
        }


        //*************************************************************************
        private void DrawView_Primitive_2D_Torus(Int32 theViewNr, Point mouse, Int32 modifier, Int32 op_status, activeEditOperation primType)
        //*************************************************************************
        {
            Int32 width, height;
            Point pt;
            using (Graphics g = this.CreateGraphics())
            using (Pen p = new Pen(Color.Black))

            switch (op_status)
            {
                case 1:
                    startMouse = mouse;
                    // oldMouse is reset to the anchor here, matching startMouse at the start of
                    // each drag.
                    oldMouse = mouse;
                    break;

                case 2:
                    newMouse = mouse;
                    width = newMouse.X - startMouse.X;
                    height = newMouse.Y - startMouse.Y;
                    pt = startMouse;
                    if (width < 0) { pt.X = newMouse.X; width = -width; }
                    if (height < 0) { pt.Y = newMouse.Y; height = -height; }
                    if (width < height) { width = height; } else { height = width; }
                    // A purely vertical drag of 15 pixels gives width 0 and height 15, so both
                    // become 15.
                    g.DrawEllipse(p, pt.X, pt.Y, width, height);
                    break;

                default:
                    break;
            }
        }


        //*************************************************************************
        private void DrawView_Primitive_2D_TorusSegment(Int32 theViewNr, Point mouse, Int32 modifier, Int32 op_status, activeEditOperation primType)
        //*************************************************************************
        {
            Int32 width, height;
            Point pt;
            using (Graphics g = this.CreateGraphics())
            using (Pen p = new Pen(Color.Black))

            switch (op_status)
            {
                case 1:
                    // Press records the anchor only; the circle appears from the first op_status 2
                    // call.
                    startMouse = mouse;
                    oldMouse = mouse;
                    break;

                case 2:
                    newMouse = mouse;
                    width = newMouse.X - startMouse.X;
                    height = newMouse.Y - startMouse.Y;
                    pt = startMouse;
                    if (width < 0) { pt.X = newMouse.X; width = -width; }
                    if (height < 0) { pt.Y = newMouse.Y; height = -height; }
                    if (width < height) { width = height; } else { height = width; }
                    // Example: anchor (5,5), cursor (5,5) gives zero extents on both axes, so the
                    // box is 0 by 0.
                    g.DrawEllipse(p, pt.X, pt.Y, width, height);
                    break;

                default:
                    // Values other than 1 and 2 fall here and draw nothing.
                    break;
            }
        }


        //*************************************************************************
        private void DrawView_Markers_2D_Cuboid(Int32 theViewNr, Point mouse, Int32 modifier, Int32 op_status, activeEditOperation primType)
        //*************************************************************************
        {
            // width and height stay signed here and come from the last drag's startMouse and
            // newMouse, not from the current mouse, so the marker frame keeps the dragged size
            // while mouse decides where it sits.
            Int32 width, height;
            Brush b_white = Brushes.White;
            Rectangle r;
            using (Graphics g = this.CreateGraphics())
            using (Pen p = new Pen(Color.Gray))

            switch (op_status)
            {
                // Only op_status 3 draws markers. mouse is treated as the corner matching the
                // drag's end point, and mouse minus (width, height) as the corner matching the
                // anchor. Example: a drag from (10,10) to (50,30) gives width 40 and height 20;
                // with mouse at (50,30) the corners land at (50,30), (10,30), (50,10) and (10,10),
                // exactly the dragged rectangle.
                case 3:

                    width = newMouse.X - startMouse.X;
                    height = newMouse.Y - startMouse.Y;

                    // Each marker is a 6 by 6 circle centered on its point by the -3 offsets;
                    // filling white before the gray outline keeps the outline on top and covers
                    // lines beneath the marker.
                    r = new Rectangle(mouse.X - 3, mouse.Y - 3, 6, 6);
                    g.FillEllipse(b_white, r);
                    g.DrawEllipse(p, r);

                    // Corner across the width from mouse, (10,30) in the example.
                    r = new Rectangle(mouse.X - width - 3, mouse.Y - 3, 6, 6);
                    g.FillEllipse(b_white, r);
                    g.DrawEllipse(p, r);

                    // Corner across the height from mouse, (50,10) in the example.
                    r = new Rectangle(mouse.X - 3, mouse.Y - height - 3, 6, 6);
                    g.FillEllipse(b_white, r);
                    g.DrawEllipse(p, r);

                    // Corner diagonal to mouse, matching the drag anchor, (10,10) in the example.
                    r = new Rectangle(mouse.X - width - 3, mouse.Y - height - 3, 6, 6);
                    g.FillEllipse(b_white, r);
                    g.DrawEllipse(p, r);



                    // A 20-pixel vertical stalk from the midpoint of the edge at mouse.Y - height,
                    // always extending toward smaller Y; in the example it runs from (30,10) to
                    // (30,-10). The cast truncates toward zero, so a width of 41 gives 20 and -41
                    // gives -20.
                    g.DrawLine(p, mouse.X - (Int32)(0.5 * width), mouse.Y - height, mouse.X - (Int32)(0.5 * width), mouse.Y - height - 20);

                    // Midpoint markers on the two horizontal edges, (30,30) and (30,10) in the
                    // example.
                    r = new Rectangle(mouse.X - (Int32)(0.5 * width) - 3, mouse.Y - 3, 6, 6);
                    g.FillEllipse(b_white, r);
                    g.DrawEllipse(p, r);

                    r = new Rectangle(mouse.X - (Int32)(0.5 * width) - 3, mouse.Y - height - 3, 6, 6);
                    g.FillEllipse(b_white, r);
                    g.DrawEllipse(p, r);



                    // Midpoint markers on the two vertical edges at half the height, (50,20) and
                    // (10,20) in the example.
                    r = new Rectangle(mouse.X - 3, mouse.Y - (Int32)(0.5 * height) - 3, 6, 6);
                    g.FillEllipse(b_white, r);
                    g.DrawEllipse(p, r);

                    r = new Rectangle(mouse.X - width - 3, mouse.Y - (Int32)(0.5 * height) - 3, 6, 6);
                    g.FillEllipse(b_white, r);
                    g.DrawEllipse(p, r);


                    // Marker at the far end of the stalk, (30,-10) in the example, using the same
                    // 20-pixel offset as the line.
                    r = new Rectangle(mouse.X - (Int32)(0.5 * width) - 3, mouse.Y - height - 3 - 20, 6, 6);
                    g.FillEllipse(b_white, r);
                    g.DrawEllipse(p, r);


                    break;

                // op_status 1 and 2 draw no markers, so during the drag only the cuboid outline
                // appears.
                default:
                    break;
            }
        }
    }
}
