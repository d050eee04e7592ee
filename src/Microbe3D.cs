/*
 * Computes a snap offset for dragging this microbe object in an assembly view. Each method shifts
 * this object's base and top points by the mouse drag, converting pixels to model units through
 * the view scale. It then scans the other microbe objects in Model.objM for an end point or a
 * contour arc point that lies within the preferred snap distance in screen pixels. When grid
 * snapping is on and a match is found, the out vector receives the move from this object's
 * undragged point to the target and the method returns true. On every false return the vector is
 * zero with inUse set. Both methods read shared Model tables and write the member d as scratch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Microbe
    {
        /// <summary>
        /// Snaps a dragged CYLINDER in the left side view against PRISM_LINE_ARC objects, matching
        /// by z alone: this object's base against the other's top, or this object's top against the
        /// other's base. Returns true with a z offset and the raw vertical drag when a target is
        /// within reach and grid snapping is on; otherwise it returns false with a zero vector.
        /// </summary>
        public bool Assembly_FindCoord_Frontside(Int32 viewNr, Point startMouse, Point mouse, out ext3D vec)
        {
            Int32 idx, mBOT_C, MOUSE_ON_DISTANCE, dX, dY;
            double scale;
            bool overlap;
            ext3D vec3, vec4, v1 = new ext3D(), v2 = new ext3D(), v5 = new ext3D(), v6 = new ext3D();

            // Every field of the out parameter is set before the first return, so the early false
            // return is legal. inUse is true even when nothing snaps, so callers must use the
            // return value, not inUse, to tell a snap from no snap.
            vec.x = 0;
            vec.y = 0;
            vec.z = 0;
            vec.inUse = true;
            // The snap distance is in screen pixels, which is why every model distance d below is
            // multiplied by scale before it is compared.
            MOUSE_ON_DISTANCE = Model.modelParam.Pref_Assembly_SnapOnDistance;

            Cursor.Current = Cursors.WaitCursor;

            // mBOT_C is the slot in Model.objM used both to read this object's geometry and to
            // keep the loop from matching the object against itself.
            mBOT_C = index();

            // scale converts model units to pixels for this view. For example, at scale 4 a
            // 20-pixel drag moves a point by 20 / 4 = 5 model units. Because dX and dY are
            // integers divided by this double, the result is a fractional model distance, not a
            // truncated one.
            scale = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;
            overlap = false;

            // Anything that is not a microbe returns false with the zeroed vector. The wait cursor
            // has already been set by this point.
            if (objType != objectType.MICROBE)
                return false;
            // Only CYLINDER sources are handled. Any other primitive falls through to the final
            // false return.
            switch (primType)
            {
                case primitiveType.CYLINDER:
                    // The base and top points are rotated by RT and then offset by bPt to give
                    // their positions in the assembly. v1 and v2 are moved by the drag below.
                    v1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.basisPt);
                    v2 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.topPt);

                    v1.x = v1.x + Model.objM[mBOT_C].bPt.x;
                    v1.y = v1.y + Model.objM[mBOT_C].bPt.y;
                    v1.z = v1.z + Model.objM[mBOT_C].bPt.z;
                    v2.x = v2.x + Model.objM[mBOT_C].bPt.x;
                    v2.y = v2.y + Model.objM[mBOT_C].bPt.y;
                    v2.z = v2.z + Model.objM[mBOT_C].bPt.z;

                    // Only SIDE_VIEW_LEFT is handled. In any other view the method returns false
                    // without scanning.
                    switch (Model.viewWindow[viewNr].theViewType)
                    {
                        case viewDirection.SIDE_VIEW_LEFT:
                            // The deltas are start minus current, so dragging right gives a
                            // negative dX and dragging up gives a positive dY, because screen Y
                            // grows downward.
                            dX = startMouse.X - mouse.X;
                            dY = startMouse.Y - mouse.Y;
                            // In the left side view the screen horizontal maps to model z with its
                            // sign reversed, and the screen vertical maps to model y. For example,
                            // dX = -8 at scale 4 raises z by 2.
                            v1.z = v1.z - dX / scale;
                            v1.y = v1.y + dY / scale;
                            v2.z = v2.z - dX / scale;
                            v2.y = v2.y + dY / scale;
                            
                            // Object slots run from 1 through Model.lastMicrobe inclusive. Slot 0
                            // is never scanned.
                            for (idx = 1; idx <= Model.lastMicrobe; idx++)
                            {
                                if (idx != mBOT_C && Model.objM[idx].objType == objectType.MICROBE)
                                {
                                    switch (Model.objM[idx].primType)
                                    {
                                        // Only line-arc prism targets are considered. overlap is
                                        // reset for each target, so a match on an earlier object
                                        // cannot carry over.
                                        case primitiveType.PRISM_LINE_ARC:
                                            overlap = false;

                                            // The target's base and top are placed in the assembly
                                            // the same way as this object's, but without any drag.
                                            vec3 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.basisPt);
                                            vec4 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.topPt);

                                            vec3.x = vec3.x + Model.objM[idx].bPt.x;
                                            vec3.y = vec3.y + Model.objM[idx].bPt.y;
                                            vec3.z = vec3.z + Model.objM[idx].bPt.z;
                                            vec4.x = vec4.x + Model.objM[idx].bPt.x;
                                            vec4.y = vec4.y + Model.objM[idx].bPt.y;
                                            vec4.z = vec4.z + Model.objM[idx].bPt.z;

                                            //
                                            // source = upper BASE 
                                            //
                                            d = Math.Abs(v1.z - vec4.z);
                                            // The comparison uses z alone, so x and y offsets
                                            // never prevent a match. For example, with this base
                                            // dragged to z = 12, a target top at z = 13 and scale
                                            // 4, the pixel gap is 4. That snaps if
                                            // Pref_Assembly_SnapOnDistance is 4 or more.
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                v5 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.basisPt);
                                                v6 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.topPt);
                                                overlap = true;
                                            }
                                            //
                                            // source = upper TOP 
                                            // target = lower BASE
                                            //
                                            d = Math.Abs(v2.z - vec3.z);
                                            // This test runs after the first one. If both pairs
                                            // are within reach, the top-to-base pair overwrites v5
                                            // and v6 and decides the snap.
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                v5 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.topPt);
                                                v6 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.basisPt);
                                                overlap = true;
                                            }
                                            // With grid snapping off, a match is ignored and the
                                            // loop moves on, so the method can only end with
                                            // false.
                                            if (Model.modelParam.snapGrid)
                                            {
                                                if (overlap)
                                                {
                                                    // v5 and v6 come from the undragged points, so the
                                                    // offset measures from where the object currently
                                                    // sits, not from where the drag put it. Only z gets
                                                    // the bPt offset because only z feeds the result.
                                                    // For example, base z 10 and target top z 13 give
                                                    // vec.z = 3.
                                                    v5.z = v5.z + Model.objM[mBOT_C].bPt.z;
                                                    v6.z = v6.z + Model.objM[idx].bPt.z;

                                                    // x stays 0, y passes the vertical drag through
                                                    // unchanged in model units, and z carries the snap.
                                                    // The first matching target in slot order ends the
                                                    // search.
                                                    vec.x = 0;
                                                    vec.y = dY / scale;
                                                    vec.z = v6.z - v5.z;
                                                    return true;
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                            break;
                    }
                    break;
            }

            // Reached when the type, primitive, view or search produced no snap. vec is still the
            // zero vector set at the start.
            return false;
        }

        /// <summary>
        /// Snaps a dragged round primitive (sphere, cylinder, tube, cone, tube segment or bevelled
        /// cylinder) onto another object in the front, left side or top view. Round targets are
        /// matched end point to end point in 3D. In the front view, a line-arc prism target can
        /// also be matched by the arc points of its contour. The first target in slot order that
        /// matches, while grid snapping is on, gives a full displacement from this object's
        /// undragged point to the target.
        /// </summary>
        public bool Assembly_FindCoord_CircleArc(Int32 viewNr, Point startMouse, Point mouse, out ext3D vec)
        {
            // source1 and target1 hold the matched pair of points. They are cleared for each
            // candidate, so a stale pair from an earlier object is never used.
            ext3D source1 = new ext3D(), target1 = new ext3D();

            vec.x = 0;
            vec.y = 0;
            vec.z = 0;
            // inUse is set before any test and is never cleared, so only the return value shows
            // whether a snap was found.
            vec.inUse = true;
            Int32 idx, mBOT_C;
            Int32 MOUSE_ON_DISTANCE = Model.modelParam.Pref_Assembly_SnapOnDistance;

            Cursor.Current = Cursors.WaitCursor;

            mBOT_C = index();

            Int32 dX, dY, contourIdx, elemIdx, pointIdx;
            // Same pixels-per-model-unit factor as in Assembly_FindCoord_Frontside. Drag deltas
            // are divided by it, and model distances are multiplied by it before comparison with
            // the pixel snap distance.
            double scale = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;
            ext3D vec1, vec2, vec3, vec4, arcPt;

            Boolean overlap = false;

            // Anything that is not a microbe returns false at once, with vec already zeroed.
            if (objType != objectType.MICROBE)
                return false;
            // All six round primitives share one path. Any other primitive returns false.
            switch (primType)
            {
                case primitiveType.SPHERE:
                case primitiveType.CYLINDER:
                case primitiveType.TUBE:
                case primitiveType.CONE:
                case primitiveType.TUBE_SEGMENT:
                case primitiveType.CYLINDER_BEVELLED:

                    // vec1 is this object's base and vec2 its top, both placed in the assembly
                    // with RT and bPt, before the drag is applied.
                    vec1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.basisPt);
                    vec2 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.topPt);
                    vec1.x = vec1.x + Model.objM[mBOT_C].bPt.x;
                    vec1.y = vec1.y + Model.objM[mBOT_C].bPt.y;
                    vec1.z = vec1.z + Model.objM[mBOT_C].bPt.z;
                    vec2.x = vec2.x + Model.objM[mBOT_C].bPt.x;
                    vec2.y = vec2.y + Model.objM[mBOT_C].bPt.y;
                    vec2.z = vec2.z + Model.objM[mBOT_C].bPt.z;
                    // Each view maps the two screen axes to a different pair of model axes. Views
                    // other than the three listed return false.
                    switch (Model.viewWindow[viewNr].theViewType)
                    {
                        case viewDirection.FRONT_VIEW:
                            dX = startMouse.X - mouse.X;
                            dY = startMouse.Y - mouse.Y;
                            // Front view: screen X maps to model x and screen Y to model y.
                            // Dragging up makes dY positive and raises y.
                            vec1.x = vec1.x - dX / scale;
                            vec1.y = vec1.y + dY / scale;

                            vec2.x = vec2.x - dX / scale;
                            vec2.y = vec2.y + dY / scale;

                            // Every other microbe in slots 1 through Model.lastMicrobe is a
                            // candidate. The first one that yields a snap returns immediately.
                            for (idx = 1; idx <= Model.lastMicrobe; idx++)
                            {
                                if (idx != mBOT_C && Model.objM[idx].objType == objectType.MICROBE)
                                {
                                    switch (Model.objM[idx].primType)
                                    {
                                        // Round targets use the same four end-point pairings in
                                        // all three views.
                                        case primitiveType.SPHERE:
                                        case primitiveType.CYLINDER:
                                        case primitiveType.TUBE:
                                        case primitiveType.CONE:
                                        case primitiveType.TUBE_SEGMENT:
                                        case primitiveType.CYLINDER_BEVELLED:

                                            overlap = false;
                                            target1.x = target1.y = target1.z = 0;
                                            source1.x = source1.y = source1.z = 0;

                                            vec3 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.basisPt);
                                            vec4 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.topPt);
                                            vec3.x = vec3.x + Model.objM[idx].bPt.x;
                                            vec3.y = vec3.y + Model.objM[idx].bPt.y;
                                            vec3.z = vec3.z + Model.objM[idx].bPt.z;
                                            vec4.x = vec4.x + Model.objM[idx].bPt.x;
                                            vec4.y = vec4.y + Model.objM[idx].bPt.y;
                                            vec4.z = vec4.z + Model.objM[idx].bPt.z;
                                            
                                            //
                                            // source = upper BASE and target = lower BASE
                                            //
                                            d = Model.calc3D.VectorLength(vec1, vec3);
                                            // Four pairings are tested in a fixed order, and each
                                            // one that falls within reach overwrites source1 and
                                            // target1. If several pairs are close, the last one
                                            // wins: top-to-top beats top-to-base, which beats
                                            // base-to-top, which beats base-to-base.
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                source1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.basisPt);
                                                target1 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.basisPt);
                                                overlap = true;
                                            }
                                            //
                                            // source = upper BASE and target = lower TOP
                                            //
                                            d = Model.calc3D.VectorLength(vec1, vec4);
                                            // Pairs this object's dragged base with the target's
                                            // top.
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                source1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.basisPt);
                                                target1 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.topPt);
                                                overlap = true;
                                            }
                                            //
                                            // source = upper TOP and target = lower BASE
                                            //
                                            d = Model.calc3D.VectorLength(vec2, vec3);
                                            // Pairs this object's dragged top with the target's
                                            // base. It overrides the two base pairings if it also
                                            // matches.
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                source1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.topPt);
                                                target1 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.basisPt);
                                                overlap = true;
                                            }
                                            //
                                            // source = upper TOP and target = lower TOP
                                            //
                                            d = Model.calc3D.VectorLength(vec2, vec4);
                                            // Pairs the two tops. It is the last test, so it has
                                            // the highest priority.
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                source1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.topPt);
                                                target1 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.topPt);
                                                overlap = true;
                                            }
                                            // With grid snapping off, matches are found but
                                            // discarded, and the scan continues to the end and
                                            // returns false.
                                            if (Model.modelParam.snapGrid)
                                            {
                                                if (overlap)
                                                {
                                                    // source1 and target1 were taken from the undragged
                                                    // points and are placed here with bPt. The resulting
                                                    // vector therefore moves the object from its current
                                                    // position straight onto the target point.
                                                    source1.x = source1.x + Model.objM[mBOT_C].bPt.x;  
                                                    source1.y = source1.y + Model.objM[mBOT_C].bPt.y;  
                                                    source1.z = source1.z + Model.objM[mBOT_C].bPt.z;  
                                                    target1.x = target1.x + Model.objM[idx].bPt.x;
                                                    target1.y = target1.y + Model.objM[idx].bPt.y;
                                                    target1.z = target1.z + Model.objM[idx].bPt.z;

                                                    // For example, a source base at (0,0,10) and a
                                                    // target top at (0,0,12) give vec = (0,0,2),
                                                    // whatever the drag was.
                                                    vec.x = target1.x - source1.x;
                                                    vec.y = target1.y - source1.y;
                                                    vec.z = target1.z - source1.z;                                                    
                                                    return true;
                                                }
                                            }
                                            break;
                                        // In the front view a line-arc prism is matched by the arc
                                        // points in its contour, not by its base or top. Only this
                                        // object's dragged base is tested against them.
                                        case primitiveType.PRISM_LINE_ARC:

                                            overlap = false;
                                            source1.x = source1.y = source1.z = 0;
                                            target1.x = target1.y = target1.z = 0;

                                            //
                                            // source = upper BASE and target = arc point of the contour
                                            //
                                            contourIdx = Model.objM[idx].primData.contourDataIdx;
                                            // A contour index of zero means the prism has no
                                            // contour to search. overlap then stays false and the
                                            // object is skipped.
                                            if (contourIdx > 0)
                                            {
                                                // The contour's elements form a chain in Model.objED
                                                // linked by nextElemIdx. A zero index ends the
                                                // chain.
                                                elemIdx = Model.objCD[contourIdx].elemDataIdx;
                                                // The walk stops at the first arc point within
                                                // reach. Unlike the end-point tests, an earlier
                                                // match is kept, not overwritten.
                                                while (elemIdx > 0 && !overlap)
                                                {
                                                    elementType elemType = Model.objED[elemIdx].elemType;
                                                    // Only ARC and ARC2 elements carry a point tested
                                                    // here. Other element types are passed over.
                                                    if (elemType == elementType.ARC || elemType == elementType.ARC2)
                                                    {
                                                        // The arc point is read from Model.pData by the
                                                        // element's point index. It is placed in the
                                                        // assembly like the end points, with the target's RT
                                                        // and bPt.
                                                        pointIdx = Model.objED[elemIdx].pDataIdx;
                                                        arcPt = Model.objM[idx].RT.TransformCoord(Model.pData[pointIdx]);
                                                        arcPt.x = arcPt.x + Model.objM[idx].bPt.x;
                                                        arcPt.y = arcPt.y + Model.objM[idx].bPt.y;
                                                        arcPt.z = arcPt.z + Model.objM[idx].bPt.z;

                                                        // The distance is measured in the x-y plane of the
                                                        // front view alone, so a difference in depth along z
                                                        // never blocks the snap. For example, offsets of 3
                                                        // and 4 give d = 5.
                                                        d = Math.Sqrt((vec1.x - arcPt.x) * (vec1.x - arcPt.x) + (vec1.y - arcPt.y) * (vec1.y - arcPt.y));
                                                        if (scale * d <= MOUSE_ON_DISTANCE)
                                                        {
                                                            source1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.basisPt);
                                                            target1 = Model.objM[idx].RT.TransformCoord(Model.pData[pointIdx]);
                                                            overlap = true;
                                                        }
                                                    }
                                                    // Advancing the chain happens whether or not the
                                                    // element was an arc, so every element is visited
                                                    // until a match or the end of the chain.
                                                    elemIdx = Model.objED[elemIdx].nextElemIdx;
                                                }
                                            }
                                            // As with round targets, an arc match counts only when
                                            // grid snapping is on.
                                            if (Model.modelParam.snapGrid)
                                            {
                                                if (overlap)
                                                {
                                                    // Only x and y are placed and used, so vec.z keeps
                                                    // the 0 set at the start and the snap stays in the
                                                    // front plane.
                                                    source1.x = source1.x + Model.objM[mBOT_C].bPt.x;
                                                    source1.y = source1.y + Model.objM[mBOT_C].bPt.y;
                                                    target1.x = target1.x + Model.objM[idx].bPt.x;
                                                    target1.y = target1.y + Model.objM[idx].bPt.y;

                                                    vec.x = target1.x - source1.x;
                                                    vec.y = target1.y - source1.y;
                                                    return true;
                                                }
                                            }
                                            break;
                                    }
                                }
                            }

                            break;
                        // Left side view: screen X maps to model z with its sign reversed, and
                        // screen Y maps to model y. Line-arc prisms are not matched in this view.
                        case viewDirection.SIDE_VIEW_LEFT:
                            dX = startMouse.X - mouse.X;
                            dY = startMouse.Y - mouse.Y;
                            // For example, dragging 12 pixels right at scale 4 gives dX = -12 and
                            // moves z up by 3.
                            vec1.z = vec1.z - dX / scale;
                            vec1.y = vec1.y + dY / scale;

                            vec2.z = vec2.z - dX / scale;
                            vec2.y = vec2.y + dY / scale;

                            // Only round targets are handled here. Objects of any other primitive
                            // are skipped.
                            for (idx = 1; idx <= Model.lastMicrobe; idx++)
                            {
                                if (idx != mBOT_C && Model.objM[idx].objType == objectType.MICROBE)
                                {
                                    switch (Model.objM[idx].primType)
                                    {
                                        case primitiveType.SPHERE:
                                        case primitiveType.CYLINDER:
                                        case primitiveType.TUBE:
                                        case primitiveType.CONE:
                                        case primitiveType.TUBE_SEGMENT:
                                        case primitiveType.CYLINDER_BEVELLED:

                                            vec3 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.basisPt);
                                            vec4 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.topPt);
                                            vec3.x = vec3.x + Model.objM[idx].bPt.x;
                                            vec3.y = vec3.y + Model.objM[idx].bPt.y;
                                            vec3.z = vec3.z + Model.objM[idx].bPt.z;
                                            vec4.x = vec4.x + Model.objM[idx].bPt.x;
                                            vec4.y = vec4.y + Model.objM[idx].bPt.y;
                                            vec4.z = vec4.z + Model.objM[idx].bPt.z;

                                            // The reset comes after the target's points are built
                                            // but before any test, which has the same effect as
                                            // resetting first.
                                            overlap = false;
                                            source1.x = source1.y = source1.z = 0;
                                            target1.x = target1.y = target1.z = 0;

                                            //
                                            // source = upper BASE and target = lower BASE
                                            //
                                            d = Model.calc3D.VectorLength(vec1, vec3);
                                            // Same pairings and the same last-match-wins order as
                                            // in the front view, but the dragged points now differ
                                            // in z and y.
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                source1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.basisPt);
                                                target1 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.basisPt);
                                                overlap = true;
                                            }
                                            //
                                            // source = upper BASE and target = lower TOP
                                            //
                                            d = Model.calc3D.VectorLength(vec1, vec4);
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                source1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.basisPt);
                                                target1 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.topPt);
                                                overlap = true;
                                            }
                                            //
                                            // source = upper TOP and target = lower BASE
                                            //
                                            d = Model.calc3D.VectorLength(vec2, vec3);
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                source1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.topPt);
                                                target1 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.basisPt);
                                                overlap = true;
                                            }
                                            //
                                            // source = upper TOP and target = lower TOP
                                            //
                                            d = Model.calc3D.VectorLength(vec2, vec4);
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                source1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.topPt);
                                                target1 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.topPt);
                                                overlap = true;
                                            }
                                            // A snap here returns a full 3D displacement,
                                            // including any x difference that the left side view
                                            // does not show.
                                            if (Model.modelParam.snapGrid)
                                            {
                                                if (overlap)
                                                {
                                                    source1.x = source1.x + Model.objM[mBOT_C].bPt.x;  
                                                    source1.y = source1.y + Model.objM[mBOT_C].bPt.y;  
                                                    source1.z = source1.z + Model.objM[mBOT_C].bPt.z;  
                                                    target1.x = target1.x + Model.objM[idx].bPt.x;
                                                    target1.y = target1.y + Model.objM[idx].bPt.y;
                                                    target1.z = target1.z + Model.objM[idx].bPt.z;

                                                    vec.x = target1.x - source1.x;
                                                    vec.y = target1.y - source1.y;
                                                    vec.z = target1.z - source1.z;                                                    
                                                    return true;
                                                }
                                            }
                                            break;
                                    }
                                }
                            }

                            break;
                        // Top view: screen X maps to model x, and screen Y maps to model z.
                        // Dragging up makes dY positive and lowers z.
                        case viewDirection.TOP_VIEW:
                            dX = startMouse.X - mouse.X;
                            dY = startMouse.Y - mouse.Y;
                            // For example, dY = 8 at scale 4 subtracts 2 from z. y is left as it
                            // was before the drag.
                            vec1.x = vec1.x - dX / scale;
                            vec1.z = vec1.z - dY / scale;

                            vec2.x = vec2.x - dX / scale;
                            vec2.z = vec2.z - dY / scale;

                            // Round targets only, as in the left side view. Line-arc prisms are
                            // not matched in the top view.
                            for (idx = 1; idx <= Model.lastMicrobe; idx++)
                            {
                                if (idx != mBOT_C && Model.objM[idx].objType == objectType.MICROBE)
                                {
                                    switch (Model.objM[idx].primType)
                                    {
                                        case primitiveType.SPHERE:
                                        case primitiveType.CYLINDER:
                                        case primitiveType.TUBE:
                                        case primitiveType.CONE:
                                        case primitiveType.TUBE_SEGMENT:
                                        case primitiveType.CYLINDER_BEVELLED:

                                            vec3 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.basisPt);
                                            vec4 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.topPt);
                                            vec3.x = vec3.x + Model.objM[idx].bPt.x;
                                            vec3.y = vec3.y + Model.objM[idx].bPt.y;
                                            vec3.z = vec3.z + Model.objM[idx].bPt.z;
                                            vec4.x = vec4.x + Model.objM[idx].bPt.x;
                                            vec4.y = vec4.y + Model.objM[idx].bPt.y;
                                            vec4.z = vec4.z + Model.objM[idx].bPt.z;

                                            overlap = false;
                                            source1.x = source1.y = source1.z = 0;
                                            target1.x = target1.y = target1.z = 0;

                                            //
                                            // source = upper BASE and target = lower BASE
                                            //
                                            d = Model.calc3D.VectorLength(vec1, vec3);
                                            // The 3D distance includes y, which a top-view drag
                                            // does not change. A point can look close on screen
                                            // and still be out of reach.
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                source1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.basisPt);
                                                target1 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.basisPt);
                                                overlap = true;
                                            }
                                            //
                                            // source = upper BASE and target = lower TOP
                                            //
                                            d = Model.calc3D.VectorLength(vec1, vec4);
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                source1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.basisPt);
                                                target1 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.topPt);
                                                overlap = true;
                                            }
                                            //
                                            // source = upper TOP and target = lower BASE
                                            //
                                            d = Model.calc3D.VectorLength(vec2, vec3);
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                source1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.topPt);
                                                target1 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.basisPt);
                                                overlap = true;
                                            }
                                            //
                                            // source = upper TOP and target = lower TOP
                                            //
                                            d = Model.calc3D.VectorLength(vec2, vec4);
                                            if (scale * d <= MOUSE_ON_DISTANCE)
                                            {
                                                source1 = Model.objM[mBOT_C].RT.TransformCoord(Model.objM[mBOT_C].primData.topPt);
                                                target1 = Model.objM[idx].RT.TransformCoord(Model.objM[idx].primData.topPt);
                                                overlap = true;
                                            }
                                            // The vector runs from this object's undragged end
                                            // point to the matched target point in all three axes.
                                            if (Model.modelParam.snapGrid)
                                            {
                                                if (overlap)
                                                {
                                                    source1.x = source1.x + Model.objM[mBOT_C].bPt.x;  
                                                    source1.y = source1.y + Model.objM[mBOT_C].bPt.y;  
                                                    source1.z = source1.z + Model.objM[mBOT_C].bPt.z;  
                                                    target1.x = target1.x + Model.objM[idx].bPt.x;
                                                    target1.y = target1.y + Model.objM[idx].bPt.y;
                                                    target1.z = target1.z + Model.objM[idx].bPt.z;

                                                    vec.x = target1.x - source1.x;
                                                    vec.y = target1.y - source1.y;
                                                    vec.z = target1.z - source1.z;                                                    
                                                    return true;
                                                }
                                            }
                                            break;
                                    }
                                }
                            }

                            break;
                    }
                    break;
            }

            // Reached when no view case produced a snap, including when grid snapping is off. vec
            // is still the zero vector.
            return false;
        }
    }
}
