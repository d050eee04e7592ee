/*
 * Computes a microbe's volume, mass, centre of mass and moments of inertia from its primitive
 * type, applies material edits from a dialog to one or more microbes, and reshapes geometry by
 * twisting, translating and rotating. All methods work on this object's fields (ro, V, M, tta,
 * tta_abs, sPt, cPt, bPt, primData) and on Model's shared lists (objM, objED, objCD, pData,
 * objGD), which are indexed by integers that link a microbe to its elements, contours, points and
 * grids. Closed formulas handle simple solids. Segments, prisms and solids of revolution are
 * integrated numerically over cells or delegated to other classes. For prisms and polyeders,
 * setMomentOfInertia and setCenterOfMass read V as already stored, so V must be set before they
 * are called. The tube-segment moment also reads cPt.y as already stored.
 */
using System;

namespace sonar
{
    public partial class Microbe
    {
        /// <summary>
        /// Opens the EditMaterial dialog pre-filled with this microbe's density, E modulus, colour
        /// index and material index. Depending on the scope mode the dialog returns, it writes the
        /// chosen values to this microbe alone, to every in-use microbe sharing its group or
        /// supergroup number, or to every in-use microbe. Nothing runs when microbeID is 0 or less.
        /// </summary>
        public void EditPhysicalProperties_Group()
        {
            bool success = true;

            if (microbeID > 0)
            {
                int i;
                double M_density = ro;
                double M_Emodul = Emodul;
                double M_Gmodul = 0;
                int M_colorIdx = colorIndex;
                int M_matIdx = matRefNr;
                double Emodul0 = M_Emodul;
                double Gmodul0 = M_Emodul / 3.0;

                double Dro = 0, DE = 0, DG = 0;

                Mode M_objectMode;

                // The values are passed by ref, but once the dialog closes they are read back from
                // the dialog's public fields, so those fields are what take effect.
                EditMaterial dlg = new EditMaterial(ref M_density, ref M_Emodul, ref M_Gmodul, ref M_colorIdx, ref M_matIdx, ref Dro, ref DE, ref DG);
                dlg.ShowDialog();
                M_density = dlg.M_density;
                M_Emodul = dlg.M_Emodul;
                M_Gmodul = dlg.M_Gmodul;
                // The dialog's colour and material indices are cast to int before they are stored.
                M_colorIdx = (int)dlg.M_colorIdx;
                M_matIdx = (int)dlg.M_matIdx;

                double E_Ratio = M_Emodul / Emodul0;
                double G_Ratio = M_Gmodul / Gmodul0;

                M_objectMode = dlg.M_objectMode;

                switch (M_objectMode)
                {
                    case Mode.MICROBE_SELECTED:
                        //set properties of the selected microbe
                        ro = M_density;
                        matRefNr = M_matIdx;
                        Emodul = M_Emodul;
                        colorIndex = M_colorIdx;
                        SetMicrobeColor_byColorIndex(M_colorIdx);
                        break;

                    case Mode.MICROBE_GROUP:
                        // Microbe slots are visited from 1 through Model.lastMicrobe inclusive, so
                        // slot 0 is never changed by any scope.
                        for (i = 1; i <= Model.lastMicrobe; i++)
                        {
                            // The group test compares against this microbe's own objGroupNr, so
                            // this microbe is updated too whenever it is in use.
                            if (Model.objM[i].inUse == true && Model.objM[i].objGroupNr == objGroupNr)
                            {
                                Model.objM[i].ro = M_density;
                                Model.objM[i].matRefNr = M_matIdx;
                                Model.objM[i].Emodul = M_Emodul;
                                Model.objM[i].colorIndex = M_colorIdx;
                                // The colour is applied after colorIndex is stored, so the index
                                // and the displayed colour agree for each updated microbe.
                                Model.objM[i].SetMicrobeColor_byColorIndex(M_colorIdx);
                            }
                        }
                        break;

                    case Mode.MICROBE_SUPERGROUP:
                        for (i = 1; i <= Model.lastMicrobe; i++)
                        {
                            // Supergroup scope matches on objGroupNr_S1 instead of objGroupNr, so
                            // it can reach microbes from several groups.
                            if (Model.objM[i].inUse == true && Model.objM[i].objGroupNr_S1 == objGroupNr_S1)
                            {
                                //set new physical properties of the specific object
                                Model.objM[i].ro = M_density;
                                Model.objM[i].matRefNr = M_matIdx;
                                Model.objM[i].Emodul = M_Emodul;
                                Model.objM[i].colorIndex = M_colorIdx;
                                Model.objM[i].SetMicrobeColor_byColorIndex(M_colorIdx);
                            }
                        }
                        break;

                    case Mode.MICROBE_ALL:
                        for (i = 1; i <= Model.lastMicrobe; i++)
                        {
                            // Unused slots (inUse false) are skipped, so stale entries keep their
                            // old material.
                            if (Model.objM[i].inUse == true)
                            {
                                Model.objM[i].ro = M_density;
                                Model.objM[i].matRefNr = M_matIdx;
                                Model.objM[i].Emodul = M_Emodul;
                                Model.objM[i].colorIndex = M_colorIdx;
                                Model.objM[i].SetMicrobeColor_byColorIndex(M_colorIdx);
                            }
                        }
                        break;

                    // Any other mode, for example when the dialog closes without a scope, changes
                    // nothing, shows a message and sets success to false.
                    default:
                        System.Windows.Forms.MessageBox.Show("no data was replaced for the material (no append mode was assigned in the dialog");
                        success = false;
                        break;
                }

                if (success == true)
                {
                    switch (M_objectMode)
                    {
                        case Mode.MICROBE_SELECTED:
                            break;

                        case Mode.MICROBE_GROUP:
                            break;

                        case Mode.MICROBE_SUPERGROUP:
                            break;

                        case Mode.MICROBE_ALL:
                            break;

                    }


                    switch (M_objectMode)
                    {
                        case Mode.MICROBE_SELECTED:
                            break;

                        case Mode.MICROBE_GROUP:
                            break;

                        case Mode.MICROBE_SUPERGROUP:
                            break;

                        case Mode.MICROBE_ALL:
                            break;
                    }
                }

            }
        }



