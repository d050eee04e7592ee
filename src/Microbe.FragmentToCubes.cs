/*
 * Splits one shape in Model.objM into many small bodies, or fills a volume with new ones. The
 * cylinder split lays a regular grid of cells over the cylinder's cross-section. Cells whose four
 * corners all lie inside the circle become cuboids. Cells cut by the rim become triangles,
 * quadrilaterals or pentagons that CreateExtrudeObj extrudes by dz. The cuboid split turns every
 * grid cell into a cuboid, and the fibre routine adds randomly placed short cylinders until their
 * lengths add up to a target. Every piece made in one call gets the same new objGroupNr, and
 * fragments copy the source's density, damping, colour and interaction mode.
 */
using System;
using System.Windows.Forms;

namespace sonar {
    public partial class Microbe {

        // Creates cubes inside the Cylinder primitive, object[oIdx].
        private bool FragmentCylinderToCubes(int oIdx, double dx, double dy, double dz) {
            // Cuts object oIdx into a grid of dx×dy×dz cells across the circle of radius r and the
            // height between the primitive's end points, then adds one body per cell that touches
            // the disc. Returns false only when a cell dimension is zero. Otherwise it returns
            // true after refreshing the views once.
            Model.FlushAllCopies();
            int nx, ny, nz; // Number of fragments in x, y, z-direction.
            int ii, jj, kk, mm;
            // Each call takes a fresh group number, and every fragment made below is tagged with
            // it.
            int groupNr = Model.lastMicrobeGroupNr = ++Model.lastMicrobeGroupNr;

            double h, r, x, y, z, xx, yy, zz;
            double xDim, yDim, zDim; // Fragmented bounding box dimensions.
            double xOri, yOri, zOri; // Fragmented bounding box origin.
            double ro;
            double cLin, cQuad; // Main Object's Damping.
            // Used only by the degenerate-triangle test below, in the same length units as dx and
            // dy.
            double tol = 0.02;

            // Rejects the call if any one cell dimension is zero, because the Ceiling and Round
            // divisions below would otherwise give infinite or undefined cell counts.
            if (dx * dy * dz == 0) {
                MessageBox.Show("error: function FragmentCylinderToCubes() -> cube dimension = zero?");
                return false;
            }

            // The height comes from the primitive's end points, but the vertical centre of the
            // grid comes from bPt.z.
            h = Math.Abs(Model.objM[oIdx].primData.topPt.z - Model.objM[oIdx].primData.basisPt.z);
            r = Model.objM[oIdx].primData.radius;
            // Ceiling ensures the grid covers the full diameter. For example, r = 0.5 and dx = 0.3
            // give 1.0/0.3 = 3.33, so nx = 4 and xDim = 1.2, which overshoots the disc by 0.1 on
            // each side.
            nx = (int)Math.Ceiling(2 * r / dx);
            ny = (int)Math.Ceiling(2 * r / dy);
            // Round, not Ceiling, so the stack of layers can be shorter or taller than the
            // cylinder. With h = 1 and dz = 0.3, nz = 3 and zDim = 0.9. Math.Round rounds halves
            // to even, so h/dz = 2.5 gives only 2 layers.
            nz = (int)Math.Round(h / dz);
            xDim = nx * dx;
            yDim = ny * dy;
            zDim = nz * dz;
            // The grid is centred on bPt in all three axes, using the grid size rather than the
            // body size, so any overshoot is split evenly on both sides. In x and y the cells are
            // laid out relative to bPt, which is added back when each fragment is made.
            xOri = -0.5 * xDim;
            yOri = -0.5 * yDim;
            // Unlike x and y, z is absolute. With bPt.z = 2 and zDim = 0.9, the layers run from
            // 1.55 to 2.45.
            zOri = Model.objM[oIdx].bPt.z - 0.5 * zDim;
            // Read once here and copied onto every cuboid and extruded fragment below.
            ro = Model.objM[oIdx].ro;
            cLin = Model.objM[oIdx].c_iActLinear;
            cQuad = Model.objM[oIdx].c_iActQuad;

            // Layers are outermost and x is innermost, so fragment names and object indices grow
            // along x first.
            for (kk = 0; kk < nz; kk++) {
                for (jj = 0; jj < ny; jj++) {
                    for (ii = 0; ii < nx; ii++) {
                        // x, xx and y, yy are the cell's edges measured from the cylinder axis,
                        // while z and zz are absolute heights.
                        x = xOri + ii * dx;
                        y = yOri + jj * dy;
                        z = zOri + kk * dz;
                        xx = xOri + (ii + 1) * dx;
                        yy = yOri + (jj + 1) * dy;
                        zz = zOri + (kk + 1) * dz;

                        bool fullInside = false;
                        // A square lies wholly inside a disc when all four of its corners do,
                        // because the disc is convex. The corners are relative to bPt, so the
                        // distances are measured from the cylinder axis.
                        if (Math.Sqrt(x * x + y * y) <= r && Math.Sqrt(x * x + yy * yy) <= r && Math.Sqrt(xx * xx + y * y) <= r && Math.Sqrt(xx * xx + yy * yy) <= r) {
                            fullInside = true;
                        }

                        if (fullInside) {// Lift off a new cuboid fragment. 
                            // The new body is appended, and mm holds its index for all the
                            // property writes that follow.
                            Model.objM.Add(new Microbe(Model.microbeID = ++Model.microbeID));
                            mm = Model.lastMicrobe = Model.objM.Count - 1;
                            Model.objM[mm].setupNewCuboid();
                            // bPt's x and y are added back here because the cell corners were
                            // computed relative to the axis.
                            Model.objM[mm].setupCuboidGeometry_z(x + Model.objM[oIdx].bPt.x, y + Model.objM[oIdx].bPt.y, z, xx + Model.objM[oIdx].bPt.x, yy + Model.objM[oIdx].bPt.y, zz);
                            Model.objM[mm].ro = ro;
                            // Mass is density times the V that the new body holds after the
                            // geometry call, so this line must stay after setupCuboidGeometry_z.
                            Model.objM[mm].M = ro * Model.objM[mm].V;
                            Model.objM[mm].c_iActLinear = cLin;
                            Model.objM[mm].c_iActQuad = cQuad;
                            Model.objM[mm].colorIndex = Model.objM[oIdx].colorIndex;
                            Model.objM[mm].SetMicrobeColor_byColorIndex(Model.objM[mm].colorIndex);
                            Model.objM[mm].iActMode = Model.objM[oIdx].iActMode;
                            Model.objM[mm].sPt.x = 0; Model.objM[mm].sPt.y = 0; Model.objM[mm].sPt.z = 0;
                            // Box moment of inertia about each central axis, M·(b²+c²)/12. For M =
                            // 1 and dx = dy = dz = 0.1, each component is 0.02/12 ≈ 0.00167.
                            Model.objM[mm].tta.x = Model.objM[mm].M * (dy * dy + dz * dz) / 12;
                            Model.objM[mm].tta.y = Model.objM[mm].M * (dx * dx + dz * dz) / 12;
                            Model.objM[mm].tta.z = Model.objM[mm].M * (dx * dx + dy * dy) / 12.0; // Assuming cube primitive.
                            // Stays zero here, whereas the cuboid split below stores the vector
                            // magnitude.
                            Model.objM[mm].tta_abs = 0; // Assuming symmetric Cube.
                            Model.objM[mm].tta_AutoCalc = true;
                            Model.objM[mm].name = "cube_element(" + ii + "," + jj + "," + kk + ")";
                            Model.objM[mm].inUse = true;
                            Model.objM[mm].primType = primitiveType.CUBOID;
                            Model.objM[mm].objGroupNr = groupNr;
                            // The tree view gets an entry only when the object tool is open.
                            if (ObjectTool.Active) { ObjectTool.treeView1_AddMicrobe(Model.objM[mm].name); }
                        }
                        else if (!(Math.Sqrt(x * x + y * y) > r) || !(Math.Sqrt(x * x + yy * yy) > r) || !(Math.Sqrt(xx * xx + y * y) > r) || !(Math.Sqrt(xx * xx + yy * yy) > r)) {
                            // Despite its name, nDefective counts the corners that lie inside the
                            // circle, and here it is always between 1 and 3.
                            int nDefective = 0; // Number of defective points.
                            // The flags map to corners as follows: xInBorder is (x,y), xxInBorder
                            // is (xx,y), yInBorder is (x,yy) and yyInBorder is (xx,yy).
                            bool xInBorder = false, xxInBorder = false, yInBorder = false, yyInBorder = false;
                            if (Math.Sqrt(x * x + y * y) <= r) { // lower left corner check.
                                nDefective++;
                                xInBorder = true;
                            }
                            if (Math.Sqrt(xx * xx + y * y) <= r) { // lower right corner check.
                                nDefective++;
                                xxInBorder = true;
                            }
                            if (Math.Sqrt(x * x + yy * yy) <= r) { // upper left corner check.
                                nDefective++;
                                yInBorder = true;
                            }
                            if (Math.Sqrt(xx * xx + yy * yy) <= r) { // upper right corner check.
                                nDefective++;
                                yyInBorder = true;
                            }

                            // One corner inside means the inside part is a triangle. It is made of
                            // that corner and the two points where the circle crosses the cell
                            // edges meeting at it.
                            if (nDefective == 1) {
                                // Only the lower-left corner inside means the cell lies up and
                                // right of the axis. The circle therefore meets the bottom edge at
                                // positive x and the left edge at positive y.
                                if (xInBorder) {
                                    Model.pointDataBuffer[1].x = x;
                                    Model.pointDataBuffer[1].y = y;
                                    Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                    // Solving x²+y² = r² on the edge y. With r = 1 and y = 0.6,
                                    // the crossing is at x = 0.8.
                                    Model.pointDataBuffer[2].x = Math.Sqrt(r * r - y * y);
                                    Model.pointDataBuffer[2].y = y;
                                    Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                    Model.pointDataBuffer[3].x = x;
                                    Model.pointDataBuffer[3].y = Math.Sqrt(r * r - x * x);
                                    Model.pointDataBuffer[3].z = 0.5 * (zz + z);
                                }
                                // The mirror case: lower-right corner only, cell up and left of
                                // the axis, so the bottom-edge crossing takes the negative root.
                                if (xxInBorder) {
                                    Model.pointDataBuffer[1].x = xx;
                                    Model.pointDataBuffer[1].y = y;
                                    Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                    Model.pointDataBuffer[2].x = xx;
                                    Model.pointDataBuffer[2].y = Math.Sqrt(r * r - xx * xx);
                                    Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                    Model.pointDataBuffer[3].x = -Math.Sqrt(r * r - y * y);
                                    Model.pointDataBuffer[3].y = y;
                                    Model.pointDataBuffer[3].z = 0.5 * (zz + z);
                                }
                                // The upper-left corner (x,yy) only, so the cell lies below and
                                // right of the axis, and the left-edge crossing is at negative y.
                                if (yInBorder) {
                                    Model.pointDataBuffer[1].x = x;
                                    Model.pointDataBuffer[1].y = yy;
                                    Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                    Model.pointDataBuffer[2].x = x;
                                    Model.pointDataBuffer[2].y = -Math.Sqrt(r * r - x * x);
                                    Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                    Model.pointDataBuffer[3].x = Math.Sqrt(r * r - yy * yy);
                                    Model.pointDataBuffer[3].y = yy;
                                    Model.pointDataBuffer[3].z = 0.5 * (zz + z);
                                }
                                // The upper-right corner only, so the cell lies below and left of
                                // the axis, and both crossings take negative roots.
                                if (yyInBorder) {
                                    Model.pointDataBuffer[1].x = xx;
                                    Model.pointDataBuffer[1].y = yy;
                                    Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                    Model.pointDataBuffer[2].x = -Math.Sqrt(r * r - yy * yy);
                                    Model.pointDataBuffer[2].y = yy;
                                    Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                    Model.pointDataBuffer[3].x = xx;
                                    Model.pointDataBuffer[3].y = -Math.Sqrt(r * r - xx * xx);
                                    Model.pointDataBuffer[3].z = 0.5 * (zz + z);
                                }

                                // If the three triangle points nearly share one x or one y (all
                                // within tol), the triangle is a sliver, and continue moves to the
                                // next cell. No element is made for it, and the source is not
                                // marked unused by this cell. For example, a corner at x = 0.79
                                // with a bottom-edge crossing at 0.8 and a left-edge crossing
                                // nearby fails this test.
                                if ((Math.Abs(Model.pointDataBuffer[1].x - Model.pointDataBuffer[2].x) < tol && Math.Abs(Model.pointDataBuffer[2].x - Model.pointDataBuffer[3].x) < tol && Math.Abs(Model.pointDataBuffer[3].x - Model.pointDataBuffer[1].x) < tol)
                                  || (Math.Abs(Model.pointDataBuffer[1].y - Model.pointDataBuffer[2].y) < tol && Math.Abs(Model.pointDataBuffer[2].y - Model.pointDataBuffer[3].y) < tol && Math.Abs(Model.pointDataBuffer[3].y - Model.pointDataBuffer[1].y) < tol))
                                { continue; } // Avoid degenerated triangles in polygon.
                            }
                            // In this branch nDefective is always 1 to 3, so each remaining rim
                            // cell adds one polygon element that the extrusion below reads.
                            if (nDefective >= 1 && nDefective <= 3) {
                                Model.objED.Add(new ElemData(Model.elemDataID = ++Model.elemDataID));
                                mm = Model.lastobjED = Model.objED.Count - 1;
                                Model.objED[mm].Initialize();
                                Model.objED[mm].elemType = elementType.POLYGON;
                                Model.objED[mm].elemUse = elementUse.POLYGONDATA;
                                switch (nDefective) {
                                    case 1:
                                        // Slot 0's y holds the vertex count, which is nDefective +
                                        // 2: 3 for a triangle, 4 for a quadrilateral and 5 for a
                                        // pentagon.
                                        Model.pointDataBuffer[0].y = 3;
                                        // Rebuilds the same triangle as the sliver test above,
                                        // since that code may be reached only through these flags.
                                        if (xInBorder) {
                                            Model.pointDataBuffer[1].x = x;
                                            Model.pointDataBuffer[1].y = y;
                                            Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[2].x = Math.Sqrt(r * r - y * y);
                                            Model.pointDataBuffer[2].y = y;
                                            Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[3].x = x;
                                            Model.pointDataBuffer[3].y = Math.Sqrt(r * r - x * x);
                                            Model.pointDataBuffer[3].z = 0.5 * (zz + z);
                                        }
                                        if (xxInBorder) {
                                            Model.pointDataBuffer[1].x = xx;
                                            Model.pointDataBuffer[1].y = y;
                                            Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[2].x = xx;
                                            Model.pointDataBuffer[2].y = Math.Sqrt(r * r - xx * xx);
                                            Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[3].x = -Math.Sqrt(r * r - y * y);
                                            Model.pointDataBuffer[3].y = y;
                                            Model.pointDataBuffer[3].z = 0.5 * (zz + z);
                                        }
                                        if (yInBorder) {
                                            Model.pointDataBuffer[1].x = x;
                                            Model.pointDataBuffer[1].y = yy;
                                            Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[2].x = x;
                                            Model.pointDataBuffer[2].y = -Math.Sqrt(r * r - x * x);
                                            Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[3].x = Math.Sqrt(r * r - yy * yy);
                                            Model.pointDataBuffer[3].y = yy;
                                            Model.pointDataBuffer[3].z = 0.5 * (zz + z);
                                        }
                                        if (yyInBorder) {
                                            Model.pointDataBuffer[1].x = xx;
                                            Model.pointDataBuffer[1].y = yy;
                                            Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[2].x = -Math.Sqrt(r * r - yy * yy);
                                            Model.pointDataBuffer[2].y = yy;
                                            Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[3].x = xx;
                                            Model.pointDataBuffer[3].y = -Math.Sqrt(r * r - xx * xx);
                                            Model.pointDataBuffer[3].z = 0.5 * (zz + z);
                                        }
                                        break;

                                    case 2:
                                        // Two corners inside give a quadrilateral: the inside edge
                                        // plus the two rim crossings on the side edges. Each
                                        // branch below covers a pair of corners that share a cell
                                        // edge.
                                        Model.pointDataBuffer[0].y = 4;
                                        if (xInBorder) {
                                            // The bottom edge is inside, so the crossings are on
                                            // the right and left edges at positive y. The points
                                            // go round from (x,y) to (xx,y), up to the crossing
                                            // and back.
                                            if (xxInBorder) {
                                                Model.pointDataBuffer[1].x = x;
                                                Model.pointDataBuffer[1].y = y;
                                                Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                                Model.pointDataBuffer[2].x = xx;
                                                Model.pointDataBuffer[2].y = y;
                                                Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                                Model.pointDataBuffer[3].x = xx;
                                                Model.pointDataBuffer[3].y = Math.Sqrt(r * r - xx * xx);
                                                Model.pointDataBuffer[3].z = 0.5 * (zz + z);

                                                Model.pointDataBuffer[4].x = x;
                                                Model.pointDataBuffer[4].y = Math.Sqrt(r * r - x * x);
                                                Model.pointDataBuffer[4].z = 0.5 * (zz + z);
                                            }
                                        }
                                        // The right edge is inside, and the crossings lie on the
                                        // top and bottom edges at negative x.
                                        if (xxInBorder) {
                                            if (yyInBorder) {
                                                Model.pointDataBuffer[1].x = xx;
                                                Model.pointDataBuffer[1].y = y;
                                                Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                                Model.pointDataBuffer[2].x = xx;
                                                Model.pointDataBuffer[2].y = yy;
                                                Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                                Model.pointDataBuffer[3].x = -Math.Sqrt(r * r - yy * yy);
                                                Model.pointDataBuffer[3].y = yy;
                                                Model.pointDataBuffer[3].z = 0.5 * (zz + z);

                                                Model.pointDataBuffer[4].x = -Math.Sqrt(r * r - y * y);
                                                Model.pointDataBuffer[4].y = y;
                                                Model.pointDataBuffer[4].z = 0.5 * (zz + z);
                                            }
                                        }
                                        // The top edge is inside, and the crossings lie on the
                                        // left and right edges at negative y.
                                        if (yyInBorder) {
                                            if (yInBorder) {
                                                Model.pointDataBuffer[1].x = xx;
                                                Model.pointDataBuffer[1].y = yy;
                                                Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                                Model.pointDataBuffer[2].x = x;
                                                Model.pointDataBuffer[2].y = yy;
                                                Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                                Model.pointDataBuffer[3].x = x;
                                                Model.pointDataBuffer[3].y = -Math.Sqrt(r * r - x * x);
                                                Model.pointDataBuffer[3].z = 0.5 * (zz + z);

                                                Model.pointDataBuffer[4].x = xx;
                                                Model.pointDataBuffer[4].y = -Math.Sqrt(r * r - xx * xx);
                                                Model.pointDataBuffer[4].z = 0.5 * (zz + z);
                                            }
                                        }
                                        // The left edge is inside, and the crossings lie on the
                                        // bottom and top edges at positive x.
                                        if (yInBorder) {
                                            if (xInBorder) {
                                                Model.pointDataBuffer[1].x = x;
                                                Model.pointDataBuffer[1].y = yy;
                                                Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                                Model.pointDataBuffer[2].x = x;
                                                Model.pointDataBuffer[2].y = y;
                                                Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                                Model.pointDataBuffer[3].x = Math.Sqrt(r * r - y * y);
                                                Model.pointDataBuffer[3].y = y;
                                                Model.pointDataBuffer[3].z = 0.5 * (zz + z);

                                                Model.pointDataBuffer[4].x = Math.Sqrt(r * r - yy * yy);
                                                Model.pointDataBuffer[4].y = yy;
                                                Model.pointDataBuffer[4].z = 0.5 * (zz + z);
                                            }
                                        }
                                        break;

                                    case 3:
                                        // Three corners inside give a pentagon. Each branch is
                                        // chosen by the single corner outside, which is replaced
                                        // by the two rim crossings next to it.
                                        Model.pointDataBuffer[0].y = 5;
                                        // The upper-right corner is outside. The polygon walks the
                                        // three inside corners, then the crossing on the right
                                        // edge and the one on the top edge.
                                        if (!yyInBorder) {
                                            Model.pointDataBuffer[1].x = x;
                                            Model.pointDataBuffer[1].y = yy;
                                            Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[2].x = x;
                                            Model.pointDataBuffer[2].y = y;
                                            Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[3].x = xx;
                                            Model.pointDataBuffer[3].y = y;
                                            Model.pointDataBuffer[3].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[4].x = xx;
                                            Model.pointDataBuffer[4].y = Math.Sqrt(r * r - xx * xx);
                                            Model.pointDataBuffer[4].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[5].x = Math.Sqrt(r * r - yy * yy);
                                            Model.pointDataBuffer[5].y = yy;
                                            Model.pointDataBuffer[5].z = 0.5 * (zz + z);
                                        }
                                        // The upper-left corner (x,yy) is outside, so its place is
                                        // taken by crossings on the top edge at negative x and the
                                        // left edge at positive y.
                                        if (!yInBorder) {
                                            Model.pointDataBuffer[1].x = x;
                                            Model.pointDataBuffer[1].y = y;
                                            Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[2].x = xx;
                                            Model.pointDataBuffer[2].y = y;
                                            Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[3].x = xx;
                                            Model.pointDataBuffer[3].y = yy;
                                            Model.pointDataBuffer[3].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[4].x = -Math.Sqrt(r * r - yy * yy);
                                            Model.pointDataBuffer[4].y = yy;
                                            Model.pointDataBuffer[4].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[5].x = x;
                                            Model.pointDataBuffer[5].y = Math.Sqrt(r * r - x * x);
                                            Model.pointDataBuffer[5].z = 0.5 * (zz + z);
                                        }
                                        // The lower-left corner is outside, and its two crossings
                                        // take negative roots on the left and bottom edges.
                                        if (!xInBorder) {
                                            Model.pointDataBuffer[1].x = xx;
                                            Model.pointDataBuffer[1].y = y;
                                            Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[2].x = xx;
                                            Model.pointDataBuffer[2].y = yy;
                                            Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[3].x = x;
                                            Model.pointDataBuffer[3].y = yy;
                                            Model.pointDataBuffer[3].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[4].x = x;
                                            Model.pointDataBuffer[4].y = -Math.Sqrt(r * r - x * x);
                                            Model.pointDataBuffer[4].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[5].x = -Math.Sqrt(r * r - y * y);
                                            Model.pointDataBuffer[5].y = y;
                                            Model.pointDataBuffer[5].z = 0.5 * (zz + z);
                                        }
                                        // The lower-right corner is outside, so the crossings lie
                                        // on the bottom edge at positive x and the right edge at
                                        // negative y.
                                        if (!xxInBorder) {
                                            Model.pointDataBuffer[1].x = xx;
                                            Model.pointDataBuffer[1].y = yy;
                                            Model.pointDataBuffer[1].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[2].x = x;
                                            Model.pointDataBuffer[2].y = yy;
                                            Model.pointDataBuffer[2].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[3].x = x;
                                            Model.pointDataBuffer[3].y = y;
                                            Model.pointDataBuffer[3].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[4].x = Math.Sqrt(r * r - y * y);
                                            Model.pointDataBuffer[4].y = y;
                                            Model.pointDataBuffer[4].z = 0.5 * (zz + z);

                                            Model.pointDataBuffer[5].x = xx;
                                            Model.pointDataBuffer[5].y = -Math.Sqrt(r * r - xx * xx);
                                            Model.pointDataBuffer[5].z = 0.5 * (zz + z);
                                        }
                                        break;
                                }

                                // Only x and y are shifted by bPt, because z was already absolute.
                                // The points sit at the layer's mid-height 0.5·(z+zz).
                                for (int pp = 1; pp <= nDefective + 2; pp++) {
                                    Model.pointDataBuffer[pp].x += Model.objM[oIdx].bPt.x;
                                    Model.pointDataBuffer[pp].y += Model.objM[oIdx].bPt.y;
                                }
                                // Copies the first point after the last one. For a triangle,
                                // points 1 to 3 are followed by a copy of point 1 in slot 4, and 4
                                // is the count passed on.
                                Model.pointDataBuffer[nDefective + 3] = Model.pointDataBuffer[1]; // close off the polygon
                                Model.objED[mm].setupNewPolygon(nDefective + 3);
                                // The polygon element at index mm is extruded by dz, one layer's
                                // height, through objM[0].
                                Model.objM[0].CreateExtrudeObj(mm, dz);

                                // The newest entry in objM is taken to be the extruded body, and
                                // it then gets the same group, mass and surface properties as the
                                // cuboids.
                                mm = Model.lastMicrobe = Model.objM.Count - 1;
                                Model.objM[mm].objGroupNr = groupNr;
                                Model.objM[mm].ro = ro;
                                Model.objM[mm].M = ro * Model.objM[mm].V;
                                Model.objM[mm].c_iActLinear = cLin;
                                Model.objM[mm].c_iActQuad = cQuad;
                                Model.objM[mm].colorIndex = Model.objM[oIdx].colorIndex;
                                Model.objM[mm].SetMicrobeColor_byColorIndex(Model.objM[mm].colorIndex);
                                Model.objM[mm].iActMode = Model.objM[oIdx].iActMode;
                            }
                            // The source is marked unused once any rim cell reaches this point.
                            // The cells are still read from it afterwards through oIdx, so the
                            // order of cells does not matter.
                            Model.objM[oIdx].inUse = false; // Remove original primitive.
                        } // else fragment is outside border -> disregard fragment.
                    }
                }
            }
            // All views are redrawn once, after every fragment has been added.
            Model.UpdateAllViews();
            return true;
        }


