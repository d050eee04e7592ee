/*
 * Helper and report routines that read and change the model tables inherited from Model (objM,
 * objK, objED, objCD, pData, objSPH, iActRule, groupProp and their last… counters), mostly
 * scanning them from index 1 up to the matching counter. The public helpers provide a
 * rejection-sampled bell-shaped random number, counts, shape volumes, the model centre and small
 * fixed-size sorts. They also do interaction-rule bookkeeping, find group index ranges, update
 * link constants, check selections and set a rotation on selected objects. Two report methods
 * write timestamped text files to a 'sonar LogFiles' folder beside the executable.
 * Report_PhysicalProperties_Model takes its per-group figures from the private helpers further
 * down, most of which read the first objK link joining two members.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace sonar
{
    // general helper and report functions of one existing model

    public class Function_General : Model
    {

        private static readonly Random gaussRand = new Random();

        #region public double getRandGauss()
        /// <summary>
        /// Rejection sampling: a magnitude x is drawn uniformly from [0, xA) and kept with
        /// probability exp(-|b|·x²), so values near zero are most likely and larger b narrows the
        /// spread. With b = 0 every draw is kept and the result is uniform. Example with b = 1, xA
        /// = 2: a draw x = 1 is kept only if y1 ≤ exp(-1) ≈ 0.368, while x = 0.1 is kept if y1 ≤
        /// 0.990.
        /// </summary>
        public double getRandGauss(double b, double xA)
        {
            // getRandGauss(b, xA) delivers a random number in the
            // range of ( -xA <= outNbr <= xA) value with a 
            // distribution which is similar to a Gaussian distribution  
            //
            double x;            // random x value of a specific distribution 
            double y1;           // random number in the range of (0 <= y1 <= exp(-b*xA*xA))
            double y2;           // normalized 
            double d;            // discriminator between + and - for x 

            // One Random instance is shared by all calls, so calls made in quick succession
            // still return different numbers.
            Random r = gaussRand;

            do
            {
                // x is only a magnitude in [0, xA); the sign comes separately from d, which makes
                // the distribution symmetric about zero.
                x = r.NextDouble();    // generates a number between 0.0 and 1.0
                x = x * xA;
                y1 = r.NextDouble();
                d = r.NextDouble();
                // d becomes -1 or +1 with equal chance; it is drawn on every pass, including
                // passes that are rejected.
                if (d < 0.5) d = -1;
                else d = 1;
                // Math.Abs makes a negative b behave like its positive value. Near x = 0, y2 is
                // close to 1, so each pass has a positive chance of acceptance; with xA = 0, x is
                // always 0, y2 is 1 and the first pass is accepted.
                y2 = Math.Exp(-Math.Abs(b * x*x));
              
            } while (y1 > y2);

            // The accepted magnitude gets its sign here; a zero magnitude with d = -1 comes back
            // as -0.0.
            return d * x;
        }
        #endregion

        #region public int countElements()
        /// <summary>
        /// Counts objED entries from index 1 to Count-1 that are in use and marked
        /// elementUse.RAWDATA; entry 0 is never counted. While macroExecution is true nothing is
        /// scanned and 0 is returned.
        /// </summary>
        public int countElements()
        {
            // number of elements of the model

            int i, j;
            int nbr = 0;

            if (!macroExecution)
            {
                // j is the highest index; with fewer than two entries the loop is skipped and the
                // count stays 0.
                j = objED.Count - 1;

                if (j > 0)
                {
                    for (i = 1; i <= j; i++)
                    {
                        if (objED[i].inUse)
                        {
                            if (objED[i].elemUse == elementUse.RAWDATA)
                            {
                                nbr++;
                            }
                        }
                    }
                }
            }
            return nbr;
        }
        #endregion

        #region public double getObjVolume()
        /// <summary>
        /// Computes a cross-section area (held in volume) and a length h for the primitive type of
        /// objM[oNr], then returns |area|·h. Polygon-based prisms take their area from points in
        /// pData reached through objED, and round shapes take it from primData radii. Planar types
        /// give 0. POLYEDER and unknown types show an error box and give 0.
        /// </summary>
        public double getObjVolume(int oNr)       // [m3]
        {
            // use 'objectfile' for calculation

            int pIdx = 0, vIdx = 0, cNr = 0;
            int idx, i, j;
            double volume = 0, surface = 0, h = 0;
            double x0, y0, x1, y1, x2, y2, x3, y3, x4, y4, dx, dy;
            double r1, r2;
            primitiveType pType1 = objM[oNr].primType;
            primitiveType pType = pType1;

            switch (pType)
            {
                case primitiveType.PRISM:
                    // The outline element is elemDataIdx, or primData.crossSectionIdx when that is
                    // 0; its pDataIdx and elemLength give the first point in pData and the number
                    // of points.
                    vIdx = objM[oNr].elemDataIdx;
                    if (vIdx == 0) vIdx = objM[oNr].primData.crossSectionIdx;
                    pIdx = objED[vIdx].pDataIdx;
                    cNr = objED[vIdx].elemLength;
                    // Shoelace sum over consecutive point pairs, x0·y1 − x1·y0. The edge back to
                    // the first point is counted only if the last stored point repeats the first.
                    // Example for (0,0),(1,0),(1,1),(0,1),(0,0): the terms are 0, 1, 1, 0, the sum
                    // is 2 and halving gives area 1.
                    for (i = 0; i < cNr - 1; i++)
                    {
                        x0 = pData[pIdx + i].x;
                        y0 = pData[pIdx + i].y;
                        x1 = pData[pIdx + i + 1].x;
                        y1 = pData[pIdx + i + 1].y;
                        volume = volume + x0 * y1 - x1 * y0;

                        // h is assigned inside the loop, so with fewer than two points h stays 0
                        // and the result is 0.
                        h = objM[oNr].primData.size.z;        
                    }
                    // A clockwise outline gives a negative sum; the Math.Abs after the switch
                    // removes the sign.
                    volume = volume * 0.5;
                    break;

                case primitiveType.PRISM_QUAD_STRIP:
                    vIdx = objM[oNr].elemDataIdx;
                    if (vIdx == 0) vIdx = objM[oNr].primData.crossSectionIdx;
                    pIdx = objED[vIdx].pDataIdx;
                    cNr = objED[vIdx].elemLength;
                    // Points come in pairs across a strip. Each step takes the quad p[i], p[i+1],
                    // p[i+3], p[i+2] and adds the cross product of its two diagonals, half of
                    // which is the quad's area. With four points only i = 0 runs and indices 0 to
                    // 3 are read.
                    for (i = 0; i < cNr - 2; i=i+2)
                    {
                        x0 = pData[pIdx + i].x;
                        y0 = pData[pIdx + i].y;
                        x1 = pData[pIdx + i + 1].x;
                        y1 = pData[pIdx + i + 1].y;
                        x2 = pData[pIdx + i + 3].x;
                        y2 = pData[pIdx + i + 3].y;
                        x3 = pData[pIdx + i + 2].x;
                        y3 = pData[pIdx + i + 2].y;

                        // Example: p0(0,0), p1(0,1), p2(1,0), p3(1,1) gives (1−0)(0−1) +
                        // (1−0)(0−1) = −2, halved to −1 and finally |−1| = 1, the unit square.
                        // Quads are added with their signs, so all quads of a strip need the same
                        // orientation for their areas to add up.
                        volume = volume + (x2 - x0)*(y3 - y1) + (x3 - x1)*(y0 - y2);  
                        
                        h = objM[oNr].primData.size.z;
                    }
                    volume = volume * 0.5;
                    break;

                case primitiveType.PRISM_LINE_ARC:
                    // Here the points are reached through the contour: primData.contourDataIdx
                    // selects an objCD entry, and its polygonDataIdx names the objED element. The
                    // area is then summed as a quad strip, as in the previous case.
                    idx = objM[oNr].primData.contourDataIdx;
                    vIdx = objCD[idx].polygonDataIdx;
                    pIdx = objED[vIdx].pDataIdx;
                    cNr = objED[vIdx].elemLength;
                    for (i = 0; i < cNr - 2; i = i + 2)
                    {
                        x0 = pData[pIdx + i].x;
                        y0 = pData[pIdx + i].y;
                        x1 = pData[pIdx + i + 1].x;
                        y1 = pData[pIdx + i + 1].y;
                        x2 = pData[pIdx + i + 3].x;
                        y2 = pData[pIdx + i + 3].y;
                        x3 = pData[pIdx + i + 2].x;
                        y3 = pData[pIdx + i + 2].y;

                        volume = volume + (x2 - x0) * (y3 - y1) + (x3 - x1) * (y0 - y2);

                        h = objM[oNr].primData.size.z;
                    }
                    volume = volume * 0.5;
                    break;

                case primitiveType.CUBOID:
                    // Rectangle area size.x·size.y; the height is size.z.
                    x0 = objM[oNr].primData.size.x;
                    y0 = objM[oNr].primData.size.y;
                    volume = x0 * y0;
                    h = objM[oNr].primData.size.z;
                    break;

                case primitiveType.CYLINDER:
                case primitiveType.CYLINDER_BEVELLED:
                    // Circle area πr²; h is the absolute z distance between topPt and basisPt, so
                    // the order of the two points does not matter. The bevelled cylinder uses the
                    // same formula.
                    volume = objM[oNr].primData.radius * objM[oNr].primData.radius * Math.PI;
                    h = Math.Abs(objM[oNr].primData.topPt.z - objM[oNr].primData.basisPt.z);
                    break;

                case primitiveType.CONE:
                    // A third of the circle area times the height gives the cone volume; e.g. r =
                    // 1 and h = 3 give π.
                    volume = objM[oNr].primData.radius * objM[oNr].primData.radius * Math.PI/3;
                    h = Math.Abs(objM[oNr].primData.topPt.z - objM[oNr].primData.basisPt.z);
                    break;

                case primitiveType.FRUSTUM:
                    r1 = objM[oNr].primData.radius;
                    r2 = objM[oNr].primData.radius2;
                    // Frustum formula π(r1² + r1·r2 + r2²)/3 · h. With r2 = 0 it equals the cone
                    // above, and with r1 = r2 it equals the cylinder.
                    volume = (r1 * r1 + r1 * r2 + r2 * r2) * Math.PI / 3;
                    h = Math.Abs(objM[oNr].primData.topPt.z - objM[oNr].primData.basisPt.z);
                    break;

                case primitiveType.TORUS:
                    r1 = objM[oNr].primData.radius;
                    r2 = objM[oNr].primData.radius2;
                    // The tube cross-section π·radius2² is swept along a centre circle of length
                    // 2π·radius. Example: radius 2 and radius2 0.5 give 0.785… × 12.566… ≈ 9.87.
                    volume = r2 * r2 * Math.PI;
                    h = 2 * r1 * Math.PI;
                    break;

                case primitiveType.TORUS_SEGMENT:
                case primitiveType.TORUS_SEGMENT_2:
                    r1 = objM[oNr].primData.radius;
                    r2 = objM[oNr].primData.radius2;
                    volume = r2 * r2 * Math.PI;
                    // The swept length radius·sweepAngle is an arc length, so sweepAngle is used
                    // in radians; a sweep of 2π gives the full torus value.
                    h = r1 * objM[oNr].primData.sweepAngle;
                    break;

                case primitiveType.TUBE:
                    // Annulus area π(radius² − radius2²) times the height. If radius2 exceeds
                    // radius the area is negative, and Math.Abs later turns it positive.
                    volume = (objM[oNr].primData.radius * objM[oNr].primData.radius - objM[oNr].primData.radius2 * objM[oNr].primData.radius2) * Math.PI;
                    h = Math.Abs(objM[oNr].primData.topPt.z - objM[oNr].primData.basisPt.z);
                    break;

                case primitiveType.TUBE_SEGMENT:
                    volume = (objM[oNr].primData.radius * objM[oNr].primData.radius - objM[oNr].primData.radius2 * objM[oNr].primData.radius2) * Math.PI;
                    // The annulus is scaled by the swept fraction sweepAngle/2π; e.g. sweepAngle =
                    // π keeps half of it.
                    volume = volume * objM[oNr].primData.sweepAngle/ 2 / Math.PI;
                    h = Math.Abs(objM[oNr].primData.topPt.z - objM[oNr].primData.basisPt.z);
                    break;

                case primitiveType.SPHERE:
                    r1 = objM[oNr].primData.radius;  
                    // The whole sphere volume goes into volume and h is 1, so the final product
                    // leaves it unchanged.
                    volume = 4 * Math.PI * r1 * r1 * r1 / 3.0;
                    h = 1;
                    break;

                case primitiveType.NO_PRIMITIVE:
                case primitiveType.MAIN_PLANE:
                case primitiveType.PLANE:
                case primitiveType.GRID4:
                case primitiveType.TUBE_SURFACE:
                    // These types enclose no volume and return 0.
                    volume = 0;
                    h = 0;
                    break;

                case primitiveType.POLYEDER:
                // colume can not be defined for the polyeder, a PRISM should be defined

                default:
                    // POLYEDER falls through to here. volume and h stay 0, so the method returns 0
                    // after the message, which names the method calcObjVolume.
                    MessageBox.Show("function 'calcObjVolume()' -> unimplemented primitiveType", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            volume = Math.Abs(volume);
            // The returned value is |area|·h whatever the local is called. h is used with its sign
            // as stored, so a negative size.z in the prism or cuboid cases gives a negative
            // result.
            surface = h *Math.Abs(volume);

            return surface;
        }
        #endregion

        #region public bool calcModelCenter()
        /// <summary>
        /// Averages bPt over objM[1..lastMicrobe] and returns the mean in vec with inUse set;
        /// entries count whether or not they are in use. With lastMicrobe ≤ 0 vec is the zero
        /// vector. Example: objects at (0,0,0) and (2,4,6) give (1,2,3).
        /// </summary>
        public void calcModelCenter(out ext3D vec)
        {
            // determines the center of the global coordinate system
            
            int i;
            ext3D pos;
            pos.x = pos.y = pos.z = 0;
            pos.inUse = true;

            // vec is an out parameter and must be assigned on every path; zeroing it first makes
            // the empty case return the origin.
            vec.x = vec.y = vec.z = 0;
            vec.inUse = true;

            int nbr = 0;

            if (lastMicrobe > 0)
            {
                for (i = 1; i <= lastMicrobe; i++)
                {
                    pos.x = pos.x + objM[i].bPt.x;
                    pos.y = pos.y + objM[i].bPt.y;
                    pos.z = pos.z + objM[i].bPt.z;
                    nbr++;
                }
                vec.x = pos.x / nbr;
                vec.y = pos.y / nbr;
                vec.z = pos.z / nbr;
            }
            return;
        }
        #endregion

        #region public bool FileExist()
        /// <summary>
        /// Checks the path with FileInfo.Exists, which is false for a missing file and also for a
        /// directory. In that case a message sends the user to the highlighted line in the macro
        /// tool, and false is returned.
        /// </summary>
        public bool FileExist(string fileName)
        {
            FileInfo f = new FileInfo(fileName);
            bool ex = f.Exists;
            if (!ex)
            {
                MessageBox.Show("macro runtime error : filepath or filename doesn't exist.\n>>> see yellow line in the macro tool.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        #endregion

        #region public bool Sort()

        /// <summary>
        /// Sorts the first n of eight values ascending in place, using an insertion sort on a
        /// 1-based scratch array. n ≤ 1 returns false and leaves every argument unchanged; n above
        /// 8 indexes past the nine-slot array. All eight arguments are written back, so a(n+1) to
        /// a8 return as 0. Example: n = 3 with 5, 1, 3 gives 1, 3, 5, and a4 to a8 become 0.
        /// </summary>
        public bool Sort_8d(int n, ref double a1, ref double a2, ref double a3, ref double a4, ref double a5, ref double a6, ref double a7, ref double a8)
        {
            int i, j;
            double x;
            double[] a = new double[9];

            if (n <= 1) return false;

            // Slots beyond n stay 0. Index 0 is never used, because the inner loop stops at i > 0
            // and does not read it.
            for (i = 0; i <= 8; i++) a[i] = 0;
            if (n > 0) a[1] = a1;
            if (n > 1) a[2] = a2;
            if (n > 2) a[3] = a3;
            if (n > 3) a[4] = a4;
            if (n > 4) a[5] = a5;
            if (n > 5) a[6] = a6;
            if (n > 6) a[7] = a7;
            if (n > 7) a[8] = a8;


            // Each a[j] moves left past the larger values before it; the strict > keeps equal
            // values in their input order.
            for (j = 2; j <= n; j++)
            {
                x = a[j];
                for (i = j - 1; i > 0 && a[i] > x; i--)
                {
                    a[i + 1] = a[i];
                }
                // i has stopped at the first value not larger than x, or at 0, so x goes directly
                // after it.
                a[i + 1] = x;
            }

            a1 = a[1];
            a2 = a[2];
            a3 = a[3];
            a4 = a[4];
            a5 = a[5];
            a6 = a[6];
            a7 = a[7];
            a8 = a[8];

            return true;
        }

        /// <summary>
        /// The same insertion sort as Sort_8d, applied to ext3D points and keyed on x, y or z for
        /// dir = 1, 2 or 3. Any other dir leaves the order unchanged but still writes all eight
        /// back. Points beyond n return as the origin with inUse true, and n ≤ 1 returns false
        /// without touching the arguments.
        /// </summary>
        public bool Sort_8pt(int n, int dir, ref ext3D p1, ref ext3D p2, ref ext3D p3, ref ext3D p4, ref ext3D p5, ref ext3D p6, ref ext3D p7, ref ext3D p8)
        {
            int i, j;
            ext3D x;
            ext3D[] a = new ext3D[9];

            if (n <= 1) return false;

            for (i = 0; i <= 8; i++)
            {
                // Unfilled slots are the origin with inUse true; p(n+1) to p8 receive these
                // values.
                a[i].x = 0;
                a[i].y = 0;
                a[i].z = 0;
                a[i].inUse = true;
            }

            if (n > 0) a[1] = p1;
            if (n > 1) a[2] = p2;
            if (n > 2) a[3] = p3;
            if (n > 3) a[4] = p4;
            if (n > 4) a[5] = p5;
            if (n > 5) a[6] = p6;
            if (n > 6) a[7] = p7;
            if (n > 7) a[8] = p8;

            switch (dir)
            {
                case 1:
                    // sort by x
                    for (j = 2; j <= n; j++)
                    {
                        x = a[j];
                        // Only the chosen field is compared and ties keep their input order; e.g.
                        // x values 2, 1, 2 sort to 1, then the first 2, then the second 2.
                        for (i = j - 1; i > 0 && a[i].x > x.x; i--)
                        {
                            a[i + 1] = a[i];
                        }
                        a[i + 1] = x;
                    }
                    break;
                case 2:
                    // sort by y
                    for (j = 2; j <= n; j++)
                    {
                        x = a[j];
                        for (i = j - 1; i > 0 && a[i].y > x.y; i--)
                        {
                            a[i + 1] = a[i];
                        }
                        a[i + 1] = x;
                    }
                    break;
                case 3:
                    // sort by z
                    for (j = 2; j <= n; j++)
                    {
                        x = a[j];
                        for (i = j - 1; i > 0 && a[i].z > x.z; i--)
                        {
                            a[i + 1] = a[i];
                        }
                        a[i + 1] = x;
                    }
                    break;
            }

            p1 = a[1];
            p2 = a[2];
            p3 = a[3];
            p4 = a[4];
            p5 = a[5];
            p6 = a[6];
            p7 = a[7];
            p8 = a[8];

            return true;
        }
        #endregion

        #region public bool Reset_iActRuleVar_Microbes()
        /// <summary>
        /// All flags are cleared first, then each in-use rule sets the flag on both of its objects.
        /// </summary>
        public bool Reset_iActRuleVar_Microbes()
        {
            int i;

            if (lastMicrobe > 0)
            {
                for (i = 1; i <= lastMicrobe; i++)
                {
                    objM[i].iActRules = false;
                }
            }

            if (lastiActRule > 0)
            {
                // This pass only sets flags to true, so walking the rules from last to first gives
                // the same result as any other order. Rules that are not in use set nothing.
                for (i = lastiActRule; i > 0; i--)
                {
                    if (iActRule[i].inUse)
                    {
                        int obj1 = iActRule[i].obj1;
                        int obj2 = iActRule[i].obj2;
                        // An object named in several rules is set again each time; an object named
                        // in none keeps the false from the first loop.
                        objM[obj1].iActRules = true;
                        objM[obj2].iActRules = true;

                    }
                }
            }
            return true;
        }
        #endregion

        #region public bool Delete_Dual_Bilateral_iActRules()
        /// <summary>
        /// For each pair of objects, keeps only the highest-numbered in-use rule: every
        /// lower-numbered rule joining the same two objects, in either order, gets inUse = false.
        /// Returns true if any rule was switched off. Example: rules 1:(3,5), 2:(5,3) and 3:(3,5)
        /// all in use; i = 3 clears 1 and 2, which are then skipped, and the result is true.
        /// </summary>
        public bool Delete_Dual_Bilateral_iActRules()
        {
            int i, j, ii;
            bool ret = false;

            if (lastiActRule > 1)
            {
                // Walking downwards lets the highest-numbered copy of a pair do the clearing; i
                // stops at 2 because rule 1 has no earlier rule to compare with.
                for (i = lastiActRule; i > 1; i--)
                {
                    if (iActRule[i].inUse)
                    {
                        ii = iActRule[i].obj1;
                        j = iActRule[i].obj2;

                        // Earlier rules match whether or not they are still in use, so ret can
                        // become true even when the matched rule was already off.
                        for (int k = 1; k < i; k++)
                        {
                            if ((iActRule[k].obj1 == ii && iActRule[k].obj2 == j) || (iActRule[k].obj1 == j && iActRule[k].obj2 ==ii))
                            {
                                iActRule[k].inUse = false;
                                ret = true;
                            }
                        }
                    }
                }
            }
            return ret;
        }
        #endregion
    
        #region public bool Report_ObjectGeometry()

        /// <summary>
        /// Writes a tab-separated dump of one object's geometry: its chain of contours in objCD
        /// and, for each contour, two element chains in objED with their points from pData. The
        /// file has a timestamped name in a 'sonar LogFiles' folder, and its path is shown in a
        /// message box. Returns false if the folder is missing after creation or objM[oNr] is not
        /// in use.
        /// </summary>
        public bool Report_ObjectGeometry(int oNr)
        {
            // used for debugging purposes

            int i, cNr, cIdx, pIdx;
            string tStr, fName, fPath, rStr, cStr;
            StreamWriter sw;
            DateTime aDate = DateTime.Now;
            tStr = aDate.ToString();
            // ':', '.', spaces and '/' are replaced so the timestamp is legal in a file name and one
            // report does not overwrite another.
            tStr = tStr.Replace(':', '_');
            tStr = tStr.Replace('.', '_');
            tStr = tStr.Replace(' ', '_');
            tStr = tStr.Replace('/', '_');

            // Each data line ends with rStr ('\r') before WriteLine adds its own line terminator,
            // so those lines carry an extra carriage return.
            cStr = "\t";
            rStr = "\r";
            // AppDomain.CurrentDomain.BaseDirectory is the application's base folder, so reports
            // go beside the executable and not into the working directory.
            fPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sonar LogFiles");
            fName = Path.Combine(fPath, "LogFile_Model_ObjGeometry_" + tStr + ".txt");

            if (!Directory.Exists(fPath))
            {
                Directory.CreateDirectory(fPath);
            }

            // The folder is checked again after CreateDirectory; if it is still absent the user is
            // told and no file is opened.
            if (!Directory.Exists(fPath))
            {
                MessageBox.Show("error: unable to create a directory for the file and its data?");
                return false;
            }

            // The writer opened here is closed on both return paths below.
            sw = new StreamWriter(fName);

            // set cursor as hourglass
            Cursor.Current = Cursors.WaitCursor;

            sw.WriteLine("file = " + modelFileName);
            sw.WriteLine("date = " + DateTime.Now.ToString());
            sw.WriteLine("------------------------------------------------------------------------------------------------");

            // The header is already written at this point, so an object that is not in use leaves
            // a file with only the header. In that case the cursor is reset and no message box
            // appears.
            if (!objM[oNr].inUse)
            {
                Cursor.Current = Cursors.Default;
                sw.Close();
                return false;
            }

            sw.WriteLine("Microbe" + cStr + "Nr." + cStr + oNr.ToString() + rStr);
            sw.WriteLine(cStr + "nContour" + cStr + objM[oNr].primData.nContours.ToString() + rStr);
            sw.WriteLine(cStr + "contourDataIdx" + cStr + objM[oNr].primData.contourDataIdx.ToString() + rStr);
            sw.WriteLine(cStr + "crossSectionIdx" + cStr + objM[oNr].primData.crossSectionIdx.ToString() + rStr);

            // loop over objCD
            cIdx = objM[oNr].primData.contourDataIdx;
            // Follows the contour chain through nextContour until an index of 0 or less. A contour
            // that is not in use is not printed, but its nextContour is still followed; the chain
            // must end in such an index for the loop to finish.
            while (cIdx > 0)
            {
                if (objCD[cIdx].inUse)
                {
                    sw.WriteLine("Contour" + cStr + "Nr." + cStr + cIdx.ToString() + rStr);
                    sw.WriteLine(cStr + "cLength" + cStr + objCD[cIdx].cLength.ToString() + rStr);
                    sw.WriteLine(cStr + "elemDataIdx" + cStr + objCD[cIdx].elemDataIdx.ToString() + rStr);
                    sw.WriteLine(cStr + "polygonDataIdx" + cStr + objCD[cIdx].polygonDataIdx.ToString() + rStr);
                    sw.WriteLine(cStr + "prev contour" + cStr + objCD[cIdx].prevContour.ToString() + rStr);
                    sw.WriteLine(cStr + "next contour" + cStr + objCD[cIdx].nextContour.ToString() + rStr);

                    // loop over first element array
                    pIdx = objCD[cIdx].elemDataIdx;
                    // elemDataIdx starts the first element chain, and each element leads to the
                    // next through nextElemIdx. Elements that are not in use are not printed but
                    // are still followed.
                    while (pIdx > 0)
                    {
                        if (objED[pIdx].inUse)
                        {
                            sw.WriteLine("Element" + cStr + "Nr." + cStr + pIdx.ToString() + rStr);
                            sw.WriteLine(cStr + "elemType" + cStr + objED[pIdx].elemType.ToString() + rStr);
                            sw.WriteLine(cStr + "elemLength" + cStr + objED[pIdx].elemLength.ToString() + rStr);
                            sw.WriteLine(cStr + "elemOrient" + cStr + objED[pIdx].elemOrient.ToString() + rStr);
                            sw.WriteLine(cStr + "pDataIdx" + cStr + objED[pIdx].pDataIdx.ToString() + rStr);
                            sw.WriteLine(cStr + "prevElemIdx" + cStr + objED[pIdx].prevElemIdx.ToString() + rStr);
                            sw.WriteLine(cStr + "nextElemIdx" + cStr + objED[pIdx].nextElemIdx.ToString() + rStr);

                            // loop over pData
                            int qIdx = objED[pIdx].pDataIdx;
                            // elemLength points are printed from pDataIdx onward; the first is
                            // labelled 'Data' and the others begin with a tab.
                            for (i = 0; i < objED[pIdx].elemLength; i++)
                            {
                                if (i == 0)
                                {
                                    sw.WriteLine("Data" + cStr + "Index" + cStr + (qIdx + i).ToString() + cStr + pData[qIdx + i].x.ToString() + cStr + pData[qIdx + i].y.ToString() + cStr + pData[qIdx + i].z.ToString() + rStr);
                                }
                                else
                                {
                                    sw.WriteLine(cStr + "Index" + cStr + (qIdx + i).ToString() + cStr + pData[qIdx + i].x.ToString() + cStr + pData[qIdx + i].y.ToString() + cStr + pData[qIdx + i].z.ToString() + rStr);
                                }
                            }

                        }
                        pIdx = objED[pIdx].nextElemIdx;
                    }

                    // loop over second element array
                    pIdx = objCD[cIdx].polygonDataIdx;
                    // The second chain starts at polygonDataIdx and is printed with the same
                    // layout as the first.
                    while (pIdx > 0)
                    {
                        if (objED[pIdx].inUse)
                        {
                            sw.WriteLine("Element" + cStr + "Nr." + cStr + pIdx.ToString() + rStr);
                            sw.WriteLine(cStr + "elemType" + cStr + objED[pIdx].elemType.ToString() + rStr);
                            sw.WriteLine(cStr + "elemLength" + cStr + objED[pIdx].elemLength.ToString() + rStr);
                            sw.WriteLine(cStr + "elemOrient" + cStr + objED[pIdx].elemOrient.ToString() + rStr);
                            sw.WriteLine(cStr + "pDataIdx" + cStr + objED[pIdx].pDataIdx.ToString() + rStr);
                            sw.WriteLine(cStr + "prevElemIdx" + cStr + objED[pIdx].prevElemIdx.ToString() + rStr);
                            sw.WriteLine(cStr + "nextElemIdx" + cStr + objED[pIdx].nextElemIdx.ToString() + rStr);

                            // loop over pData
                            int qIdx = objED[pIdx].pDataIdx;
                            for (i = 0; i < objED[pIdx].elemLength; i++)
                            {
                                if (i == 0)
                                {
                                    sw.WriteLine("Data" + cStr + "Index" + cStr + (qIdx + i).ToString() + cStr + pData[qIdx + i].x.ToString() + cStr + pData[qIdx + i].y.ToString() + cStr + pData[qIdx + i].z.ToString() + rStr);
                                }
                                else
                                {
                                    sw.WriteLine(cStr + "Index" + cStr + (qIdx + i).ToString() + cStr + pData[qIdx + i].x.ToString() + cStr + pData[qIdx + i].y.ToString() + cStr + pData[qIdx + i].z.ToString() + rStr);
                                }
                            }

                        }
                        pIdx = objED[pIdx].nextElemIdx;
                    }

                }
                cIdx = objCD[cIdx].nextContour;
            }

            // closing report_file
            Cursor.Current = Cursors.Default;
            // The message box is shown before the writer is closed, so the last buffered lines
            // reach the file only after the box is dismissed.
            MessageBox.Show("report was created as:\n" + fName, "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            sw.Close();
            return true;
        }
        #endregion

        #region public bool Report_PhysicalProperties_Model()
        /// <summary>
        /// Writes a text report in five parts: supergroups with members, groups whose sample object
        /// has no supergroup, objects in neither, particle groups in objSPH, and the gravitation
        /// field. Group figures come from the private helpers below, most of which read the first
        /// objK link joining two members. Values are scaled by fixed factors into the units printed
        /// after them. The file is timestamped in 'sonar LogFiles' and announced in a message box,
        /// as in Report_ObjectGeometry.
        /// </summary>
        public bool Report_PhysicalProperties_Model()
        {
            int i, j, k, c1, c2, idx;
            int sGrNr;

            double q, w, e, r, t, u, v, x, y, z, a, s, f;
            double mini, maxi, temp1, temp2, Emax, factSigmaMax;
            string tStr, fName, fPath, ts1, ts2;
            bool LFric_set = false;
            materialModel matModelType;
            interactionMode iActModeType;
            StreamWriter sw;

            DateTime aDate = DateTime.Now;
            tStr = aDate.ToString();
            // ':', '.', spaces and '/' are replaced so the timestamp is legal in a file name.
            tStr = tStr.Replace(':', '_');
            tStr = tStr.Replace('.', '_');
            tStr = tStr.Replace(' ', '_');
            tStr = tStr.Replace('/', '_');
            fPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sonar LogFiles");
            fName = Path.Combine(fPath, "LogFile_Model_PhysProperties_" + tStr + ".txt");

            if (!Directory.Exists(fPath))
            {
                Directory.CreateDirectory(fPath);
            }

            if (!Directory.Exists(fPath))
            {
                MessageBox.Show("error: unable to create a directory for the file and its physical properties?");
                return false;
            }

            sw = new StreamWriter(fName);

            // set cursor as hourglass
            Cursor.Current = Cursors.WaitCursor;

            sw.WriteLine("file = " + modelFileName);
            sw.WriteLine("date = " + DateTime.Now.ToString());
            sw.WriteLine("--------------------------------");


            #region super groups

            // loop over super groups
            if (lastMicrobeGroupNr_S1 > 0)
            {
                for (i = 1; i <= lastMicrobeGroupNr_S1; i++)
                {
                    // j counts objM entries with this supergroup number, in use or not; numbers
                    // without members get no section.
                    j = getNumOfObj_Supergroup(i);
                    if (j > 0)
                    {
                        sw.WriteLine("");
                        sw.WriteLine("supergroup " + i.ToString());
                        sw.WriteLine("--------------------------------");
                 
                        // get name of group
                        if (lastGroupProperty > 0)
                        {
                            // Every GROUP_OBJSUPERGROUP entry with this number prints a name line,
                            // so duplicate entries print several names and a missing entry prints
                            // none.
                            for (idx = 1; idx <= lastGroupProperty; idx++)
                            {
                                if (groupProp[idx].grpType == groupType.GROUP_OBJSUPERGROUP)
                                {
                                    if (groupProp[idx].grpNr == i)
                                    {
                                        sw.WriteLine("name = " + groupProp[idx].grpName);
                                    }
                                }
                            }
                        }
                        
                        // get number of objects
                        sw.WriteLine("number of objects in supergroup = " + j.ToString());

                        // get sample object
                        sGrNr = getOneObjNr_Supergroup(i);
                        // The sample object is obj2 of the first objK link joining two members. It
                        // is 0 when no such link exists, and its length is used for the max strain
                        // below.
                        sw.WriteLine("sample object in supergroup = " + sGrNr.ToString());


                        // link constants
                        mini = getMinLinkConst_Supergroup(i, linkType.NORMAL);
                        // Each range is the smallest nonzero and the largest kc over
                        // member-to-member links of that kind, and BEND covers every bending
                        // variant. Both ends are 0 when no link matches.
                        maxi = getMaxLinkConst_Supergroup(i, linkType.NORMAL);
                        sw.WriteLine("normal link Const. = [" + mini.ToString() + "..." + maxi.ToString() + "]");

                        mini = getMinLinkConst_Supergroup(i, linkType.BEND);
                        maxi = getMaxLinkConst_Supergroup(i, linkType.BEND);
                        sw.WriteLine("bending link Const. = [" + mini.ToString() + "..." + maxi.ToString() + "]");

                        mini = getMinLinkConst_Supergroup(i, linkType.TORSION);
                        maxi = getMaxLinkConst_Supergroup(i, linkType.TORSION);
                        sw.WriteLine("torsion link Const. = [" + mini.ToString() + "..." + maxi.ToString() + "]");


                        // Only the first member-to-member link with friction set and a nonzero
                        // M_friction is reported, because the loop breaks there. When there is
                        // none, a zero line is written instead.
                        LFric_set = false;
                        for (k = 1; k <= lastLink; k++)
                        {
                            if (objK[k].inUse)
                            {
                                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                                {
                                    c1 = objK[k].obj1;
                                    c2 = objK[k].obj2;
                                    if (objM[c1].objGroupNr_S1 == i && objM[c2].objGroupNr_S1 == i)
                                    {
                                        if (objK[k].friction && Math.Abs(objK[k].M_friction) > 0)
                                        {
                                            // link of super group with set friction founded
                                            sw.WriteLine("Link Friction (moment of force) = " + (100000 * objK[k].M_friction).ToString() + " [Nm]");
                                            LFric_set = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (!LFric_set)
                        {
                            sw.WriteLine("Link Friction (moment of force) = 0.0 [Nm]");
                        }

                        // material model
                        matModelType = (materialModel) getMaterialModel_Supergroup(i);
                        // The material model is read from the first member-to-member link; with no
                        // such link it is the enum value for 0.
                        sw.WriteLine("material model = " + matModelType);


                        // young moduli
                        Emax = 0;
                        // q is the modulus derived from link constants, and Emax is the Emodul
                        // stored in the first member object. Both are multiplied by 100 for the
                        // GPa lines, and q is 0 when no link block qualifies.
                        q = getEmodul_Supergroup(i, ref Emax);
                        q = q * 100; // GPa
                        Emax = Emax * 100;


                        sw.WriteLine("young modulus stored in object      (Emodul ref.value) = " + Emax.ToString() + " [GPa]");
                        sw.WriteLine("young modulus calculated from Links (Emodul effective) = " + q.ToString() + " [GPa]");

                        // yield strength and strength max.
                        w = getStrengthSpecific_Supergroup(i);
                        // strengthSpecific of the first member link, multiplied by 100000 for MPa.
                        w = w * 100000; // MPa


                        sw.WriteLine("yield strength (sigma_0) = " + w.ToString() + " [MPa]");

                        // The ratio strengthSpecific / strength_0 scales strength_max. Example:
                        // strength_0 = 0.004, strengthSpecific = 0.002 and strength_max = 0.006
                        // give 0.006 × 0.5 = 0.003, printed as 300 MPa. A zero strength_0 makes
                        // the ratio infinite or NaN, and that value is printed.
                        temp1 = getStrength0_Supergroup(i);
                        temp2 = getStrengthSpecific_Supergroup(i);

                        factSigmaMax = temp2 / temp1;
                        temp1 = getStrengthMax_Supergroup(i);
                        e = temp1 * factSigmaMax;
                        e = e * 100000; // MPa
                        sw.WriteLine("max. strength (sigma_max) = " + e.ToString() + " [MPa]");

                        // strain
                        r = temp2 / q;
                        // q already carries the ×100 GPa factor, and multiplying by 100 removes it
                        // again, so r is strengthSpecific divided by the unscaled modulus.
                        // Example: 0.002 and a raw modulus of 2 give q = 200 and r = 0.001. With q
                        // = 0 the result is infinite.
                        r = r * 100;
                        sw.WriteLine("yield strain (epsilon_0) = " + r.ToString() + " [-]");

                        // Max strain is strain_max of the first member link divided by the sample
                        // object's length from GetObjectLength, reached through the static
                        // Model.objM.
                        t = Model.objM[sGrNr].GetObjectLength();
                        temp1 = getStrainMax_Supergroup(i);
                        y = temp1 / t;
                        sw.WriteLine("max. strain (epsilon_max) = " + y.ToString() + " [-]");

                        // criticalStrain is printed as stored under a percent label, with no
                        // conversion.
                        temp1 = getStrainCritical_Supergroup(i);
                        sw.WriteLine("critical strain = " + temp1.ToString() + " [%]");

                        // activation constants
                        mini = getMiniActConst_Supergroup(i);
                        // The range of c_iActLinear over members, with 0 meaning 'unset' as in the
                        // link-constant minimum.
                        maxi = getMaxiActConst_Supergroup(i);
                        sw.WriteLine("interaction Const. = [" + mini.ToString() + "..." + maxi.ToString() + "]");

                        // interaction mode
                        iActModeType = (interactionMode)getiActMode_Supergroup(i);
                        // When members disagree the helper returns 3, and the cast prints that
                        // number as whichever interactionMode value it equals.
                        sw.WriteLine("interaction mode = " + iActModeType);

                        // total mass of super group
                        u = getTotalMass_Supergroup(i);
                        // The sum of M over members, multiplied by 0.001 for kg.
                        temp1 = u * 0.001;
                        sw.WriteLine("total mass = " + temp1.ToString() + " [kg]");

                        // density of super group
                        mini = getMinDensity_Supergroup(i);
                        // The range of ro over members, printed without scaling as g/cm3.
                        maxi = getMaxDensity_Supergroup(i);
                        sw.WriteLine("density = [" + mini.ToString() + "..." + maxi.ToString() + "] [g/cm3]");

                        // average velocity of supergroup
                        a = getAvgVelocity_Supergroup(i);
                        // The length of the mass-weighted mean velocity vector, multiplied by
                        // 10000 for m/s; getAvgVelocity_Supergroup shows how this differs from the
                        // group figure.
                        a = a * 10000;
                        sw.WriteLine("average velocity = " + a.ToString() + " [m/s]");

                    }
                }
            }
            #endregion

            #region groups and objects

            // loop over normal object groups
            if (lastMicrobeGroupNr > 0)
            {
                for (i = 1; i <= lastMicrobeGroupNr; i++)
                {
                    // loop over groups, which are not super groups
                    j = getNumOfObj_Group(i);
                    // j counts members whether or not they are in use; groups without members are
                    // skipped.
                    if (j > 0)
                    {

                        // A group is printed only when its sample object (obj2 of the first link
                        // joining two members) has objGroupNr_S1 = 0. With no such link the sample
                        // index is 0 and objM[0] decides.
                        sGrNr = getOneObjNr_Group(i);
                        if (objM[sGrNr].objGroupNr_S1 == 0)
                        {
                            sw.WriteLine("");
                            sw.WriteLine("group " + i.ToString());
                            sw.WriteLine("--------------------------------");

                            // get name of group
                            if (lastGroupProperty > 0)
                            {
                                for (idx = 1; idx <= lastGroupProperty; idx++)
                                {
                                    if (groupProp[idx].grpType == groupType.GROUP_OBJGROUP)
                                    {
                                        if (groupProp[idx].grpNr == i)
                                        {
                                            sw.WriteLine("name = " + groupProp[idx].grpName);
                                        }
                                    }
                                }
                            }

                            // get number of objects
                            sw.WriteLine("number of objects in group = " + j.ToString());

                            // get sample object
                            sGrNr = getOneObjNr_Group(i);
                            // sGrNr comes from the same call as above, so the sample object is the
                            // one that passed the supergroup test.
                            sw.WriteLine("sample object in group = " + sGrNr.ToString());


                            // link constants
                            mini = getMinLinkConst_Group(i, linkType.NORMAL);
                            maxi = getMaxLinkConst_Group(i, linkType.NORMAL);
                            sw.WriteLine("normal link Const. = [" + mini.ToString() + "..." + maxi.ToString() + "]");

                            mini = getMinLinkConst_Group(i, linkType.BEND);
                            maxi = getMaxLinkConst_Group(i, linkType.BEND);
                            sw.WriteLine("bending link Const. = [" + mini.ToString() + "..." + maxi.ToString() + "]");

                            mini = getMinLinkConst_Group(i, linkType.TORSION);
                            maxi = getMaxLinkConst_Group(i, linkType.TORSION);
                            sw.WriteLine("torsion link Const. = [" + mini.ToString() + "..." + maxi.ToString() + "]");


                            LFric_set = false;
                            for (k = 1; k <= lastLink; k++)
                            {
                                if (objK[k].inUse)
                                {
                                    if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                                    {
                                        c1 = objK[k].obj1;
                                        c2 = objK[k].obj2;
                                        if (objM[c1].objGroupNr == i && objM[c2].objGroupNr == i)
                                        {
                                            if (objK[k].friction && Math.Abs(objK[k].M_friction) > 0)
                                            {
                                                // link of group with set friction founded
                                                sw.WriteLine("Link Friction (moment of force) = " + (100000 * objK[k].M_friction).ToString() + " [Nm]");
                                                LFric_set = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (!LFric_set)
                            {
                                sw.WriteLine("Link Friction (moment of force) = 0.0 [Nm]");
                            }

                            // material model
                            matModelType = (materialModel) getMaterialModel_Group(i);
                            sw.WriteLine("material model = " + matModelType);


                            // young moduli
                            q = getEmodul_Group(i);
                            // Unlike the supergroup section, the group modulus is the Emodul
                            // stored in the first member object rather than a value derived from
                            // links, and only this one figure is printed.
                            q = q * 100; // GPa
                            sw.WriteLine("young modulus (Emodul) = " + q.ToString() + " [GPa]");

                            // yield strength and strength max.
                            w = getStrengthSpecific_Group(i);
                            w = w * 100000; // MPa
                            sw.WriteLine("yield strength (sigma_0) = " + w.ToString() + " [MPa]");

                            temp1 = getStrength0_Group(i);
                            temp2 = getStrengthSpecific_Group(i);
                            // The same strength ratio as in the supergroup section; see the worked
                            // example there.
                            factSigmaMax = temp2 / temp1;


                            temp1 = getStrengthMax_Group(i);
                            e = temp1 * factSigmaMax;
                            e = e * 100000; // MPa
                            sw.WriteLine("max. strength (sigma_max) = " + e.ToString() + " [MPa]");

                            // strain
                            r = temp2 / q;
                            // q here is the stored Emodul times 100, so r = strengthSpecific /
                            // Emodul; e.g. 0.003 and 3 give 0.001.
                            r = r * 100;
                            sw.WriteLine("yield strain (epsilon_0) = " + r.ToString() + " [-]");

                            t = Model.objM[sGrNr].GetObjectLength();
                            temp1 = getStrainMax_Group(i);
                            y = temp1 / t;
                            sw.WriteLine("max. strain (epsilon_max) = " + y.ToString() + " [-]");

                            temp1 = getStrainCritical_Group(i);
                            sw.WriteLine("critical strain = " + temp1.ToString() + " [%]");

                            // activation constants
                            mini = getMiniActConst_Group(i);
                            maxi = getMaxiActConst_Group(i);
                            sw.WriteLine("interaction const. = [" + mini.ToString() + "..." + maxi.ToString() + "]");

                            // interaction mode
                            iActModeType = (interactionMode) getiActMode_Group(i);
                            sw.WriteLine("interaction mode = " + iActModeType);

                            // total mass of group
                            u = getTotalMass_Group(i);
                            temp1 = u * 0.001;
                            sw.WriteLine("total mass = " + temp1.ToString() + " [kg]");

                            // density of group
                            mini = getMinDensity_Group(i);
                            maxi = getMaxDensity_Group(i);
                            sw.WriteLine("density = [" + mini.ToString() + "..." + maxi.ToString() + "] [g/cm3]");

                            // average velocity of group
                            a = getAvgVelocity_Group(i);
                            // Groups use the mass-weighted mean of each member's speed, which is
                            // why the label says 'abs.'.
                            a = a * 10000;
                            sw.WriteLine("average abs. velocity = " + a.ToString() + " [m/s]");
                        }
                    }
                }
            }

            // single objects
            sw.WriteLine("");
            sw.WriteLine("objects");
            sw.WriteLine("--------------------------------");

            // MICROBES

            if (lastMicrobe > 0)
            {
                for (i = 1; i <= lastMicrobe; i++)
                {
                    // Only objects in neither a group nor a supergroup are listed. inUse is not
                    // tested, so unused entries with both numbers 0 appear as well.
                    if (objM[i].objGroupNr_S1 == 0 && objM[i].objGroupNr == 0)
                    {
                        sGrNr = getOneObjNr_Group(i);

                        sw.WriteLine("object Nr. = " + i.ToString());
                        sw.WriteLine("object name = " + objM[i].name);
                        sw.WriteLine("object type = " + objM[i].primType);
                        // ro is multiplied by 1000 for kg/m3, and M by 0.001 for kg.
                        f = objM[i].ro * 1000;
                        sw.WriteLine("density = " + f.ToString() + " [kg/m3]");
                        t = 0.001 * objM[i].M;
                        sw.WriteLine("mass = " + t.ToString() + " [kg]");

                        // interaction mode
                        iActModeType = objM[i].iActMode;
                        sw.WriteLine("interaction mode = " + iActModeType);

                        // activation constants of objects
                        sw.WriteLine("interaction const. linear = " + objM[i].c_iActLinear.ToString() + " [calc system]");
                        sw.WriteLine("interaction const. quadr. = " + objM[i].c_iActQuad.ToString() + " [calc system]");

                        // Every iActRule entry that names this object as obj1 or obj2 is listed
                        // with its partner, with YES when state is true. inUse is not checked, so
                        // rules that were switched off appear too.
                        if (lastiActRule > 0)
                        {
                            for (j = 1; j <= lastiActRule; j++)
                            {
                                if (i == iActRule[j].obj1)
                                {
                                    if (iActRule[j].state)
                                    {
                                        sw.WriteLine("interaction rule bilateral = YES = " + i.ToString() + " " + objM[i].name + " - " + iActRule[j].obj2.ToString() + " " + objM[iActRule[j].obj2].name);
                                    }
                                    else
                                    {
                                        sw.WriteLine("interaction rule bilateral =  NO = " + i.ToString() + " " + objM[i].name + " - " + iActRule[j].obj2.ToString() + " " + objM[iActRule[j].obj2].name);
                                    }
                                }
                                if (i == iActRule[j].obj2)
                                {
                                    if (iActRule[j].state)
                                    {
                                        sw.WriteLine("interaction rule bilateral = YES = " + i.ToString() + " " + objM[i].name + " - " + iActRule[j].obj1.ToString() + " " + objM[iActRule[j].obj1].name);
                                    }
                                    else
                                    {
                                        sw.WriteLine("interaction rule bilateral =  NO = " + i.ToString() + " " + objM[i].name + " - " + iActRule[j].obj1.ToString() + " " + objM[iActRule[j].obj1].name);
                                    }
                                }
                            }
                        }

                        if (lastiActRuleByName > 0)
                        {
                            for (j = 1; j <= lastiActRuleByName; j++)
                            {

                                // Trailing '\0' characters are trimmed from the rule names, which
                                // are then compared exactly and case-sensitively with
                                // objM[i].name. ON or OFF follows activated, and state is printed
                                // as stored.
                                ts1 = iActRuleByName[j].name1;
                                ts1 = ts1.TrimEnd('\0');

                                ts2 = iActRuleByName[j].name2;
                                ts2 = ts2.TrimEnd('\0');


                                if (objM[i].name == ts1)
                                {
                                    if (iActRuleByName[j].activated)
                                    {
                                        sw.WriteLine("interaction rule by name =  ON = " + objM[i].name + " - " + ts2 + " = " + iActRuleByName[j].state);
                                    }
                                    else
                                    {
                                        sw.WriteLine("interaction rule by name = OFF = " + objM[i].name + " - " + ts2 + " = " + iActRuleByName[j].state);
                                    }
                                }
                                if (objM[i].name == ts2)
                                {
                                    if (iActRuleByName[j].activated)
                                    {
                                        sw.WriteLine("interaction rule by name =  ON = " + objM[i].name + " - " + ts1 + " = " + iActRuleByName[j].state);
                                    }
                                    else
                                    {
                                        sw.WriteLine("interaction rule by name = OFF = " + objM[i].name + " - " + ts1 + " = " + iActRuleByName[j].state);
                                    }
                                }
                            }
                        }

                        // link constants of objects
                        mini = 1e20;
                        // 1e20 and -1e20 mean 'nothing found'; if mini is still 1e20 after the
                        // loop, the line is left out. Links match by object index alone, whatever
                        // their class or inUse flag.
                        maxi = -1e20;
                        if (lastLink > 0)
                        {
                            for (j = 1; j <= lastLink; j++)
                            {
                                if (i == objK[j].obj1 || i == objK[j].obj2)
                                {
                                    v = objK[j].kc;
                                    if (v < mini) mini = v;
                                    if (v > maxi) maxi = v;
                                }
                            }
                        }
                        if (mini < 1e20)
                        {
                            sw.WriteLine("link const. = [" + mini.ToString() + "..." + maxi.ToString() + "] [calc. system]");
                        }

                        // translatory velocity vector
                        a = 10000 * objM[i].u.x;
                        // Each velocity component is multiplied by 10000 for m/s, the same factor
                        // as the group speeds.
                        sw.WriteLine("velocity.x = " + a.ToString() + " [m/s]");
                        a = 10000 * objM[i].u.y;
                        sw.WriteLine("velocity.y = " + a.ToString() + " [m/s]");
                        a = 10000 * objM[i].u.z;
                        sw.WriteLine("velocity.z = " + a.ToString() + " [m/s]");

                        // angular velocity
                        t = 1e6 * objM[i].omg_abs;
                        // omg_abs is multiplied by 1e6 for rad/s.
                        sw.WriteLine("angular velocity.abs = " + t.ToString() + " [rad/s]");

                        // extern force of object
                        x = 10000000 * objM[i].f_extern.x;
                        // External force is multiplied by 1e7 for N, and the external moment by
                        // 1e5 for Nm, the same factor as the link friction line.
                        y = 10000000 * objM[i].f_extern.y;
                        z = 10000000 * objM[i].f_extern.z;
                        sw.WriteLine("external force vector = (" + x.ToString() + ", " + y.ToString() + ", " + z.ToString() + ") [N]");

                        // extern dm of object
                        x = 100000 * objM[i].dm_extern.x;
                        y = 100000 * objM[i].dm_extern.y;
                        z = 100000 * objM[i].dm_extern.z;
                        sw.WriteLine("ext. moment of force = (" + x.ToString() + ", " + y.ToString() + ", " + z.ToString() + ") [Nm]");


                        // simMember selects the label: members take part in the simulation, and
                        // all other objects are reported as fixed.
                        if (objM[i].simMember)
                        {
                            sw.WriteLine("object = simulation member (not declared as fixed)");
                        }
                        else
                        {
                            sw.WriteLine("object = fixed in space (non relocatable)");
                        }

                        sw.WriteLine("");
                    }

                }
            }


            // PARTICLES

            if (lastMicrobeSPH > 0)
            {
                // h holds the group of the previous particle, and a new section starts whenever
                // the group number changes. A group gets exactly one section only if its particles
                // are stored together, and leading particles with group 0 start no section.
                int h = 0;

                for (i = 1; i <= lastMicrobeSPH; i++)
                {
                    // loop only over one particle per group
                    if (objSPH[i].objGroupNr != h)
                    {
                        h = objSPH[i].objGroupNr;

                        // j counts every particle of group h in objSPH, not just the current run.
                        j = getNumOfParticles_Group(h);
                        if (j > 0)
                        {
                            sw.WriteLine("");
                            sw.WriteLine("particle group " + h.ToString());
                            sw.WriteLine("--------------------------------");

                            // get number of ball objects
                            sw.WriteLine("number of particles in group = " + j.ToString());

                            // get sample object
                            sGrNr = i;
                            sw.WriteLine("sample object in group = " + sGrNr.ToString());

                            // get ball parameter
                            r = objSPH[i].ro;
                            // Density, size and interaction constants are those of the first
                            // particle of the run; the size is multiplied by 10 for mm.
                            sw.WriteLine("particle density = " + r.ToString() + " [g/cm3]");

                            s = objSPH[i].objSize;
                            s = s * 10;
                            sw.WriteLine("particle size = " + s.ToString() + " [mm]");


                            // interaction constants for particles of this group
                            t = objSPH[i].c_iActLinear;
                            sw.WriteLine("interaction Const. Lin = " + t.ToString());
                            u = objSPH[i].c_iActQuad;
                            sw.WriteLine("interaction Const. Quad = " + u.ToString());

                            // total mass
                            v = getTotalMass_ParticleGroup(h);
                            // Mass and speed cover the whole group h; the speed is the length of
                            // the mass-weighted mean velocity.
                            temp1 = v * 0.001;
                            sw.WriteLine("total mass = " + temp1.ToString() + " [kg]");

                            // average velocity of particles
                            a = getAvgVelocity_ParticleGroup(h);
                            a = a * 10000;
                            sw.WriteLine("average abs. velocity = " + a.ToString() + " [m/s]");
                        }
                    }
                }
            }

            #endregion

            #region global variables

            sw.WriteLine("global variables ");
            sw.WriteLine("--------------------------------");

            // normVector is overwritten with bPt before printing, so the vector line shows bPt;
            // gField itself is changed, not just the report.
            gField.normVector.x = gField.bPt.x;
            gField.normVector.y = gField.bPt.y;
            gField.normVector.z = gField.bPt.z;

            if (gField.inUse)
            {
                // The field strength line, scaled by 1e10, appears only for a UNIFORM field; the
                // vector line appears for any field in use.
                if (gField.fldType == gravitationFieldType.UNIFORM)
                {
                    sw.WriteLine("gravitation field = " + (10000000000 * gField.g).ToString() + "[m/s2]");
                }
                x = gField.normVector.x;
                y = gField.normVector.y;
                z = gField.normVector.z;
                sw.WriteLine("gravitation vector = (" + x.ToString() + ", " + y.ToString() + ", " + z.ToString() + ") [-]");
            }

            // closing report_file
            Cursor.Current = Cursors.Default;
            // As in Report_ObjectGeometry, the writer is closed only after the message box is
            // dismissed.
            MessageBox.Show("report was created as:\n" + fName, "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            sw.Close();
            return true;
            #endregion
        }
        #endregion

        #region supplementary functions for Report_PhysicalProperties_Model() - supergroups

        /// <summary>
        /// Returns the smallest kc over objK links whose two OBJECT-class ends are both members of
        /// supergroup i and whose type matches lType, or 0 if none match. NORMAL and TORSION match
        /// only themselves, BEND matches every bending variant, and any other lType matches
        /// nothing. inUse is not checked.
        /// </summary>
        private double getMinLinkConst_Supergroup(int i, linkType lType)
        {
            int k, c1, c2;
            double mini = 0;

            for (k = 1; k <= lastLink; k++)
            {
                bool linkTypeMatch = false;

                switch(objK[k].lType)
                {
                    case linkType.NORMAL:
                    case linkType.TORSION:
                    if (lType == objK[k].lType)
                    {
                        linkTypeMatch = true;
                    }
                    break;

                    case linkType.BEND:
                    case linkType.BEND_X:
                    case linkType.BEND_Z:
                    case linkType.BEND_X_DYDZ:
                    case linkType.BEND_X_DZDY:
                    case linkType.BEND_Y_DXDZ:
                    case linkType.BEND_Y_DZDX:
                    case linkType.BEND_Z_DXDY:
                    case linkType.BEND_Z_DYDX:
                    if (lType == linkType.BEND)
                    {
                        linkTypeMatch = true;
                    }
                    break;
                }

                if (linkTypeMatch)
                {
                    if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                    {
                        c1 = objK[k].obj1;
                        c2 = objK[k].obj2;
                        if (objM[c1].objGroupNr_S1 == i && objM[c2].objGroupNr_S1 == i)
                        {
                            // 0 also means 'nothing found yet', so a zero kc restarts the search.
                            // Example with kc 5, 0, 3: mini becomes 5, then 0, then 3, and 3 is
                            // returned.
                            if (mini == 0)
                            {
                                mini = objK[k].kc;
                            }
                            else
                            {
                                if (objK[k].kc < mini)
                                {
                                    mini = objK[k].kc;
                                }
                            }
                        }
                    }
                }
            }
            return mini;
        }

        /// <summary>
        /// Returns the largest matching kc under the same type and membership rules as the minimum.
        /// Starting from 0 means a negative kc is never returned and no match gives 0.
        /// </summary>
        private double getMaxLinkConst_Supergroup(int i, linkType lType)
        {
            int k, c1, c2;
            double maxi = 0;

            for (k = 1; k <= lastLink; k++)
            {
                bool linkTypeMatch = false;

                switch (objK[k].lType)
                {
                    case linkType.NORMAL:
                    case linkType.TORSION:
                        if (lType == objK[k].lType)
                        {
                            linkTypeMatch = true;
                        }
                        break;

                    case linkType.BEND:
                    case linkType.BEND_X:
                    case linkType.BEND_Z:
                    case linkType.BEND_X_DYDZ:
                    case linkType.BEND_X_DZDY:
                    case linkType.BEND_Y_DXDZ:
                    case linkType.BEND_Y_DZDX:
                    case linkType.BEND_Z_DXDY:
                    case linkType.BEND_Z_DYDX:
                        if (lType == linkType.BEND)
                        {
                            linkTypeMatch = true;
                        }
                        break;
                }

                if (linkTypeMatch)
                {
                    if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                    {
                        c1 = objK[k].obj1;
                        c2 = objK[k].obj2;
                        if (objM[c1].objGroupNr_S1 == i && objM[c2].objGroupNr_S1 == i)
                        {
                            if (objK[k].kc > maxi)
                            {
                                maxi = objK[k].kc;
                            }
                        }
                    }
                }
            }
            return maxi;
        }


        /// <summary>
        /// Derives a Young's modulus from link constants. It takes the first NORMAL link between
        /// OBJECT-class objects that share supergroup sGrNr and one nonzero group, and that belongs
        /// to a CTR120 block of four links or an EXCL120 block of three. E = (sum of the block's
        /// kc) × mean length / (π·r1·r2). E0 receives the stored Emodul of the first supergroup
        /// member. Each is 0 when nothing matches.
        /// </summary>
        private double getEmodul_Supergroup(int sGrNr, ref double E0)
        {
            int i, c1, c2, ctrIdx;
            double E;
            double r1, r2, L1, L2, dL, area, d;

            E = 0;

            // loop over links
            for (i = 1; i <= lastLink; i++)
            {
                // Only NORMAL links are considered; the switches on fct below select those that
                // belong to a counted block.
                if (objK[i].lType == linkType.NORMAL)
                {
                    objectClass class1 = objK[i].class1;
                    objectClass class2 = objK[i].class2;
                    if (class1 == objectClass.OBJECT && class2 == objectClass.OBJECT)
                    {
                        c1 = objK[i].obj1;
                        c2 = objK[i].obj2;

                        // Both ends must be in supergroup sGrNr and in the same nonzero group, so
                        // links between different groups of one supergroup are not used.
                        if (objM[c1].objGroupNr_S1 == sGrNr && objM[c2].objGroupNr_S1 == sGrNr && objM[c1].objGroupNr > 0 && objM[c2].objGroupNr > 0 && objM[c1].objGroupNr == objM[c2].objGroupNr)
                        {
                            ctrIdx = 0;
                            // CTR120_1 to CTR120_4 mark the four links of one block, which must
                            // lie consecutively in objK, and ctrIdx steps back to the first of
                            // them. E.g. a CTR120_3 link at index 12 gives ctrIdx 10, and kc of
                            // links 10 to 13 is summed. ctrIdx stays 0 for other functions and
                            // when the step back reaches 0.
                            switch (objK[i].fct)
                            {
                                // quad_circ-120-I
                                case linkFunction.CTR120_1:
                                    ctrIdx = i;
                                    break;

                                // quad_circ-120-II
                                case linkFunction.CTR120_2:
                                    ctrIdx = i - 1;
                                    break;

                                // quad_circ-120-III
                                case linkFunction.CTR120_3:
                                    ctrIdx = i - 2;
                                    break;

                                // quad_circ-120-IIII
                                case linkFunction.CTR120_4:
                                    ctrIdx = i - 3;
                                    break;
                            }

                            if (ctrIdx > 0)
                            {
                                r1 = objM[c1].primData.radius;
                                r2 = objM[c2].primData.radius;
                                // Only objects with exactly equal radii and lengths within 1% of
                                // each other are used; otherwise the next link is tried.
                                if (r1 == r2)
                                {
                                    L1 = Math.Abs(objM[c1].primData.topPt.z - objM[c1].primData.basisPt.z);
                                    L2 = Math.Abs(objM[c2].primData.topPt.z - objM[c2].primData.basisPt.z);

                                    if (L1 > 0.99 * L2 && L1 < 1.01 * L2)
                                    {
                                        // Example: four kc of 0.5, r = 1 and both lengths 10 give
                                        // dL = 2, area = π, d = 10 and E = 2·10/π ≈ 6.37. The
                                        // break leaves the link loop, so the first qualifying
                                        // block decides E.
                                        dL = objK[ctrIdx].kc + objK[ctrIdx + 1].kc + objK[ctrIdx + 2].kc + objK[ctrIdx + 3].kc;
                                        area = r1 * r2 * Math.PI;
                                        d = (L1 + L2) / 2;
                                        E = dL * d / area;
                                        break;
                                    }
                                }
                            }
                             
                            // EXCL120 blocks have three links and are handled the same way,
                            // summing three kc values.
                            ctrIdx = 0;
                            switch (objK[i].fct)
                            {
                                // lin_quad_circ-120-I
                                case linkFunction.EXCL120_1:
                                    ctrIdx = i;
                                    break;

                                // lin_quad_circ-120-II
                                case linkFunction.EXCL120_2:
                                    ctrIdx = i - 1;
                                    break;

                                // lin_quad_circ-120-III
                                case linkFunction.EXCL120_3:
                                    ctrIdx = i - 2;
                                    break;
                            }

                            if (ctrIdx > 0)
                            {
                                r1 = objM[c1].primData.radius;
                                r2 = objM[c2].primData.radius;
                                if (r1 == r2)
                                {
                                    L1 = Math.Abs(objM[c1].primData.topPt.z - objM[c1].primData.basisPt.z);
                                    L2 = Math.Abs(objM[c2].primData.topPt.z - objM[c2].primData.basisPt.z);

                                    if (L1 > 0.99 * L2 && L1 < 1.01 * L2)
                                    {
                                        dL = objK[ctrIdx].kc + objK[ctrIdx + 1].kc + objK[ctrIdx + 2].kc;
                                        area = r1 * r2 * Math.PI;
                                        d = (L1 + L2) / 2;
                                        E = dL * d / area;
                                        break;
                                    }
                                }

                            }
                        }
                    }
                }
            }


            // find reference Emodul of objects
            E0 = 0;
            // E0 comes from the lowest-numbered objM member of the supergroup, whether or not that
            // object has any links.
            for (i = 1; i <= lastMicrobe; i++)
            {
                if (objM[i].objGroupNr_S1 == sGrNr)
                {
                    E0 = objM[i].Emodul;
                    break;
                }
            }
            
            return E;
        }

        /// <summary>
        /// Returns matModel, as an int, of the first objK link by index that joins two OBJECT-class
        /// members of supergroup i, or 0 when there is none. The following supergroup helpers up to
        /// getStrengthMax_Supergroup apply this first-link rule to their own field, without
        /// checking inUse.
        /// </summary>
        private int getMaterialModel_Supergroup(int i)
        {
            int k, c1, c2;
            int matModel = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr_S1 == i && objM[c2].objGroupNr_S1 == i)
                    {
                        matModel = (int)objK[k].matModel;
                        return matModel;
                    }
                }
            }
            return matModel;
        }
        
        /// <summary>
        /// strain_0 of the first member-to-member link, or 0.
        /// </summary>
        private double getStrain0_Supergroup(int i)
        {
            int k, c1, c2;
            double strain_0 = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr_S1 == i && objM[c2].objGroupNr_S1 == i)
                    {
                        strain_0 = objK[k].strain_0;
                        return strain_0;
                    }
                }
            }
            return strain_0;
        }

        /// <summary>
        /// criticalStrain of the first member-to-member link, or 0.
        /// </summary>
        private double getStrainCritical_Supergroup(int i)
        {
            int k, c1, c2;
            double criticalStrain = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr_S1 == i && objM[c2].objGroupNr_S1 == i)
                    {
                        criticalStrain = objK[k].criticalStrain;
                        return criticalStrain;
                    }
                }
            }
            return criticalStrain;
        }

        /// <summary>
        /// strain_max of the first member-to-member link, or 0.
        /// </summary>
        private double getStrainMax_Supergroup(int i)
        {
            int k, c1, c2;
            double strain_max = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr_S1 == i && objM[c2].objGroupNr_S1 == i)
                    {
                        strain_max = objK[k].strain_max;
                        return strain_max;
                    }
                }
            }
            return strain_max;
        }

        /// <summary>
        /// Reads strain_max of the first member-to-member link, or 0, as the code stands.
        /// </summary>
        private double getObjLength_Supergroup(int i)
        {
            int k, c1, c2;
            double strain_max = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr_S1 == i && objM[c2].objGroupNr_S1 == i)
                    {
                        strain_max = objK[k].strain_max;
                        return strain_max;
                    }
                }
            }
            return strain_max;
        }

        /// <summary>
        /// strength_0 of the first member-to-member link, or 0.
        /// </summary>
        private double getStrength0_Supergroup(int i)
        {
            int k, c1, c2;
            double strength_0 = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr_S1 == i && objM[c2].objGroupNr_S1 == i)
                    {
                        strength_0 = objK[k].strength_0;
                        return strength_0;
                    }
                }
            }
            return strength_0;
        }

        /// <summary>
        /// strengthSpecific of the first member-to-member link, or 0.
        /// </summary>
        private double getStrengthSpecific_Supergroup(int i)
        {
            int k, c1, c2;
            double strengthSpecific = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr_S1 == i && objM[c2].objGroupNr_S1 == i)
                    {
                        strengthSpecific = objK[k].strengthSpecific;
                        return strengthSpecific;
                    }
                }
            }
            return strengthSpecific;
        }

        /// <summary>
        /// strength_max of the first member-to-member link, or 0.
        /// </summary>
        private double getStrengthMax_Supergroup(int i)
        {
            int k, c1, c2;
            double strength_max = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr_S1 == i && objM[c2].objGroupNr_S1 == i)
                    {
                        strength_max = objK[k].strength_max;
                        return strength_max;
                    }
                }
            }
            return strength_max;
        }

        /// <summary>
        /// Counts objM entries 1..lastMicrobe with supergroup number i, in use or not.
        /// </summary>
        private int getNumOfObj_Supergroup(int i)
        {
            int k;
            int nbr = 0;
            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr_S1 == i) nbr++;
            }
            return nbr;
        }

        /// <summary>
        /// Returns obj2 of the first link joining two members, or 0. A member that has no such link
        /// is never returned.
        /// </summary>
        private int getOneObjNr_Supergroup(int i)
        {
            int k, c1, c2;
            int objNr = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr_S1 == i && objM[c2].objGroupNr_S1 == i)
                    {
                        objNr = c2;
                        return objNr;
                    }
                }
            }
            return objNr;
        }
        #endregion

        #region supplementary functions for Report_PhysicalProperties_Model() - groups

        /// <summary>
        /// The same minimum as getMinLinkConst_Supergroup, with 0 as 'unset', but membership is
        /// decided by objGroupNr.
        /// </summary>
        private double getMinLinkConst_Group(int i, linkType lType)
        {
            int k, c1, c2;
            double mini = 0;

            for (k = 1; k <= lastLink; k++)
            {
                 bool linkTypeMatch = false;

                switch(objK[k].lType)
                {
                    case linkType.NORMAL:
                    case linkType.TORSION:
                        if (lType == objK[k].lType)
                        {
                            linkTypeMatch = true;
                        }
                        break;

                    case linkType.BEND:
                    case linkType.BEND_X:
                    case linkType.BEND_Z:
                    case linkType.BEND_X_DYDZ:
                    case linkType.BEND_X_DZDY:
                    case linkType.BEND_Y_DXDZ:
                    case linkType.BEND_Y_DZDX:
                    case linkType.BEND_Z_DXDY:
                    case linkType.BEND_Z_DYDX:
                        if (lType == linkType.BEND)
                        {
                            linkTypeMatch = true;
                        }
                        break;
                }

                if (linkTypeMatch)
                {

                    if (objK[k].lType == lType || lType == linkType.BEND)
                    {
                        if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                        {
                            c1 = objK[k].obj1;
                            c2 = objK[k].obj2;
                            if (objM[c1].objGroupNr == i && objM[c2].objGroupNr == i)
                            {
                                if (mini == 0)
                                {
                                    mini = objK[k].kc;
                                }
                                else
                                {
                                    if (objK[k].kc < mini)
                                    {
                                        mini = objK[k].kc;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return mini;
        }

        /// <summary>
        /// The same maximum as getMaxLinkConst_Supergroup, with membership by objGroupNr; it starts
        /// from 0.
        /// </summary>
        private double getMaxLinkConst_Group(int i, linkType lType)
        {
            int k, c1, c2;
            double maxi = 0;

            for (k = 1; k <= lastLink; k++)
            {
                bool linkTypeMatch = false;

                switch (objK[k].lType)
                {
                    case linkType.NORMAL:
                    case linkType.TORSION:
                        if (lType == objK[k].lType)
                        {
                            linkTypeMatch = true;
                        }
                        break;

                    case linkType.BEND:
                    case linkType.BEND_X:
                    case linkType.BEND_Z:
                    case linkType.BEND_X_DYDZ:
                    case linkType.BEND_X_DZDY:
                    case linkType.BEND_Y_DXDZ:
                    case linkType.BEND_Y_DZDX:
                    case linkType.BEND_Z_DXDY:
                    case linkType.BEND_Z_DYDX:
                        if (lType == linkType.BEND)
                        {
                            linkTypeMatch = true;
                        }
                        break;
                }

                if (linkTypeMatch)
                {
                    if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                    {
                        c1 = objK[k].obj1;
                        c2 = objK[k].obj2;
                        if (objM[c1].objGroupNr == i && objM[c2].objGroupNr == i)
                        {
                            if (objK[k].kc > maxi)
                            {
                                maxi = objK[k].kc;
                            }
                        }
                    }
                }
            }
            return maxi;
        }

        /// <summary>
        /// Returns the stored Emodul of the lowest-numbered object in group i, or 0 for an empty
        /// group; no link data is read.
        /// </summary>
        private double getEmodul_Group(int i)
        {
            int k;
            double E;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr == i)
                {
                    E = objM[k].Emodul;
                    return E;
                }
            }
            return 0;
        }

        /// <summary>
        /// matModel of the first objK link joining two OBJECT-class members of group i, or 0. The
        /// group helpers that follow, up to getStrengthMax_Group, use this same first-link rule.
        /// </summary>
        private int getMaterialModel_Group(int i)
        {
            int k, c1, c2;
            int matModel = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr == i && objM[c2].objGroupNr == i)
                    {
                        matModel = (int) objK[k].matModel;
                        return matModel;
                    }
                }
            }
            return matModel;
        }

        /// <summary>
        /// strain_0 of the first member-to-member link of the group, or 0.
        /// </summary>
        private double getStrain0_Group(int i)
        {
            int k, c1, c2;
            double strain_0 = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr == i && objM[c2].objGroupNr == i)
                    {
                        strain_0 = objK[k].strain_0;
                        return strain_0;
                    }
                }
            }
            return strain_0;
        }

        /// <summary>
        /// criticalStrain of the first member-to-member link of the group, or 0.
        /// </summary>
        private double getStrainCritical_Group(int i)
        {
            int k, c1, c2;
            double criticalStrain = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr == i && objM[c2].objGroupNr == i)
                    {
                        criticalStrain = objK[k].criticalStrain;
                        return criticalStrain;
                    }
                }
            }
            return criticalStrain;
        }

        /// <summary>
        /// strain_max of the first member-to-member link of the group, or 0.
        /// </summary>
        private double getStrainMax_Group(int i)
        {
            int k, c1, c2;
            double strain_max = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr == i && objM[c2].objGroupNr == i)
                    {
                        strain_max = objK[k].strain_max;
                        return strain_max;
                    }
                }
            }
            return strain_max;
        }

        /// <summary>
        /// strength_0 of the first member-to-member link of the group, or 0.
        /// </summary>
        private double getStrength0_Group(int i)
        {
            int k, c1, c2;
            double strength_0 = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr == i && objM[c2].objGroupNr == i)
                    {
                        strength_0 = objK[k].strength_0;
                        return strength_0;
                    }
                }
            }
            return strength_0;
        }

        /// <summary>
        /// strengthSpecific of the first member-to-member link of the group, or 0.
        /// </summary>
        private double getStrengthSpecific_Group(int i)
        {
            int k, c1, c2;
            double strengthSpecific = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr == i && objM[c2].objGroupNr == i)
                    {
                        strengthSpecific = objK[k].strengthSpecific;
                        return strengthSpecific;
                    }
                }
            }
            return strengthSpecific;
        }

        /// <summary>
        /// strength_max of the first member-to-member link of the group, or 0.
        /// </summary>
        private double getStrengthMax_Group(int i)
        {
            int k, c1, c2;
            double strength_max = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr == i && objM[c2].objGroupNr == i)
                    {
                        strength_max = objK[k].strength_max;
                        return strength_max;
                    }
                }
            }
            return strength_max;
        }

        /// <summary>
        /// Counts objM entries with objGroupNr i, in use or not.
        /// </summary>
        private int getNumOfObj_Group(int i)
        {
            int k;
            int nbr = 0;
            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr == i) nbr++;
            }
            return nbr;
        }

        /// <summary>
        /// Counts objSPH entries 1..lastMicrobeSPH with objGroupNr i.
        /// </summary>
        private int getNumOfParticles_Group(int i)
        {
            int k;
            int nbr = 0;

            for (k = 1; k <= lastMicrobeSPH; k++)
            {
                if (objSPH[k].objGroupNr == i) nbr++;
            }
            return nbr;
        }

        /// <summary>
        /// Returns obj2 of the first link joining two members of group i, or 0 when the group has
        /// no internal link.
        /// </summary>
        private int getOneObjNr_Group(int i)
        {
            int k, c1, c2;
            int objNr = 0;

            for (k = 1; k <= lastLink; k++)
            {
                if (objK[k].class1 == objectClass.OBJECT && objK[k].class2 == objectClass.OBJECT)
                {
                    c1 = objK[k].obj1;
                    c2 = objK[k].obj2;
                    if (objM[c1].objGroupNr == i && objM[c2].objGroupNr == i)
                    {
                        objNr = c2;
                        return objNr;
                    }
                }
            }
            return objNr;
        }

        /// <summary>
        /// Returns the smallest c_iActLinear over supergroup members, with 0 meaning 'unset' as in
        /// the link minimum, so a zero value restarts the search. An empty supergroup gives 0.
        /// </summary>
        private double getMiniActConst_Supergroup(int i)
        {
            int k;
            double mini = 0;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr_S1 == i)
                {
                    if (mini == 0)
                    {
                        mini = objM[k].c_iActLinear;
                    }
                    else
                    {
                        if (objM[k].c_iActLinear < mini)
                        {
                            mini = objM[k].c_iActLinear;
                        }
                    }
                }
            }
            return mini;
        }

        /// <summary>
        /// Returns the largest c_iActLinear over supergroup members, starting from 0, so members
        /// whose values are all negative give 0.
        /// </summary>
        private double getMaxiActConst_Supergroup(int i)
        {
            int k;
            double maxi = 0;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr_S1 == i)
                {
                    if (objM[k].c_iActLinear > maxi)
                    {
                        maxi = objM[k].c_iActLinear;
                    }
                }
            }
            return maxi;
        }

        /// <summary>
        /// The group version of the c_iActLinear minimum, with the same 0-as-unset rule.
        /// </summary>
        private double getMiniActConst_Group(int i)
        {
            int k;
            double mini = 0;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr == i)
                {
                    if (mini == 0)
                    {
                        mini = objM[k].c_iActLinear;
                    }
                    else
                    {
                        if (objM[k].c_iActLinear < mini)
                        {
                            mini = objM[k].c_iActLinear;
                        }
                    }
                }
            }
            return mini;
        }

        /// <summary>
        /// The group version of the c_iActLinear maximum, starting from 0.
        /// </summary>
        private double getMaxiActConst_Group(int i)
        {
            int k;
            double maxi = 0;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr == i)
                {
                    if (objM[k].c_iActLinear > maxi)
                    {
                        maxi = objM[k].c_iActLinear;
                    }
                }
            }
            return maxi;
        }

        /// <summary>
        /// Returns the smallest ro over group members, and a zero density restarts the search as in
        /// the other minima. Example: ro 2.7 and 7.8 give 2.7; an empty group gives 0.
        /// </summary>
        private double getMinDensity_Group(int i)
        {
            int k;
            double mini = 0;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr == i)
                {
                    if (mini == 0)
                    {
                        mini = objM[k].ro;
                    }
                    else
                    {
                        if (objM[k].ro < mini)
                        {
                            mini = objM[k].ro;
                        }
                    }
                }
            }
            return mini;
        }

        /// <summary>
        /// Returns the largest ro over group members, starting from 0.
        /// </summary>
        private double getMaxDensity_Group(int i)
        {
            int k;
            double maxi = 0;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr == i)
                {
                    if (objM[k].ro > maxi)
                    {
                        maxi = objM[k].ro;
                    }
                }
            }
            return maxi;
        }

        /// <summary>
        /// The supergroup version of the density minimum, with the same 0-as-unset rule.
        /// </summary>
        private double getMinDensity_Supergroup(int i)
        {
            int k;
            double mini = 0;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr_S1 == i)
                {
                    if (mini == 0)
                    {
                        mini = objM[k].ro;
                    }
                    else
                    {
                        if (objM[k].ro < mini)
                        {
                            mini = objM[k].ro;
                        }
                    }
                }
            }
            return mini;
        }


        /// <summary>
        /// The supergroup version of the density maximum, starting from 0.
        /// </summary>
        private double getMaxDensity_Supergroup(int i)
        {
            int k;
            double maxi = 0;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr_S1 == i)
                {
                    if (objM[k].ro > maxi)
                    {
                        maxi = objM[k].ro;
                    }
                }
            }
            return maxi;
        }

        /// <summary>
        /// First pass: if any member's iActMode differs from the first member's, returns 3 at once.
        /// Second pass: returns the first member's mode as a number, or NO_INTERACTION when there
        /// are no members. The enum's integer value is returned in a double, and the report casts
        /// it back.
        /// </summary>
        private double getiActMode_Supergroup(int i)
        {
            int k;
            bool firstObject = false;

            interactionMode iActMode = interactionMode.MIXED;
            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr_S1 == i)
                {
                    if (!firstObject)
                    {
                        iActMode = objM[k].iActMode;
                        firstObject = true;
                    }
                    else
                    {
                        if (objM[k].iActMode != iActMode)
                        {
                            return 3;
                        }
                    }
                }
            }

            // Reached only when all members agree or none exist; the first member is found again
            // and its mode returned.
            iActMode = interactionMode.NO_INTERACTION;
            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr_S1 == i)
                {
                    iActMode = objM[k].iActMode;
                    return (int)iActMode;
                }
            }

            return (int)iActMode;
        }

        /// <summary>
        /// The group version of the same two-pass mode check, using objGroupNr.
        /// </summary>
        private double getiActMode_Group(int i)
        {
            int k;
            bool firstObject = false;

            interactionMode iActMode = interactionMode.MIXED;
            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr == i)
                {
                    if (!firstObject)
                    {
                        iActMode = objM[k].iActMode;
                        firstObject = true;
                    }
                    else
                    {
                        if (objM[k].iActMode != iActMode)
                        {
                            return 3;
                        }
                    }
                }
            }

            iActMode = interactionMode.NO_INTERACTION;
            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr == i)
                {
                    iActMode = objM[k].iActMode;
                    return (int)iActMode;
                }
            }

            return (int)iActMode;
        }

        /// <summary>
        /// Sum of M over group members, in use or not; 0 for an empty group.
        /// </summary>
        public double getTotalMass_Group(int i)
        {
            int k;
            double summedMass = 0;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr == i)
                {
                    summedMass = summedMass + objM[k].M;
                }
            }
            return summedMass;
        }

        /// <summary>
        /// Sum of M over the particles of group i.
        /// </summary>
        public double getTotalMass_ParticleGroup(int i)
        {
            int k;
            double summedMass = 0;

            for (k = 1; k <= lastMicrobeSPH; k++)
            {
                if (objSPH[k].objGroupNr == i)
                {
                    summedMass = summedMass + objSPH[k].M;
                }
            }
            return summedMass;
        }

        /// <summary>
        /// Sum of M over supergroup members, in use or not.
        /// </summary>
        private double getTotalMass_Supergroup(int i)
        {
            int k;
             double summedMass = 0;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr_S1 == i)
                {
                    summedMass = summedMass + objM[k].M;
                }
            }
            return summedMass;
        }

        /// <summary>
        /// Mass-weighted mean of speeds, Σ M·|u| / Σ M, so directions do not cancel: two members of
        /// equal mass moving at 1 in opposite directions give 1. An empty or massless group divides
        /// 0 by 0 and gives NaN.
        /// </summary>
        private double getAvgVelocity_Group(int i)
        {
            int k;
             double summedMass = 0, summedVel = 0;
            double v;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr == i)
                {
                    // vectorLength
                    v = Math.Sqrt(objM[k].u.x * objM[k].u.x + objM[k].u.y * objM[k].u.y + objM[k].u.z * objM[k].u.z);
                    summedMass = summedMass + objM[k].M;
                    summedVel = summedVel + objM[k].M * v;
                }
            }

            double avgVel = summedVel / summedMass;
            return avgVel;
        }

        /// <summary>
        /// Length of the mass-weighted mean velocity, |Σ M·u| / Σ M, so opposite motions cancel:
        /// two particles of equal mass at +1 and −1 give 0, where getAvgVelocity_Group's rule gives
        /// 1. An empty group gives NaN.
        /// </summary>
        private double getAvgVelocity_ParticleGroup(int i)
        {
            int k;
            double summedMass = 0, summedVelx = 0, summedVely = 0, summedVelz = 0;

            for (k = 1; k <= lastMicrobeSPH; k++)
            {
                if (objSPH[k].objGroupNr == i)
                {
                    summedVelx = summedVelx + objSPH[k].M * objSPH[k].u.x ;
                    summedVely = summedVely + objSPH[k].M * objSPH[k].u.y;
                    summedVelz = summedVelz + objSPH[k].M * objSPH[k].u.z;
                    summedMass = summedMass + objSPH[k].M;
                }
            }

            double avgVel = Math.Sqrt(summedVelx * summedVelx + summedVely * summedVely + summedVelz * summedVelz);
            avgVel = avgVel / summedMass;
            return avgVel;
        }

        /// <summary>
        /// The same centre-of-mass speed, |Σ M·u| / Σ M, computed over supergroup members; an empty
        /// supergroup gives NaN.
        /// </summary>
        private double getAvgVelocity_Supergroup(int i)
        {
            int k;
            double summedMass = 0, summedVelx = 0, summedVely = 0, summedVelz = 0;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr_S1 == i)
                {
                    summedVelx = summedVelx + objM[k].M * objM[k].u.x;
                    summedVely = summedVely + objM[k].M * objM[k].u.y;
                    summedVelz = summedVelz + objM[k].M * objM[k].u.z;
                    summedMass = summedMass + objM[k].M;
                }
            }

            double avgVel = Math.Sqrt(summedVelx * summedVelx + summedVely * summedVely + summedVelz * summedVelz);
            avgVel = avgVel / summedMass;
            return avgVel;
        }


        /// <summary>
        /// True only strictly between −1e300 and 1e300. NaN fails both comparisons and returns
        /// false, as do both infinities and finite values beyond ±1e300.
        /// </summary>
        public bool IsFiniteNumber(double x)
        {
            if (x < 1e300 && x > -1e300) return true;
            else return false;
        }

        /// <summary>
        /// Returns the lowest objM index in 1..lastMicrobe with objGroupNr gNr. The search starts
        /// from lastMicrobe, so no match also returns lastMicrobe, the same as when only the last
        /// object matches.
        /// </summary>
        public int GetFirstGroupObjIndex(int gNr)
        {
            int k;
            int vStart = lastMicrobe;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr == gNr)
                {
                    if (k < vStart)
                    {
                        vStart = k;
                    }
                }
            }

            return vStart;
        }


        /// <summary>
        /// Returns the highest such index. The search starts at 1, so no match returns 1. Example:
        /// members at 4 and 9 give First 4 and Last 9, and no members give lastMicrobe and 1.
        /// </summary>
        public int GetLastGroupObjIndex(int gNr)
        {
            int k;
            int vEnd = 1;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr == gNr)
                {
                    if (k > vEnd)
                    {
                        vEnd = k;
                    }
                }
            }
            return vEnd;
        }

        /// <summary>
        /// Same as GetFirstGroupObjIndex but on objGroupNr_S1; returns lastMicrobe when nothing
        /// matches.
        /// </summary>
        public int GetFirstSupergroupObjIndex(int gNr)
        {
            int k;
            int vStart = lastMicrobe;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr_S1 == gNr)
                {
                    if (k < vStart)
                    {
                        vStart = k;
                    }
                }
            }

            return vStart;
        }

        /// <summary>
        /// Same as GetLastGroupObjIndex but on objGroupNr_S1; returns 1 when nothing matches.
        /// </summary>
        public int GetLastSupergroupObjIndex(int gNr)
        {
            int k;
            int vEnd = 1;

            for (k = 1; k <= lastMicrobe; k++)
            {
                if (objM[k].objGroupNr_S1 == gNr)
                {
                    if (k > vEnd)
                    {
                        vEnd = k;
                    }
                }
            }
            return vEnd;
        }

        /// <summary>
        /// Returns the index of the first objK link whose ends are both OBJECT class and whose two
        /// objects share supergroup groupNr, or 0 if none. A groupNr of 0 or less always gives 0
        /// because of the sGrNr_1 &gt; 0 test.
        /// </summary>
        public int GetFirstSupergroupLinkIndex(int groupNr)
        {
            int k;

            // find the first link of the supergroup
            int class1, class2, obj1, obj2, sGrNr_1, sGrNr_2;
            for (k = 1; k <= lastLink; k++)
            {
                class1 = (int)objK[k].class1;
                class2 = (int)objK[k].class2;
                if (class1 == (int)objectClass.OBJECT && class2 == (int)objectClass.OBJECT)
                {
                    obj1 = objK[k].obj1;
                    obj2 = objK[k].obj2;

                    sGrNr_1 = objM[obj1].objGroupNr_S1;
                    sGrNr_2 = objM[obj2].objGroupNr_S1;
                    if (sGrNr_1 > 0 && sGrNr_1 == sGrNr_2 && sGrNr_1 == groupNr)
                    {
                        return k;
                    }
                }
            }
            return 0;
        }


        /// <summary>
        /// Returns the highest index that passes the same test, or 0. Together with the first index
        /// it bounds a range, but links of other groups may lie inside it.
        /// </summary>
        public int GetLastSupergroupLinkIndex(int groupNr)
        {
            int k;

            // default
            int lkEnd = 0;

            // find the last link of the supergroup
            int class1, class2, obj1, obj2, sGrNr_1, sGrNr_2;

            for (k = 1; k <= lastLink; k++)
            {
                class1 = (int)objK[k].class1;
                class2 = (int)objK[k].class2;
                if (class1 == (int)objectClass.OBJECT && class2 == (int)objectClass.OBJECT)
                {
                    obj1 = objK[k].obj1;
                    obj2 = objK[k].obj2;

                    sGrNr_1 = objM[obj1].objGroupNr_S1;
                    sGrNr_2 = objM[obj2].objGroupNr_S1;
                    if (sGrNr_1 > 0 && sGrNr_1 == sGrNr_2 && sGrNr_1 == groupNr)
                    {
                        if (k > lkEnd)
                        {
                            lkEnd = k;
                        }
                    }
                }
            }
            return lkEnd;
        }

        /// <summary>
        /// The group version of the first-link search, comparing objGroupNr; 0 when none matches or
        /// groupNr ≤ 0.
        /// </summary>
        public int GetFirstGroupLinkIndex(int groupNr)
        {
            int k;

            // find the first link of the group
            int class1, class2, obj1, obj2, sGrNr_1, sGrNr_2;
            for (k = 1; k <= lastLink; k++)
            {
                class1 = (int)objK[k].class1;
                class2 = (int)objK[k].class2;
                if (class1 == (int)objectClass.OBJECT && class2 == (int)objectClass.OBJECT)
                {
                    obj1 = objK[k].obj1;
                    obj2 = objK[k].obj2;

                    sGrNr_1 = objM[obj1].objGroupNr;
                    sGrNr_2 = objM[obj2].objGroupNr;
                    if (sGrNr_1 > 0 && sGrNr_1 == sGrNr_2 && sGrNr_1 == groupNr)
                    {
                        return k;
                    }
                }
            }
            return 0;
        }


        /// <summary>
        /// The group version of the last-link search; 0 when none matches.
        /// </summary>
        public int GetLastGroupLinkIndex(int groupNr)
        {
            int k;

            // default
            int lkEnd = 0;

            // find the last link of the group
            int class1, class2, obj1, obj2, sGrNr_1, sGrNr_2;

            for (k = 1; k <= lastLink; k++)
            {
                class1 = (int)objK[k].class1;
                class2 = (int)objK[k].class2;
                if (class1 == (int)objectClass.OBJECT && class2 == (int)objectClass.OBJECT)
                {
                    obj1 = objK[k].obj1;
                    obj2 = objK[k].obj2;

                    sGrNr_1 = objM[obj1].objGroupNr;
                    sGrNr_2 = objM[obj2].objGroupNr;
                    if (sGrNr_1 > 0 && sGrNr_1 == sGrNr_2 && sGrNr_1 == groupNr)
                    {
                        if (k > lkEnd)
                        {
                            lkEnd = k;
                        }
                    }
                }
            }
            return lkEnd;
        }

        /// <summary>
        /// Sets kc = value on every objK link of exactly type kType whose two OBJECT-class ends are
        /// both in group gNr or supergroup gNr, as chosen by mode. Bending variants are not grouped
        /// here. Any other mode, or gNr ≤ 0, changes nothing.
        /// </summary>
        public void SetLinkConst_Grp(linkType kType, int mode, int gNr, double value) // mode: 1 = group, 2 = supergroup
        {
            int k, oIdx1, oIdx2;

            if (gNr > 0)
            {
                for (k = 1; k <= lastLink; k++)
                {
                    if (objK[k].lType == kType)
                    {
                        int class1 = (int)objK[k].class1;
                        int class2 = (int)objK[k].class2;
                        if (class1 == (int)objectClass.OBJECT && class2 == (int)objectClass.OBJECT)
                        {
                            oIdx1 = objK[k].obj1;
                            oIdx2 = objK[k].obj2;

                            // && binds tighter than ||, so each test reads (mode 1 and group
                            // match) or (mode 2 and supergroup match); together the two tests
                            // require both ends to match.
                            if (mode == 1 && objM[oIdx1].objGroupNr == gNr || mode == 2 && objM[oIdx1].objGroupNr_S1 == gNr)
                            {
                                if (mode == 1 && objM[oIdx2].objGroupNr == gNr || mode == 2 && objM[oIdx2].objGroupNr_S1 == gNr)
                                {
                                    objK[k].kc = value;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region selection of objects
        /// <summary>
        /// Returns the smallest nonzero group or supergroup number among in-use objects i1..i2,
        /// counting only selected ones when sel is true. Both kinds of number are compared on one
        /// scale, so an object in group 4 and supergroup 2 gives 2. The search starts at
        /// modelParam.lastObjGrNr, which is returned when nothing smaller is found; i1 and i2 are
        /// used as given.
        /// </summary>
        public int getMinimalGroupNr(int i1, int i2, bool sel)
        {
            int i;
            int minGrNr = modelParam.lastObjGrNr; // max value

            if (lastMicrobe > 0)
            {
                for (i = i1; i <= i2; i++)
                {
                    if (objM[i].inUse)
                    {
                        if (objM[i].selected || !sel)
                        {
                            if (objM[i].objGroupNr != 0)
                            {
                                if (objM[i].objGroupNr < minGrNr)
                                {
                                    minGrNr = objM[i].objGroupNr;
                                }
                            }
                            // supergroup
                            if (objM[i].objGroupNr_S1 != 0)
                            {
                                if (objM[i].objGroupNr_S1 < minGrNr)
                                {
                                    minGrNr = objM[i].objGroupNr_S1;
                                }
                            }
                        }
                    }
                }
            }
            return minGrNr;
        }
        #endregion

        #region groups out of selection
        /// <summary>
        /// True when the in-use selected objects among 1..lastMicrobe_temp all share one nonzero
        /// group and no unselected in-use object of that group lies in the range. False when
        /// nothing is selected, when a selected object has no group, or when two groups are mixed.
        /// With lastMicrobe ≤ 0 it returns true without scanning.
        /// </summary>
        public bool AreAllObjOfGrpSelected(int lastMicrobe_temp)
        {
            int i;
            int selectedGrNr = 0;

            if (lastMicrobe > 0)
            {
                for (i = 1; i <= lastMicrobe_temp; i++)
                {
                    if (objM[i].inUse && objM[i].selected)
                    {
                        if (selectedGrNr == 0)
                        {
                            selectedGrNr = objM[i].objGroupNr;
                            // The first selected object fixes the group; if it has none, the
                            // answer is false at once.
                            if (selectedGrNr == 0) return false;
                        }
                        if (objM[i].objGroupNr != selectedGrNr) return false;
                    }
                }

                // A group number that is still 0 means no in-use object was selected.
                if (selectedGrNr == 0) return false;

                // Second pass: any unselected member of the group means the group is only partly
                // selected.
                for (i = 1; i <= lastMicrobe_temp; i++)
                {
                    if (objM[i].inUse && !objM[i].selected)
                    {
                        if (objM[i].objGroupNr == selectedGrNr) return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The same two-pass test applied to objGroupNr_S1 for supergroups.
        /// </summary>
        public bool AreAllObjOfSGrpSelected(int lastMicrobe_temp)
        {
            int i;
            int selectedGrNr = 0;

            if (lastMicrobe > 0)
            {
                for (i = 1; i <= lastMicrobe_temp; i++)
                {
                    if (objM[i].inUse && objM[i].selected)
                    {
                        if (selectedGrNr == 0)
                        {
                            selectedGrNr = objM[i].objGroupNr_S1;
                            if (selectedGrNr == 0) return false;
                        }
                        if (objM[i].objGroupNr_S1 != selectedGrNr) return false;
                    }
                }

                if (selectedGrNr == 0) return false;

                for (i = 1; i <= lastMicrobe_temp; i++)
                {
                    if (objM[i].inUse && !objM[i].selected)
                    {
                        if (objM[i].objGroupNr_S1 == selectedGrNr) return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region set velocity and angular velocity of selected groups by rotation
        /// <summary>
        /// For each in-use selected object, calc3D.VektorProdukt fills vel from the object's bPt,
        /// the centre ctr, omg and a zero vector. vel becomes the object's velocity and omg its
        /// angular velocity. If VektorProdukt returns false, a message appears and false is
        /// returned at once, and objects handled earlier keep their new values.
        /// </summary>
        public bool SetSelectionToRotation(ext3D ctr, ext3D omg)
        {
            // omg = angular velocity
            // ctr = ctr of rotation

            int i;
            ext3D zeroVec, vel, nullPt;
            bool res;

            nullPt.x = 0;
            nullPt.y = 0;
            nullPt.z = 0;
            nullPt.inUse = true;

            // zeroVec and vel both start as the origin; vel is passed by ref and refilled for each
            // object.
            zeroVec = nullPt;
            vel = zeroVec;

            if (lastMicrobe > 0)
            {
                for (i = 1; i <= lastMicrobe; i++)
                {
                    if (objM[i].inUse && objM[i].selected)
                    {
                        res = calc3D.VektorProdukt(objM[i].bPt, ctr, omg, zeroVec, ref vel);

                        if (res)
                        {
                            objM[i].u  = vel;
                            objM[i].omg = omg;
                        }
                        else
                        {
                            MessageBox.Show("unexpected result in function SetSelectionToRotation()?", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Rotates the current selection about the origin with a fixed angular velocity about the
        /// negative z axis. The bool result of SetSelectionToRotation is not checked, so a failure
        /// shows only its message box.
        /// </summary>
        public void SetSelectionToRotation_KBA()
        {
            // special function for KBA experiment
            // fix coordinate system

            ext3D ctr, omg;

            ctr.x = 0;
            ctr.y = 0;
            ctr.z = 0;
            ctr.inUse = true;

            omg.x = 0;
            omg.y = 0;
            omg.z = -0.0000244346095;  // 5.83 rpm [1/s]
            omg.inUse = true;

            SetSelectionToRotation(ctr, omg);
        }
        #endregion
    } 
}