        /// <summary>
        /// Sets sPt, the centre of mass in local coordinates, for each primitive type. For cones it
        /// also moves the base and top points along z so the centroid sits at the origin, and it
        /// stores the base offset in cPt. For a prism it takes the cross section's centroid. For a
        /// line-arc prism it combines the area-weighted centroid of the outer polygon with circular
        /// holes, whose areas are subtracted.
        /// </summary>
        public void setCenterOfMass()
        {
            double r, rr, h, alpha;
            double xs, ys, zs;
            double V_i;
            ext3D cc;

            int groupIdx;
            int polyIdx, contIdx;
            int elemIdx;
            int length;

            ext3D sp;

            elementType elemType;

            switch (primType)
            {
                case primitiveType.SPHERE:
                case primitiveType.CUBOID:
                case primitiveType.CYLINDER:
                case primitiveType.TUBE:
                case primitiveType.TORUS:
                case primitiveType.CYLINDER_BEVELLED:
                    // These solids are symmetric about their local origin, so the centre of mass
                    // is the origin itself.
                    sPt.x = 0;
                    sPt.y = 0;
                    sPt.z = 0;
                    break;

                case primitiveType.CONE:
                    // A zero second radius means a pointed cone. Its centroid lies h/4 above the
                    // base, so the base is placed at -h/4 and the top at 3h/4. For example, h = 8
                    // gives a base at -2, a top at 6 and cPt.z = -2.
                    if (primData.radius2 == 0.0)
                    {
                        // Math.Abs keeps h positive whichever of base and top has the larger z.
                        h = Math.Abs(primData.topPt.z - primData.basisPt.z);

                        //asymmetric
                        cPt.x = 0.0;
                        cPt.y = 0.0;
                        cPt.z = -0.25 * h;

                        sPt.x = 0.0;
                        sPt.y = 0.0;
                        sPt.z = 0.0;
                        primData.basisPt.z = -0.25 * h;                     // in this case, primType 'cone' is asymmetric
                        primData.topPt.z = 0.75 * h;
                    }
                    else
                    {
                        h = Math.Abs(primData.topPt.z - primData.basisPt.z);
                        r = primData.radius;
                        rr = primData.radius2;

                        cPt.x = 0.0;
                        cPt.y = 0.0;
                        // zs is the frustum centroid's height above the base for base radius r and
                        // top radius rr. For example, r = 2, rr = 1, h = 4 gives 1·(4+4+3)/(4+2+1)
                        // ≈ 1.571, so cPt.z = -(2 - 1.571) ≈ -0.429. With rr = 0 the formula
                        // reduces to h/4, matching the pointed case.
                        zs = 0.25 * h * (r * r + 2.0 * r * rr + 3 * rr * rr) / (r * r + r * rr + rr * rr);       //s3.190 + line contour --> revolved 
                        cPt.z = -(0.5 * h - Math.Abs(zs));

                        sPt.x = 0.0;
                        sPt.y = 0.0;
                        sPt.z = 0.0;
                        // With the example numbers the base goes to -(2 - 0.429) ≈ -1.571, which
                        // is -zs, and the top goes to about 2.429, so the centroid lands on z = 0.
                        primData.basisPt.z = -(0.5 * h - Math.Abs(cPt.z));  // in this case, primType 'cone' is asymmetric
                        primData.topPt.z = primData.basisPt.z + h;
                    }
                    break;

                case primitiveType.TORUS_SEGMENT:
                case primitiveType.TORUS_SEGMENT_2:
                    r = primData.radius;
                    rr = primData.radius2;
                    alpha = primData.sweepAngle;

                    // No value is assigned to sPt in this method for torus segments. calc_SP
                    // receives this microbe's model index together with the radii and the sweep
                    // angle.
                    groupIdx = this.index();
                    CreateTorusSegment.calc_SP(groupIdx, r, rr, alpha);

                    break;

                case primitiveType.TUBE_SEGMENT:
                    r = primData.radius;
                    rr = primData.radius2;
                    alpha = primData.sweepAngle;

                    // As with torus segments, this method assigns no sPt here. The work goes to
                    // TubeSegment_recalcCentreOfMass with both radii and the sweep angle.
                    TubeSegment_recalcCentreOfMass(r, rr, alpha);

                    break;

                case primitiveType.PRISM:
                    // The whole sPt, z included, is replaced by the centroid of the cross-section
                    // element, read as a polygon.
                    polyIdx = primData.crossSectionIdx;
                    Model.objED[polyIdx].calcCenterOfMass(elementType.POLYGON, out sp);
                    this.sPt = sp;
                    break;

                case primitiveType.PRISM_QUAD_STRIP:
                    polyIdx = primData.crossSectionIdx;
                    // Same as the plain prism, but the cross-section element is read as a quad
                    // strip.
                    Model.objED[polyIdx].calcCenterOfMass(elementType.QUAD_STRIP, out sp);
                    this.sPt = sp;
                    break;

                // cc collects area-weighted coordinate sums and V_i collects the net area. The
                // first contour in the chain adds the outer polygon, weighted by V / size.z. Each
                // later contour visited must be a circle, which subtracts πr² at its centre. For
                // example, an outer weight of 100 at (0,0) and a hole of radius 2 at (5,0) give
                // V_i ≈ 87.43 and sPt.x ≈ -62.83 / 87.43 ≈ -0.719.
                case primitiveType.PRISM_LINE_ARC:
                    length = 0;
                    groupIdx = this.index();
                    contIdx = primData.contourDataIdx;
                    cc.x = 0.0;
                    cc.y = 0.0;
                    cc.z = 0.0;
                    cc.inUse = true;
                    V_i = 0.0;
                    // A contour index of 0 ends the chain, so a contourDataIdx of 0 skips the loop
                    // entirely.
                    while (contIdx != 0)
                    {
                        length++;
                        if (length == 1)
                        {
                            //outer contour: polygon
                            polyIdx = Model.objCD[contIdx].polygonDataIdx;
                            elemType = Model.objED[polyIdx].elemType;
                            Model.objED[polyIdx].calcCenterOfMass(elemType, out sp);
                            xs = sp.x;
                            ys = sp.y;
                            zs = V / primData.size.z;
                            V_i += zs;
                            cc.x += zs * xs; cc.y += zs * ys;
                        }
                        else
                        {
                            //inner contours: circle
                            elemIdx = Model.objCD[contIdx].elemDataIdx;
                            elemType = Model.objED[elemIdx].elemType;

                            switch (elemType)
                            {
                                case elementType.CIRCLE:
                                    int pDataIdx = Model.objED[elemIdx].pDataIdx;
                                    sp = Model.pData[pDataIdx];
                                    xs = sp.x;
                                    ys = sp.y;
                                    // The circle's centre is its first point, and its radius is
                                    // stored in the x of the third point of its point data.
                                    rr = Model.pData[pDataIdx + 2].x;       //radius
                                    zs = rr * rr * Math.PI;
                                    V_i -= zs;
                                    cc.x -= zs * xs;
                                    cc.y -= zs * ys;
                                    break;

                                default:
                                    // A non-circle inner contour shows this message and adds
                                    // nothing to the sums, while the loop carries on.
                                    System.Windows.Forms.MessageBox.Show("error: unexpected element type in function \'Microbe/setCenterOfMass/Prism_Line_Arc\'");
                                    break;
                            }
                        }
                        // The chain is advanced by two links per pass, so only every other contour
                        // entry is visited. The second step is taken only when the first step does
                        // not already end the chain.
                        contIdx = Model.objCD[contIdx].nextContour; if (contIdx > 0) contIdx = Model.objCD[contIdx].nextContour;
                    }
                    // If the net area V_i is zero, floating-point division yields infinity or NaN
                    // here rather than throwing.
                    sPt.x = cc.x / V_i;
                    sPt.y = cc.y / V_i;
                    sPt.z = 0.0;
                    break;

                default:
                    // For any other type sPt keeps its previous value.
                    System.Windows.Forms.MessageBox.Show("error: unimplemented primitive type in function \'setMomentOfInertia()\'? (" + Convert.ToString(primType) + ")");
                    break;
            }
        }