        // Creates new cuboid inside main cuboid primitive.
        private bool FragmentCuboidToCubes(int oIdx, double dx, double dy, double dz) {
            // Fills object oIdx with a grid of dx×dy×dz cuboids and marks the source unused.
            // Unlike the cylinder split, it adds no rim shapes, and it rebuilds the object tool at
            // the end.
            Model.FlushAllCopies();
            int nx, ny, nz; // Number of fragments in x, y, z-direction.
            int ii, jj, kk, mm;
            // A fresh group number shared by every cuboid from this call.
            int groupNr = Model.lastMicrobeGroupNr = ++Model.lastMicrobeGroupNr;

            if (dx * dy * dz == 0) {
                MessageBox.Show("error: function FragmentCylinderToCubes() -> cube fragment dimension = zero?");
                return false;
            }

            // The height comes from the primitive's end points, while the width and depth come
            // from size.
            double h = Math.Abs(Model.objM[oIdx].primData.topPt.z - Model.objM[oIdx].primData.basisPt.z);
            double xx = Model.objM[oIdx].primData.size.x;
            double yy = Model.objM[oIdx].primData.size.y;
            double zz = h;
            // Ceiling can let the last column run past the body. For example, size.x = 1 and dx =
            // 0.3 give nx = 4, so cells span 1.2.
            nx = (int)Math.Ceiling(xx / dx);
            ny = (int)Math.Ceiling(yy / dy);
            nz = (int)Math.Round(h / dz);
            // The origin is centred on the body's size, not the grid's, so any overshoot from
            // Ceiling lies entirely on the +x, +y side. With the numbers above, cells run from
            // −0.5 to +0.7 about bPt.x. In z, Round can leave the stack short or long at the top.
            double xOri = Model.objM[oIdx].bPt.x - 0.5 * xx;
            double yOri = Model.objM[oIdx].bPt.y - 0.5 * yy;
            double zOri = Model.objM[oIdx].bPt.z - 0.5 * zz;
            double x, y, z, x_next, y_next, z_next;
            double ro = Model.objM[oIdx].ro;
            double cLin = Model.objM[oIdx].c_iActLinear;
            double cQuad = Model.objM[oIdx].c_iActQuad;

            for (kk = 0; kk < nz; kk++) {
                for (jj = 0; jj < ny; jj++) {
                    for (ii = 0; ii < nx; ii++) {
                        x = xOri + ii * dx;
                        y = yOri + jj * dy;
                        z = zOri + kk * dz;
                        x_next = xOri + (ii + 1) * dx;
                        y_next = yOri + (jj + 1) * dy;
                        z_next = zOri + (kk + 1) * dz;

                        // bound is never false, so every grid cell becomes a cuboid.
                        bool bound = true;

                        if (bound) {
                            Model.objM.Add(new Microbe(Model.microbeID = ++Model.microbeID));
                            mm = Model.lastMicrobe = Model.objM.Count - 1;
                            Model.objM[mm].setupNewCuboid();
                            // Here the cell edges are already absolute, so the values are passed
                            // as they are.
                            Model.objM[mm].setupCuboidGeometry_z(x, y, z, x_next, y_next, z_next);
                            Model.objM[mm].ro = ro;
                            Model.objM[mm].M = ro * Model.objM[mm].V;
                            Model.objM[mm].c_iActLinear = cLin;
                            Model.objM[mm].c_iActQuad = cQuad;
                            Model.objM[mm].colorIndex = Model.objM[oIdx].colorIndex;
                            Model.objM[mm].SetMicrobeColor_byColorIndex(Model.objM[mm].colorIndex);
                            Model.objM[mm].iActMode = Model.objM[oIdx].iActMode;
                            Model.objM[mm].sPt.x = 0; Model.objM[mm].sPt.y = 0; Model.objM[mm].sPt.z = 0;
                            Model.objM[mm].tta.x = Model.objM[mm].M * (dy * dy + dz * dz) / 12;
                            Model.objM[mm].tta.y = Model.objM[mm].M * (dx * dx + dz * dz) / 12;
                            Model.objM[mm].tta.z = Model.objM[mm].M * (dx * dx + dy * dy) / 12; // Assuming cube primitive.
                            // Stores the magnitude of the inertia vector. With all three
                            // components at 0.00167, this is √3·0.00167 ≈ 0.00289.
                            Model.objM[mm].tta_abs = Math.Sqrt(Model.objM[mm].tta.x * Model.objM[mm].tta.x + Model.objM[mm].tta.y * Model.objM[mm].tta.y + Model.objM[mm].tta.z * Model.objM[mm].tta.z);
                            Model.objM[mm].tta_AutoCalc = true;
                            Model.objM[mm].name = "cube_element(" + ii + "," + jj + "," + kk + ")";
                            Model.objM[mm].inUse = true;
                            Model.objM[mm].primType = primitiveType.CUBOID; // the new element is a cube fragment of the main cuboid.
                            Model.objM[mm].objGroupNr = groupNr;
                            if (ObjectTool.Active) { ObjectTool.treeView1_AddMicrobe(Model.objM[mm].name); }
                        }
                    }
                }
            }
            // The source is retired only after the loop, and the tree is rebuilt as well as
            // extended when the tool is open.
            Model.objM[oIdx].inUse = false;
            if (ObjectTool.Active) { ObjectTool.RebuildObjectTool(); }
            Model.UpdateAllViews();
            return true;
        }


