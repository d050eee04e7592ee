/*
 * Two reset routines put a Microbe back to a fixed default state by writing, in place, each field
 * of its primitive record primData and of the object itself. setupNewExtrudeObject prepares the
 * object for one of three prism kinds. It gives the record unit size and opposed z normals, marks
 * the record in use and stores the requested kind. It then chooses a default name by kind, and for
 * any other kind it shows a message box and returns false. setupNewObject applies the same resets
 * for a blank object with no primitive, zero size and an unused record, also clears cPt, and
 * always returns true. Apart from needing the kPt and ctrlPt arrays to exist, neither method
 * depends on the object's earlier field values.
 */
using System.Windows.Forms;

namespace sonar {
    public partial class Microbe {

        // most generel function to setup new extrude object
        // returns false if error occurred
        public bool setupNewExtrudeObject(primitiveType thePrimType) {

                // setup primitive data
                primData.primType = primitiveType.NO_PRIMITIVE;
                // The record's primType was just set to NO_PRIMITIVE, while the object's own
                // primType receives the requested kind further down, so the two fields differ
                // after a successful call.
                primData.bPt.x = 0.0;
                primData.bPt.y = 0.0;
                primData.bPt.z = 0.0;
                // Each point carries an inUse flag beside its coordinates. The base, top and basis
                // points are zeroed and flagged unused, so none of them counts as set yet.
                primData.bPt.inUse = false;
                primData.topPt.x = 0.0;
                primData.topPt.y = 0.0;
                primData.topPt.z = 0.0;
                primData.topPt.inUse = false;
                primData.basisPt.x = 0.0;
                primData.basisPt.y = 0.0;
                primData.basisPt.z = 0.0;
                primData.basisPt.inUse = false;
                // twistPt is zeroed on its three axes, and twistDepth goes to 0.0 with it.
                primData.twistPt.x = 0.0;
                primData.twistPt.y = 0.0;
                primData.twistPt.z = 0.0;
                primData.twistDepth = 0.0;
                // The surface block holds six faces, s1 to s6, with four corner points each, 24
                // points in all. Each one is zeroed and flagged unused, so the faces carry no
                // geometry until other code writes them.
                primData.surface.s1.pt1.x = 0.0;
                primData.surface.s1.pt1.y = 0.0;
                primData.surface.s1.pt1.z = 0.0;
                primData.surface.s1.pt1.inUse = false;
                primData.surface.s1.pt2.x = 0.0;
                primData.surface.s1.pt2.y = 0.0;
                primData.surface.s1.pt2.z = 0.0;
                primData.surface.s1.pt2.inUse = false;
                primData.surface.s1.pt3.x = 0.0;
                primData.surface.s1.pt3.y = 0.0;
                primData.surface.s1.pt3.z = 0.0;
                primData.surface.s1.pt3.inUse = false;
                primData.surface.s1.pt4.x = 0.0;
                primData.surface.s1.pt4.y = 0.0;
                primData.surface.s1.pt4.z = 0.0;
                primData.surface.s1.pt4.inUse = false;
                primData.surface.s2.pt1.x = 0.0;
                primData.surface.s2.pt1.y = 0.0;
                primData.surface.s2.pt1.z = 0.0;
                primData.surface.s2.pt1.inUse = false;
                primData.surface.s2.pt2.x = 0.0;
                primData.surface.s2.pt2.y = 0.0;
                primData.surface.s2.pt2.z = 0.0;
                primData.surface.s2.pt2.inUse = false;
                primData.surface.s2.pt3.x = 0.0;
                primData.surface.s2.pt3.y = 0.0;
                primData.surface.s2.pt3.z = 0.0;
                primData.surface.s2.pt3.inUse = false;
                primData.surface.s2.pt4.x = 0.0;
                primData.surface.s2.pt4.y = 0.0;
                primData.surface.s2.pt4.z = 0.0;
                primData.surface.s2.pt4.inUse = false;
                primData.surface.s3.pt1.x = 0.0;
                primData.surface.s3.pt1.y = 0.0;
                primData.surface.s3.pt1.z = 0.0;
                primData.surface.s3.pt1.inUse = false;
                primData.surface.s3.pt2.x = 0.0;
                primData.surface.s3.pt2.y = 0.0;
                primData.surface.s3.pt2.z = 0.0;
                primData.surface.s3.pt2.inUse = false;
                primData.surface.s3.pt3.x = 0.0;
                primData.surface.s3.pt3.y = 0.0;
                primData.surface.s3.pt3.z = 0.0;
                primData.surface.s3.pt3.inUse = false;
                primData.surface.s3.pt4.x = 0.0;
                primData.surface.s3.pt4.y = 0.0;
                primData.surface.s3.pt4.z = 0.0;
                primData.surface.s3.pt4.inUse = false;
                primData.surface.s4.pt1.x = 0.0;
                primData.surface.s4.pt1.y = 0.0;
                primData.surface.s4.pt1.z = 0.0;
                primData.surface.s4.pt1.inUse = false;
                primData.surface.s4.pt2.x = 0.0;
                primData.surface.s4.pt2.y = 0.0;
                primData.surface.s4.pt2.z = 0.0;
                primData.surface.s4.pt2.inUse = false;
                primData.surface.s4.pt3.x = 0.0;
                primData.surface.s4.pt3.y = 0.0;
                primData.surface.s4.pt3.z = 0.0;
                primData.surface.s4.pt3.inUse = false;
                primData.surface.s4.pt4.x = 0.0;
                primData.surface.s4.pt4.y = 0.0;
                primData.surface.s4.pt4.z = 0.0;
                primData.surface.s4.pt4.inUse = false;
                primData.surface.s5.pt1.x = 0.0;
                primData.surface.s5.pt1.y = 0.0;
                primData.surface.s5.pt1.z = 0.0;
                primData.surface.s5.pt1.inUse = false;
                primData.surface.s5.pt2.x = 0.0;
                primData.surface.s5.pt2.y = 0.0;
                primData.surface.s5.pt2.z = 0.0;
                primData.surface.s5.pt2.inUse = false;
                primData.surface.s5.pt3.x = 0.0;
                primData.surface.s5.pt3.y = 0.0;
                primData.surface.s5.pt3.z = 0.0;
                primData.surface.s5.pt3.inUse = false;
                primData.surface.s5.pt4.x = 0.0;
                primData.surface.s5.pt4.y = 0.0;
                primData.surface.s5.pt4.z = 0.0;
                primData.surface.s5.pt4.inUse = false;
                primData.surface.s6.pt1.x = 0.0;
                primData.surface.s6.pt1.y = 0.0;
                primData.surface.s6.pt1.z = 0.0;
                primData.surface.s6.pt1.inUse = false;
                primData.surface.s6.pt2.x = 0.0;
                primData.surface.s6.pt2.y = 0.0;
                primData.surface.s6.pt2.z = 0.0;
                primData.surface.s6.pt2.inUse = false;
                primData.surface.s6.pt3.x = 0.0;
                primData.surface.s6.pt3.y = 0.0;
                primData.surface.s6.pt3.z = 0.0;
                primData.surface.s6.pt3.inUse = false;
                primData.surface.s6.pt4.x = 0.0;
                primData.surface.s6.pt4.y = 0.0;
                primData.surface.s6.pt4.z = 0.0;
                primData.surface.s6.pt4.inUse = false;
                // The normal records n1 to n6 hold two points each, and only two points get a
                // direction here. n1.pt1 becomes (0, 0, -1) and n2.pt1 becomes (0, 0, 1), unit
                // vectors along negative and positive z. n3 to n6 and every pt2 stay at the
                // origin. setupNewObject zeroes n1 and n2 as well, which is one of the places the
                // two resets differ.
                primData.normVector.n1.pt1.x = 0.0;
                primData.normVector.n1.pt1.y = 0.0;
                primData.normVector.n1.pt1.z = -1.0;
                primData.normVector.n1.pt1.inUse = false;
                primData.normVector.n1.pt2.x = 0.0;
                primData.normVector.n1.pt2.y = 0.0;
                primData.normVector.n1.pt2.z = 0.0;
                primData.normVector.n1.pt2.inUse = false;
                primData.normVector.n2.pt1.x = 0.0;
                primData.normVector.n2.pt1.y = 0.0;
                primData.normVector.n2.pt1.z = 1.0;
                primData.normVector.n2.pt1.inUse = false;
                primData.normVector.n2.pt2.x = 0.0;
                primData.normVector.n2.pt2.y = 0.0;
                primData.normVector.n2.pt2.z = 0.0;
                primData.normVector.n2.pt2.inUse = false;
                primData.normVector.n3.pt1.x = 0.0;
                primData.normVector.n3.pt1.y = 0.0;
                primData.normVector.n3.pt1.z = 0.0;
                primData.normVector.n3.pt1.inUse = false;
                primData.normVector.n3.pt2.x = 0.0;
                primData.normVector.n3.pt2.y = 0.0;
                primData.normVector.n3.pt2.z = 0.0;
                primData.normVector.n3.pt2.inUse = false;
                primData.normVector.n4.pt1.x = 0.0;
                primData.normVector.n4.pt1.y = 0.0;
                primData.normVector.n4.pt1.z = 0.0;
                primData.normVector.n4.pt1.inUse = false;
                primData.normVector.n4.pt2.x = 0.0;
                primData.normVector.n4.pt2.y = 0.0;
                primData.normVector.n4.pt2.z = 0.0;
                primData.normVector.n4.pt2.inUse = false;
                primData.normVector.n5.pt1.x = 0.0;
                primData.normVector.n5.pt1.y = 0.0;
                primData.normVector.n5.pt1.z = 0.0;
                primData.normVector.n5.pt1.inUse = false;
                primData.normVector.n5.pt2.x = 0.0;
                primData.normVector.n5.pt2.y = 0.0;
                primData.normVector.n5.pt2.z = 0.0;
                primData.normVector.n5.pt2.inUse = false;
                primData.normVector.n6.pt1.x = 0.0;
                primData.normVector.n6.pt1.y = 0.0;
                primData.normVector.n6.pt1.z = 0.0;
                primData.normVector.n6.pt1.inUse = false;
                primData.normVector.n6.pt2.x = 0.0;
                primData.normVector.n6.pt2.y = 0.0;
                primData.normVector.n6.pt2.z = 0.0;
                primData.normVector.n6.pt2.inUse = false;
                // crossSectionIdx and sectionLength start at 0 on both reset paths.
                primData.crossSectionIdx = 0;
                primData.sectionLength = 0;
                // size starts at 1.0 on each axis, while setupNewObject uses 0.0, so an extrude
                // object begins with unit values rather than zeros.
                primData.size.x = 1.0;
                primData.size.y = 1.0;
                primData.size.z = 1.0;
                primData.size.inUse = false;
                primData.radius = 0.0;
                primData.radius2 = 0.0;
                // primData.inUse is set true here, the opposite of setupNewObject, so the record
                // counts as in use even though its points are all still unset.
                primData.inUse = true;

                // setup sonar_microbes data
                objType = objectType.MICROBE;
                // The object-level primType takes the caller's kind before the switch below checks
                // it. An unsupported kind is therefore still stored when the method returns false.
                primType = thePrimType;
                objSize = 0.0;
                // nextObjNr, prevObjNr, nextObjIdx, prevObjIdx, the group numbers and primDataIdx
                // all return to 0. objLayer alone starts at 1.
                nextObjNr = 0;
                prevObjNr = 0;
                iActDirection = 0;
                objGroupNr = 0;
                objGroupNr_S1 = 0;
                objGroupNr_S2 = 0;
                objGroupNr_S3 = 0;
                objGroupNr_S4 = 0;
                objLayer = 1;
                nextObjIdx = 0;
                prevObjIdx = 0;
                primDataIdx = 0;
                nk = 0;
                // bPt and sPt are zeroed but, unlike the record's points, flagged in use. This
                // method leaves cPt untouched, while setupNewObject clears it.
                bPt.x = 0.0;
                bPt.y = 0.0;
                bPt.z = 0.0;
                bPt.inUse = true;
                sPt.x = 0.0;
                sPt.y = 0.0;
                sPt.z = 0.0;
                sPt.inUse = true;
                // Each of the four matrices is newly constructed and then passed through Reset, so
                // its content does not depend on the value it held before.
                RT = new Matrix3D();
                RT.Reset();
                RT_INV = new Matrix3D();
                RT_INV.Reset();
                Ibody = new Matrix3D();
                Ibody.Reset();
                Ibody_INV = new Matrix3D();
                Ibody_INV.Reset();
                // tta is the only vector here that starts at 1.0 on every axis rather than 0.0.
                // Its stored tta_abs is written directly as 1.0, and tta_AutoCalc is switched on.
                tta.x = 1.0;
                tta.y = 1.0;
                tta.z = 1.0;
                tta.inUse = true;
                tta_abs = 1.0;
                tta_AutoCalc = true;
                // f, f_extern, dm, dm_extern, alfa, a, u, omg and ang are each zeroed and flagged
                // in use. Every one of them that has an _abs partner also gets that partner set to
                // 0.0; a and u have none.
                f.x = 0.0;
                f.y = 0.0;
                f.z = 0.0;
                f.inUse = true;
                f_abs = 0.0;
                f_extern.x = 0.0;
                f_extern.y = 0.0;
                f_extern.z = 0.0;
                f_extern.inUse = true;
                f_extern_abs = 0.0;
                dm.x = 0.0;
                dm.y = 0.0;
                dm.z = 0.0;
                dm.inUse = true;
                dm_abs = 0.0;
                dm_extern.x = 0.0;
                dm_extern.y = 0.0;
                dm_extern.z = 0.0;
                dm_extern.inUse = true;
                dm_extern_abs = 0.0;
                alfa.x = 0.0;
                alfa.y = 0.0;
                alfa.z = 0.0;
                alfa.inUse = true;
                alfa_abs = 0.0;
                a.x = 0.0;
                a.y = 0.0;
                a.z = 0.0;
                a.inUse = true;
                u.x = 0.0;
                u.y = 0.0;
                u.z = 0.0;
                u.inUse = true;
                omg.x = 0.0;
                omg.y = 0.0;
                omg.z = 0.0;
                omg.inUse = true;
                omg_abs = 0.0;
                ang.x = 0.0;
                ang.y = 0.0;
                ang.z = 0.0;
                ang.inUse = true;
                ang_abs = 0.0;
                // ro and V must be assigned before M, because M is computed from them. With the
                // defaults, M = 1.0 * 1.0 = 1.0, so changing either default here also changes the
                // starting M.
                ro = 1.0;               // default 1 kg/m3
                Emodul = 0.0;
                V = 1.0;                // default 1 m3
                M = V * ro;
                // p, d, kin and rot start at 0.0, as does Emodul above.
                p = 0.0;
                d = 0.0;
                kin = 0.0;
                rot = 0.0;

                // take default name for new primitive
                switch (thePrimType) {

                    // Only three prism kinds are accepted, and each overwrites the object's
                    // previous name with a fixed default text.
                    case primitiveType.PRISM:
                        name = "prism";
                        break;

                    case primitiveType.PRISM_QUAD_STRIP:
                        name = "quad-strip prism";
                        break;

                    case primitiveType.PRISM_LINE_ARC:
                        name = "line-arc prism";
                        break;

                    // Any other kind ends here, NO_PRIMITIVE included. By this point primData, the
                    // motion fields and primType have already been rewritten. Material, color,
                    // flags, kPt and ctrlPt below have not, and name keeps its previous value.
                    default:
                        // error:
                        string msg = "unimplemented case in function setupNewExtrudeObject()";
                        // MessageBox.Show is modal, so execution waits on the calling thread until
                        // the user clicks OK before false is returned.
                        MessageBox.Show(msg,"Error",MessageBoxButtons.OK);
                        // A false result leaves the object only partly reset: everything before
                        // the switch holds the new defaults, and everything after it holds the old
                        // values.
                        return false;
                }

                // Entry 0 of Model.standardMaterial_Text is read directly, so that array must have
                // at least one element, otherwise an IndexOutOfRangeException is thrown. matRefNr
                // is set to 0 alongside it.
                material = Model.standardMaterial_Text[0]; 
                matRefNr = 0;
                c_friction_dynamic = 0.0;
                c_friction_static = 0.0;
                colorIndex = 0; 
                colorName = "no color name";
                // All three color channels take Model.unspecified_color, with colorIndex 0, a
                // fixed colorName text and cTrans 0.
                cRed = Model.unspecified_color;
                cGreen = Model.unspecified_color;
                cBlue = Model.unspecified_color;
                cTrans = 0;
                // The state flags set the object as in use, visible, not wireframe, a simulation
                // member, unselected in both ways, unmarked, without a friction rule or glue, with
                // global friction and external gravity.
                gravity = objectGravity.EXT_GRAVITY;
                inUse = true;
                visible = true;
                wireframe = false;
                displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;
                simMember = true;
                selected = false;
                selected_asGroup = false;
                marked = false;
                hasFrictionRule = false;
                hasGlue = false;
                friction = objectFriction.FRICTION_GLOBAL;
                // Interaction starts switched on, with damping, iActMethod 6, absorb factor 0.9,
                // no rules, ACTIVE mode and an iActNbCount of 0.
                iAct = true;
                iActNbCount = 0;
                iActDamping = true;
                iActMethod = 6; 
                iActAbsorbFactor = 0.9;
                iActRules = false;
                iActMode = interactionMode.ACTIVE;
                c_iActLinear = 0.01;  // default: 1% linear force 
                c_iActQuad = 0.01;    // default: 1% quadratic force                
                
                // setup kPt points for this object        
                for (int i = 0; i < maxLinksPerMicrobe; i++) {
                    // The loop bound is maxLinksPerMicrobe, not the array length, so kPt must hold
                    // at least that many elements or the index throws IndexOutOfRangeException.
                    // Each slot in that range is zeroed and flagged unused.
                    kPt[i].x = 0.0;
                    kPt[i].y = 0.0;
                    kPt[i].z = 0.0;
                    kPt[i].inUse = false;
                }

                // set drawing control
                drawingMode = 0;
                // prevObj is set to null, so the object no longer refers to whatever object it
                // held before.
                prevObj = null;
                // Q becomes x = y = z = 0.0 with w = 1.0. For a quaternion stored in x, y, z, w
                // order, this is the no-rotation value.
                Q.x = 0.0;
                Q.y = 0.0;
                Q.z = 0.0;
                Q.w = 1.0;

                // no object property
                objProperty = objectProperty.NO_OBJECT_PROPERTY;

                // not ctrl-point activated
                nc = 0;
                // nc = 0 and ctrlPointsActive = false go together with the ctrlPt loop below,
                // which clears every control point.
                ctrlPointsActive = false;

                // setup ctrlPt points for this object        
                for (int i = 0; i < 6; i++) {
                    // The count of 6 is fixed, so ctrlPt needs at least six elements; a shorter
                    // array throws IndexOutOfRangeException here.
                    ctrlPt[i].x = 0.0;
                    ctrlPt[i].y = 0.0;
                    ctrlPt[i].z = 0.0;
                    ctrlPt[i].inUse = false;
                }

                // This line is reached only when the kind was one of the three prisms and every
                // field above has been written.
                return true;
        }