        /// <summary>
        /// Sets volume V, mass M = ro·V, the principal moments tta about the local axes, and
        /// tta_abs, the Euclidean length of the three moments. Simple solids use closed formulas.
        /// Segments, prisms and solids of revolution use numeric integration or helper classes.
        /// Surface-like types get unit values, and unknown types keep their old values.
        /// </summary>
        public void setMomentOfInertia()
        {
            double r, rr, h, lx, wy, tz, omega;

            int groupIdx;
            int polyIdx, contourIdx;
            int idx;
            int polyDataIdx, newPolyDataIdx;
            int elemLength;

            elementType elemType;

            ext3D tm;		// moment of inertia

            switch (primType)
            {
                // The sphere radius comes from objSize, and every axis gets 2/5·M·r². For example,
                // r = 1 and ro = 1 give V = M ≈ 4.189, each moment ≈ 1.676 and tta_abs ≈ 1.676·√3
                // ≈ 2.902.
                case primitiveType.SPHERE:
                    r = objSize;
                    ro = this.ro;
                    this.V = V = 4.0 * r * r * r * Math.PI / 3.0;
                    this.M = M = ro * V;
                    tta.x = 0.4 * M * r * r;
                    tta.y = tta.x;
                    tta.z = tta.x;
                    tta_abs = Math.Sqrt(tta.x * tta.x + tta.y * tta.y + tta.z * tta.z);
                    break;

                case primitiveType.CYLINDER:
                case primitiveType.CYLINDER_BEVELLED:
                    // The cylinder axis is z. Ix = Iy = M(3r² + h²)/12 about the centre and Iz =
                    // Mr²/2. For example, r = 1, h = 2, ro = 1 give M ≈ 6.283, Ix ≈ 3.665 and Iz ≈
                    // 3.142.
                    h = Math.Abs(primData.topPt.z - primData.basisPt.z);
                    r = primData.radius;
                    ro = this.ro;
                    V = V = r * r * Math.PI * h;
                    M = M = ro * V;
                    tta.x = M * (3.0 * r * r + h * h) / 12.0;
                    tta.y = tta.x;
                    tta.z = 0.5 * M * r * r;
                    tta_abs = Math.Sqrt(tta.x * tta.x + tta.y * tta.y + tta.z * tta.z);
                    break;

                case primitiveType.CUBOID:
                    // Each axis moment uses the two edges perpendicular to it. For example, a
                    // 1×2×3 box with ro = 1 has M = 6, Ix = 6·13/12 = 6.5, Iy = 6·10/12 = 5 and Iz
                    // = 6·5/12 = 2.5.
                    lx = primData.size.x;
                    wy = primData.size.y;
                    tz = primData.size.z;
                    ro = this.ro;
                    V = V = lx * wy * tz;
                    M = M = ro * V;
                    tta.x = M * (wy * wy + tz * tz) / 12.0;
                    tta.y = M * (lx * lx + tz * tz) / 12.0;
                    tta.z = M * (lx * lx + wy * wy) / 12.0;
                    tta_abs = Math.Sqrt(tta.x * tta.x + tta.y * tta.y + tta.z * tta.z);
                    break;

                case primitiveType.CONE:
                case primitiveType.FRUSTUM:
                    // A pointed cone uses Ix = Iy = 3M(4r² + h²)/80 about its centroid and Iz =
                    // 0.3·M·r².
                    if (primData.radius2 == 0.0)
                    {
                        h = Math.Abs(primData.topPt.z - primData.basisPt.z);
                        r = primData.radius;
                        ro = this.ro;
                        V = V = r * r * Math.PI * h / 3.0;
                        M = M = ro * V;
                        tta.x = 3.0 * M * (4.0 * r * r + h * h) / 80.0;
                        tta.y = tta.x;
                        tta.z = 0.3 * M * r * r;
                        tta_abs = Math.Sqrt(tta.x * tta.x + tta.y * tta.y + tta.z * tta.z);
                    }
                    else
                    {
                        h = Math.Abs(primData.topPt.z - primData.basisPt.z);
                        r = primData.radius;
                        rr = primData.radius2;
                        ro = this.ro;
                        // Frustum volume is πh/3·(r² + r·rr + rr²), which becomes the cone volume
                        // when rr = 0 and the cylinder volume when rr = r.
                        V = V = (r * r + r * rr + rr * rr) * Math.PI * h / 3.0;
                        M = M = ro * V;

                        double Tx_bottom = 3.0 * M * (4.0 * r * r + h * h) / 80.0;
                        double Ty_top = M * (3.0 * r * r + h * h) / 12.0;   // cylinder with constant top radius: r = const
                        double squareRatio = rr / r;        // (rr/r)
                        double invSquareRatio = 1.0 - squareRatio;  // 1.0 - (rr/r)
                        // The transverse moment blends the pointed-cone and cylinder values in
                        // proportion to rr/r. rr = 0 gives the cone and rr = r gives the cylinder.
                        // For example, r = 2, rr = 1 weights each by 0.5.
                        tta.x = squareRatio * Ty_top + invSquareRatio * Tx_bottom;
                        tta.y = tta.x;
                        // The axial moment of a frustum is 0.3·M·(r⁵ - rr⁵)/(r³ - rr³). For r = 2,
                        // rr = 1 the ratio is 31/7 ≈ 4.43, so Iz ≈ 1.33·M. When rr equals r, both
                        // numerator and denominator are zero, giving NaN.
                        tta.z = 0.3 * M * (r * r * r * r * r - rr * rr * rr * rr * rr) / (r * r * r - rr * rr * rr);
                        tta_abs = Math.Sqrt(tta.x * tta.x + tta.y * tta.y + tta.z * tta.z);
                    }
                    break;

                case primitiveType.TORUS:
                    r = primData.radius;
                    rr = primData.radius2;
                    ro = this.ro;
                    // radius is the ring radius and radius2 the tube radius, so V = πrr²·2πr. For
                    // example, r = 2, rr = 1 give V ≈ 39.48.
                    V = V = rr * rr * Math.PI * r * 2.0 * Math.PI;
                    M = M = ro * V;
                    // The moments about the in-plane axes are M(4r² + 5rr²)/8, and the moment
                    // about the symmetry axis z is M(4r² + 3rr²)/4.
                    tta.x = M * (4.0 * r * r + 5.0 * rr * rr) / 8.0;
                    tta.y = M * (4.0 * r * r + 5.0 * rr * rr) / 8.0;
                    tta.z = M * (4.0 * r * r + 3.0 * rr * rr) / 4.0;
                    tta_abs = Math.Sqrt(tta.x * tta.x + tta.y * tta.y + tta.z * tta.z);
                    break;

                case primitiveType.TORUS_SEGMENT:
                    r = primData.radius;
                    rr = primData.radius2;
                    ro = this.ro;
                    omega = primData.sweepAngle;
                    // Segment volume is tube cross-section times arc length r·ω, with ω in
                    // radians. For ω = 2π this equals the full torus.
                    V = V = rr * rr * Math.PI * r * omega;
                    M = M = ro * V;
                    groupIdx = this.index();
                    // tta and tta_abs are not assigned in this method for torus segments.
                    // calc_SP_TM receives this microbe's index, the radii and the sweep angle.
                    CreateTorusSegment.calc_SP_TM(groupIdx, r, rr, omega);
                    break;

                case primitiveType.TORUS_SEGMENT_2:
                    r = primData.radius;
                    rr = primData.radius2;
                    ro = this.ro;
                    omega = primData.sweepAngle;
                    // This case repeats TORUS_SEGMENT, using the same volume formula and the same
                    // delegation.
                    V = V = rr * rr * Math.PI * r * omega;
                    M = M = ro * V;

                    groupIdx = this.index();
                    CreateTorusSegment.calc_SP_TM(groupIdx, r, rr, omega);

                    break;

                case primitiveType.TUBE:
                    h = Math.Abs(primData.topPt.z - primData.basisPt.z);
                    r = primData.radius;
                    rr = primData.radius2;
                    ro = this.ro;
                    // For a hollow cylinder with outer radius r and inner radius rr, for example r
                    // = 2, rr = 1, h = 1, V = 3π ≈ 9.42 and Iz = 0.5·M·(4 + 1) = 2.5·M.
                    V = V = (r * r - rr * rr) * Math.PI * h;
                    M = M = ro * V;
                    tta.x = M * (3.0 * (r * r + rr * rr) + h * h) / 12.0;
                    tta.y = tta.x;
                    tta.z = 0.5 * M * (r * r + rr * rr);
                    tta_abs = Math.Sqrt(tta.x * tta.x + tta.y * tta.y + tta.z * tta.z);
                    break;

                case primitiveType.TUBE_SEGMENT:
                    h = Math.Abs(primData.topPt.z - primData.basisPt.z);
                    r = primData.radius;
                    rr = primData.radius2;
                    omega = primData.sweepAngle;
                    ro = this.ro;
                    // The annulus sector area is (r² - rr²)·ω/2 with ω in radians, so ω = 2π gives
                    // the full tube volume.
                    V = V = (r * r - rr * rr) * 0.5 * omega * h;
                    M = M = ro * V;

                    groupIdx = this.index();

                    // The moments come from the cell integration in
                    // setMomentOfInertia_TubeSegment, which measures them about the centre of
                    // mass.
                    setMomentOfInertia_TubeSegment(groupIdx, out tm);
                    tta = tm;
                    tta_abs = Math.Sqrt(tta.x * tta.x + tta.y * tta.y + tta.z * tta.z);
                    break;

                case primitiveType.PRISM:
                case primitiveType.PRISM_QUAD_STRIP:
                    ro = this.ro;
                    // V is not recomputed for prisms, so mass comes from the V already stored on
                    // this microbe.
                    M = M = ro * V;

                    groupIdx = this.index();
                    polyIdx = Model.objM[groupIdx].primData.crossSectionIdx;
                    elemType = Model.objED[polyIdx].elemType;

                    // The cross-section element computes the moments, given its own element type
                    // and this microbe's model index.
                    Model.objED[polyIdx].calcTM(elemType, groupIdx, out tm);

                    tta = tm;
                    tta_abs = Math.Sqrt(tta.x * tta.x + tta.y * tta.y + tta.z * tta.z);
                    break;

                case primitiveType.PRISM_LINE_ARC:
                    groupIdx = this.index();
                    contourIdx = primData.contourDataIdx;
                    polyIdx = Model.objCD[contourIdx].polygonDataIdx;
                    elemType = Model.objED[polyIdx].elemType;

                    // For line-arc prisms only the moments are updated. V and M keep whatever
                    // values they already had.
                    Model.objM[groupIdx].setMomentOfInertia_PrismLineArc(groupIdx, out tm);
                    tta = tm;
                    tta_abs = Math.Sqrt(tta.x * tta.x + tta.y * tta.y + tta.z * tta.z);
                    break;

                case primitiveType.ROTATIONAL_LA:
                    groupIdx = this.index();

                    //with a copy of the crossSection residing within the working plane: x=r, y - no; z=h
                    idx = primData.crossSectionIdx;		//connection to geometry
                    elemLength = primData.sectionLength;	//needed to determine the position of the polygon
                    // A copy of the cross section is made so the transformation below does not
                    // alter the stored profile. The copy's point data starts at newPolyDataIdx.
                    newPolyDataIdx = Model.objED[idx].copyCrosssection(idx, elemLength);

                    int i;
                    for (i = 0; i < elemLength; i++)
                        Model.objED[idx].Transform_ZY2XY(newPolyDataIdx + i);
                    polyDataIdx = Model.objED[newPolyDataIdx].transformToPolygon();

                    // Every call appends one more polygon element to Model.objED. The
                    // pre-increment gives it a fresh elemDataID, and lastobjED is updated to point
                    // at it.
                    Model.objED.Add(new ElemData(++Model.elemDataID));
                    Model.lastobjED = Model.objED.Count - 1;
                    Model.objED[Model.lastobjED].setupNewPolygon(polyDataIdx);
                    Model.objED[Model.lastobjED].elemUse = elementUse.POLYGONDATA;

                    polyIdx = Model.lastobjED;

                    Model.objM[groupIdx].setMomentOfInertia_Rotational(groupIdx, polyIdx, out tm);
                    tta = tm;
                    tta_abs = Math.Sqrt(tta.x * tta.x + tta.y * tta.y + tta.z * tta.z);

                    // The element tree is rebuilt because Model.objED has grown.
                    ObjectTool.treeView1_setupElementStructure();
                    break;

                // A polyeder is treated as a solid box with edges primData.size when computing
                // moments. Its mass comes from the V already stored.
                case primitiveType.POLYEDER:
                    ro = this.ro;
                    M = M = ro * V;

                    lx = primData.size.x;
                    wy = primData.size.y;
                    tz = primData.size.z;

                    tta.x = M * (wy * wy + tz * tz) / 12.0;
                    tta.y = M * (lx * lx + tz * tz) / 12.0;
                    tta.z = M * (lx * lx + wy * wy) / 12.0;
                    tta_abs = Math.Sqrt(tta.x * tta.x + tta.y * tta.y + tta.z * tta.z);
                    break;

                case primitiveType.TWIST:
                case primitiveType.MAIN_PLANE:
                case primitiveType.PLANE:
                case primitiveType.ROTATIONAL_C:
                case primitiveType.SWEEP_C_CONST:
                case primitiveType.SWEEP_C_LIN:
                case primitiveType.GRID4:
                case primitiveType.SWEEP_LA:
                case primitiveType.TUBE_SURFACE:
                    // Surface-like types get unit density, volume, mass and moments, so tta_abs
                    // becomes √3 ≈ 1.732.
                    ro = 1.0;
                    V = 1.0;
                    M = 1.0;
                    tta.x = 1.0;
                    tta.y = 1.0;
                    tta.z = 1.0;
                    tta_abs = Math.Sqrt(tta.x * tta.x + tta.y * tta.y + tta.z * tta.z);
                    break;

                default:
                    // Any other type keeps its previous V, M and tta, and the user is asked to set
                    // them by hand.
                    System.Windows.Forms.MessageBox.Show("error: unimplemented primitive type in function \'setMomentOfInertia()\'? (" + Convert.ToString(primType) + ")\n(please set this value manually)");
                    break;
            }

        }

