/*
 * Provides 3D vector geometry on ext3D values: distances, dot and cross products, normalization,
 * vector addition and projecting one vector onto another. The polygon helpers read the shared
 * Model buffers. Polygon_NumOfDiffPoints and Polygon_Area use points 1..nP of
 * Model.pointDataBuffer, which callers fill beforehand. The orientation routines read an element's
 * points from Model.pData, starting at its pDataIdx. The projections call SkalarProdukt and the
 * normalizer calls VectorLength; degenerate input is detected against eps_global, and some
 * routines then show a MessageBox while others report through a bool or inUse.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
    public class functions_3D
    {
        /// <summary>
        /// Tolerance of 1e-10 for degenerate-vector checks. VektorProdukt and the projections use
        /// it directly, while the dot-product routines scale it by 0.01 to a per-component limit of
        /// 1e-12.
        /// </summary>
        private double eps_global;
        public functions_3D()
        {
            eps_global = 1e-10;
        }
        public double sqr(double a)
        {
            return (a * a);
        }

        // ******************** Abstand zwischen 2 Punkte ermitteln ******************** 
        public double Distance_Point_Point(ext3D pt1, ext3D pt2)
        {
            return Math.Sqrt((pt1.x - pt2.x) * (pt1.x - pt2.x) +
                             (pt1.y - pt2.y) * (pt1.y - pt2.y) +
                             (pt1.z - pt2.z) * (pt1.z - pt2.z));
        }

        /// <summary>
        /// Squared Euclidean distance: the same sum as Distance_Point_Point without the square
        /// root, so comparing squared values orders point pairs the same way at lower cost.
        /// </summary>
        public double SqrDist_Point_Point(ext3D pt1, ext3D pt2)
        {
            return ((pt1.x - pt2.x) * (pt1.x - pt2.x) +
                    (pt1.y - pt2.y) * (pt1.y - pt2.y) +
                    (pt1.z - pt2.z) * (pt1.z - pt2.z));
        }
        // ******************** Abstand zwischen Punkt und Ebene ermitteln ******************** 
        public double Distance_Point_Plane(ext3D pt, ext3D p1, ext3D p2, ext3D p3)
        {
            return (0);
        }
        public double Distance_Line_Line(PointPair line1, PointPair line2)
        {
            return (0);
        }
        // ******************** Skalar Produkt von 2 Vektoren ******************** 
        // This routine is used to calc an Angle between 2 Vectors
        // 1. 	Parameter Vector
        // 2.	Parameter Vector
        // result: Skalar Product
        public double SkalarProdukt(ext3D a1, ext3D a2, ext3D b1, ext3D b2)
        {
            // Dot product of (a2-a1) and (b2-b1); for example a=(1,2,0) and b=(3,-1,5) give
            // 3-2+0=1.
            double tmpL;
            ext3D a, b;

            tmpL = 0.01 * eps_global;
            a.x = a2.x - a1.x;
            a.y = a2.y - a1.y;
            a.z = a2.z - a1.z;

            b.x = b2.x - b1.x;
            b.y = b2.y - b1.y;
            b.z = b2.z - b1.z;
            // A vector counts as zero only when every component is below 1e-12; then a message box
            // appears and 0 is returned, which a caller cannot tell apart from perpendicular
            // vectors.
            if (Math.Abs(a.x) < tmpL && Math.Abs(a.y) < tmpL && Math.Abs(a.z) < tmpL)
            {
                MessageBox.Show("error: function SkalarProdukt_3D() -> vector(1) length=0");
                return 0;
            }
            if (Math.Abs(b.x) < tmpL && Math.Abs(b.y) < tmpL && Math.Abs(b.z) < tmpL)
            {
                MessageBox.Show("error: function SkalarProdukt_3D() -> vector(2) length=0");
                return 0;
            }
            return ((a2.x - a1.x) * (b2.x - b1.x) +
                  (a2.y - a1.y) * (b2.y - b1.y) +
                  (a2.z - a1.z) * (b2.z - b1.z));
        }
        /// <summary>
        /// Same dot product as SkalarProdukt but without a message box: a zero-length vector sets
        /// valid to false and returns 0, so callers must check valid to tell it from a genuine 0.
        /// </summary>
        public double SkalarProdukt_New(ext3D a1, ext3D a2, ext3D b1, ext3D b2, ref bool valid)
        {
            double tmpL;
            ext3D a, b;

            tmpL = 0.01 * eps_global;
            valid = true;
            a.x = a2.x - a1.x;
            a.y = a2.y - a1.y;
            a.z = a2.z - a1.z;

            b.x = b2.x - b1.x;
            b.y = b2.y - b1.y;
            b.z = b2.z - b1.z;
            if (Math.Abs(a.x) < tmpL && Math.Abs(a.y) < tmpL && Math.Abs(a.z) < tmpL)
            {
                valid = false;
                return 0;
            }
            if (Math.Abs(b.x) < tmpL && Math.Abs(b.y) < tmpL && Math.Abs(b.z) < tmpL)
            {
                valid = false;
                return 0;
            }
            return ((a2.x - a1.x) * (b2.x - b1.x) +
                  (a2.y - a1.y) * (b2.y - b1.y) +
                  (a2.z - a1.z) * (b2.z - b1.z));
        }

        // This routine calculates the cross product of 2 Vectors
        // 1. 	Parameter Vector
        // 2.	Parameter Vector
        // Ref Parameter: the spanned Vector
        // result: false if one of the vectors has length 0

        public bool VektorProdukt(ext3D a1, ext3D a2, ext3D b1, ext3D b2, ref ext3D vec3)
        {
            // Builds the difference vectors as first point minus second, the reverse of
            // SkalarProdukt; since (-a)x(-b) = a x b, the result still equals (a2-a1)x(b2-b1).
            double tmpL;
            ext3D a, b;
            bool valid;

            tmpL = eps_global; valid = true;
            a.x = a1.x - a2.x;
            a.y = a1.y - a2.y;
            a.z = a1.z - a2.z;

            b.x = b1.x - b2.x;
            b.y = b1.y - b2.y;
            b.z = b1.z - b2.z;

            // A zero vector only clears valid; the cross product is still written, and vec3.inUse
            // is set true in every case.
            if (Math.Abs(a.x) < tmpL && Math.Abs(a.y) < tmpL && Math.Abs(a.z) < tmpL)
            {
                valid = false;
            }
            if (Math.Abs(b.x) < tmpL && Math.Abs(b.y) < tmpL && Math.Abs(b.z) < tmpL)
            {
                valid = false;
            }
            // Example: a=(1,0,0) and b=(0,1,0) give vec3=(0,0,1).
            vec3.x = (a.y * b.z - a.z * b.y);
            vec3.y = (a.z * b.x - a.x * b.z);
            vec3.z = (a.x * b.y - a.y * b.x);
            vec3.inUse = true;
            return valid;
        }
        /// <summary>
        /// Treats v1 as a vector from the origin and writes its unit vector to v2; for example
        /// (3,0,4), with length 5, becomes (0.6,0,0.8).
        /// </summary>
        public void VektorNormalized_vn2vn(ext3D v1, ref ext3D v2)
        {
            double l;
            ext3D p1;
            p1.x = 0; p1.y = 0; p1.z = 0; p1.inUse = true;
            l = VectorLength(p1, v1);
            if (l > 0)
            {
                v2.x = v1.x / l;
                v2.y = v1.y / l;
                v2.z = v1.z / l;
                v2.inUse = true;
            }
            else
            {
                // On length 0 a message box appears, v2 becomes a copy of v1, and inUse false
                // marks the result as unusable.
                MessageBox.Show("error: function VektorNormalized_P2P() -> vector length=0");
                v2 = v1;
                v2.inUse = false;
            }
        }

        /// <summary>
        /// Moves p2 along the line from p1 so it ends exactly one unit from p1; for example
        /// p1=(1,1,1) and p2=(1,1,3) give p2=(1,1,2). When the points coincide, a message box
        /// appears and only inUse is cleared, leaving the coordinates unchanged.
        /// </summary>
        public void VektorNormalized_PP2PP(ext3D p1, ref ext3D p2)
        {
            double l = VectorLength(p1, p2);
            if (l > 0)
            {
                p2.x = p1.x + (p2.x - p1.x) / l;
                p2.y = p1.y + (p2.y - p1.y) / l;
                p2.z = p1.z + (p2.z - p1.z) / l;
                p2.inUse = true;
            }
            else
            {
                MessageBox.Show("error: function VektorNormalized_PP2vn() -> vector length=0");
                p2.inUse = false; // 2007.08 
            }
        }
        // This routine add 2 3dim Vectors
        //(a1,a2)+(b1,b2)
        // 1. 	Parameter Vector 1.Point
        // 2.	Parameter Vector 2.Point
        // 3. 	Parameter Vector
        // 4.	Parameter Vector
        // RESULT -> Vector (a2-a1)+(b2-b1)
        public bool VektorAddition(ext3D a1, ext3D a2, ext3D b1, ext3D b2, ref ext3D vec3)
        {
            // Always returns true and leaves vec3.inUse unchanged.
            vec3.x = (a2.x - a1.x) + (b2.x - b1.x);
            vec3.y = (a2.y - a1.y) + (b2.y - b1.y);
            vec3.z = (a2.z - a1.z) + (b2.z - b1.z);
            return true;
        }
        // This routine calcat the lenth of a 3dim vector
        // 1. 	Parameter 1. Point
        // 2.	Parameter 2. Point
        // result: lenth of Vector[1,2]
        public double VectorLength(ext3D p1, ext3D p2)
        {
            double a = p2.x - p1.x;
            double b = p2.y - p1.y;
            double c = p2.z - p1.z;
            return Math.Sqrt(a * a + b * b + c * c);
        }

        /// <summary>
        /// Projects va onto vb as (va·vb)/|vb|² times vb, then multiplies by orient_b to keep or
        /// flip the direction. For example va=(2,3,0) and vb=(4,0,0) give a dot of 8, then
        /// 8/4/4=0.5, so vp=(2,0,0), or (-2,0,0) with orient_b = -1.
        /// </summary>
        public void ProjectVectorToVector(ext3D va, ext3D vb, int orient_b, ref ext3D vp)
        {
            double la, lb, skalar, skalarP, tmpDouble;
            double tmpL = eps_global;
            ext3D vZero = new ext3D();
            vZero.inUse = true; vZero.x = 0; vZero.y = 0; vZero.z = 0;
            la = Math.Sqrt(va.x * va.x + va.y * va.y + va.z * va.z);
            lb = Math.Sqrt(vb.x * vb.x + vb.y * vb.y + vb.z * vb.z);
            // If either length is at most eps_global, vp becomes the zero vector. A length above
            // 1e-10 requires some component of at least 1e-12, so SkalarProdukt's message box
            // cannot fire from here.
            if (la > tmpL && lb > tmpL)
            {
                skalar = SkalarProdukt(vZero, va, vZero, vb);
                skalarP = skalar / lb;
                tmpDouble = skalarP / lb;
            }
            else
            {
                tmpDouble = 0;
            }
            vp.x = vb.x * tmpDouble * orient_b;
            vp.y = vb.y * tmpDouble * orient_b;
            vp.z = vb.z * tmpDouble * orient_b;
        }
        /// <summary>
        /// Same projection without orient_b. Returns 1 when the dot product is positive and -1
        /// otherwise, including a dot of exactly 0 and the degenerate case where skalar stays 0.
        /// </summary>
        public int ProjectVectorToVector_2(ext3D va, ext3D vb, ref ext3D vp)
        {
            double la, lb, skalar, skalarP, tmpDouble;
            double tmpL = eps_global;
            ext3D vZero = new ext3D();
            vZero.x = vZero.y = vZero.z = 0; vZero.inUse = true;
            skalar = 0;
            la = Math.Sqrt(va.x * va.x + va.y * va.y + va.z * va.z);
            lb = Math.Sqrt(vb.x * vb.x + vb.y * vb.y + vb.z * vb.z);

            if (la > tmpL && lb > tmpL)
            {
                skalar = SkalarProdukt(vZero, va, vZero, vb);
                skalarP = skalar / lb;
                tmpDouble = skalarP / lb;
            }
            else
            {
                tmpDouble = 0;
            }
            vp.x = vb.x * tmpDouble;
            vp.y = vb.y * tmpDouble;
            vp.z = vb.z * tmpDouble;

            if (skalar > 0) { return 1; /* same direction */ }
            else { return -1; /* opposite */}
        }

        // project Strecke(2 Punkte) a vb in a Vektor vp aber in richtung vb
        public void ProjectStreckeToVector(ext3D va, ext3D vb, ref ext3D vp)
        {
            // vZero starts at the origin but is then reused as the output of
            // ProjectVectorToVector, holding the projection of va onto vb.
            ext3D vZero = new ext3D();
            vZero.x = vZero.y = vZero.z = 0;
            vZero.inUse = true;
            ProjectVectorToVector(va, vb, 1, ref vZero);
            // Uses the x component when va.x exceeds va.y, otherwise the y component. If vb is
            // positive there but the projection is negative, the projection's x and y are negated
            // so vp follows vb; only vp.x and vp.y are written.
            if (va.x > va.y)
            {
                if (vb.x > 0 && vZero.x < 0)
                {
                    vp.x = -vZero.x;
                    vp.y = -vZero.y;
                }
                else
                {
                    vp.x = vZero.x;
                    vp.y = vZero.y;
                }
            }
            else
            {
                if (vb.y > 0 && vZero.y < 0)
                {
                    vp.x = -vZero.x;
                    vp.y = -vZero.y;
                }
                else
                {
                    vp.x = vZero.x;
                    vp.y = vZero.y;
                }
            }
        }

        /// <summary>
        /// Counts distinct points in Model.pointDataBuffer[1..nP] by exact coordinate equality. The
        /// first occurrence keeps inUse true and each later duplicate gets inUse false, so A,B,A
        /// returns 2 with index 3 flagged. nP &lt;= 0 shows a message box and returns 0, and nP = 1
        /// returns 1 without touching the buffer.
        /// </summary>
        public int Polygon_NumOfDiffPoints(int nP)
        {
            int i, j;
            int nDiffPoints;

            if (nP <= 0)
            {
                MessageBox.Show("error: function Polygon_numOfDiffPoints() -> number of points of polygon <=0?");
                return 0;
            }
            if (nP == 1)
                return 1;

            for (i = 1; i <= nP; i++)
                Model.pointDataBuffer[i].inUse = true;

            nDiffPoints = nP;
            for (i = 2; i <= nP; i++)
            {
                for (j = 1; j < i; j++)
                {
                    if (Model.pointDataBuffer[i].x == Model.pointDataBuffer[j].x &&
                        Model.pointDataBuffer[i].y == Model.pointDataBuffer[j].y &&
                        Model.pointDataBuffer[i].z == Model.pointDataBuffer[j].z)
                    {
                        Model.pointDataBuffer[i].inUse = false;
                        nDiffPoints--;
                        break;
                    }
                }
            }

            return nDiffPoints;
        }
        // calc area of polygon with a direction(NORTH,SOUTH,EAST,WEST,UP,DOWN)
        // the list of nP Points, are in the one element of the array pointDataBuffer[ ]
        public double Polygon_Area(heading dir, int nP)
        {
            // Shoelace sum over consecutive pairs i, i+1 for i = 1..nP-1, in the plane chosen by
            // dir: NORTH/SOUTH use x-z, EAST/WEST use y-z, UP/DOWN use x-y, and any other heading
            // leaves the area 0. Taking the absolute value makes the winding irrelevant. Example
            // in x-y: (0,0),(1,0),(1,1),(0,1),(0,0) with nP=5 gives terms 0,1,1,0, a sum of 2 and
            // an area of 1.
            int i;
            double area = 0;
            double sum;

            switch (dir)
            {
                case heading.NORTH:
                case heading.SOUTH:
                    for (i = 1; i < nP; i++)
                    {
                        area = area + (Model.pointDataBuffer[i].x * Model.pointDataBuffer[i + 1].z - Model.pointDataBuffer[i + 1].x * Model.pointDataBuffer[i].z);
                    }
                    break;
                case heading.EAST:
                case heading.WEST:
                    for (i = 1; i < nP; i++)
                    {
                        area = area + (Model.pointDataBuffer[i].y * Model.pointDataBuffer[i + 1].z -
                                       Model.pointDataBuffer[i + 1].y * Model.pointDataBuffer[i].z);
                    }
                    break;
                case heading.UP:
                case heading.DOWN:
                    for (i = 1; i < nP; i++)
                    {
                        area = area + (Model.pointDataBuffer[i].x * Model.pointDataBuffer[i + 1].y -
                                       Model.pointDataBuffer[i + 1].x * Model.pointDataBuffer[i].y);
                    }
                    break;
            }

            sum = 0.5 * Math.Abs(area);
            return sum;
        }
        // 2008.11.03
        public int Polygon_Orientation(int eNr)
        {
            // Signed shoelace sum in the x-y plane over the element's elemLength points in
            // Model.pData, starting at pDataIdx. A positive result returns 1 (counter-clockwise)
            // and a negative one returns -1; a zero sum or a non-POLYGON element returns 0.
            int i, nP, pI;
            double area = 0;
            double sum;
            if (Model.objED[eNr].elemType == elementType.POLYGON)
            {
                nP = Model.objED[eNr].elemLength;
                pI = Model.objED[eNr].pDataIdx;
                for (i = 0; i < nP - 1; i++)
                {
                    area = area + (Model.pData[pI + i].x * Model.pData[pI + i + 1].y -
                                   Model.pData[pI + i + 1].x * Model.pData[pI + i].y);
                }
                sum = 0.5 * area;
                if (sum > 0) { return 1; /* counter clock wise, true Orientation */ }
                else if (sum < 0) { return -1; /* not counter-clock-wise*/ }
                else { return 0; /* no Polygon or inappropriate */ }
            }
            return 0;
        }
        /// <summary>
        /// Traverses the strip's first four points in the order i, i+1, i+3, i+2 as a closed
        /// perimeter and takes the sign of the unhalved x-y shoelace sum. Only the sign decides the
        /// result, so the 0.5 factor is not needed.
        /// </summary>
        public int Quadstrip_Orientation(int eNr)
        {
            int i;
            double area = 0;
            double sum;

            i = Model.objED[eNr].pDataIdx;
            if (Model.objED[eNr].elemType == elementType.QUAD_STRIP)
            {
                area = area + (Model.pData[i].x * Model.pData[i + 1].y - Model.pData[i + 1].x * Model.pData[i].y);
                area = area + (Model.pData[i + 1].x * Model.pData[i + 3].y - Model.pData[i + 3].x * Model.pData[i + 1].y);
                area = area + (Model.pData[i + 3].x * Model.pData[i + 2].y - Model.pData[i + 2].x * Model.pData[i + 3].y);
                area = area + (Model.pData[i + 2].x * Model.pData[i].y - Model.pData[i].x * Model.pData[i + 2].y);
                sum = area;
                if (sum > 0) { return 1; /* counter clock wise, true Orientation */ }
                else if (sum < 0) { return -1; /* not counter-clock-wise, */ }
                else { return 0; /* no QUAD_STRIP or inappropriate */ }
            }
            return 0;
        }
    }

}