        /// <summary>
        /// Resets the object to a blank state with no primitive. It takes no kind, has no failing
        /// branch and ends with true. It writes the same fields as setupNewExtrudeObject plus cPt,
        /// but with zero normals, zero size, primData.inUse false and the name "not specified".
        /// </summary>
        public bool setupNewObject() {
            
            // setup primitive data
            primData.primType = primitiveType.NO_PRIMITIVE;
            // The record's points are cleared exactly as on the extrude path: each coordinate goes
            // to 0.0, and each point except twistPt is flagged unused.
            primData.bPt.x = 0.0;
            primData.bPt.y = 0.0;
            primData.bPt.z = 0.0;
            primData.bPt.inUse = false;
            primData.topPt.x = 0.0;
            primData.topPt.y = 0.0;
            primData.topPt.z = 0.0;
            primData.topPt.inUse = false;
            primData.basisPt.x = 0.0;
            primData.basisPt.y = 0.0;
            primData.basisPt.z = 0.0;
            primData.basisPt.inUse = false;
            primData.twistPt.x = 0.0;
            primData.twistPt.y = 0.0;
            primData.twistPt.z = 0.0;
            primData.twistDepth = 0.0;
            // All 24 corner points of faces s1 to s6 are zeroed and flagged unused, matching the
            // extrude reset.
            primData.surface.s1.pt1.x = 0.0;
            primData.surface.s1.pt1.y = 0.0;
            primData.surface.s1.pt1.z = 0.0;
            primData.surface.s1.pt1.inUse = false;
            primData.surface.s1.pt2.x = 0.0;
            primData.surface.s1.pt2.y = 0.0;
            primData.surface.s1.pt2.z = 0.0;
            primData.surface.s1.pt2.inUse = false;
            primData.surface.s1.pt3.x = 0.0;
            primData.surface.s1.pt3.y = 0.0;
            primData.surface.s1.pt3.z = 0.0;
            primData.surface.s1.pt3.inUse = false;
            primData.surface.s1.pt4.x = 0.0;
            primData.surface.s1.pt4.y = 0.0;
            primData.surface.s1.pt4.z = 0.0;
            primData.surface.s1.pt4.inUse = false;
            primData.surface.s2.pt1.x = 0.0;
            primData.surface.s2.pt1.y = 0.0;
            primData.surface.s2.pt1.z = 0.0;
            primData.surface.s2.pt1.inUse = false;
            primData.surface.s2.pt2.x = 0.0;
            primData.surface.s2.pt2.y = 0.0;
            primData.surface.s2.pt2.z = 0.0;
            primData.surface.s2.pt2.inUse = false;
            primData.surface.s2.pt3.x = 0.0;
            primData.surface.s2.pt3.y = 0.0;
            primData.surface.s2.pt3.z = 0.0;
            primData.surface.s2.pt3.inUse = false;
            primData.surface.s2.pt4.x = 0.0;
            primData.surface.s2.pt4.y = 0.0;
            primData.surface.s2.pt4.z = 0.0;
            primData.surface.s2.pt4.inUse = false;
            primData.surface.s3.pt1.x = 0.0;
            primData.surface.s3.pt1.y = 0.0;
            primData.surface.s3.pt1.z = 0.0;
            primData.surface.s3.pt1.inUse = false;
            primData.surface.s3.pt2.x = 0.0;
            primData.surface.s3.pt2.y = 0.0;
            primData.surface.s3.pt2.z = 0.0;
            primData.surface.s3.pt2.inUse = false;
            primData.surface.s3.pt3.x = 0.0;
            primData.surface.s3.pt3.y = 0.0;
            primData.surface.s3.pt3.z = 0.0;
            primData.surface.s3.pt3.inUse = false;
            primData.surface.s3.pt4.x = 0.0;
            primData.surface.s3.pt4.y = 0.0;
            primData.surface.s3.pt4.z = 0.0;
            primData.surface.s3.pt4.inUse = false;
            primData.surface.s4.pt1.x = 0.0;
            primData.surface.s4.pt1.y = 0.0;
            primData.surface.s4.pt1.z = 0.0;
            primData.surface.s4.pt1.inUse = false;
            primData.surface.s4.pt2.x = 0.0;
            primData.surface.s4.pt2.y = 0.0;
            primData.surface.s4.pt2.z = 0.0;
            primData.surface.s4.pt2.inUse = false;
            primData.surface.s4.pt3.x = 0.0;
            primData.surface.s4.pt3.y = 0.0;
            primData.surface.s4.pt3.z = 0.0;
            primData.surface.s4.pt3.inUse = false;
            primData.surface.s4.pt4.x = 0.0;
            primData.surface.s4.pt4.y = 0.0;
            primData.surface.s4.pt4.z = 0.0;
            primData.surface.s4.pt4.inUse = false;
            primData.surface.s5.pt1.x = 0.0;
            primData.surface.s5.pt1.y = 0.0;
            primData.surface.s5.pt1.z = 0.0;
            primData.surface.s5.pt1.inUse = false;
            primData.surface.s5.pt2.x = 0.0;
            primData.surface.s5.pt2.y = 0.0;
            primData.surface.s5.pt2.z = 0.0;
            primData.surface.s5.pt2.inUse = false;
            primData.surface.s5.pt3.x = 0.0;
            primData.surface.s5.pt3.y = 0.0;
            primData.surface.s5.pt3.z = 0.0;
            primData.surface.s5.pt3.inUse = false;
            primData.surface.s5.pt4.x = 0.0;
            primData.surface.s5.pt4.y = 0.0;
            primData.surface.s5.pt4.z = 0.0;
            primData.surface.s5.pt4.inUse = false;
            primData.surface.s6.pt1.x = 0.0;
            primData.surface.s6.pt1.y = 0.0;
            primData.surface.s6.pt1.z = 0.0;
            primData.surface.s6.pt1.inUse = false;
            primData.surface.s6.pt2.x = 0.0;
            primData.surface.s6.pt2.y = 0.0;
            primData.surface.s6.pt2.z = 0.0;
            primData.surface.s6.pt2.inUse = false;
            primData.surface.s6.pt3.x = 0.0;
            primData.surface.s6.pt3.y = 0.0;
            primData.surface.s6.pt3.z = 0.0;
            primData.surface.s6.pt3.inUse = false;
            primData.surface.s6.pt4.x = 0.0;
            primData.surface.s6.pt4.y = 0.0;
            primData.surface.s6.pt4.z = 0.0;
            primData.surface.s6.pt4.inUse = false;
            // All twelve normal points are zero here, including n1.pt1 and n2.pt1, which the
            // extrude reset points along negative and positive z.
            primData.normVector.n1.pt1.x = 0.0;
            primData.normVector.n1.pt1.y = 0.0;
            primData.normVector.n1.pt1.z = 0.0;
            primData.normVector.n1.pt1.inUse = false;
            primData.normVector.n1.pt2.x = 0.0;
            primData.normVector.n1.pt2.y = 0.0;
            primData.normVector.n1.pt2.z = 0.0;
            primData.normVector.n1.pt2.inUse = false;
            primData.normVector.n2.pt1.x = 0.0;
            primData.normVector.n2.pt1.y = 0.0;
            primData.normVector.n2.pt1.z = 0.0;
            primData.normVector.n2.pt1.inUse = false;
            primData.normVector.n2.pt2.x = 0.0;
            primData.normVector.n2.pt2.y = 0.0;
            primData.normVector.n2.pt2.z = 0.0;
            primData.normVector.n2.pt2.inUse = false;
            primData.normVector.n3.pt1.x = 0.0;
            primData.normVector.n3.pt1.y = 0.0;
            primData.normVector.n3.pt1.z = 0.0;
            primData.normVector.n3.pt1.inUse = false;
            primData.normVector.n3.pt2.x = 0.0;
            primData.normVector.n3.pt2.y = 0.0;
            primData.normVector.n3.pt2.z = 0.0;
            primData.normVector.n3.pt2.inUse = false;
            primData.normVector.n4.pt1.x = 0.0;
            primData.normVector.n4.pt1.y = 0.0;
            primData.normVector.n4.pt1.z = 0.0;
            primData.normVector.n4.pt1.inUse = false;
            primData.normVector.n4.pt2.x = 0.0;
            primData.normVector.n4.pt2.y = 0.0;
            primData.normVector.n4.pt2.z = 0.0;
            primData.normVector.n4.pt2.inUse = false;
            primData.normVector.n5.pt1.x = 0.0;
            primData.normVector.n5.pt1.y = 0.0;
            primData.normVector.n5.pt1.z = 0.0;
            primData.normVector.n5.pt1.inUse = false;
            primData.normVector.n5.pt2.x = 0.0;
            primData.normVector.n5.pt2.y = 0.0;
            primData.normVector.n5.pt2.z = 0.0;
            primData.normVector.n5.pt2.inUse = false;
            primData.normVector.n6.pt1.x = 0.0;
            primData.normVector.n6.pt1.y = 0.0;
            primData.normVector.n6.pt1.z = 0.0;
            primData.normVector.n6.pt1.inUse = false;
            primData.normVector.n6.pt2.x = 0.0;
            primData.normVector.n6.pt2.y = 0.0;
            primData.normVector.n6.pt2.z = 0.0;
            primData.normVector.n6.pt2.inUse = false;
            primData.crossSectionIdx = 0;
            primData.sectionLength = 0;
            // size is 0.0 on every axis, unlike the 1.0 values an extrude object starts with.
            primData.size.x = 0.0;
            primData.size.y = 0.0;
            primData.size.z = 0.0;
            primData.size.inUse = false;
            primData.radius = 0.0;
            primData.radius2 = 0.0;
            // primData.inUse false marks the record as unused, matching the NO_PRIMITIVE kind it
            // holds.
            primData.inUse = false;

            // setup sonar_microbes data
            objType = objectType.MICROBE;
            // The object-level primType is also NO_PRIMITIVE, so on this path the object and
            // record kinds agree.
            primType = primitiveType.NO_PRIMITIVE;
            objSize = 0.0;
            nextObjNr = 0;
            prevObjNr = 0;
            iActDirection = 0;
            objGroupNr = 0;
            objGroupNr_S1 = 0;
            objGroupNr_S2 = 0;
            objGroupNr_S3 = 0;
            objGroupNr_S4 = 0;
            objLayer = 1;
            nextObjIdx = 0;
            prevObjIdx = 0;
            primDataIdx = 0;
            nk = 0;
            bPt.x = 0.0;
            bPt.y = 0.0;
            bPt.z = 0.0;
            bPt.inUse = true;
            sPt.x = 0.0;
            sPt.y = 0.0;
            sPt.z = 0.0;
            sPt.inUse = true;
            // cPt is zeroed and flagged in use. setupNewExtrudeObject does not write cPt, so it is
            // reset only on this path.
            cPt.x = 0.0;
            cPt.y = 0.0;
            cPt.z = 0.0;
            cPt.inUse = true;
            // As on the extrude path, each matrix is newly constructed and then Reset, so none
            // keeps its former content.
            RT = new Matrix3D();
            RT.Reset();
            RT_INV = new Matrix3D();
            RT_INV.Reset();
            Ibody = new Matrix3D();
            Ibody.Reset();
            Ibody_INV = new Matrix3D();
            Ibody_INV.Reset();
            // tta again starts at 1.0 on each axis, with tta_abs 1.0 and automatic calculation
            // enabled, while the other motion vectors below start at zero.
            tta.x = 1.0;
            tta.y = 1.0;
            tta.z = 1.0;
            tta.inUse = true;
            tta_abs = 1.0;
            tta_AutoCalc = true;
            f.x = 0.0;
            f.y = 0.0;
            f.z = 0.0;
            f.inUse = true;
            f_abs = 0.0;
            f_extern.x = 0.0;
            f_extern.y = 0.0;
            f_extern.z = 0.0;
            f_extern.inUse = true;
            f_extern_abs = 0.0;
            dm.x = 0.0;
            dm.y = 0.0;
            dm.z = 0.0;
            dm.inUse = true;
            dm_abs = 0.0;
            dm_extern.x = 0.0;
            dm_extern.y = 0.0;
            dm_extern.z = 0.0;
            dm_extern.inUse = true;
            dm_extern_abs = 0.0;
            alfa.x = 0.0;
            alfa.y = 0.0;
            alfa.z = 0.0;
            alfa.inUse = true;
            alfa_abs = 0.0;
            a.x = 0.0;
            a.y = 0.0;
            a.z = 0.0;
            a.inUse = true;
            u.x = 0.0;
            u.y = 0.0;
            u.z = 0.0;
            u.inUse = true;
            omg.x = 0.0;
            omg.y = 0.0;
            omg.z = 0.0;
            omg.inUse = true;
            omg_abs = 0.0;
            ang.x = 0.0;
            ang.y = 0.0;
            ang.z = 0.0;
            ang.inUse = true;
            ang_abs = 0.0;
            ro = 1.0;               // default 1 kg/m3
            Emodul = 0.0;
            V = 1.0;                // default 1 m3
            // With the defaults above, M = V * ro = 1.0 * 1.0 = 1.0, which is why V and ro are
            // assigned first.
            M = V * ro;
            p = 0.0;
            d = 0.0;
            kin = 0.0;
            rot = 0.0;
            // With no primitive kind there is no switch, so every object reset this way gets the
            // same fixed name text.
            name = "not specified";
            // As on the extrude path, Model.standardMaterial_Text must not be empty, because entry
            // 0 is read directly.
            material = Model.standardMaterial_Text[0]; 
            matRefNr = 0;
            c_friction_dynamic = 0.0;
            c_friction_static = 0.0;
            colorIndex = 0; 
            colorName = "no color name";
            cRed = Model.unspecified_color;
            cGreen = Model.unspecified_color;
            cBlue = Model.unspecified_color;
            cTrans = 0;
            // The flags and interaction settings from here on match the extrude path value for
            // value, so a change to one reset usually has to be made in the other too.
            gravity = objectGravity.EXT_GRAVITY;
            inUse = true;
            visible = true;
            wireframe = false;
            displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;
            simMember = true;
            selected = false;
            selected_asGroup = false;
            marked = false;
            hasFrictionRule = false;
            hasGlue = false;
            friction = objectFriction.FRICTION_GLOBAL;
            iAct = true;
            iActNbCount = 0;
            iActDamping = true;
            iActMethod = 6; 
            iActAbsorbFactor = 0.9;
            iActRules = false;
            iActMode = interactionMode.ACTIVE;
            c_iActLinear = 0.01;  // default: 1% linear force
            c_iActQuad = 0.01;    // default: 1% quadratic force
            
            // setup kPt points for this object        
            for (int i = 0; i < maxLinksPerMicrobe; i++) {
                // kPt must again hold at least maxLinksPerMicrobe elements. Slots beyond that
                // bound are not cleared.
                kPt[i].x = 0.0;
                kPt[i].y = 0.0;
                kPt[i].z = 0.0;
                kPt[i].inUse = false;
            }

            // set drawing control
            drawingMode = 0;
            // prevObj is dropped, and Q returns to x, y, z zero with w = 1.0.
            prevObj = null;
            Q.x = 0.0;
            Q.y = 0.0;
            Q.z = 0.0;
            Q.w = 1.0;

            // no object property
            objProperty = objectProperty.NO_OBJECT_PROPERTY;

            // not ctrl-point activated
            nc = 0;
            // nc and ctrlPointsActive are reset together with the six ctrlPt slots cleared below.
            ctrlPointsActive = false;

            // setup ctrlPt points for this object        
            for (int i = 0; i < 6; i++) {
                // ctrlPt needs at least six elements here, the same fixed count as on the extrude
                // path.
                ctrlPt[i].x = 0.0;
                ctrlPt[i].y = 0.0;
                ctrlPt[i].z = 0.0;
                ctrlPt[i].inUse = false;
            }

            // No path in this method returns false, so callers can rely on a true result.
            return true;
        }

    } // class Microbe
} // namespace sonar
