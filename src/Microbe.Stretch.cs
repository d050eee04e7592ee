/*
 * Resizes the selected primitive in one direction and keeps its derived state consistent.
 * stretchObj reads the primitive type of the object at index() in Model.objM, then edits this
 * object's primData, objSize, volume V, mass M (set to ro * V) and, for end stretches, the
 * position bPt. It then calls setMomentOfInertia and records an EVT_OBJECT_STRETCH event through
 * Undo.NewEventLine. A stretchDir of 0 is a radius change in which stretchL multiplies a radius
 * (the sphere takes stretchL as the new radius instead); 1 to 3 add stretchL to a length, and
 * stretchVertex selects which way bPt is shifted. A rejected request beeps through Model.Beep and
 * returns false before any field is changed.
 */
using System;
using System.Linq;

namespace sonar
{
    public partial class Microbe
    {
        /// <summary>
        /// Returns false only when a size check rejects the request. In every other case it returns
        /// true, including for primitive types and stretchDir values that no branch handles, which
        /// are left unchanged with no undo event.
        /// </summary>
        public bool stretchObj(int stretchDir, int stretchVertex, double stretchL)
        {
            // Zero is refused for every type and direction. That covers the additive height
            // stretches too, where zero would change nothing, and the multiplying radius
            // stretches, where zero would collapse the radius.
            if (stretchL == 0) { Model.Beep(); return false; }
            // ext3D is a value type here, because fields are assigned on an unassigned local.
            // Assignments such as axisDir = cPt therefore copy, and axisDir is reused as scratch
            // space in several branches.
            ext3D axisDir, objCenter, cutPt;
            double x, y, z, delta2, radius1, rad1, rad2, cPt_z;
            // cObj is used only to look up primType. Every edit below goes to this instance's own
            // fields, and the undo events name Model.selectedObj, not cObj.
            int cObj = index();
            // Set to 1 when the cone's radius is scaled and 2 when radius2 is scaled, so the undo
            // record shows which radius changed; it stays 0 otherwise.
            int dirFlag;
            //
            //Stretch Objects
            //
            switch (Model.objM[cObj].primType)
            {
                //
                //Sphere case
                //
                case primitiveType.SPHERE:
                    if (stretchL == 0) { Model.Beep(); return false; }
                    // y keeps the old objSize so the undo record can hold both the previous and
                    // the new radius. Those are absolute values because this branch does not
                    // scale.
                    y = objSize;
                    // For a sphere, stretchL is the new radius itself, not a factor. objSize holds
                    // the radius, and every entry of size is the diameter.
                    objSize = stretchL;
                    primData.radius = stretchL;
                    primData.size.x = 2 * stretchL;
                    primData.size.y = 2 * stretchL;
                    primData.size.z = 2 * stretchL;
                    // Sphere volume 4/3·π·r³; for example, r = 2 gives about 33.51.
                    V = Math.PI * (4.0 / 3.0) * stretchL * stretchL * stretchL;
                    M = ro * V;
                    // Runs after M is updated, so the moment of inertia uses the new mass.
                    setMomentOfInertia();
                    // The old and new position are both bPt, because a sphere grows about its
                    // centre. The two size values are the saved old radius y and the new radius
                    // stretchL.
                    Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, bPt, bPt, RT, RT, y, stretchL, stretchDir, 0, 0, undo_Method.EVENT_RECORD);
                    break;
                //
                //Cone case
                //
                case primitiveType.CONE:
                    // Keeps the position from before any shift, so the undo record gets both the
                    // old and the new bPt.
                    objCenter = bPt;
                    dirFlag = 0;
                    switch (stretchDir)
                    {
                        //Length 
                        case 0:
                            if (stretchL == 0) { Model.Beep(); return false; }
                            // A radius2 of zero or less is treated as a pointed cone, where only
                            // the base radius exists.
                            if (primData.radius2 <= 0)
                            {
                                // stretchL multiplies the radius; for example, radius 2 with
                                // stretchL 1.5 becomes 3.
                                primData.radius *= stretchL;
                                setCenterOfMass();
                                setMomentOfInertia();
                                // |topPt.z| is used as half the height, because the height branch
                                // below moves basisPt and topPt by equal and opposite amounts. 2 *
                                // radius1 in the volume formula is the full height.
                                radius1 = Math.Abs(primData.topPt.z);
                                rad1 = primData.radius;
                                // Distance from the middle of the axis to the rim of the base:
                                // sqrt(halfHeight² + radius²).
                                objSize = Math.Sqrt(radius1 * radius1 + rad1 * rad1);
                                primData.size.x = 2 * rad1;
                                primData.size.y = 2 * rad1;
                                // Cone volume h·π·r²/3 with h = 2 * radius1; for example, radius1
                                // 3 (height 6) and radius 2 give 8π, about 25.1.
                                V = 2 * radius1 * Math.PI * rad1 * rad1 / 3;
                            }
                            else
                            {
                                // For a frustum, Model.dirVecVertex above 4 scales radius and
                                // anything else scales radius2. The order radius > radius2 is kept
                                // in both cases.
                                if (Model.dirVecVertex > 4)
                                {
                                    // Refuses a factor that would bring radius down to radius2 or
                                    // below. For example, radius 2, radius2 1 and factor 0.4 give
                                    // 0.8, so the request is rejected.
                                    if (primData.radius * stretchL <= primData.radius2)
                                    { Model.Beep(); return false; }
                                    primData.radius *= stretchL;
                                    setCenterOfMass();
                                    setMomentOfInertia();
                                    radius1 = Math.Abs(primData.topPt.z);
                                    rad1 = primData.radius;
                                    rad2 = primData.radius2;
                                    dirFlag = 1;
                                    objSize = Math.Sqrt(radius1 * radius1 + rad1 * rad1);
                                    primData.size.x = 2 * rad1;
                                    primData.size.y = 2 * rad1;
                                    // Frustum volume h·π·(r1² + r1·r2 + r2²)/3; for example, h =
                                    // 2, r1 = 2, r2 = 1 gives 14π/3, about 14.66.
                                    V = 2 * radius1 * Math.PI * (rad1 * rad1 + rad1 * rad2 + rad2 * rad2) / 3;
                                }
                                else
                                {
                                    // radius2 must stay strictly below radius. With radius 2 and
                                    // radius2 1, a factor of 2 reaches 2 and is rejected.
                                    if (primData.radius2 * stretchL >= primData.radius)
                                    { Model.Beep(); return false; }
                                    primData.radius2 *= stretchL;
                                    setCenterOfMass();
                                    setMomentOfInertia();
                                    radius1 = Math.Abs(primData.topPt.z);
                                    rad1 = primData.radius;
                                    rad2 = primData.radius2;
                                    // objSize and size.x/y depend only on radius and the height,
                                    // which this branch leaves alone, so they are not recomputed.
                                    dirFlag = 2;
                                    V = 2 * radius1 * Math.PI * (rad1 * rad1 + rad1 * rad2 + rad2 * rad2) / 3;
                                }
                            }
                            // Mass follows the new volume. setMomentOfInertia is called again here
                            // because the earlier call ran before M changed.
                            M = ro * V;
                            setMomentOfInertia();
                            // The record stores the factor stretchL together with dirFlag, which
                            // tells a radius change (1) from a radius2 change (2) or a
                            // pointed-cone change (0).
                            Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, objCenter, bPt, RT, RT, stretchL, 0, stretchDir, dirFlag, 0, undo_Method.EVENT_RECORD);
                            break;
                        // Top
                        case 1:
                        case 2:
                        case 3:
                            // stretchL is added to the height, so a value at or below minus the
                            // current height would leave zero or negative height. For example,
                            // with size.z 4, stretchL -4 is refused and -3 leaves height 1.
                            if (stretchL <= -primData.size.z)
                            { Model.Beep(); return false; }
                            // The local z axis is rotated by RT into the object's axis direction
                            // in world terms; bPt is shifted along it below.
                            axisDir.x = 0; axisDir.y = 0; axisDir.z = 1; axisDir.inUse = true;
                            axisDir = RT.TransformCoord(axisDir);
                            // The growth is split evenly between the two ends in local
                            // coordinates, so the shape stays centred on local z = 0 and topPt.z -
                            // basisPt.z equals size.z.
                            primData.size.z += stretchL;
                            primData.basisPt.z -= 0.5 * stretchL;
                            primData.topPt.z += 0.5 * stretchL;
                            setCenterOfMass();
                            setMomentOfInertia();
                            // Chooses between the pointed cone (radius2 <= 0) and the frustum,
                            // whose centroid and volume use different formulas.
                            switch (primData.radius2 <= 0)
                            {
                                case true:
                                    rad1 = primData.radius;
                                    // delta2 is the new full height after the stretch.
                                    delta2 = Math.Abs(primData.topPt.z - primData.basisPt.z);
                                    radius1 = 0.5 * delta2;
                                    objSize = Math.Sqrt(radius1 * radius1 + rad1 * rad1);
                                    primData.size.x = 2 * rad1;
                                    primData.size.y = 2 * rad1;
                                    V = 2 * radius1 * Math.PI * rad1 * rad1 / 3;
                                    // A cone's centroid lies a quarter of its height above the
                                    // base. With the base at -h/2, that puts it at -h/4 from the
                                    // middle.
                                    cPt.z = -0.25 * delta2;
                                    // 0.25 * stretchL is how far the centroid moves along the axis
                                    // when only the top end moves, and 0.75 * stretchL is how far
                                    // it moves from the top when only the base end moves. For
                                    // example, height 4 to 6: centroid-to-base 1 becomes 1.5
                                    // (shift 0.5), and centroid-to-top 3 becomes 4.5 (shift 1.5).
                                    switch (stretchVertex)
                                    {
                                        case 1:
                                        case 2:
                                        case 3:
                                        case 4:
                                            bPt.x += axisDir.x * 0.25 * stretchL;
                                            bPt.y += axisDir.y * 0.25 * stretchL;
                                            bPt.z += axisDir.z * 0.25 * stretchL;
                                            break;
                                        case 5:
                                        case 6:
                                        case 7:
                                        case 8:
                                            bPt.x -= axisDir.x * 0.75 * stretchL;
                                            bPt.y -= axisDir.y * 0.75 * stretchL;
                                            bPt.z -= axisDir.z * 0.75 * stretchL;
                                            break;
                                    }
                                    break;
                                default:
                                    rad1 = primData.radius;
                                    rad2 = primData.radius2;
                                    delta2 = Math.Abs(primData.topPt.z - primData.basisPt.z);
                                    radius1 = 0.5 * delta2;
                                    objSize = Math.Sqrt(radius1 * radius1 + rad1 * rad1);
                                    primData.size.x = 2 * rad1;
                                    primData.size.y = 2 * rad1;
                                    // Frustum volume h·π·(r1² + r1·r2 + r2²)/3 using the new
                                    // height delta2.
                                    V = delta2 * Math.PI * (rad1 * rad1 + rad1 * rad2 + rad2 * rad2) / 3;
                                    // cPt_z is the frustum centroid's distance from the radius
                                    // end; with radius2 = 0 it reduces to h/4. For example, r1 =
                                    // 2, r2 = 1, h = 3 gives 0.75·11/7, about 1.18.
                                    cPt_z = 0.25 * delta2 * (rad1 * rad1 + 2 * rad1 * rad2 + 3 * rad2 * rad2) / (rad1 * rad1 + rad1 * rad2 + rad2 * rad2);
                                    // Converts that distance into an offset from the middle of the
                                    // height; with the numbers above, 1.18 - 1.5 is about -0.32.
                                    cPt.z = -(0.5 * delta2 - Math.Abs(cPt_z));
                                    // Same roles as in the pointed case, with cPt_z / delta2
                                    // replacing 0.25. That ratio does not depend on the height
                                    // (about 0.393 for r1 = 2, r2 = 1), so using the new delta2
                                    // gives the centroid shift for stretchL.
                                    switch (stretchVertex)
                                    {
                                        case 1:
                                        case 2:
                                        case 3:
                                        case 4:
                                            bPt.x += axisDir.x * (cPt_z / delta2) * stretchL;
                                            bPt.y += axisDir.y * (cPt_z / delta2) * stretchL;
                                            bPt.z += axisDir.z * (cPt_z / delta2) * stretchL;
                                            break;
                                        case 5:
                                        case 6:
                                        case 7:
                                        case 8:
                                            bPt.x -= axisDir.x * (1 - cPt_z / delta2) * stretchL;
                                            bPt.y -= axisDir.y * (1 - cPt_z / delta2) * stretchL;
                                            bPt.z -= axisDir.z * (1 - cPt_z / delta2) * stretchL;
                                            break;
                                    }
                                    break;
                            }
                            // Mass and moment of inertia are refreshed from the volume computed in
                            // whichever branch ran.
                            M = ro * V;
                            setMomentOfInertia();
                            // objCenter is the position before the shift and bPt the position
                            // after it, so both are kept in the record.
                            Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, objCenter, bPt, RT, RT, stretchL, 0, stretchDir, 0, 0, undo_Method.EVENT_RECORD);
                            break;
                    }
                    break;
                //
                //Cylinder cases
                //
                case primitiveType.CYLINDER:
                case primitiveType.CYLINDER_BEVELLED:
                    // Both cylinder kinds are handled by the same code; nothing below looks at the
                    // bevel.
                    switch (stretchDir)
                    {
                        //
                        //Radius
                        //
                        case 0:
                            if (stretchL == 0) { Model.Beep(); return false; }
                            // stretchL multiplies the radius. The axis and position stay where
                            // they are, so bPt is not moved.
                            primData.radius *= stretchL;
                            radius1 = Math.Abs(primData.topPt.z);
                            rad1 = primData.radius;
                            objSize = Math.Sqrt(radius1 * radius1 + rad1 * rad1);
                            primData.size.x = 2 * rad1;
                            primData.size.y = 2 * rad1;
                            // Cylinder volume h·π·r² with h = 2 * radius1; for example, radius 1
                            // and radius1 2 give 4π.
                            V = 2 * radius1 * Math.PI * primData.radius * primData.radius;
                            M = ro * V;
                            setMomentOfInertia();
                            // Old and new position are both bPt because only the radius changed.
                            Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, bPt, bPt, RT, RT, stretchL, 0, stretchDir, 0, 0, undo_Method.EVENT_RECORD);
                            break;
                        //
                        //Height
                        //
                        case 1:
                        case 2:
                        case 3:
                            // Same lower bound as the cone: the height must stay above zero after
                            // adding stretchL.
                            if (stretchL <= -primData.size.z)
                            { Model.Beep(); return false; }
                            objCenter = bPt;
                            axisDir.x = 0; axisDir.y = 0; axisDir.z = 1; axisDir.inUse = true;
                            axisDir = RT.TransformCoord(axisDir);
                            //
                            //Location switch
                            //
                            switch (stretchVertex)
                            {
                                // A cylinder's centroid is at mid-height, so it moves half the
                                // stretch along the axis. Vertices 1 to 4 move bPt toward +axis
                                // and 5 to 8 toward -axis; for example, stretchL 2 shifts bPt by
                                // 1.
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                    bPt.x += axisDir.x * 0.5 * stretchL;
                                    bPt.y += axisDir.y * 0.5 * stretchL;
                                    bPt.z += axisDir.z * 0.5 * stretchL;
                                    break;
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                    bPt.x -= axisDir.x * 0.5 * stretchL;
                                    bPt.y -= axisDir.y * 0.5 * stretchL;
                                    bPt.z -= axisDir.z * 0.5 * stretchL;
                                    break;
                            }
                            //
                            //End of Location switch
                            //
                            primData.size.z += stretchL;
                            // The ends move apart symmetrically, so |topPt.z| read next is the new
                            // half height.
                            primData.basisPt.z -= 0.5 * stretchL;
                            primData.topPt.z += 0.5 * stretchL;
                            rad1 = primData.radius;
                            radius1 = Math.Abs(primData.topPt.z);
                            objSize = Math.Sqrt(radius1 * radius1 + rad1 * rad1);
                            // For example, radius 1 with the height going from 4 to 6 gives V =
                            // 6π.
                            V = 2 * radius1 * Math.PI * rad1 * rad1;
                            M = ro * V;
                            setMomentOfInertia();
                            // The record stores the additive stretchL with both positions.
                            Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, objCenter, bPt, RT, RT, stretchL, 0, stretchDir, 0, 0, undo_Method.EVENT_RECORD);
                            break;
                    }
                    break;
                //
                //Tube with radius case
                //
                case primitiveType.TUBE:
                    switch (stretchDir)
                    {
                        //
                        //Radius
                        //
                        case 0:
                            if (stretchL == 0) { Model.Beep(); return false; }
                            // The outer radius must stay above radius2, or the wall would vanish
                            // or invert. For example, radius 3, radius2 2 and factor 0.6 give 1.8,
                            // so the request is rejected.
                            if ((primData.radius * stretchL <= primData.radius2)) { Model.Beep(); return false; }
                            primData.radius *= stretchL;
                            radius1 = Math.Abs(primData.topPt.z);
                            rad1 = primData.radius;
                            rad2 = primData.radius2;
                            objSize = Math.Sqrt(radius1 * radius1 + rad1 * rad1);
                            primData.size.x = 2 * rad1;
                            primData.size.y = 2 * rad1;
                            // Ring area π(r² - r2²) times the height; for example, height 2, r 3,
                            // r2 2 gives 10π.
                            V = 2 * radius1 * Math.PI * (primData.radius * primData.radius - primData.radius2 * primData.radius2);
                            M = ro * V;
                            setMomentOfInertia();
                            // The flag 1 in the record marks that the outer radius was scaled.
                            Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, bPt, bPt, RT, RT, stretchL, 0, stretchDir, 1, 0, undo_Method.EVENT_RECORD);
                            break;
                        //
                        //Height
                        //
                        case 1:
                        case 2:
                        case 3:
                            if (stretchL <= -primData.size.z)
                            { Model.Beep(); return false; }
                            objCenter = bPt;
                            axisDir.x = 0; axisDir.y = 0; axisDir.z = 1; axisDir.inUse = true;
                            axisDir = RT.TransformCoord(axisDir);
                            //
                            //Location switch
                            //
                            switch (stretchVertex)
                            {
                                // Same half-stretch shift of bPt as the cylinder, since the tube's
                                // centroid is also at mid-height.
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                    bPt.x += axisDir.x * 0.5 * stretchL;
                                    bPt.y += axisDir.y * 0.5 * stretchL;
                                    bPt.z += axisDir.z * 0.5 * stretchL;
                                    break;
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                    bPt.x -= axisDir.x * 0.5 * stretchL;
                                    bPt.y -= axisDir.y * 0.5 * stretchL;
                                    bPt.z -= axisDir.z * 0.5 * stretchL;
                                    break;
                            }
                            //
                            //End of Location switch
                            //
                            primData.size.z += stretchL;
                            primData.basisPt.z -= 0.5 * stretchL;
                            primData.topPt.z += 0.5 * stretchL;
                            rad1 = primData.radius;
                            rad2 = primData.radius2;
                            radius1 = Math.Abs(primData.topPt.z);
                            objSize = Math.Sqrt(radius1 * radius1 + rad1 * rad1);
                            // Ring area times the new height 2 * radius1.
                            V = 2 * radius1 * Math.PI * (rad1 * rad1 - rad2 * rad2);
                            M = ro * V;
                            setMomentOfInertia();
                            Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, objCenter, bPt, RT, RT, stretchL, 0, stretchDir, 0, 0, undo_Method.EVENT_RECORD);
                            break;
                    }
                    break;
                //
                //
                case primitiveType.TUBE_SEGMENT:
                    switch (stretchDir)
                    {
                        //
                        //Radius
                        //
                        case 0:
                            if (stretchL == 0) { Model.Beep(); return false; }
                            if ((primData.radius * stretchL <= primData.radius2)) { Model.Beep(); return false; }
                            objCenter = bPt;
                            // cutPt holds cPt rotated by RT as it was before the radius changes.
                            cutPt = cPt;
                            cutPt = RT.TransformCoord(cutPt);
                            primData.radius *= stretchL;
                            // setCenterOfMass runs after the radius changes and before cPt is read
                            // again below.
                            setCenterOfMass();
                            setMomentOfInertia();
                            // bPt is moved by the difference between cPt rotated before and after
                            // setCenterOfMass, opposite to the change in the rotated cPt. Any
                            // change setCenterOfMass makes to cPt is thus offset in bPt.
                            axisDir = cPt;
                            axisDir = RT.TransformCoord(axisDir);
                            bPt.x += cutPt.x - axisDir.x;
                            bPt.y += cutPt.y - axisDir.y;
                            bPt.z += cutPt.z - axisDir.z;
                            radius1 = Math.Abs(primData.topPt.z);
                            rad1 = primData.radius;
                            rad2 = primData.radius2;
                            objSize = Math.Sqrt(radius1 * radius1 + rad1 * rad1);
                            primData.size.x = 2 * rad1;
                            primData.size.y = 2 * rad1;
                            // The full-tube volume is scaled by sweepAngle / 2π; for example, a
                            // sweep of π/2 keeps a quarter of it.
                            V = (primData.sweepAngle / (2 * Math.PI)) * 2 * radius1 * Math.PI * (primData.radius * primData.radius - primData.radius2 * primData.radius2);
                            M = ro * V;
                            // objCenter and bPt differ here whenever the cPt correction moved bPt.
                            Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, objCenter, bPt, RT, RT, stretchL, 0, stretchDir, 1, 0, undo_Method.EVENT_RECORD);
                            break;
                        //
                        //Height
                        //
                        case 1:
                        case 2:
                        case 3:
                            if (stretchL <= -primData.size.z)
                            { Model.Beep(); return false; }
                            objCenter = bPt;
                            axisDir.x = 0; axisDir.y = 0; axisDir.z = 1; axisDir.inUse = true;
                            axisDir = RT.TransformCoord(axisDir);
                            //
                            //Location switch
                            //
                            switch (stretchVertex)
                            {
                                // Same half-stretch shift of bPt along the axis as the cylinder
                                // and tube.
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                    bPt.x += axisDir.x * 0.5 * stretchL;
                                    bPt.y += axisDir.y * 0.5 * stretchL;
                                    bPt.z += axisDir.z * 0.5 * stretchL;
                                    break;
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                    bPt.x -= axisDir.x * 0.5 * stretchL;
                                    bPt.y -= axisDir.y * 0.5 * stretchL;
                                    bPt.z -= axisDir.z * 0.5 * stretchL;
                                    break;
                            }
                            //
                            //End of Location switch
                            //
                            primData.size.z += stretchL;
                            primData.basisPt.z -= 0.5 * stretchL;
                            primData.topPt.z += 0.5 * stretchL;
                            rad1 = primData.radius;
                            rad2 = primData.radius2;
                            radius1 = Math.Abs(primData.topPt.z);
                            objSize = Math.Sqrt(radius1 * radius1 + rad1 * rad1);
                            // Same swept fraction of the ring volume as in the radius branch, now
                            // with the new height.
                            V = (primData.sweepAngle / (2 * Math.PI)) * 2 * radius1 * Math.PI * (primData.radius * primData.radius - primData.radius2 * primData.radius2);
                            M = ro * V;
                            setMomentOfInertia();
                            Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, objCenter, bPt, RT, RT, stretchL, 0, stretchDir, 0, 0, undo_Method.EVENT_RECORD);
                            break;
                    }
                    break;
                //
                //Torus case
                //
                case primitiveType.TORUS:
                    // Only a radius change (stretchDir 0) is handled for a torus; other directions
                    // change nothing and still return true.
                    switch (stretchDir)
                    {
                        case 0:
                            if (stretchL == 0) { Model.Beep(); return false; }
                            // Model.dirVecVertex of 4 or less scales radius and anything else
                            // scales radius2. Unlike the tube and cone, no ordering check is made
                            // between the two.
                            if (Model.dirVecVertex <= 4)
                            {
                                primData.radius *= stretchL;
                            }
                            else
                            {
                                primData.radius2 *= stretchL;
                            }
                            rad1 = primData.radius;
                            rad2 = primData.radius2;
                            // 2 * (radius + radius2) is the outer diameter; it sets both objSize
                            // and the x and y sizes.
                            objSize = 2 * (rad1 + rad2);
                            primData.size.x = 2 * (rad1 + rad2);
                            primData.size.y = 2 * (rad1 + rad2);
                            // Tube cross-section π·r2² times the centre circle 2π·r1; for example,
                            // radius 3 and radius2 1 give 6π², about 59.2.
                            V = rad2 * rad2 * Math.PI * 2 * rad1 * Math.PI;
                            M = ro * V;
                            setMomentOfInertia();
                            // The flag 1 or 2 in the record shows which of the two radii was
                            // scaled, using the same test as the scaling.
                            if (Model.dirVecVertex <= 4)
                            {
                                Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, bPt, bPt, RT, RT, stretchL, 0, stretchDir, 1, 0, undo_Method.EVENT_RECORD);
                            }
                            else
                            {
                                Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, bPt, bPt, RT, RT, stretchL, 0, stretchDir, 2, 0, undo_Method.EVENT_RECORD);
                            }
                            break;
            }
                    break;
                //
                //Torus degenerated case
                //
                case primitiveType.TORUS_SEGMENT:
                case primitiveType.TORUS_SEGMENT_2:
                    // Both torus segment kinds share the torus radius rules plus the cPt
                    // correction used for the tube segment.
                    switch (stretchDir)
                    {
                        case 0:
                            if (stretchL == 0) { Model.Beep(); return false; }
                            objCenter = bPt;
                            // The rotated cPt from before the change is kept so bPt can be
                            // corrected once setCenterOfMass has run.
                            cutPt = cPt;
                            cutPt = RT.TransformCoord(cutPt);
                            if (Model.dirVecVertex <= 4)
                            {
                                primData.radius *= stretchL;
                            }
                            else
                            {
                                primData.radius2 *= stretchL;
                            }
                            setCenterOfMass();
                            setMomentOfInertia();
                            axisDir = cPt;
                            axisDir = RT.TransformCoord(axisDir);
                            // Same correction as the tube segment: bPt absorbs the change in the
                            // rotated cPt.
                            bPt.x += cutPt.x - axisDir.x;
                            bPt.y += cutPt.y - axisDir.y;
                            bPt.z += cutPt.z - axisDir.z;
                            rad1 = primData.radius;
                            rad2 = primData.radius2;
                            objSize = 2 * (rad1 + rad2);
                            primData.size.x = 2 * (rad1 + rad2);
                            primData.size.y = 2 * (rad1 + rad2);
                            // Full torus volume scaled by the swept fraction sweepAngle / 2π.
                            V = (primData.sweepAngle / (2 * Math.PI)) * rad2 * rad2 * Math.PI * 2 * rad1 * Math.PI;
                            M = ro * V;
                            if (Model.dirVecVertex <= 4)
                            {
                                Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, objCenter, bPt, RT, RT, stretchL, 0, stretchDir, 1, 0, undo_Method.EVENT_RECORD);
                            }
                            else
                            {
                                Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, objCenter, bPt, RT, RT, stretchL, 0, stretchDir, 2, 0, undo_Method.EVENT_RECORD);
                            }
                            break;
                    }
                    break;
                    //
                    //Cuboid case
                    //
                    case primitiveType.CUBOID:
                        // This check uses the size along the stretched axis, so each stretch is
                        // limited by the current size of that same axis.
                        if (stretchL <= -(stretchDir == orthoDir.ORTHO_X ? primData.size.x : stretchDir == orthoDir.ORTHO_Y ? primData.size.y : primData.size.z))
                        { Model.Beep(); return false; }
                        // Starts at zero and becomes half the stretch in the X branch.
                        x = 0;
                        // Position before the shift, kept for the undo record.
                        objCenter = bPt;
                        switch (stretchDir)
                        {
                            ///X direction
                            case 1: //X+
                                // The local x axis is rotated by RT so bPt can be shifted along
                                // the box's own x direction.
                                axisDir.x = 1; axisDir.y = 0; axisDir.z = 0; axisDir.inUse = true;
                                axisDir = RT.TransformCoord(axisDir);
                                // Vertices 1, 4, 6 and 7 shift bPt toward +x and 2, 3, 5 and 8
                                // toward -x, by half the stretch; the box's centre moves half as
                                // far as the moving face.
                                switch (stretchVertex)
                                {
                                    case 1:
                                    case 4:
                                    case 6:
                                    case 7:
                                        bPt.x += axisDir.x * 0.5 * stretchL;
                                        bPt.y += axisDir.y * 0.5 * stretchL;
                                        bPt.z += axisDir.z * 0.5 * stretchL;
                                        break;
                                    case 2:
                                    case 3:
                                    case 5:
                                    case 8:
                                        bPt.x -= axisDir.x * 0.5 * stretchL;
                                        bPt.y -= axisDir.y * 0.5 * stretchL;
                                        bPt.z -= axisDir.z * 0.5 * stretchL;
                                        break;
                                }
                                // Each side grows by half the stretch. For example, stretchL 1
                                // moves every x coordinate on the x faces outward by 0.5 and
                                // widens the other faces by 0.5 at each edge.
                                x = 0.5 * stretchL;
                                // s3 (all -x) and s4 (all +x) are the x faces, as the normals
                                // below confirm. On the other four faces, the corners are pushed
                                // toward whichever x side they already lie on.
                                primData.surface.s1.pt1.x += x;
                                primData.surface.s1.pt2.x -= x;
                                primData.surface.s1.pt3.x -= x;
                                primData.surface.s1.pt4.x += x;

                                primData.surface.s2.pt1.x -= x;
                                primData.surface.s2.pt2.x += x;
                                primData.surface.s2.pt3.x += x;
                                primData.surface.s2.pt4.x -= x;

                                primData.surface.s3.pt1.x -= x;
                                primData.surface.s3.pt2.x -= x;
                                primData.surface.s3.pt3.x -= x;
                                primData.surface.s3.pt4.x -= x;

                                primData.surface.s4.pt1.x += x;
                                primData.surface.s4.pt2.x += x;
                                primData.surface.s4.pt3.x += x;
                                primData.surface.s4.pt4.x += x;

                                primData.surface.s5.pt1.x -= x;
                                primData.surface.s5.pt2.x += x;
                                primData.surface.s5.pt3.x += x;
                                primData.surface.s5.pt4.x -= x;

                                primData.surface.s6.pt1.x += x;
                                primData.surface.s6.pt2.x -= x;
                                primData.surface.s6.pt3.x -= x;
                                primData.surface.s6.pt4.x += x;

                                // Each face normal is rebuilt as a copy of its face's first corner
                                // plus a unit step: n1 +z, n2 -z, n3 -x, n4 +x, n5 +y, n6 -y.
                                // Because the corner moved, the normal's base point must be copied
                                // again.
                                primData.normVector.n1.pt1 = primData.surface.s1.pt1;
                                primData.normVector.n1.pt2 = primData.surface.s1.pt1;
                                primData.normVector.n1.pt2.z += 1;
                                primData.normVector.n2.pt1 = primData.surface.s2.pt1;
                                primData.normVector.n2.pt2 = primData.surface.s2.pt1;
                                primData.normVector.n2.pt2.z -= 1;
                                primData.normVector.n3.pt1 = primData.surface.s3.pt1;
                                primData.normVector.n3.pt2 = primData.surface.s3.pt1;
                                primData.normVector.n3.pt2.x -= 1;
                                primData.normVector.n4.pt1 = primData.surface.s4.pt1;
                                primData.normVector.n4.pt2 = primData.surface.s4.pt1;
                                primData.normVector.n4.pt2.x += 1;
                                primData.normVector.n5.pt1 = primData.surface.s5.pt1;
                                primData.normVector.n5.pt2 = primData.surface.s5.pt1;
                                primData.normVector.n5.pt2.y += 1;
                                primData.normVector.n6.pt1 = primData.surface.s6.pt1;
                                primData.normVector.n6.pt2 = primData.surface.s6.pt1;
                                primData.normVector.n6.pt2.y -= 1;

                                // size.x changes only after the face corners are moved, so the
                                // volume below uses the new width.
                                primData.size.x += stretchL;
                                // For example, a 2×3×4 box stretched by 1 in x gives 3×3×4, so V =
                                // 36.
                                V = primData.size.x * primData.size.y * primData.size.z;
                                M = ro * V;
                                setMomentOfInertia();
                                break;
                            //
                            ///Y direction
                            //
                            case 2: //Y+
                                // The local y axis is rotated into the box's y direction for the
                                // bPt shift.
                                axisDir.x = 0; axisDir.y = 1; axisDir.z = 0; axisDir.inUse = true;
                                axisDir = RT.TransformCoord(axisDir);
                                // Vertices 1, 2, 5 and 6 shift bPt toward +y and 3, 4, 7 and 8
                                // toward -y, by half the stretch.
                                switch (stretchVertex)
                                {
                                    case 1:
                                    case 2:
                                    case 5:
                                    case 6:
                                        bPt.x += axisDir.x * 0.5 * stretchL;
                                        bPt.y += axisDir.y * 0.5 * stretchL;
                                        bPt.z += axisDir.z * 0.5 * stretchL;
                                        break;
                                    case 3:
                                    case 4:
                                    case 7:
                                    case 8:
                                        bPt.x -= axisDir.x * 0.5 * stretchL;
                                        bPt.y -= axisDir.y * 0.5 * stretchL;
                                        bPt.z -= axisDir.z * 0.5 * stretchL;
                                        break;
                                }
                                y = 0.5 * stretchL;
                                // s5 (all +y) and s6 (all -y) are the y faces. The other four
                                // faces have pt1 and pt2 on the +y side and pt3 and pt4 on the -y
                                // side.
                                primData.surface.s1.pt1.y += y;
                                primData.surface.s1.pt2.y += y;
                                primData.surface.s1.pt3.y -= y;
                                primData.surface.s1.pt4.y -= y;

                                primData.surface.s2.pt1.y += y;
                                primData.surface.s2.pt2.y += y;
                                primData.surface.s2.pt3.y -= y;
                                primData.surface.s2.pt4.y -= y;

                                primData.surface.s3.pt1.y += y;
                                primData.surface.s3.pt2.y += y;
                                primData.surface.s3.pt3.y -= y;
                                primData.surface.s3.pt4.y -= y;

                                primData.surface.s4.pt1.y += y;
                                primData.surface.s4.pt2.y += y;
                                primData.surface.s4.pt3.y -= y;
                                primData.surface.s4.pt4.y -= y;

                                primData.surface.s5.pt1.y += y;
                                primData.surface.s5.pt2.y += y;
                                primData.surface.s5.pt3.y += y;
                                primData.surface.s5.pt4.y += y;

                                primData.surface.s6.pt1.y -= y;
                                primData.surface.s6.pt2.y -= y;
                                primData.surface.s6.pt3.y -= y;
                                primData.surface.s6.pt4.y -= y;

                                // Same normal rebuild as in the X branch, needed because every
                                // face's first corner has moved in y.
                                primData.normVector.n1.pt1 = primData.surface.s1.pt1;
                                primData.normVector.n1.pt2 = primData.surface.s1.pt1;
                                primData.normVector.n1.pt2.z += 1;
                                primData.normVector.n2.pt1 = primData.surface.s2.pt1;
                                primData.normVector.n2.pt2 = primData.surface.s2.pt1;
                                primData.normVector.n2.pt2.z -= 1;
                                primData.normVector.n3.pt1 = primData.surface.s3.pt1;
                                primData.normVector.n3.pt2 = primData.surface.s3.pt1;
                                primData.normVector.n3.pt2.x -= 1;
                                primData.normVector.n4.pt1 = primData.surface.s4.pt1;
                                primData.normVector.n4.pt2 = primData.surface.s4.pt1;
                                primData.normVector.n4.pt2.x += 1;
                                primData.normVector.n5.pt1 = primData.surface.s5.pt1;
                                primData.normVector.n5.pt2 = primData.surface.s5.pt1;
                                primData.normVector.n5.pt2.y += 1;
                                primData.normVector.n6.pt1 = primData.surface.s6.pt1;
                                primData.normVector.n6.pt2 = primData.surface.s6.pt1;
                                primData.normVector.n6.pt2.y -= 1;

                                // Height in y grows by the full stretchL while each face moved by
                                // half of it.
                                primData.size.y += stretchL;
                                V = primData.size.x * primData.size.y * primData.size.z;
                                M = ro * V;
                                setMomentOfInertia();
                                break;
                            //
                            //
                            ///Z direction
                            //
                            case 3: //Z+
                                // The local z axis is rotated into the box's z direction for the
                                // bPt shift.
                                axisDir.x = 0; axisDir.y = 0; axisDir.z = 1; axisDir.inUse = true;
                                axisDir = RT.TransformCoord(axisDir);
                                // Vertices 1 to 4 shift bPt toward +z and 5 to 8 toward -z, by
                                // half the stretch.
                                switch (stretchVertex)
                                {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                        bPt.x += axisDir.x * 0.5 * stretchL;
                                        bPt.y += axisDir.y * 0.5 * stretchL;
                                        bPt.z += axisDir.z * 0.5 * stretchL;
                                        break;
                                    case 5:
                                    case 6:
                                    case 7:
                                    case 8:
                                        bPt.x -= axisDir.x * 0.5 * stretchL;
                                        bPt.y -= axisDir.y * 0.5 * stretchL;
                                        bPt.z -= axisDir.z * 0.5 * stretchL;
                                        break;
                                }
                                z = 0.5 * stretchL;
                                // s1 (all +z) and s2 (all -z) are the z faces. On the side faces,
                                // corners move toward whichever z side they lie on.
                                primData.surface.s1.pt1.z += z;
                                primData.surface.s1.pt2.z += z;
                                primData.surface.s1.pt3.z += z;
                                primData.surface.s1.pt4.z += z;

                                primData.surface.s2.pt1.z -= z;
                                primData.surface.s2.pt2.z -= z;
                                primData.surface.s2.pt3.z -= z;
                                primData.surface.s2.pt4.z -= z;

                                primData.surface.s3.pt1.z += z;
                                primData.surface.s3.pt2.z -= z;
                                primData.surface.s3.pt3.z -= z;
                                primData.surface.s3.pt4.z += z;

                                primData.surface.s4.pt1.z -= z;
                                primData.surface.s4.pt2.z += z;
                                primData.surface.s4.pt3.z += z;
                                primData.surface.s4.pt4.z -= z;

                                primData.surface.s5.pt1.z += z;
                                primData.surface.s5.pt2.z += z;
                                primData.surface.s5.pt3.z -= z;
                                primData.surface.s5.pt4.z -= z;

                                primData.surface.s6.pt1.z += z;
                                primData.surface.s6.pt2.z += z;
                                primData.surface.s6.pt3.z -= z;
                                primData.surface.s6.pt4.z -= z;

                                // Same normal rebuild as in the other two directions.
                                primData.normVector.n1.pt1 = primData.surface.s1.pt1;
                                primData.normVector.n1.pt2 = primData.surface.s1.pt1;
                                primData.normVector.n1.pt2.z += 1;
                                primData.normVector.n2.pt1 = primData.surface.s2.pt1;
                                primData.normVector.n2.pt2 = primData.surface.s2.pt1;
                                primData.normVector.n2.pt2.z -= 1;
                                primData.normVector.n3.pt1 = primData.surface.s3.pt1;
                                primData.normVector.n3.pt2 = primData.surface.s3.pt1;
                                primData.normVector.n3.pt2.x -= 1;
                                primData.normVector.n4.pt1 = primData.surface.s4.pt1;
                                primData.normVector.n4.pt2 = primData.surface.s4.pt1;
                                primData.normVector.n4.pt2.x += 1;
                                primData.normVector.n5.pt1 = primData.surface.s5.pt1;
                                primData.normVector.n5.pt2 = primData.surface.s5.pt1;
                                primData.normVector.n5.pt2.y += 1;
                                primData.normVector.n6.pt1 = primData.surface.s6.pt1;
                                primData.normVector.n6.pt2 = primData.surface.s6.pt1;
                                primData.normVector.n6.pt2.y -= 1;

                                // Depth in z grows by stretchL; the volume is the product of the
                                // three edge lengths.
                                primData.size.z += stretchL;
                                V = primData.size.x * primData.size.y * primData.size.z;
                                M = ro * V;
                                setMomentOfInertia();
                                break;
                            //
                        }
                        // objSize is the length of the box's diagonal; for example, 3×3×4 gives
                        // sqrt(34), about 5.83.
                        objSize = Math.Sqrt(primData.size.x * primData.size.x + primData.size.y * primData.size.y + primData.size.z * primData.size.z);
                        //
                        Undo.NewEventLine(event_ID.EVT_OBJECT_STRETCH, objectClass.OBJECT, Model.selectedObj, Model.selectedObj, objCenter, bPt, RT, RT, stretchL, 0, stretchDir, 0, 0, undo_Method.EVENT_RECORD);
                        break;
                    //
                    //Prism
                    //
                    case primitiveType.PRISM:
                    // These primitive types have no stretch rule: nothing is changed, no undo
                    // event is recorded, and the method still returns true.
                    case primitiveType.PRISM_QUAD_STRIP:
                        break;
                    //
                    //Twist
                    //
                    case primitiveType.TWIST:
                        break;
                    //
                    //Grid4
                    //
                    case primitiveType.GRID4:
                        break;
                    //
                    //SweepLA
                    //
                    case primitiveType.SWEEP_LA:
                        break;
                    //
                    //Prism from tube surface
                    //
                    case primitiveType.TUBE_SURFACE:
                        break;
                    //
                    //Prism from Line Arc
                    //
                    case primitiveType.PRISM_LINE_ARC:
                        break;
                //
            }
            // Reached after every accepted stretch and after types or directions with no matching
            // case.
            return true;
        }
    }
}