        /// <summary>
        /// Estimates the moments by sampling nxy³ = 32768 cell centres of a box. The box takes its
        /// x and y extent from the outer polygon's bounding rectangle and its z extent from the
        /// base and top points. Cells inside hole polygons are subtracted first. Cells inside the
        /// outer contour are then added. Each sampled cell has mass ro·dV. It returns true in every
        /// case.
        /// </summary>
        public bool setMomentOfInertia_PrismLineArc(int oNr, out ext3D tm)
        {
            int i, j, k;
            int nxy = 32;
            tm.x = 0.0;
            tm.y = 0.0;
            tm.z = 0.0;
            tm.inUse = true;

            int contIdx, polyIdx, elemIdx;

            contIdx = Model.objM[oNr].primData.contourDataIdx;
            polyIdx = Model.objCD[contIdx].polygonDataIdx;

            ext3D pt, min, max;
            double deltaX, deltaY, deltaZ;
            double dx, dy, dz, dV;
            double dM;
            double ro;
            bool success;

            Model.objED[polyIdx].EnclosedRect_Element(out min, out max);
            min.z = Model.objM[oNr].primData.basisPt.z;
            max.z = Model.objM[oNr].primData.topPt.z;

            deltaX = max.x - min.x;
            deltaY = max.y - min.y;
            deltaZ = max.z - min.z;
            dx = deltaX / nxy;
            dy = deltaY / nxy;
            dz = deltaZ / nxy;
            // For example, a 4×2×1 box gives dx = 0.125, dy = 0.0625, dz = 0.03125 and dV ≈
            // 0.000244.
            dV = dx * dy * dz;

            ro = Model.objM[oNr].ro;
            if (ro <= 0.0) ro = 1.0;		// to avoid a negative mass
            dM = ro * dV;

            double xyy, xzz, xxz;		// moments of inertia
            xyy = xzz = xxz = 0.0;


            contIdx = Model.objM[oNr].primData.contourDataIdx;
            contIdx = Model.objCD[contIdx].nextContour;
            // Hole scanning starts two links after the first contour.
            contIdx = Model.objCD[contIdx].nextContour;

            while (contIdx > 0)
            {
                polyIdx = Model.objCD[contIdx].polygonDataIdx;

                Model.objED[polyIdx].EnclosedRect_Element(out min, out max);

                for (i = 0; i < nxy; i++)
                {
                    for (j = 0; j < nxy; j++)
                    {
                        for (k = 0; k < nxy; k++)
                        {
                            // Cell centres run from -delta/2 + d/2 upward, so the sampled box is
                            // centred on the local origin rather than on min.
                            pt.x = -deltaX / 2 + i * dx + dx / 2;
                            pt.y = -deltaY / 2 + j * dy + dy / 2;
                            pt.z = -deltaZ / 2 + k * dz + dz / 2;
                            pt.inUse = true;
                            success = Model.calc2D.Point_inPolygon_2D_Convex(pt, polyIdx);
                            if (success == true)
                            {
                                // xyy sums y² + z², the moment about x. xzz sums the moment about
                                // y, and xxz sums the moment about z.
                                xyy -= dM * (pt.y * pt.y + pt.z * pt.z);
                                xzz -= dM * (pt.x * pt.x + pt.z * pt.z);
                                xxz -= dM * (pt.x * pt.x + pt.y * pt.y);
                            }
                        }
                    }
                }
                contIdx = Model.objCD[contIdx].nextContour;
                // As in setCenterOfMass, the chain advances two links per hole pass.
                if (contIdx > 0) contIdx = Model.objCD[contIdx].nextContour;
            }

            contIdx = Model.objM[oNr].primData.contourDataIdx;
            if (contIdx > 0)
            {
                polyIdx = Model.objCD[contIdx].polygonDataIdx;
                Model.objED[polyIdx].EnclosedRect_Element(out min, out max);

                elemIdx = Model.objCD[contIdx].elemDataIdx;

                for (i = 0; i < nxy; i++)
                {
                    for (j = 0; j < nxy; j++)
                    {
                        for (k = 0; k < nxy; k++)
                        {
                            pt.x = -deltaX / 2 + i * dx + dx / 2;
                            pt.y = -deltaY / 2 + j * dy + dy / 2;
                            pt.z = -deltaZ / 2 + k * dz + dz / 2;
                            pt.inUse = true;
                            // The outer region is tested with the contour test on the contour's
                            // element, while holes use the convex polygon test.
                            success = Model.calc2D.Point_inContour_2D_XY(pt, elemIdx);
                            if (success == true)
                            {
                                xyy += dM * (pt.y * pt.y + pt.z * pt.z);
                                xzz += dM * (pt.x * pt.x + pt.z * pt.z);
                                xxz += dM * (pt.x * pt.x + pt.y * pt.y);
                            }
                        }
                    }
                }
            }

            tm.x = xyy;
            tm.y = xzz;
            tm.z = xxz;
            return (true);
        }

