/// <summary>
/// This class contains all informations of one geometric object
/// </summary>

using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Microbe
    {
        /// <summary>
        /// Searches for a plane-to-plane snap while a cuboid is dragged. Each of its six face
        /// normals, shifted by the mouse drag, is tested against the six face normals of every
        /// other cuboid, and the first hit within the snap distance yields the translation in vec.
        /// Returns true only on a hit. On false, vec is the zero vector but still flagged inUse, so
        /// callers must test the return value rather than vec.
        /// </summary>
        public bool Assembly_FindCoord_Plane(int viewNr, Point startMouse, Point mouse, out ext3D vec)
        {
            /// <summary>
            /// This function tries to find a translation vector for assembling
            /// two objects via a snap to planes
            /// </summary>

            vec.x = 0; vec.y = 0; vec.z = 0;
            // inUse is set before any exit, so even a failed search hands back (0,0,0) marked as
            // in use.
            vec.inUse = true;

            int x, y, j, n, sod, xD, yD;
            double scale, dist, size;
            ext3D hV;

            // Three reusable point pairs: V1 holds the current normal of this object at its
            // undragged position, V2 the same normal moved by the drag, and V3 the normal of the
            // candidate object under test.
            PointPair V1 = new PointPair(), V2 = new PointPair(), V3 = new PointPair();
            // All six coordinates start at zero, so V2 holds defined values even if the view type
            // matches none of the cases below.
            V1.pt1.x =V1.pt1.y = V1.pt1.z = V1.pt2.x= V1.pt2.y= V1.pt2.z=0;
            V2.pt1.x =V2.pt1.y = V2.pt1.z = V2.pt2.x= V2.pt2.y= V2.pt2.z=0;
            V3.pt1.x =V3.pt1.y = V3.pt1.z = V3.pt2.x= V3.pt2.y= V3.pt2.z=0;
            V1.pt1.inUse = V2.pt1.inUse = V3.pt1.inUse = V1.pt2.inUse = V2.pt2.inUse = V3.pt2.inUse = true;
  
            // Snap tolerance in screen pixels; further down it is compared against model distances
            // multiplied by scale.
            sod = Model.modelParam.Pref_Assembly_SnapOnDistance;
            Cursor.Current = Cursors.WaitCursor;
  
            // n is this object's slot in Model.objM; its data is read through the array, and the
            // slot is skipped in the candidate loop so the object never snaps onto itself.
            n = index();

            //find coordinates where snapped
            scale = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;
            // scale converts model units to screen pixels (view scale times pixels per inch over
            // the model's inch factor). xD and yD are start minus current mouse, so a drag to the
            // right gives a negative xD; e.g. a 10 px drag right at scale 2 gives xD = -10 and a
            // model shift of +5 along the view's horizontal axis.
            xD= startMouse.X - mouse.X;
            yD= startMouse.Y - mouse.Y;
 
            // Only a MICROBE of primitive type CUBOID takes part; every other combination falls
            // through to return false.
            if (objType == objectType.MICROBE)
            {
                switch (primType)
                {
                    case primitiveType.CUBOID:
                        // loop 6 normvektors from previous object
                        for (x = 1; x <= 6; x++)
                        {
                            // Selects face normal x (n1 to n6) of this object; the six cases
                            // differ only in which normal they read.
                            switch (x)
                            {
                                case 1:
                                    // Both ends of the normal are rotated with this object's RT
                                    // and then shifted by its base point bPt, putting them in the
                                    // same space as the candidate normals built the same way
                                    // below.
                                    V1.pt1 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.normVector.n1.pt1);  // transform points from global to local space
                                    V1.pt2 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.normVector.n1.pt2);
                                    V1.pt1.x += (Model.objM[n].bPt.x);      // add them to base point
                                    V1.pt1.y += (Model.objM[n].bPt.y);
                                    V1.pt1.z += (Model.objM[n].bPt.z);
                                    V1.pt2.x += (Model.objM[n].bPt.x);      // add them to base point
                                    V1.pt2.y += (Model.objM[n].bPt.y);
                                    V1.pt2.z += (Model.objM[n].bPt.z);
                                    break;
                                case 2:
                                    V1.pt1 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.normVector.n2.pt1); // transform points from global to local space 
                                    V1.pt2 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.normVector.n2.pt2);
                                    V1.pt1.x += (Model.objM[n].bPt.x);      // add them to base point
                                    V1.pt1.y += (Model.objM[n].bPt.y);
                                    V1.pt1.z += (Model.objM[n].bPt.z);
                                    V1.pt2.x += (Model.objM[n].bPt.x);      // add them to base point
                                    V1.pt2.y += (Model.objM[n].bPt.y);
                                    V1.pt2.z += (Model.objM[n].bPt.z);
                                    break;
                                case 3:
                                    V1.pt1 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.normVector.n3.pt1); // transform points from global to local space 
                                    V1.pt2 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.normVector.n3.pt2);
                                    V1.pt1.x += (Model.objM[n].bPt.x);      // add them to base point
                                    V1.pt1.y += (Model.objM[n].bPt.y);
                                    V1.pt1.z += (Model.objM[n].bPt.z);
                                    V1.pt2.x += (Model.objM[n].bPt.x);      // add them to base point
                                    V1.pt2.y += (Model.objM[n].bPt.y);
                                    V1.pt2.z += (Model.objM[n].bPt.z);
                                    break;
                                case 4:
                                    V1.pt1 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.normVector.n4.pt1); // transform points from global to local space 
                                    V1.pt2 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.normVector.n4.pt2);
                                    V1.pt1.x += (Model.objM[n].bPt.x);      // add them to base point
                                    V1.pt1.y += (Model.objM[n].bPt.y);
                                    V1.pt1.z += (Model.objM[n].bPt.z);
                                    V1.pt2.x += (Model.objM[n].bPt.x);      // add them to base point
                                    V1.pt2.y += (Model.objM[n].bPt.y);
                                    V1.pt2.z += (Model.objM[n].bPt.z);
                                    break;
                                case 5:
                                    V1.pt1 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.normVector.n5.pt1); // transform points from global to local space 
                                    V1.pt2 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.normVector.n5.pt2);
                                    V1.pt1.x += (Model.objM[n].bPt.x);      // add them to base point
                                    V1.pt1.y += (Model.objM[n].bPt.y);
                                    V1.pt1.z += (Model.objM[n].bPt.z);
                                    V1.pt2.x += (Model.objM[n].bPt.x);      // add them to base point
                                    V1.pt2.y += (Model.objM[n].bPt.y);
                                    V1.pt2.z += (Model.objM[n].bPt.z);
                                    break;
                                case 6:
                                    V1.pt1 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.normVector.n6.pt1); // transform points from global to local space 
                                    V1.pt2 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.normVector.n6.pt2);
                                    V1.pt1.x += (Model.objM[n].bPt.x);      // add them to base point
                                    V1.pt1.y += (Model.objM[n].bPt.y);
                                    V1.pt1.z += (Model.objM[n].bPt.z);
                                    V1.pt2.x += (Model.objM[n].bPt.x);      // add them to base point
                                    V1.pt2.y += (Model.objM[n].bPt.y);
                                    V1.pt2.z += (Model.objM[n].bPt.z);
                                    break;
                            }                 

                            // Applies the drag to both ends of the normal, mapping screen axes to
                            // model axes per view: front moves x and y, left side moves z and y,
                            // top moves x and z. Screen y grows downward, hence yD is added for
                            // model y but subtracted for z in the top view. Any other view type
                            // leaves V2 as it was, which is zero on the first pass.
                            switch (Model.viewWindow[viewNr].theViewType)
                            {
                                case viewDirection.SIDE_VIEW_LEFT:
                                    V2.pt1.x = V1.pt1.x;
                                    // Example: at scale 4, a drag 8 px up gives yD = 8 and raises
                                    // both ends by 2 model units.
                                    V2.pt1.y = V1.pt1.y + yD / scale;           // y=y  
                                    V2.pt1.z = V1.pt1.z - xD / scale;           // z=x 
                                    V2.pt2.x = V1.pt2.x;
                                    V2.pt2.y = V1.pt2.y + yD / scale;           // y=y  
                                    V2.pt2.z = V1.pt2.z - xD / scale;           // z=x 
                                    V2.pt1.inUse = V2.pt2.inUse = true;
                                    break;
                                case viewDirection.FRONT_VIEW:
                                    V2.pt1.x = V1.pt1.x - xD / scale;           // x=x
                                    V2.pt1.y = V1.pt1.y + yD / scale;           // y=y
                                    V2.pt1.z = V1.pt1.z;                        // z=z 
                                    V2.pt2.x = V1.pt2.x - xD / scale;           // x=x
                                    V2.pt2.y = V1.pt2.y + yD / scale;           // y=y
                                    V2.pt2.z = V1.pt2.z;                        // z=z 
                                    V2.pt1.inUse = V2.pt2.inUse = true;
                                    break;
                                case viewDirection.TOP_VIEW:
                                    V2.pt1.x = V1.pt1.x - xD / scale;           // x=x
                                    V2.pt1.y = V1.pt1.y;                        // y=y
                                    V2.pt1.z = V1.pt1.z - yD / scale;           // z=y  
                                    V2.pt2.x = V1.pt2.x - xD / scale;           // x=x
                                    V2.pt2.y = V1.pt2.y;                        // y=y
                                    V2.pt2.z = V1.pt2.z - yD / scale;           // z=y  
                                    V2.pt1.inUse = V2.pt2.inUse = true;
                                    break;
                            }

                            // Candidates are slots 1 through lastMicrobe inclusive, so slot 0 is
                            // never visited. Objects are tested in ascending slot order and the
                            // first hit wins, so with several planes in range the result depends
                            // on this order.
                            for (y = 1; y <= Model.lastMicrobe; y++)
                            {
                                if (y != n)
                                {
                                    // Only other MICROBE objects of type CUBOID are considered;
                                    // the break after the normal loop leaves the switch only, so
                                    // the loop moves on to the next slot.
                                    if (Model.objM[y].objType == objectType.MICROBE)
                                    {
                                        switch (Model.objM[y].primType)
                                        {
                                            case primitiveType.CUBOID:
                                                // loop 6 normvektors from prisms
                                                for (j = 1; j <= 6; j++)
                                                {
                                                    // Builds candidate normal j of object y exactly as
                                                    // V1 was built for this object: rotate with y's RT,
                                                    // then shift by y's base point.
                                                    switch (j)
                                                    {
                                                        case 1:
                                                            V3.pt1 = Model.objM[y].RT.TransformCoord(Model.objM[y].primData.normVector.n1.pt1);  // transform points from global to local space
                                                            V3.pt2 = Model.objM[y].RT.TransformCoord(Model.objM[y].primData.normVector.n1.pt2);
                                                            V3.pt1.x += (Model.objM[y].bPt.x);      // add them to base point
                                                            V3.pt1.y += (Model.objM[y].bPt.y);
                                                            V3.pt1.z += (Model.objM[y].bPt.z);
                                                            V3.pt2.x += (Model.objM[y].bPt.x);      // add them to base point
                                                            V3.pt2.y += (Model.objM[y].bPt.y);
                                                            V3.pt2.z += (Model.objM[y].bPt.z);
                                                            break;
                                                        case 2:
                                                            V3.pt1 = Model.objM[y].RT.TransformCoord(Model.objM[y].primData.normVector.n2.pt1);  // transform points from global to local space
                                                            V3.pt2 = Model.objM[y].RT.TransformCoord(Model.objM[y].primData.normVector.n2.pt2);
                                                            V3.pt1.x += (Model.objM[y].bPt.x);      // add them to base point
                                                            V3.pt1.y += (Model.objM[y].bPt.y);
                                                            V3.pt1.z += (Model.objM[y].bPt.z);
                                                            V3.pt2.x += (Model.objM[y].bPt.x);      // add them to base point
                                                            V3.pt2.y += (Model.objM[y].bPt.y);
                                                            V3.pt2.z += (Model.objM[y].bPt.z);
                                                            break;
                                                        case 3:
                                                            V3.pt1 = Model.objM[y].RT.TransformCoord(Model.objM[y].primData.normVector.n3.pt1);  // transform points from global to local space
                                                            V3.pt2 = Model.objM[y].RT.TransformCoord(Model.objM[y].primData.normVector.n3.pt2);
                                                            V3.pt1.x += (Model.objM[y].bPt.x);      // add them to base point
                                                            V3.pt1.y += (Model.objM[y].bPt.y);
                                                            V3.pt1.z += (Model.objM[y].bPt.z);
                                                            V3.pt2.x += (Model.objM[y].bPt.x);      // add them to base point
                                                            V3.pt2.y += (Model.objM[y].bPt.y);
                                                            V3.pt2.z += (Model.objM[y].bPt.z);
                                                            break;
                                                        case 4:
                                                            V3.pt1 = Model.objM[y].RT.TransformCoord(Model.objM[y].primData.normVector.n4.pt1);  // transform points from global to local space
                                                            V3.pt2 = Model.objM[y].RT.TransformCoord(Model.objM[y].primData.normVector.n4.pt2);
                                                            V3.pt1.x += (Model.objM[y].bPt.x);      // add them to base point
                                                            V3.pt1.y += (Model.objM[y].bPt.y);
                                                            V3.pt1.z += (Model.objM[y].bPt.z);
                                                            V3.pt2.x += (Model.objM[y].bPt.x);      // add them to base point
                                                            V3.pt2.y += (Model.objM[y].bPt.y);
                                                            V3.pt2.z += (Model.objM[y].bPt.z);
                                                            break;
                                                        case 5:
                                                            V3.pt1 = Model.objM[y].RT.TransformCoord(Model.objM[y].primData.normVector.n5.pt1);  // transform points from global to local space
                                                            V3.pt2 = Model.objM[y].RT.TransformCoord(Model.objM[y].primData.normVector.n5.pt2);
                                                            V3.pt1.x += (Model.objM[y].bPt.x);      // add them to base point
                                                            V3.pt1.y += (Model.objM[y].bPt.y);
                                                            V3.pt1.z += (Model.objM[y].bPt.z);
                                                            V3.pt2.x += (Model.objM[y].bPt.x);      // add them to base point
                                                            V3.pt2.y += (Model.objM[y].bPt.y);
                                                            V3.pt2.z += (Model.objM[y].bPt.z);
                                                            break;
                                                        case 6:
                                                            V3.pt1 = Model.objM[y].RT.TransformCoord(Model.objM[y].primData.normVector.n6.pt1);  // transform points from global to local space
                                                            V3.pt2 = Model.objM[y].RT.TransformCoord(Model.objM[y].primData.normVector.n6.pt2);
                                                            V3.pt1.x += (Model.objM[y].bPt.x);      // add them to base point
                                                            V3.pt1.y += (Model.objM[y].bPt.y);
                                                            V3.pt1.z += (Model.objM[y].bPt.z);
                                                            V3.pt2.x += (Model.objM[y].bPt.x);      // add them to base point
                                                            V3.pt2.y += (Model.objM[y].bPt.y);
                                                            V3.pt2.z += (Model.objM[y].bPt.z);
                                                            break;
                                                    }

                                                    // distance of planes
                                                    dist = Model.calc3D.Distance_Point_Point(V2.pt1, V3.pt1);
                                                    // Cheap proximity filter: the intersection below is
                                                    // only tried when the dragged normal's first point
                                                    // is strictly closer to the candidate's first point
                                                    // than the two objects' objSize values added
                                                    // together. For example, sizes 5 and 3 allow a
                                                    // distance just under 8, and exactly 8 is rejected.
                                                    size = Model.objM[y].objSize + Model.objM[n].objSize;
                                                    if (dist < size)
                                                    {
                                                        // Model.op3D.Line_d_Plane_V_N receives the dragged
                                                        // normal V2 and the candidate normal V3 and returns
                                                        // a point hV. Its inUse flag tells whether a usable
                                                        // point was found; when it is false, this candidate
                                                        // is skipped.
                                                        hV = Model.op3D.Line_d_Plane_V_N(V2, V3);
                                                        if (hV.inUse)
                                                        {
                                                            // d takes the model distance from the dragged point
                                                            // V2.pt1 to hV, that is, how far the dragged face is
                                                            // from the found point.
                                                            this.d = Model.calc3D.Distance_Point_Point(V2.pt1, hV);
                                                            // With grid snapping switched off in modelParam, no
                                                            // plane snap is ever made, whatever the distances.
                                                            if (Model.modelParam.snapGrid)
                                                            {
                                                                // Multiplying by scale turns the model distance into
                                                                // pixels for comparison with the pixel tolerance
                                                                // sod; e.g. d = 2.5 at scale 4 is 10 px, which snaps
                                                                // when sod is 10 or more.
                                                                if (scale * d <= sod)
                                                                {
                                                                    // do assembly
                                                                    this.d = Model.calc3D.Distance_Point_Point(V1.pt1, hV);
                                                                    // The translation runs from the undragged point
                                                                    // V1.pt1 to hV, so it already contains the mouse
                                                                    // drag plus the final snap correction; d was just
                                                                    // overwritten with the length of this same vector.
                                                                    vec.x = hV.x - V1.pt1.x;
                                                                    vec.y = hV.y - V1.pt1.y;
                                                                    vec.z = hV.z - V1.pt1.z;
                                                                    // Returns at the first hit, so later normals and
                                                                    // objects are not examined.
                                                                    return true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            // Reached when no candidate passed every test, or when this object is not a MICROBE
            // cuboid.
            return false;
        }

        /// <summary>
        /// Searches for a coaxial snap while a rotationally symmetric primitive is dragged. The
        /// dragged basis and top points are expressed in each other such object's local frame, and
        /// when both lie close to that object's local z axis the object is moved onto that axis.
        /// Returns true with the translation in vec on the first hit, false otherwise.
        /// </summary>
        public bool Assembly_FindCoord_inLine2(int viewNr, Point startMouse, Point mouse, out ext3D vec)
        {
            /// <summary>
            /// This function tries to find a translation vector for assembling
            /// two objects via a snap into a line
            /// </summary>

            vec.x = 0; vec.y = 0; vec.z = 0;
            // vec is zero and marked inUse before any early return, so the bool result is the only
            // success signal.
            vec.inUse = true;
            // A snap value of zero or below disables this snap mode entirely; the method returns
            // before touching the cursor or reading objM.
            if (Model.modelParam.snapValue <= 0)
                return false;

            Cursor.Current=Cursors.WaitCursor;
            int n,sod,x;
            sod = Model.modelParam.Pref_Assembly_SnapOnDistance;

            // n is this object's slot; here the primitive type is read through Model.objM[n],
            // whereas the plane and hole methods read this object's own fields.
            n = index();

            // TORUS_SEGMENT_2 is listed only to do nothing; the five cylinder-like types below
            // share one path, and any other type returns false.
            switch (Model.objM[n].primType)
            {
                case primitiveType.TORUS_SEGMENT_2:
                    break;
                case primitiveType.CYLINDER:
                case primitiveType.TUBE:
                case primitiveType.CONE:
                case primitiveType.CYLINDER_BEVELLED:
                case primitiveType.FRUSTUM:
                    // find mouse coordinates 
                    ext3D p1, p2, p3, p4, hV, p5;
                    int p1x, p1y, p2x, p2y;
                    double scale;
                    scale = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                    // transform basis point and top point
                    p1 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.basisPt);
                    // p1 and p2 are the object's basis and top points, rotated by its RT and
                    // shifted by its base point bPt; together they define the axis being dragged.
                    p2 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.topPt);
                    p1.x += (Model.objM[n].bPt.x);      // add them to base point
                    p1.y += (Model.objM[n].bPt.y);
                    p1.z += (Model.objM[n].bPt.z);
                    p2.x += (Model.objM[n].bPt.x);      // add them to base point
                    p2.y += (Model.objM[n].bPt.y);
                    p2.z += (Model.objM[n].bPt.z);

                    // find mouse coordinates to compare with other objects
                    p5 = p1;
                    // p5 keeps the undragged basis point as the origin of the final translation.
                    // The mouse offset here is current minus start, the opposite sign of the other
                    // snap methods, so the view cases below add where those subtract; the
                    // resulting model shift is the same.
                    p1x = mouse.X - startMouse.X;       // startMouse offset
                    p1y = mouse.Y - startMouse.Y;

                    // Moves both axis ends by the drag: front view moves x and y, left side z and
                    // y, top x and z. Screen y grows downward, so it is subtracted for model y but
                    // added for model z in the top view. Example: at scale 2, a drag 6 px right in
                    // the front view gives p1x = 6 and +3 on x. Other view types leave the points
                    // undragged.
                    switch (Model.viewWindow[viewNr].theViewType)
                    {
                        case viewDirection.FRONT_VIEW:
                            p1.x += (p1x / scale);
                            p1.y -= (p1y / scale);
                            p2.x += (p1x / scale);
                            p2.y -= (p1y / scale);
                            break;
                        case viewDirection.SIDE_VIEW_LEFT:
                            p1.z += (p1x / scale);
                            p1.y -= (p1y / scale);
                            p2.z += (p1x / scale);
                            p2.y -= (p1y / scale);
                            break;
                        case viewDirection.TOP_VIEW:
                            p1.x += (p1x / scale);
                            p1.z += (p1y / scale);
                            p2.x += (p1x / scale);
                            p2.z += (p1y / scale);
                            break;
                    }

                    // Candidates are slots 1 through lastMicrobe except this one, visited in
                    // ascending order, and the first match wins. Unlike the hole methods, neither
                    // inUse nor objType is tested here.
                    for (x = 1; x <= Model.lastMicrobe; x++)
                    {
                        if (x != n)
                        {
                            // Only cylinder-like candidates are tested, the same five types
                            // accepted for the dragged object.
                            switch (Model.objM[x].primType)
                            {
                                case primitiveType.TORUS_SEGMENT_2:
                                    break;
                                case primitiveType.CYLINDER:
                                case primitiveType.TUBE:
                                case primitiveType.CONE:
                                case primitiveType.CYLINDER_BEVELLED:
                                case primitiveType.FRUSTUM:
                                    // calculate positions
                                    p3.x = p1.x - Model.objM[x].bPt.x;   // mouse point cylinder
                                    p3.y = p1.y - Model.objM[x].bPt.y;
                                    p3.z = p1.z - Model.objM[x].bPt.z;
                                    p3.inUse = true;
                                    p4.x = p2.x - Model.objM[x].bPt.x;   // mouse point cone/frustum/cylinder
                                    p4.y = p2.y - Model.objM[x].bPt.y;
                                    p4.z = p2.z - Model.objM[x].bPt.z;
                                    p4.inUse = true;
                                    p3 = Model.objM[x].RT_INV.TransformCoord(p3);
                                    p4 = Model.objM[x].RT_INV.TransformCoord(p4);

                                    // The pixel variables are reused to hold the local x and y
                                    // offsets of both ends in pixels. The int cast truncates
                                    // toward zero, so e.g. 1.9 units at scale 5 becomes 9 px.
                                    p1x=(int)(scale * p3.x);
                                    p2x=(int)(scale * p3.y);
                                    p1y=(int)(scale * p4.x);
                                    p2y=(int)(scale * p4.y);
                                    // All four offsets must be within sod pixels, meaning both
                                    // ends of the dragged axis lie near the candidate's axis, so
                                    // an axis that passes near it at only one end does not snap.
                                    // Example with sod 8: offsets 6, -3, 7 and 0 snap, while a
                                    // single 9 rejects.
                                    if (Math.Abs(p1x) <= sod && Math.Abs(p2x) <= sod
                                        && Math.Abs(p1y) <= sod && Math.Abs(p2y) <= sod)
                                    {
                                        // The snap point keeps the dragged basis point's local
                                        // height p3.z but sits on the axis, so the object may
                                        // still slide along the candidate's axis. It is then
                                        // rotated back with RT and shifted by the candidate's base
                                        // point into model space.
                                        hV.x = 0; hV.y=0; hV.z=p3.z; hV.inUse=true;
                                        hV = Model.objM[x].RT.TransformCoord(hV);
                                        hV.x += (Model.objM[x].bPt.x);
                                        hV.y += (Model.objM[x].bPt.y);
                                        hV.z += (Model.objM[x].bPt.z);
                                        // The translation runs from the undragged basis point p5
                                        // to the snap point, so it covers both the mouse drag and
                                        // the correction onto the axis.
                                        vec.x = (hV.x - p5.x);
                                        vec.y = (hV.y - p5.y);
                                        vec.z = (hV.z - p5.z);
                                        
                                        // Audible feedback is given only when the beep preference
                                        // is on.
                                        if (Model.Pref_BeepActivated)
                                            System.Media.SystemSounds.Asterisk.Play();

                                        return true;
                                    }
                                    // This break leaves the inner switch only, so the loop goes on
                                    // to the next slot.
                                    break;
                            }
                        }
                    }
                    break;
            }

            // Reached when no candidate matched or when this object is not cylinder-like.
            return false;
        }

        /// <summary>
        /// Searches for a hole-to-hole snap while a line-arc prism is dragged. Every circle of its
        /// contours, shifted by the drag, is compared within the view plane against every circle of
        /// every other line-arc prism in use. On the first pair within the snap distance, vec gets
        /// the offset that makes the two circle points coincide in the two axes of the view, and
        /// the third axis stays zero.
        /// </summary>
        public bool Assembly_FindCoord_Hole_Hole(int viewNr, Point startMouse, Point mouse, out ext3D vec)
        {
            /// <summary>
            /// This function tries to find a translation vector for assembling
            /// two objects via a snap into a cylinder hole
            /// </summary>

            vec.x = 0; vec.y = 0; vec.z = 0;
            // vec starts as the zero vector marked inUse, and it stays like that when false is
            // returned.
            vec.inUse = true;

            Cursor.Current = Cursors.WaitCursor;
            int x, contour, elem, contour2, elem2,n,sod,idx;

            // n is this object's slot, used only to skip itself among the candidates.
            n = index();

            double scale = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;
            // find coordinates where snapped

            sod = Model.modelParam.Pref_Assembly_SnapOnDistance;
            // del is the pixel tolerance expressed in model units; e.g. sod 10 at scale 4 gives
            // 2.5 units. The cast keeps the division in floating point.
            double del =(double)sod / scale;
            // pp holds the dragged circle point; only its two in-plane components are ever
            // written.
            ext3D p, p2, pp;

            // Without grid snapping, or for a non-MICROBE object, nothing is searched.
            if (Model.modelParam.snapGrid && objType == objectType.MICROBE)
            {
                switch (primType)
                {
                    case primitiveType.PRISM_LINE_ARC:

                        // loop all holes in this prisma (APT, Assembly Point)
                        contour = primData.contourDataIdx;
                        // Contours form a linked list through objCD.nextContour, starting at
                        // primData.contourDataIdx, and elements form a list through
                        // objED.nextElemIdx. Index 0 ends a list, so an object whose
                        // contourDataIdx is 0 is skipped.
                        while (contour > 0)
                        {
                            elem = Model.objCD[contour].elemDataIdx;
                            while (elem > 0)
                            {
                                // Only CIRCLE elements count as holes; other element types are
                                // passed over.
                                if (Model.objED[elem].elemType == elementType.CIRCLE)
                                {
                                    // The circle's point comes from the shared pData table via
                                    // pDataIdx and is rotated with this object's RT and shifted by
                                    // its base point. x only carries the index here; it is reused
                                    // as the candidate loop counter once p has been read.
                                    x = Model.objED[elem].pDataIdx;
                                    p = Model.pData[x];
                                    p = this.RT.TransformCoord(p);   // transform points from global to local space
                                    p.x += (this.bPt.x);     // add them to base point
                                    p.y += (this.bPt.y);
                                    p.z += (this.bPt.z);

                                    // loop all other prisma with other holes (BPT, factory Point)
                                    for (x = 1; x<=Model.lastMicrobe; x++)
                                    {
                                        if (x != n)
                                        {
                                            // Candidates must be in use, MICROBE, and
                                            // PRISM_LINE_ARC; their contours are walked the same
                                            // way as this object's.
                                            if (Model.objM[x].inUse && Model.objM[x].objType == objectType.MICROBE)
                                            {
                                                if (Model.objM[x].primType == primitiveType.PRISM_LINE_ARC)
                                                {
                                                    contour2 = Model.objM[x].primData.contourDataIdx;
                                                    while (contour2 > 0)
                                                    {
                                                        elem2 = Model.objCD[contour2].elemDataIdx;
                                                        while (elem2 > 0)
                                                        {
                                                            if (Model.objED[elem2].elemType == elementType.CIRCLE)
                                                            {
                                                                // find translation by mouse
                                                                idx = Model.objED[elem2].pDataIdx;
                                                                // Each candidate circle point p2 is brought into
                                                                // model space with the candidate's own RT and base
                                                                // point.
                                                                p2 = Model.pData[idx];
                                                                p2 = Model.objM[x].RT.TransformCoord(p2);   // transform points from global to local space
                                                                p2.x += (Model.objM[x].bPt.x);     // add them to base point
                                                                p2.y += (Model.objM[x].bPt.y);
                                                                p2.z += (Model.objM[x].bPt.z);

                                                                // The same drag is recomputed for every candidate
                                                                // circle; any view type other than the three listed
                                                                // never snaps.
                                                                switch (Model.viewWindow[viewNr].theViewType)
                                                                {
                                                                    case viewDirection.FRONT_VIEW:
                                                                        // Start minus current, so a drag to the right gives
                                                                        // a negative xD and moves the point toward +x by
                                                                        // xD/scale.
                                                                        int xD = startMouse.X - mouse.X;
                                                                        int yD = startMouse.Y - mouse.Y;

                                                                        // Example: at scale 2, a drag 10 px left gives xD =
                                                                        // 10 and pp.x = p.x - 5; a drag 4 px up gives yD = 4
                                                                        // and pp.y = p.y + 2, since screen y grows downward.
                                                                        pp.x = (p.x - (xD / scale));   // mouse point Front view
                                                                        pp.y = (p.y + (yD / scale));

                                                                        // Both in-plane differences must be within del, a
                                                                        // square window rather than a circle; e.g. with del
                                                                        // 2.5, differences of 2 and 2.4 snap, while 2.6 in
                                                                        // either axis does not.
                                                                        if (Model.modelParam.snapGrid)
                                                                            if (Math.Abs(pp.x - p2.x) <= del
                                                                            &&  Math.Abs(pp.y - p2.y) <= del)
                                                                        {
                                                                            // do assembly
                                                                            vec.x = (p2.x - p.x);
                                                                            // The translation runs from the undragged circle
                                                                            // point p to the candidate's, so the holes line up
                                                                            // exactly regardless of where the mouse ended inside
                                                                            // the window; vec.z stays zero in the front view.
                                                                            vec.y = (p2.y - p.y);
                                                                            return true;
                                                                        }
                                                                        break;
                                                                    case viewDirection.SIDE_VIEW_LEFT:
                                                                        xD = startMouse.X - mouse.X;
                                                                        yD = startMouse.Y - mouse.Y;

                                                                        // The left side view maps screen x onto model z and
                                                                        // screen y onto model y, with the same signs as the
                                                                        // front view.
                                                                        pp.z = (p.z - (xD / scale));   // mouse point Side view
                                                                        pp.y = (p.y + (yD / scale));

                                                                        if (Model.modelParam.snapGrid)
                                                                            if (Math.Abs(pp.z - p2.z) <= del
                                                                            &&  Math.Abs(pp.y - p2.y) <= del)
                                                                        {
                                                                            // do assembly
                                                                            vec.z = (p2.z - p.z);
                                                                            // Only z and y are set, so vec.x stays zero.
                                                                            vec.y = (p2.y - p.y);
                                                                            return true;
                                                                        }
                                                                        break;
                                                                    case viewDirection.TOP_VIEW:
                                                                        xD = startMouse.X - mouse.X;
                                                                        yD = startMouse.Y - mouse.Y;

                                                                        // The top view maps screen x onto x and screen y
                                                                        // onto z; z is decreased by yD, so a drag downward
                                                                        // (negative yD) raises z.
                                                                        pp.x = (p.x - (xD / scale));   // mouse point Top view
                                                                        pp.z = (p.z - (yD / scale));

                                                                        if (Model.modelParam.snapGrid)
                                                                            if (Math.Abs(pp.x - p2.x) <= del
                                                                            &&  Math.Abs(pp.z - p2.z) <= del)
                                                                        {
                                                                            // do assembly
                                                                            vec.x = (p2.x - p.x);
                                                                            // Only x and z are set, so vec.y stays zero.
                                                                            vec.z = (p2.z - p.z);
                                                                            return true;

                                                                        }
                                                                        break;
                                                                }
                                                            }
                                                            // Advances to the candidate's next element; this
                                                            // runs whether or not the element was a circle.
                                                            elem2 = Model.objED[elem2].nextElemIdx;
                                                        }
                                                        contour2 = Model.objCD[contour2].nextContour;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Moves to the next element of this object's contour after all
                                // candidates were tried for the current one.
                                elem = Model.objED[elem].nextElemIdx;
                            }
                            contour = Model.objCD[contour].nextContour;
                        }
                        break;
                }
            }
            // Reached when no pair of circles came within del, or when the preconditions at the
            // top were not met.
            return false;    
        }
        
        /// <summary>
        /// Searches for a snap of a dragged cylinder, tube or bevelled cylinder into a hole. Its
        /// basis point, shifted by the drag, is compared within the view plane against the circle
        /// points of every other line-arc prism in use. The first within the snap distance gives a
        /// translation in the view's two axes.
        /// </summary>
        public bool Assembly_FindCoord_Cylinder_Hole(int viewNr, System.Drawing.Point startMouse, System.Drawing.Point mouse, out ext3D vec)
        {
            /// <summary>
            /// This function tries to find a translation vector for assembling
            /// two objects via a snap into a cylinder hole
            /// </summary>

            vec.x=0; vec.y = 0; vec.z = 0;
            // vec begins as the zero vector marked inUse and stays that way when false is
            // returned.
            vec.inUse = true;

            int x, contour, elem, n, idx;
            ext3D p, pp, p2;
            Cursor.Current = Cursors.WaitCursor;
    
            double scale;
            n = index();
            scale = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

            // find coordinates where snapped
            int sod;
            sod = Model.modelParam.Pref_Assembly_SnapOnDistance;
            // The tolerance is held in two forms, del in model units and sodd in pixels; with
            // scale 4 and sod 10, del is 2.5.
            double del = (double)sod / scale;
            double sodd= (double)Model.modelParam.Pref_Assembly_SnapOnDistance;
            // Grid snapping must be on and this object must be a MICROBE of one of the three
            // cylinder types; cones and frustums are not snapped into holes here.
            if (Model.modelParam.snapGrid)
            {
                if (objType == objectType.MICROBE)
                {
                    switch (primType)
                    {
                        case primitiveType.CYLINDER:
                        case primitiveType.TUBE:
                        case primitiveType.CYLINDER_BEVELLED:

                            // find coordinates of cylinder under cursor position
                            ext3D p3,p4;
                            int p1x, p1y;

                            // transform basis point and top point
                            p3 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.basisPt);
                            p4 = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.topPt);
                            p3.x += (Model.objM[n].bPt.x);      // add them to base point
                            p3.y += (Model.objM[n].bPt.y);
                            p3.z += (Model.objM[n].bPt.z);
                            p4.x += (Model.objM[n].bPt.x);      // add them to base point
                            p4.y += (Model.objM[n].bPt.y);
                            p4.z += (Model.objM[n].bPt.z);

                            // Start minus current mouse, as in the plane and hole-to-hole
                            // searches.
                            p1x = startMouse.X - mouse.X;
                            p1y = startMouse.Y - mouse.Y;

                            // Front moves x and y, left side z and y, top x and z. Screen y grows
                            // downward, hence the plus for model y and the minus for model z.
                            // Other view types leave p3 at the undragged basis point.
                            switch (Model.viewWindow[viewNr].theViewType)
                            {
                                case viewDirection.FRONT_VIEW:
                                    p3.x -= p1x / scale;
                                    p3.y += p1y / scale;
                                    p4.x -= p1x / scale;
                                    p4.y += p1y / scale;
                                break;
                                case viewDirection.SIDE_VIEW_LEFT:
                                    p3.z -= p1x / scale;
                                    p3.y += p1y / scale;
                                    p4.z -= p1x / scale;
                                    p4.y += p1y / scale;
                                break;
                                case viewDirection.TOP_VIEW:
                                    p3.x -= p1x / scale;
                                    p3.z -= p1y / scale;
                                    p4.x -= p1x / scale;
                                    p4.z -= p1y / scale;
                                break;
                            }

                            // loop all other prisma with other holes (BPT, factory Point)
                            for (x = 1; x <= Model.lastMicrobe; x++)
                            {
                                // Candidates are every other slot from 1 to lastMicrobe that is in
                                // use, a MICROBE and a line-arc prism, tested in ascending order.
                                if (x != n && Model.objM[x].inUse && Model.objM[x].objType == objectType.MICROBE && Model.objM[x].primType == primitiveType.PRISM_LINE_ARC)
                                {
                                    contour = Model.objM[x].primData.contourDataIdx;
                                    // Contour and element lists are walked until an index of 0, as
                                    // in the hole-to-hole search.
                                    while (contour > 0)
                                    {
                                        elem = Model.objCD[contour].elemDataIdx;
                                        while (elem > 0)
                                        {
                                            if (Model.objED[elem].elemType == elementType.CIRCLE)
                                            {
                                                // find translation by mouse
                                                idx = Model.objED[elem].pDataIdx;
                                                // The circle point is taken from pData and moved
                                                // into model space with the candidate's RT and base
                                                // point.
                                                pp = Model.pData[idx];

                                                pp = Model.objM[x].RT.TransformCoord(pp);   // transform points from global to local space
                                                pp.x += (Model.objM[x].bPt.x);     // add them to base point
                                                pp.y += (Model.objM[x].bPt.y);
                                                pp.z += (Model.objM[x].bPt.z);

                                                switch (Model.viewWindow[viewNr].theViewType)
                                                {
                                                    case viewDirection.FRONT_VIEW:
                                                        // check 2D distance
                                                        d = Math.Sqrt((pp.x - p3.x) * (pp.x - p3.x) + (pp.y - p3.y) * (pp.y - p3.y));
                                                        // d is the in-plane distance between the dragged
                                                        // basis point and the circle point. The front view
                                                        // compares it in pixels against sodd, the other
                                                        // views in model units against del, which is the
                                                        // same threshold: with scale 4, sod 10 and d = 2,
                                                        // that is 8 px ≤ 10 and 2 ≤ 2.5.
                                                        if (scale * d <= sodd)
                                                        {
                                                            // do assembly
                                                            p = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.basisPt);
                                                            // The target is recomputed from pData[idx] rather
                                                            // than reused from pp, and only the x and y offsets
                                                            // are added, since only those enter vec.
                                                            p2 = Model.objM[x].RT.TransformCoord(Model.pData[idx]);   // transform points from global to local space
                                                            p.x += (Model.objM[n].bPt.x);     // add them to base point
                                                            p.y += (Model.objM[n].bPt.y);
                                                            p2.x += (Model.objM[x].bPt.x);     // add them to base point
                                                            p2.y += (Model.objM[x].bPt.y);

                                                            // vec moves the undragged basis point onto the
                                                            // circle point in x and y, and vec.z stays zero.
                                                            vec.x = (p2.x - p.x);
                                                            vec.y = (p2.y - p.y);
                                                            return true;
                                                        }
                                                        break;
                                                    case viewDirection.SIDE_VIEW_LEFT:
                                                        d = Math.Sqrt((pp.z - p3.z) * (pp.z - p3.z) + (pp.y - p3.y) * (pp.y - p3.y));
                                                        // Left side view: the distance is taken in z and y
                                                        // and compared in model units.
                                                        if (d <= del)
                                                        {
                                                            // do assembly
                                                            p = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.basisPt);
                                                            p2 = Model.objM[x].RT.TransformCoord(Model.pData[idx]);   // transform points from global to local space
                                                            // Only z and y are offset, matching the components
                                                            // written to vec.
                                                            p.z += (Model.objM[n].bPt.z);     // add them to base point
                                                            p.y += (Model.objM[n].bPt.y);
                                                            p2.z += (Model.objM[x].bPt.z);     // add them to base point
                                                            p2.y += (Model.objM[x].bPt.y);

                                                            vec.z = (p2.z - p.z);
                                                            vec.y = (p2.y - p.y);
                                                            return true;
                                                        }
                                                        break;
                                                    case viewDirection.TOP_VIEW:
                                                        d = Math.Sqrt((pp.x - p3.x) * (pp.x - p3.x) + (pp.z - p3.z) * (pp.z - p3.z));
                                                        // Top view: the distance is taken in x and z.
                                                        if (d <= del)
                                                        {
                                                            // do assembly
                                                            p = Model.objM[n].RT.TransformCoord(Model.objM[n].primData.basisPt);
                                                            p2 = Model.objM[x].RT.TransformCoord(Model.pData[idx]);   // transform points from global to local space
                                                            p.x += (Model.objM[n].bPt.x);     // add them to base point
                                                            p.z += (Model.objM[n].bPt.z);
                                                            p2.x += (Model.objM[x].bPt.x);     // add them to base point
                                                            p2.z += (Model.objM[x].bPt.z);

                                                            // vec.y stays zero in the top view.
                                                            vec.x = (p2.x - p.x);
                                                            vec.z = (p2.z - p.z);
                                                            return true;

                                                        }
                                                        break;
                                                }
                                            }
                                            // Next element; this runs for circles that missed as
                                            // well as for non-circle elements.
                                            elem = Model.objED[elem].nextElemIdx;
                                        }
                                        contour = Model.objCD[contour].nextContour;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            // Reached when nothing came within range or when the preconditions failed.
            return false;
        }
    }
}
