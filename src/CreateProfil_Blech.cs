/*
 * Builds a sheet-metal profile of Microbe bodies from the selected group of LINE, ARC and ARC2
 * drawing elements, and extrudes it in nL equal slices along z. Both creation routines follow the
 * same steps. They validate the selection, walk back to the group's first element and measure each
 * element. They then split the total length into about nE intervals. For each slice they add one
 * body per interval, link neighbours along x, and link each body to its twin in the previous slice
 * along z. They differ in how an arc becomes a body: one chord cuboid or one tube segment. All
 * data sits in the shared static Model lists, and the linking relies on each slice's bodies having
 * consecutive indices.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELRARIO.GRV10;

namespace sonar
{
    /// <summary>
    /// A form with no controls of its own; the profile work is done by the methods below, and the
    /// static entry point needs no instance.
    /// </summary>
    public class CreateProfil_Blech : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Releases the designer container only when called with disposing true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "CreateProfil_Blech";
        }
        public CreateProfil_Blech()
        {
            InitializeComponent();
        }
        //--------------------------------------------------------------------------
        public static bool Create_ProfileSheet_FromCurve(double d,double L, int nE,int nL,double ro,double E)
        {
            // Public static entry point; it always runs the tube-segment variant V2 and hands back
            // its result.
            bool ok = Create_ProfileSheet_FromCurve_V2(d,L,nE,nL,ro,E);
            return ok;
        }

        //--------------------------------------------------------------------------
        public bool Create_ProfileSheet_FromCurve_V1(double d,double L, int nE,int nL,double ro,double E)
        // select a curve (group of elements)
        // d ... height of sheet profile [m] along y-axis of new microbes
        // L ... total length of sheet profile [m] along z-axis of new microbes
        // nE .. number of elements in profile
        // nL .. number of profiles along L
        // ro ... density [kg/m3]
        // E .. elastic modulus [N/m²]
        {
        // First variant: each arc becomes a single cuboid along its chord. It returns false with a
        // message when the selection is unusable or when an arc would need more than one body.
        int i,j,mID,mID2,mIDp,mID2p,mGnr;
        int s,sIdx,ePt,nPts,g,stIdx,idxPt;
        double x,y,z,r,ri,ri2,phi0,phi1,len,deltaPhi,dPhi,dx,dy,dz,LE;
        double sum1,rest;
        int countPrecise,restE;
        double[] r_elem;
        int[] nIntervals;
        ext3D pt0,pt1,pt2,pt3,pt4,pt5,pt6,pt7,pU,newAxis,newPosVec;
        DialogResult dlg;
        string msg;
        // Model.selectedElem is read here and read again before each later walk, because the walk
        // overwrites selectedElemID.
        int selectedElemID=Model.selectedElem;
        int elemID,nElem,gr, U,V,W, iTool,idx;
        double elemScale;
        double rTube1,rTube2;
        double partRadius1,partRadius2;
        double LprofIntervall,LelemIntervall;

            // Zero or negative means nothing is selected. This and every later validation failure
            // returns false before any body is created.
            if(selectedElemID <= 0)
            {
                msg="there is no element selectd?\n"
                +"please select an element group prior calling this function";
                dlg = MessageBox.Show(null, msg, "Error", MessageBoxButtons.OK);
                return false;
            }

            // Answering Yes still leads to gr = 0, which the check further down rejects with a
            // message, so a single element ends the call with false.
            if(Model.objED[selectedElemID].elemGroup <= 0)
            {
                msg="the element selected is not a member of a group.\n"
                +"do you want to create a profile of this single element alone?";
                dlg = MessageBox.Show(null, msg, "Information", MessageBoxButtons.YesNo);
                if(dlg == DialogResult.No)
                {
                    return false;
                }
            }

            if(Model.objED[selectedElemID].elemGroup > 0)
            {
                // take first element of group to start with
                for(;Model.objED[selectedElemID].prevElemIdx > 0;)
                {
                    // Follows prevElemIdx back until it is zero or negative, so the walk starts at
                    // the head of the chain whichever member was picked.
                    selectedElemID = Model.objED[selectedElemID].prevElemIdx;
                }
                // nElem = number of elements in group
                gr = Model.objED[selectedElemID].elemGroup;
                // nElem sizes the arrays below and sets how many nextElemIdx steps each later loop
                // takes.
                nElem=Model.objED[selectedElemID].countElemInGroup(gr);
            }
            else
            {
                gr = 0;
                nElem = 1;
            }

            if(gr > 0)
            {
                // only "LINE" and "ARC" allowed for sheet metal profiles
                for(ePt = 1;ePt <= Model.lastobjED;ePt++)
                {
                    // Scans every element record from index 1 to lastobjED, not only the linked
                    // chain, so any group member of another type rejects the whole profile.
                    if(Model.objED[ePt].elemGroup == gr)
                    {
                        switch(Model.objED[ePt].elemType)
                        {
                            case elementType.LINE:
                                break;
                            case elementType.ARC:
                                break;
                            case elementType.ARC2:
                                break;
                            default:
                                msg="to create a 'sheet metal profile' only LINE's and ARC's are allowed in the group of elements";
                                dlg = MessageBox.Show(null, msg, "Information", MessageBoxButtons.OK);
                                return false;
                        }
                    }
                }
            }
            if(gr <= 0)
            {
                MessageBox.Show("error: profiles created from single elements (LINE, ARC, CIRCLE, POLYGON, POLYLINE) are not yet implemented.");
                return false;
            }
            // nElem > 0
            r_elem=new double[nElem];
            // Both arrays are indexed by position in the chain (0 to nElem - 1), not by element
            // ID.
            nIntervals = new int[nElem];

            // use first element of the group
            selectedElemID = Model.selectedElem;
            // Restarts from the current selection because selectedElemID was already moved; the
            // walk ends at the same head element.
            for(;Model.objED[selectedElemID].prevElemIdx > 0;)
            {
                selectedElemID = Model.objED[selectedElemID].prevElemIdx;
            }
            // first run over elementGroup (i) to calculate geometric length of profile
            // -> LprofIntervall
            LprofIntervall=0;
            elemID = selectedElemID;
            // Stores each element's length in r_elem by chain position and sums the lengths into
            // LprofIntervall.
            for(i = 0;i < nElem;elemID = Model.objED[elemID].nextElemIdx, i++)
            {
                stIdx = Model.objED[elemID].pDataIdx;
                switch(Model.objED[elemID].elemType)
                {
                    case elementType.LINE:
                        pt0 = Model.pData[stIdx];
                        pt1 = Model.pData[stIdx + 1];
                        // A line's length is the distance between its two stored points.
                        r_elem[i] = Model.calc3D.VectorLength(pt0,pt1);
                        LprofIntervall += r_elem[i];
                        break;
                    case elementType.ARC:
                    case elementType.ARC2:
                        pt0 = Model.pData[stIdx];
                        pt1 = Model.pData[stIdx + 1];
                        pt2 = Model.pData[stIdx + 2];
                        // pt0 acts as the arc centre, and pt1 and pt2 as start and end: both
                        // angles are measured from pt0, and the radius is the distance from pt0 to
                        // pt1.
                        phi0 = Math.Atan2(pt1.y - pt0.y,pt1.x - pt0.x);
                        phi1 = Math.Atan2(pt2.y - pt0.y,pt2.x - pt0.x);
                        // phi1 > phi0
                        if(phi1 <= phi0)
                        {
                            // Wrapping keeps the sweep positive and counterclockwise from start to
                            // end. For example, phi0 = 2.356 and phi1 = -2.356 give a sweep of
                            // 3.927 - 2.356 = 1.571 rad, and equal angles give a full 2π.
                            phi1 += 2.0 * Math.PI;
                        }
                        len = Model.calc3D.VectorLength(pt0,pt1);
                        // Arc length is radius times sweep; a radius of 0.1 with a sweep of π/2
                        // gives about 0.157.
                        r_elem[i] = len * (phi1 - phi0);
                        LprofIntervall += r_elem[i];
                        break;
                }
            }

            // now we know length of ALL intervalls (LprofIntervall) of the profile to divide

            // calculate the nIntervals
            dPhi = LprofIntervall / nE;
            // dPhi holds a target interval length here, not an angle: the total length shared over
            // nE intervals.
            for(i = 0;i < nElem;i++)
            {
                nIntervals[i] = 0;
            }
            sum1 = 0;
            countPrecise = 0;
            // Elements no longer than the target get exactly one interval and leave the pool, so
            // short pieces are neither merged nor dropped.
            for(i = 0;i < nElem;i++)
            {
                if(r_elem[i] <= dPhi)
                {
                    sum1 += r_elem[i];
                    nIntervals[i] = 1;
                    countPrecise++;
                }
            }
            // The remaining length is shared over the remaining count to give a new target for the
            // longer elements.
            rest = LprofIntervall - sum1;
            restE = nE - countPrecise;
            dPhi = rest / restE;
            for(i = 0;i < nElem;i++)
            {
                if(nIntervals[i] == 0)
                {
                    // Each count is rounded to the nearest whole number and is at least 1.
                    // Example: lengths 0.02, 0.1 and 0.08 with nE = 10 give a target of 0.02. The
                    // first element takes 1, then 0.18 over 9 keeps 0.02, so the others get 5 and
                    // 4, ten in all. After rounding, the sum can differ from nE.
                    nIntervals[i] = (int)Math.Round(r_elem[i] / dPhi);
                    if(nIntervals[i] < 1)
                    {
                        nIntervals[i] = 1;
                    }
                }
            }

            // count of elements in profile calculated, start to create!
            for(j = 0;j < nL;j++)
            {
                // Each slice walks the chain again from its head, so every slice creates the same
                // number of bodies in the same order.
                elemID = Model.selectedElem;
                for(;Model.objED[elemID].prevElemIdx > 0;)
                {
                    elemID = Model.objED[elemID].prevElemIdx;
                }
                // mIDp marks where this slice's bodies start; together with mID2 it bounds the
                // index range used by the link loops.
                mIDp = Model.lastMicrobe+1; // first new obj of profile
                // loop over elements to create new objekt for each partial element
                for(i = 0;i < nElem;i++)
                {
                    stIdx = Model.objED[elemID].pDataIdx;
                    switch(Model.objED[elemID].elemType)
                    {
                        case elementType.LINE:
                            {
                                // Each LINE is cut into nIntervals[i] equal pieces along its
                                // length.
                                LelemIntervall = r_elem[i] / nIntervals[i];
                                dx = d;
                                // dx is the sheet thickness d and dy the slice depth; for example,
                                // L = 1 and nL = 4 give slices 0.25 deep.
                                dy = L/nL;
                                for(sIdx = 0;sIdx < nIntervals[i];sIdx++)
                                {
                                    // The new body is appended and lastMicrobe set to its index in
                                    // objM, while microbeID keeps a separate running ID.
                                    Model.objM.Add(new Microbe(++Model.microbeID));
                                    mID = Model.lastMicrobe = Model.objM.Count - 1;
                                    Model.objM[mID].setupNew();
                                    // The box is centred on the origin, with sizes LelemIntervall,
                                    // d and dy along x, y and z.
                                    Model.objM[mID].setupCuboidGeometry_z(-LelemIntervall/2.0f,-dx/2.0f,-dy/2.0f,LelemIntervall/2.0f,dx/2.0f,dy/2.0f);
                                    Model.objM[mID].ro = ro;
                                    // Volume and mass of the box; for example, 0.02 × 0.001 × 0.25
                                    // = 5e-6 m³, which with ro = 7850 gives 0.03925 kg.
                                    Model.objM[mID].V=LelemIntervall*dx*dy;
                                    Model.objM[mID].M=ro*LelemIntervall*dx*dy;
                                    // The shift puts piece sIdx between sIdx·LelemIntervall and
                                    // (sIdx+1)·LelemIntervall in x and between 0 and dy in z. The
                                    // rotation that follows, about the origin, therefore swings
                                    // the piece around the line's start.
                                    newPosVec.x=(sIdx+0.5)*LelemIntervall;
                                    newPosVec.y=0;
                                    newPosVec.z=0.5*dy;
                                    newPosVec.inUse=true;
                                    Model.objM[mID].translate(3218, newPosVec);
                                    pt0 = Model.pData[stIdx];
                                    pt1 = Model.pData[stIdx+1];
                                    newAxis.x=0;
                                    newAxis.y=0;
                                    // The angle passed as the z component is the direction angle
                                    // from pt0 to pt1 with its sign reversed; every rotation in
                                    // this file uses this reversed sign.
                                    newAxis.z=-Math.Atan2(pt1.y-pt0.y,pt1.x-pt0.x);
                                    newAxis.inUse=true;
                                    pU.x=0;
                                    pU.y=0;
                                    pU.z=0;
                                    pU.inUse=true;
                                    // Order matters: rotate turns about pU at the origin, so it
                                    // must come after the local shift and before the move to the
                                    // line's start point.
                                    Model.objM[mID].rotate(pU,newAxis);
                                    // Moves the rotated piece so that the origin lands on the
                                    // line's first point, pt0.
                                    newPosVec = Model.pData[stIdx];
                                    Model.objM[mID].translate(3218, newPosVec);
                                    newPosVec.x=0;
                                    newPosVec.y=0;
                                    // Stacks slice j between z = j·dy and (j+1)·dy.
                                    newPosVec.z=j*dy;
                                    Model.objM[mID].translate(3218, newPosVec);
                                }
                            }
                            break;

                        case elementType.ARC:
                        case elementType.ARC2:
                            {
                                LelemIntervall = r_elem[i] / nIntervals[i];
                                dx = d;
                                dy = L/nL;
                                // Only arcs that were given a single interval are built. A longer
                                // arc, for example 0.157 long against a target of 0.02, gets
                                // round(7.85) = 8 and ends the call in the else branch.
                                if(nIntervals[i] == 1)
                                {
                                    // for each element use 1 (one) microbe cuboid
                                    pt0 = Model.pData[stIdx]; // A
                                    pt1 = Model.pData[stIdx+1]; // B
                                    pt2 = Model.pData[stIdx+2]; // C
                                    // The cuboid spans the chord from B to C rather than the arc
                                    // length measured above, so its volume and mass follow the
                                    // chord.
                                    LelemIntervall = Model.calc3D.VectorLength(pt1,pt2);
                                    Model.objM.Add(new Microbe(++Model.microbeID));
                                    mID = Model.lastMicrobe = Model.objM.Count - 1;
                                    Model.objM[mID].setupNew();
                                    Model.objM[mID].primType = primitiveType.CUBOID;
                                    Model.objM[mID].primData.size.x = LelemIntervall;
                                    Model.objM[mID].primData.size.y = dx;
                                    Model.objM[mID].primData.size.z = dy;
                                    // objSize is half the box's space diagonal.
                                    Model.objM[mID].objSize = Math.Sqrt((LelemIntervall*LelemIntervall + dx*dx + dy*dy) / 4.0);
                                    Model.objM[mID].ro = ro;
                                    Model.objM[mID].V=LelemIntervall*dx*dy;
                                    Model.objM[mID].M=ro*LelemIntervall*dx*dy;
                                    Model.objM[mID].setMomentOfInertia();
                                    CreatePrimitive_NullPos.setNormVectors_External(mID);
                                    // Same local shift, rotation about the origin and move as for
                                    // lines, but the angle is that of the chord B→C and the anchor
                                    // is B.
                                    newPosVec.x=0.5*LelemIntervall;
                                    newPosVec.y=0;
                                    newPosVec.z=0.5*dy;
                                    newPosVec.inUse=true;
                                    Model.objM[mID].translate(3218, newPosVec);
                                    newAxis.x=0;
                                    newAxis.y=0;
                                    newAxis.z=-Math.Atan2(pt2.y-pt1.y,pt2.x-pt1.x);
                                    newAxis.inUse=true;
                                    pU.x=0;
                                    pU.y=0;
                                    pU.z=0;
                                    pU.inUse=true;
                                    Model.objM[mID].rotate(pU,newAxis);
                                    newPosVec = Model.pData[stIdx+1];
                                    Model.objM[mID].translate(3218, newPosVec);
                                    newPosVec.x=0;
                                    newPosVec.y=0;
                                    newPosVec.z=j*dy;
                                    Model.objM[mID].translate(3218, newPosVec);
                                }
                                else
                                {
                                    // Returns in the middle of the build: bodies already added in
                                    // this call stay in objM, and the current slice gets no links.
                                    MessageBox.Show("error: ARC's with more than one element are not yet implemented");
                                    return false;
                                }
                            }
                            break;
                    }
                    // Advances to the next element in the chain; in this variant the loop header
                    // does not do it.
                    elemID = Model.objED[elemID].nextElemIdx;
                }
                // mID2 is this slice's last body, so a slice holds mID2 - mIDp + 1 bodies.
                mID2 = Model.lastMicrobe; // last new obj of profile
                // The loop after this joins body i to body i+1 along x with modulus E, also across
                // element boundaries, so a slice of n bodies gets n - 1 such links.
                mGnr = Model.lastLink+1; // first new link of profile

            // secure
            // loop over elemGroup's objects
                for(i = mIDp;i < mID2;i++)
                {
                    // 4 5 L
                    //   3
                    // 0 1 2
                    Model.objK[0].CreateLinkNormal_OBJ_OBJ(i,i+1,coordDirection.dir_X,E);
                }
                for(i = mIDp;i <= mID2;i++)
                {
                    // 4 5 L
                    //   3
                    // 0 1 2
                    // create old interaction rules for attachement normal to first intervall
                    // prevents creating wrong links 'normalDist0'
                    if(j > 0)
                    {
                        // Ties body i along z to the body at the same position one slice back,
                        // mID2 - mIDp + 1 indices lower; with 10 bodies per slice, 111 links to
                        // 101. Slice 0 gets none, and the pairing holds because every slice is
                        // built in the same order.
                        Model.objK[0].CreateLinkNormal_OBJ_OBJ(i,
                                                               i-(mID2-mIDp+1),
                                                               coordDirection.dir_Z,
                                                               E);
                    }
                }

                mID2p = Model.lastLink;
                for(i = mIDp;i <= mID2;i++)
                {
                    Model.objM[i].iActMode=interactionMode.PASSIVE;
                    Model.objM[i].iActMethod = 6; // interactionMethod.secureDistanceFull;
                }
            } // end for(j=0; j<n; j++)
            // Views and the object tree are refreshed once, after all slices exist.
            Model.UpdateAllViews();
            ObjectTool.RebuildObjectTool();
            return true;
        }
        //--------------------------------------------------------------------------
        public static bool Create_ProfileSheet_FromCurve_V2(double d,double L, int nE,int nL,double ro,double E)
        {
        // Second variant, used by the static entry point: each arc becomes one tube segment, and
        // all new bodies share one object group number, colour index and modulus.
        int i,j,k,par,mID,mID2,mIDp,mID2p,mGnr;
        int s,sIdx,ePt,stIdx;
        double pt,x,y,z,r,ri,ri2,phi0,phi1,len,deltaPhi,dx,dy,dz,LE;
        phi0 = phi1 = 0;
        double sum1,rest;
        int countPrecise,restE;
        double[] r_elem;
        int[] nIntervals;
        ext3D pt0,pt1,pt2,pt3,pt4,pt5,pt6,pt7,pU,newAxis,newPosVec;
        DialogResult dlg;
        string msg;
        int selectedElemID=Model.selectedElem;
        int elemID,nElem,U,V,W, iTool,idx;
        double elemScale;
        double rTube1,rTube2;
        double partRadius1,partRadius2;
        double LprofIntervall,LelemIntervall;
        int lastMg,lastM;
        int firstMg,firstM;
        // set obj. GroupNr and get current last obj. GroupNr for the profile
        Model.lastMicrobeGroupNr++;
        k = Model.lastMicrobeGroupNr; //mGroupNr;
        Model.lastMicrobeGroupNr++;
        par = Model.lastMicrobeGroupNr;

            // Validation, chain walk, length pass and interval split follow the first variant step
            // for step, with dx as the target interval length.
            if(selectedElemID <= 0)
            {
                msg="there is no element selectd?\n"
                +"please select an element group prior calling this function";
                dlg = MessageBox.Show(null, msg, "Error", MessageBoxButtons.OK);
                return false;
            }

            if(Model.objED[selectedElemID].elemGroup <= 0)
            {
                msg="the element selected is not a member of a group.\n"
                +"do you want to create a profile of this single element alone?";
                dlg = MessageBox.Show(null, msg, "Information", MessageBoxButtons.YesNo);
                if(dlg == DialogResult.No)
                {
                    return false;
                }
            }

            if(Model.objED[selectedElemID].elemGroup > 0)
            {
                // take first element of group to start with
                for(;Model.objED[selectedElemID].prevElemIdx > 0;)
                {
                    selectedElemID = Model.objED[selectedElemID].prevElemIdx;
                }
                // nElem = number of elements in group
                k = Model.objED[selectedElemID].elemGroup; //gr
                nElem=Model.objED[selectedElemID].countElemInGroup(k);
            }
            else
            {
                k = 0; // gr
                nElem = 1;
            }

            if(k > 0) //gr
            {
                // only "LINE" and "ARC" allowed for sheet metal profiles
                for(ePt = 1;ePt <= Model.lastobjED;ePt++)
                {
                    if(Model.objED[ePt].elemGroup == k) //gr
                    {
                        switch(Model.objED[ePt].elemType)
                        {
                            case elementType.LINE:
                                break;
                            case elementType.ARC:
                                break;
                            case elementType.ARC2:
                                break;
                            default:
                                msg="to create a 'sheet metal profile' only LINE's and ARC's are allowed in the group of elements";
                                dlg = MessageBox.Show(null, msg, "Information", MessageBoxButtons.OK);
                                return false;
                        }
                    }
                }
            }
            if(k <= 0) // gr
            {
                MessageBox.Show("error: profiles created from single elements (LINE, ARC, CIRCLE, POLYGON, POLYLINE) are not yet implemented.");
                return false;
            }
            // nElem > 0
            r_elem=new double[nElem];
            nIntervals = new int[nElem];

            // use first element of the group
            selectedElemID = Model.selectedElem;
            for(;Model.objED[selectedElemID].prevElemIdx > 0;)
            {
                selectedElemID = Model.objED[selectedElemID].prevElemIdx;
            }
            // first run over elementGroup (i) to calculate geometric length of profile
            // -> LprofIntervall
            LprofIntervall=0;
            elemID = selectedElemID;
            for(i = 0;i < nElem;elemID = Model.objED[elemID].nextElemIdx, i++)
            {
                stIdx = Model.objED[elemID].pDataIdx;
                switch(Model.objED[elemID].elemType)
                {
                    case elementType.LINE:
                        pt0 = Model.pData[stIdx];
                        pt1 = Model.pData[stIdx + 1];
                        r_elem[i] = Model.calc3D.VectorLength(pt0,pt1);
                        LprofIntervall += r_elem[i];
                        break;
                    case elementType.ARC:
                    case elementType.ARC2:
                        pt0 = Model.pData[stIdx];
                        pt1 = Model.pData[stIdx + 1];
                        pt2 = Model.pData[stIdx + 2];
                        phi0 = Math.Atan2(pt1.y - pt0.y,pt1.x - pt0.x);
                        phi1 = Math.Atan2(pt2.y - pt0.y,pt2.x - pt0.x);
                        // phi1 > phi0
                        if(phi1 <= phi0)
                        {
                            phi1 += 2.0 * Math.PI;
                        }
                        len = Model.calc3D.VectorLength(pt0,pt1);
                        r_elem[i] = len * (phi1 - phi0);
                        LprofIntervall += r_elem[i];
                        break;
                }
            }

            // now we know length of ALL intervalls (LprofIntervall) of the profile to divide

            // calculate the nIntervals
            dx = LprofIntervall / nE;
            for(i = 0;i < nElem;i++)
            {
                nIntervals[i] = 0;
            }
            sum1 = 0;
            countPrecise = 0;
            for(i = 0;i < nElem;i++)
            {
                if(r_elem[i] <= dx)
                {
                    sum1 += r_elem[i];
                    nIntervals[i] = 1;
                    countPrecise++;
                }
            }
            rest = LprofIntervall - sum1;
            restE = nE - countPrecise;
            // Example: lengths 0.05 and 0.3 with nE = 8 give a target of 0.04375. Neither element
            // is short enough, so the counts become round(1.14) = 1 and round(6.86) = 7.
            dx = rest / restE;
            for(i = 0;i < nElem;i++)
            {
                if(nIntervals[i] == 0)
                {
                    nIntervals[i] = (int)Math.Round(r_elem[i] / dx);
                    if(nIntervals[i] < 1)
                    {
                        nIntervals[i] = 1;
                    }
                }
            }

            // count of elements in profile calculated, start to create!
            for(j = 0;j < nL;j++)
            {
                elemID = Model.selectedElem;
                for(;Model.objED[elemID].prevElemIdx > 0;)
                {
                    elemID = Model.objED[elemID].prevElemIdx;
                }
                mIDp = Model.lastMicrobe+1; // first new obj of profile
                // loop over elements to create new objekt for each partial element
                for(i = 0;i < nElem;elemID = Model.objED[elemID].nextElemIdx, i++)
                {
                    stIdx = Model.objED[elemID].pDataIdx;
                    switch(Model.objED[elemID].elemType)
                    {
                        case elementType.LINE:
                                // y is the thickness d and z the slice depth L/nL; the LINE build
                                // matches the first variant.
                                LelemIntervall = r_elem[i] / nIntervals[i];
                                y = d;
                                z = L/nL;
                                for(sIdx = 0;sIdx < nIntervals[i];sIdx++)
                                {
                                    Model.objM.Add(new Microbe(++Model.microbeID));
                                    mID = Model.lastMicrobe = Model.objM.Count - 1;
                                    Model.objM[mID].setupNew();
                                    Model.objM[mID].setupCuboidGeometry_z(-LelemIntervall/2.0f,-y/2.0f,-z/2.0f,LelemIntervall/2.0f,y/2.0f,z/2.0f);
                                    Model.objM[mID].ro = ro;
                                    Model.objM[mID].V=LelemIntervall*y*z;
                                    Model.objM[mID].M=ro*LelemIntervall*y*z;
                                    newPosVec.x=(sIdx+0.5)*LelemIntervall;
                                    newPosVec.y=0;
                                    newPosVec.z=0.5*z;
                                    newPosVec.inUse=true;
                                    Model.objM[mID].translate(3218, newPosVec);
                                    pt0 = Model.pData[stIdx];
                                    pt1 = Model.pData[stIdx+1];
                                    newAxis.x=0;
                                    newAxis.y=0;
                                    newAxis.z=-Math.Atan2(pt1.y-pt0.y,pt1.x-pt0.x);
                                    newAxis.inUse=true;
                                    pU.x=0;
                                    pU.y=0;
                                    pU.z=0;
                                    pU.inUse=true;
                                    Model.objM[mID].rotate(pU,newAxis);
                                    newPosVec = Model.pData[stIdx];
                                    Model.objM[mID].translate(3218, newPosVec);
                                    newPosVec.x=0;
                                    newPosVec.y=0;
                                    newPosVec.z=j*z;
                                    Model.objM[mID].translate(3218, newPosVec);
                                }
                            break;

                        case elementType.ARC:
                        case elementType.ARC2:
                            // get phi0 and phi1
                            pt0 = Model.pData[stIdx];
                            pt1 = Model.pData[stIdx+1];
                            pt2 = Model.pData[stIdx+2];
                            // Angles are recomputed for each arc because phi0 and phi1 still hold
                            // the last arc's values from the length pass.
                            phi0 = Math.Atan2(pt1.y-pt0.y,pt1.x-pt0.x);
                            phi1 = Math.Atan2(pt2.y-pt0.y,pt2.x-pt0.x);
                            if(phi1 <= phi0)
                            {
                                phi1 += 2.0*Math.PI;
                            }
                            // radius @ center of tube profile
                            ri = Model.calc3D.VectorLength(pt0,pt1);

                            LelemIntervall = r_elem[i] / nIntervals[i];
                            y = d;
                            z = L/nL;

                            // create normal tube profile
                            if(nIntervals[i] == 1)
                            {
                                    // for the partial arc use 1 (one) microbe tube segment
                                    Model.objM.Add(new Microbe(++Model.microbeID));
                                    mID = Model.lastMicrobe = Model.objM.Count - 1;
                                    Model.objM[mID].setupNew();
                                    Model.objM[mID].primType = primitiveType.TUBE_SEGMENT;
                                    // Outer and inner radii lie half the thickness on either side
                                    // of the mid radius; ri = 0.1 and d = 0.002 give 0.101 and
                                    // 0.099.
                                    Model.objM[mID].primData.radius = ri+d/2.0;
                                    Model.objM[mID].primData.radius2 = ri-d/2.0;
                                    Model.objM[mID].primData.sweepAngle = phi1 - phi0;
                                    Model.objM[mID].primData.basisPt.x = 0.0;
                                    Model.objM[mID].primData.basisPt.y = 0.0;
                                    // The tube spans z from -z/2 to z/2, centred on the origin
                                    // unlike the cuboids, which is why the slice shift below uses
                                    // j + 0.5.
                                    Model.objM[mID].primData.basisPt.z = -z/2.0;
                                    Model.objM[mID].primData.topPt.x = 0.0;
                                    Model.objM[mID].primData.topPt.y = 0.0;
                                    Model.objM[mID].primData.topPt.z = z/2.0;
                                    // objSize is the distance from the centre to a point on the
                                    // mid radius at either end face.
                                    Model.objM[mID].objSize = Math.Sqrt(ri*ri + z*z/4.0);
                                    Model.objM[mID].ro = ro;
                                    // Mid radius × sweep × thickness × depth equals the
                                    // annular-sector volume exactly, since sweep/2·((ri+d/2)² -
                                    // (ri-d/2)²) = sweep·ri·d.
                                    Model.objM[mID].V=ri*(phi1 - phi0)*d*z;
                                    Model.objM[mID].M=ro*ri*(phi1 - phi0)*d*z;

                                    // The centre of mass is found, translateToOrigin is called,
                                    // and the centre is recomputed before the inertia is set.
                                    Model.objM[Model.lastMicrobe].setCenterOfMass();
                                    Model.objM[Model.lastMicrobe].translateToOrigin();
                                    Model.objM[Model.lastMicrobe].setCenterOfMass();
                                    // update momentOfInertia
                                    Model.objM[Model.lastMicrobe].setMomentOfInertia();

                                    //  TUBE_SEGMENT BPT.Y ADJUSTMENT  (end point of pipe is lower than center of pipe)
                                    //  After rotating arc, translate needed for negative Y point of cPt (now, tube bPt.
                                    //  will be set to cPt y by operation from inside the function
                                    Model.objM[mID].bPt.y -= Model.objM[mID].cPt.y;

                                    newAxis.x=0;
                                    newAxis.y=0;
                                    // The angle comes from the arc's mid angle: -(phi0 + phi1 -
                                    // π)/2. An arc from 0 to π/2 gives -(π/2 - π)/2 = π/4.
                                    newAxis.z=- 0.5*(phi0+phi1 - Math.PI); //Center angle
                                    newAxis.inUse=true;
                                    pU.x=0;
                                    pU.y=0;
                                    pU.z=0;
                                    pU.inUse=true;
                                    Model.objM[mID].rotate(pU,newAxis);
                                    // Moves the tube to pt0, the arc centre, then to the middle of
                                    // slice j; j = 2 and z = 0.25 put its centre at z = 0.625.
                                    newPosVec = Model.pData[stIdx];
                                    Model.objM[mID].translate(3218, newPosVec);
                                    newPosVec.x=0;
                                    newPosVec.y=0;
                                    newPosVec.z=(j+0.5)*z;
                                    Model.objM[mID].translate(3218, newPosVec);
                            }
                            else
                            {
                                // As in the first variant, bodies already added stay in objM and
                                // the current slice gets no links.
                                MessageBox.Show("error: ARC's with more than one element are not yet implemented");
                                return false;
                            }
                            break;
                    }
                }
                // The x links and z links below follow the first variant exactly.
                mID2 = Model.lastMicrobe; // last new obj of profile
                mGnr = Model.lastLink+1; // first new link of profile

            // secure
            // loop over elemGroup's objects
                for(i = mIDp;i < mID2;i++)
                {
                    // 4 5 L
                    //   3
                    // 0 1 2
                    Model.objK[0].CreateLinkNormal_OBJ_OBJ(i,i+1,coordDirection.dir_X,E);
                }
                for(i = mIDp;i <= mID2;i++)
                {
                    // 4 5 L
                    //   3
                    // 0 1 2
                    // create old interaction rules for attachement normal to first intervall
                    // prevents creating wrong links 'normalDist0'
                    if(j > 0)
                    {
                        Model.objK[0].CreateLinkNormal_OBJ_OBJ(i,
                                                               i-(mID2-mIDp+1),
                                                               coordDirection.dir_Z,
                                                               E);
                    }
                }

                mID2p = Model.lastLink;
                for(i = mIDp;i <= mID2;i++)
                {
                    Model.objM[i].iActMode=interactionMode.PASSIVE;
                    Model.objM[i].iActMethod = 6; // interactionMethod.secureDistanceFull;
                    // All bodies of every slice share the single group number par reserved at the
                    // start.
                    Model.objM[i].objGroupNr = par;
                    Model.objM[i].colorIndex = 21;
                    // Emodul stores on each body the same E that its links were given.
                    Model.objM[i].Emodul = E;
                }
            } // end for(j=0; j<n; j++)
            Model.UpdateAllViews();
            ObjectTool.RebuildObjectTool();
            return true;
        }
    }
}
