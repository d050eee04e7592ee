/*
 * Draws small magenta markers on every open view window to highlight a microbe, fixpoint or link,
 * and drives mouse dragging of selected objects, including undo records and group moves. Each
 * marking method loops over the view windows and maps model coordinates to pixels the same way: it
 * adds the window origin to the coordinate times the scale factor. In the front and side views it
 * also flips the vertical axis against the window height. The shared markPoint helper paints each
 * marker. doTranslate is called repeatedly for one drag: status 1 resets state, status 2 moves or
 * rotates, status 3 commits and records undo. State such as hasMoved, selectedObj and the rotation
 * fields carries between those calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar {
    public partial class Model : Form {

/* =============================  MarkMicrobeByIndex  ============================= */
        public static void MarkMicrobeByIndex(int oNr) {
            // Draws magenta markers for microbe oNr in every view window, using one of three
            // marker layouts chosen by primType. Prism-like and bevelled-cylinder objects get four
            // corner markers around bPt, and SWEEP_C_CONST objects get one marker per transformed
            // profile point. Other primitive types and other view types draw nothing.
            double scale;
            int lNr, tNr, numPoints, x = 0, y = 0;
            int vl, vr, vu, vo, hl, hr, hu, ho;
            long x0, y0, z0;
            ext3D pt;
            Graphics g;
            Point[] curve;
            // The bound is inclusive, so windows 0 through lastViewWindow are all drawn. Each pass
            // creates its own Graphics and disposes it at the end of the pass.
            for (int wNr = 0; wNr <= lastViewWindow; wNr++) {
            g = viewWindow[wNr].CreateGraphics();
            x0 = viewWindow[wNr].theViewData.x0;
            y0 = viewWindow[wNr].theViewData.y0; 
            z0 = viewWindow[wNr].theViewData.z0;
            // Factor that turns a model coordinate into pixels for this window. Every projection
            // below computes origin + scale * coordinate.
            scale = viewWindow[wNr].theViewData.scale * ppi / inch;
            switch (viewWindow[wNr].theViewType) {
                case viewDirection.FRONT_VIEW:
                    // The clip starts at (20,20), so any marker that falls inside the 20-pixel top
                    // or left margin is cut off.
                    g.SetClip(new Rectangle(20, 20, viewWindow[wNr].Right - 20, viewWindow[wNr].Bottom - 20));
                    // The window height flips model y, which grows upward, into screen y, which
                    // grows downward: screen y = height - (y0 + scale*y).
                    var totalHeight = viewWindow[wNr].Bounds.Height;
                    switch (objM[oNr].primType) {
                        case primitiveType.PRISM: case primitiveType.PRISM_QUAD_STRIP: case primitiveType.ROTATIONAL_LA: case primitiveType.PRISM_LINE_ARC:
                            // Example: x0=100, scale=2, bPt.x=10 gives hl=120. With height 400,
                            // y0=50 and bPt.y=20, ho = 400 - (50+40) = 310.
                            hl = (int)(x0 + (scale * objM[oNr].bPt.x));
                            ho = totalHeight - (int)(y0 + (scale * objM[oNr].bPt.y));
                            // For these types objSize is treated as a full width, so the
                            // half-width is half of it scaled. With scale 2 and objSize 10, hr=10,
                            // which gives vl=110, vr=130, vu=300, vo=320 for the example above.
                            hr = (int)(scale * 0.5 * objM[oNr].objSize);
                            vl = hl - hr;
                            vr = hl + hr;
                            vu = ho - hr;
                            vo = ho + hr;
                            // The left and top corners are pulled one pixel further out than the
                            // right and bottom ones. Each call paints a 3x3 square centred on the
                            // given pixel.
                            markPoint(g, vl - 1, vu - 1);
                            markPoint(g, vl - 1, vo);
                            markPoint(g, vr, vu - 1);
                            markPoint(g, vr, vo);
                            break;
                        case primitiveType.CYLINDER_BEVELLED:
                            hl = (int)(x0 + (scale * objM[oNr].bPt.x));
                            ho = totalHeight - (int)(y0 + (scale * objM[oNr].bPt.y));
                            // Here objSize is used whole as the half-width. A bevelled cylinder's
                            // box is therefore twice as wide as a prism's with the same objSize.
                            hr = (int)(scale * objM[oNr].objSize);
                            vl = hl - hr;
                            vr = hl + hr;
                            vu = ho - hr;
                            vo = ho + hr;
                            markPoint(g, vl - 1, vu - 1);
                            markPoint(g, vl - 1, vo);
                            markPoint(g, vr, vu - 1);
                            markPoint(g, vr, vo);
                            break;
                        case primitiveType.SWEEP_C_CONST:
                            int p;
                            // Index chain: primDataIdx selects the objED entry, whose pDataIdx is
                            // the first slot in pData and whose elemLength is the point count.
                            tNr = objM[oNr].primDataIdx;
                            p = objED[tNr].pDataIdx;
                            numPoints = objED[tNr].elemLength;
                            // Marks points 0 through elemLength-2. With elemLength of 0 or 1 the
                            // loop body never runs and no marker appears.
                            for (lNr = 0; lNr < numPoints - 1; lNr++) {
                                pt = pData[p + lNr];
                                // Each profile point goes through the object's RT transform first
                                // and is then offset by bPt. The point is therefore placed
                                // relative to the object's base point.
                                pt = objM[oNr].RT.TransformCoord(pt);
                                pt.x += objM[oNr].bPt.x;
                                pt.y += objM[oNr].bPt.y;
                                x = (int)(x0 + (scale * pt.x));
                                y = totalHeight - (int)(y0 + (scale * pt.y));
                                markPoint(g, x, y);
                            }
                            break;
                    }
                    break;
                case viewDirection.SIDE_VIEW_LEFT:
                    g.SetClip(new Rectangle(20, 20, viewWindow[wNr].Right - 20, viewWindow[wNr].Bottom - 20));
                    // Despite its name this holds the window height, and it flips y in the side
                    // view just as in the front view.
                    var totalWidth1 = viewWindow[wNr].Bounds.Height;
                    switch (objM[oNr].primType) {
                        case primitiveType.PRISM: case primitiveType.PRISM_QUAD_STRIP: case primitiveType.ROTATIONAL_LA: case primitiveType.PRISM_LINE_ARC:
                            // In the side view the horizontal axis carries model z, placed from
                            // the z0 origin, and the vertical axis carries y.
                            hl = (int)(z0 + (scale * objM[oNr].bPt.z));
                            ho = totalWidth1 - (int)(y0 + (scale * objM[oNr].bPt.y));
                            hr = (int)(scale * 0.5 * objM[oNr].objSize);
                            vl = hl - hr;
                            vr = hl + hr;
                            vu = ho - hr;
                            vo = ho + hr;
                            markPoint(g, vl - 1, vu - 1);
                            markPoint(g, vl - 1, vo);
                            markPoint(g, vr, vu - 1);
                            markPoint(g, vr, vo);
                            break;
                        case primitiveType.CYLINDER_BEVELLED:
                            hl = (int)(z0 + (scale * objM[oNr].bPt.z));
                            ho = totalWidth1 - (int)(y0 + (scale * objM[oNr].bPt.y));
                            hr = (int)(scale * objM[oNr].objSize);
                            vl = hl - hr;
                            vr = hl + hr;
                            vu = ho - hr;
                            vo = ho + hr;
                            markPoint(g, vl - 1, vu - 1);
                            markPoint(g, vl - 1, vo);
                            markPoint(g, vr, vu - 1);
                            markPoint(g, vr, vo);
                            break;
                        case primitiveType.SWEEP_C_CONST:
                            int p;
                            tNr = objM[oNr].primDataIdx;
                            p = objED[tNr].pDataIdx;
                            numPoints = objED[tNr].elemLength;
                            for (lNr = 0; lNr < numPoints - 1; lNr++) {
                                pt = pData[p + lNr];
                                pt = objM[oNr].RT.TransformCoord(pt);
                                pt.z += objM[oNr].bPt.z;
                                pt.y += objM[oNr].bPt.y;
                                x = (int)(z0 + (scale * pt.z));
                                y = totalWidth1 - (int)(y0 + (scale * pt.y));
                                markPoint(g, x, y);
                            }
                            break;
                    }
                    break;
                case viewDirection.TOP_VIEW:
                    // The top view maps x to screen x and z to screen y with no flip, so larger z
                    // lands lower on screen.
                    g.SetClip(new Rectangle(20, 20, viewWindow[wNr].Right - 20, viewWindow[wNr].Bottom - 20));
                    var totalHeight2 = viewWindow[wNr].Bounds.Height;
                    switch (objM[oNr].primType) {
                        case primitiveType.PRISM: case primitiveType.PRISM_QUAD_STRIP: case primitiveType.ROTATIONAL_LA: case primitiveType.PRISM_LINE_ARC:
                            hl = (int)(x0 + (scale * objM[oNr].bPt.x));
                            // No height subtraction here: z0 + scale*z is used directly as the
                            // screen row.
                            ho = (int)(z0 + (scale * objM[oNr].bPt.z));
                            hr = (int)(scale * 0.5 * objM[oNr].objSize);
                            vl = hl - hr;
                            vr = hl + hr;
                            vu = ho - hr;
                            vo = ho + hr;
                            markPoint(g, vl - 1, vu - 1);
                            markPoint(g, vl - 1, vo);
                            markPoint(g, vr, vu - 1);
                            markPoint(g, vr, vo);
                            break;
                        case primitiveType.CYLINDER_BEVELLED:
                            hl = (int)(x0 + (scale * objM[oNr].bPt.x));
                            ho = (int)(z0 + (scale * objM[oNr].bPt.z));
                            hr = (int)(scale * objM[oNr].objSize);
                            vl = hl - hr;
                            vr = hl + hr;
                            vu = ho - hr;
                            vo = ho + hr;
                            markPoint(g, vl - 1, vu - 1);
                            markPoint(g, vl - 1, vo);
                            markPoint(g, vr, vu - 1);
                            markPoint(g, vr, vo);
                            break;
                        case primitiveType.SWEEP_C_CONST:
                            int p;
                            tNr = objM[oNr].primDataIdx;
                            p = objED[tNr].pDataIdx;
                            numPoints = objED[tNr].elemLength;
                            for (lNr = 0; lNr < numPoints - 1; lNr++) {
                                pt = pData[p + lNr];
                                pt = objM[oNr].RT.TransformCoord(pt);
                                pt.x += objM[oNr].bPt.x;
                                pt.z += objM[oNr].bPt.z;
                                x = (int)(x0 + (scale * pt.x));
                                // Same unflipped z mapping as the box case, applied to each
                                // transformed profile point.
                                y = (int)(z0 + (scale * pt.z));
                                markPoint(g, x, y);
                            }
                            break;
                    }
                    break;
            }
            g.Dispose();
            }
        }

        /// <summary>
        /// Marks fixpoint fNr in every view window with four markers at a fixed 4-pixel half-size
        /// around its base point. Only entries whose fType is FIXPOINT are drawn.
        /// </summary>
        static void MarkFixpointByIndex(int fNr) {
            double scale;
            int vl, vr, vu, vo, hl, hr, hu, ho, hco, hds;
            long x0, y0, z0;
            Graphics g;
            for (int wNr = 0; wNr <= lastViewWindow; wNr++) {
            g = viewWindow[wNr].CreateGraphics();
            x0 = viewWindow[wNr].theViewData.x0;
            y0 = viewWindow[wNr].theViewData.y0; 
            z0 = viewWindow[wNr].theViewData.z0;
            scale = viewWindow[wNr].theViewData.scale * ppi / inch;
            // The half-size stays constant in pixels regardless of zoom. Example: a fixpoint
            // projected to (200,150) gets corner markers at x 196 and 204 and y 146 and 154 before
            // the sign shifts below.
            hr = 4;
            switch (viewWindow[wNr].theViewType) {
                case viewDirection.FRONT_VIEW:
                    g.SetClip(new Rectangle(20, 20, viewWindow[wNr].Right - 20, viewWindow[wNr].Bottom - 20));
                    var totalHeight = viewWindow[wNr].Bounds.Height;
                    switch (objF[fNr].fType) {
                        case fixpointType.FIXPOINT:
                            hco = (int)(x0 + (scale * objF[fNr].bPt.x));
                            hds = totalHeight - (int)(y0 + (scale * objF[fNr].bPt.y));
                            vl = hco - hr;
                            vr = hco + hr;
                            vu = hds - hr;
                            vo = hds + hr;
                            // A positive x coordinate moves both left and right markers one pixel
                            // right. For x of zero or less they stay put.
                            if (objF[fNr].bPt.x > 0) {
                                vl = vl + 1;
                                vr = vr + 1;
                            }
                            // A positive y coordinate moves both marker rows one pixel up on
                            // screen. Example: vu 146 and vo 154 become 145 and 153.
                            if (objF[fNr].bPt.y > 0) {
                                vu = vu - 1;
                                vo = vo - 1;
                            }
                            markPoint(g, vl, vu);
                            markPoint(g, vl, vo);
                            markPoint(g, vr, vu);
                            markPoint(g, vr, vo);
                            break;
                    }
                    break;
                case viewDirection.SIDE_VIEW_LEFT:
                    g.SetClip(new Rectangle(20, 20, viewWindow[wNr].Right - 20, viewWindow[wNr].Bottom - 20));
                    var totalHeight1 = viewWindow[wNr].Bounds.Height;
                    switch (objF[fNr].fType) {
                        case fixpointType.FIXPOINT:
                            hco = (int)(z0 + (scale * objF[fNr].bPt.z));
                            hds = totalHeight1 - (int)(y0 + (scale * objF[fNr].bPt.y));
                            vl = hco - hr;
                            vr = hco + hr;
                            vu = hds - hr;
                            vo = hds + hr;
                            if (objF[fNr].bPt.z > 0) {
                                vl = vl + 1;
                                vr = vr + 1;
                            }
                            if (objF[fNr].bPt.y > 0) {
                                vu = vu - 1;
                                vo = vo - 1;
                            }
                            markPoint(g, vl, vu);
                            markPoint(g, vl, vo);
                            markPoint(g, vr, vu);
                            markPoint(g, vr, vo);
                            break;
                    }
                    break;
                case viewDirection.TOP_VIEW:
                    g.SetClip(new Rectangle(20, 20, viewWindow[wNr].Right - 20, viewWindow[wNr].Bottom - 20));
                    // The height is read again here but the top-view mapping below does not use
                    // it.
                    totalHeight = viewWindow[wNr].Bounds.Height;
                    switch (objF[fNr].fType) {
                        case fixpointType.FIXPOINT:
                            hco = (int)(x0 + (scale * objF[fNr].bPt.x));
                            hds = (int)(z0 + (scale * objF[fNr].bPt.z));
                            vl = hco - hr;
                            vr = hco + hr;
                            vu = hds - hr;
                            vo = hds + hr;
                            if (objF[fNr].bPt.x > 0) {
                                vl = vl + 1;
                                vr = vr + 1;
                            }
                            // In the top view a positive z moves the markers one pixel down,
                            // matching the unflipped z axis.
                            if (objF[fNr].bPt.z > 0) {
                                vu = vu + 1;
                                vo = vo + 1;
                            }
                            markPoint(g, vl, vu);
                            markPoint(g, vl, vo);
                            markPoint(g, vr, vu);
                            markPoint(g, vr, vo);
                            break;
                    }
                    break;
            }
            }
        }

        /// <summary>
        /// Marks the start point of link kNr in every view window with the same 4-pixel corner
        /// pattern used for fixpoints. The end point returned by Coord is computed but not drawn.
        /// The method returns without drawing anything while macroExecution is true.
        /// </summary>
        public static void MarkLinkByIndex(int kNr) {
            if (macroExecution == true) return;
            double scale;
            int tNr, vl, vr, vu, vo, hl, hr, hu, ho, hco, hds;
            long x0, y0, z0;
            bool isOK;
            ext3D lPtStart = new ext3D();
            ext3D lPtEnd = new ext3D();
            Link oLink;
            Graphics g;
            for (int wNr = 0; wNr <= lastViewWindow; wNr++) {
            g = viewWindow[wNr].CreateGraphics();
            x0 = viewWindow[wNr].theViewData.x0;
            y0 = viewWindow[wNr].theViewData.y0; 
            z0 = viewWindow[wNr].theViewData.z0;
            scale = viewWindow[wNr].theViewData.scale * ppi / inch;
            hr = 4;
            // Both points are reset and flagged inUse before every Coord call, so a window never
            // reuses coordinates left over from the previous pass.
            lPtStart.x = 0; 
            lPtStart.y = 0; 
            lPtStart.z = 0;
            lPtStart.inUse = true;
            lPtEnd.x = 0; 
            lPtEnd.y = 0; 
            lPtEnd.z = 0;
            lPtEnd.inUse = true;
            // Coord fills start and end through the ref arguments. When it returns false this
            // window is skipped and the loop moves on to the next one.
            isOK = objK[kNr].Coord(ref lPtStart, ref lPtEnd);
            if (!isOK) continue;
            switch (viewWindow[wNr].theViewType) {
                case viewDirection.FRONT_VIEW:
                    g.SetClip(new Rectangle(20, 20, viewWindow[wNr].Right - 20, viewWindow[wNr].Bottom - 20));
                    var totalHeight = viewWindow[wNr].Bounds.Height;
                    switch (objK[kNr].lType) {
                        // Only the link types listed here get markers. A link of any other lType
                        // draws nothing in this view.
                        case linkType.NORMAL: case linkType.BEND: case linkType.TORSION: case linkType.BEND_X: case linkType.BEND_Z: case linkType.BEND_X_DYDZ: case linkType.BEND_X_DZDY: case linkType.BEND_Y_DXDZ: case linkType.BEND_Y_DZDX: case linkType.BEND_Z_DXDY: case linkType.BEND_Z_DYDX:
                            // The same projection as for fixpoints, applied to the link's computed
                            // start point instead of a stored base point.
                            hco = (int)(x0 + (scale * lPtStart.x));
                            hds = totalHeight - (int)(y0 + (scale * lPtStart.y));
                            vl = hco - hr;
                            vr = hco + hr;
                            vu = hds - hr;
                            vo = hds + hr;
                            if (lPtStart.x > 0) {
                                vl = vl + 1;
                                vr = vr + 1;
                            }
                            if (lPtStart.y > 0) {
                                vu = vu - 1;
                                vo = vo - 1;
                            }
                            markPoint(g, vl, vu);
                            markPoint(g, vl, vo);
                            markPoint(g, vr, vu);
                            markPoint(g, vr, vo);
                            break;
                    }
                    break;
                case viewDirection.SIDE_VIEW_LEFT:
                    g.SetClip(new Rectangle(20, 20, viewWindow[wNr].Right - 20, viewWindow[wNr].Bottom - 20));
                    totalHeight = viewWindow[wNr].Bounds.Height;
                    switch (objK[kNr].lType) {
                        case linkType.NORMAL: case linkType.BEND: case linkType.TORSION: case linkType.BEND_X: case linkType.BEND_Z: case linkType.BEND_X_DYDZ: case linkType.BEND_X_DZDY: case linkType.BEND_Y_DXDZ: case linkType.BEND_Y_DZDX: case linkType.BEND_Z_DXDY: case linkType.BEND_Z_DYDX:
                            hco = (int)(z0 + (scale * lPtStart.z));
                            hds = totalHeight - (int)(y0 + (scale * lPtStart.y));
                            vl = hco - hr;
                            vr = hco + hr;
                            vu = hds - hr;
                            vo = hds + hr;
                            if (lPtStart.z > 0) {
                                vl = vl + 1;
                                vr = vr + 1;
                            }
                            if (lPtStart.y > 0) {
                                vu = vu - 1;
                                vo = vo - 1;
                            }
                            markPoint(g, vl, vu);
                            markPoint(g, vl, vo);
                            markPoint(g, vr, vu);
                            markPoint(g, vr, vo);
                            break;
                    }
                    break;
                case viewDirection.TOP_VIEW:
                    g.SetClip(new Rectangle(20, 20, viewWindow[wNr].Right - 20, viewWindow[wNr].Bottom - 20));
                    totalHeight = viewWindow[wNr].Bounds.Height;
                    switch (objK[kNr].lType) {
                        case linkType.NORMAL: case linkType.BEND: case linkType.TORSION: case linkType.BEND_X: case linkType.BEND_Z: case linkType.BEND_X_DYDZ: case linkType.BEND_X_DZDY: case linkType.BEND_Y_DXDZ: case linkType.BEND_Y_DZDX: case linkType.BEND_Z_DXDY: case linkType.BEND_Z_DYDX:
                            hco = (int)(x0 + (scale * lPtStart.x));
                            hds = (int)(z0 + (scale * lPtStart.z));
                            vl = hco - hr;
                            vr = hco + hr;
                            vu = hds - hr;
                            vo = hds + hr;
                            if (lPtStart.x > 0) {
                                vl = vl + 1;
                                vr = vr + 1;
                            }
                            // As with fixpoints, a positive z moves the top-view markers one pixel
                            // down.
                            if (lPtStart.z > 0) {
                                vu = vu + 1;
                                vo = vo + 1;
                            }
                            markPoint(g, vl, vu);
                            markPoint(g, vl, vo);
                            markPoint(g, vr, vu);
                            markPoint(g, vr, vo);
                            break;
                    }
                    break;
            }
            }
        }
        
        /// <summary>
        /// Paints one 3x3 magenta square centred on (x,y). Every marker drawn in this file goes
        /// through this helper.
        /// </summary>
        static void markPoint(Graphics g, int x, int y) {
            // An origin of x-1, y-1 with size 3 covers pixels x-1 to x+1, which centres the square
            // on the point.
            Rectangle rect = new Rectangle(x - 1, y - 1, 3, 3);
            SolidBrush brush = new SolidBrush(Color.Magenta);
            g.FillRectangle(brush, rect);
        }

        /// <summary>
        /// Handles one mouse event of a drag in view viewNr. status 1, 2 and 3 are treated as
        /// press, move and release. startMouse is the press position, oldMouse the previous
        /// position and mouse the current one. Several independent blocks check zeiger[0] and act
        /// on dampers, actuators, the SPH object or selected microbes. The method returns true on
        /// every path, so the bIsOK values gathered along the way never reach the caller.
        /// </summary>
        public static bool doTranslate(int viewNr, Point startMouse, Point oldMouse, Point mouse, int status) {
            bool bIsOK;
            // This assignment only happens on release. On other statuses bIsOK is assigned later,
            // if at all.
            if (status == 3) bIsOK = true;

            int gNr, oNr, iNr, gr1, gr2;
            double xdist, ydist;
            ext3D oldCoord, newCoord;
            // On press with a group pointer and at least one selected group, every microbe whose
            // objGroupNr equals a selected group's grpNr becomes selected. This checks every
            // microbe against every group property, both counted from index 1.
            if ((zeiger[0].objType == (int)objectType.MICROBE_GROUP) && (CountSelectedGroupProp() > 0) && (status == 1)) {
               for (iNr = 1; iNr <= lastMicrobe; iNr++) for (gNr = 1; gNr <= lastGroupProperty; gNr++) {
                  if ((groupProp[gNr].selected == true) && (objM[iNr].objGroupNr == groupProp[gNr].grpNr)) objM[iNr].selected = true;
               }
               hasMoved = false;
            }
            
            // A damper origin drags the microbe the damper is attached to. bObj from dampPtr gives
            // that microbe's index, and an index of 0 or less leaves everything unchanged.
            if ((zeiger[0].objNr > 0) && (zeiger[0].objType == defines.DAMP_ORIG) && (CountSelectedDampers() > 0)) {
               iNr = zeiger[0].objNr;
               oNr = dampPtr[iNr].bObj;
               if (oNr > 0) {
               if (status == 1) hasMoved = false;
               else if (status == 2) {
                  // The window is repainted before each drag step so the step can draw over a
                  // fresh view.
                  viewWindow[viewNr].Refresh();
                  bIsOK = objM[oNr].Translate(viewNr, startMouse, oldMouse, mouse, status);
               }
               else if (status == 3) {
                  // On release the base point is read before and after the final Translate, and
                  // those two readings form the undo entry for the move.
                  oldCoord = objM[oNr].bPt;
                  objM[oNr].Translate(viewNr, startMouse, oldMouse, mouse, status);
                  newCoord = objM[oNr].bPt;
                  Undo.NewEventLine(event_ID.EVT_OBJECT_MOVE, objectClass.OBJECT, oNr, oNr, oldCoord, newCoord, objM[selectedObj].RT, objM[selectedObj].RT,
                                    0, 0, 0, 0, 0, undo_Method.EVENT_RECORD);
                  // After committing, every view window is repainted, not only the one being
                  // dragged in.
                  for (int wNr = 0; wNr <= lastViewWindow; wNr++) viewWindow[wNr].Refresh();
               }
               }
            }

            // Same handling as the damper block, but the pointer is looked up in actrPtr to find
            // the carrying microbe.
            if ((zeiger[0].objNr > 0) && (zeiger[0].objType == defines.ACTR_ORIG) && (CountSelectedActuators() > 0)) {
               iNr = zeiger[0].objNr;
               oNr = actrPtr[iNr].bObj;
               if (oNr > 0) {
               if (status == 1) hasMoved = false;
               else if (status == 2) {
                  viewWindow[viewNr].Refresh();
                  bIsOK = objM[oNr].Translate(viewNr, startMouse, oldMouse, mouse, status);
               }
               else if (status == 3) {
                  oldCoord = objM[oNr].bPt;
                  objM[oNr].Translate(viewNr, startMouse, oldMouse, mouse, status);
                  newCoord = objM[oNr].bPt;
                  Undo.NewEventLine(event_ID.EVT_OBJECT_MOVE, objectClass.OBJECT, oNr, oNr, oldCoord, newCoord, objM[selectedObj].RT, objM[selectedObj].RT,
                                    0, 0, 0, 0, 0, undo_Method.EVENT_RECORD);
                  for (int wNr = 0; wNr <= lastViewWindow; wNr++) viewWindow[wNr].Refresh();
               }
               }
            }
                     
            // This guard also encloses the microbe-dragging block below. Nothing below runs when
            // zeiger[0].objNr is zero or less.
            if (zeiger[0].objNr > 0) {
               if (zeiger[0].objClass == defines.OBJECT && zeiger[0].objType == (int)objectType.MICROBE_SPH) {
               if (status == 1) hasMoved = false;
               else if (status == 2) {
                  viewWindow[viewNr].Refresh();
                  // The SPH drag always acts on entry 0 of objSPH, whichever SPH object was
                  // picked.
                  bIsOK = objSPH[0].Translate(viewNr, startMouse, oldMouse, mouse, status);
               }
               else if (status == 3 && hasMoved) {
                  bIsOK = objSPH[0].Translate(viewNr, startMouse, oldMouse, mouse, status);
                  UpdateAllViews();
               }
            }
            
            
            // Runs when the picked item is an object origin or group and at least one microbe is
            // selected. The nk value of selectedObj chooses between a free move and the
            // linked-chain handling in the else branch.
            if (zeiger[0].objClass == defines.OBJECT && 
                (zeiger[0].objType == defines.M_ORIG || zeiger[0].objType == (int)objectType.MICROBE_GROUP) && 
                CountSelectedMicrobes() > 0) {
                if (objM[selectedObj].nk <= 0) {
                    if (status == 1) hasMoved = false;
                    else if (status == 2) {
                        viewWindow[viewNr].Refresh();
                        bIsOK = objM[selectedObj].Translate(viewNr, startMouse, oldMouse, mouse, status);
                    } else if (status == 3) {
                        // The release position is converted into a target coordinate. If that
                        // succeeds, every selected object is moved with mode 3218 and the
                        // coordinate. Otherwise each one falls back to its own mouse-based
                        // Translate.
                        bIsOK = objM[selectedObj].Assembly_FindCoord(viewNr, startMouse, mouse, out ext3D coord);
                        oldCoord = newCoord = objM[selectedObj].bPt;
                        var selFlag = false;
                        // Only the first selected object, the one with the lowest index, supplies
                        // the old and new coordinates for the undo entry. After a drag selectedObj
                        // is moved to that object, so the recorded move follows it and not the
                        // originally clicked object; a click that moved nothing keeps it.
                        for (gNr = 1; gNr <= lastMicrobe; gNr++) {
                            if (objM[gNr].selected) {
                                if (!selFlag) {
                                    if (hasMoved) selectedObj = gNr;
                                    oldCoord = objM[selectedObj].bPt;
                                }
                                // The beep sounds once for every selected object moved through the
                                // found coordinate.
                                if (bIsOK) {
                                    objM[gNr].translate(3218, coord);
                                    Beep();
                                } else objM[gNr].Translate(viewNr, startMouse, oldMouse, mouse, status);
                                if (!selFlag) {
                                    newCoord = objM[selectedObj].bPt;
                                    selFlag = true;
                                }
                            }
                        }
                        // An undo entry is written only if something moved. One selected object
                        // produces a single record and several produce a multi record. A count of
                        // zero writes nothing.
                        if (hasMoved) {
                            var numberOfSel = objM[0].countNumberOfSelected();
                            if (numberOfSel == 1) {
                                Undo.NewEventLine(event_ID.EVT_OBJECT_MOVE, objectClass.OBJECT, selectedObj, selectedObj, oldCoord, newCoord,
                                    objM[selectedObj].RT, objM[selectedObj].RT, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD);
                            } else if (numberOfSel > 1) {
                                Undo.NewEventLine(event_ID.EVT_OBJECT_MOVE, objectClass.OBJECT, selectedObj, selectedObj, oldCoord, newCoord,
                                    objM[selectedObj].RT, objM[selectedObj].RT, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD_MULTI);
                            }
                        }
                        for (gNr = 0; gNr <= lastViewWindow; gNr++) viewWindow[gNr].Refresh();
                    }
                } else {
                //  linked objects
                    var hasFixPt = false;
                    var hasFixObj = false;
                    // The fixpoint and fixed-object chain checks run on press and once the pointer
                    // has moved more than 2 pixels on either axis. A plain click never raises the
                    // fixpoint warning and never starts a rotation.
                    if (status == 1 || Math.Abs(startMouse.X - mouse.X) > 2 || Math.Abs(startMouse.Y - mouse.Y) > 2) {
                        // The fixed-object check runs only when no fixpoint is found. For a status
                        // 2 or 3 event within 2 pixels of the press, both flags stay false and the
                        // event takes the free-move branch.
                        hasFixPt = objM[selectedObj].hasFixPtInLinkChain();
                        if (!hasFixPt) hasFixObj = objM[selectedObj].hasFixObjInLinkChain();
                    }
                    // This branch moves a linked chain that has no fixpoint and no fixed object
                    // anywhere along it.
                    if (!hasFixPt && !hasFixObj) {
                        if (status == 1) hasMoved = false;
                        if (status == 2) {
                            if (!hasMoved) {
                                // The chain is selected once, on the first move step past 2 pixels
                                // on either axis. Setting hasMoved stops it from being selected
                                // again on later steps of the same drag.
                                if (Math.Abs(startMouse.X - mouse.X) > 2 || Math.Abs(startMouse.Y - mouse.Y) > 2) {
                                    bIsOK = selectObjectChain(selectedObj);
                                    hasMoved = true;
                                }
                            }
                            viewWindow[viewNr].Refresh();
                            // The step is applied to selectedObj through the mouse positions. The
                            // other selected chain members are moved only on release.
                            bIsOK = objM[selectedObj].Translate(viewNr, startMouse, oldMouse, mouse, status);
                        } else if (status == 3) {
                            // The old coordinate is taken before the release moves anything, and
                            // the new one is read straight from bPt when the undo entry is
                            // written.
                            oldCoord = objM[selectedObj].bPt;
                            // Without movement a release neither moves the chain nor writes undo.
                            // It only repaints the views and clears hasMoved.
                            if (hasMoved) {
                                bIsOK = objM[selectedObj].Assembly_FindCoord(viewNr, startMouse, mouse, out ext3D coord);
                                for (gNr = 1; gNr <= lastMicrobe; gNr++) if (objM[gNr].selected) {
                                    if (bIsOK) {
                                        objM[gNr].translate(3218, coord);
                                        Beep();
                                    } else objM[gNr].Translate(viewNr, startMouse, oldMouse, mouse, status);
                                }
                            }
                            if (hasMoved) {
                                var numberOfSel = objM[0].countNumberOfSelected();
                                if (numberOfSel == 1) {
                                    Undo.NewEventLine(event_ID.EVT_OBJECT_MOVE, objectClass.OBJECT, selectedObj, selectedObj, oldCoord, objM[selectedObj].bPt,
                                        objM[selectedObj].RT, objM[selectedObj].RT, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD);
                                } else if (numberOfSel > 1) {
                                    Undo.NewEventLine(event_ID.EVT_OBJECT_MOVE, objectClass.OBJECT, selectedObj, selectedObj, oldCoord, objM[selectedObj].bPt,
                                        objM[selectedObj].RT, objM[selectedObj].RT, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD_MULTI);
                                }
                            }
                            for (gNr = 0; gNr <= lastViewWindow; gNr++) viewWindow[gNr].Refresh();
                            // hasMoved is cleared so the next drag starts fresh, even if no press
                            // event arrives first.
                            hasMoved = false;
                        }
                    } else if (hasFixPt) {
                        // The warning needs the summed X and Y distance from the press to exceed
                        // 3. Example: a move of 3 pixels in X and 0 in Y passes the earlier
                        // 2-pixel check but sums to exactly 3, so no warning appears. A move of 3
                        // in X and 1 in Y sums to 4 and does trigger it.
                        if (status == 2 &&
                            (Math.Abs(startMouse.X - mouse.X) + Math.Abs(startMouse.Y - mouse.Y)) > 3) {
                            Beep();
                            MessageBox.Show("you are trying to move an object in a linked chain of objects attached to a fixpoint", "Stop");
                            // Deselecting everything after the warning means later move events of
                            // this drag no longer find selected microbes.
                            DeselectAll();
                            for (gNr = 0; gNr <= lastViewWindow; gNr++) viewWindow[gNr].Refresh();
                        }
                    } else if (hasFixObj) {
                        // A chain attached to a fixed object is rotated about a pivot instead of
                        // translated. The view origin and scale are needed to project that pivot
                        // onto the screen.
                        double x0 = viewWindow[viewNr].theViewData.x0;
                        double y0 = viewWindow[viewNr].theViewData.y0; 
                        double z0 = viewWindow[viewNr].theViewData.z0;
                        double scale = viewWindow[viewNr].theViewData.scale * ppi / inch;
                        if (status == 1) {
                            // rotPt, rotMouse, startAng, sumAng, actualAng and rotAng are not
                            // declared in this method. Values set on press therefore carry over
                            // into the later move calls.
                            bIsOK = objM[selectedObj].getRotPt_FixObjInLinkChain(out rotPt);
                            // Only side and front views project the pivot. In the top view
                            // rotMouse keeps whatever value it held before.
                            switch (viewWindow[viewNr].theViewType) {
                                case viewDirection.SIDE_VIEW_LEFT:
                                    var totalHeight1 = viewWindow[viewNr].Bounds.Height;
                                    rotMouse.X = (int) (z0 + (scale * rotPt.z));
                                    rotMouse.Y = (int) (totalHeight1 - (y0 + (scale * rotPt.y)));
                                    break;
                                case viewDirection.FRONT_VIEW:
                                    var totalHeight = viewWindow[viewNr].Bounds.Height;
                                    rotMouse.X = (int) (x0 + (scale * rotPt.x));
                                    rotMouse.Y = (int) (totalHeight - (y0 + (scale * rotPt.y)));
                                    break;
                            }
                            // The angle is negated because screen Y grows downward, which makes
                            // counter-clockwise on screen positive. sumAng tracks how far the
                            // chain has been turned so far.
                            startAng = -Math.Atan2(startMouse.Y - rotMouse.Y, startMouse.X - rotMouse.X);
                            sumAng = startAng;
                        }
                        if (status == 2) {
                            // The chain is turned in steps of 0.01 radians until sumAng reaches
                            // the pointer's current angle about the pivot. Only side and front
                            // views rotate.
                            switch (viewWindow[viewNr].theViewType) {
                                case viewDirection.SIDE_VIEW_LEFT:
                                    actualAng =  -Math.Atan2(mouse.Y - rotMouse.Y, mouse.X - rotMouse.X);
                                    // Example: sumAng 0.300 and actualAng 0.345. The first loop
                                    // steps up five times to 0.350, then the second loop steps
                                    // back once to 0.340. The chain ends within 0.01 below the
                                    // target.
                                    while (sumAng < actualAng) {
                                        rotAng.x =  0.01;
                                        rotAng.y =  0;
                                        rotAng.z =  0;
                                        rotAng.inUse = true;
                                        bIsOK = rotateLinkedChain(rotPt, rotAng);
                                        sumAng += rotAng.x;
                                    }
                                    while (sumAng > actualAng) {
                                        rotAng.x =  -0.01;
                                        rotAng.y =  0;
                                        rotAng.z =  0;
                                        rotAng.inUse = true;
                                        bIsOK = rotateLinkedChain(rotPt, rotAng);
                                        sumAng += rotAng.x;
                                    }
                                    break;
                                case viewDirection.FRONT_VIEW:
                                    // The front view mirrors the horizontal difference and turns
                                    // about z instead of x. The step size and the
                                    // overshoot-and-back behaviour are the same.
                                    actualAng =  -Math.Atan2(mouse.Y - rotMouse.Y, -(mouse.X - rotMouse.X));
                                    while (sumAng < actualAng) {
                                        rotAng.x =  0;
                                        rotAng.y =  0;
                                        rotAng.z =  0.01;
                                        rotAng.inUse = true;
                                        bIsOK = rotateLinkedChain(rotPt, rotAng);
                                        sumAng += rotAng.z;
                                    }
                                    while (sumAng > actualAng) {
                                        rotAng.x =  0;
                                        rotAng.y =  0;
                                        rotAng.z =  -0.01;
                                        rotAng.inUse = true;
                                        bIsOK = rotateLinkedChain(rotPt, rotAng);
                                        sumAng += rotAng.z;
                                    }
                                    break;
                            }
                            // All views are redrawn after each rotation step so every projection
                            // shows the turned chain.
                            UpdateAllViews();
                        }
                    }
                }
            }

            }
            // Every path ends here, so callers always receive true.
            return true;
        }

        /// <summary>
        /// Changes the base point of every SPH entry from index 1 to lastMicrobeSPH whose
        /// objGroupNr equals gNr. Entry 0 is never touched. The method returns true even when no
        /// entry matches.
        /// </summary>
        public static bool moveParticleGroup(int gNr, int mode, ext3D vec) {
            switch (mode){
                // Mode 3002 places each matching entry exactly at vec, so all members end up at
                // the same point.
                case 3002: 
                    for (var iNr = 1; iNr <= lastMicrobeSPH; iNr++) {
                        if (objSPH[iNr].objGroupNr == gNr) {
                            objSPH[iNr].bPt.x = vec.x;   objSPH[iNr].bPt.y = vec.y;   objSPH[iNr].bPt.z = vec.z;
                        }
                    }
                    break;
                // Mode 3218 shifts each matching entry by vec and keeps the members' spacing.
                // Example: base points (1,0,0) and (2,0,0) with vec (0,5,0) become (1,5,0) and
                // (2,5,0).
                case 3218: 
                    for (var iNr = 1; iNr <= lastMicrobeSPH; iNr++) {
                        if (objSPH[iNr].objGroupNr == gNr) {
                            objSPH[iNr].bPt.x += vec.x;   objSPH[iNr].bPt.y += vec.y;   objSPH[iNr].bPt.z += vec.z;
                        }
                    }
                    break;
                // Any other mode only shows a message box and moves nothing, yet the method still
                // returns true.
                default:
                    MessageBox.Show("unimplemented case in function moveParticleGroup()");
                    break;
            }
            return true;
        }

        /// <summary>
        /// Same two modes as the particle version, applied to the microbes in objM from index 1 to
        /// lastMicrobe that have objGroupNr equal to gNr.
        /// </summary>
        public static bool moveObjectGroup(int gNr, int mode, ext3D vec) {
            switch (mode){
                case 3002: 
                    for (var iNr = 1; iNr <= lastMicrobe; iNr++) {
                        if (objM[iNr].objGroupNr == gNr) {
                            objM[iNr].bPt.x = vec.x;   objM[iNr].bPt.y = vec.y;   objM[iNr].bPt.z = vec.z;
                        }
                    }
                    break;
                case 3218: 
                    for (var iNr = 1; iNr <= lastMicrobe; iNr++) {
                        if (objM[iNr].objGroupNr == gNr) {
                            objM[iNr].bPt.x += vec.x;   objM[iNr].bPt.y += vec.y;   objM[iNr].bPt.z += vec.z;
                        }
                    }
                    break;
                default:
                    MessageBox.Show("unimplemented case in function moveObjectGroup()");
                    break;
            }
            return true;
        }

        /// <summary>
        /// The body matches entries on objGroupNr exactly as moveParticleGroup does, so both
        /// methods move the same entries for the same gNr and mode.
        /// </summary>
        public static bool moveParticleSuperGroup(int gNr, int mode, ext3D vec) {
            switch (mode){
                case 3002: 
                    for (var iNr = 1; iNr <= lastMicrobeSPH; iNr++) {
                        if (objSPH[iNr].objGroupNr == gNr) {
                            objSPH[iNr].bPt.x = vec.x;   objSPH[iNr].bPt.y = vec.y;   objSPH[iNr].bPt.z = vec.z;
                        }
                    }
                    break;
                case 3218: 
                    for (var iNr = 1; iNr <= lastMicrobeSPH; iNr++) {
                        if (objSPH[iNr].objGroupNr == gNr) {
                            objSPH[iNr].bPt.x += vec.x;   objSPH[iNr].bPt.y += vec.y;   objSPH[iNr].bPt.z += vec.z;
                        }
                    }
                    break;
                default:
                    MessageBox.Show("unimplemented case in function moveParticleSuperGroup()");
                    break;
            }
            return true;
        }
    }
}
