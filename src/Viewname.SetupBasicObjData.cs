using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname : Form
    {
        /// <summary>
        /// Builds primitive number oNr from the rectangle dragged between startMouse and newMouse
        /// in view theViewNr. It returns false and changes nothing if the drag is under 4 pixels on
        /// either screen axis. Otherwise it writes shape, position, size, volume, mass and inertia
        /// into Model.objM[oNr], redraws every view and returns true.
        /// </summary>
        public bool Setup_BasicObjData(int theViewNr, int oNr, activeEditOperation primType)
        {
            long x0, y0, z0, x1, y1, z1, x2, y2, z2, tmp3;
            double x1m, y1m, z1m, x2m, y2m, z2m, tmp;
            int minSize = 4;

            // Both screen axes must move by at least minSize pixels. Even a solid sized from only
            // one axis (the sphere and the round solids) is rejected when the drag is a thin line.
            if (Math.Abs(startMouse.X - newMouse.X) < minSize) return false;
            if (Math.Abs(startMouse.Y - newMouse.Y) < minSize) return false;

            z2 = z1 = y2 = y1 = x2 = x1 = 0;
            z2m = z1m = y2m = y1m = x2m = x1m = 0.0;

            tmp = 0.0;

            // x0, y0 and z0 are the view's pixel offsets. Each one is subtracted from the screen
            // coordinate that maps to that world axis.
            x0 = theViewData.x0;
            y0 = theViewData.y0;
            z0 = theViewData.z0;
            // Pixels per model unit. For example, scale 1 with ppi 96 and inch 1 gives 96, so a
            // 192-pixel drag becomes 2 units.
            double dist2Pixel = theViewData.scale * Model.ppi / Model.inch;

            // calculate the absolute object pos.
            Rectangle rectWindow = Model.viewWindow[theViewNr].Bounds;
            // The window height is used to flip screen Y, which grows downward, into model Y,
            // which grows upward.
            tmp3 = rectWindow.Height;

            viewDirection theViewType = Model.viewWindow[theViewNr].theViewType;
            switch (theViewType)
            { 
                // The view's own depth axis has no mouse input. It gets a fixed span of -20 to +20
                // pixels, so the solid always has a depth of 40 / dist2Pixel.
                case viewDirection.FRONT_VIEW:
                    x1 = startMouse.X;
                    y1 = startMouse.Y;
                    z1 = -20;
                    x2 = newMouse.X;
                    y2 = newMouse.Y;
                    z2 = 20;

                    x1m = (x1 - x0) / dist2Pixel;
                    // Flips Y before scaling. With height 400, y0 0, a click at y 100 and
                    // dist2Pixel 100, the result is (400 - 100 - 0) / 100 = 3.0.
                    y1m = (tmp3 - y1 - y0) / dist2Pixel;
                    z1m = z1 / dist2Pixel;
                    x2m = (x2 - x0) / dist2Pixel;
                    y2m = (tmp3 - y2 - y0) / dist2Pixel;
                    z2m = z2 / dist2Pixel;
                    break;
                case viewDirection.SIDE_VIEW_LEFT:
                    x1 = -20;
                    y1 = startMouse.Y;
                    z1 = startMouse.X;
                    x2 = 20;
                    y2 = newMouse.Y;
                    z2 = newMouse.X;

                    // The fixed x span here is not offset by x0, so the depth range stays centred
                    // on model x = 0.
                    x1m = x1 / dist2Pixel;
                    y1m = (tmp3 - y1 - y0) / dist2Pixel;
                    z1m = (z1 - z0) / dist2Pixel;
                    x2m = x2 / dist2Pixel;
                    y2m = (tmp3 - y2 - y0) / dist2Pixel; 
                    z2m = (z2 - z0) / dist2Pixel;
                    break;
                // In the top view the screen Y drag maps to model z without flipping, and model y
                // gets the fixed depth span.
                case viewDirection.TOP_VIEW:
                    x1 = startMouse.X;
                    y1 = -20;
                    z1 = startMouse.Y;
                    x2 = newMouse.X;
                    y2 = 20;
                    z2 = newMouse.Y;

                    x1m = (x1 - x0) / dist2Pixel;
                    // y1 and y2 are negated here, so the fixed span of -20 and +20 swaps ends. The
                    // swap below puts them back in order.
                    y1m = -y1 / dist2Pixel; 
                    z1m = (z1 - z0) / dist2Pixel;
                    x2m = (x2 - x0) / dist2Pixel;
                    y2m = -y2 / dist2Pixel;
                    z2m = (z2 - z0) / dist2Pixel;
                    break;
            }
         
            // make sure that 2 < 1 - easier to calculate things later
            if (x1m > x2m)
            {
                tmp = x2m;
                x2m = x1m;
                x1m = tmp;
            }
            if (y1m > y2m)
            {
                tmp = y2m;
                y2m = y1m;
                y1m = tmp;
            }
            if (z1m > z2m)
            {
                tmp = z2m;
                z2m = z1m;
                z1m = tmp;
            }

                activeEditOperation type = primType;
            // If type matches none of the cases, the object is left untouched, but the views are
            // still redrawn and true is returned.
            switch (type)
            {
                case activeEditOperation.NEW_OBJ_OPERATION_CUBOID:
                    // define primData
                    Model.objM[oNr].primType = primitiveType.CUBOID;
                    Model.objM[oNr].primData.primType = primitiveType.CUBOID;
                    // Only the z of basisPt and topPt is set here, from the x width. x and y keep
                    // whatever values oNr already held.
                    Model.objM[oNr].primData.basisPt.z = -0.5 * (x2m - x1m);
                    Model.objM[oNr].primData.topPt.z = 0.5 * (x2m - x1m);

                    // define mid of object
                    Model.objM[oNr].bPt.x = 0.5 * (x2m + x1m);
                    Model.objM[oNr].bPt.y = 0.5 * (y2m + y1m);
                    Model.objM[oNr].bPt.z = 0.5 * (z2m + z1m);

                    // sizing
                    Model.objM[oNr].primData.size.x = x2m - x1m;
                    Model.objM[oNr].primData.size.y = y2m - y1m;
                    Model.objM[oNr].primData.size.z = z2m - z1m;

                    // objSize is half the box diagonal, which is the radius of a sphere around the
                    // centre that touches every corner. For a 3 by 4 by 0 box it is 0.5 * 5 = 2.5.
                    Model.objM[oNr].objSize = 0.5 * Math.Sqrt(((x2m - x1m) * (x2m - x1m)) + ((y2m - y1m) * (y2m - y1m)) + ((z2m - z1m) * (z2m - z1m)));

                    // Called after size is written, because the normals are set up for object oNr.
                    CreatePrimitive_NullPos.setNormVectors_External(oNr);

                    // pysics of cuboid
                    Model.objM[oNr].ro = 1;
                    // The volume uses the fixed depth from the view as the third side. For a 2 by
                    // 3 drag with a depth of 0.4, V = 2.4.
                    Model.objM[oNr].V = (x2m - x1m) * (y2m - y1m) * (z2m - z1m);
                    Model.objM[oNr].M = Model.objM[oNr].ro * Model.objM[oNr].V;
                    // Called last, after ro, V and M are set for this object.
                    Model.objM[oNr].setMomentOfInertia();
                    
                    break;
                case activeEditOperation.NEW_OBJ_OPERATION_SPHERE:

                    Model.objM[oNr].primType = primitiveType.SPHERE;
                    Model.objM[oNr].primData.primType = primitiveType.SPHERE;

                   // find out the view dir
                    theViewType = Model.viewWindow[theViewNr].theViewType;
                    switch (theViewType)
                    {
                        case viewDirection.FRONT_VIEW:
                            // "height" of sphere should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(y2m - y1m))
                            {
                                // objSize is used as the sphere radius and kept in tmp for the
                                // size and volume below.
                                tmp = Model.objM[oNr].objSize = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                // The centre is one radius in from the max corner on both axes.
                                // The sphere's bottom edge therefore lines up with y2m minus the
                                // diameter, not with y1m.
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.z = z2m - 0.5 * (z2m - z1m); 
                            }
                            else
                            {
                                tmp = Model.objM[oNr].objSize = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (y2m - y1m);
                                // The narrower x span is widened: the centre sits one radius in
                                // from the min corner on both axes, so the sphere can extend past
                                // x2m.
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = z2m - 0.5 * (z2m - z1m);
                            }
                            break;
                            
                        case viewDirection.SIDE_VIEW_LEFT:
                            // "height" of sphere should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(z2m - z1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].objSize = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (z2m - z1m);   // depth of sphere (x dimension) should remain the same as x2m (as it is a sphere we could also say a point)
                                // The depth centre is derived from the z width in place of the
                                // fixed x span, so x2m - 0.5 * (z2m - z1m) can differ from the
                                // middle of the x span.
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.z = z2m - 0.5 * (z2m - z1m); 
                            }
                            else
                            {
                                tmp = Model.objM[oNr].objSize = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (y2m - y1m); // depth of sphere (x dimension) should remain the same as x2m (as it is a sphere we could also say a point)
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (y2m - y1m);
                            }
                            break;

                        case viewDirection.TOP_VIEW:
                            // "height" of sphere should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(z2m - z1m))
                            {
                                tmp = Model.objM[oNr].objSize = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (x2m - x1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].objSize = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (z2m - z1m);
                            }
                            break;
                    }

                    // sizing (has to been dont after)
                    Model.objM[oNr].primData.size.x = 2 * tmp;
                    Model.objM[oNr].primData.size.y = 2 * tmp;
                    Model.objM[oNr].primData.size.z = 2 * tmp;

                    // pysics of Sphere
                    Model.objM[oNr].ro = 1;

                    // Sphere volume is 4/3 * pi * r^3. With r = 1, V is about 4.19.
                    Model.objM[oNr].V = 4 * tmp * tmp * tmp * Math.PI / 3;
                    Model.objM[oNr].M = Model.objM[oNr].ro * Model.objM[oNr].V;
                    Model.objM[oNr].setMomentOfInertia();
                    break;
                case activeEditOperation.NEW_OBJ_OPERATION_CYLINDER:
                    // define primData
                    Model.objM[oNr].primType = primitiveType.CYLINDER;
                    Model.objM[oNr].primData.primType = primitiveType.CYLINDER;
                    
                    // find out the view dir
                    theViewType = Model.viewWindow[theViewNr].theViewType;
                    switch (theViewType)
                    {
                        case viewDirection.FRONT_VIEW:
                            // "height" of cylinder should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(y2m - y1m))
                            {
                                // For the round solids, tmp holds primData.radius, the radius in
                                // the view plane. The axis length is set separately below.
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (x2m - x1m);
                                // In the front view the depth coordinate of the round solids is
                                // pinned at 0, and the dragged depth span is ignored.
                                Model.objM[oNr].bPt.z = 0.0; 
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = 0.0;
                            }
                            break;
                        case viewDirection.SIDE_VIEW_LEFT:
                            // the cylinder has to be rotated in y axis - 90 degrees
                            Model.objM[oNr].RT.RotY(Math.PI / 2);

                            // "height" of cylinder should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(z2m - z1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.z = z2m - 0.5 * (z2m - z1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (y2m - y1m);
                            }
                            break;
                        case viewDirection.TOP_VIEW:
                            // the cylinder has to be rotated in x axis - 90 degrees
                            Model.objM[oNr].RT.RotX(Math.PI / 2);

                            // "height" of cylinder should be the smallest dimension between x2m and x1m of z2m and z1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(z2m - z1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (x2m - x1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (z2m - z1m);
                            }
                            break;
                    }

                    // define the data
                    Model.objM[oNr].primData.topPt.x = 0.0;
                    Model.objM[oNr].primData.topPt.y = 0.0;
                    Model.objM[oNr].primData.topPt.z = 0.5;
                    Model.objM[oNr].primData.basisPt.x = 0.0;
                    Model.objM[oNr].primData.basisPt.y = 0.0;
                    Model.objM[oNr].primData.basisPt.z = -0.5;
                      
                    Model.objM[oNr].primData.size.x = 2 * tmp;
                    Model.objM[oNr].primData.size.y = 2 * tmp;
                    Model.objM[oNr].primData.size.z = 1;

                    // This is the length from the centre to a rim point at the top or bottom face:
                    // sqrt(r^2 + 0.5^2) would be the exact value. The code uses sqrt(r^2 + 1),
                    // which for r = 1 gives about 1.41.
                    Model.objM[oNr].objSize = Math.Sqrt((tmp * tmp) + 1);

                    // pysics of cylinder
                    Model.objM[oNr].ro = 1;

                    // With a height of 1, the cylinder volume pi * r^2 * h reduces to pi * r^2.
                    Model.objM[oNr].V = Math.PI * tmp * tmp;
                    Model.objM[oNr].M = Model.objM[oNr].ro * Model.objM[oNr].V;
                    Model.objM[oNr].setMomentOfInertia();
                    break;
                case activeEditOperation.NEW_OBJ_OPERATION_TUBE:
                    // define primData
                    Model.objM[oNr].primType = primitiveType.TUBE;
                    Model.objM[oNr].primData.primType = primitiveType.TUBE;

                    // find out the view dir
                    theViewType = Model.viewWindow[theViewNr].theViewType;
                    switch (theViewType)
                    {
                        case viewDirection.FRONT_VIEW:
                            // "height" of cylinder should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.z = 0.0; 
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = 0.0;
                            }
                            break;
                        case viewDirection.SIDE_VIEW_LEFT:
                            // the cylinder has to be rotated in y axis - 90 degrees
                            Model.objM[oNr].RT.RotY(Math.PI / 2);

                            // "height" of cylinder should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(z2m - z1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.z = z2m - 0.5 * (z2m - z1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (y2m - y1m);
                            }
                            break;
                        case viewDirection.TOP_VIEW:
                            // the cylinder has to be rotated in x axis - 90 degrees
                            Model.objM[oNr].RT.RotX(Math.PI / 2);

                            // "height" of cylinder should be the smallest dimension between x2m and x1m of z2m and z1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(z2m - z1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (x2m - x1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (z2m - z1m);
                            }
                            break;
                    }

                    // define the data
                    Model.objM[oNr].primData.topPt.x = 0.0;
                    Model.objM[oNr].primData.topPt.y = 0.0;
                    Model.objM[oNr].primData.topPt.z = 0.5;
                    Model.objM[oNr].primData.basisPt.x = 0.0;
                    Model.objM[oNr].primData.basisPt.y = 0.0;
                    Model.objM[oNr].primData.basisPt.z = -0.5;
                    // The inner radius is always 80% of the outer one, so the wall is 0.2 * r
                    // thick.
                    Model.objM[oNr].primData.radius2 = 0.8 * Model.objM[oNr].primData.radius;  // this is the inner radius of the tube


                    Model.objM[oNr].primData.size.x = 2 * tmp;
                    Model.objM[oNr].primData.size.y = 2 * tmp;
                    Model.objM[oNr].primData.size.z = 1;

                    Model.objM[oNr].objSize = Math.Sqrt((tmp * tmp) + 1);

                    // pysics of cylinder
                    Model.objM[oNr].ro = 1;

                    // A hollow cylinder with height 1 has V = pi * (R^2 - r^2). With R = 1 and r =
                    // 0.8, V is about 1.13.
                    Model.objM[oNr].V = Math.PI * ((tmp * tmp) - (Model.objM[oNr].primData.radius2 * Model.objM[oNr].primData.radius2));
                    Model.objM[oNr].M = Model.objM[oNr].ro * Model.objM[oNr].V;
                    Model.objM[oNr].setMomentOfInertia();

                    break;
                case activeEditOperation.NEW_OBJ_OPERATION_TUBESEGMENT:
                    // define primData
                    Model.objM[oNr].primType = primitiveType.TUBE_SEGMENT;
                    Model.objM[oNr].primData.primType = primitiveType.TUBE_SEGMENT;

                    // find out the view dir
                    theViewType = Model.viewWindow[theViewNr].theViewType;
                    switch (theViewType)
                    {
                        case viewDirection.FRONT_VIEW:
                            // "height" of cylinder should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.z = 0.0;
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = 0.0;
                            }
                            break;
                        case viewDirection.SIDE_VIEW_LEFT:
                            // the cylinder has to be rotated in y axis - 90 degrees
                            Model.objM[oNr].RT.RotY(Math.PI / 2);

                            // "height" of cylinder should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(z2m - z1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.z = z2m - 0.5 * (z2m - z1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (y2m - y1m);
                            }
                            break;
                        case viewDirection.TOP_VIEW:
                            // the cylinder has to be rotated in x axis - 90 degrees
                            Model.objM[oNr].RT.RotX(Math.PI / 2);

                            // "height" of cylinder should be the smallest dimension between x2m and x1m of z2m and z1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(z2m - z1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                // Unlike the tube and cylinder top-view branches, the z centre
                                // here is taken from the max corner, z2m.
                                Model.objM[oNr].bPt.z = z2m - 0.5 * (x2m - x1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (z2m - z1m);
                            }
                            break;
                    }

                    // define the data
                    Model.objM[oNr].primData.topPt.x = 0.0;
                    Model.objM[oNr].primData.topPt.y = 0.0;
                    Model.objM[oNr].primData.topPt.z = 0.5;
                    Model.objM[oNr].primData.basisPt.x = 0.0;
                    Model.objM[oNr].primData.basisPt.y = 0.0;
                    Model.objM[oNr].primData.basisPt.z = -0.5;
                    Model.objM[oNr].primData.radius2 = 0.8 * Model.objM[oNr].primData.radius;  // this is the inner radius of the tube


                    Model.objM[oNr].primData.size.x = 2 * tmp;
                    Model.objM[oNr].primData.size.y = 2 * tmp;
                    Model.objM[oNr].primData.size.z = 1;

                    Model.objM[oNr].objSize = Math.Sqrt((tmp * tmp) + 1);

                    Model.objM[oNr].primData.startAngle = 0.0;
                    // Only a quarter ring is created, from 0 to pi/2.
                    Model.objM[oNr].primData.sweepAngle = Math.PI / 2;  // only create 1/4 part(1.57 rad = 90 degree)

                    // pysics of cylinder
                    Model.objM[oNr].ro = 1;

                    // A quarter of the full tube volume. With R = 1, V is about 0.28.
                    Model.objM[oNr].V = Math.PI * ((tmp * tmp) - (Model.objM[oNr].primData.radius2 * Model.objM[oNr].primData.radius2)) / 4;
                    Model.objM[oNr].M = Model.objM[oNr].ro * Model.objM[oNr].V;
                    Model.objM[oNr].setMomentOfInertia();

                    break;
                case activeEditOperation.NEW_OBJ_OPERATION_CONE:

                    Model.objM[oNr].primType = primitiveType.CONE;
                    Model.objM[oNr].primData.primType = primitiveType.CONE;

                    // find out the view dir
                    switch (Model.viewWindow[theViewNr].theViewType)
                    {
                        case viewDirection.FRONT_VIEW:
                            // "height" of cone should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.z = 0.0;
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = 0.0;
                            }
                            break;
                        case viewDirection.SIDE_VIEW_LEFT:
                            // the cone has to be rotated in y axis - 90 degrees
                            Model.objM[oNr].RT.RotY(Math.PI / 2);

                            // "height" of cone should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(z2m - z1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.z = z2m - 0.5 * (z2m - z1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (y2m - y1m);
                            }
                            break;
                        case viewDirection.TOP_VIEW:
                            // the cone has to be rotated in x axis - 90 degrees
                            Model.objM[oNr].RT.RotX(Math.PI / 2);

                            // "height" of cone should be the smallest dimension between x2m and x1m of z2m and z1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(z2m - z1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (x2m - x1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (z2m - z1m);
                            }
                            break;
                    }

                    // define the data
                    Model.objM[oNr].primData.topPt.x = 0.0;
                    Model.objM[oNr].primData.topPt.y = 0.0;
                    // The tip and base sit at +r and -r, so the cone is 2r tall. That height does
                    // not match size.z = 1 below.
                    Model.objM[oNr].primData.topPt.z = tmp;
                    Model.objM[oNr].primData.basisPt.x = 0.0;
                    Model.objM[oNr].primData.basisPt.y = 0.0;
                    Model.objM[oNr].primData.basisPt.z = -tmp;

                    Model.objM[oNr].primData.size.x = 2 * tmp;
                    Model.objM[oNr].primData.size.y = 2 * tmp;
                    Model.objM[oNr].primData.size.z = 1;
      
                    // For a cone with height 2r, 4r/3 is the distance from the base to the
                    // centroid plus... the code takes it as the reach from the centre used for
                    // objSize.
                    Model.objM[oNr].objSize = 4*tmp/3;

                    // pysics of cone
                    Model.objM[oNr].ro = 1;

                    // Cone volume is pi * r^2 * h / 3 with h = 2r. For r = 1, V = 2pi/3, about
                    // 2.09.
                    Model.objM[oNr].V = Math.PI*tmp*tmp*2*tmp/3;
                    Model.objM[oNr].M = Model.objM[oNr].ro * Model.objM[oNr].V;
                    Model.objM[oNr].setMomentOfInertia();
                    break;
                case activeEditOperation.NEW_OBJ_OPERATION_FRUSTUM:

                    // The frustum is stored under the CONE type. It is set apart from a full cone
                    // only by radius2 and the shorter axis set below.
                    Model.objM[oNr].primType = primitiveType.CONE;
                    Model.objM[oNr].primData.primType = primitiveType.CONE;

                    // find out the view dir
                    theViewType = Model.viewWindow[theViewNr].theViewType;
                    switch (theViewType)
                    {
                        case viewDirection.FRONT_VIEW:
                            // "height" of cone should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.z = 0.0;
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = 0.0;
                            }
                            break;
                        case viewDirection.SIDE_VIEW_LEFT:
                            // the cone has to be rotated in y axis - 90 degrees
                            Model.objM[oNr].RT.RotY(Math.PI / 2);

                            // "height" of cone should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(z2m - z1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.z = z2m - 0.5 * (z2m - z1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (y2m - y1m);
                            }
                            break;
                        case viewDirection.TOP_VIEW:
                            // the cone has to be rotated in x axis - 90 degrees
                            Model.objM[oNr].RT.RotX(Math.PI / 2);

                            // "height" of cone should be the smallest dimension between x2m and x1m of z2m and z1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(z2m - z1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (x2m - x1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (z2m - z1m);
                            }
                            break;
                    }

                    // define the data
                    Model.objM[oNr].primData.topPt.x = 0.0;
                    Model.objM[oNr].primData.topPt.y = 0.0;
                    Model.objM[oNr].primData.topPt.z = 0.5*tmp;
                    Model.objM[oNr].primData.basisPt.x = 0.0;
                    Model.objM[oNr].primData.basisPt.y = 0.0;
                    Model.objM[oNr].primData.basisPt.z = -0.5*tmp;
                    // The top radius is half the base radius, and the height is r, running from
                    // -r/2 to +r/2.
                    Model.objM[oNr].primData.radius2 = 0.5 * tmp;

                    Model.objM[oNr].primData.size.x = 2 * tmp;
                    Model.objM[oNr].primData.size.y = 2 * tmp;
                    Model.objM[oNr].primData.size.z = tmp;

                    // sqrt(1.25 r^2) = sqrt(r^2 + (r/2)^2), the distance from the centre to a base
                    // rim point.
                    Model.objM[oNr].objSize = Math.Sqrt(1.25*tmp*tmp);

                    // pysics of cone
                    Model.objM[oNr].ro = 1;

                    // Frustum volume is pi * h * (R^2 + R*r + r^2) / 3. With r = R/2 and h = R,
                    // the bracket is 1.75 R^2. For R = 1, V is about 1.83.
                    Model.objM[oNr].V = Math.PI * (1.75 * tmp * tmp) * tmp/3;
                    Model.objM[oNr].M = Model.objM[oNr].ro * Model.objM[oNr].V;
                    Model.objM[oNr].setMomentOfInertia();
                    break;
                case activeEditOperation.NEW_OBJ_OPERATION_TORUS:
                    Model.objM[oNr].primType = primitiveType.TORUS;
                    Model.objM[oNr].primData.primType = primitiveType.TORUS;

                   // find out the view dir
                    theViewType = Model.viewWindow[theViewNr].theViewType;
                    switch (theViewType)
                    {
                        case viewDirection.FRONT_VIEW:
                            // "height" of cone should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.z = 0.0;
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = 0.0;
                            }
                            break;
                        case viewDirection.SIDE_VIEW_LEFT:
                            // the cone has to be rotated in y axis - 90 degrees
                            Model.objM[oNr].RT.RotY(Math.PI / 2);

                            // "height" of cone should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(z2m - z1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.z = z2m - 0.5 * (z2m - z1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (y2m - y1m);
                            }
                            break;
                        case viewDirection.TOP_VIEW:
                            // the cone has to be rotated in x axis - 90 degrees
                            Model.objM[oNr].RT.RotX(Math.PI / 2);

                            // "height" of cone should be the smallest dimension between x2m and x1m of z2m and z1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(z2m - z1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (x2m - x1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (z2m - z1m);
                            }
                            break;
                    }

                    // define the data
                    Model.objM[oNr].primData.topPt.x = 0.0;
                    Model.objM[oNr].primData.topPt.y = 0.0;
                    Model.objM[oNr].primData.topPt.z = 0.0;
                    Model.objM[oNr].primData.basisPt.x = 0.0;
                    Model.objM[oNr].primData.basisPt.y = 0.0;
                    Model.objM[oNr].primData.basisPt.z = 0.0;
                    // The tube of the torus has a radius of one fifth of the ring radius. Both the
                    // centre plane and the axis points are zeroed.
                    Model.objM[oNr].primData.radius2 = 0.2 * tmp;   // ring radius (cross section half width)

                    // set sweep angle to 2pi
                    Model.objM[oNr].primData.sweepAngle = 2 * Math.PI;

                    // The outer diameter is 2 * (R + r). For R = 1 it is 2.4, and the thickness
                    // along z is 2r = 0.4.
                    Model.objM[oNr].primData.size.x = 2 * (tmp + Model.objM[oNr].primData.radius2);
                    Model.objM[oNr].primData.size.y = 2 * (tmp + Model.objM[oNr].primData.radius2);
                    Model.objM[oNr].primData.size.z = 2 * Model.objM[oNr].primData.radius2;  //2* as we draw a circle around the z axes

                    // 2 * (R + r) is the full outer diameter, twice the outer radius.
                    Model.objM[oNr].objSize = 2 * (tmp + Model.objM[oNr].primData.radius2);   // weird name for. Should be maximum external radius

                    // pysics of torus
                    Model.objM[oNr].ro = 1;

                    // Torus volume is 2 * pi * R * pi * r^2. For R = 1 and r = 0.2, V is about
                    // 0.79.
                    Model.objM[oNr].V = (2 * Math.PI) * tmp * Model.objM[oNr].primData.radius2 * Model.objM[oNr].primData.radius2 * Math.PI;
                    Model.objM[oNr].M = Model.objM[oNr].ro * Model.objM[oNr].V;
                    Model.objM[oNr].setMomentOfInertia();
                    break;
                case activeEditOperation.NEW_OBJ_OPERATION_TORUSSEGMENT:
                    // The segment is stored as TORUS_SEGMENT_2 and is swept from 0 to pi/2 below.
                    Model.objM[oNr].primType = primitiveType.TORUS_SEGMENT_2;
                    Model.objM[oNr].primData.primType = primitiveType.TORUS_SEGMENT_2;

                   // find out the view dir
                    theViewType = Model.viewWindow[theViewNr].theViewType;
                    switch (theViewType)
                    {
                        case viewDirection.FRONT_VIEW:
                            // "height" of cone should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.z = 0.0;
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = 0.0;
                            }
                            break;
                        case viewDirection.SIDE_VIEW_LEFT:
                            // the cone has to be rotated in y axis - 90 degrees
                            Model.objM[oNr].RT.RotY(Math.PI / 2);

                            // "height" of cone should be the smallest dimension between x2m and x1m of y2m and y1m
                            if (Math.Abs(z2m - z1m) > Math.Abs(y2m - y1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y2m - 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.z = z2m - 0.5 * (z2m - z1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((y2m - y1m) * (y2m - y1m));


                                // define the mid point
                                Model.objM[oNr].bPt.x = 0.0;
                                Model.objM[oNr].bPt.y = y1m + 0.5 * (y2m - y1m);
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (y2m - y1m);
                            }
                            break;
                        case viewDirection.TOP_VIEW:
                            // the cone has to be rotated in x axis - 90 degrees
                            Model.objM[oNr].RT.RotX(Math.PI / 2);

                            // "height" of cone should be the smallest dimension between x2m and x1m of z2m and z1m
                            if (Math.Abs(x2m - x1m) > Math.Abs(z2m - z1m))
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((x2m - x1m) * (x2m - x1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x2m - 0.5 * (x2m - x1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                Model.objM[oNr].bPt.z = z2m - 0.5 * (x2m - x1m);
                            }
                            else
                            {
                                tmp = Model.objM[oNr].primData.radius = 0.5 * Math.Sqrt((z2m - z1m) * (z2m - z1m));

                                // define the mid point
                                Model.objM[oNr].bPt.x = x1m + 0.5 * (z2m - z1m);
                                Model.objM[oNr].bPt.y = 0.0;
                                Model.objM[oNr].bPt.z = z1m + 0.5 * (z2m - z1m);
                            }
                            break;
                    }

                    // define the data
                    Model.objM[oNr].primData.topPt.x = 0.0;
                    Model.objM[oNr].primData.topPt.y = 0.0;
                    Model.objM[oNr].primData.topPt.z = 0.0;
                    Model.objM[oNr].primData.basisPt.x = 0.0;
                    Model.objM[oNr].primData.basisPt.y = 0.0;
                    Model.objM[oNr].primData.basisPt.z = 0.0;
                    Model.objM[oNr].primData.radius2 = 0.2*tmp;   

                    Model.objM[oNr].primData.size.x = 2 * (tmp + Model.objM[oNr].primData.radius2);
                    Model.objM[oNr].primData.size.y = 2 * (tmp + Model.objM[oNr].primData.radius2);
                    Model.objM[oNr].primData.size.z = 2 * Model.objM[oNr].primData.radius2;  //2* as we draw a circle around the z axes

                    Model.objM[oNr].objSize = 2 * (tmp + Model.objM[oNr].primData.radius2);   // weird name for. Should be maximum external radius

                    Model.objM[oNr].primData.startAngle = 0.0;
                    Model.objM[oNr].primData.sweepAngle = Math.PI / 2;  // only create 1/4 part(1.57 rad = 90 degree)

                    // pysics of torus
                    Model.objM[oNr].ro = 1;

                    // A quarter of the full torus volume, so it matches the pi/2 sweep.
                    Model.objM[oNr].V = ((2 * Math.PI) * tmp * Model.objM[oNr].primData.radius2 * Model.objM[oNr].primData.radius2 * Math.PI)/4;
                    Model.objM[oNr].M = Model.objM[oNr].ro * Model.objM[oNr].V;
                    Model.objM[oNr].setMomentOfInertia();
                    break;
            }

            // All views are redrawn once, after the object is fully set up, including for a type
            // that matched no case.
            Model.UpdateAllViews();
            return true;
        }
    }
}
