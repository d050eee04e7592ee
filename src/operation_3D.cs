/*
 * Classifies points against the simulation's 3D primitives (inside, on the surface, outside or no
 * data), intersects lines and edges with planes and faces, records cuboid contacts, and finds the
 * objects nearest a point. Most point tests move the world point into an object's local frame by
 * subtracting bPt and applying RT_INV, then compare it with that object's primData sizes. The
 * cuboid routines go the other way: they carry stored normals and corners into world space with RT
 * and then bPt. Results use -1 interior, 0 surface, 1 exterior and 2 no data, and contacts are
 * appended to testInteraction.
 */
using System;
using System.Windows.Forms;


namespace sonar
{
    /// <summary>
    /// Holds no state apart from eps_global. Every method reads object data from the Model tables
    /// by the index it is given, so k, a and b must be valid indices into Model.objM (or
    /// Model.objSPH for particles).
    /// </summary>
    public class operation_3D : Simulation
    {
        /// <summary>
        /// The 1e-10 tolerance is shared by the halfspace test, the plane intersections and the
        /// normal-length check. Point_Relative_Halfspace squares it to 1e-20 to compare squared
        /// distances, and Point_Relative_Rectangle takes its square root, 1e-5.
        /// </summary>
        private double eps_global;         // min. distance

        /// ----------------------------------------------------------------
        public operation_3D()
        {
            // Sets only the tolerance.
            eps_global = 1e-10;
        }

        /// ----------------------------------------------------------------

        // int flag = -1 : interior, 0 : on surface, 1 : exterior, 2 : no data
        public int Point_Relative_Object(ext3D pt, int k)
        {
            // A slot whose inUse is false yields 2 before its type is read, so callers can tell
            // empty slots from exterior points. Only the cuboid branch can yield 0; every other
            // primitive answers just -1 or 1, and any type without a case counts as exterior.
            if (!Model.objM[k].inUse)
            {
                return 2; 
            }

            switch (Model.objM[k].primType)
            {
                // A sphere is tested in world space against its centre bPt, with objSize as the
                // radius. A point exactly on the sphere counts as interior because of <=; for
                // example, centre at the origin, objSize 2 and point (0,2,0) give -1.
                case primitiveType.SPHERE:
                    if (Model.calc3D.Distance_Point_Point(pt, Model.objM[k].bPt) <= Model.objM[k].objSize)
                        return -1;      // interior
                    else
                        return 1;       // exterior

                case primitiveType.CUBOID:
                    return Point_Relative_Cuboid(pt, k);
                case primitiveType.PRISM:
                    return Point_Relative_Prism(pt, k);
                case primitiveType.PRISM_QUAD_STRIP:
                    return Point_Relative_Prism_QuadStrip(pt, k);
                // CYLINDER, TUBE and CYLINDER_BEVELLED share one test, so only radius and the z
                // extent enter for all three, and a change to Point_Relative_Cylinder alters each
                // of them.
                case primitiveType.CYLINDER:
                case primitiveType.TUBE:
                case primitiveType.CYLINDER_BEVELLED:
                    return Point_Relative_Cylinder(pt, k);
                case primitiveType.ROTATIONAL_LA:
                    return Point_Relative_Rotational(pt, k);
                case primitiveType.TORUS:
                    return Point_Relative_Torus(pt, k);
                case primitiveType.TORUS_SEGMENT:
                case primitiveType.TORUS_SEGMENT_2:
                    return Point_Relative_TorusSegment(pt, k);
                case primitiveType.PRISM_LINE_ARC:
                    return Point_Relative_PrismLineArc(pt, k);
                // Cones and frustums share the tapered test; a cone is the case where one of the
                // two radii is zero.
                case primitiveType.CONE:
                case primitiveType.FRUSTUM:
                    return Point_Relative_Frustum(pt, k);
                default:
                        return 1;
            }
        }

        /// <summary>
        /// Uses the same sphere test as Point_Relative_Object, but on the separate particle table
        /// Model.objSPH, so k indexes that table rather than objM.
        /// </summary>
        public int Point_Relative_Particle(ext3D pt, int k)
        {
            if (!Model.objSPH[k].inUse)
            {
                return 2;
            }

            if (Model.calc3D.Distance_Point_Point(pt, Model.objSPH[k].bPt) <= Model.objSPH[k].objSize)
                return -1;      // interior
            else
                return 1;       // exterior
        }

        public int Point_Relative_Torus(ext3D pt, int k)
        {
            ext3D p_sphere = new ext3D();
            ext3D pp_sphere = new ext3D();

            // Moves the point into the torus's local frame by subtracting the centre bPt and then
            // applying RT_INV. The order matters: rotating first would turn the point about the
            // world origin rather than about the object.
            p_sphere = pt;
            p_sphere.x -= Model.objM[k].bPt.x;
            p_sphere.y -= Model.objM[k].bPt.y;
            p_sphere.z -= Model.objM[k].bPt.z;
            p_sphere = Model.objM[k].RT_INV.TransformCoord(p_sphere);

            pp_sphere.x = 0.0;
            // Folds the point into the local y-z half plane, with y the distance from the local z
            // axis. Every point on a circle around that axis then maps to the same pair, and the
            // solid torus reduces to a disc.
            pp_sphere.y = Math.Sqrt(p_sphere.x * p_sphere.x + p_sphere.y * p_sphere.y);
            pp_sphere.z = p_sphere.z;

            // This is the centre of the tube's cross-section, at distance radius from the axis;
            // the point is interior within radius2 of it. Example: radius 5, radius2 1 and local
            // point (3,4,0.5) fold to (0,5,0.5), which is 0.5 from (0,5,0), so the result is -1.
            ext3D circlePt = new ext3D();
            circlePt.x = 0.0;
            circlePt.y = Model.objM[k].primData.radius;
            circlePt.z = 0.0;

            if (Model.calc3D.Distance_Point_Point(pp_sphere, circlePt) <= Model.objM[k].primData.radius2)
                return -1;      // interior
            else
                return 1;       // exterior
        }

        public int Point_Relative_TorusSegment(ext3D pt, int k)
        {
            double beta, alpha;
            ext3D p_sphere = new ext3D();
            ext3D pp_sphere = new ext3D();

            p_sphere = pt;
            p_sphere.x -= Model.objM[k].bPt.x;
            p_sphere.y -= Model.objM[k].bPt.y;
            p_sphere.z -= Model.objM[k].bPt.z;
            p_sphere = Model.objM[k].RT_INV.TransformCoord(p_sphere);
            // After the rotation, the local origin is shifted by cPt.y along local y. Both the
            // ring test and the angle below are therefore taken about a centre cPt.y away from
            // bPt.
            p_sphere.y -= Model.objM[k].cPt.y;

            pp_sphere.x = 0.0;
            pp_sphere.y = Math.Sqrt(p_sphere.x * p_sphere.x + p_sphere.y * p_sphere.y);
            pp_sphere.z = p_sphere.z;

            ext3D circlePt = new ext3D();
            circlePt.x = 0.0;
            circlePt.y = Model.objM[k].primData.radius;
            circlePt.z = 0.0;

            // The tube test runs first; only points within radius2 of the ring's centre circle go
            // on to the angular test.
            if (Model.calc3D.Distance_Point_Point(pp_sphere, circlePt) > Model.objM[k].primData.radius2)
                return 1;
            else
            {
                // Atan2 gives the point's angle around the local z axis in (-π, π]. The segment is
                // centred on +y (π/2) and spans sweepAngle in total. Example: sweepAngle π/2 gives
                // beta π/4; a point at angle π/2 + 0.3 passes, while one at angle 0 is 1.57 away
                // and is exterior. Points exactly on an angular end face count as exterior because
                // of the strict <, unlike the tube boundary.
                alpha = Math.Atan2(p_sphere.y, p_sphere.x);
                beta = 0.5 * Model.objM[k].primData.sweepAngle;

                if (Math.Abs(alpha - (Math.PI / 2.0)) < beta)
                    return -1;
                else
                    return 1;

            }

        }

        public int Point_Relative_Cylinder(ext3D pt, int k)
        {
            double alpha;
            ext3D p_sphere = new ext3D();

            p_sphere = pt;
            p_sphere.x -= Model.objM[k].bPt.x;
            p_sphere.y -= Model.objM[k].bPt.y;
            p_sphere.z -= Model.objM[k].bPt.z;
            p_sphere = Model.objM[k].RT_INV.TransformCoord(p_sphere);

            // The slab test treats the solid as centred on local z = 0, with half of the
            // base-to-top height on each side. Example: basisPt.z -2 and topPt.z 2 give alpha 2,
            // so local z 2.5 is exterior before any radial work.
            alpha = 0.5 * Math.Abs(Model.objM[k].primData.topPt.z - Model.objM[k].primData.basisPt.z);
            if (Math.Abs(p_sphere.z) > alpha)
                return 1;

            alpha = Model.objM[k].primData.radius;
            // Only the distance from the local z axis is compared with radius, and the boundary
            // counts as interior.
            if (Math.Sqrt(p_sphere.x * p_sphere.x + p_sphere.y * p_sphere.y) <= alpha)
                return -1;      // interior
            else
                return 1;       // exterior
        }

