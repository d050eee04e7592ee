/*
 * Stretches the selected primitive with the mouse in one of three orthographic views: front, left
 * side or top. doStretch checks the selection, packs the view and mouse state into a
 * StretchContext and dispatches on the primitive type. Each Stretch method is driven by a status
 * code. Status 1 computes handle vectors and marks them active. Status 2 tests whether the mouse
 * offset from the press lands on a handle tip, then records stretchDir and clears dirVecActive.
 * Status 3 turns the mouse delta into a world drag, snaps the size change and calls stretchObj.
 * The steps share the static dirVecR/X/Y/Z, dirVecVertex, dirVecActive, stretchDir and hasMoved,
 * and status 3 does nothing until a handle has been picked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar {
    public partial class Model : Form {

        /// <summary>
        /// Length in screen pixels of a drawn handle; IsOnHandle expects the handle tip at this
        /// distance from the press point.
        /// </summary>
        private const double HandleLength = 30d;
        /// <summary>
        /// Pixel tolerance on each screen axis when testing whether the mouse is on a handle tip.
        /// </summary>
        private const double HandleTolerance = 6d;
        /// <summary>
        /// Each component of a unit vector at 45 degrees, used for the diagonal and radial handles.
        /// </summary>
        private static readonly double Diagonal = 1d / Math.Sqrt(2d);

        /// <summary>
        ///   Input of one stretch step: the view, the grabbed object and vertex, the mouse positions and the snap grid.
        /// </summary>
        private sealed class StretchContext {
            /// <summary>
            /// Index into viewWindow; selects the view data and the window to refresh.
            /// </summary>
            public int ViewNr;
            public viewDirection View;
            public int ObjNr;
            public int Vertex;
            public Point StartMouse;
            public Point Mouse;
            /// <summary>
            /// Pixels per world unit, so a world length times Scale gives screen pixels and a pixel
            /// delta divided by it gives world units.
            /// </summary>
            public double Scale;
            /// <summary>
            /// SnapFactor and SnapStep are reciprocals; with snapping off both are 1, so sizes
            /// still round to whole units.
            /// </summary>
            public double SnapFactor;
            public double SnapStep;

            /// <summary>
            /// DeltaX and DeltaY are the pixel offset from the press point, used both for handle
            /// picking and for the drag.
            /// </summary>
            public int DeltaX {
                get { return Mouse.X - StartMouse.X; }
            }

            public int DeltaY {
                get { return Mouse.Y - StartMouse.Y; }
            }

            /// <summary>
            /// Rounds the resulting total size (length + size) to a multiple of SnapStep and
            /// returns it as a change from size; e.g. step 0.5, size 3, length 1.3 gives
            /// 0.5*round(8.6) - 3 = 1.5.
            /// </summary>
            public double Snap(double length, double size) {
                return SnapStep * Math.Round(SnapFactor * (length + size)) - size;
            }
        }

        public static bool doStretch(int viewNr, Point startMouse, Point oldMouse, Point mouse, int status) {
            // Converts the view's zoom into pixels per world unit.
            double scale = viewWindow[viewNr].theViewData.scale * ppi / inch;
            double snapFactor = 1d;
            double snapStep = 1d;
            // Snapping rounds to a tenth of the snap distance; e.g. distance 5 gives factor 2 and
            // step 0.5.
            if (modelParam.snapGrid && Pref_Drawing_SnapOnDistance > 0d) {
                snapFactor = 10d / Pref_Drawing_SnapOnDistance;
                snapStep = 1d / snapFactor;
            }
            // Only an object pointer to an M_ORIG object with at least one selected microbe can be
            // stretched; anything else is ignored.
            if (!(zeiger[0].objNr > 0 && zeiger[0].objClass == defines.OBJECT && zeiger[0].objType == defines.M_ORIG && CountSelectedMicrobes() > 0)) {
                return true;
            }
            // A selected object with a positive nk count refuses the stretch with a beep.
            if (objM[selectedObj].nk > 0) {
                Beep();
                return true;
            }

            StretchContext ctx = new StretchContext();
            ctx.ViewNr = viewNr;
            ctx.View = viewWindow[viewNr].theViewType;
            ctx.ObjNr = zeiger[0].objNr;
            ctx.Vertex = zeiger[0].ptNr;
            ctx.StartMouse = startMouse;
            ctx.Mouse = mouse;
            ctx.Scale = scale;
            ctx.SnapFactor = snapFactor;
            ctx.SnapStep = snapStep;

            // Tubes and tube segments switch to their inner wall when the grabbed vertex is above
            // 8. Primitive types not listed are left unchanged, and the method always returns
            // true.
            switch (objM[ctx.ObjNr].primType) {
            case primitiveType.SPHERE:
                StretchSphere(ctx, status);
                break;
            case primitiveType.CUBOID:
                StretchCuboid(ctx, status);
                break;
            case primitiveType.CYLINDER:
                StretchRound(ctx, status, false);
                break;
            case primitiveType.CONE:
                StretchCone(ctx, status);
                break;
            case primitiveType.TUBE:
            case primitiveType.TUBE_SEGMENT:
                StretchRound(ctx, status, ctx.Vertex > 8);
                break;
            case primitiveType.TORUS:
            case primitiveType.TORUS_SEGMENT:
            case primitiveType.TORUS_SEGMENT_2:
                StretchTorus(ctx, status);
                break;
            }
            return true;
        }

        private static void StretchSphere(StretchContext ctx, int status) {
            // Status 1 and 2 both rebuild the single radial handle for the grabbed corner; other
            // handles are hidden.
            if (status == 1 || status == 2) {
                hasMoved = false;
                ext3D handle;
                if (GetSphereHandle(ctx.View, ctx.Vertex, out handle)) {
                    dirVecX.inUse = false;
                    dirVecY.inUse = false;
                    dirVecZ.inUse = false;
                    SetHandle(ref dirVecR, handle);
                    dirVecVertex = ctx.Vertex;
                }
            }
            if (status == 1) {
                BeginStretch(ctx);
                return;
            }
            if (status == 2) {
                if (dirVecActive) {
                    if (IsOnHandle(ctx, dirVecR)) {
                        SelectHandle(ctx, 0);
                    }
                } else {
                    viewWindow[ctx.ViewNr].Refresh();
                }
                return;
            }
            // The drag is applied only after status 2 has picked the handle and cleared
            // dirVecActive.
            if (status != 3 || dirVecActive) {
                return;
            }

            // Works out the sphere's screen bounding box so the drag can be measured from the
            // sphere's centre instead of from the press point.
            long originX = viewWindow[ctx.ViewNr].theViewData.x0;
            long originY = viewWindow[ctx.ViewNr].theViewData.y0;
            long originZ = viewWindow[ctx.ViewNr].theViewData.z0;
            double scale = ctx.Scale;
            float radius = (float)objM[ctx.ObjNr].objSize;
            int left;
            int top;
            switch (ctx.View) {
            case viewDirection.FRONT_VIEW:
                left = (int)(originX + scale * (objM[ctx.ObjNr].bPt.x - radius));
                // Screen Y grows downward, so the view's Y is flipped against the window height.
                // The top view maps Z straight to screen Y and uses the +radius edge instead.
                top = (int)(viewWindow[ctx.ViewNr].Bounds.Height - (originY + scale * (objM[ctx.ObjNr].bPt.y - radius)));
                break;
            case viewDirection.SIDE_VIEW_LEFT:
                left = (int)(originZ + scale * (objM[ctx.ObjNr].bPt.z - radius));
                top = (int)(viewWindow[ctx.ViewNr].Bounds.Height - (originY + scale * (objM[ctx.ObjNr].bPt.y - radius)));
                break;
            case viewDirection.TOP_VIEW:
                left = (int)(originX + scale * (objM[ctx.ObjNr].bPt.x - radius));
                top = (int)(originZ + scale * (objM[ctx.ObjNr].bPt.z + radius));
                break;
            default:
                return;
            }
            // Both top values are the box's lower screen edge, so subtracting half the size moves
            // up to the centre.
            int size = (int)(2d * scale * radius);
            int centerX = (int)(left + 0.5 * size);
            int centerY = (int)(top - 0.5 * size);
            double dragX = (ctx.Mouse.X - centerX) / scale;
            // Screen Y grows downward, so dragY is flipped to point up like the world axis.
            double dragY = -(ctx.Mouse.Y - centerY) / scale;

            double diameter = scale * objM[ctx.ObjNr].primData.size.x;
            float reach = 2f * (float)(scale * Math.Sqrt(dragX * dragX + dragY * dragY));
            // The diameter terms cancel, leaving half of reach over scale, which is the world
            // distance from centre to mouse. For example, scale 2 with the mouse 30 px right of
            // and 40 px above the centre gives 15, 20 and a new size of 25.
            float newSize = (float)((0.5 * diameter + 0.5 * (reach - diameter)) / scale);
            // Snaps the new size directly to a grid multiple, with no offset by the old size.
            newSize = (float)(ctx.SnapStep * Math.Round(ctx.SnapFactor * newSize));
            objM[ctx.ObjNr].stretchObj(0, 0, newSize);
        }

        private static void StretchCuboid(StretchContext ctx, int status) {
            // The show flags stay true at status 3, where they are not read; they matter only for
            // picking at status 2.
            bool showX = true;
            bool showY = true;
            bool showZ = true;
            if (status == 1 || status == 2) {
                hasMoved = false;
                ext3D axisX, axisY, axisZ, diagonal;
                // Up to three axis handles point away from the grabbed corner. The axis seen most
                // end-on gets no handle.
                if (GetAxisHandles(ctx, ctx.Vertex, out axisX, out axisY, out axisZ, out diagonal, out showX, out showY, out showZ)) {
                    ClearHandles();
                    if (showX) {
                        SetHandle(ref dirVecX, axisX);
                    }
                    if (showY) {
                        SetHandle(ref dirVecY, axisY);
                    }
                    if (showZ) {
                        SetHandle(ref dirVecZ, axisZ);
                    }
                    dirVecVertex = ctx.Vertex;
                }
            }
            if (status == 1) {
                BeginStretch(ctx);
                return;
            }
            // If the mouse hits more than one handle tip, the later check wins, because each match
            // overwrites stretchDir.
            if (status == 2) {
                if (dirVecActive) {
                    if (showX && IsOnHandle(ctx, dirVecX)) {
                        SelectHandle(ctx, 1);
                    }
                    if (showY && IsOnHandle(ctx, dirVecY)) {
                        SelectHandle(ctx, 2);
                    }
                    if (showZ && IsOnHandle(ctx, dirVecZ)) {
                        SelectHandle(ctx, 3);
                    }
                } else {
                    viewWindow[ctx.ViewNr].Refresh();
                }
                return;
            }
            if (status != 3 || dirVecActive) {
                return;
            }
            ext3D drag;
            if (!GetDragVector(ctx, out drag)) {
                return;
            }
            double amount;
            // The change along the picked axis is snapped against the cuboid's current extent on
            // that axis.
            if (GetAxisStretch(ctx, drag, objM[ctx.ObjNr].primData.size.z, out amount)) {
                objM[ctx.ObjNr].stretchObj(stretchDir, dirVecVertex, amount);
            }
        }

        /// <summary>
        ///   Cylinders and tubes; the inner wall of a tube uses the vertices 9 to 16.
        /// </summary>
        private static void StretchRound(StretchContext ctx, int status, bool inner) {
            // Shifting by 8 maps inner-wall vertices 9 to 16 onto corners 1 to 8, so the same
            // corner tables serve both walls.
            int cornerShift = inner ? 8 : 0;
            if (status == 1 || status == 2) {
                bool showX, showY;
                // dirVecVertex keeps the unshifted vertex, so status 3 subtracts cornerShift again
                // before looking up the corner.
                PrepareRoundHandles(ctx, ctx.Vertex - cornerShift, out showX, out showY);
            }
            if (status == 1) {
                BeginStretch(ctx);
                return;
            }
            if (status == 2) {
                PickRoundHandle(ctx);
                return;
            }
            if (status != 3 || dirVecActive) {
                return;
            }
            double radius = inner ? objM[ctx.ObjNr].primData.radius2 : objM[ctx.ObjNr].primData.radius;
            ext3D drag;
            if (!GetDragVector(ctx, out drag)) {
                return;
            }
            // A radial drag becomes a scale factor measured from the grabbed rim point and passed
            // as the amount with direction and vertex 0. An axial drag becomes a snapped length
            // change.
            if (stretchDir == orthoDir.ORTHO_RADIUS) {
                float factor = GetRadialScale(ctx, drag, CornerOffset(dirVecVertex - cornerShift, radius), radius);
                ApplyStretch(ctx, inner, 0, 0, factor);
                return;
            }
            double amount;
            if (GetAxisStretch(ctx, drag, objM[ctx.ObjNr].primData.size.z, out amount)) {
                ApplyStretch(ctx, inner, stretchDir, dirVecVertex, amount);
            }
        }

        private static void StretchCone(StretchContext ctx, int status) {
            if (status == 1 || status == 2) {
                bool showX, showY;
                // A cone whose radius2 end is at most zero has no rim to pull there. When the
                // radial handle would appear on corners 1 to 4, handles are dropped and status is
                // forced to 0, so neither BeginStretch nor handle picking runs.
                if (PrepareRoundHandles(ctx, ctx.Vertex, out showX, out showY)
                    && objM[ctx.ObjNr].primData.radius2 <= 0d && showX && showY && dirVecVertex <= 4) {
                    dirVecR.inUse = false;
                    dirVecVertex = 0;
                    dirVecActive = false;
                    status = 0;
                    stretchDir = orthoDir.ORTHO_RADIUS;
                }
            }
            if (status == 1) {
                BeginStretch(ctx);
                return;
            }
            if (status == 2) {
                PickRoundHandle(ctx);
                return;
            }
            if (status != 3 || dirVecActive) {
                return;
            }
            // Guards the drag step as well: a radial stretch of the zero-radius end beeps and
            // discards the handle.
            if (objM[ctx.ObjNr].primData.radius2 <= 0d && stretchDir == orthoDir.ORTHO_RADIUS && dirVecVertex <= 4) {
                dirVecR.inUse = false;
                dirVecVertex = 0;
                Beep();
                return;
            }
            ext3D drag;
            if (!GetDragVector(ctx, out drag)) {
                return;
            }
            if (stretchDir == orthoDir.ORTHO_RADIUS) {
                // Vertices 1 to 4 belong to the radius2 end of the cone and vertices 5 to 8 to the
                // radius end.
                double radius = dirVecVertex <= 4 ? objM[ctx.ObjNr].primData.radius2 : objM[ctx.ObjNr].primData.radius;
                float factor = GetRadialScale(ctx, drag, CornerOffset(dirVecVertex, radius), radius);
                objM[ctx.ObjNr].stretchObj(0, 0, factor);
                return;
            }
            // The cone's height comes from its base and top points rather than from size.z.
            double height = objM[ctx.ObjNr].primData.topPt.z - objM[ctx.ObjNr].primData.basisPt.z;
            double amount;
            if (GetAxisStretch(ctx, drag, height, out amount)) {
                objM[ctx.ObjNr].stretchObj(stretchDir, dirVecVertex, amount);
            }
        }

        private static void StretchTorus(StretchContext ctx, int status) {
            if (status == 1 || status == 2) {
                hasMoved = false;
                PrepareTorusHandles(ctx);
            }
            if (status == 1) {
                BeginStretch(ctx);
                return;
            }
            if (status == 2) {
                PickRoundHandle(ctx);
                return;
            }
            if (status != 3 || dirVecActive) {
                return;
            }
            ext3D drag;
            if (!GetDragVector(ctx, out drag)) {
                return;
            }
            if (stretchDir == orthoDir.ORTHO_RADIUS) {
                float factor;
                // Vertices 1 to 4 scale the radius from the grabbed rim point. Vertices 5 to 8
                // instead use the planar length of the drag itself against radius2.
                if (dirVecVertex <= 4) {
                    double radius = objM[ctx.ObjNr].primData.radius;
                    factor = GetRadialScale(ctx, drag, CornerOffset(dirVecVertex, radius), radius);
                } else {
                    double distance = Math.Sqrt(PlanarLengthSquared(ctx.View, drag));
                    factor = ScaleFromDistance(ctx, distance, objM[ctx.ObjNr].primData.radius2);
                }
                objM[ctx.ObjNr].stretchObj(0, 0, factor);
                return;
            }
            double amount;
            if (GetAxisStretch(ctx, drag, objM[ctx.ObjNr].primData.size.z, out amount)) {
                objM[ctx.ObjNr].stretchObj(stretchDir, dirVecVertex, amount);
            }
        }

        /// <summary>
        /// Saves the object's base point in the view and marks the handles as shown and waiting to
        /// be picked.
        /// </summary>
        private static void BeginStretch(StretchContext ctx) {
            hasMoved = false;
            viewWindow[ctx.ViewNr].stretchObj_bPt = objM[ctx.ObjNr].bPt;
            dirVecActive = true;
        }

        /// <summary>
        /// Clearing dirVecActive is what lets the next status 3 apply the stretch along the chosen
        /// direction: 0 for radial, 1 to 3 for X, Y and Z.
        /// </summary>
        private static void SelectHandle(StretchContext ctx, int direction) {
            stretchDir = direction;
            dirVecActive = false;
            viewWindow[ctx.ViewNr].Refresh();
        }

        /// <summary>
        /// Round shapes show either the radial or the Z handle, so only the one in use is tested.
        /// </summary>
        private static void PickRoundHandle(StretchContext ctx) {
            if (!dirVecActive) {
                viewWindow[ctx.ViewNr].Refresh();
                return;
            }
            if (dirVecR.inUse) {
                if (IsOnHandle(ctx, dirVecR)) {
                    SelectHandle(ctx, 0);
                }
            } else if (IsOnHandle(ctx, dirVecZ)) {
                SelectHandle(ctx, 3);
            }
        }

        /// <summary>
        /// When both X and Y axes stay visible, Z is the end-on axis and the view looks down the
        /// round face, so a radial handle is offered. Otherwise the view is side-on and only the Z
        /// handle is offered.
        /// </summary>
        private static bool PrepareRoundHandles(StretchContext ctx, int corner, out bool showX, out bool showY) {
            hasMoved = false;
            ext3D axisX, axisY, axisZ, diagonal;
            bool showZ;
            if (!GetAxisHandles(ctx, corner, out axisX, out axisY, out axisZ, out diagonal, out showX, out showY, out showZ)) {
                return false;
            }
            ClearHandles();
            if (showX && showY) {
                SetHandle(ref dirVecR, diagonal);
            } else {
                SetHandle(ref dirVecZ, axisZ);
            }
            // Stores the vertex the caller passed, even when corner was shifted for an inner wall.
            dirVecVertex = ctx.Vertex;
            return true;
        }

        private static void PrepareTorusHandles(StretchContext ctx) {
            ext3D axisZ = MakeVector(0d, 0d, 1d);
            ext3D diagonal = MakeVector(Diagonal, Diagonal, 0d);
            if (!IsKnownView(ctx.View)) {
                return;
            }
            // Vertices 1 to 4 get diagonals toward the four quadrants, and 5 to 8 get the four
            // in-plane axis directions. Any other vertex keeps the first-quadrant diagonal.
            switch (ctx.Vertex) {
            case 2:
                diagonal.x = -Diagonal;
                break;
            case 3:
                diagonal.x = -Diagonal;
                diagonal.y = -Diagonal;
                break;
            case 4:
                diagonal.y = -Diagonal;
                break;
            case 5:
                diagonal.x = 0d;
                diagonal.y = 1d;
                break;
            case 6:
                diagonal.x = 1d;
                diagonal.y = 0d;
                break;
            case 7:
                diagonal.x = 0d;
                diagonal.y = -1d;
                break;
            case 8:
                diagonal.x = -1d;
                diagonal.y = 0d;
                break;
            }
            axisZ = objM[ctx.ObjNr].RT.TransformCoord(axisZ);
            diagonal = objM[ctx.ObjNr].RT.TransformCoord(diagonal);
            // spread is the squared projected length of the torus axis. Below the threshold the
            // axis points mostly into the screen, so the radial handle is used; otherwise the Z
            // handle is used.
            double spread = PlanarLengthSquared(ctx.View, axisZ);
            ClearHandles();
            if (Math.Abs(spread) < 0.707) {
                SetHandle(ref dirVecR, diagonal);
            } else {
                SetHandle(ref dirVecZ, axisZ);
            }
            dirVecVertex = ctx.Vertex;
        }

        /// <summary>
        ///   Object axes pointing away from the grabbed corner; the axis seen most end-on gets no handle.
        /// </summary>
        private static bool GetAxisHandles(StretchContext ctx, int corner, out ext3D axisX, out ext3D axisY, out ext3D axisZ, out ext3D diagonal, out bool showX, out bool showY, out bool showZ) {
            // On an unknown view the out values keep these defaults and the method returns false.
            axisX = MakeVector(1d, 0d, 0d);
            axisY = MakeVector(0d, 1d, 0d);
            axisZ = MakeVector(0d, 0d, 1d);
            diagonal = MakeVector(Diagonal, Diagonal, 0d);
            showX = true;
            showY = true;
            showZ = true;
            if (!IsKnownView(ctx.View)) {
                return false;
            }
            // Corners 2, 3, 5 and 8 lie on the negative X side, 3, 4, 7 and 8 on the negative Y
            // side, and 5 to 8 on the negative Z side, so each axis handle points outward from the
            // grabbed corner.
            switch (corner) {
            case 2:
            case 3:
            case 5:
            case 8:
                axisX.x = -1d;
                break;
            }
            switch (corner) {
            case 3:
            case 4:
            case 7:
            case 8:
                axisY.y = -1d;
                break;
            }
            switch (corner) {
            case 5:
            case 6:
            case 7:
            case 8:
                axisZ.z = -1d;
                break;
            }
            // The diagonal lies in the object's XY plane toward the corner's quadrant. Corners
            // outside 1 to 8 keep the first-quadrant default.
            switch (corner) {
            case 1:
            case 6:
                diagonal.x = Diagonal;
                diagonal.y = Diagonal;
                break;
            case 4:
            case 7:
                diagonal.x = Diagonal;
                diagonal.y = -Diagonal;
                break;
            case 2:
            case 5:
                diagonal.x = -Diagonal;
                diagonal.y = Diagonal;
                break;
            case 3:
            case 8:
                diagonal.x = -Diagonal;
                diagonal.y = -Diagonal;
                break;
            }
            // Rotates all handle directions from object space into world space using the object's
            // transform.
            axisX = objM[ctx.ObjNr].RT.TransformCoord(axisX);
            axisY = objM[ctx.ObjNr].RT.TransformCoord(axisY);
            axisZ = objM[ctx.ObjNr].RT.TransformCoord(axisZ);
            diagonal = objM[ctx.ObjNr].RT.TransformCoord(diagonal);

            double lengthX = PlanarLengthSquared(ctx.View, axisX);
            double lengthY = PlanarLengthSquared(ctx.View, axisY);
            double lengthZ = PlanarLengthSquared(ctx.View, axisZ);
            double shortest = lengthX;
            if (lengthY < shortest) {
                shortest = lengthY;
            }
            if (lengthZ < shortest) {
                shortest = lengthZ;
            }
            // The shortest projection is the axis seen most end-on. On a tie X is hidden before Y
            // and Y before Z, so exactly one handle is hidden.
            if (shortest == lengthX) {
                showX = false;
            } else if (shortest == lengthY) {
                showY = false;
            } else if (shortest == lengthZ) {
                showZ = false;
            }
            return true;
        }

        /// <summary>
        /// The sphere handle is a 45-degree vector in the plane of the view, pointing toward the
        /// grabbed corner's quadrant. A corner outside 1 to 8 gives a zero vector but still returns
        /// true; an unknown view returns false.
        /// </summary>
        private static bool GetSphereHandle(viewDirection view, int corner, out ext3D handle) {
            handle = MakeVector(0d, 0d, 0d);
            switch (view) {
            case viewDirection.FRONT_VIEW:
                switch (corner) {
                case 1:
                case 6:
                    handle.x = Diagonal;
                    handle.y = Diagonal;
                    break;
                case 2:
                case 5:
                    handle.x = -Diagonal;
                    handle.y = Diagonal;
                    break;
                case 3:
                case 8:
                    handle.x = -Diagonal;
                    handle.y = -Diagonal;
                    break;
                case 4:
                case 7:
                    handle.x = Diagonal;
                    handle.y = -Diagonal;
                    break;
                }
                return true;
            case viewDirection.SIDE_VIEW_LEFT:
                switch (corner) {
                case 1:
                case 2:
                    handle.y = Diagonal;
                    handle.z = Diagonal;
                    break;
                case 3:
                case 4:
                    handle.y = -Diagonal;
                    handle.z = Diagonal;
                    break;
                case 7:
                case 8:
                    handle.y = -Diagonal;
                    handle.z = -Diagonal;
                    break;
                case 5:
                case 6:
                    handle.y = Diagonal;
                    handle.z = -Diagonal;
                    break;
                }
                return true;
            case viewDirection.TOP_VIEW:
                switch (corner) {
                case 1:
                case 4:
                    handle.x = Diagonal;
                    handle.z = Diagonal;
                    break;
                case 2:
                case 3:
                    handle.x = -Diagonal;
                    handle.z = Diagonal;
                    break;
                case 5:
                case 8:
                    handle.x = -Diagonal;
                    handle.z = -Diagonal;
                    break;
                case 6:
                case 7:
                    handle.x = Diagonal;
                    handle.z = -Diagonal;
                    break;
                }
                return true;
            default:
                return false;
            }
        }

        /// <summary>
        /// Gives the rim point at 45 degrees in the object's XY plane toward the corner, at
        /// distance radius from the axis. Corners outside 1 to 8 give the zero offset.
        /// </summary>
        private static ext3D CornerOffset(int corner, double radius) {
            ext3D offset = MakeVector(0d, 0d, 0d);
            radius *= Diagonal;
            switch (corner) {
            case 1:
            case 6:
                offset.x = radius;
                offset.y = radius;
                break;
            case 2:
            case 5:
                offset.x = -radius;
                offset.y = radius;
                break;
            case 3:
            case 8:
                offset.x = -radius;
                offset.y = -radius;
                break;
            case 4:
            case 7:
                offset.x = radius;
                offset.y = -radius;
                break;
            }
            return offset;
        }

        /// <summary>
        /// Maps the pixel delta into the two world axes of the view. Screen Y is flipped for the
        /// front and side views, and in the top view it maps straight to Z.
        /// </summary>
        private static bool GetDragVector(StretchContext ctx, out ext3D drag) {
            drag = MakeVector(0d, 0d, 0d);
            switch (ctx.View) {
            case viewDirection.FRONT_VIEW:
                drag.x = ctx.DeltaX / ctx.Scale;
                drag.y = -ctx.DeltaY / ctx.Scale;
                return true;
            case viewDirection.SIDE_VIEW_LEFT:
                drag.y = -ctx.DeltaY / ctx.Scale;
                drag.z = ctx.DeltaX / ctx.Scale;
                return true;
            case viewDirection.TOP_VIEW:
                drag.x = ctx.DeltaX / ctx.Scale;
                drag.z = ctx.DeltaY / ctx.Scale;
                return true;
            default:
                return false;
            }
        }

        /// <summary>
        /// Selects the handle vector and the current extent for the picked axis; a radial or
        /// unknown direction yields false.
        /// </summary>
        private static bool GetAxisStretch(StretchContext ctx, ext3D drag, double sizeZ, out double amount) {
            ext3D axis;
            double size;
            switch (stretchDir) {
            case 1:
                axis = dirVecX;
                size = objM[ctx.ObjNr].primData.size.x;
                break;
            case 2:
                axis = dirVecY;
                size = objM[ctx.ObjNr].primData.size.y;
                break;
            case 3:
                axis = dirVecZ;
                size = sizeZ;
                break;
            default:
                amount = 0d;
                return false;
            }
            ext3D origin = MakeVector(0d, 0d, 0d);
            ext3D projected = MakeVector(0d, 0d, 0d);
            // The projection's length is unsigned, so the side result supplies the sign: a drag
            // against the handle shrinks. For example, size 4, projected length -1.26 and step 0.5
            // give 0.5*round(5.48) - 4 = -1.5.
            int side = calc3D.ProjectVectorToVector_2(drag, axis, ref projected);
            double length = calc3D.VectorLength(origin, projected);
            if (side < 0) {
                length = -length;
            }
            amount = ctx.Snap(length, size);
            return true;
        }

        /// <summary>
        /// The rotated rim point plus the drag is where the grabbed rim point has moved. Its planar
        /// distance from the axis becomes the new radius.
        /// </summary>
        private static float GetRadialScale(StretchContext ctx, ext3D drag, ext3D corner, double radius) {
            ext3D offset = objM[ctx.ObjNr].RT.TransformCoord(corner);
            offset.x += drag.x;
            offset.y += drag.y;
            offset.z += drag.z;
            return ScaleFromDistance(ctx, Math.Sqrt(PlanarLengthSquared(ctx.View, offset)), radius);
        }

        /// <summary>
        /// The new radius is snapped to the grid and returned as a ratio to the old one. For
        /// example, radius 2, distance 3.3 and step 0.5 give a change of 1.5 and a factor of 1.75.
        /// </summary>
        private static float ScaleFromDistance(StretchContext ctx, double distance, double radius) {
            double change = distance - radius;
            change = ctx.Snap(change, radius);
            return (float)((radius + change) / radius);
        }

        /// <summary>
        /// The inner tube wall goes through stretchObj_2 and everything else through stretchObj.
        /// </summary>
        private static void ApplyStretch(StretchContext ctx, bool inner, int direction, int vertex, double amount) {
            if (inner) {
                objM[ctx.ObjNr].stretchObj_2(direction, vertex, amount);
            } else {
                objM[ctx.ObjNr].stretchObj(direction, vertex, amount);
            }
        }

        /// <summary>
        /// The handle tip sits HandleLength pixels from the press point along the handle's
        /// projection. A hit needs the mouse offset within HandleTolerance on both screen axes,
        /// with screen Y flipped for the front and side views. For example, a front handle (0.707,
        /// 0.707) has its tip near (21, -21), so an offset of (20, -23) hits.
        /// </summary>
        private static bool IsOnHandle(StretchContext ctx, ext3D handle) {
            double dx = ctx.DeltaX;
            double dy = ctx.DeltaY;
            switch (ctx.View) {
            case viewDirection.FRONT_VIEW:
                return Math.Abs(dx - HandleLength * handle.x) <= HandleTolerance && Math.Abs(dy + HandleLength * handle.y) <= HandleTolerance;
            case viewDirection.SIDE_VIEW_LEFT:
                return Math.Abs(dx - HandleLength * handle.z) <= HandleTolerance && Math.Abs(dy + HandleLength * handle.y) <= HandleTolerance;
            case viewDirection.TOP_VIEW:
                return Math.Abs(dx - HandleLength * handle.x) <= HandleTolerance && Math.Abs(dy - HandleLength * handle.z) <= HandleTolerance;
            default:
                return false;
            }
        }

        /// <summary>
        /// Squared length of the vector's projection onto the view's plane; unknown views give 0.
        /// </summary>
        private static double PlanarLengthSquared(viewDirection view, ext3D v) {
            switch (view) {
            case viewDirection.FRONT_VIEW:
                return v.x * v.x + v.y * v.y;
            case viewDirection.SIDE_VIEW_LEFT:
                return v.z * v.z + v.y * v.y;
            case viewDirection.TOP_VIEW:
                return v.x * v.x + v.z * v.z;
            default:
                return 0d;
            }
        }

        private static bool IsKnownView(viewDirection view) {
            return view == viewDirection.FRONT_VIEW || view == viewDirection.SIDE_VIEW_LEFT || view == viewDirection.TOP_VIEW;
        }

        /// <summary>
        /// Hides every handle before the current shape sets the ones it uses.
        /// </summary>
        private static void ClearHandles() {
            dirVecR.inUse = false;
            dirVecX.inUse = false;
            dirVecY.inUse = false;
            dirVecZ.inUse = false;
        }

        /// <summary>
        /// Copies only the direction and marks the target handle as shown.
        /// </summary>
        private static void SetHandle(ref ext3D target, ext3D source) {
            target.x = source.x;
            target.y = source.y;
            target.z = source.z;
            target.inUse = true;
        }

        /// <summary>
        /// Vectors made here start with inUse set, so copies through SetHandle and handle tests
        /// treat them as active.
        /// </summary>
        private static ext3D MakeVector(double x, double y, double z) {
            ext3D v = default(ext3D);
            v.x = x;
            v.y = y;
            v.z = z;
            v.inUse = true;
            return v;
        }
    }
}
