/*
 * Hit-tests the mouse against the projected base point of the selected microbe object, to decide
 * whether its rotation point was picked. Scan_SelectedMicrobeForRotationPoint reads the view
 * origin and scale from theViewData and projects the object's bPt into window pixels for the
 * front, left side or top view. It then measures the distance to the mouse within that view's
 * plane. When the distance is below Model.modelParam.snapValue it calls pushZeiger with a code
 * that depends on the primitive type and returns true; otherwise it returns false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname : Form
    {



        /// <summary>
        /// Returns true only when a selected, in-use MICROBE object of a tested primitive type has
        /// its base point within snap range of the mouse, after calling pushZeiger. Each other path
        /// returns false without side effects. PRISM, PRISM_QUAD_STRIP, TWIST and CYLINDER_BEVELLED
        /// are matched but never tested, and unlisted primitive types fall through. The projection
        /// is the same for every tested primitive; only the eighth pushZeiger argument differs.
        /// </summary>
        bool Scan_SelectedMicrobeForRotationPoint(Point mouse)
        {
            // Index into Model.objM of the currently selected object.
            int indexObject;
            // pt1 holds the mouse position and pt2 the projected base point. Both are placed in 3D
            // so Distance_Point_Point can compare them, with the axis that is off-screen in the
            // current view set to zero in both.
            ext3D pt1 = new ext3D();
            ext3D pt2 = new ext3D();

            // These are local copies of the view origin and scale. Reassigning x0 in the side and
            // top view branches therefore changes only this method's working value, not
            // theViewData.
            double x0, y0, z0, height, scale;
            double x, y, z, z2, dist;
            // ppi_inch converts model units to pixels before the view scale is applied, and
            // clientheight is used to flip the vertical axis in the front and side views.
            double ppi_inch, clientheight;
            // Fixed vertical offset subtracted, together with 5.0, from the projected position in
            // every tested branch.
            float dy;

            // The origin and scale are read once up front, so all branches project with the same
            // view state.
            x0 = theViewData.x0;
            y0 = theViewData.y0;
            z0 = theViewData.z0;
            scale = theViewData.scale;
            // The cast makes this a floating-point division. With an integer quotient, any ppi
            // smaller than inch would give zero and collapse every projected point onto the
            // origin.
            ppi_inch = (double)Model.ppi / Model.inch;
            // Uses the form's outer Bounds height, not a client-area height, as the base for the
            // vertical flip.
            clientheight = (double)this.Bounds.Height;

            // Starts both the projected point and the working coordinates at zero.
            pt2.x = pt2.y = pt2.z = 0.0;
            // All three working coordinates end up 0.0 here because they copy the just-zeroed pt2.
            // They are overwritten from bPt before any projection uses them.
            y = pt2.y;
            z = pt2.x;
            x = pt2.x;

            // A selection index of zero or less skips the whole scan and returns false. The inUse
            // check keeps stale slots from being hit-tested.
            indexObject = Model.selectedObj;
            if ((indexObject > 0) && Model.objM[indexObject].inUse)
            {
                objectType objType = Model.objM[indexObject].objType;
                // Only objects of type MICROBE take part. Any other type of selected object falls
                // through to return false.
                if (objType == objectType.MICROBE)
                {
                    // Dispatches on the primitive shape, but every tested shape uses the same
                    // projection of bPt. Only the code passed to pushZeiger on a hit depends on
                    // the case.
                    switch (Model.objM[indexObject].primType)
                    {
                        // These four primitive types break at once, so a selected prism,
                        // quad-strip prism, twist or bevelled cylinder never reports a
                        // rotation-point hit.
                        case primitiveType.PRISM:
                            {
                                break;
                            }
                        case primitiveType.PRISM_QUAD_STRIP:
                            {
                                break;
                            }
                        case primitiveType.TWIST:
                            {
                                break;
                            }
                        case primitiveType.CYLINDER_BEVELLED:
                            {
                                break;
                            }
                        // Cuboid: the base point bPt is projected into the active view and
                        // compared with the mouse.
                        case primitiveType.CUBOID:
                            {
                                // The object's base point in model units, taken from bPt.
                                x = Model.objM[indexObject].bPt.x;
                                y = Model.objM[indexObject].bPt.y;
                                z = Model.objM[indexObject].bPt.z;
                                dy = 94.8f;

                                // A view type other than these three leaves pt1.inUse as the
                                // constructor set it. The fallback distance below then decides
                                // whether a hit can occur.
                                switch (theViewData.viewType)  
                                {
                                    // Front view: horizontal screen position comes from model x
                                    // and vertical position from model y, and z is dropped. For
                                    // example, x0 = 100, scale = 1, ppi_inch = 96 and x = 2 give
                                    // z2 = 292 pixels.
                                    case viewDirection.FRONT_VIEW:
                                        {
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            // Model y grows upward while screen Y grows downward,
                                            // so the offset position is subtracted from
                                            // clientheight. With clientheight = 600, y0 = 50,
                                            // scale = 1, ppi_inch = 96 and y = 1: 600 - (50 + 96 +
                                            // 94.8 - 5) = 364.2.
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            pt2.x = z2;
                                            pt2.y = height;
                                            pt2.z = 0.0;

                                            // The mouse is stored on the same x/y axes as pt2 with
                                            // z = 0. The 3D distance therefore equals the
                                            // on-screen distance. With pt2 = (292, 364.2) and the
                                            // mouse at (290, 362), the distance is about 2.97.
                                            pt1.x = mouse.X;
                                            pt1.y = mouse.Y;
                                            pt1.z = 0;
                                            // Marks pt1 as filled, so the real distance is
                                            // computed below rather than the fallback.
                                            pt1.inUse = true;

                                            break;
                                        }
                                    // Left side view: the horizontal screen axis carries model z,
                                    // offset by z0 rather than x0. The vertical axis is flipped
                                    // exactly as in the front view.
                                    case viewDirection.SIDE_VIEW_LEFT:
                                        {
                                            x0 = z0 + scale * ppi_inch * (double)z;
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            // The projected point moves onto the y/z plane, with x
                                            // = 0 in both points, so model x plays no part here.
                                            pt2.x = 0.0;
                                            pt2.y = height;
                                            pt2.z = x0;

                                            pt1.x = 0.0;
                                            pt1.y = mouse.Y;
                                            // The mouse X goes into z to line up with the
                                            // projected model z stored in pt2.z.
                                            pt1.z = mouse.X;
                                            pt1.inUse = true;
                                            break;
                                        }
                                   // Top view: horizontal screen position comes from model x and
                                   // vertical screen position from model z. Unlike the other
                                   // views, the vertical value is not flipped against
                                   // clientheight, and the offsets are subtracted directly.
                                   case viewDirection.TOP_VIEW:
                                        {
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            // With z0 = 40, scale = 1, ppi_inch = 96 and z = 1
                                            // this gives 40 + 96 - 94.8 - 5 = 36.2 pixels from the
                                            // top.
                                            x0 = z0 + scale * ppi_inch * (double)z - dy - 5.0;

                                            pt2.x = z2;
                                            pt2.y = 0.0;
                                            pt2.z = x0;

                                            // Mouse Y is compared against the z value, and y is
                                            // zero in both points, so only the x/z plane counts.
                                            pt1.x = mouse.X;
                                            pt1.y = 0.0;
                                            pt1.z = mouse.Y;
                                            pt1.inUse = true;
                                            break;
                                        }
                                }
                                // When pt1 was never filled, the distance is forced to snapValue +
                                // 1. That value can never pass the strict less-than test below, so
                                // no hit is reported.
                                dist = pt1.inUse ? Model.calc3D.Distance_Point_Point(pt1, pt2) : Model.modelParam.snapValue + 1;
                                // The comparison is strict, so a mouse exactly snapValue pixels
                                // away is not a hit. A snapValue of zero or less never produces a
                                // hit.
                                if (Math.Abs(dist) < Model.modelParam.snapValue)
                                {
                                    // On a hit pushZeiger receives the mouse position, the object
                                    // index and fixed arguments. The eighth argument is 2 for
                                    // cuboids.
                                    pushZeiger(mouse, 10, indexObject, 0, 0, 0, 1, 2, 0, 0, 0, 1);

                                    // Returns at once, so no further primitive or view processing
                                    // happens after a hit.
                                    return true;
                                }
                                // A miss leaves the switch and ends at return false.
                                break;
                            }
                        // Cylinder uses the same projection and snap test as the cuboid, and it
                        // also passes 2 as the eighth pushZeiger argument.
                        case primitiveType.CYLINDER:
                            {
                                x = Model.objM[indexObject].bPt.x;
                                y = Model.objM[indexObject].bPt.y;
                                z = Model.objM[indexObject].bPt.z;
                                dy = 94.8f;

                                switch (theViewData.viewType)  
                                {
                                    case viewDirection.FRONT_VIEW:
                                        {
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            pt2.x = z2;
                                            pt2.y = height;
                                            pt2.z = 0.0;

                                            pt1.x = mouse.X;
                                            pt1.y = mouse.Y;
                                            pt1.z = 0;
                                            pt1.inUse = true;

                                            break;
                                        }
                                    case viewDirection.SIDE_VIEW_LEFT:
                                        {
                                            // The side view here stores the projected z in z2
                                            // instead of overwriting x0. The result is the same
                                            // because x0 is a local copy and is not used again in
                                            // this case.
                                            z2 = z0 + scale * ppi_inch * (double)z;
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            pt2.x = 0.0;
                                            pt2.y = height;
                                            pt2.z = z2;

                                            pt1.x = 0.0;
                                            pt1.y = mouse.Y;
                                            pt1.z = mouse.X;
                                            pt1.inUse = true;
                                            break;
                                        }
                                  case viewDirection.TOP_VIEW:
                                        {
                                            // The top view again overwrites the local x0 to hold
                                            // the projected, offset z value placed in pt2.z.
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            x0 = z0 + scale * ppi_inch * (double)z - dy - 5.0;

                                            pt2.x = z2;
                                            pt2.y = 0.0;
                                            pt2.z = x0;

                                            pt1.x = mouse.X;
                                            pt1.y = 0.0;
                                            pt1.z = mouse.Y;
                                            pt1.inUse = true;
                                            break;
                                        }
                                }
                                // Same fallback rule as the other primitives: an unfilled pt1
                                // yields a distance that cannot pass the snap test.
                                dist = pt1.inUse ? Model.calc3D.Distance_Point_Point(pt1, pt2) : Model.modelParam.snapValue + 1;
                                if (Math.Abs(dist) < Model.modelParam.snapValue)
                                {
                                    // The eighth argument is 2 for cylinders, the same as for
                                    // cuboids.
                                    pushZeiger(mouse, 10, indexObject, 0, 0, 0, 1, 2, 0, 0, 0, 1);

                                    return true;
                                }

                                break;
                            }
                        // Cone: bPt is projected the same way. Only the code passed on a hit
                        // differs.
                        case primitiveType.CONE:
                            {
                                x = Model.objM[indexObject].bPt.x;
                                y = Model.objM[indexObject].bPt.y;
                                z = Model.objM[indexObject].bPt.z;
                                dy = 94.8f;

                                switch (theViewData.viewType)  
                                {
                                    case viewDirection.FRONT_VIEW:
                                        {
                                            // Front view projection of the cone's base point,
                                            // identical to the other primitives.
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            pt2.x = z2;
                                            pt2.y = height;
                                            pt2.z = 0.0;

                                            pt1.x = mouse.X;
                                            pt1.y = mouse.Y;
                                            pt1.z = 0;
                                            pt1.inUse = true;

                                            break;
                                        }
                                    case viewDirection.SIDE_VIEW_LEFT:
                                        {
                                            // Side view: the horizontal position is derived from
                                            // model z and z0.
                                            z2 = z0 + scale * ppi_inch * (double)z;
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            pt2.x = 0.0;
                                            pt2.y = height;
                                            pt2.z = z2;

                                            pt1.x = 0.0;
                                            pt1.y = mouse.Y;
                                            pt1.z = mouse.X;
                                            pt1.inUse = true;
                                            break;
                                        }
                                   case viewDirection.TOP_VIEW:
                                        {
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            // Top view vertical position, computed from model z
                                            // with the fixed offsets subtracted.
                                            x0 = z0 + scale * ppi_inch * (double)z - dy - 5.0;

                                            pt2.x = z2;
                                            pt2.y = 0.0;
                                            pt2.z = x0;

                                            pt1.x = mouse.X;
                                            pt1.y = 0.0;
                                            pt1.z = mouse.Y;
                                            pt1.inUse = true;
                                            break;
                                        }
                                }
                                // The snap decision uses the same distance function and threshold
                                // for every primitive type.
                                dist = pt1.inUse ? Model.calc3D.Distance_Point_Point(pt1, pt2) : Model.modelParam.snapValue + 1;
                                if (Math.Abs(dist) < Model.modelParam.snapValue)
                                {
                                    // The eighth argument is 8 for cones.
                                    pushZeiger(mouse, 10, indexObject, 0, 0, 0, 1, 8, 0, 0, 0, 1);

                                    return true;
                                }

                                break;
                            }
                        // Tube: same projection, with its own pushZeiger code.
                        case primitiveType.TUBE:
                            {
                                x = Model.objM[indexObject].bPt.x;
                                y = Model.objM[indexObject].bPt.y;
                                z = Model.objM[indexObject].bPt.z;
                                dy = 94.8f;

                                switch (theViewData.viewType)  
                                {
                                    case viewDirection.FRONT_VIEW:
                                        {
                                            // Front view: model x to screen horizontal, model y
                                            // flipped to screen vertical.
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            pt2.x = z2;
                                            pt2.y = height;
                                            pt2.z = 0.0;

                                            pt1.x = mouse.X;
                                            pt1.y = mouse.Y;
                                            pt1.z = 0;
                                            pt1.inUse = true;

                                            break;
                                        }
                                    case viewDirection.SIDE_VIEW_LEFT:
                                        {
                                            // Side view: model z to screen horizontal.
                                            z2 = z0 + scale * ppi_inch * (double)z;
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            pt2.x = 0.0;
                                            pt2.y = height;
                                            pt2.z = z2;

                                            pt1.x = 0.0;
                                            pt1.y = mouse.Y;
                                            pt1.z = mouse.X;
                                            pt1.inUse = true;
                                            break;
                                        }
                                   case viewDirection.TOP_VIEW:
                                        {
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            // Top view: model z to screen vertical, without the
                                            // height flip.
                                            x0 = z0 + scale * ppi_inch * (double)z - dy - 5.0;

                                            pt2.x = z2;
                                            pt2.y = 0.0;
                                            pt2.z = x0;

                                            pt1.x = mouse.X;
                                            pt1.y = 0.0;
                                            pt1.z = mouse.Y;
                                            pt1.inUse = true;
                                            break;
                                        }
                                }
                                // Forces a miss when pt1 was not filled by any view branch.
                                dist = pt1.inUse ? Model.calc3D.Distance_Point_Point(pt1, pt2) : Model.modelParam.snapValue + 1;
                                if (Math.Abs(dist) < Model.modelParam.snapValue)
                                {
                                    // The eighth argument is 4 for tubes.
                                    pushZeiger(mouse, 10, indexObject, 0, 0, 0, 1, 4, 0, 0, 0, 1);

                                    return true;
                                }

                                break;
                            }
                        // Tube segment: same projection, with its own pushZeiger code.
                        case primitiveType.TUBE_SEGMENT:
                            {
                                x = Model.objM[indexObject].bPt.x;
                                y = Model.objM[indexObject].bPt.y;
                                z = Model.objM[indexObject].bPt.z;
                                dy = 94.8f;

                                switch (theViewData.viewType)  
                                {
                                    case viewDirection.FRONT_VIEW:
                                        {
                                            // Front view projection, shared by all tested
                                            // primitives.
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            pt2.x = z2;
                                            pt2.y = height;
                                            pt2.z = 0.0;

                                            pt1.x = mouse.X;
                                            pt1.y = mouse.Y;
                                            pt1.z = 0;
                                            pt1.inUse = true;

                                            break;
                                        }
                                    case viewDirection.SIDE_VIEW_LEFT:
                                        {
                                            // Side view projection, with z0 as the horizontal
                                            // origin.
                                            z2 = z0 + scale * ppi_inch * (double)z;
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            pt2.x = 0.0;
                                            pt2.y = height;
                                            pt2.z = z2;

                                            pt1.x = 0.0;
                                            pt1.y = mouse.Y;
                                            pt1.z = mouse.X;
                                            pt1.inUse = true;
                                            break;
                                        }
                                    case viewDirection.TOP_VIEW:
                                        {
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            // Top view projection, without flipping against
                                            // clientheight.
                                            x0 = z0 + scale * ppi_inch * (double)z - dy - 5.0;

                                            pt2.x = z2;
                                            pt2.y = 0.0;
                                            pt2.z = x0;

                                            pt1.x = mouse.X;
                                            pt1.y = 0.0;
                                            pt1.z = mouse.Y;
                                            pt1.inUse = true;
                                            break;
                                        }
                                }
                                // The fallback makes an unmatched view type end in a miss.
                                dist = pt1.inUse ? Model.calc3D.Distance_Point_Point(pt1, pt2) : Model.modelParam.snapValue + 1;
                                if (Math.Abs(dist) < Model.modelParam.snapValue)
                                {
                                    // The eighth argument is 16 for tube segments.
                                    pushZeiger(mouse, 10, indexObject, 0, 0, 0, 1, 16, 0, 0, 0, 1);

                                    return true;
                                }

                                break;
                            }
                        // Torus: same projection, with its own pushZeiger code.
                        case primitiveType.TORUS:
                            {
                                x = Model.objM[indexObject].bPt.x;
                                y = Model.objM[indexObject].bPt.y;
                                z = Model.objM[indexObject].bPt.z;
                                dy = 94.8f;

                                switch (theViewData.viewType)  
                                {
                                     case viewDirection.FRONT_VIEW:
                                        {
                                            // Front view: pixel position relative to x0 after
                                            // scaling by scale and ppi_inch.
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            pt2.x = z2;
                                            pt2.y = height;
                                            pt2.z = 0.0;

                                            pt1.x = mouse.X;
                                            pt1.y = mouse.Y;
                                            pt1.z = 0;
                                            pt1.inUse = true;

                                            break;
                                        }
                                    case viewDirection.SIDE_VIEW_LEFT:
                                        {
                                            // Side view: pixel position relative to z0.
                                            z2 = z0 + scale * ppi_inch * (double)z;
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            pt2.x = 0.0;
                                            pt2.y = height;
                                            pt2.z = z2;

                                            pt1.x = 0.0;
                                            pt1.y = mouse.Y;
                                            pt1.z = mouse.X;
                                            pt1.inUse = true;
                                            break;
                                        }
                                    case viewDirection.TOP_VIEW:
                                        {
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            // Top view vertical position from model z.
                                            x0 = z0 + scale * ppi_inch * (double)z - dy - 5.0;

                                            pt2.x = z2;
                                            pt2.y = 0.0;
                                            pt2.z = x0;

                                            pt1.x = mouse.X;
                                            pt1.y = 0.0;
                                            pt1.z = mouse.Y;
                                            pt1.inUse = true;
                                            break;
                                        }
                                }
                                // Same strict snap test as every other case.
                                dist = pt1.inUse ? Model.calc3D.Distance_Point_Point(pt1, pt2) : Model.modelParam.snapValue + 1;
                                if (Math.Abs(dist) < Model.modelParam.snapValue)
                                {
                                    // The eighth argument is 22 for a torus.
                                    pushZeiger(mouse, 10, indexObject, 0, 0, 0, 1, 22, 0, 0, 0, 1);

                                    return true;
                                }

                                break;
                            }
                        // Both torus segment types share this block, so they report the same code
                        // on a hit.
                        case primitiveType.TORUS_SEGMENT:
                        case primitiveType.TORUS_SEGMENT_2:
                            {
                                x = Model.objM[indexObject].bPt.x;
                                y = Model.objM[indexObject].bPt.y;
                                z = Model.objM[indexObject].bPt.z;
                                dy = 94.8f;

                                switch (theViewData.viewType)
                                {
                                    case viewDirection.FRONT_VIEW:
                                        {
                                            // Front view projection of the segment's base point.
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            pt2.x = z2;
                                            pt2.y = height;
                                            pt2.z = 0.0;

                                            pt1.x = mouse.X;
                                            pt1.y = mouse.Y;
                                            pt1.z = 0;
                                            pt1.inUse = true;

                                            break;
                                        }
                                    case viewDirection.SIDE_VIEW_LEFT:
                                        {
                                            // Side view projection using model z.
                                            z2 = z0 + scale * ppi_inch * (double)z;
                                            height = clientheight - (y0 + ppi_inch * scale * (double)y + dy - 5.0);

                                            pt2.x = 0.0;
                                            pt2.y = height;
                                            pt2.z = z2;

                                            pt1.x = 0.0;
                                            pt1.y = mouse.Y;
                                            pt1.z = mouse.X;
                                            pt1.inUse = true;
                                            break;
                                        }
                                    case viewDirection.TOP_VIEW:
                                        {
                                            z2 = x0 + scale * ppi_inch * (double)x;
                                            // Top view: the offset z value is placed in pt2.z to
                                            // meet the mouse Y stored in pt1.z.
                                            x0 = z0 + scale * ppi_inch * (double)z - dy - 5.0;

                                            pt2.x = z2;
                                            pt2.y = 0.0;
                                            pt2.z = x0;

                                            pt1.x = mouse.X;
                                            pt1.y = 0.0;
                                            pt1.z = mouse.Y;
                                            pt1.inUse = true;
                                            break;
                                        }
                                }
                                // Distance between the mouse and the projected base point, or the
                                // forced miss value.
                                dist = pt1.inUse ? Model.calc3D.Distance_Point_Point(pt1, pt2) : Model.modelParam.snapValue + 1;
                                if (Math.Abs(dist) < Model.modelParam.snapValue)
                                {
                                    // The eighth argument is 24 for both torus segment types.
                                    pushZeiger(mouse, 10, indexObject, 0, 0, 0, 1, 24, 0, 0, 0, 1);

                                    return true;
                                }
                                break;
                            }
                    }
                }
            }
            // Reached when nothing is selected, the object is unused or not a MICROBE, the
            // primitive type is untested, or the mouse was outside snap range.
            return false;
        }
   }
}