        /// <summary>
        /// Integrates a tube sector over nr = 16 radial rings, nab = 100 angle steps and nab = 100
        /// height steps, which is 160000 cells. Each cell's exact sector volume is multiplied by ro
        /// and by the squared distance to each axis. It returns true in every case.
        /// </summary>
        public bool setMomentOfInertia_TubeSegment(int oNr, out ext3D tm)
        {
            int i, j, k;
            int nr = 16;		// number of radial steps
            int nab = 100;		// number of steps alpha and beta = height
            tm.x = 0.0;
            tm.y = 0.0;
            tm.z = 0.0;
            tm.inUse = true;

            ext3D pt, min, max;
            min.x = min.y = 0.0; min.z = Model.objM[oNr].primData.basisPt.z;
            max.x = max.y = 0.0; max.z = Model.objM[oNr].primData.topPt.z;
            double dz = (max.z - min.z) / nab;			// structural height

            double r = Model.objM[oNr].primData.radius,
                   rr = Model.objM[oNr].primData.radius2;
            double dr = (r - rr) / nr;
            double dV, dM, ro;
            // The sector is centred on the +y direction, from π/2 - ω/2 to π/2 + ω/2. For example,
            // ω = π/2 gives alpha = π/4, beta = 3π/4 and dalpha = π/200.
            double alpha = Math.PI / 2.0 - (Model.objM[oNr].primData.sweepAngle) / 2.0,
                   beta = Math.PI / 2.0 + (Model.objM[oNr].primData.sweepAngle) / 2.0;
            double delta;
            double dalpha = (beta - alpha) / nab, dbeta = dalpha;

            ro = Model.objM[oNr].ro;
            if (ro <= 0.0) ro = 1.0;		// to avoid a negative mass
            double xyy = 0.0, xzz = 0.0, xxz = 0.0;

            for (i = 0; i < nr; i++)
            {
                for (j = 0; j < nab; j++)
                {
                    for (k = 0; k < nab; k++)
                    {
                        // Ring bounds run from the inner radius rr to the outer radius r with a
                        // step of (r - rr)/nr.
                        double rlo = rr + (i) * dr,
                               rhi = rr + (i + 1) * dr,
                               rMid = 0.5 * (rlo + rhi);
                        // Fbeta2 is the fraction of a full circle covered by one angular step, so
                        // dV is that fraction of the ring's annulus area times the step height.
                        double Fbeta2 = dalpha / (2.0 * Math.PI);
                        dV = (rhi * rhi - rlo * rlo) * Math.PI * Fbeta2 * dz;
                        dM = ro * dV;
                        // Each cell is sampled at its mid radius, mid angle and mid height above
                        // basisPt.z.
                        pt.x = rMid * Math.Cos(alpha + (j + 0.5) * dbeta);
                        pt.y = rMid * Math.Sin(alpha + (j + 0.5) * dbeta);
                        pt.z = min.z + (k + 0.5) * dz;
                        pt.inUse = true;

                        xyy += dM * (pt.y * pt.y + pt.z * pt.z);
                        xzz += dM * (pt.x * pt.x + pt.z * pt.z);
                        xxz += dM * (pt.x * pt.x + pt.y * pt.y);
                    }
                }
            }

            tm.x = xyy;
            tm.y = xzz;
            // delta is the whole segment mass. The cells are measured from the axis, which lies
            // at cPt.y from the centre of mass, so the x and z moments are shifted by the
            // parallel-axis amount delta·cPt.y² onto the centre of mass.
            delta = ro * (r * r - rr * rr) * Math.PI * (Model.objM[oNr].primData.sweepAngle / (2.0 * Math.PI)) * (max.z - min.z);
            tm.x -= delta * (Model.objM[oNr].cPt.y * Model.objM[oNr].cPt.y);
            // tm.y is left unshifted. Only the x and z moments receive the parallel-axis
            // correction.
            tm.z = xxz - delta * (Model.objM[oNr].cPt.y * Model.objM[oNr].cPt.y);

            return (true);
        }