        public int Point_Relative_Frustum(ext3D pt, int k)
        {
            double alpha, r1, r2;
            ext3D p_sphere = new ext3D();

            p_sphere = pt;
            p_sphere.x -= Model.objM[k].bPt.x;
            p_sphere.y -= Model.objM[k].bPt.y;
            p_sphere.z -= Model.objM[k].bPt.z;
            p_sphere = Model.objM[k].RT_INV.TransformCoord(p_sphere);

            // The solid lies between basisPt.z and topPt.z, which setCenterOfMass may place
            // asymmetrically about z = 0.
            alpha = Model.objM[k].primData.topPt.z;
            // Both ends are inclusive, so a point exactly at topPt.z or basisPt.z goes on to the
            // radial test.
            if (p_sphere.z > alpha)
                return 1;

            alpha = Model.objM[k].primData.basisPt.z;
            if (p_sphere.z < alpha)
                return 1;

            // Example: basisPt.z -1, topPt.z 3, radius 2 and radius2 0 make a cone. At local z 1
            // the limit is 2 + (0 - 2)·(2/4) = 1, so a point 0.8 from the axis is interior. When
            // topPt.z equals basisPt.z, the one z that passes gives 0/0, r1 becomes NaN, and the
            // comparison then yields exterior.
            r1 = Model.objM[k].primData.radius;
            r2 = Model.objM[k].primData.radius2;

            // The radial limit tapers linearly from radius at basisPt.z to radius2 at topPt.z.
            r1 += (r2 - r1) * (p_sphere.z - Model.objM[k].primData.basisPt.z) / (Model.objM[k].primData.topPt.z - Model.objM[k].primData.basisPt.z);

            if (Math.Sqrt(p_sphere.x * p_sphere.x + p_sphere.y * p_sphere.y) <= r1)
                return -1;      // interior
            else
                return 1;       // exterior
        }

        /// <summary>
        /// Uses the same local frame and symmetric slab as the cylinder. Once the slab test passes,
        /// the point is handed to calc2D with the quad-strip outline stored under crossSectionIdx.
        /// </summary>
        public int Point_Relative_Prism_QuadStrip(ext3D pt, int k)
        {
            int idx;
            double alpha;
            bool sts;
            ext3D p_sphere = new ext3D();

            p_sphere = pt;
            p_sphere.x -= Model.objM[k].bPt.x;
            p_sphere.y -= Model.objM[k].bPt.y;
            p_sphere.z -= Model.objM[k].bPt.z;
            p_sphere = Model.objM[k].RT_INV.TransformCoord(p_sphere);

            alpha = 0.5 * Math.Abs(Model.objM[k].primData.topPt.z - Model.objM[k].primData.basisPt.z);
            if (Math.Abs(p_sphere.z) > alpha)
                return 1;

            idx = Model.objM[k].primData.crossSectionIdx;

            sts = Model.calc2D.Point_inPolygon_2D_QuadStrip(p_sphere, idx);
            if (sts == true)
                // point is inside the overall polygon
                return -1;      // interior
            else
                return 1;       // exterior
        }

        /// <summary>
        /// Differs from Point_Relative_Prism_QuadStrip only in the polygon routine: the outline at
        /// crossSectionIdx goes to the calc2D check named for convex polygons.
        /// </summary>
        public int Point_Relative_Prism(ext3D pt, int k)
        {
            int idx;
            double alpha;
            bool sts;
            ext3D p_sphere = new ext3D();

            p_sphere = pt;
            p_sphere.x -= Model.objM[k].bPt.x;
            p_sphere.y -= Model.objM[k].bPt.y;
            p_sphere.z -= Model.objM[k].bPt.z;
            p_sphere = Model.objM[k].RT_INV.TransformCoord(p_sphere);

            alpha = 0.5 * Math.Abs(Model.objM[k].primData.topPt.z - Model.objM[k].primData.basisPt.z);
            if (Math.Abs(p_sphere.z) > alpha)
                return 1;

            idx = Model.objM[k].primData.crossSectionIdx;

            sts = Model.calc2D.Point_inPolygon_2D_Convex(p_sphere, idx);
            if (sts == true)
                // point is inside the overall polygon
                return -1;      // interior
            else
                return 1;       // exterior
        }

        public int Point_Relative_PrismLineArc(ext3D pt, int k)
        {
            int idx, idx2;
            double alpha;
            bool sts;
            ext3D p_sphere = new ext3D();

            p_sphere = pt;
            p_sphere.x -= Model.objM[k].bPt.x;
            p_sphere.y -= Model.objM[k].bPt.y;
            p_sphere.z -= Model.objM[k].bPt.z;
            p_sphere = Model.objM[k].RT_INV.TransformCoord(p_sphere);

            alpha = 0.5 * Math.Abs(Model.objM[k].primData.topPt.z - Model.objM[k].primData.basisPt.z);
            if (Math.Abs(p_sphere.z) > alpha)
                return 1;

            // The outline is reached in two steps: contourDataIdx selects an entry in Model.objCD,
            // whose polygonDataIdx then selects the polygon for the general point-in-polygon
            // routine.
            idx2 = Model.objM[k].primData.contourDataIdx;
            idx = Model.objCD[idx2].polygonDataIdx;

            sts = Model.calc2D.Point_inPolygon_2D_General(p_sphere, idx);
            if (sts == true)
                // point is inside the overall polygon
                return -1;      // interior
            else
                return 1;       // exterior
        }

        public int Point_Relative_Cuboid(ext3D pt, int k)
        {
            // Uses six halfspaces, one per face, each given by a normal stored as a point pair.
            // The arrays are filled from index 1, leaving slot 0 empty. Each normal is rotated by
            // RT and then shifted by bPt into world space, so the world point pt can be tested
            // without transforming it.
            int cuboidFlag, i, interior, exterior_st, intersection;
            PointPair[] normVector = new PointPair[7];
            int nNormVector;

            nNormVector = 6;

            exterior_st = 0;
            interior = 0;
            intersection = 0;

            normVector[1].pt1 = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.normVector.n1.pt1);
            normVector[1].pt2 = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.normVector.n1.pt2);

