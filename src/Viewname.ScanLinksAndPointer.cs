/*
 * Hit-tests a mouse position against model objects drawn in the form's 2D views and records each
 * hit in a three-slot zeiger history on Model. Every scanner projects model coordinates to pixels
 * the same way: screen = view origin + scale × coordinate, with the vertical axis flipped by the
 * form height in the front and left-side views. Only the front, left-side and top views produce a
 * distance; the bottom and perspective cases compute nothing. A scanner stops at the first object
 * within Model.modelParam.snapValue pixels, calls pushZeiger and returns true; pushZeiger can also
 * position and fill the auto-context tool. FlushZeiger empties the history, and
 * Point_in_Rect_Scanner is a standalone range test.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname : Form
    {
        #region Zeiger
        /// <summary>
        /// Returns true when the mouse lies within the snap distance of either endpoint of a used
        /// link whose type is in the list below, testing links in index order and each link's first
        /// endpoint before its second. Points between the endpoints are never tested.
        /// </summary>
        private Boolean Scan_Links(Point mouse)
        {
            int a, i_height;
            double dx0, dy0, dz0, scale;
            double dx, dy, dz;
            ext3D p1, p2;

            dx0 = theViewData.x0;
            dy0 = theViewData.y0;
            dz0 = theViewData.z0;

            // Converts model units to pixels. Every scanner in this file builds this same factor,
            // so they all agree with one another on screen positions.
            scale = theViewData.scale * Model.ppi / Model.inch;
            i_height = Bounds.Height;
            // Starts just above the snap threshold, so a distance that is never computed cannot
            // count as a hit at the first test.
            double sd = Model.modelParam.snapValue + 1;

            // ext3D is a struct: p1 and p2 must have every field assigned here before they can be
            // passed by ref to Coord.
            p1.x = 0;
            p1.y = 0;
            p1.z = 0;
            p1.inUse = true;

            p2.x = 0;
            p2.y = 0;
            p2.z = 0;
            p2.inUse = true;

            bool foundLink;
            // Link slots run from 1 to Model.lastLink inclusive; slot 0 is never scanned.
            for (a = 1; a <= Model.lastLink; ++a)
            {
                if (Model.objK[a].inUse)
                {
                    switch(Model.objK[a].lType)
                    { 
                        case linkType.NORMAL:
                        case linkType.BEND:
                        case linkType.TORSION:
                        case linkType.BEND_X:
                        case linkType.BEND_Z:
                        case linkType.BEND_X_DYDZ:
                        case linkType.BEND_X_DZDY:
                        case linkType.BEND_Y_DXDZ:
                        case linkType.BEND_Y_DZDX:
                        case linkType.BEND_Z_DXDY:
                        case linkType.BEND_Z_DYDX:

                            // Coord writes the two endpoints into p1 and p2. A false return ends
                            // the whole scan with false, so later links are not tested either.
                            foundLink = Model.objK[a].Coord(ref p1, ref p2);
                            if (!foundLink)
                            {
                                return false;
                            }

                            switch (theViewData.viewType)
                            {
                                case viewDirection.FRONT_VIEW:
                                    // Example: x0 = 100, scale = 2 and p1.x = 10 give dx = 120;
                                    // with height 500, y0 = 50 and p1.y = 20, dy = 500 − 90 = 410.
                                    // A mouse at (123, 414) is then sqrt(9 + 16) = 5 pixels away.
                                    dx = (int)(dx0 + scale * p1.x);
                                    dy = i_height - (int)(dy0 + scale * p1.y);
                                    sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dy) * (mouse.Y - dy));
                                    break;

                                case viewDirection.SIDE_VIEW_LEFT:
                                    // In the left-side view, model z becomes the horizontal screen
                                    // axis and y stays vertical and flipped.
                                    dz = (int)(dz0 + scale * p1.z);
                                    dy = i_height - (int)(dy0 + scale * p1.y);
                                    sd = Math.Sqrt((mouse.X - dz) * (mouse.X - dz) + (mouse.Y - dy) * (mouse.Y - dy));
                                    break;

                                case viewDirection.TOP_VIEW:
                                    // In the top view, model z maps straight to the screen's
                                    // vertical axis with no flip by the form height.
                                    dx = (int)(dx0 + scale * p1.x);
                                    dz = (int)(dz0 + scale * p1.z);
                                    sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dz) * (mouse.Y - dz));
                                    break;

                                // These views leave sd as it was after the previous computation,
                                // because no projection is defined for them here.
                                case viewDirection.BOTTOM_VIEW:
                                    break;

                                case viewDirection.PERSPECTIVE_VIEWPOINT:
                                    break;

                                case viewDirection.PERSPECTIVE_ISOMETRIC:
                                    break;
                            }
                            // The test is strict: a distance exactly equal to snapValue does not
                            // snap.
                            if (Math.Abs(sd) < Model.modelParam.snapValue)
                            {
                                // Records the link as object a with object class 2, point 1 and
                                // primitive type 1. pushZeiger's context tool casts that type
                                // value to linkType.
                                pushZeiger(mouse, 4, a, 0, 0, 1, 0, 1, 0, 0, 0, 2);
                                return true;
                            }

                            // Same projection for the second endpoint. A hit here is recorded with
                            // exactly the same arguments, so the zeiger does not tell the two ends
                            // apart.
                            switch (theViewData.viewType)
                            {
                                case viewDirection.FRONT_VIEW:
                                    dx = (int)(dx0 + scale * p2.x);
                                    dy = i_height - (int)(dy0 + scale * p2.y);
                                    sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dy) * (mouse.Y - dy));
                                    break;

                                case viewDirection.SIDE_VIEW_LEFT:
                                    dz = (int)(dz0 + scale * p2.z);
                                    dy = i_height - (int)(dy0 + scale * p2.y);
                                    sd = Math.Sqrt((mouse.X - dz) * (mouse.X - dz) + (mouse.Y - dy) * (mouse.Y - dy));
                                    break;

                                case viewDirection.TOP_VIEW:
                                    dx = (int)(dx0 + scale * p2.x);
                                    dz = (int)(dz0 + scale * p2.z);
                                    sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dz) * (mouse.Y - dz));
                                    break;

                                case viewDirection.BOTTOM_VIEW:
                                    break;

                                case viewDirection.PERSPECTIVE_VIEWPOINT:
                                    break;

                                case viewDirection.PERSPECTIVE_ISOMETRIC:
                                    break;
                            }
                            if (Math.Abs(sd) < Model.modelParam.snapValue)
                            {
                                pushZeiger(mouse, 4, a, 0, 0, 1, 0, 1, 0, 0, 0, 2);
                                return true;
                            }
                            break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Records a hit in slot 0 of the three-slot Model.zeiger history and sets
        /// Model.lastZeigerType to zType. When the auto-context preference is on and the tool
        /// exists, it also moves the tool next to the mouse and fills its text. zType, oType,
        /// ptType and oClass are plain ints here and are cast to the enums the tool expects.
        /// </summary>
        public void pushZeiger(Point mouse, int zType, int oNr, int wNr, int eNr, int pNr,
                                        int oType, int pType, int wType, int eType, int ptType, int oClass)
        {
            int i, j;
            bool exist = false;

            // Cleared before the history changes, and set again from zType once slot 0 has been
            // written.
            Model.lastZeigerType = zeigerType.EMPTY_ZEIGER;

            // The duplicate test compares only object, wire and element numbers. Point number and
            // types are ignored, so a different point on the same element still counts as already
            // present.
            for (i = 0; i <= 2; ++i)
            {
                if (Model.zeiger[i].objNr == oNr && Model.zeiger[i].wireNr == wNr && Model.zeiger[i].elemNr == eNr)
                    exist = true;
            }
            if (!exist)
            {
                // Runs downward, so slot 2 takes slot 1's values before slot 1 takes slot 0's. The
                // old slot 2 is discarded. When a duplicate was found there is no shift, and slot
                // 0 is simply overwritten.
                for (i = 2; i >= 1; --i)
                {
                    Model.zeiger[i].objNr = Model.zeiger[i - 1].objNr;
                    Model.zeiger[i].wireNr = Model.zeiger[i - 1].wireNr;
                    Model.zeiger[i].elemNr = Model.zeiger[i - 1].elemNr;
                    Model.zeiger[i].ptNr = Model.zeiger[i - 1].ptNr;
                    Model.zeiger[i].objType = Model.zeiger[i - 1].objType;
                    Model.zeiger[i].primType = Model.zeiger[i - 1].primType;
                    Model.zeiger[i].wireType = Model.zeiger[i - 1].wireType;
                    Model.zeiger[i].elemType = Model.zeiger[i - 1].elemType;
                    Model.zeiger[i].ptType = Model.zeiger[i - 1].ptType;
                    Model.zeiger[i].objClass = Model.zeiger[i - 1].objClass;
                    Model.zeiger[i].mouseLoc = Model.zeiger[i - 1].mouseLoc;
                    Model.zeiger[i].zeigerType = Model.zeiger[i - 1].zeigerType;
                }
            }
            // Slot 0 always receives the new hit, whether or not the history was shifted.
            Model.zeiger[0].objNr = oNr;
            Model.zeiger[0].wireNr = wNr;
            Model.zeiger[0].elemNr = eNr;
            Model.zeiger[0].ptNr = pNr;
            Model.zeiger[0].objType = oType;
            Model.zeiger[0].primType = pType;
            Model.zeiger[0].wireType = wType;
            Model.zeiger[0].elemType = eType;
            Model.zeiger[0].ptType = ptType;
            Model.zeiger[0].objClass = oClass;
            Model.zeiger[0].mouseLoc = mouse;
            Model.zeiger[0].zeigerType = zType;
            Model.lastZeigerType = (zeigerType)zType;

            Tool_AutoContextInfo acT;
            // The tool's text and position change only when the preference is set and
            // Model.autoContextTool is non-null. The zeiger history above is updated either way.
            if (Model.Pref_sonar_AutoContextInfo)
            {
                Point attPoint;
                if (Model.autoContextTool != null)
                {
                    acT = Model.autoContextTool;
                    attPoint = new Point();
                    // Offsets the mouse point by the form's Bounds.Left/Top, plus 10 and 40
                    // pixels, so the tool appears beside and below the cursor.
                    attPoint.X = mouse.X + Bounds.Left + 10;
                    attPoint.Y = mouse.Y + Bounds.Top + 40;
                    acT.Location = attPoint;
                    acT.Visible = true;
                    // Class 1 objects are dispatched on oType. The scanners in this file pass 4
                    // for dampers, 5 for actuators, 9 for SPH microbes and 1 for the
                    // selected-microbe sweep point.
                    if (oClass == 1)
                    {
                        if (oType == 4) acT.setText_Damper((objectClass)oClass, oNr);
                        else if (oType == 5) acT.setText_Actuator((objectClass)oClass, oNr);
                        else if (oType == 1) acT.setText_Microbe((objectType)oType, oNr, (primitiveType)pType);
                        else if (oType == 2)
                        {
                            // Finds the first group-property entry, from index 1, whose grpNr
                            // matches the object's group number. If none matches, no group text is
                            // set.
                            for (j = 1; j <= Model.lastGroupProperty; ++j)
                            {
                                if (Model.objM[oNr].objGroupNr == Model.groupProp[j].grpNr)
                                {
                                    acT.setText_GroupProperty(j, (primitiveType)pType);
                                    break;
                                }
                            }
                        }
                        else if (oType == 9) acT.setText_Microbe((objectType)oType, oNr, (primitiveType)pType);
                    }
                    else if (oClass == 2) acT.setText_Link((objectClass)oClass, oNr, (linkType)pType);
                    else if (oClass == 3) acT.setText_Fixpoint((objectClass)oClass, oNr);
                    else if (oClass == 6) acT.setText_Grid((objectClass)oClass, oNr, (gridType)oType);
                    // This chain runs separately from the class dispatch above, so a contour,
                    // point or element text is set after any class text. ptType is checked before
                    // eType.
                    if (zType == 7) acT.setText_Contour((objectClass)oClass, oNr, elementType.CONTOUR);
                    else if (ptType > 0) acT.setText_Point(eNr, (elementType)eType, (pointType)ptType);
                    else if (eType > 0) acT.setText_Element((objectClass)oClass, eNr, (elementType)eType);
                }
            }
        }
        /// <summary>
        /// Resets all three history slots to zero, with zeigerType set to 6. Model.lastZeigerType
        /// is left unchanged.
        /// </summary>
        private static void FlushZeiger()
        {
            for (int i = 0; i <= 2; ++i)
            {
                Model.zeiger[i].objNr = 0;
                Model.zeiger[i].wireNr = 0;
                Model.zeiger[i].elemNr = 0;
                Model.zeiger[i].ptNr = 0;
                Model.zeiger[i].objType = 0;
                Model.zeiger[i].primType = 0;
                Model.zeiger[i].wireType = 0;
                Model.zeiger[i].elemType = 0;
                Model.zeiger[i].ptType = 0;
                Model.zeiger[i].objClass = 0;
                Model.zeiger[i].mouseLoc.X = 0;
                Model.zeiger[i].mouseLoc.Y = 0;
                Model.zeiger[i].zeigerType = 6;
            }
        }

        /// <summary>
        /// Tests a point against the span of a diagonal along one axis only, x or y, whichever
        /// extent of the diagonal is larger. The bounds are inclusive, and z is never compared.
        /// </summary>
        private bool Point_in_Rect_Scanner(ext3D pt, PointPair diag)
        {
            // Equal extents, including a zero-size diagonal, fall to the y test. Example: the
            // diagonal (0,0)–(10,3) uses x, so the point (5,100) returns true despite its y value.
            if (Math.Abs(diag.pt1.x - diag.pt2.x) > Math.Abs(diag.pt1.y - diag.pt2.y))
            {
                if (diag.pt1.x < diag.pt2.x)
                {
                    if (pt.x >= diag.pt1.x && pt.x <= diag.pt2.x) return true;
                }
                else
                {
                    if (pt.x >= diag.pt2.x && pt.x <= diag.pt1.x) return true;
                }
            }
            else
            {
                if (diag.pt1.y < diag.pt2.y)
                {
                    if (pt.y >= diag.pt1.y && pt.y <= diag.pt2.y) return true;
                }
                else
                {
                    if (pt.y >= diag.pt2.y && pt.y <= diag.pt1.y) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when the mouse lies near the drawn outline of a used SPH microbe, meaning
        /// its distance from the projected centre bPt is within the snap distance of the object's
        /// scaled size.
        /// </summary>
        private bool Scan_MicrobesSPHForLines(Point mouse)
        {
            int a, i_height;
            double dx0, dy0, dz0, scale;
            double dx, dy, dz;

            dx0 = theViewData.x0;
            dy0 = theViewData.y0;
            dz0 = theViewData.z0;

            scale = theViewData.scale * Model.ppi / Model.inch;
            i_height = Bounds.Height;

            double size, sd = 0;

            for (a = 1; a <= Model.lastMicrobeSPH; ++a)
            {
                if (Model.objSPH[a].inUse)
                {
                    // The size is converted to pixels and truncated to a whole number, matching
                    // the truncated centre coordinates below.
                    size = (int)(scale * Model.objSPH[a].objSize);
                    // Reset for each object. In the views without a projection, |size − MaxValue|
                    // stays huge, so those views never produce a hit.
                    sd = double.MaxValue;

                    switch (theViewData.viewType)
                    {
                        case viewDirection.FRONT_VIEW:
                            dx = (int)(dx0 + scale * Model.objSPH[a].bPt.x);
                            dy = i_height - (int)(dy0 + scale * Model.objSPH[a].bPt.y);
                            sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dy) * (mouse.Y - dy));
                            break;

                        case viewDirection.SIDE_VIEW_LEFT:
                            dz = (int)(dz0 + scale * Model.objSPH[a].bPt.z);
                            dy = i_height - (int)(dy0 + scale * Model.objSPH[a].bPt.y);
                            sd = Math.Sqrt((mouse.X - dz) * (mouse.X - dz) + (mouse.Y - dy) * (mouse.Y - dy));
                            break;

                        case viewDirection.TOP_VIEW:
                            dx = (int)(dx0 + scale * Model.objSPH[a].bPt.x);
                            dz = (int)(dz0 + scale * Model.objSPH[a].bPt.z);
                            sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dz) * (mouse.Y - dz));
                            break;

                        case viewDirection.BOTTOM_VIEW:
                            break;

                        case viewDirection.PERSPECTIVE_VIEWPOINT:
                            break;

                        case viewDirection.PERSPECTIVE_ISOMETRIC:
                            break;
                    }
                    // This is a ring test, not a disc test. Example: size 20, distance 17 and
                    // snapValue 5 give |3| < 5, a hit; the mouse exactly at the centre gives |20|,
                    // a miss.
                    if (Math.Abs(size - sd) < Model.modelParam.snapValue)
                    {
                        // Recorded as class 1, object type 9 and primitive type 1, so the context
                        // tool shows microbe text for object a.
                        pushZeiger(mouse, 0, a, 0, 0, 0, 9, 1, 0, 0, 0, 1);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when the mouse is near the start point k0 of an actuator's link, or near
        /// the point at L1/L0 of the way from k0 to k1. The far end k1 itself is not tested.
        /// </summary>
        private bool Scan_Actuators(Point mouse)
        {
            int a, kIndex, i_height;
            double dx0, dy0, dz0, scale;
            double dx, dy, dz;
            double sd, L0, L1;
            ext3D k0, k1, pt = new ext3D();

            k0.x = k0.y = k0.z = 0;
            k1.x = k1.y = k1.z = 0;
            k0.inUse = k1.inUse = true;

            dx0 = theViewData.x0;
            dy0 = theViewData.y0;
            dz0 = theViewData.z0;

            scale = theViewData.scale * Model.ppi / Model.inch;
            i_height = Bounds.Height;

            sd = Model.modelParam.snapValue + 1;

            if (Model.lastActuator > 0)
            {
                for (a = 1; a <= Model.lastActuator; ++a)
                {
                    // Only used, visible actuators with bObj ≤ 0 are considered.
                    if (Model.actrPtr[a].inUse && Model.actrPtr[a].bObj <= 0 && Model.actrPtr[a].visible)
                    {
                        L0 = Model.actrPtr[a].L0;
                        L1 = Model.actrPtr[a].L1;
                        kIndex = Model.actrPtr[a].kIndex_1;
                        // Coord's return value is not checked here, unlike in Scan_Links. k0 and
                        // k1 start at zero and receive whatever Coord writes.
                        Model.objK[kIndex].Coord(ref k0, ref k1);

                        switch (theViewData.viewType)
                        {
                            case viewDirection.FRONT_VIEW:
                                dx = (int)(dx0 + scale * k0.x);
                                dy = i_height - (int)(dy0 + scale * k0.y);
                                sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dy) * (mouse.Y - dy));
                                break;

                            case viewDirection.SIDE_VIEW_LEFT:
                                dz = (int)(dz0 + scale * k0.z);
                                dy = i_height - (int)(dy0 + scale * k0.y);
                                sd = Math.Sqrt((mouse.X - dz) * (mouse.X - dz) + (mouse.Y - dy) * (mouse.Y - dy));
                                break;

                            case viewDirection.TOP_VIEW:
                                dx = (int)(dx0 + scale * k0.x);
                                dz = (int)(dz0 + scale * k0.z);
                                sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dz) * (mouse.Y - dz));
                                break;

                            case viewDirection.BOTTOM_VIEW:
                                break;

                            case viewDirection.PERSPECTIVE_VIEWPOINT:
                                break;

                            case viewDirection.PERSPECTIVE_ISOMETRIC:
                                break;
                        }
                        // A hit on k0 is recorded with zType 8 and object type 5, which is the
                        // same record as a hit on the interpolated point below.
                        if (Math.Abs(sd) < Model.modelParam.snapValue)
                        {
                            pushZeiger(mouse, 8, a, 0, 0, 0, 5, 0, 0, 0, 0, 1);
                            return true;
                        }

                        // Linear interpolation along the link. Example: L0 = 100, L1 = 40, k0.x =
                        // 0 and k1.x = 50 give pt.x = 0 + 0.4 × 50 = 20.
                        pt.x = k0.x + (L1 / L0) * (k1.x - k0.x);
                        pt.y = k0.y + (L1 / L0) * (k1.y - k0.y);
                        pt.z = k0.z + (L1 / L0) * (k1.z - k0.z);

                        switch (theViewData.viewType)
                        {
                            case viewDirection.FRONT_VIEW:
                                dx = (int)(dx0 + scale * pt.x);
                                dy = i_height - (int)(dy0 + scale * pt.y);
                                sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dy) * (mouse.Y - dy));
                                break;

                            case viewDirection.SIDE_VIEW_LEFT:
                                dz = (int)(dz0 + scale * pt.z);
                                dy = i_height - (int)(dy0 + scale * pt.y);
                                sd = Math.Sqrt((mouse.X - dz) * (mouse.X - dz) + (mouse.Y - dy) * (mouse.Y - dy));
                                break;

                            case viewDirection.TOP_VIEW:
                                dx = (int)(dx0 + scale * pt.x);
                                dz = (int)(dz0 + scale * pt.z);
                                sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dz) * (mouse.Y - dz));
                                break;

                            case viewDirection.BOTTOM_VIEW:
                                break;

                            case viewDirection.PERSPECTIVE_VIEWPOINT:
                                break;

                            case viewDirection.PERSPECTIVE_ISOMETRIC:
                                break;
                        }
                        if (Math.Abs(sd) < Model.modelParam.snapValue)
                        {
                            pushZeiger(mouse, 8, a, 0, 0, 0, 5, 0, 0, 0, 0, 1);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same search as Scan_Actuators, but over Model.dampPtr: the mouse is tested against the
        /// link start k0 and the point at L1/L0 along the link. A hit is recorded with zType 9 and
        /// object type 4.
        /// </summary>
        private bool Scan_Dampers(Point mouse)
        {
            int a, kIndex, i_height;
            double dx0, dy0, dz0, scale;
            double dx, dy, dz;
            double sd, L0, L1;
            ext3D k0, k1, pt = new ext3D();

            k0.x = k0.y = k0.z = 0;
            k1.x = k1.y = k1.z = 0;
            k0.inUse = k1.inUse = true;

            dx0 = theViewData.x0;
            dy0 = theViewData.y0;
            dz0 = theViewData.z0;

            scale = theViewData.scale * Model.ppi / Model.inch;
            i_height = Bounds.Height;

            sd = Model.modelParam.snapValue + 1;

            if (Model.lastDamper > 0)
            {
                for (a = 1; a <= Model.lastDamper; ++a)
                {
                    if (Model.dampPtr[a].inUse && Model.dampPtr[a].bObj <= 0 && Model.dampPtr[a].visible)
                    {
                        L0 = Model.dampPtr[a].L0;
                        L1 = Model.dampPtr[a].L1;
                        // Dampers use a single kIndex field for their link, where actuators use
                        // kIndex_1.
                        kIndex = Model.dampPtr[a].kIndex;
                        Model.objK[kIndex].Coord(ref k0, ref k1);

                        switch (theViewData.viewType)
                        {
                            case viewDirection.FRONT_VIEW:
                                dx = (int)(dx0 + scale * k0.x);
                                dy = i_height - (int)(dy0 + scale * k0.y);
                                sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dy) * (mouse.Y - dy));
                                break;

                            case viewDirection.SIDE_VIEW_LEFT:
                                dz = (int)(dz0 + scale * k0.z);
                                dy = i_height - (int)(dy0 + scale * k0.y);
                                sd = Math.Sqrt((mouse.X - dz) * (mouse.X - dz) + (mouse.Y - dy) * (mouse.Y - dy));
                                break;

                            case viewDirection.TOP_VIEW:
                                dx = (int)(dx0 + scale * k0.x);
                                dz = (int)(dz0 + scale * k0.z);
                                sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dz) * (mouse.Y - dz));
                                break;

                            case viewDirection.BOTTOM_VIEW:
                                break;

                            case viewDirection.PERSPECTIVE_VIEWPOINT:
                                break;

                            case viewDirection.PERSPECTIVE_ISOMETRIC:
                                break;
                        }
                        if (Math.Abs(sd) < Model.modelParam.snapValue)
                        {
                            pushZeiger(mouse, 9, a, 0, 0, 0, 4, 0, 0, 0, 0, 1);
                            return true;
                        }

                        // The same interpolation as for actuators: fraction L1/L0 from k0 toward
                        // k1.
                        pt.x = k0.x + (L1 / L0) * (k1.x - k0.x);
                        pt.y = k0.y + (L1 / L0) * (k1.y - k0.y);
                        pt.z = k0.z + (L1 / L0) * (k1.z - k0.z);

                        switch (theViewData.viewType)
                        {
                            case viewDirection.FRONT_VIEW:
                                dx = (int)(dx0 + scale * pt.x);
                                dy = i_height - (int)(dy0 + scale * pt.y);
                                sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dy) * (mouse.Y - dy));
                                break;

                            case viewDirection.SIDE_VIEW_LEFT:
                                dz = (int)(dz0 + scale * pt.z);
                                dy = i_height - (int)(dy0 + scale * pt.y);
                                sd = Math.Sqrt((mouse.X - dz) * (mouse.X - dz) + (mouse.Y - dy) * (mouse.Y - dy));
                                break;

                            case viewDirection.TOP_VIEW:
                                dx = (int)(dx0 + scale * pt.x);
                                dz = (int)(dz0 + scale * pt.z);
                                sd = Math.Sqrt((mouse.X - dx) * (mouse.X - dx) + (mouse.Y - dz) * (mouse.Y - dz));
                                break;

                            case viewDirection.BOTTOM_VIEW:
                                break;

                            case viewDirection.PERSPECTIVE_VIEWPOINT:
                                break;

                            case viewDirection.PERSPECTIVE_ISOMETRIC:
                                break;
                        }
                        if (Math.Abs(sd) < Model.modelParam.snapValue)
                        {
                            pushZeiger(mouse, 9, a, 0, 0, 0, 4, 0, 0, 0, 0, 1);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tests only the currently selected object. If it is a used microbe of a tube or torus
        /// segment type, it places a sweep handle at 90% of a radius, rotates it with the object's
        /// RT transform, offsets it by bPt and checks the mouse against its projection.
        /// </summary>
        private bool Scan_SelectedMicrobeForSweepPoint(Point mouse)
        {
            int a, i_height;
            double x, y, z, xx, yy, zz;
            double dx0, dy0, dz0, scale, dx, dy, dz, sd;
            ext3D m = new ext3D(), n = new ext3D(), basis = new ext3D();

            dx0 = theViewData.x0;
            dy0 = theViewData.y0;
            dz0 = theViewData.z0;

            scale = theViewData.scale * Model.ppi / Model.inch;
            i_height = Bounds.Height;

            x = y = z = 0;

            // An index of zero or less, an unused slot or a non-microbe falls through to false.
            a = Model.selectedObj;
            if (a > 0 && Model.objM[a].inUse)
            {
                objectType oT = Model.objM[a].objType;
                if (oT == objectType.MICROBE)
                {
                    switch (Model.objM[a].primType)
                    {
                        case primitiveType.TUBE_SEGMENT:
                            x = Model.objM[a].bPt.x;
                            y = Model.objM[a].bPt.y;
                            z = Model.objM[a].bPt.z;
                            // (π − sweepAngle)/2 is where an arc of width sweepAngle centred on +y
                            // begins. Example: sweepAngle = π/2 and radius2 = 10 give an angle of
                            // π/4 and xx ≈ 9 × 0.707 ≈ 6.36. The float cast lowers the precision
                            // of the radius product.
                            xx = (float)(0.9 * Model.objM[a].primData.radius2) * Math.Cos(0.5 * (Math.PI - Model.objM[a].primData.sweepAngle)); //rad2
                            yy = Model.objM[a].cPt.y + (float)(0.9 * Model.objM[a].primData.radius2) * Math.Sin(0.5 * (Math.PI - Model.objM[a].primData.sweepAngle));
                            // Unlike x and y, z is taken straight from basisPt and receives no
                            // radius offset.
                            zz = Model.objM[a].primData.basisPt.z;

                            basis.x = xx;
                            basis.y = yy;
                            basis.z = zz;
                            basis.inUse = true;
                            // The handle is built in the object's local frame and is only moved
                            // into model space by RT. bPt is added after the transform, in the
                            // projection below.
                            basis = Model.objM[a].RT.TransformCoord(basis);
                            switch (theViewData.viewType)
                            {
                                case viewDirection.FRONT_VIEW:
                                    // These projections keep fractional pixels, unlike the
                                    // truncating (int) casts in the other scanners.
                                    dx = dx0 + scale * (x + basis.x);
                                    dy = i_height - (dy0 + scale * (y + basis.y));
                                    n.x = dx;
                                    n.y = dy;
                                    n.z = 0;

                                    m.x = mouse.X;
                                    m.y = mouse.Y;
                                    m.z = 0;
                                    m.inUse = true;
                                    break;
                                // The mouse is placed on the same two axes as the handle, with the
                                // unused axis set to 0 in both points, so the 3D distance reduces
                                // to a screen distance.
                                case viewDirection.SIDE_VIEW_LEFT:
                                    dz = dz0 + scale * (z + basis.z);
                                    dy = i_height - (dy0 + scale * (y + basis.y));
                                    n.x = 0;
                                    n.y = dy;
                                    n.z = dz;

                                    m.x = 0;
                                    m.y = mouse.Y;
                                    m.z = mouse.X;
                                    m.inUse = true;
                                    break;
                                case viewDirection.TOP_VIEW:
                                    dx = dx0 + scale * (x + basis.x);
                                    dz = dz0 + scale * (z + basis.z);
                                    n.x = dx;
                                    n.y = 0;
                                    n.z = dz;

                                    m.x = mouse.X;
                                    m.y = 0;
                                    m.z = mouse.Y;
                                    m.inUse = true;
                                    break;
                            }
                            // m.inUse starts false from the default struct constructor and is set
                            // only in the three supported views. Any other view gets snapValue +
                            // 1, a guaranteed miss.
                            sd = m.inUse ? Model.calc3D.Distance_Point_Point(m, n) : Model.modelParam.snapValue + 1;
                            if (Math.Abs(sd) < Model.modelParam.snapValue)
                            {
                                // Recorded with zType 13, object type 1, primitive type 16 and
                                // class 1.
                                pushZeiger(mouse, 13, a, 0, 0, 0, 1, 16, 0, 0, 0, 1);
                                return true;
                            }
                            break;

                        case primitiveType.TORUS_SEGMENT:
                        case primitiveType.TORUS_SEGMENT_2:
                            x = Model.objM[a].bPt.x;
                            y = Model.objM[a].bPt.y;
                            z = Model.objM[a].bPt.z;
                            // The torus uses 90% of (radius − radius2) as its handle distance.
                            // Example: radius 30 and radius2 10 give 0.9 × 20 = 18.
                            xx = (float)(0.9 * (Model.objM[a].primData.radius - Model.objM[a].primData.radius2)) * Math.Cos(0.5 * (Math.PI - Model.objM[a].primData.sweepAngle));
                            yy = Model.objM[a].cPt.y + (float)(0.9 * (Model.objM[a].primData.radius - Model.objM[a].primData.radius2)) * Math.Sin(0.5 * (Math.PI - Model.objM[a].primData.sweepAngle));
                            zz = Model.objM[a].primData.basisPt.z;

                            basis.x = xx;
                            basis.y = yy;
                            basis.z = zz;
                            basis.inUse = true;
                            basis = Model.objM[a].RT.TransformCoord(basis);
                            switch (theViewData.viewType)
                            {
                                case viewDirection.FRONT_VIEW:
                                    dx = dx0 + scale * (x + basis.x);
                                    dy = i_height - (dy0 + scale * (y + basis.y));
                                    n.x = dx;
                                    n.y = dy;
                                    n.z = 0;

                                    m.x = mouse.X;
                                    m.y = mouse.Y;
                                    m.z = 0;
                                    m.inUse = true;
                                    break;
                                case viewDirection.SIDE_VIEW_LEFT:
                                    dz = dz0 + scale * (z + basis.z);
                                    dy = i_height - (dy0 + scale * (y + basis.y));

                                    n.x = 0;
                                    n.y = dy;
                                    n.z = dz;

                                    m.x = 0;
                                    m.y = mouse.Y;
                                    m.z = mouse.X;
                                    m.inUse = true;
                                    break;
                                case viewDirection.TOP_VIEW:
                                    dx = dx0 + scale * (x + basis.x);
                                    dz = dz0 + scale * (z + basis.z);

                                    n.x = dx;
                                    n.y = 0;
                                    n.z = dz;

                                    m.x = mouse.X;
                                    m.y = 0;
                                    m.z = mouse.Y;
                                    m.inUse = true;
                                    break;
                            }
                            sd = m.inUse ? Model.calc3D.Distance_Point_Point(m, n) : Model.modelParam.snapValue + 1;
                            if (Math.Abs(sd) < Model.modelParam.snapValue)
                            {
                                pushZeiger(mouse, 13, a, 0, 0, 0, 1, 16, 0, 0, 0, 1);
                                return true;
                            }
                            break;
                    }
                }
            }
            // Also reached when the selected microbe is not one of the tube or torus segment
            // types.
            return false;
        }
        #endregion
    }
}