        /// <summary>
        /// Finds the moments of a solid of revolution. It samples n×n = 1024 cell centres of the
        /// profile polygon's bounding rectangle. Each centre that lies inside the general polygon
        /// is swept in nphi = 64 angle steps about the x axis, using y as the radius. That gives up
        /// to 65536 mass elements. It returns true in every case.
        /// </summary>
        public bool setMomentOfInertia_Rotational(int oNr, int polyNr, out ext3D tm)
        {
            int i, j, k;
            int n = 32;		// number of radial steps in the cross section
            int nphi = 64;	// number of angular steps
            tm.x = 0.0;
            tm.y = 0.0;
            tm.z = 0.0;
            tm.inUse = true;

            int polyIdx;
            ext3D pt, pt2, min, max;
            bool success;
            polyIdx = polyNr;
            Model.objED[polyIdx].EnclosedRect_Element(out min, out max);

            double Fx = max.x - min.x;
            double Fy = max.y - min.y;
            double dFx = Fx / n;
            double dFy = Fy / n;
            double y, dphi, dV, dM, ro;

            dphi = 2.0 * Math.PI / nphi;

            ro = Model.objM[oNr].ro;
            if (ro <= 0.0) ro = 1.0;		// to avoid a negative mass
            double xyy = 0.0, xzz = 0.0, xxz = 0.0;

            for (i = 0; i < n; i++)
            {
                for (j = 0; j < n; j++)
                {
                    for (k = 0; k < nphi; k++)
                    {
                        pt.x = min.x + i * dFx + dFx / 2.0;
                        pt.y = min.y + j * dFy + dFy / 2.0;
                        pt.z = 0.0;
                        pt.inUse = true;

                        success = Model.calc2D.Point_inPolygon_2D_General(pt, polyIdx);
                        if (success == true)
                        {
                            y = pt.y;
                            double phi = k * dphi;

                            pt2.x = pt.x;
                            pt2.y = y * Math.Cos(phi);
                            pt2.z = y * Math.Sin(phi);

                            // The ring element volume is cell area × radius × angle step, which
                            // matches Pappus's rule when summed over a full turn.
                            dV = dFx * dFy * y * dphi;
                            dM = ro * dV;

                            xyy += dM * (pt2.y * pt2.y + pt2.z * pt2.z);
                            xzz += dM * (pt2.x * pt2.x + pt2.z * pt2.z);
                            xxz += dM * (pt2.x * pt2.x + pt2.y * pt2.y);
                        }
                    }
                }
            }

            // The axes are reordered. The moment about the revolution axis x (xyy) goes to tm.z
            // and xxz goes to tm.x, so the result treats z as the axis of revolution.
            tm.x = xxz;
            tm.y = xzz;
            tm.z = xyy;
            return (true);
        }