            normVector[2].pt1 = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.normVector.n2.pt1);
            normVector[2].pt2 = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.normVector.n2.pt2);

            normVector[3].pt1 = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.normVector.n3.pt1);
            normVector[3].pt2 = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.normVector.n3.pt2);

            normVector[4].pt1 = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.normVector.n4.pt1);
            normVector[4].pt2 = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.normVector.n4.pt2);

            normVector[5].pt1 = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.normVector.n5.pt1);
            normVector[5].pt2 = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.normVector.n5.pt2);

            normVector[6].pt1 = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.normVector.n6.pt1);
            normVector[6].pt2 = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.normVector.n6.pt2);


            // translate normalvectors to world coordinates
            for (i = 1; i <= 6; i++)
            {
                normVector[i].pt1.x += Model.objM[k].bPt.x;
                normVector[i].pt2.x += Model.objM[k].bPt.x;

                normVector[i].pt1.y += Model.objM[k].bPt.y;
                normVector[i].pt2.y += Model.objM[k].bPt.y;

                normVector[i].pt1.z += Model.objM[k].bPt.z;
                normVector[i].pt2.z += Model.objM[k].bPt.z;
            }

            // check point relative to halfspace created by normalvector
            for (i = 1; i <= nNormVector; i++)
            {
                // A single positive answer already makes the point exterior, but the loop still
                // visits all six faces, because the counters are read only afterwards.
                cuboidFlag = Point_Relative_Halfspace(pt, ref normVector[i]);

                if (cuboidFlag > 0)
                {                 // point is in positive halfspace
                    exterior_st++;
                }
                else if (cuboidFlag < 0)
                {           // point is in negative halfspace
                    interior++;
                }
                else
                {                           // point is on edge of cuboid
                    intersection++;
                }

            }

            // counters
            if ((exterior_st == 0) && (intersection > 0))
                return 0;           // point is on edge

            // Any face with the point on its outer side gives 1. Otherwise, a face reporting 0
            // gives 0 (on the surface); otherwise all six were negative and the point is inside.
            // The interior counter is kept but does not enter the decision.
            if (exterior_st == 0)
                return -1;          // point is inside object
            else
                return 1;           // point is outside object
        }

        /// <summary>
        /// Folds the local point into the (radial distance, z) half plane, as for the torus, and
        /// tests it against the generating contour at crossSectionIdx with sectionLength entries.
        /// Unlike the prisms there is no separate z slab, so the contour alone bounds the solid
        /// along its axis.
        /// </summary>
        public int Point_Relative_Rotational(ext3D pt, int k)
        {
            int idx;
            bool sts;
            ext3D p_sphere = new ext3D();
            ext3D pp_sphere = new ext3D();

            p_sphere = pt;
            p_sphere.x -= Model.objM[k].bPt.x;
            p_sphere.y -= Model.objM[k].bPt.y;
            p_sphere.z -= Model.objM[k].bPt.z;
            p_sphere = Model.objM[k].RT_INV.TransformCoord(p_sphere);

            pp_sphere.x = 0.0;

            pp_sphere.y = Math.Sqrt(p_sphere.x * p_sphere.x + p_sphere.y * p_sphere.y);

            pp_sphere.z = p_sphere.z;

            idx = Model.objM[k].primData.crossSectionIdx;

            int idx_length = Model.objM[k].primData.sectionLength;

            sts = Model.calc2D.Point_inContour_2D_ZY(pp_sphere, idx, idx_length);
            if (sts == true)
                // point is inside the contour
                return -1;      // interior
            else
                return 1;       // exterior
        }

        public int Point_Relative_Volume(ext3D pt, ext3D p1, ext3D p2)
        {
            // Box test against two opposite corners given in either order; on each axis the
            // smaller value is the lower bound. Bounds are inclusive and 0 is never returned.
            // Example: p1 (2,0,0) and p2 (0,1,1) make point (1,1,0.5) inside (-1), while (3,0,0)
            // fails on x and returns 1.
            if (p1.x < p2.x)
            {
                if ((pt.x < p1.x) || (pt.x > p2.x))
                    return 1;   // out
            }
            else
            {
                if ((pt.x < p2.x) || (pt.x > p1.x))
                    return 1;   // out
            }

            if (p1.y < p2.y)
            {
                if ((pt.y < p1.y) || (pt.y > p2.y))
                    return 1;   // out
            }
            else
            {
                if ((pt.y < p2.y) || (pt.y > p1.y))
                    return 1;   // out
            }

            if (p1.z < p2.z)
            {
                if ((pt.z < p1.z) || (pt.z > p2.z))
                    return 1;   // out
            }
            else
            {
                if ((pt.z < p2.z) || (pt.z > p1.z))
                    return 1;   // out
            }

            return -1;          // in
        }
        
        /// ----------------------------------------------------------------
        /// Implementation of the standard halfspace for the solid object.
        /// Returns:            // test point relative to halfspace
        ///    1                // is in the outside halfspace
        ///    0                // at the surface of the halfspace
        ///   -1                // is in the inside halfspace
        /// ----------------------------------------------------------------
        public int Point_Relative_Halfspace(ext3D pt, ref PointPair vector)
        {
            // A point closer than eps_global to the normal's start pt1 is reported as on the
            // surface before t is computed. Otherwise t from SkalarProdukt over the pairs (pt1,
            // pt2) and (pt1, pt) decides: within eps_global of zero is the surface, negative is
            // inside and positive is outside. The ref parameter is only read.
            double t;
            double eps2;

            eps2 = eps_global * eps_global;     // (!) distance of vectors

            if (Model.calc3D.SqrDist_Point_Point(pt, vector.pt1) < eps2)
                return 0;   // (!) point coincides with starting point

            t = Model.calc3D.SkalarProdukt(vector.pt1, vector.pt2, vector.pt1, pt);

            if (Math.Abs(t) < eps_global)
                return 0;   // point exactly on halfspace

            if (t < 0.0)
                return -1;  // inside, room
            else
                return 1;   // outside

        }

        /// --------------------------------------------------------------------------
        public bool Point_Interaction_Info_Cuboid(ext3D pt, int k)
        {
            // Estimates how a point meets a cuboid. From pt, a line is run along each face's
            // normal direction and intersected with that face's plane, and the face whose plane is
            // nearest wins. Its distance becomes depth, the plane point becomes iPt, and the
            // reversed unit normal becomes iActVector of one entry appended to testInteraction,
            // with orient set to k.
            int i, m, nHits;
            PointPair[] normVector = new PointPair[8];
            PointPair directedLine = new PointPair();
            ext3D[] p = new ext3D[8];
            ext3D p_int = new ext3D()
            {
                x = 0.0,
                y = 0.0,
                z = 0.0,
                inUse = false
            };
            ext3D p_intTemp = new ext3D()
            {
                x = 0.0,
                y = 0.0,
                z = 0.0,
                inUse = true
            };
            ext3D normVector3 = new ext3D()
            {
                x = 0.0,
                y = 0.0,
                z = 0.0,
                inUse = false
            };
            int nNormVector;
            double depth = 0.0;
            double actLength2;

            nNormVector = 6;
            depth = 0.0;

            double distance1, distance2;
            // The start value is far above any expected distance, so the first face with a finite
            // intersection replaces it. Because the comparison is strict <, ties keep the earlier
            // face: two planes both 0.5 away keep the lower face index.
            distance1 = 10000000000.0;

            bool flagInteract = false;

            normVector[1].pt1 = Model.objM[k].RT.TransformCoord(
                Model.objM[k].primData.normVector.n1.pt1);
            normVector[1].pt2 = Model.objM[k].RT.TransformCoord(
                Model.objM[k].primData.normVector.n1.pt2);

            normVector[2].pt1 = Model.objM[k].RT.TransformCoord(
                Model.objM[k].primData.normVector.n2.pt1);
            normVector[2].pt2 = Model.objM[k].RT.TransformCoord(
                Model.objM[k].primData.normVector.n2.pt2);

            normVector[3].pt1 = Model.objM[k].RT.TransformCoord(
                Model.objM[k].primData.normVector.n3.pt1);
            normVector[3].pt2 = Model.objM[k].RT.TransformCoord(
                Model.objM[k].primData.normVector.n3.pt2);

            normVector[4].pt1 = Model.objM[k].RT.TransformCoord(
                Model.objM[k].primData.normVector.n4.pt1);
            normVector[4].pt2 = Model.objM[k].RT.TransformCoord(
                Model.objM[k].primData.normVector.n4.pt2);

            normVector[5].pt1 = Model.objM[k].RT.TransformCoord(
                Model.objM[k].primData.normVector.n5.pt1);
            normVector[5].pt2 = Model.objM[k].RT.TransformCoord(
                Model.objM[k].primData.normVector.n5.pt2);

            normVector[6].pt1 = Model.objM[k].RT.TransformCoord(
                Model.objM[k].primData.normVector.n6.pt1);
            normVector[6].pt2 = Model.objM[k].RT.TransformCoord(
                Model.objM[k].primData.normVector.n6.pt2);

            //--------------------------
            // translate normalvectors to world coordinates

            for (i = 1; i <= 6; i++)
            {
                normVector[i].pt1.x += Model.objM[k].bPt.x;
                normVector[i].pt2.x += Model.objM[k].bPt.x;

                normVector[i].pt1.y += Model.objM[k].bPt.y;
                normVector[i].pt2.y += Model.objM[k].bPt.y;

                normVector[i].pt1.z += Model.objM[k].bPt.z;
                normVector[i].pt2.z += Model.objM[k].bPt.z;
            }

            //--------------------------

            for (i = 1; i <= nNormVector; i++)
            {
                // Face i uses the first three stored corners of its surface entry, which is enough
                // to fix its plane; only the plane is intersected, not the bounded face.
                switch (i)
                {
                    case 1:
                        p[1] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s1.pt1);
                        p[2] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s1.pt2);
                        p[3] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s1.pt3);
                        break;
                    case 2:
                        p[1] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s2.pt1);
                        p[2] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s2.pt2);
                        p[3] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s2.pt3);
                        break;
                    case 3:
                        p[1] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s3.pt1);
                        p[2] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s3.pt2);
                        p[3] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s3.pt3);
                        break;
                    case 4:
                        p[1] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s4.pt1);
                        p[2] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s4.pt2);
                        p[3] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s4.pt3);
                        break;
                    case 5:
                        p[1] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s5.pt1);
                        p[2] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s5.pt2);
                        p[3] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s5.pt3);
                        break;
                    case 6:
                        p[1] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s6.pt1);
                        p[2] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s6.pt2);
                        p[3] = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.surface.s6.pt3);
                        break;
                }

                // translate surface points to world coordinates
                p[1].x += Model.objM[k].bPt.x;
                p[2].x += Model.objM[k].bPt.x;
                p[3].x += Model.objM[k].bPt.x;

                p[1].y += Model.objM[k].bPt.y;
                p[2].y += Model.objM[k].bPt.y;
                p[3].y += Model.objM[k].bPt.y;

                p[1].z += Model.objM[k].bPt.z;
                p[2].z += Model.objM[k].bPt.z;
                p[3].z += Model.objM[k].bPt.z;

                directedLine.pt1 = pt;
                directedLine.pt1.inUse = true;

                // The direction only matters as pt2 - pt1, so pt2 is pt shifted by face i's world
                // normal vector. The bPt shift cancels in that difference, leaving only the
                // rotated normal.
                directedLine.pt2.x = pt.x + normVector[i].pt2.x - normVector[i].pt1.x;
                directedLine.pt2.y = pt.y + normVector[i].pt2.y - normVector[i].pt1.y;
                directedLine.pt2.z = pt.z + normVector[i].pt2.z - normVector[i].pt1.z;
                directedLine.pt2.inUse = true;

                // The intersection is with the whole line, not a ray, so a plane lying behind pt
                // along the normal is found as well, and its distance counts the same.
                p_intTemp = Line_d_Plane_V_3P(directedLine,
                      p[1], p[2], p[3]);

                p_intTemp.inUse = true;

                // take the distance of a point as measure
                distance2 = Model.calc3D.Distance_Point_Point(pt, p_intTemp);
                
                if (distance2 < distance1)
                {       // problem with equality
                    depth = distance2;
                    distance1 = distance2;

                    p_int = p_intTemp;
                    p_int.inUse = true;

                    // Stores the chosen face's normal reversed (pt1 - pt2), so it points against
                    // the outward face direction.
                    normVector3.x = normVector[i].pt1.x - normVector[i].pt2.x;
                    normVector3.y = normVector[i].pt1.y - normVector[i].pt2.y;
                    normVector3.z = normVector[i].pt1.z - normVector[i].pt2.z;
                    normVector3.inUse = true;

                    flagInteract = true;
                }
 
            }

            if (flagInteract == true)
            {
                // The entry is appended before the normal length is checked, so when that check
                // returns false the list has still grown by one.
                testInteraction.Add(new objInteractionParam());
                nHits = testInteraction.Count;
                m = nHits - 1;

                // calculate actual lenth of normalvector
                actLength2 = Math.Sqrt(normVector3.x * normVector3.x + normVector3.y * normVector3.y + normVector3.z * normVector3.z);

                if (actLength2 < eps_global)
                    return false;                   // error !

                testInteraction[m].iPt = p_int;
                testInteraction[m].iPt.inUse = true;

                testInteraction[m].iActVector.x = normVector3.x / actLength2;
                testInteraction[m].iActVector.y = normVector3.y / actLength2;
                testInteraction[m].iActVector.z = normVector3.z / actLength2;

                testInteraction[m].tangentVector.x = 0.0;
                testInteraction[m].tangentVector.y = 0.0;
                testInteraction[m].tangentVector.z = 0.0;
                testInteraction[m].tangentVector.inUse = false;

                // orient carries the cuboid's index k; area and force start at 0, and
                // tangentVector is marked unused.
                testInteraction[m].orient = k;
                testInteraction[m].depth = depth;
                testInteraction[m].area = 0.0;
                testInteraction[m].force = 0.0;
                testInteraction[m].collision = true;

                return true;
            }

            return false;
        }

        /// ----------------------------------------------------------------
        /// very important function
        /// input : 4 times 3 coordinates of rectangle in 3D-space
        ///         P(x,y,z)
        /// output : the info if point is inside rectangle
        ///         
        public int Point_Relative_Rectangle(ext3D pt, ext3D p1, ext3D p2, ext3D p3, ext3D p4)
        {
            // Decides in 2D whether pt, which Edge_d_Face_4P passes already on the plane, falls
            // inside the quadrilateral p1..p4. The coordinate along which the corners vary least
            // is dropped. A beam from pt toward the quad's centre is then tested against each of
            // the four edges. Exactly one surviving crossing means inside (-1); none or two means
            // outside (1).
            int i, edge_id, signum_st;
            double normal_x, normal_y, normal_z, center_x, center_y, center_z;
            ext3D[] ptInt = new ext3D[5];

            ext3D[] pt3 = new ext3D[5];

            // Holds sqrt(eps_global) = 1e-5. It is compared with squared distances, so crossings
            // closer than about 0.0032 count as one.
            double eps_length_square = Math.Sqrt(eps_global);

            // pt3 wraps the corners so that pt3[i-1]..pt3[i] walks the edges p4-p1, p1-p2, p2-p3
            // and p3-p4 for i = 1..4, without index arithmetic.
            pt3[0] = p4;
            pt3[1] = p1;
            pt3[2] = p2;
            pt3[3] = p3;
            pt3[4] = p4;

            // calculate normalvector of rectangle or triangle
            // find the normal of the rectangle
            // standard normal vector calculation:

            normal_x = (Math.Abs(p1.x - p2.x) + Math.Abs(p2.x - p3.x));
            normal_y = (Math.Abs(p1.y - p2.y) + Math.Abs(p2.y - p3.y));
            normal_z = (Math.Abs(p1.z - p2.z) + Math.Abs(p2.z - p3.z));

            // center point of the rectangle
            center_x = 0.25 * (p1.x + p2.x + p3.x + p4.x);
            center_y = 0.25 * (p1.y + p2.y + p3.y + p4.y);
            center_z = 0.25 * (p1.z + p2.z + p3.z + p4.z);

            // The axis with the smallest spread over edges p1-p2 and p2-p3 is treated as the
            // plane's normal direction and dropped; ties go to x, then y. Example: corners
            // (0,0,5), (2,0,5), (2,1,5), (0,1,5) give spreads x 2, y 1, z 0, so edge_id is 3 and
            // the test runs in x-y.
            if ((normal_x <= normal_y) && (normal_x <= normal_z))
            {
                // exclude xAxes
                edge_id = 1;
            }
            else
            {
                if ((normal_y <= normal_x) && (normal_y <= normal_z))
                {
                    // exclude yAxes
                    edge_id = 2;
                }
                else
                {
                    // exclude zAxes
                    edge_id = 3;
                }
            }


            // two dimensional intersection calculation
            signum_st = 0;

            // The 2D routine gets pt, the centre and the edge's two end points in the two kept
            // coordinates; the inUse flag of its result marks a crossing, and signum_st counts
            // them.
            for (i = 1; i <= 4; i++)
            {

                switch (edge_id)
                {
                    case 1: ptInt[i] = Model.calc2D.Beam_d_Strecke_2D(pt.y, pt.z, center_y, center_z, pt3[i].y, pt3[i].z, pt3[i - 1].y, pt3[i - 1].z);
                        break;
                    case 2: ptInt[i] = Model.calc2D.Beam_d_Strecke_2D(pt.x, pt.z, center_x, center_z, pt3[i].x, pt3[i].z, pt3[i - 1].x, pt3[i - 1].z);
                        break;
                    case 3: ptInt[i] = Model.calc2D.Beam_d_Strecke_2D(pt.x, pt.y, center_x, center_y, pt3[i].x, pt3[i].y, pt3[i - 1].x, pt3[i - 1].y);
                        break;
                }

                if (ptInt[i].inUse == true)
                    signum_st++;

            }


            // A beam passing through a corner meets both edges that share it at one point. Pairs
            // closer than eps_length_square are merged by clearing the later one, and the hits are
            // recounted. Example: two hits at the same corner leave one, so pt is read as inside.
            if (signum_st > 1)
            {       // two solutions overgiven on 2D planes

                if ((ptInt[1].inUse == true) && (ptInt[2].inUse == true))
                {
                    if (Model.calc3D.SqrDist_Point_Point(ptInt[1], ptInt[2]) < eps_length_square)
                        ptInt[2].inUse = false;
                }

                if ((ptInt[1].inUse == true) && (ptInt[3].inUse == true))
                {
                    if (Model.calc3D.SqrDist_Point_Point(ptInt[1], ptInt[3]) < eps_length_square)
                        ptInt[3].inUse = false;
                }

                if ((ptInt[1].inUse == true) && (ptInt[4].inUse == true))
                {
                    if (Model.calc3D.SqrDist_Point_Point(ptInt[1], ptInt[4]) < eps_length_square)
                        ptInt[4].inUse = false;
                }

                if ((ptInt[2].inUse == true) && (ptInt[3].inUse == true))
                {
                    if (Model.calc3D.SqrDist_Point_Point(ptInt[2], ptInt[3]) < eps_length_square)
                        ptInt[3].inUse = false;
                }

                if ((ptInt[2].inUse == true) && (ptInt[4].inUse == true))
                {
                    if (Model.calc3D.SqrDist_Point_Point(ptInt[2], ptInt[4]) < eps_length_square)
                        ptInt[4].inUse = false;
                }

                if ((ptInt[3].inUse == true) && (ptInt[4].inUse == true))
                {
                    if (Model.calc3D.SqrDist_Point_Point(ptInt[3], ptInt[4]) < eps_length_square)
                        ptInt[4].inUse = false;
                }

                signum_st = 0;

                for (i = 1; i <= 4; i++)
                {
                    if (ptInt[i].inUse == true)
                        signum_st++;
                }
            }


            // A count above two is reported in a message box and answered as outside.
            if (signum_st > 2)   // unused case
            {
                MessageBox.Show("error: function Point_Relative_Rectangle() -> n(intersections)>2 ?");

                return 1;       // point is outside object
            }


            if ((signum_st == 0) || (signum_st == 2))
                return 1;       // point is outside object
            else
                return -1;      // point is on surface
        }


        /// ----------------------------------------------------------------
        /// calculates the intersection point between a directed straight line
        /// and the plane defined by three points;
        /// inUse is false when line and plane are parallel
        /// ----------------------------------------------------------------
        public ext3D Line_d_Plane_V_3P(PointPair line, ext3D p1, ext3D p2, ext3D p3)
        {
            // Builds the plane a·x + b·y + c·z + d = 0, where (a,b,c) is the cross product of p2 -
            // p1 and p3 - p1. It then solves along the line through line.pt1 with direction
            // line.pt2 - line.pt1; the result is not limited to the segment or to the forward
            // direction. Example: p1 (0,0,0), p2 (1,0,0), p3 (0,1,0) give (0,0,1) and d 0. Line
            // (0,0,2)->(0,0,1) gives numerator 2, denominator -1 and t -2, so the result is
            // (0,0,2) - (0,0,-1)·(-2) = (0,0,0).
            double plane_a, plane_b, plane_c, plane_d,
                       x1, x2, x3, x4, y1, y2, y3, y4,
                       z1, z2, z3, z4, xv, yv, zv, numerator, denominator,
                       t, eps = eps_global;

            ext3D pInt;
            // transform structure contents into plane representation

            x1 = p1.x;
            y1 = p1.y;
            z1 = p1.z;

            x2 = p2.x;
            y2 = p2.y;
            z2 = p2.z;

            x3 = p3.x;
            y3 = p3.y;
            z3 = p3.z;

            x4 = line.pt1.x;
            y4 = line.pt1.y;
            z4 = line.pt1.z;

            xv = line.pt2.x;
            yv = line.pt2.y;
            zv = line.pt2.z;

            plane_a = (y2 - y1) * (z3 - z1) - (y3 - y1) * (z2 - z1);
            plane_b = (z2 - z1) * (x3 - x1) - (z3 - z1) * (x2 - x1);
            plane_c = (x2 - x1) * (y3 - y1) - (x3 - x1) * (y2 - y1);
            plane_d = (-x1) * plane_a - y1 * plane_b - z1 * plane_c;

            /*------------------------------------------------------*/
            // intersection calculation

            xv -= x4;
            yv -= y4;
            zv -= z4;

            numerator = plane_a * x4 + plane_b * y4 + plane_c * z4 + plane_d;

            denominator = plane_a * xv + plane_b * yv + plane_c * zv;

            // A near-zero denominator means the direction is parallel to the plane, or the three
            // points are collinear so a, b and c are all zero. In either case the origin is
            // returned with inUse false.
            if (Math.Abs(denominator) < eps)
            {
                pInt.x = 0.0;
                pInt.y = 0.0;
                pInt.z = 0.0;
                pInt.inUse = false;

                return pInt;                // rejected due to parallel planes
            }

            t = numerator / denominator;

            pInt.x = x4 - xv * t;
            pInt.y = y4 - yv * t;
            pInt.z = z4 - zv * t;
            pInt.inUse = true;

            return pInt;
        }

        /// <summary>
        /// Reports in mode how the segment meets the plane described by pN. Mode 0 returns the
        /// crossing when it lies strictly between the ends; -2 means both ends inside, -1 one
        /// inside and one on the plane, 1 one outside and one on the plane, and 2 both outside. Any
        /// other pairing keeps the initial 2. Only mode 0 returns a point with inUse true.
        /// </summary>
        public ext3D Edge_d_Plane_V_N(PointPair line, PointPair pN, out int mode)
        {
            int halfSpace1, halfSpace2;
            ext3D pInt;
            ext3D fInt = new ext3D();

            fInt.x = 0.0;
            fInt.y = 0.0;
            fInt.z = 0.0;
            fInt.inUse = false;

            mode = 2;                   // error

            // Calls the instance at Model.op3D rather than this one. The three lengths are taken
            // before inUse is checked; in the parallel case they measure to the origin placeholder
            // and go unused.
            pInt = Model.op3D.Line_d_Plane_V_N(line, pN);

            double lenLine = Model.calc3D.VectorLength(line.pt1, line.pt2);
            double lengthTemp1 = Model.calc3D.VectorLength(line.pt1, pInt);
            double lengthTemp2 = Model.calc3D.VectorLength(line.pt2, pInt);

            if (pInt.inUse)
            {       // plane is active
                // The crossing lies between the ends when both end-point distances are below the
                // segment length. Example: for length 4, a crossing 1 from pt1 and 3 from pt2
                // passes, while one 1 beyond pt2 (5 and 1) fails. A crossing exactly at an end
                // point also fails, since its distance to the other end equals the length.
                if (lengthTemp1 < lenLine && lengthTemp2 < lenLine)
                {
                    mode = 0;                   // success
                    fInt.inUse = true;
                    fInt = pInt;
                    return fInt;
                }
                else
                {
                    halfSpace1 = Point_Relative_Halfspace(line.pt1, ref pN);
                    halfSpace2 = Point_Relative_Halfspace(line.pt2, ref pN);

                    if (halfSpace1 == -1 && halfSpace2 == -1)
                    {
                        mode = -2;          // inside object
                        fInt.inUse = false;
                        return fInt;
                    }

                    if ((halfSpace1 == -1 && halfSpace2 == 0) || (halfSpace1 == 0 && halfSpace2 == -1))
                    {
                        mode = -1;          // at surface
                        fInt.inUse = false;
                        return fInt;
                    }

                    if ((halfSpace1 == 1 && halfSpace2 == 0) || (halfSpace1 == 0 && halfSpace2 == 1))
                    {
                        mode = 1;           // at surface
                        fInt.inUse = false;
                        return fInt;
                    }

                    if (halfSpace1 == 1 && halfSpace2 == 1)
                    {
                        mode = 2;           // outside
                        fInt.inUse = false;
                        return fInt;
                    }
                }

            }
            else
            {       // no intersection on plane
                // In the parallel case only pt1 is classified; anything not inside, including on
                // the plane, gives mode 3.
                halfSpace1 = Point_Relative_Halfspace(line.pt1, ref pN);

                if (halfSpace1 == -1)
                {
                    mode = -2;              // inside object
                    fInt.inUse = false;
                    return fInt;
                }
                else
                {
                    mode = 3;               // outside object
                    fInt.inUse = false;
                    return fInt;
                }
            }

            return fInt;
        }

        /// <summary>
        /// Intersects the whole line through line.pt1 and line.pt2 with the plane given by pN, as
        /// pt1 + depth·(pt2 - pt1) with depth = v1/v2. Depth 0 is pt1 and depth 1 is pt2; values
        /// outside 0..1 lie beyond the ends. flagRS starts true and is passed by ref to both scalar
        /// products, and a false value afterwards is treated as a parallel line.
        /// </summary>
        public ext3D Line_d_Plane_V_N(PointPair line, PointPair pN)
        {
            ext3D pInt;
            double v1, v2, depth, eps = 1e-10;
            bool flagRS = true;                       // reserved flag

            // compares to 'Line_d_Plane_V_N_old'
            v1 = Model.calc3D.SkalarProdukt_New(pN.pt2, pN.pt1, pN.pt1, line.pt1, ref flagRS);
            v2 = Model.calc3D.SkalarProdukt_New(pN.pt2, pN.pt1, line.pt2, line.pt1, ref flagRS);

            if (flagRS == false)
            {       // line is parallel to plane
                pInt.x = 0.0;
                pInt.y = 0.0;
                pInt.z = 0.0;
                pInt.inUse = false;
                return pInt;
            }
            else
            {
                if (Math.Abs(v2) < eps)
                {       // error
                    pInt.x = 0.0;
                    pInt.y = 0.0;
                    pInt.z = 0.0;
                    pInt.inUse = true;        // use it
                    return pInt;
                }
                else
                {       // ok
                    depth = v1 / v2;

                    pInt.x = line.pt1.x + depth * (line.pt2.x - line.pt1.x);
                    pInt.y = line.pt1.y + depth * (line.pt2.y - line.pt1.y);
                    pInt.z = line.pt1.z + depth * (line.pt2.z - line.pt1.z);
                    pInt.inUse = true;
                    return pInt;
                }
            }
        }

        /// <summary>
        /// Builds a plane from pN, then delegates to Line_d_Plane_V_3P. nVector picks the normal
        /// component of largest magnitude, with ties going to z, then y; for example, normal
        /// (0,2,2) first selects 2, then 3. p2 takes line.pt1's other two coordinates plus 1 and a
        /// value computed on that axis, and p3 comes from VektorProdukt.
        /// </summary>
        public ext3D Line_d_Plane_V_N_old(PointPair line, PointPair pN)
        {
            double ex_1, ex_2, ex_3;
            int nVector;

            ext3D linep1, pInt;
            ex_1 = pN.pt2.x - pN.pt1.x;
            ex_2 = pN.pt2.y - pN.pt1.y;
            ex_3 = pN.pt2.z - pN.pt1.z;

            linep1 = line.pt1;

            nVector = 1;

            if (Math.Abs(ex_2) >= Math.Abs(ex_1))
            {
                if (Math.Abs(ex_2) >= Math.Abs(ex_3))
                {
                    nVector = 2;
                }
            }

            if (Math.Abs(ex_3) >= Math.Abs(ex_1))
            {
                if (Math.Abs(ex_3) >= Math.Abs(ex_2))
                {
                    nVector = 3;
                }
            }

            ext3D p1, p2, p3;
            p1 = pN.pt1;

            // calculate 3 point of the plane
            p2 = p1;
            p3 = p1;
            switch (nVector)
            {
                case 1:
                    // A zero dominant component means the normal has zero length. A message box is
                    // shown and pN.pt1 is returned as given, with whatever inUse the caller set.
                    if (ex_1 == 0.0)
                    {
                        MessageBox.Show("error: function 'Line_d_Plane_V_N()' -> vector length = 0?");
                        return pN.pt1;
                    }

                    p2.x = (ex_1 * linep1.x - ex_3 - ex_2) / ex_1;
                    p2.y = linep1.y + 1.0;
                    p2.z = linep1.z + 1.0;
                    break;
                case 2:
                    if (ex_2 == 0.0)
                    {
                        MessageBox.Show("error: function 'Line_d_Plane_V_N()' -> vector length = 0?");
                        return pN.pt1;
                    }

                    p2.x = linep1.x + 1.0;
                    p2.y = (ex_2 * linep1.y - ex_1 - ex_3) / ex_2;
                    p2.z = linep1.z + 1.0;
                    break;
                case 3:
                    if (ex_3 == 0.0)
                    {
                        MessageBox.Show("error: function 'Line_d_Plane_V_N()' -> vector length = 0?");
                        return pN.pt1;
                    }

                    p2.x = linep1.x + 1.0;
                    p2.y = linep1.y + 1.0;
                    p2.z = (ex_3 * linep1.z - ex_1 - ex_2) / ex_3;
                    break;
            }

            // p3 comes from the normal pair and the p1-p2 pair and supplies the third point
            // Line_d_Plane_V_3P needs to fix the plane.
            Model.calc3D.VektorProdukt(pN.pt1, pN.pt2, p1, p2, ref p3);

            // now calc. the intersection point

            pInt = Line_d_Plane_V_3P(line, p1, p2, p3);

            return pInt;
        }

        public ext3D Edge_d_Plane_3P(PointPair line, ext3D p1, ext3D p2, ext3D p3)
        {
            // Uses the same plane equation and line solve as Line_d_Plane_V_3P, then keeps only
            // crossings strictly inside the segment.
            ext3D pInt;
            double plane_a, plane_b, plane_c, plane_d;
            double x1, x2, x3, x4, y1, y2, y3, y4, z1, z2, z3, z4, xv, yv, zv;
            double numerator, denominator;
            double eps = eps_global;                   // paramtric param for local

            //--------------------------------------------------
            // conversion of values
            //--------------------------------------------------

            x1 = p1.x;
            y1 = p1.y;
            z1 = p1.z;

            x2 = p2.x;
            y2 = p2.y;
            z2 = p2.z;

            x3 = p3.x;
            y3 = p3.y;
            z3 = p3.z;

            x4 = line.pt1.x;
            y4 = line.pt1.y;
            z4 = line.pt1.z;

            xv = line.pt2.x;
            yv = line.pt2.y;
            zv = line.pt2.z;

            //--------------------------------------------------
            plane_a = (y2 - y1) * (z3 - z1) - (y3 - y1) * (z2 - z1);
            plane_b = (z2 - z1) * (x3 - x1) - (z3 - z1) * (x2 - x1);
            plane_c = (x2 - x1) * (y3 - y1) - (x3 - x1) * (y2 - y1);
            plane_d = (-x1) * plane_a - y1 * plane_b - z1 * plane_c;
            //--------------------------------------------------
            // calculate intersection

            xv = xv - x4;
            yv = yv - y4;
            zv = zv - z4;

            numerator = plane_a * x4 + plane_b * y4 + plane_c * z4 + plane_d;
            denominator = plane_a * xv + plane_b * yv + plane_c * zv;

            if (Math.Abs(denominator) < eps)
            {
                pInt.x = 0.0;
                pInt.y = 0.0;
                pInt.z = 0.0;
            }

            double param = 0.0;
            param = numerator / denominator;

            pInt.x = x4 - xv * param;
            pInt.y = y4 - yv * param;
            pInt.z = z4 - zv * param;
            pInt.inUse = true;

            // test length of new intersection point
            double param1 = (pInt.x - line.pt1.x) * (pInt.x - line.pt1.x) +
                            (pInt.y - line.pt1.y) * (pInt.y - line.pt1.y) +
                            (pInt.z - line.pt1.z) * (pInt.z - line.pt1.z);
            double param2 = (pInt.x - line.pt2.x) * (pInt.x - line.pt2.x) +
                            (pInt.y - line.pt2.y) * (pInt.y - line.pt2.y) +
                            (pInt.z - line.pt2.z) * (pInt.z - line.pt2.z);
            double param3 = (line.pt1.x - line.pt2.x) * (line.pt1.x - line.pt2.x) +
                            (line.pt1.y - line.pt2.y) * (line.pt1.y - line.pt2.y) +
                            (line.pt1.z - line.pt2.z) * (line.pt1.z - line.pt2.z);

            // On the line, a point at fraction s along a segment of length L has squared end
            // distances s²L² and (1 - s)²L², whose sum is below L² exactly when 0 < s < 1.
            // Example: L 4 and a crossing 1 from pt1 give 1 + 9 = 10 < 16, accepted; one 1 past
            // pt2 gives 25 + 1 = 26, rejected. End points themselves are rejected.
            if ((param1 + param2) < param3)
                return pInt;
            else
            {       // rejected due to geometrie of line
                pInt.x = 0.0;
                pInt.y = 0.0;
                pInt.z = 0.0;
                pInt.inUse = false;
                return pInt;
            }
        }

        /// <summary>
        /// Narrows a segment-plane crossing to the quadrilateral p1..p4. The plane comes from the
        /// first three corners, and the crossing is kept only when Point_Relative_Rectangle answers
        /// -1. Every other case returns the origin with inUse false.
        /// </summary>
        public ext3D Edge_d_Face_4P(PointPair line, ext3D p1, ext3D p2, ext3D p3, ext3D p4)
        {
            ext3D pInt = Edge_d_Plane_3P(line, p1, p2, p3);

            if (pInt.inUse == true)
            {
                int side = Point_Relative_Rectangle(pInt, p1, p2, p3, p4);

                if (side == -1)
                    return pInt;            // <= OUTPUT ( only if output valide )
            }

            pInt.x = 0.0;
            pInt.y = 0.0;
            pInt.z = 0.0;
            pInt.inUse = false;
            return pInt;
        }


        /// <summary>
        /// ----------------------------------------------------------------
        /// intersects the edges of cuboid a with the faces of cuboid b and
        /// vice versa; with four intersections an interaction is recorded.
        /// </summary>
        /// <param name="a">index of the first cuboid</param>
        /// <param name="b">index of the second cuboid</param>
        /// <returns>true if an interaction was recorded</returns>
        public bool Edge_Interaction_Cuboid_Cuboid(int a, int b)
        {
            // Crossings are stored in cINT from index 1. At most 12 edges × 6 faces × 2 directions
            // = 144 can occur, so the array of 145 cannot overflow.
            int i, j, nHits, iHits, signum_st;
            double depth;
            ext3D pInt, avgPt, dir;
            ext3D[] p = new ext3D[18];
            ext3D[] cINT = new ext3D[145];

            // calculate 8 points out of one cuboid ( a )
            p[1] = Model.objM[a].RT.TransformCoord(Model.objM[a].primData.surface.s1.pt1);
            // Corners 1-4 come from face s1 and 5-8 from face s2 of cuboid a, each rotated by RT
            // and then shifted by bPt; corners 9-16 repeat this for b.
            p[2] = Model.objM[a].RT.TransformCoord(Model.objM[a].primData.surface.s1.pt2);
            p[3] = Model.objM[a].RT.TransformCoord(Model.objM[a].primData.surface.s1.pt3);
            p[4] = Model.objM[a].RT.TransformCoord(Model.objM[a].primData.surface.s1.pt4);

            p[5] = Model.objM[a].RT.TransformCoord(Model.objM[a].primData.surface.s2.pt1);
            p[6] = Model.objM[a].RT.TransformCoord(Model.objM[a].primData.surface.s2.pt2);
            p[7] = Model.objM[a].RT.TransformCoord(Model.objM[a].primData.surface.s2.pt3);
            p[8] = Model.objM[a].RT.TransformCoord(Model.objM[a].primData.surface.s2.pt4);

            for (i = 1; i <= 8; i++)
            {
                // translate points to world coordinates
                p[i].x += Model.objM[a].bPt.x;
                p[i].y += Model.objM[a].bPt.y;
                p[i].z += Model.objM[a].bPt.z;
            }

            // calculate 8 points out of other cuboid ( b )
            p[9] = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s1.pt1);
            p[10] = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s1.pt2);
            p[11] = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s1.pt3);
            p[12] = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s1.pt4);

            p[13] = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s2.pt1);
            p[14] = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s2.pt2);
            p[15] = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s2.pt3);
            p[16] = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s2.pt4);

            for (i = 9; i <= 16; i++)
            {
                // translate points to world coordinates
                p[i].x += Model.objM[b].bPt.x;
                p[i].y += Model.objM[b].bPt.y;
                p[i].z += Model.objM[b].bPt.z;
            }


            //-------------------
            signum_st = 0;      // count intersections

            // One pair is reused for every edge; its coordinates are cleared at the top of each
            // pass and then overwritten by the switch.
            PointPair directedLine = new PointPair();

            // intersections of edges of cuboid a with faces of cuboid b
            for (j = 1; j <= 12; j++)
            {
                directedLine.pt1.x = 0.0;
                directedLine.pt1.y = 0.0;
                directedLine.pt1.z = 0.0;
                directedLine.pt2.x = 0.0;
                directedLine.pt2.y = 0.0;
                directedLine.pt2.z = 0.0;
                directedLine.pt1.inUse = true;
                directedLine.pt2.inUse = true;

                // Edges 1-4 ring face s1 and 5-8 ring face s2. Edges 9-12 join the two faces by
                // pairing corner 1 with 6, 2 with 5, 3 with 8 and 4 with 7.
                switch (j)
                {
                    case 1:
                        directedLine.pt1 = p[1];
                        directedLine.pt2 = p[2];
                        break;
                    case 2:
                        directedLine.pt1 = p[2];
                        directedLine.pt2 = p[3];
                        break;
                    case 3:
                        directedLine.pt1 = p[3];
                        directedLine.pt2 = p[4];
                        break;
                    case 4:
                        directedLine.pt1 = p[4];
                        directedLine.pt2 = p[1];
                        break;
                    case 5:
                        directedLine.pt1 = p[5];
                        directedLine.pt2 = p[6];
                        break;
                    case 6:
                        directedLine.pt1 = p[6];
                        directedLine.pt2 = p[7];
                        break;
                    case 7:
                        directedLine.pt1 = p[7];
                        directedLine.pt2 = p[8];
                        break;
                    case 8:
                        directedLine.pt1 = p[8];
                        directedLine.pt2 = p[5];
                        break;
                    case 9:
                        directedLine.pt1 = p[1];
                        directedLine.pt2 = p[6];
                        break;
                    case 10:
                        directedLine.pt1 = p[2];
                        directedLine.pt2 = p[5];
                        break;
                    case 11:
                        directedLine.pt1 = p[3];
                        directedLine.pt2 = p[8];
                        break;
                    case 12:
                        directedLine.pt1 = p[4];
                        directedLine.pt2 = p[7];
                        break;
                }

                // Tests the six faces of b: s1 (9-12), s2 (13-16) and four sides. Each side is
                // built from two s1 corners and the s2 corners they join to; for example,
                // 9,12,15,14 uses the joining edges 9-14 and 12-15.
                pInt = Edge_d_Face_4P(directedLine, p[9], p[10], p[11], p[12]);

                if (pInt.inUse == true)
                {
                    signum_st++;
                    cINT[signum_st] = pInt;
                }

                pInt = Edge_d_Face_4P(directedLine, p[13], p[14], p[15], p[16]);

                if (pInt.inUse == true)
                {
                    signum_st++;
                    cINT[signum_st] = pInt;
                }

                pInt = Edge_d_Face_4P(directedLine, p[9], p[12], p[15], p[14]);

                if (pInt.inUse == true)
                {
                    signum_st++;
                    cINT[signum_st] = pInt;
                }

                pInt = Edge_d_Face_4P(directedLine, p[10], p[9], p[14], p[13]);

                if (pInt.inUse == true)
                {
                    signum_st++;
                    cINT[signum_st] = pInt;
                }

                pInt = Edge_d_Face_4P(directedLine, p[11], p[10], p[13], p[16]);

                if (pInt.inUse == true)
                {
                    signum_st++;
                    cINT[signum_st] = pInt;
                }

                pInt = Edge_d_Face_4P(directedLine, p[12], p[11], p[16], p[15]);

                if (pInt.inUse == true)
                {
                    signum_st++;
                    cINT[signum_st] = pInt;
                }

            }

            // intersections of edges of cuboid b with faces of cuboid a
            for (i = 1; i <= 12; i++)
            {
                directedLine.pt1.x = 0.0;
                directedLine.pt1.y = 0.0;
                directedLine.pt1.z = 0.0;
                directedLine.pt2.x = 0.0;
                directedLine.pt2.y = 0.0;
                directedLine.pt2.z = 0.0;
                directedLine.pt1.inUse = true;
                directedLine.pt2.inUse = true;

                switch (i)
                {
                    case 1:
                        directedLine.pt1 = p[9];
                        directedLine.pt2 = p[10];
                        break;
                    case 2:
                        directedLine.pt1 = p[10];
                        directedLine.pt2 = p[11];
                        break;
                    case 3:
                        directedLine.pt1 = p[11];
                        directedLine.pt2 = p[12];
                        break;
                    case 4:
                        directedLine.pt1 = p[12];
                        directedLine.pt2 = p[9];
                        break;
                    case 5:
                        directedLine.pt1 = p[13];
                        directedLine.pt2 = p[14];
                        break;
                    case 6:
                        directedLine.pt1 = p[14];
                        directedLine.pt2 = p[15];
                        break;
                    case 7:
                        directedLine.pt1 = p[15];
                        directedLine.pt2 = p[16];
                        break;
                    case 8:
                        directedLine.pt1 = p[16];
                        directedLine.pt2 = p[13];
                        break;
                    case 9:
                        directedLine.pt1 = p[9];
                        directedLine.pt2 = p[14];
                        break;
                    case 10:
                        directedLine.pt1 = p[10];
                        directedLine.pt2 = p[13];
                        break;
                    case 11:
                        directedLine.pt1 = p[11];
                        directedLine.pt2 = p[16];
                        break;
                    case 12:
                        directedLine.pt1 = p[12];
                        directedLine.pt2 = p[15];
                        break;
                }

                // Tests the faces of a, built the same way from corners 1-8.
                pInt = Edge_d_Face_4P(directedLine, p[1], p[2], p[3], p[4]);

                if (pInt.inUse == true)
                {
                    signum_st++;
                    cINT[signum_st] = pInt;
                }

                pInt = Edge_d_Face_4P(directedLine, p[5], p[6], p[7], p[8]);

                if (pInt.inUse == true)
                {
                    signum_st++;
                    cINT[signum_st] = pInt;
                }

                pInt = Edge_d_Face_4P(directedLine, p[1], p[4], p[7], p[6]);

                if (pInt.inUse == true)
                {
                    signum_st++;
                    cINT[signum_st] = pInt;
                }

                pInt = Edge_d_Face_4P(directedLine, p[2], p[1], p[6], p[5]);

                if (pInt.inUse == true)
                {
                    signum_st++;
                    cINT[signum_st] = pInt;
                }

                pInt = Edge_d_Face_4P(directedLine, p[3], p[2], p[5], p[8]);

                if (pInt.inUse == true)
                {
                    signum_st++;
                    cINT[signum_st] = pInt;
                }

                pInt = Edge_d_Face_4P(directedLine, p[4], p[3], p[8], p[7]);

                if (pInt.inUse == true)
                {
                    signum_st++;
                    cINT[signum_st] = pInt;
                }
            }


            // Zero crossings means the surfaces do not meet, and nothing is recorded.
            if (signum_st == 0)
                return false;

            // Exactly four crossings are read as two pairs, in the order found. depth is the
            // distance between the midpoints of crossings 1-2 and 3-4, iPt is the average of all
            // four, and iActVector is the unnormalised vector between the midpoints. Example:
            // (0,0,0), (0,2,0), (1,0,0), (1,2,0) give midpoints (0,1,0) and (1,1,0), depth 1, iPt
            // (0.5,1,0) and direction (1,0,0).
            if (signum_st == 4)
            {
                ext3D pMeanDepth1, pMeanDepth2;

                pMeanDepth1.x = 0.5 * (cINT[1].x + cINT[2].x);
                pMeanDepth1.y = 0.5 * (cINT[1].y + cINT[2].y);
                pMeanDepth1.z = 0.5 * (cINT[1].z + cINT[2].z);
                pMeanDepth1.inUse = true;

                pMeanDepth2.x = 0.5 * (cINT[3].x + cINT[4].x);
                pMeanDepth2.y = 0.5 * (cINT[3].y + cINT[4].y);
                pMeanDepth2.z = 0.5 * (cINT[3].z + cINT[4].z);
                pMeanDepth2.inUse = true;

                depth = Model.calc3D.Distance_Point_Point(pMeanDepth1, pMeanDepth2);

                avgPt.x = 0.25 * (cINT[1].x + cINT[2].x + cINT[3].x + cINT[4].x);
                avgPt.y = 0.25 * (cINT[1].y + cINT[2].y + cINT[3].y + cINT[4].y);
                avgPt.z = 0.25 * (cINT[1].z + cINT[2].z + cINT[3].z + cINT[4].z);
                avgPt.inUse = true;

                dir.x = 0.0;
                dir.y = 0.0;
                dir.z = 0.0;
                dir.inUse = true;


                dir.x = 0.5 * (cINT[3].x + cINT[4].x) - 0.5 * (cINT[1].x + cINT[2].x);

                dir.y = 0.5 * (cINT[3].y + cINT[4].y) - 0.5 * (cINT[1].y + cINT[2].y);

                dir.z = 0.5 * (cINT[3].z + cINT[4].z) - 0.5 * (cINT[1].z + cINT[2].z);
                dir.inUse = true;

                testInteraction.Add(new objInteractionParam());
                nHits = testInteraction.Count;
                iHits = nHits - 1;

                testInteraction[iHits].iPt = avgPt;
                testInteraction[iHits].iPt.inUse = true;

                testInteraction[iHits].iActVector = dir;

                testInteraction[iHits].tangentVector.x = 0.0;
                testInteraction[iHits].tangentVector.y = 0.0;
                testInteraction[iHits].tangentVector.z = 0.0;
                testInteraction[iHits].tangentVector.inUse = false;


                testInteraction[iHits].orient = a;
                testInteraction[iHits].depth = depth;
                testInteraction[iHits].area = 0.0;
                testInteraction[iHits].force = 0.0;
                testInteraction[iHits].collision = true;

                return true;
            }

            // Any count other than 0 or 4 shows a message box and returns false without recording
            // anything.
            MessageBox.Show("error: function Edge_Interaction_Cuboid_Cuboid() -> unexpected number of intersections ?");

            return false;
        }

        /// <summary>
        /// Scans objects 1..Model.lastMicrobe and fills o1 and o2 in two ways. Cylinder-like,
        /// torus-segment, sphere and torus objects get a distance and are ranked, while cuboids
        /// that contain or touch pt are taken in the order found. Both ways write the same outputs,
        /// so a later object of either kind can replace an earlier choice. A 0 output means nothing
        /// was found there; the method always returns true.
        /// </summary>
        public bool Closest_Objects_FromPoint(ext3D pt, out int o1, out int o2)
        {
            int k;
            int count;

            count = 0;
            o1 = o2 = 0;

            // This sentinel is larger than any expected distance, so the first measured object
            // becomes the nearest.
            double maxDist = 1000000000000000000000000000000.0;
            ext3D target = new ext3D();
            double dist;
            double d1, d2;
            d2 = maxDist;
            d1 = maxDist;
            dist = maxDist;
            for (k = 1; k <= Model.lastMicrobe; k++)
            {
                if (Model.objM[k].inUse == true)
                {
                    switch (Model.objM[k].primType)
                    {
                        case primitiveType.CYLINDER:
                        case primitiveType.TUBE:
                        case primitiveType.TORUS_SEGMENT:
                        // The distance is the smaller of the distances to the world positions of
                        // basisPt and topPt, each rotated by RT and then shifted by bPt.
                        case primitiveType.CYLINDER_BEVELLED:
                            // typeB1 :
                            target = Model.objM[k].primData.basisPt;
                            target = Model.objM[k].RT.TransformCoord(target);
                            target.x += Model.objM[k].bPt.x;
                            target.y += Model.objM[k].bPt.y;
                            target.z += Model.objM[k].bPt.z;
                            double tempDist = Model.calc3D.Distance_Point_Point(pt, target);
                            dist = tempDist;

                            // typeT1 :

                            target = Model.objM[k].primData.topPt;
                            target = Model.objM[k].RT.TransformCoord(target);
                            target.x += Model.objM[k].bPt.x;
                            target.y += Model.objM[k].bPt.y;
                            target.z += Model.objM[k].bPt.z;
                            tempDist = Model.calc3D.Distance_Point_Point(pt, target);

                            if (tempDist < dist)
                                dist = tempDist;

                            break;
                        // Sphere and torus use |distance to bPt - radius|; for the torus the
                        // radius is primData.radius. Example: centre at the origin with objSize 2
                        // gives 3 for point (5,0,0) and 1 for the inside point (1,0,0).
                        case primitiveType.SPHERE:
                            target = Model.objM[k].bPt;
                            double radius = Model.objM[k].objSize;
                            dist = Math.Abs(Model.calc3D.Distance_Point_Point(pt, target) - radius);
                            break;
                        case primitiveType.TORUS:
                            target = Model.objM[k].bPt;
                            radius = Model.objM[k].primData.radius;
                            dist = Math.Abs(Model.calc3D.Distance_Point_Point(pt, target) - radius);
                            break;
                        case primitiveType.CUBOID:
                            // Cuboids are not measured. A result of 0 or -1 takes the next free
                            // output, and a third such cuboid only raises a message box.
                            int flag = Point_Relative_Cuboid(pt, k);

                            if (flag <= 0)
                            {       // includes far and close point 
                                count++;
                                if (count == 1)
                                {
                                    o1 = k;
                                }
                                else if (count == 2)
                                {
                                    o2 = k;
                                }
                                else
                                {
                                    MessageBox.Show("ambiguous number of found objects in function 'Closest_Objects_FromPoint()'", "sonar", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                }
                            }
                            break;
                        default:
                            break;
                    }


                    switch (Model.objM[k].primType)
                    {
                        case primitiveType.SPHERE:
                        case primitiveType.CYLINDER:
                        case primitiveType.TUBE:
                        case primitiveType.TORUS_SEGMENT:
                        case primitiveType.TORUS:
                        case primitiveType.CYLINDER_BEVELLED:
                            // Keeps a two-place ranking, in which a new nearest object pushes the
                            // old nearest into second place. Example: distances 3, 1, 2 in scan
                            // order end with o1 as the second object and o2 as the third.
                            if (dist < d1)
                            {
                                d2 = d1;
                                o2 = o1;
                                d1 = dist;
                                o1 = k;
                            }
                            else if (dist < d2)
                            {
                                d2 = dist;
                                o2 = k;
                            }
                            break;
                        default:
                            break;
                    }

                }
            }


            return true;
        }


        public bool Closest_1Object_FromPoint(ext3D pt, out int o1)
        {
            // o1 stays 0 when no slot is in use, and the method always returns true. TUBE and
            // TORUS have no case here, unlike in Closest_Objects_FromPoint, so they fall to the
            // default.
            o1 = 0;
            int k;
            ext3D target;
            double dist;

            double maxDist = 1000000000000000000000000000000.0;

            double d1 = maxDist;
            for (k = 1; k <= Model.lastMicrobe; k++)
            {
                // This scan skips unused slots. Types not listed are measured from their base
                // point.
                if (Model.objM[k].inUse == false)
                    continue;

                switch (Model.objM[k].primType)
                {
                    case primitiveType.CYLINDER:
                    case primitiveType.TORUS_SEGMENT:
                    case primitiveType.CYLINDER_BEVELLED:
                        // typeB1 :
                        target = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.basisPt);
                        target.x += Model.objM[k].bPt.x;
                        target.y += Model.objM[k].bPt.y;
                        target.z += Model.objM[k].bPt.z;
                        double tempDist = Model.calc3D.Distance_Point_Point(pt, target);
                        dist = tempDist;

                        // typeT1 :

                        target = Model.objM[k].RT.TransformCoord(Model.objM[k].primData.topPt);
                        target.x += Model.objM[k].bPt.x;
                        target.y += Model.objM[k].bPt.y;
                        target.z += Model.objM[k].bPt.z;
                        tempDist = Model.calc3D.Distance_Point_Point(pt, target);

                        if (tempDist < dist)
                            dist = tempDist;

                        break;
                    case primitiveType.SPHERE:
                        target = Model.objM[k].bPt;
                        double radius = Model.objM[k].objSize;
                        dist = Math.Abs(Model.calc3D.Distance_Point_Point(pt, target) - radius);
                        break;
                    default:
                        target = Model.objM[k].bPt;
                        dist = Model.calc3D.Distance_Point_Point(pt, target);
                        break;
                }

                // Strict < keeps the lower index when distances are equal.
                if (dist < d1)
                {
                    d1 = dist;
                    o1 = k;
                }
            }

            return true;
        }

    } // endOfClass()
    //-------------------------------------------
}