        public bool CreateCylinderFragmentsInVolume_Longitudinal() {
            // Scatters fibres in a cylindrical volume of radius about 1 and half-length 1.2.
            // Full-length pieces are 1.0 long, and pieces that would cross an end wall are
            // shortened to stop at it. Adding stops once the summed length reaches 124, so the
            // total can overshoot by up to one piece. m counts the fibres added.
            int m = 0;
            // A fibre diameter of 0.0125 m gives a radius of 0.00625 m.
            double r = 0.0125 * 1.0 / 2; // [m]

            ext3D pt = default(ext3D);
            int groupNr = Model.lastMicrobeGroupNr = ++Model.lastMicrobeGroupNr;
            double length = 0;
            Cursor.Current = Cursors.WaitCursor; // Put cursor in hourglass mode.

            // Subtracting r keeps each fibre's axis at least one radius inside the unit circle.
            // The centre height is drawn from ±1.46.
            double xy_magnitude = 1.0 - r, z_magnitude = 1.46; // [m]
            double betweenDistance = 1.2; // Half-length of the fibre container.
            double targetLength = 124; // Total length of fiber bundle.
            double zStep = 1.0;
            double lPart = 0; // Allocated length.
            Random rand = new Random();
            // The length is only added for accepted points, so rejected draws cost time but add
            // nothing.
            while (lPart < targetLength) {
                double random = rand.NextDouble(); // Generates a random number.
                // Maps NextDouble's [0,1) onto [−xy_magnitude, xy_magnitude).
                pt.x = -xy_magnitude + 2 * random * xy_magnitude;
                // Generate a new number.
                random = rand.NextDouble();
                pt.y = -xy_magnitude + 2 * random * xy_magnitude;
                //Prepare test if pt.(x,y) are inside circle.
                if (!(pt.x * pt.x + pt.y * pt.y >= xy_magnitude * xy_magnitude)) {
                    random = rand.NextDouble();
                    pt.z = -z_magnitude + 2 * random * z_magnitude;
                    pt.inUse = true;

                    // One cylinder is added per accepted point, and its shape is filled in by one
                    // of the two branches below.
                    Model.objM.Add(new Microbe(Model.microbeID = ++Model.microbeID));
                    Model.lastMicrobe = Model.objM.Count - 1;
                    Model.objM[Model.lastMicrobe].setupNewCylinder();

                    // The limit is 1.2 − 0.5 = 0.7. A centre within ±0.7 lets a fibre of length
                    // 1.0 end at most at ±1.2, the container ends.
                    if (pt.z >= -(betweenDistance - 0.5 * zStep) && pt.z <= (betweenDistance - 0.5 * zStep)) { // Occupant could still have the default length of zStep... 
                        // Make a full cylinder with zStep length...
                        lPart += zStep;
                        // The distance from the centre to the rim of an end cap: √(0.00625² +
                        // 0.25) ≈ 0.50004 for a full piece.
                        Model.objM[Model.lastMicrobe].objSize = Math.Sqrt(r * r + 0.25 * (zStep * zStep));
                        Model.objM[Model.lastMicrobe].bPt = pt;
                        Model.objM[Model.lastMicrobe].primData.radius = r;
                        // The end points are local to bPt and lie on the z axis, so the piece is
                        // centred on pt with its length along z.
                        Model.objM[Model.lastMicrobe].primData.basisPt.x = 0;
                        Model.objM[Model.lastMicrobe].primData.basisPt.y = 0;
                        Model.objM[Model.lastMicrobe].primData.basisPt.z = -zStep / 2;
                        Model.objM[Model.lastMicrobe].primData.basisPt.inUse = true;
                        Model.objM[Model.lastMicrobe].primData.topPt.x = 0;
                        Model.objM[Model.lastMicrobe].primData.topPt.y = 0;
                        Model.objM[Model.lastMicrobe].primData.topPt.z = zStep / 2; // positive z-direction --> rotate to positive z.
                        Model.objM[Model.lastMicrobe].primData.topPt.inUse = true;
                        // Each normal runs from an end cap one unit outward along the axis, −z at
                        // the base and +z at the top.
                        Model.objM[Model.lastMicrobe].primData.normVector.n1.pt1.x = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n1.pt1.y = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n1.pt1.z = -zStep / 2;
                        Model.objM[Model.lastMicrobe].primData.normVector.n1.pt2.x = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n1.pt2.y = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n1.pt2.z = -zStep / 2 - 1;
                        Model.objM[Model.lastMicrobe].primData.normVector.n2.pt1.x = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n2.pt1.y = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n2.pt1.z = zStep / 2;
                        Model.objM[Model.lastMicrobe].primData.normVector.n2.pt2.x = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n2.pt2.y = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n2.pt2.z = zStep / 2 + 1;
                    }
                    else { // Occupant has to be shorter than zStep...
                        double z_end;
                        // A centre below −0.7 shortens the piece to stop at −1.2. For pt.z = −1.0,
                        // z_end = −0.5 and length = 0.7, and the centre moves to −0.85, so the
                        // piece spans −1.2 to −0.5.
                        if (pt.z < 0) { // particle is closer to the back wall...
                            z_end = pt.z + 0.5 * zStep;
                            length = Math.Abs(z_end + betweenDistance);
                            pt.z = pt.z + 0.5 * (zStep - length);
                        }
                        else { // particle is closer to the front wall...
                            // The mirror case: for pt.z = 1.0, z_end = 0.5 and length = 0.7, so
                            // the centre moves to 0.85 and the piece spans 0.5 to 1.2.
                            z_end = pt.z - 0.5 * zStep;
                            length = Math.Abs(z_end - betweenDistance);
                            pt.z = pt.z - 0.5 * (zStep - length);
                        }
                        // The shortened length, not zStep, counts toward the total of 124.
                        lPart += length;
                        Model.objM[Model.lastMicrobe].objSize = Math.Sqrt(r * r + 0.25 * (length * length));
                        Model.objM[Model.lastMicrobe].bPt = pt;
                        Model.objM[Model.lastMicrobe].primData.radius = r;
                        Model.objM[Model.lastMicrobe].primData.basisPt.x = 0;
                        Model.objM[Model.lastMicrobe].primData.basisPt.y = 0;
                        Model.objM[Model.lastMicrobe].primData.basisPt.z = -length / 2;
                        Model.objM[Model.lastMicrobe].primData.basisPt.inUse = true;
                        Model.objM[Model.lastMicrobe].primData.topPt.x = 0;
                        Model.objM[Model.lastMicrobe].primData.topPt.y = 0;
                        Model.objM[Model.lastMicrobe].primData.topPt.z = length / 2; // positive z-direction --> rotate to positive z.
                        Model.objM[Model.lastMicrobe].primData.topPt.inUse = true;
                        Model.objM[Model.lastMicrobe].primData.normVector.n1.pt1.x = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n1.pt1.y = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n1.pt1.z = -length / 2;
                        Model.objM[Model.lastMicrobe].primData.normVector.n1.pt2.x = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n1.pt2.y = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n1.pt2.z = -length / 2 - 1;
                        Model.objM[Model.lastMicrobe].primData.normVector.n2.pt1.x = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n2.pt1.y = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n2.pt1.z = length / 2;
                        Model.objM[Model.lastMicrobe].primData.normVector.n2.pt2.x = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n2.pt2.y = 0;
                        Model.objM[Model.lastMicrobe].primData.normVector.n2.pt2.z = length / 2 + 1;
                    }
                    m++;
                    Model.objM[Model.lastMicrobe].objGroupNr = groupNr;
                    // Called only after the radius and end points are set for this piece.
                    Model.objM[Model.lastMicrobe].setMomentOfInertia();
                    // Each fibre's rotation about z is locked, and it is created with no
                    // interaction.
                    Model.objM[Model.lastMicrobe].angZ_locked = true;
                    Model.objM[Model.lastMicrobe].name = "fibre";
                    Model.objM[Model.lastMicrobe].colorIndex = 12;
                    Model.objM[Model.lastMicrobe].SetMicrobeColor_byColorIndex(Model.objM[Model.lastMicrobe].colorIndex);
                    Model.objM[Model.lastMicrobe].iActMode = interactionMode.NO_INTERACTION;
                    if (ObjectTool.Active) { ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name); }
                }
            }
            // The views are refreshed once, after all fibres are added.
            Model.UpdateAllViews();
            return true;
        }
    }
}