        //variation of a primitive:
        public bool Twist(ext3D Tpoint, double dz)
        {
            //twists an extrusion object around the tPoint (point on TOP)
            int i;

            // Only plain prisms are accepted. Any other type is refused with a message and left
            // unchanged.
            if (primData.primType != primitiveType.PRISM)
            {
                System.Windows.Forms.MessageBox.Show("error: only objects of type \'prism\' can be twisted so far");
                return false;
            }
            else
            {
                int polygonBottomIdx = primData.crossSectionIdx;
                // The top cross section is taken to be the element directly after the bottom one
                // in Model.objED.
                int polygonTopIdx = primData.crossSectionIdx + 1;
                int pt_BottomIdx = Model.objED[polygonBottomIdx].pDataIdx;
                int pt_TopIdx = Model.objED[polygonTopIdx].pDataIdx;

                int bottomLength = Model.objED[polygonBottomIdx].elemLength;
                int topLength = Model.objED[polygonTopIdx].elemLength;

                // Every point is checked before anything is copied or shifted, so a refused twist
                // leaves the prism as it was.
                for (i = 0; i < bottomLength + topLength; i++)
                {
                    ext3D pt = i < bottomLength ? Model.pData[pt_BottomIdx + i] : Model.pData[pt_TopIdx + i - bottomLength];
                    // The twist formula divides by (y + bPt.y)·Tpoint.x, so both factors must be
                    // nonzero for every point.
                    if (!(Math.Abs(pt.y + bPt.y) > 0 && Math.Abs(Tpoint.x) > 0))
                    {
                        System.Windows.Forms.MessageBox.Show("error: unallowed polygon point in twist process");
                        return false;
                    }
                }

                //transfer the data of the outer contour of the cross section(s)
                Model.objED.Add(new ElemData(++Model.elemDataID));
                Model.lastobjED = Model.objED.Count - 1;
                // TransferData_objED copies the bottom polygon's element data into the newly
                // appended element.
                Model.objED[0].TransferData_objED(polygonBottomIdx, Model.lastobjED);

                int src = Model.objED[polygonBottomIdx].pDataIdx;
                // tar holds the last point index before copying, so the copies start at tar + 1.
                // For example, last_pData = 99 and 5 points give copies at 100 to 104, and the new
                // element's pDataIdx becomes 100.
                int tar = Model.last_pData;
                for (i = 0; i < Model.objED[polygonBottomIdx].elemLength; i++)
                {
                    Model.pData.Add(new ext3D());
                    Model.last_pData = Model.pData.Count - 1;
                    // ext3D is a value type, since its fields are set on unassigned locals, so
                    // each copied point is independent of the original that is shifted below.
                    Model.pData[Model.last_pData] = Model.pData[src + i];
                }
                Model.objED[Model.lastobjED].pDataIdx = tar + 1;

                primData.sectionLength = 3;


                Model.objED.Add(new ElemData(++Model.elemDataID));
                Model.lastobjED = Model.objED.Count - 1;
                Model.objED[0].TransferData_objED(polygonTopIdx, Model.lastobjED);
                src = Model.objED[polygonTopIdx].pDataIdx;
                tar = Model.last_pData;
                for (i = 0; i < Model.objED[polygonTopIdx].elemLength; i++)
                {
                    Model.pData.Add(new ext3D());
                    Model.last_pData = Model.pData.Count - 1;
                    Model.pData[Model.last_pData] = Model.pData[src + i];
                }
                Model.objED[Model.lastobjED].pDataIdx = tar + 1;

                primData.sectionLength = 4;


                //twist the polygons
                ext3D pt2;
                for (i = 0; i < bottomLength; i++)
                {
                    pt2 = Model.pData[pt_BottomIdx + i];
                    // Any point with y + bPt.y = 0, or a twist point with x = 0, stops the twist,
                    // since the formula divides by those values; the check above has refused them
                    // before any point was shifted.
                    if (Math.Abs(pt2.y + bPt.y) > 0 && Math.Abs(Tpoint.x) > 0)
                    {
                        // z' = Tz + dz·x·Ty / ((y + bPt.y)·Tx) + z. For example, T = (2,1,0), dz =
                        // 4, a point (1,1,0) and bPt.y = 1 give z' = 4·1 / (2·2) = 1.
                        pt2.z = Tpoint.z + dz * (pt2.x * Tpoint.y) / ((pt2.y + bPt.y) * Tpoint.x) + Model.pData[pt_BottomIdx + i].z;
                        Model.pData[pt_BottomIdx + i] = pt2;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("error: unallowed polygon point in twist process");
                        return false;
                    }
                }
                for (i = 0; i < topLength; i++)
                {
                    pt2 = Model.pData[pt_TopIdx + i];
                    if (Math.Abs(pt2.y + bPt.y) > 0 && Math.Abs(Tpoint.x) > 0)
                    {
                        // The top polygon gets the same shift as the bottom, using the same twist
                        // point and depth.
                        pt2.z = Tpoint.z + dz * (pt2.x * Tpoint.y) / ((pt2.y + bPt.y) * Tpoint.x) + Model.pData[pt_TopIdx + i].z;
                        Model.pData[pt_TopIdx + i] = pt2;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("error: unallowed polygon point in twist process");
                        return false;
                    }
                }

                // Both type fields are set, so this object and its primData agree on TWIST.
                primType = primitiveType.TWIST;
                primData.primType = primitiveType.TWIST;

                primData.twistPt = Tpoint;
                primData.twistDepth = dz;
                // radius2 stores the base point's y for the twisted object.
                primData.radius2 = bPt.y;

                name = "twist";

                // The tree entry is replaced so that it shows the new name.
                ObjectTool.treeView1_DeleteMicrobe(index());
                ObjectTool.treeView1_AddMicrobe(name);
            }
            return true;
        }

        /// <summary>
        /// mode is the macro parameter code MACRO_RELATIVE (3218, shift by vec) or MACRO_ABSOLUTE
        /// (3002, move the base point to vec), as the callers pass it. Grid points are moved along with the
        /// base point. Any other mode leaves everything unchanged.
        /// </summary>
        public void translate(int mode, ext3D vec)
        {
            ext3D pt;
            int gridDataIdx;
            int i, j;

            switch (mode)
            {
                case (int)macro_code_parameter.MACRO_RELATIVE:
                    // bPt is copied, shifted and written back as a whole value. Only GRID4 objects
                    // also move their stored grid points.
                    pt = this.bPt;
                    pt.x += vec.x;
                    pt.y += vec.y;
                    pt.z += vec.z;
                    this.bPt = pt;
                    switch (primType)
                    {
                        case primitiveType.GRID4:
                            gridDataIdx = this.gridDataIdx;
                            // Rows (ny) form the outer loop and columns (nx) the inner loop,
                            // matching pt[row, column].
                            for (i = 0; i < Model.objGD[gridDataIdx].ny; i++)
                            {
                                for (j = 0; j < Model.objGD[gridDataIdx].nx; j++)
                                {
                                    Model.objGD[gridDataIdx].pt[i, j].x += vec.x;
                                    Model.objGD[gridDataIdx].pt[i, j].y += vec.y;
                                    Model.objGD[gridDataIdx].pt[i, j].z += vec.z;
                                }
                            }
                            break;
                    }
                    break;

                case (int)macro_code_parameter.MACRO_ABSOLUTE:
                    // The offset is taken before bPt is overwritten, because afterwards vec - bPt
                    // would be zero. For example, bPt (1,2,3) and vec (4,4,4) give an offset of
                    // (3,2,1).
                    ext3D off = new ext3D(vec.x - bPt.x, vec.y - bPt.y, vec.z - bPt.z);
                    pt.x = vec.x;
                    pt.y = vec.y;
                    pt.z = vec.z;
                    // inUse is set explicitly because pt is built field by field.
                    pt.inUse = true;
                    this.bPt = pt;

                    switch (primType)
                    {
                        case primitiveType.GRID4:
                            gridDataIdx = this.gridDataIdx;
                            for (i = 0; i < Model.objGD[gridDataIdx].ny; i++)
                            {
                                for (j = 0; j < Model.objGD[gridDataIdx].nx; j++)
                                {
                                    // In absolute mode every grid point moves by the same
                                    // offset as the base point.
                                    Model.objGD[gridDataIdx].pt[i, j].x += off.x;
                                    Model.objGD[gridDataIdx].pt[i, j].y += off.y;
                                    Model.objGD[gridDataIdx].pt[i, j].z += off.z;
                                }
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds one rotation matrix from the x, y and z angles. A GRID4 transforms its points,
        /// its cell normals and its cell matrices directly with that matrix, without reference to
        /// ctr. Any other type multiplies its own matrix RT by the rotation and swings bPt around
        /// ctr.
        /// </summary>
        public void rotate(ext3D ctr, ext3D ang)
        {
            Matrix3D tm;
            ext3D pt2, pt3;
            int i, j, n, m;
            int idx;

            switch (primType)
            {
                case primitiveType.GRID4:
                    tm = new Matrix3D();
                    tm.Reset();
                    tm.RotXYZ(ang.x, ang.y, ang.z);

                    idx = gridDataIdx;
                    n = Model.objGD[idx].nx;
                    m = Model.objGD[idx].ny;

                    for (i = 0; i < m; i++)
                    {
                        for (j = 0; j < n; j++)
                        {
                            Model.objGD[idx].pt[i, j] = tm.TransformCoord(Model.objGD[idx].pt[i, j]);
                        }
                    }

                    // Normals and matrices belong to cells, which number (ny - 1)×(nx - 1), so
                    // these loops run one short of the point loops.
                    for (i = 0; i < m - 1; i++)		// m = ny = number of vertical grid points, length of RT_: ny - 1
                    {
                        for (j = 0; j < n - 1; j++)	// n = nx
                        {
                            Model.objGD[idx].normalVec[i, j].pt1 = tm.TransformCoord(Model.objGD[idx].normalVec[i, j].pt1);
                            Model.objGD[idx].normalVec[i, j].pt2 = tm.TransformCoord(Model.objGD[idx].normalVec[i, j].pt2);

                            //rotate the cell's transformation matrix
                            Model.objGD[idx].RT_grid[i, j] = Model.objGD[idx].RT_grid[i, j] * tm;

                            //inverse transformation matrix
                            Model.objGD[idx].RT_INV_grid[i, j] = Model.objGD[idx].RT_grid[i, j].Clone();
                            // Invert is applied to the clone, so RT_INV_grid stays the inverse of
                            // the rotated RT_grid without changing RT_grid itself.
                            Model.objGD[idx].RT_INV_grid[i, j].Invert();

                        }
                    }
                    return;

                default:
                    tm = new Matrix3D();
                    tm.Reset();
                    tm.RotXYZ(ang.x, ang.y, ang.z);
                    // Post-multiplying accumulates this rotation onto any earlier orientation.
                    // RT_INV is then rebuilt so it remains RT's inverse.
                    RT *= tm;
                    RT_INV = RT.Clone();
                    RT_INV.Invert();

                    // The base point is rotated about ctr by taking its offset from ctr, rotating
                    // that offset and adding ctr back. For example, ctr (1,1,0) and bPt (2,1,0)
                    // rotate the offset (1,0,0).
                    pt2.x = bPt.x - ctr.x;
                    pt2.y = bPt.y - ctr.y;
                    pt2.z = bPt.z - ctr.z;
                    pt2.inUse = true;

                    pt3 = tm.TransformCoord(pt2);

                    bPt.x = ctr.x + pt3.x;
                    bPt.y = ctr.y + pt3.y;
                    bPt.z = ctr.z + pt3.z;
                    break;
            }
        }
    }
}
